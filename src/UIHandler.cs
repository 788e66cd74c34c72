/*
 * Drives the in-level UI. Start hides the dialogues and fruit buttons and picks which run buttons
 * show from the SelectedLevel preference, and the jump and attack handlers forward presses to the
 * player controller. Level progress lives in PlayerPrefs: GameComplete unlocks levels and advances
 * SelectedLevel before the dialogue buttons reload DemoScene. Pausing, failing and completing
 * freeze play by setting Time.timeScale to 0, and the Next, Retry, Resume and ReSumeee handlers
 * set it back to 1. Update completes the level once seven fruits are counted.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class UIHandler : MonoBehaviour
{

    public ThirdPersonController player;
    public GameObject GameCompleteDialogue;
    public GameObject GameFailDialogue;
    public GameObject[] ObjecttiveArr;

    public bool VS;
    public HorseControlling horsecontrolingScript;

    public GameObject RunFastOfFarmerButton;
    public GameObject RiderRunButton;

    public GameObject PauseButtonDialogue;

    public GameObject villageFamily;
    public GameObject paiOfVillage;

    public GameObject FruitCatchingButton;
    public GameObject FruitDropingToCartButton;
    public int CountOfFruitCatching;
    public levelhandling levelhandlingScript;

    public GameObject TockriToShow;
    public GameObject MapPointOfTockr;
    /// <summary>
    /// Starts true and is cleared after the first GameComplete from Update, so a count that stays
    /// at seven or more completes the level only once.
    /// </summary>
    bool levelCompleteCheck = true;
    // Use this for initialization

    void Start()
    {
        FruitDropingToCartButton.SetActive(false);
        FruitCatchingButton.SetActive(false);

        villageFamily.SetActive(false);
        paiOfVillage.SetActive(true);
        // GetInt returns 0 when the key is unset, so a missing SelectedLevel is treated as level
        // 0.
        int LevelNo = PlayerPrefs.GetInt("SelectedLevel");

        // Levels 2 and 3 show the farmer run button and hide the rider button, levels 0, 1 and 4
        // hide both, and any other value leaves both as set in the scene.
        if (LevelNo == 2)
        {
            RiderRunButton.SetActive(false);
            RunFastOfFarmerButton.SetActive(true);
        }

        if (LevelNo == 3)
        {
            RiderRunButton.SetActive(false);
            RunFastOfFarmerButton.SetActive(true);
        }
        else if (LevelNo == 0 || LevelNo == 1 || LevelNo == 4)
        {
            RiderRunButton.SetActive(false);
            RunFastOfFarmerButton.SetActive(false);
        }

        VS = false;
        GameCompleteDialogue.SetActive(false);
        GameFailDialogue.SetActive(false);
        PauseButtonDialogue.SetActive(false);

    }


    public void JumpButtonPressed()
    {
        player.isJumping = true;
    }


    public void AttackButtonPressed()
    {
        player.AttackStart();
    }


    public void GameComplete()
    {
        int LevNo = PlayerPrefs.GetInt("SelectedLevel");
        Debug.Log("LNO Before" + LevNo);
        // Returning while the dialogue is open stops a repeat call from showing another ad or
        // advancing the level twice.
        if (GameCompleteDialogue.activeSelf) return;
        AdInitializer.ShowGameCompleteScreenAdd();
        int LevelNo = PlayerPrefs.GetInt("SelectedLevel");
        int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");

        // Only finishing the highest unlocked level unlocks more. For example, level 2 with
        // UnlockedLevels 2 stores 3, while replaying level 1 leaves 2. From level 3 up the value
        // is pinned to 4.
        if (LevelNo == unlockedLevels)
        {
            PlayerPrefs.SetInt("UnlockedLevels", unlockedLevels + 1);
            if (LevelNo >= 3)
            {
                PlayerPrefs.SetInt("UnlockedLevels", 4);
            }
        }
        // The next level is selected but capped at 3, so finishing level 2 selects 3 and finishing
        // level 3 or 4 selects 3.
        if (LevelNo < 3)
        {
            PlayerPrefs.SetInt("SelectedLevel", LevelNo + 1);
        }
        else
        {
            PlayerPrefs.SetInt("SelectedLevel", 3);
        }
        GameCompleteDialogue.SetActive(true);
        Time.timeScale = 0;
        LevNo = PlayerPrefs.GetInt("SelectedLevel");
        Debug.Log("LNO Mid" + LevNo);

        LevNo = PlayerPrefs.GetInt("SelectedLevel");
        Debug.Log("LNO After" + LevNo);

    }

    public void GameOver()
    {
        Time.timeScale = 0;
        GameFailDialogue.SetActive(true);
        AdInitializer.ShowGameFaillScreenAdd();
    }


    public void FruitCatchingButtonOnClick()
    {
        TockriToShow.SetActive(true);
        MapPointOfTockr.SetActive(false);
        Destroy(MapPointOfTockr);
        FruitCatchingButton.SetActive(false);

    }

    public void FruitDropingToCartButtonOnClick()
    {
        levelhandlingScript.ShitingFruitsToCart();
        MapPointOfTockr.SetActive(false);
        Destroy(MapPointOfTockr);
        FruitDropingToCartButton.SetActive(false);

    }

    public void NextButtonOnClick()
    {
        int LevNo = PlayerPrefs.GetInt("SelectedLevel");
        Debug.Log("Starting Level No" + LevNo);
        MASHApplication.LoadLevel("DemoScene");
        Time.timeScale = 1;
    }

    public void HomeButtonOnClick()
    {
        MASHApplication.LoadLevel("SelectionSeen");
    }

    public void RetryButtonOnClick()
    {
        MASHApplication.LoadLevel("DemoScene");
        Time.timeScale = 1;
    }

    public void GameCompleteNextButtonClick()
    {
        // GameComplete has already advanced SelectedLevel to the next level.
        MASHApplication.LoadLevel("DemoScene");
        Time.timeScale = 1;
    }


    public void ResumeButtonOnClick()
    {
        int LevelNo = PlayerPrefs.GetInt("SelectedLevel");

        // ObjecttiveArr is indexed by the level number, so it must hold an entry for each level
        // that can be selected.
        ObjecttiveArr[LevelNo].SetActive(false);

        Time.timeScale = 1;

        // Level 1 sets VS and starts the race. Level 2 shows villageFamily, and FamilyOff hides it
        // 15 seconds later. Invoke counts scaled time, so pausing delays it.
        if (LevelNo == 1)
        {
            VS = true;
            horsecontrolingScript.RaceVS();
        }

        if (LevelNo == 2)
        {
            villageFamily.SetActive(true);
            Invoke("FamilyOff", 15);
        }
    }

    public void PauseButtonOnClick()
    {
        PauseButtonDialogue.SetActive(true);
        Time.timeScale = 0;
        AdMediator.showInterstitial();
    }

    public void ReSumeee()
    {
        PauseButtonDialogue.SetActive(false);
        Time.timeScale = 1;
    }

    void FamilyOff()
    {
        villageFamily.SetActive(false);
        paiOfVillage.SetActive(false);
    }

    void Update()
    {
        // Update keeps running while timeScale is 0, so the flag rather than the paused state
        // prevents repeated completion.
        if (CountOfFruitCatching >= 7 && levelCompleteCheck)
        {
            GameComplete();
            levelCompleteCheck = false;
        }

    }
}
