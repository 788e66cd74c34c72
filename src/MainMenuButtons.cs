/*
 * Runs the main menu: on start it hides the rate-us dialog, then shows it again on the first
 * counted display and every third one after, and raises the shared display count. The button
 * handlers pass each click to static AdInitializer or AdMediator calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuButtons : MonoBehaviour {
	
	public GameObject RateusDialogue;
	
	// Use this for initialization
	void Start () {
		if(RateusDialogue == null)
		{
			RateusDialogue = GameObject.Find("RateUsDialogue");
		}
		
		// Hides the dialog first, so it only shows when the check below selects it; the dialog
		// must be assigned or found by name, or SetActive fails on null.
		CloseRateUs();
		
		bool showRateUSDialog = false;
		
		// The count is read before it is raised, so the very first visit (0) never shows it; 1, 3,
		// 6 and 9 do, and 2, 4 and 5 don't.
		if(MASHApplication.MainMenuDisplayCount > 0)
		{
			if(MASHApplication.MainMenuDisplayCount == 1){
				showRateUSDialog = true;
			}else if( (MASHApplication.MainMenuDisplayCount % 3) == 0){
				showRateUSDialog = true;
			}
		}
		
		if(showRateUSDialog){
			RateusDialogue.SetActive(true);
		}
		
		MASHApplication.MainMenuDisplayCount++;
	}
	
	public void CloseRateUs()
	{
		RateusDialogue.SetActive(false);
	}
	
	public void MoreAppsButtonClick()
	{
		AdInitializer.MoreAppsButtonPress();
	}
	
	public void RateUsButtonClick()
	{
		AdInitializer.RateUsButtonPress();
	}
	
	public void FBButtonClick()
	{
		AdInitializer.FBButtonClick();
	}
	
	public void TwitterButtonClick()
	{
		AdInitializer.TwitterButtonClick();
	}
	
	public void GPlusButtonClick()
	{
		AdInitializer.GPlusButtonClick();
	}

    public void PlayButtonOnClick()
    {
        MASHApplication.LoadLevel( "SelectionSeen" );

		AdMediator.showInterstitial();
    }

    // Update is called once per frame
    void Update () {
	
	}
}
