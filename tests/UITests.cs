/*
 * Tests the interface and utility scripts by what they leave visible: label text, active objects,
 * enabled flags, the cursor lock, light intensity, tween alphas, console output and files. Input
 * arrives as keys passed to Host.Frame, which hold for that frame only, and as messages sent
 * through SendMessage.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class UITests : Scene {
	[Fact]
	public void HUDFPS_LabelReadsMeanFpsEachIntervalStartingAnewFromZero() {
		var label = Add<UILabel>();
		label.gameObject.AddComponent<HUDFPS>();
		Frames(30, 1 / 60f);
		Assert.Equal("60.00 FPS", label.text);
		Frames(16, 1 / 30f);
		// The label reads exactly 30, not a blend with the earlier 60, which shows the count
		// starts anew after each reading.
		Assert.Equal("30.00 FPS", label.text);
	}

	[Fact]
	public void UIControl_StartsOnFPSCamAndEachClickSwapsTheCameras() {
		var fps = Add<Camera>("fps");
		var heli = new GameObject("heli");
		var control = Add<QTNGUI_UIControl>("button");
		control.FPSCam = fps;
		control.HeliCam = heli;
		Host.Frame(0.25f);
		// Both objects begin active; the first frame leaves only the FPS camera's object on.
		Assert.True(fps.gameObject.activeSelf && !heli.activeSelf);
		control.gameObject.SendMessage("OnClick");
		Assert.True(!fps.gameObject.activeSelf && heli.activeSelf);
		control.gameObject.SendMessage("OnClick");
		Assert.True(fps.gameObject.activeSelf && !heli.activeSelf);
	}

	[Theory]
	[InlineData("DisableIfSlow", RuntimePlatform.LinuxPlayer, false)]
	[InlineData("DisableOnWindows", RuntimePlatform.WindowsPlayer, false)]
	[InlineData("DisableOnWindows", RuntimePlatform.WindowsEditor, false)]
	[InlineData("DisableOnMac", RuntimePlatform.OSXPlayer, false)]
	[InlineData("DisableOnMac", RuntimePlatform.OSXEditor, false)]
	[InlineData("DisableOnIphone", RuntimePlatform.IPhonePlayer, false)]
	[InlineData("DisableOnAndroid", RuntimePlatform.Android, false)]
	[InlineData("DisableOnAndroid", RuntimePlatform.LinuxPlayer, true)]
	public void AllowOnBuild_DeactivatesOnItsFlaggedPlatforms(string flag, RuntimePlatform platform, bool active) {
		Application.platform = platform;
		var allow = Add<QT_AllowOnBuild>();
		// The flag is set by its field name, so each row's name must match a public field. The
		// platform is set before the component exists, so Awake and Start both see it.
		typeof(QT_AllowOnBuild).GetField(flag).SetValue(allow, true);
		Host.Frame(0.25f);
		Assert.Equal(active, allow.gameObject.activeSelf);
	}

	[Fact]
	public void EnableDisableFPSGraph_EachClickFlipsBothGraphsEachOnItsOwn() {
		var graph = Add<FPSGraphC>("camera");
		var graph2 = Add<FPSGraphC>("camera2");
		// The second graph starts off, and each click inverts each graph, so the two always stay
		// opposite.
		graph2.enabled = false;
		var toggle = Add<QT_EnableDisableFPSGraph>("button");
		toggle.camera = graph.gameObject;
		toggle.camera2 = graph2.gameObject;
		Host.Frame(0.25f);
		toggle.gameObject.SendMessage("OnClick");
		Assert.True(!graph.enabled && graph2.enabled);
		toggle.gameObject.SendMessage("OnClick");
		Assert.True(graph.enabled && !graph2.enabled);
	}

	[Fact]
	public void EnableDisableMouseCursor_StartLocksAndMTogglesLockAndBothMouseLooks() {
		var cameraLook = Add<MouseLook>("camera");
		cameraLook.gameObject.AddComponent<Camera>();
		var look = Add<MouseLook>("player");
		var cursor = Add<QT_EnableDisableMouseCursor>();
		cursor.CameraWithMouseLook = cameraLook.camera;
		cursor.GOWithML = look.gameObject;
		Host.Frame(0.25f);
		Assert.True(Screen.lockCursor);
		Host.Frame(0.25f, "m");
		Assert.True(!Screen.lockCursor && !cameraLook.enabled && !look.enabled);
		Host.Frame(0.25f);
		// A frame without M leaves the cursor unlocked, so Start's lock is not reapplied every
		// frame.
		Assert.False(Screen.lockCursor);
		Host.Frame(0.25f, "m");
		Assert.True(Screen.lockCursor && cameraLook.enabled && look.enabled);
	}

	[Fact]
	public void LightBlink_StartedInAwakeKeepsSettingRandomIntensitiesInRange() {
		var light = Add<Light>();
		var blink = light.gameObject.AddComponent<QT_LightBlink>();
		// The range is set after AddComponent has already run Awake, so the values must be read at
		// each later step.
		blink.MinIntensity = 2;
		blink.MaxIntensity = 3;
		var seen = Enumerable.Range(0, 20).Select(i => { Host.Frame(0.1f); return light.intensity; }).ToList();
		Assert.All(seen, i => Assert.InRange(i, 2, 3));
		// More than 10 distinct values in 20 frames shows the intensity is drawn anew each time.
		Assert.True(seen.Distinct().Count() > 10);
	}

	[Fact]
	public void NGUISpriteFadeIn_HidesWaitsFadesInWaitsAndFadesOut() {
		var fade = Add<QT_NGUISpriteFadeIn>();
		fade.fadeInWaitTime = fade.fadeInTime = fade.fadeOutWaitTime = fade.fadeOutTime = 0.5f;
		fade.alphaTarget = 127.5f;
		var alphas = Enumerable.Range(0, 8).Select(i => {
			Host.Frame(0.25f);
			return ((TweenAlpha)fade.GetComponent(typeof(TweenAlpha))).alpha;
		});
		// Each frame is a quarter second: alpha holds at 0 through the first wait, climbs to 0.5,
		// then falls back to 0.
		Assert.Equal(new[] { 0, 0, 0, 0.25f, 0.5f, 0.25f, 0, 0 }, alphas);
	}

	[Theory]
	[InlineData(300, 1)]
	[InlineData(-10, 0)]
	public void NGUISpriteFadeIn_OnChildSpritesFadesRootAndChildrenToClampedTargetAndStaysWithoutFadeOut(float target, float alpha) {
		var fade = Add<QT_NGUISpriteFadeIn>("root");
		fade.DoOnChildSprites = true;
		fade.fadeOutTime = 0;
		fade.alphaTarget = target;
		var child = new GameObject("child");
		child.transform.parent = fade.transform;
		var grandchild = new GameObject("grandchild");
		grandchild.transform.parent = child.transform;
		var tweens = new[] { fade.gameObject, child, grandchild };
		Host.Frame(0.25f);
		Assert.All(tweens, go => Assert.Equal(0, ((TweenAlpha)go.GetComponent(typeof(TweenAlpha))).alpha));
		Frames(40);
		// Targets of 300 and -10 end at 1 and 0, clamped to alpha's range. With no fade-out time,
		// the alpha stays there through ten seconds of frames.
		Assert.All(tweens, go => Assert.Equal(alpha, ((TweenAlpha)go.GetComponent(typeof(TweenAlpha))).alpha));
	}

	[Fact]
	public void URLtoStore_ClickOpensTheStoreAddress() {
		var button = Add<QT_URLtoStore>();
		// Application.OpenURL prints the address it is given, and Console captures that output.
		Assert.Contains("OpenURL https://www.assetstore.unity3d.com/#/content/8081", Console(() => button.gameObject.SendMessage("OnClick")));
	}

	[Fact]
	public void TakeScreenshot_F9CapturesTheFirstFreeNumber() {
		var folder = Directory.CreateTempSubdirectory("screenshots").FullName;
		var was = Directory.GetCurrentDirectory();
		Directory.SetCurrentDirectory(folder);
		try {
			File.WriteAllText("screenshot1.png", "");
			Add<TakeScreenshot>();
			Host.Frame(0.25f);
			// Without F9 nothing is written. Since screenshot1.png is already taken, the capture
			// goes to screenshot2.png in the current directory.
			Assert.Single(Directory.GetFiles(folder));
			Host.Frame(0.25f, "f9");
			Assert.True(File.Exists("screenshot2.png"));
		} finally {
			Directory.SetCurrentDirectory(was);
			Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void Debugtest_LogsTheMainCameraNameEachFrame() {
		Add<Camera>("Other Camera");
		Add<Camera>("Main Camera").gameObject.tag = "MainCamera";
		Add<debugtest>();
		// Only the second camera carries the MainCamera tag, so Camera.main picks it even though
		// another camera comes first; two frames give two lines.
		Assert.Equal("Main Camera\nMain Camera\n", Console(() => Frames(2)));
	}
}
