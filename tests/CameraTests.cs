/*
 * Tests the camera scripts by running fixed frames or sending slider messages, then comparing
 * positions and euler angles to three decimals. Host.Frame runs Start and then Update in the same
 * frame, so one frame already gives one full step.
 */
using UnityEngine;
using Xunit;

public class CameraTests : Scene {
	[Fact]
	public void CameraLookat_FacesTargetEveryFrameAfterItMoves() {
		var target = new GameObject("target");
		target.transform.position = new Vector3(10, 0, 0);
		var look = Add<QT_CameraLookat>();
		look.t = target;
		// From the origin, a target at (10, 0, 0) gives LookAt a yaw of atan2(10, 0), which is 90
		// degrees, and no pitch.
		Host.Frame(0.25f);
		AssertAt(new Vector3(0, 90, 0), look.transform.eulerAngles);
		target.transform.position = new Vector3(0, 10, 10);
		Host.Frame(0.25f);
		// Height and horizontal distance are both 10, so pitch is atan2(10, 10) negated, -45, and
		// yaw is atan2(0, 10), 0.
		AssertAt(new Vector3(-45, 0, 0), look.transform.eulerAngles);
	}

	[Theory]
	[InlineData(false, 1, 0, 0)]
	[InlineData(true, 0, 2, 1)]
	public void CameraMoveTo_StepsEachFrameFacingLookatAndSnapsBackAtDistance(bool useCameraB, float x, float y, float z) {
		var lookat = new GameObject("lookat");
		lookat.transform.position = new Vector3(-5, 0, 0);
		var move = Add<QT_CameraMoveTo>();
		move.transform.position = new Vector3(0, 0, 0);
		move.time = 1;
		move.ydistance = 2;
		move.distance = 2;
		move.lookat = lookat;
		move.UseCameraB = useCameraB;
		Host.Frame(0.25f);
		AssertAt(new Vector3(x, y, z), move.transform.position);
		Assert.Equal(-90, move.transform.eulerAngles.y, 3);
		Host.Frame(0.25f);
		// A second step would reach the distance of 2, and the camera is expected back at the
		// origin instead.
		AssertAt(new Vector3(0, 0, 0), move.transform.position);
	}

	[Fact]
	public void HelicopterViewAndQMRotator_TurnAboutWorldYByRateTimesTheFactorPerSecond() {
		var heli = Add<QT_HelicopterView>();
		var rotator = Add<QT_QMRotator>();
		heli.rate = rotator.rate = 200;
		Frames(2, 0.5f);
		// 200 * 0.005 radians a second for a second: one radian.
		Assert.Equal(57.2958, heli.transform.eulerAngles.y, 3);
		Assert.Equal(57.2958, rotator.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void NGUICameraOffset_SliderMovesCameraAlongXFromWhereItStarted() {
		var offset = Add<QT_NGUICameraOffset>();
		offset.transform.position = new Vector3(3, 1, 2);
		Host.Frame(0.25f);
		offset.gameObject.SendMessage("OnSliderChange", 0.5f);
		// The position is set after Awake but before the first frame. 0.5 moves x from 3 to 28 and
		// 0 returns it to 3, so the offset counts from that starting point, not from the current
		// position.
		AssertAt(new Vector3(28, 1, 2), offset.transform.position);
		offset.gameObject.SendMessage("OnSliderChange", 0f);
		AssertAt(new Vector3(3, 1, 2), offset.transform.position);
	}

	[Theory]
	[InlineData(0.5f, 500)]
	[InlineData(0.01f, 50)]
	public void NGUIFarClipControl_SetsFarClipWithFloorAndFogFromIt(float value, float clip) {
		var camera = Add<Camera>();
		camera.gameObject.AddComponent<QT_NGUIFarClipControl>();
		camera.gameObject.SendMessage("OnSliderChange", value);
		Assert.Equal(clip, camera.farClipPlane, 3);
		// The fog follows the clip: it starts at 5 percent and ends at 75 percent of it, which is
		// 25 and 375 for a clip of 500.
		Assert.Equal(clip * 0.05f, RenderSettings.fogStartDistance, 3);
		Assert.Equal(clip * 0.75f, RenderSettings.fogEndDistance, 3);
	}

	[Fact]
	public void NGUISunControl_SetsYawAndPitchKeepingTheOtherAngles() {
		var sun = Add<QT_NGUISunControl>();
		sun.transform.eulerAngles = new Vector3(10, 20, 30);
		sun.gameObject.SendMessage("OnAzimuthChange", 0.5f);
		AssertAt(new Vector3(10, 180, 30), sun.transform.eulerAngles);
		sun.gameObject.SendMessage("OnInclinationChange", 0.5f);
		AssertAt(new Vector3(45, 180, 30), sun.transform.eulerAngles);
	}

	[Theory]
	[InlineData(true, 180)]
	[InlineData(false, 0)]
	public void SimpleCameraMovement_MovesAtSpeedFacesTargetAndLoopsPastXDistance(bool withTarget, float yaw) {
		var move = Add<QT_SimpleCameraMovement>();
		move.Direction = new Vector3(1, 0, 1);
		move.speed = 4;
		move.XDistance = 2;
		if (withTarget) {
			move.Target = new GameObject("target");
			move.Target.transform.position = new Vector3(0, 0, -10);
		}
		Host.Frame(0.25f);
		AssertAt(new Vector3(1, 0, 1), move.transform.position);
		// 180 is the yaw from the origin toward (0, 0, -10); from (1, 0, 1) it would be about
		// -174.8.
		Assert.Equal(yaw, move.transform.eulerAngles.y, 3);
		Host.Frame(0.25f);
		AssertAt(new Vector3(0, 0, 0), move.transform.position);
	}
}
