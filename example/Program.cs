// The engine's part for the game's scripts: a builder for each scene that they load by name, creating
// the objects that the scene's scripts wire or look up and setting the fields that the editor would set
// (texts and art are blank placeholders); then it plays the opening: main menu, level selection, game.
// Run: dotnet run --project example -- LEVEL [UNLOCKED]
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Count of mission texts, mission images and level buttons that SelectionSeen builds.
	/// </summary>
	const int Levels = 8;

	/// <summary>
	/// Each scene's scripts get their Awake and Start only inside Engine.Frame, so every load below
	/// is followed by a frame before its objects are used.
	/// </summary>
	public static void Main(string[] args)
	{
		// With no argument the level is 0; a non-numeric argument makes int.Parse throw
		// FormatException.
		int level = args.Length > 0 ? int.Parse(args[0]) : 0;
		// This must come before the first LoadLevel: an unregistered name loads an empty scene, so
		// the Find below returns null and GetComponent throws NullReferenceException.
		RegisterScenes();
		// The saved progress that the engine would have loaded from the player's preferences.
		PlayerPrefs.SetInt("UnlockedLevels", args.Length > 1 ? int.Parse(args[1]) : 0);

		Application.LoadLevel("MainMenue");
		// Runs the menu's Awake and Start, so whatever they set, such as whether the rate-us
		// dialogue is active, is in place before it is printed.
		Engine.Frame();
		MainMenuButtons menu = GameObject.Find("MainMenu").GetComponent<MainMenuButtons>();
		Print("rate-us dialogue " + Shown(menu.RateusDialogue) + "; pressing Play");
		// The next Find expects this press to have loaded SelectionSeen, the only builder that
		// creates an object named SelectionUi.
		menu.PlayButtonOnClick();

		Engine.Frame();
		SelectionUi selection = GameObject.Find("SelectionUi").GetComponent<SelectionUi>();
		// Buttons is filled by SelectionUi itself; ButtonLocks is indexed alongside it, so it
		// needs at least as many entries.
		for (int i = 0; i < selection.Buttons.Length; i++)
			Print("level " + i + " " + (selection.ButtonLocks[i].activeSelf ? "locked" : "open"));
		selection.LevelDidSelected(level);
		Print("level " + level + " pressed: mission \"" + selection.LevelMissionLabel.text + "\", Play " + Shown(selection.PlayButton));
		// An inactive Play button is taken to mean the level is locked, and the run stops before
		// the game scene.
		if (!selection.PlayButton.activeSelf)
		{
			Print("level " + level + " is locked");
			return;
		}
		// The press is expected to load DemoScene, whose builder creates the levelController
		// object found below.
		selection.NextButtonPressed();

		// One second is 1 / 0.02 = 50 frames, enough for the game scene's Awake and Start and the
		// first updates.
		RunFrames(1);
		levelController controller = GameObject.Find("levelController").GetComponent<levelController>();
		UIHandler ui = controller.uihandlerScript;
		// SelectedLevel comes from PlayerPrefs as the selection scripts left it; a key never set
		// reads as 0.
		Print("SelectedLevel " + PlayerPrefs.GetInt("SelectedLevel") + ", player children shown:" + ShownIndexes(controller.player.transform)
			+ ", player at " + controller.player.transform.position + ", objective shown:" + ShownIndexes(ui.ObjecttiveArr[0].transform.parent));
		ui.ResumeButtonOnClick();
		// Seven seconds is 350 frames; the count comes from the argument, not timeScale, so a
		// paused game still gets 350 frames with time standing still.
		RunFrames(7);
		Print("after OK and 7 s: timeScale " + Time.timeScale);
		if (level == 1)
		{
			HorseControlling horses = ui.horsecontrolingScript;
			// Released only when both horses' spline movers are enabled.
			Print("race: horse splines " + (horses.A_HorsesplineMove.enabled && horses.B_HorsesplineMove.enabled ? "released" : "held")
				+ ", joystick " + (horses.JoystickCntrler.enabled ? "released" : "held") + ", countdown " + Shown(horses.race));
		}
	}

	/// <summary>
	/// Keys are the names that scripts pass to Application.LoadLevel or SceneManager.LoadScene.
	/// </summary>
	public static void RegisterScenes()
	{
		Engine.Scenes["MainMenue"] = MainMenue;
		Engine.Scenes["SelectionSeen"] = SelectionSeen;
		Engine.Scenes["DemoScene"] = DemoScene;
	}

	static void MainMenue()
	{
		// Named MainMenu so that Main can find it after loading.
		MainMenuButtons menu = new GameObject("MainMenu").AddComponent<MainMenuButtons>();
		menu.RateusDialogue = new GameObject("RateUsDialogue");
	}

	static void SelectionSeen()
	{
		SelectionUi selection = new GameObject("SelectionUi").AddComponent<SelectionUi>();
		selection.MissionsGO = new GameObject("Missions");
		selection.ButtonsGO = new GameObject("Buttons");
		selection.LevelMissionTexts = new string[Levels];
		// For i = 0 this makes text "Mission 1", image "Mission 1" under Missions, and button
		// "Level 1" with a child "Lock" under Buttons.
		for (int i = 0; i < Levels; i++)
		{
			selection.LevelMissionTexts[i] = "Mission " + (i + 1);
			Child("Mission " + (i + 1), selection.MissionsGO).AddComponent<Image>();
			Child("Lock", Child("Level " + (i + 1), selection.ButtonsGO));
		}
		selection.LevelMissionLabel = new GameObject("LevelMissionLabel").AddComponent<Text>();
		selection.LockText = new GameObject("LockText");
		selection.PlayButton = new GameObject("PlayButton");
	}

	/// <summary>
	/// The horses are built before the controller, which reuses their joystick, and the UI before
	/// both, since its buttons are shared with the controller.
	/// </summary>
	static void DemoScene()
	{
		UIHandler ui = new GameObject("UIHandler").AddComponent<UIHandler>();
		ui.GameCompleteDialogue = new GameObject("GameCompleteDialogue");
		ui.GameFailDialogue = new GameObject("GameFailDialogue");
		ui.PauseButtonDialogue = new GameObject("PauseDialogue");
		ui.RunFastOfFarmerButton = new GameObject("FarmerRunButton");
		ui.RiderRunButton = new GameObject("RiderRunButton");
		ui.villageFamily = new GameObject("VillageFamily");
		ui.paiOfVillage = new GameObject("VillagePath");
		ui.FruitCatchingButton = new GameObject("FruitCatchingButton");
		ui.FruitDropingToCartButton = new GameObject("FruitDropingToCartButton");
		// Ten objectives under one parent; Main reads that parent through the first entry to list
		// the shown ones.
		ui.ObjecttiveArr = Children("Objective", 10, new GameObject("Objectives"));

		HorseControlling horses = new GameObject("HorseControlling").AddComponent<HorseControlling>();
		horses.JoystickCntrler = new GameObject("CNJoystickMovement").AddComponent<CNJoystick>();
		horses.A_HorsesplineMove = new GameObject("HorseA").AddComponent<SWS.splineMove>();
		horses.B_HorsesplineMove = new GameObject("HorseB").AddComponent<SWS.splineMove>();
		horses.A_HorseAnimator = horses.A_HorsesplineMove.gameObject.AddComponent<Animator>();
		horses.B_HorseAnimator = horses.B_HorsesplineMove.gameObject.AddComponent<Animator>();
		horses.race = new GameObject("Race");
		Children("Countdown", 4, horses.race);
		ui.horsecontrolingScript = horses;

		levelController controller = new GameObject("levelController").AddComponent<levelController>();
		controller.JoystickCntrler = horses.JoystickCntrler;
		controller.player = new GameObject("Dude");
		// FindGameObjectWithTag compares tags exactly, so a lookup must use this lowercase
		// spelling.
		controller.player.tag = "player";
		Children("Rider", 6, controller.player);
		controller.LevelplayerTranform = new GameObject("SpawnPoints");
		// The parent stays at the origin unrotated, so local and world positions agree: spawn
		// point 3 is at (30, 1, 0).
		GameObject[] spawnPoints = Children("SpawnPoint", 10, controller.LevelplayerTranform);
		for (int i = 0; i < spawnPoints.Length; i++)
			spawnPoints[i].transform.position = new Vector3(10 * i, 1, 0);
		controller.LevArr = Children("Level", 10, new GameObject("Levels"));
		controller.ObjInGamePlay = Children("LevelObjects", 10, new GameObject("ObjectsInGamePlay"));
		controller.uihandlerScript = ui;
		controller.mainCamera = new GameObject("Main Camera").transform;
		controller.camTransform = new GameObject("CameraPose");
		controller.HorseRunButton = ui.RiderRunButton;
		controller.FarmerRunButton = ui.RunFastOfFarmerButton;
		controller.jumpButton = new GameObject("JumpButton");
	}

	static GameObject Child(string name, GameObject parent)
	{
		GameObject child = new GameObject(name);
		// Setting the parent keeps the world pose, so a new child stays at the origin.
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// Children are named "name 0" to "name count-1" and are appended last, so child index equals
	/// array index.
	/// </summary>
	static GameObject[] Children(string name, int count, GameObject parent)
	{
		GameObject[] children = new GameObject[count];
		for (int i = 0; i < count; i++)
			children[i] = Child(name + " " + i, parent);
		return children;
	}

	static void RunFrames(float seconds)
	{
		// Each frame is 0.02 s, so the count is seconds / 0.02, rounded up.
		for (int i = 0; i < seconds / 0.02f; i++)
			Engine.Frame();
	}

	static string Shown(GameObject gameObject)
	{
		// Hidden also when an ancestor is inactive or the object is destroyed.
		return gameObject.activeInHierarchy ? "shown" : "hidden";
	}

	static string ShownIndexes(Transform parent)
	{
		string shown = "";
		for (int i = 0; i < parent.childCount; i++)
			if (parent.GetChild(i).gameObject.activeSelf) shown += " " + i;
		return shown;
	}

	static void Print(string line)
	{
		// Prefixed with the scene loaded at the moment of printing.
		System.Console.WriteLine(Application.loadedLevelName + ": " + line);
	}
}
