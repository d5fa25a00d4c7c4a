// A plain stand-in for the Unity engine, which can't be had here: only the members this project's scripts call,
// and the host's part (Host: the scene, Awake, Start, Update, messages, keys and coroutines). Nothing is rendered:
// Graphics.Blit only notes on the destination what was drawn into it, and a screenshot is a blank file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

#pragma warning disable CS0660, CS0661
namespace UnityEngine {
	public enum HideFlags { HideAndDontSave }
	public enum Space { World }
	public enum RuntimePlatform { LinuxPlayer, OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android }
	public class ExecuteInEditMode : Attribute {}
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) {} }
	public class RequireComponent : Attribute { public RequireComponent(Type requiredComponent) {} }

	// What the engine does as host: keeps the scene, runs frames and delivers messages.
	public static class Host {
		internal static List<GameObject> objects = new List<GameObject>();
		static List<(MonoBehaviour owner, IEnumerator routine, float wait)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

		// One frame: Start once before a behaviour's first Update, Update on each enabled behaviour of each active
		// object, then the coroutines whose wait is over; keys are down for this frame only.
		public static void Frame(float deltaTime, params string[] keys) {
			Time.deltaTime = deltaTime;
			Input.keys = keys;
			var waiting = routines;
			routines = new List<(MonoBehaviour, IEnumerator, float)>();
			foreach (var message in new[] { "Start", "Update" })
				foreach (var b in objects.ToList().SelectMany(g => g.components.ToList()).OfType<Behaviour>())
					if (b.gameObject.activeSelf && b.enabled && b.started == (message == "Update")) {
						b.started = true;
						Call(b, message);
					}
			foreach (var (owner, routine, wait) in waiting)
				if (!owner.gameObject.activeSelf) routines.Add((owner, routine, wait));
				else if (wait > deltaTime) routines.Add((owner, routine, wait - deltaTime));
				else Run(owner, routine);
			Input.keys = new string[0];
		}

		// Back to an empty scene and the engine's defaults.
		public static void Reset() {
			objects.Clear();
			routines.Clear();
			Time.timeScale = 1;
			Screen.lockCursor = false;
			Application.platform = RuntimePlatform.LinuxPlayer;
			SystemInfo.supportsImageEffects = true;
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds its seconds of game time.
		internal static void Run(MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext()) routines.Add((owner, routine, (routine.Current as WaitForSeconds)?.seconds ?? 0));
		}

		internal static object Call(Component c, string method, params object[] args) {
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke(c, m.GetParameters().Length == 0 ? null : args);
		}
	}

	public class Object {
		bool destroyed;
		public virtual string name { get; set; }
		public HideFlags hideFlags;
		static bool Gone(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static implicit operator bool(Object o) => !Gone(o);
		public static bool operator ==(Object a, Object b) => Gone(a) && Gone(b) || ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static void DestroyImmediate(Object obj) => obj.destroyed = true;
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public string tag;
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name = "GameObject") {
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value) => activeSelf = value;

		// Awake runs at once on an active object, as in the engine.
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			if (activeSelf) Host.Call(c, "Awake");
			return c;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		// This object and every one below it, through Transform.parent.
		public Component[] GetComponentsInChildren(Type type) => Tree().SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
		IEnumerable<GameObject> Tree() => new[] { this }.Concat(Host.objects.Where(g => g.transform.parent == transform).SelectMany(g => g.Tree()));

		// Calls the method on each component of this object, as the engine delivers NGUI's events and OnRenderImage.
		public void SendMessage(string methodName, params object[] args) {
			foreach (var c in components.ToList()) Host.Call(c, methodName, args);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Camera camera => GetComponent(typeof(Camera)) as Camera;
		public Light light => GetComponent(typeof(Light)) as Light;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Component GetComponent(string type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component {
		bool on = true;
		internal bool started;
		public bool enabled {
			get => on;
			set {
				bool was = on;
				on = value;
				if (was && !value) Host.Call(this, "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Host.Call(this, methodName));
		public void StartCoroutine(IEnumerator routine) => Host.Run(this, routine);
	}

	// Positions and euler angles in degrees, in world space; this stand-in has no hierarchy of positions.
	public class Transform : Component {
		public Vector3 position, eulerAngles;
		public Transform parent;

		public void Translate(Vector3 translation, Space relativeTo) => position = position + translation; // the scripts move in world space only
		public void Translate(float x, float y, float z, Space relativeTo) => Translate(new Vector3(x, y, z), relativeTo);
		public void LookAt(Transform target) => LookAt(target.position);

		// +z forward, y up: yaw about y, pitch about x (positive looks down), no roll.
		public void LookAt(Vector3 worldPosition) {
			float dx = worldPosition.x - position.x, dy = worldPosition.y - position.y, dz = worldPosition.z - position.z;
			eulerAngles = new Vector3(-Degrees(Math.Atan2(dy, Math.Sqrt(dx * dx + dz * dz))), Degrees(Math.Atan2(dx, dz)), 0);
		}

		// The engine's old two-argument form: angle in radians, about an axis through this object's own position.
		// Kept as euler angles, which is exact for the world axes the scripts turn about.
		public void RotateAround(Vector3 axis, float angle) => eulerAngles = eulerAngles + axis * Degrees(angle);

		static float Degrees(double radians) => (float)(radians * 180 / Math.PI);
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public class Camera : Behaviour {
		public float farClipPlane = 1000;
		public static Camera main => Host.objects.Where(g => g.activeSelf && g.tag == "MainCamera")
			.Select(g => g.GetComponent(typeof(Camera)) as Camera).FirstOrDefault(c => c != null && c.enabled);
	}

	public class Light : Behaviour {
		public float intensity = 1;
	}

	public static class RenderSettings {
		public static float fogStartDistance, fogEndDistance;
	}

	public static class Time {
		public static float deltaTime, timeScale = 1;
	}

	public static class Input {
		internal static string[] keys = new string[0];
		public static bool GetKeyDown(string name) => keys.Contains(name);
	}

	public static class Screen {
		public static bool lockCursor;
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application {
		public static RuntimePlatform platform;
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url); // no browser here
		public static void CaptureScreenshot(string filename) => File.WriteAllBytes(filename, new byte[0]);
	}

	// The renderer's part: materials keep what is set on them; the GPU that would run the shaders is not rebuilt.
	public class Texture : Object {}

	public class RenderTexture : Texture {
		public Texture source; // what the last Blit drew into this texture, and through which material
		public Material material;
	}

	public class Shader : Object {
		public bool isSupported = true;
	}

	public class Material : Object {
		public Shader shader;
		Dictionary<string, object> values = new Dictionary<string, object>();
		public Material(Shader shader) => this.shader = shader;
		public void SetTexture(string name, Texture value) => values[name] = value;
		public void SetFloat(string name, float value) => values[name] = value;
		public void SetVector(string name, Vector2 value) => values[name] = value;
		public Texture GetTexture(string name) => (Texture)values[name];
		public float GetFloat(string name) => (float)values[name];
		public Vector2 GetVector(string name) => (Vector2)values[name];
	}

	public static class SystemInfo {
		public static bool supportsImageEffects = true;
	}

	public static class Graphics {
		public static void Blit(Texture source, RenderTexture dest, Material mat) {
			dest.source = source;
			dest.material = mat;
		}
	}
}
