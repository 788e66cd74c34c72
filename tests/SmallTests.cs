/*
 * Checks small standalone components, each built by hand with no scene loaded. They are the camera
 * button, the map marker placed between player and map point, the material cycle driven by mouse
 * clicks, cart wheels following the player's speed, a ball pushed by a collision, a timer that
 * destroys its object, and a component that stops time.
 */
using UnityEngine;
using Xunit;

public class SmallTests : GameTest
{
	[Fact]
	public void TheCameraButtonTogglesTheLevelsOwnCamera()
	{
		// Saved level 4 is the fifth level, so only the fifth level's camera is toggled.
		PlayerPrefs.SetInt("SelectedLevel", 4);
		SecondCamScript cams = Add<SecondCamScript>("SecondCam");
		GameObject[] all = { cams.CamInFirstSecongLevl = new GameObject("Cam1"), cams.CamInThirdLevel = new GameObject("Cam3"),
			cams.CamInFourthLevl = new GameObject("Cam4"), cams.CamInFifthLevl = new GameObject("Cam5"), cams.CamInEighthLev = new GameObject("Cam8") };
		cams.playerCOlider = Add<CapsuleCollider>("Dude");
		Engine.Frame();
		cams.CamButtoOnClink();
		foreach (GameObject cam in all) Assert.Equal(cam == cams.CamInFifthLevl, cam.activeSelf);
		cams.CamButtoOnClink();
		Assert.False(cams.CamInFifthLevl.activeSelf);
	}

	[Fact]
	public void TheMapMarkerStandsMidwayBetweenThePlayerAndItsMapPoint()
	{
		GameObject player = new GameObject("Dude");
		player.tag = "player";
		player.transform.position = new Vector3(0, 0, 10);
		GameObject prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		// The marker lies under an inactive object; two frames later its clone must stand halfway
		// between (0, 0, 10) and (4, 0, 0), at (2, 0, 5).
		MapPoint point = Child(new GameObject("Map"), "MapPoint").AddComponent<MapPoint>();
		point.transform.position = new Vector3(4, 0, 0);
		point.MapPointMidPoint = Child(prefabs, "Marker");
		point.MapPointMidPoint.AddComponent<MidPoint>();
		Engine.Frame();
		Engine.Frame();
		Assert.Equal("Marker(Clone)", point.MapPointMidPointInstance.name);
		Near(new Vector3(2, 0, 5), point.MapPointMidPointInstance.transform.position);
	}

	[Fact]
	public void TheExpressionButtonsStepThroughTheMaterialsAndWrap()
	{
		MaterialChange change = Add<MaterialChange>("Expressions");
		change.mats = new[] { new Material(), new Material(), new Material() };
		change.frog = new GameObject("Frog");
		change.frog.AddComponent<Renderer>();
		Engine.Frame();
		Assert.Same(change.mats[0], change.frog.renderer.material);
		// A click at x = 330 steps back from material 0 and wraps to 2; clicks at x = 480 step
		// forward, wrapping from 2 to 0, then to 1.
		Click(330, 40);
		Assert.Same(change.mats[2], change.frog.renderer.material);
		Click(480, 40);
		Assert.Same(change.mats[0], change.frog.renderer.material);
		Click(480, 40);
		Assert.Same(change.mats[1], change.frog.renderer.material);
	}

	// One frame with mouse button 0 held at the screen point (pixels, y from the bottom).
	static void Click(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		// The button is held for a single frame, so each call is one press.
		Input.SetMouseButton(0, true);
		Engine.Frame();
		Input.SetMouseButton(0, false);
	}

	[Fact]
	public void SmallBehavioursTurnTheWheelsPushTheBallDieAndStopTime()
	{
		wheelAnimation wheels = Add<wheelAnimation>("Cart");
		wheels.LeftWheelAnimator = Add<Animator>("LeftWheel");
		wheels.RightWheelAnimator = Add<Animator>("RightWheel");
		wheels.Player = Add<Animator>("Player");
		// A speed of 0.19 keeps the wheel animators off; 0.2 turns them on.
		wheels.Player.SetFloat("speed", 0.19f);
		OnCollisionEnterr kicker = Add<OnCollisionEnterr>("Kicker");
		kicker.BallSpeed = 100;
		// Turning the kicker 90 degrees about y points its forward along +x, the direction the
		// ball is expected to move at speed 2.
		kicker.transform.localEulerAngles = new Vector3(0, 90, 0);
		GameObject ball = new GameObject("Ball");
		ball.tag = "Ball";
		Rigidbody body = ball.AddComponent<Rigidbody>();
		Add<DieTimer>("Smoke").SecondsToDie = 1;
		Engine.Frame();
		Assert.False(wheels.LeftWheelAnimator.enabled || wheels.RightWheelAnimator.enabled);
		wheels.Player.SetFloat("speed", 0.2f);
		Engine.Frame();
		Assert.True(wheels.LeftWheelAnimator.enabled && wheels.RightWheelAnimator.enabled);
		kicker.SendMessage("OnCollisionEnter", new Collision(ball));
		Near(new Vector3(2, 0, 0), body.velocity);
		// The one-second timer's object still exists after 0.9 s and is gone by 1.1 s.
		Run(0.9f);
		Assert.NotNull(GameObject.Find("Smoke"));
		Run(0.2f);
		Assert.Null(GameObject.Find("Smoke"));
		Add<timescaling>("Pause");
		// Within 1.1 s the timescaling component has stopped time.
		Run(1.1f);
		Assert.Equal(0, Time.timeScale);
	}
}
