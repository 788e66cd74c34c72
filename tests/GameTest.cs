using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the engine's part: every test starts from Engine.Reset() with the example's scenes registered.
public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Reset();
		Program.RegisterScenes();
	}

	protected static void Run(float seconds)
	{
		for (int i = 0; i * 0.02f < seconds - 0.001f; i++) Engine.Frame();
	}

	// Loads the game scene as the level selection does, for the saved level.
	protected static UIHandler Demo(int level)
	{
		PlayerPrefs.SetInt("SelectedLevel", level);
		Application.LoadLevel("DemoScene");
		return GameObject.Find("UIHandler").GetComponent<UIHandler>();
	}

	protected static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static GameObject Child(GameObject parent, string name = "child")
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	// The physics engine's trigger message, with the collider of the object that entered.
	protected static void Enter(Component zone, GameObject other)
	{
		zone.SendMessage("OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<Collider>());
	}

	// The player as the scene holds it: "Dude", tagged "player", on the ground, with its body,
	// controller, touch controls and six children.
	protected static ThirdPersonController Player()
	{
		GameObject dude = new GameObject("Dude");
		dude.tag = "player";
		dude.transform.position = new Vector3(0, 1, 0);
		for (int i = 0; i < 6; i++) Child(dude, "Rider " + i).AddComponent<Animator>();
		ThirdPersonController controller = dude.AddComponent<ThirdPersonController>();
		controller.target = dude.AddComponent<Rigidbody>();
		controller.JoyStick = Add<CNJoystick>("CNJoystickMovement");
		controller.TouchPad = Add<CNTouchpad>("Touchpad");
		controller.speed = 6;
		return controller;
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 0.001f, "expected " + expected + ", was " + actual);
	}
}
