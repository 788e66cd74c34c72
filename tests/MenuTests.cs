/*
 * Checks the menu scenes: the main menu's rate-us prompt, its play buttons, and the level
 * selection's locks, mission labels and play button. The prompt depends on a display count kept on
 * MASHApplication that each menu load raises. The selection follows the unlocked levels saved in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MainMenuAsksForARatingAndPlayOpensTheLevelSelection()
	{
		// Starting at 1 makes this load one that prompts; the load raises the count to 2.
		MASHApplication.MainMenuDisplayCount = 1;
		Application.LoadLevel("MainMenue");
		Engine.Frame();
		MainMenuButtons menu = GameObject.Find("MainMenu").GetComponent<MainMenuButtons>();
		Assert.True(menu.RateusDialogue.activeSelf);
		Assert.Equal(2, MASHApplication.MainMenuDisplayCount);
		menu.CloseRateUs();
		Assert.False(menu.RateusDialogue.activeSelf);
		menu.PlayButtonOnClick();
		Assert.NotNull(GameObject.Find("SelectionUi"));
		Application.LoadLevel("MainMenue");
		Add<MainMenueScript>("MainMenueScript").PlayButtonOnClick();
		Assert.Equal("SelectionSeen", Application.loadedLevelName);
	}

	[Fact]
	public void RateUsShowsOnTheFirstThirdSixthAndNinthDisplayButNeverTheZeroth()
	{
		MASHApplication.MainMenuDisplayCount = 0;
		string shown = "";
		// Ten loads start from a count of 0, and each load that shows the dialogue appends its
		// index, so "1369" means loads 1, 3, 6 and 9 prompted.
		for (int display = 0; display < 10; display++)
		{
			Application.LoadLevel("MainMenue");
			Engine.Frame();
			if (GameObject.Find("RateUsDialogue") != null) shown += display;
		}
		Assert.Equal("1369", shown);
	}

	[Fact]
	public void SelectionOpensTheUnlockedLevelsAndNextStartsTheChosenOne()
	{
		PlayerPrefs.SetInt("UnlockedLevels", 1);
		Application.LoadLevel("SelectionSeen");
		Engine.Frame();
		SelectionUi selection = GameObject.Find("SelectionUi").GetComponent<SelectionUi>();
		Assert.Equal(1, PlayerPrefs.GetInt("Chek"));
		Assert.False(selection.ButtonLocks[1].activeSelf);
		Assert.True(selection.ButtonLocks[2].activeSelf);
		// A locked mission's image is drawn dimmed.
		Assert.Equal(0.19607843f, selection.LevelMissions[2].GetComponent<Image>().color.a);
		selection.LevelDidSelected(1);
		// The label numbers missions from one, so index 1 reads Mission 2.
		Assert.Equal("Mission 2", selection.LevelMissionLabel.text);
		Assert.True(selection.LevelMissions[1].activeSelf && selection.PlayButton.activeSelf);
		Assert.False(selection.LevelMissions[0].activeSelf);
		// Time is stopped first to check that starting a level restores it.
		Time.timeScale = 0;
		selection.NextButtonPressed();
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal("DemoScene", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LockedLevelsAndEveryLevelAboveThreeHidePlay()
	{
		PlayerPrefs.SetInt("UnlockedLevels", 7);
		Application.LoadLevel("SelectionSeen");
		Engine.Frame();
		SelectionUi selection = GameObject.Find("SelectionUi").GetComponent<SelectionUi>();
		Assert.False(selection.ButtonLocks[4].activeSelf);
		// Mission 5 is unlocked, yet selecting it hides Play and shows its lock and lock text,
		// since no level above index 3 can be played.
		selection.LevelDidSelected(4);
		Assert.False(selection.PlayButton.activeSelf);
		Assert.True(selection.ButtonLocks[4].activeSelf && selection.LockText.activeSelf);
		Assert.Equal("Mission 5", selection.LevelMissionLabel.text);
		// Lowering the unlocked count takes effect on the next selection without reloading.
		PlayerPrefs.SetInt("UnlockedLevels", 2);
		selection.LevelDidSelected(3);
		// Selecting another mission hides the one shown before.
		Assert.False(selection.PlayButton.activeSelf || selection.LevelMissions[4].activeSelf);
		Assert.True(selection.LockText.activeSelf);
		selection.LevelDidSelected(2);
		Assert.True(selection.PlayButton.activeSelf);
		Assert.False(selection.LockText.activeSelf);
		selection.BackButtonPressed();
		Assert.NotNull(GameObject.Find("MainMenu"));
	}
}
