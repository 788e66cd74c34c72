/*
 * Checks the player's controller and the components that set its speed. It covers joystick
 * driving, the attack and jump buttons, the backward and airborne rules, the run toggle on levels
 * 3 and 6, the timed speed-up and the dog that follows the farmer's animation speed. Tests drive
 * the axes through Input and read the Rigidbody velocity and the riders' Animators. Where a
 * component depends on the level, SelectedLevel is set before the first frame.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
	[Fact]
	public void JoystickDrivesAndTurnsTheBodyAndTheButtonsAttackAndJump()
	{
		UIHandler ui = Demo(0);
		ThirdPersonController controller = Player();
		AnimationController animation = controller.gameObject.AddComponent<AnimationController>();
		animation.player = controller.gameObject;
		ui.player = controller;
		Engine.Frame();
		// The animation controller is expected to take the Animator on child 2 as its target.
		Animator rider = controller.transform.GetChild(2).GetComponent<Animator>();
		Assert.Same(rider, animation.target);
		Input.SetAxis("Vertical", 1);
		Input.SetAxis("Horizontal", 1);
		// Five frames of full forward and right input must move the body, turn it toward +x and
		// raise the animator's speed.
		Run(0.1f);
		Assert.True(controller.target.velocity.magnitude > 1);
		Assert.True(controller.transform.forward.x > 0);
		Assert.True(rider.GetFloat("speed") > 1);
		Input.SetAxis("Vertical", 0);
		Input.SetAxis("Horizontal", 0);
		ui.AttackButtonPressed();
		// An attack picks a value from 1 to 6 and clears it to 0 within 2.3 s (115 frames).
		Assert.InRange(rider.GetInteger("attack"), 1, 6);
		Run(2.3f);
		Assert.Equal(0, rider.GetInteger("attack"));
		ui.JumpButtonPressed();
		Engine.Frame();
		// The jump is used up in one frame: the flag clears and the body gains upward speed.
		Assert.False(controller.isJumping);
		Assert.True(controller.target.velocity.y > 0.5f);
	}

	[Fact]
	public void BackwardIsSlowerNoInputStopsAndNoJumpLeavesTheAir()
	{
		ThirdPersonController controller = Player();
		Engine.Frame();
		float forward = Push(controller, 1);
		Assert.True(forward > 1);
		// Backward input gives minus half the forward speed, compared to three decimals.
		Assert.Equal(-forward / 2, Push(controller, -1), 3);
		Assert.Equal(0, Push(controller, 0));
		// At y = 5 the player is off the ground, so a pending jump is kept and no upward speed is
		// added.
		controller.transform.position = new Vector3(0, 5, 0);
		controller.isJumping = true;
		Engine.Frame();
		Assert.True(controller.isJumping);
		Assert.Equal(0, controller.target.velocity.y);
	}

	// The forward speed that one physics step gives from rest, once a frame has read the input.
	static float Push(ThirdPersonController controller, float input)
	{
		Input.SetAxis("Vertical", input);
		Engine.Frame();
		// Velocity is cleared after the input frame, so the returned value is what one step adds
		// from rest.
		controller.target.velocity = new Vector3(0, 0, 0);
		Engine.Frame();
		return controller.target.velocity.z;
	}

	// The run toggle on the given level, with its two buttons; the farmer's starts hidden.
	static RunFastFarmer RunFast(int level, ThirdPersonController controller)
	{
		PlayerPrefs.SetInt("SelectedLevel", level);
		RunFastFarmer run = Add<RunFastFarmer>("RunFastFarmer");
		run.thirdpersoncontrollerScript = controller;
		run.HorseRuningButton = new GameObject("HorseRunButton");
		run.FarmerRunnigButton = new GameObject("FarmerRunButton");
		run.FarmerRunnigButton.SetActive(false);
		return run;
	}

	[Fact]
	public void RunToggleSwitchesTheFarmersSpeedOnLevelThree()
	{
		ThirdPersonController controller = Player();
		RunFastFarmer run = RunFast(3, controller);
		Engine.Frame();
		Assert.True(run.FarmerRunnigButton.activeSelf);
		// Player() sets speed 6, so 0.35 is level 3's walking speed; each click swaps it with 0.6.
		Assert.Equal(0.35f, controller.speed);
		run.RunButtonOnClick();
		Engine.Frame();
		Assert.Equal(0.6f, controller.speed);
		run.RunButtonOnClick();
		Engine.Frame();
		Assert.Equal(0.35f, controller.speed);
	}

	[Fact]
	public void LevelSixSwapsTheRunButtonsKeepsRunningSpeedAndSpeedsUpAfterFiveSeconds()
	{
		ThirdPersonController controller = Player();
		RunFastFarmer run = RunFast(6, controller);
		Add<Speedcontroller>("Speed").thirdpersoncontrollerScript = controller;
		Run(1.1f);
		Assert.False(run.HorseRuningButton.activeSelf);
		Assert.True(run.FarmerRunnigButton.activeSelf);
		run.RunButtonOnClick();
		Engine.Frame();
		// On level 6 a second click does not bring back the walking speed.
		run.RunButtonOnClick();
		Run(0.1f);
		Assert.Equal(0.6f, controller.speed);
		// After 261 frames in all, about 5.2 s, the Speedcontroller has raised the speed to 0.85.
		Run(4);
		Assert.Equal(0.85f, controller.speed);
	}

	[Fact]
	public void TheDogIdlesWalksOrRunsWithTheFarmersSpeed()
	{
		PlayerPrefs.SetInt("SelectedLevel", 3);
		ThirdPersonController controller = Player();
		FourthLevlControling dogLevel = Add<FourthLevlControling>("FourthLevel");
		dogLevel.thirdpersoncontrollerScript = controller;
		dogLevel.FarmerRunWithDogButton = new GameObject("RunWithDogButton");
		dogLevel.SecondScriptOfRunning = new GameObject("SecondRunning");
		dogLevel.FarmerAnimator = controller.transform.GetChild(3).GetComponent<Animator>();
		dogLevel.DogAnimator = Add<Animator>("Dog");
		Engine.Frame();
		Assert.True(dogLevel.FarmerRunWithDogButton.activeSelf);
		Assert.False(dogLevel.SecondScriptOfRunning.activeSelf);
		Assert.Equal(0.35f, controller.speed);
		dogLevel.FarmerRunningWithDog();
		Engine.Frame();
		Assert.Equal(0.6f, controller.speed);
		string states = "";
		foreach (float speed in new[] { 0.19f, 0.2f, 2.8f, 2.9f })
		{
			dogLevel.FarmerAnimator.SetFloat("speed", speed);
			Engine.Frame();
			foreach (string state in new[] { "idle", "walk", "run" })
				if (dogLevel.DogAnimator.GetBool(state)) states += state + " ";
		}
		// Exactly one state per frame: speed 0.19 is idle, 0.2 and 2.8 walk, and 2.9 runs.
		Assert.Equal("idle walk walk run ", states);
	}
}
