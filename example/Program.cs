// The engine's part for one small scene: each script of src/ on the object it expects, a few seconds of frames,
// a click to each button, a value to each slider, the M and F9 keys, then what the scripts did.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

static class Program {
	/// <summary>
	/// Each new object registers itself in the host's scene, and AddComponent runs Awake before
	/// returning. Fields set afterwards therefore land after Awake but before the first frame's
	/// Start.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	static void Main() {
		// F9's screenshots go to a folder of their own.
		Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "screenshots")).FullName);
		var fpsCam = Add<Camera>("FPS Camera");
		var heliCam = Add<Camera>("Helicopter Camera");
		// Camera.main returns the first active object with this tag and an enabled camera, so it
		// finds the FPS camera whenever that camera is active.
		fpsCam.gameObject.tag = "MainCamera";
		var target = Add<QT_QMRotator>("Target");
		target.transform.position = new Vector3(0, 0, 20);
		// By the helicopter test's figures, a rate of 200 turns one radian a second, so 100 turns
		// half a radian a second, about 115 degrees over the four seconds below.
		target.rate = 100;
		foreach (var cam in new[] { fpsCam, heliCam }) {
			cam.gameObject.AddComponent<FPSGraphC>();
			cam.gameObject.AddComponent<MouseLook>();
		}
		fpsCam.gameObject.AddComponent<QT_CameraLookat>().t = target.gameObject;
		fpsCam.gameObject.AddComponent<QT_NGUIFarClipControl>();
		fpsCam.gameObject.AddComponent<QT_NGUICameraOffset>();
		heliCam.gameObject.AddComponent<QT_HelicopterView>();
		var gray = fpsCam.gameObject.AddComponent<GrayscaleEffect>();
		gray.shader = new Shader();
		gray.rampOffset = 0.1f;
		var dolly = Add<QT_SimpleCameraMovement>("Dolly");
		(dolly.Direction, dolly.speed, dolly.XDistance, dolly.Target) = (Vector3.right, 2, 10, target.gameObject);
		var crane = Add<QT_CameraMoveTo>("Crane");
		(crane.distance, crane.time, crane.lookat) = (100, 0.5f, target.gameObject);
		var sun = Add<QT_NGUISunControl>("Sun");
		var lamp = Add<Light>("Lamp");
		lamp.gameObject.AddComponent<QT_LightBlink>();
		var label = Add<UILabel>("FPS Label");
		label.gameObject.AddComponent<HUDFPS>();
		var logo = Add<QT_NGUISpriteFadeIn>("Logo");
		var joystick = Add<QT_AllowOnBuild>("Mobile Joystick");
		joystick.DisableOnAndroid = joystick.DisableOnIphone = true;
		var camButton = Add<QTNGUI_UIControl>("Camera Button");
		(camButton.FPSCam, camButton.HeliCam) = (fpsCam, heliCam.gameObject);
		var graphButton = Add<QT_EnableDisableFPSGraph>("Graph Button");
		(graphButton.camera, graphButton.camera2) = (fpsCam.gameObject, heliCam.gameObject);
		var cursor = Add<QT_EnableDisableMouseCursor>("Cursor");
		(cursor.CameraWithMouseLook, cursor.GOWithML) = (fpsCam, heliCam.gameObject);
		var store = Add<QT_URLtoStore>("Store Button");
		store.gameObject.AddComponent<TakeScreenshot>();

		// 240 frames of 1/60 s make four seconds. M is down only in frame 60 and F9 only in frame
		// 61, because each frame clears its keys at the end.
		for (int frame = 0; frame < 240; frame++) Host.Frame(1 / 60f, frame == 60 ? "m" : frame == 61 ? "f9" : "");
		Console.WriteLine($"FPS label: {label.text}; lamp intensity {lamp.intensity:F2}; logo alpha {((TweenAlpha)logo.GetComponent(typeof(TweenAlpha))).alpha:F2}");
		Console.WriteLine($"dolly at {dolly.transform.position}, crane at {crane.transform.position}, target turned to {target.transform.eulerAngles}");
		// The platform keeps the enum's default, LinuxPlayer, so with only the Android and iPhone
		// flags set the joystick stays active.
		Console.WriteLine($"cursor locked after M: {Screen.lockCursor}; mobile joystick active on {Application.platform}: {joystick.gameObject.activeSelf}");
		// The folder keeps files from earlier runs, so the newest by write time is this run's
		// capture.
		Console.WriteLine("F9 captured " + new DirectoryInfo(".").GetFiles("screenshot*.png").OrderBy(f => f.LastWriteTime).Last().FullName);

		// SendMessage calls the named method on every component of the object that has it, whether
		// the object is active or not.
		camButton.gameObject.SendMessage("OnClick");
		graphButton.gameObject.SendMessage("OnClick");
		store.gameObject.SendMessage("OnClick");
		// Both the far-clip control and the camera offset on the FPS camera take this message, so
		// one value sets the far clip and also moves the camera.
		fpsCam.gameObject.SendMessage("OnSliderChange", 0.5f);
		sun.gameObject.SendMessage("OnAzimuthChange", 0.25f);
		sun.gameObject.SendMessage("OnInclinationChange", 0.5f);
		var image = new RenderTexture();
		fpsCam.gameObject.SendMessage("OnRenderImage", new RenderTexture(), image);
		Console.WriteLine($"active camera: {(fpsCam.gameObject.activeSelf ? fpsCam : heliCam).name}; FPS graphs on: {((FPSGraphC)fpsCam.GetComponent(typeof(FPSGraphC))).enabled}, {((FPSGraphC)heliCam.GetComponent(typeof(FPSGraphC))).enabled}");
		Console.WriteLine($"far clip {fpsCam.farClipPlane}, fog {RenderSettings.fogStartDistance} to {RenderSettings.fogEndDistance}; FPS camera at {fpsCam.transform.position} facing {fpsCam.transform.eulerAngles}; sun at {sun.transform.eulerAngles}");
		Console.WriteLine($"grayscale drew the frame through its material, ramp offset {image.material.GetFloat("_RampOffset")}");
		// The second click swaps the cameras back, so the debug script's frame finds the FPS
		// camera as the main camera.
		camButton.gameObject.SendMessage("OnClick");
		store.gameObject.AddComponent<debugtest>();
		Host.Frame(1 / 60f);
	}
}
