/*
 * Checks the demo scene's level controllers: what each saved level shows, hides or destroys at the
 * start, the objective and pause dialogues, and the horse race from countdown to finish. It also
 * checks how completion updates the unlocked and selected levels kept in PlayerPrefs. Tests load
 * the scene with Demo, fetch its components by object name, and step time with Engine.Frame or
 * Run, so each expected delay falls between two run lengths.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void LevelTwoShowsItsRiderObjectsAndObjectiveAndDestroysTheOthers()
	{
		// Run(1) is 50 frames, enough for level 2 to show rider child 1, hide child 2 and move the
		// player to child 2 of LevelplayerTranform.
		UIHandler ui = Demo(2);
		levelController level = GameObject.Find("levelController").GetComponent<levelController>();
		Run(1);
		Assert.True(level.player.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(level.player.transform.GetChild(2).gameObject.activeSelf);
		Near(level.LevelplayerTranform.transform.GetChild(2).position, level.player.transform.position);
		Assert.True(level.LevArr[2].activeSelf && level.ObjInGamePlay[2].activeSelf && ui.ObjecttiveArr[2].activeSelf);
		Assert.False(level.LevArr[0].activeSelf || level.ObjInGamePlay[0].activeSelf || ui.ObjecttiveArr[0].activeSelf);
		// All ten level objects still exist after the first second.
		Assert.Equal(10, level.LevArr[2].transform.parent.childCount);
		Run(4.1f);
		// About five seconds in, the unused level objects and objectives are destroyed, leaving
		// one under each parent, while the in-play objects are only hidden, so their parent still
		// has ten.
		Assert.Equal(1, level.LevArr[2].transform.parent.childCount);
		Assert.Equal(1, ui.ObjecttiveArr[2].transform.parent.childCount);
		Assert.Equal(10, level.ObjInGamePlay[2].transform.parent.childCount);
		Assert.True(level.FarmerRunButton.activeSelf);
		Assert.False(level.jumpButton.activeSelf);
	}

	[Fact]
	public void SetUpFreezesTheRaceShowsTheLevelsMapAndBringsChildrenBackAfterASecond()
	{
		UIHandler ui = Demo(1);
		// Of the eight map children, only all[3], MapInLev2, should stay on for saved level 1;
		// index 1 is the second level, as the selection labels it Mission 2.
		LevelMapSwitcher maps = Add<LevelMapSwitcher>("Maps");
		GameObject[] all = new GameObject[8];
		for (int i = 0; i < all.Length; i++) all[i] = Child(maps.gameObject);
		maps.MapInLev1 = all[0]; maps.Map2InLve1 = all[1]; maps.Map3InLev1 = all[2]; maps.MapInLev2 = all[3];
		maps.MapInLev3 = all[4]; maps.MapInLev4 = all[5]; maps.MapObjectINLev5 = all[6]; maps.MapObject2InLev5 = all[7];
		GameObject objects = Add<levObjectsEnabling>("LevelObjects").gameObject;
		// A child of the level objects is hidden on setup and shown again after a second.
		GameObject shownLater = Child(objects);
		Engine.Frame();
		HorseControlling horses = ui.horsecontrolingScript;
		// Setup holds the race: horses, joystick, countdown and run buttons stay off until the
		// objective is dismissed.
		Assert.False(horses.JoystickCntrler.enabled || horses.A_HorsesplineMove.enabled || horses.B_HorsesplineMove.enabled);
		Assert.False(horses.race.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(ui.RiderRunButton.activeSelf || ui.RunFastOfFarmerButton.activeSelf);
		for (int i = 0; i < all.Length; i++) Assert.Equal(i == 3, all[i].activeSelf);
		Assert.False(shownLater.activeSelf);
		Run(1);
		Assert.True(shownLater.activeSelf);
	}

	[Fact]
	public void LevelSevenShowsItsFarmerHidesJumpAndMovesTheCamera()
	{
		Demo(7);
		levelController level = GameObject.Find("levelController").GetComponent<levelController>();
		levelhandling handling = Add<levelhandling>("LevelHandling");
		handling.LevelCamera = new GameObject("Camera");
		handling.Lev8CamPosition = new GameObject("CameraPosition");
		handling.Lev8CamPosition.transform.position = new Vector3(3, 4, 5);
		// Sharing the scene's jump button lets the test see that level 7 hides the very button the
		// level controller holds.
		handling.jumpButon = level.jumpButton;
		Engine.Frame();
		Assert.True(level.player.transform.GetChild(5).gameObject.activeSelf);
		Assert.False(level.player.transform.GetChild(2).gameObject.activeSelf || level.jumpButton.activeSelf);
		Near(new Vector3(3, 4, 5), handling.LevelCamera.transform.position);
	}

	[Fact]
	public void ObjectiveOkOnLevelOneStartsTheCountdownAndPauseStopsTime()
	{
		UIHandler ui = Demo(1);
		Engine.Frame();
		// On level 1 the objective's OK button hides objective 1 and sets VS, and the next frame
		// starts the countdown.
		ui.ResumeButtonOnClick();
		Assert.False(ui.ObjecttiveArr[1].activeSelf);
		Assert.True(ui.VS);
		Engine.Frame();
		Assert.True(ui.horsecontrolingScript.race.transform.GetChild(0).gameObject.activeSelf);
		ui.PauseButtonOnClick();
		Assert.True(ui.PauseButtonDialogue.activeSelf);
		Assert.Equal(0, Time.timeScale);
		ui.ReSumeee();
		Assert.False(ui.PauseButtonDialogue.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ObjectiveOkOnLevelTwoShowsTheVillageFamilyForFifteenSeconds()
	{
		UIHandler ui = Demo(2);
		Engine.Frame();
		Assert.False(ui.villageFamily.activeSelf);
		ui.ResumeButtonOnClick();
		Assert.True(ui.villageFamily.activeSelf);
		// 745 frames (14.9 s) keep the family shown; ten more frames (15.1 s in all) hide it and
		// paiOfVillage.
		Run(14.9f);
		Assert.True(ui.villageFamily.activeSelf);
		Run(0.2f);
		Assert.False(ui.villageFamily.activeSelf || ui.paiOfVillage.activeSelf);
	}

	[Fact]
	public void CompletingLevelTwoUnlocksAndSelectsThreeOnceAndTheDialoguesLoadScenes()
	{
		PlayerPrefs.SetInt("UnlockedLevels", 2);
		UIHandler ui = Demo(2);
		Engine.Frame();
		ui.GameComplete();
		// Completing twice must still unlock only one level: from 2 to 3, not 4.
		ui.GameComplete();
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevels"));
		Assert.Equal(3, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.True(ui.GameCompleteDialogue.activeSelf);
		Assert.Equal(0, Time.timeScale);
		ui.NextButtonOnClick();
		Assert.Equal(1, Time.timeScale);
		// The next button loads the scene again, so the handler is looked up anew.
		ui = GameObject.Find("UIHandler").GetComponent<UIHandler>();
		Engine.Frame();
		ui.GameOver();
		Assert.True(ui.GameFailDialogue.activeSelf);
		Assert.Equal(0, Time.timeScale);
		ui.RetryButtonOnClick();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("DemoScene", Application.loadedLevelName);
		GameObject.Find("UIHandler").GetComponent<UIHandler>().HomeButtonOnClick();
		Assert.Equal("SelectionSeen", Application.loadedLevelName);
	}

	[Fact]
	public void CompletionCapsUnlockingAtFourAndSelectionAtThreeAndAReplayUnlocksNothing()
	{
		// With 4 unlocked, completing level 4 unlocks nothing more and the next selection is
		// capped at 3.
		PlayerPrefs.SetInt("UnlockedLevels", 4);
		UIHandler ui = Demo(4);
		Engine.Frame();
		ui.GameComplete();
		Assert.Equal(4, PlayerPrefs.GetInt("UnlockedLevels"));
		Assert.Equal(3, PlayerPrefs.GetInt("SelectedLevel"));
		// Replaying level 1 with 3 unlocked leaves the unlock count alone but still selects level
		// 2, and the next button keeps that choice.
		PlayerPrefs.SetInt("UnlockedLevels", 3);
		ui = Demo(1);
		Engine.Frame();
		ui.GameComplete();
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevels"));
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedLevel"));
		ui.GameCompleteNextButtonClick();
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedLevel"));
	}

	static RaceWinning Finish(UIHandler ui)
	{
		RaceWinning finish = Add<RaceWinning>("Finish");
		finish.uihandlerScript = ui;
		Engine.Frame();
		return finish;
	}

	static GameObject Rival()
	{
		GameObject rival = new GameObject("Rival");
		rival.tag = "HorseRace";
		return rival;
	}

	[Fact]
	public void RaceCountsDownReleasesTheHorsesAndTheFirstRacerThroughDecides()
	{
		UIHandler ui = Demo(1);
		HorseControlling horses = ui.horsecontrolingScript;
		RaceWinning finish = Finish(ui);
		horses.RaceVS();
		// After one second the first countdown child gives way to the second, while the horses are
		// still held.
		Run(1);
		Assert.False(horses.race.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(horses.race.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(horses.A_HorsesplineMove.enabled);
		// At three seconds the horses, joystick and start animation are released; by six the race
		// object is gone.
		Run(2);
		Assert.True(horses.A_HorsesplineMove.enabled && horses.B_HorsesplineMove.enabled && horses.JoystickCntrler.enabled);
		Assert.True(horses.A_HorseAnimator.GetBool("RaceStart"));
		Run(3);
		Assert.False(horses.race.activeSelf);
		// The rival crosses first, so the player's later entry cannot win and the fail dialogue
		// appears instead.
		Enter(finish, Rival());
		Enter(finish, GameObject.FindGameObjectWithTag("player"));
		Run(1.6f);
		Assert.True(ui.GameFailDialogue.activeSelf);
		Assert.False(ui.GameCompleteDialogue.activeSelf);
		ui.ReSumeee();
		Run(0.1f);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ThePlayerFirstThroughWinsOneAndAHalfSecondsLater()
	{
		UIHandler ui = Demo(1);
		RaceWinning finish = Finish(ui);
		Enter(finish, GameObject.FindGameObjectWithTag("player"));
		Enter(finish, Rival());
		// 70 frames (1.4 s) are too early and 80 frames (1.6 s) show the win, so the delay lies
		// between them.
		Run(1.4f);
		Assert.False(ui.GameCompleteDialogue.activeSelf);
		Run(0.2f);
		Assert.True(ui.GameCompleteDialogue.activeSelf);
		Assert.False(ui.GameFailDialogue.activeSelf);
	}
}
