using UnityEngine;
using UnityEngine.UI;

public class SelectionUi : MonoBehaviour
{

	public GameObject MissionsGO;					//Gameobject containing all Mission Objects for each level
	public GameObject ButtonsGO;					//Gameobject containing all Buttons for Level Selections	
	public GameObject[] LevelMissions;				//Array containing all level Missions for the Mini Objects
	public GameObject[] Buttons;					//Array Containing all the Buttons for Level Selections
	public GameObject[] ButtonLocks;				//Array Containing all the Locks inside the button
	
	public GameObject PlayButton;					// Button to Password check and Activate Game Scene
	public string[] LevelMissionTexts;				//Array Containing  all Missions for each Level
	public Text LevelMissionLabel;					// label for the Selected Level Text
	public GameObject LockText;						// Gameo OBJECT and Text for Lock Image
	
	
	/// <summary>
	/// Starts at 1 because Start calls SelectLevelNo(0), which first hides mission 1, so at least
	/// two missions must exist.
	/// </summary>
	private int SelectedLevelNo  = 1;				//Index of the level that has been selected by user
	
	// Use this for initialization
	void Start ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so 0 means first launch; the key is then
		// set to 1.
		int launchCheck = PlayerPrefs.GetInt("Chek");                           //  this  is used to check whther the  app is started the first time or not
		if(launchCheck == 0){PlayerPrefs.SetInt("Chek", 1);}
		
		Debug.Log(launchCheck);
		
		//Initialisation of the Level Data
		LevelMissions = new GameObject[MissionsGO.transform.childCount];
		
		for(int i = 0; i <  MissionsGO.transform.childCount; ++i)
		{
			LevelMissions[i] = MissionsGO.transform.GetChild(i).gameObject;
			LevelMissions[i].SetActive(false);   // setting all the Mission objects to inactive
		}
		
		//Initialisation of the Buttons Data
		Buttons = new GameObject[ButtonsGO.transform.childCount];
		ButtonLocks = new GameObject[Buttons.Length];
	
		// Each button index is also used in LevelMissions, so there must be at least as many
		// missions as buttons.
		for(int i = 0; i < ButtonsGO.transform.childCount; ++i)
		{
			Buttons[i] = ButtonsGO.transform.GetChild(i).gameObject;
			// A button's first child is taken as its lock image.
			ButtonLocks[i] = Buttons[i].transform.GetChild(0).gameObject;
			
			// A missing key reads as 0, so level 0 is always open.
			int unLockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
			// UnlockedLevels is the highest open index: a value of 2 opens buttons 0, 1 and 2.
			if(i <= unLockedLevels)
			{
				ButtonLocks[i].SetActive(false);
			}
			else
			{
				ButtonLocks[i].SetActive(true);
				// Dims the mission image of a locked level.
				LevelMissions[i].GetComponent<Image>().color = new Color(1, 1, 1, 0.19607843f);
			}
		}
		
		SelectLevelNo(0);
	}
	
	
	public void LevelDidSelected (int lNo)
	{
		SelectLevelNo(lNo);
	}
	
	public void SelectLevelNo (int lNo)
	{
		// Only levels 0 to 3 follow UnlockedLevels; higher levels are always shown locked with no
		// play button.
		if(lNo <= 3)
		{
			LevelMissions[SelectedLevelNo].SetActive(false);  //deactivate the selected level mission previously selected
			SelectedLevelNo = lNo;
			LevelMissions[SelectedLevelNo].SetActive(true);   //Activate the selected level mission currently selected
		
			int unLockedLevels = PlayerPrefs.GetInt("UnlockedLevels");

			if(SelectedLevelNo <= unLockedLevels)  // the selected level is not greater than the maximum unlocked level
			{
				LevelMissionLabel.GetComponent<Text>().color = Color.white;
				LockText.SetActive(false);
				PlayButton.SetActive(true);
			}
			else //if the level selected is larger than unlockedlevels, means it has not been unlcoked
			{
				LevelMissionLabel.GetComponent<Text>().color = new Color(1, 1, 1, 0.078431375f);
				LockText.SetActive(true);
				PlayButton.SetActive(false);
			}
			
			// LevelMissionTexts needs an entry for every selectable index.
			LevelMissionLabel.text = LevelMissionTexts[SelectedLevelNo];             //this will show the mission text for the selected level
		}
		else // for higher levels the mission is shown locked and the play button is disabled
		{  
			PlayButton.SetActive(false);           
			LevelMissions[SelectedLevelNo].SetActive(false);  //deactivate the selected level mission previously selected
			SelectedLevelNo = lNo;
			LevelMissions[SelectedLevelNo].SetActive(true);   //Activate the selected level mission currently selected
			
			LevelMissionLabel.GetComponent<Text>().color = Color.white;
			LevelMissionLabel.text = LevelMissionTexts[SelectedLevelNo];
			LockText.SetActive(true);
			
			ButtonLocks[SelectedLevelNo].SetActive(true);   
		}

	}
	
	public void NextButtonPressed ()
	{   
		// Saved so the game scene can read which level to set up.
		PlayerPrefs.SetInt("SelectedLevel", SelectedLevelNo);
		
		MASHApplication.LoadLevel ("DemoScene");
		// Restores normal time so a scale left at 0 does not freeze play.
		Time.timeScale = 1;
	}
	
	public void BackButtonPressed ()
	{
		MASHApplication.LoadLevel ("MainMenue");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
