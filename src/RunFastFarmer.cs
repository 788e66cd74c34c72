/*
 * Each frame sets the third-person controller's speed from a running toggle, flipped by a button
 * click, and the level number read from PlayerPrefs "SelectedLevel".
 */
using UnityEngine;
using UnityEngine.UI;

public class RunFastFarmer : MonoBehaviour {

    public ThirdPersonController thirdpersoncontrollerScript;
    bool run;
    bool isRunning;

    public GameObject HorseRuningButton;
    public GameObject FarmerRunnigButton;

    // Use this for initialization
    void Start () {
        int SelectedLevel = PlayerPrefs.GetInt("SelectedLevel");
        if (SelectedLevel == 3)
        {
            FarmerRunnigButton.SetActive(true);
        }
        if (SelectedLevel == 6)
        {
            // On level 6, the button swap waits one second before it hides the horse button and
            // shows the farmer's.
            Invoke("EnablingButtons",1f);
        }
    }

   void EnablingButtons()
    {
        HorseRuningButton.SetActive(false);
        FarmerRunnigButton.SetActive(true);
    }

	
	// Update is called once per frame
	void Update () {
        if(isRunning)
        {
            Run();
        }
        if(!isRunning)
        {
            // Walk sets no speed on level 6, so the 0.6 running speed stays after the toggle is
            // turned off.
            Walk();
        }
        int SelectedLevel = PlayerPrefs.GetInt("SelectedLevel");
        Debug.Log("************ "+ SelectedLevel);
    }

    public void Run()
    {
        int SelectedLevel = PlayerPrefs.GetInt("SelectedLevel");
        // Running speed is 0.6 on levels 2, 3 and 6; other levels leave speed unchanged.
        if(SelectedLevel ==2)
        {
            thirdpersoncontrollerScript.speed = 0.6f;
        }
        else if (SelectedLevel == 3 || SelectedLevel == 6)
        {
            thirdpersoncontrollerScript.speed = 0.6f;
        }
    }

    public void Walk()
    {
        int SelectedLevel = PlayerPrefs.GetInt("SelectedLevel");
        if (SelectedLevel == 2 || SelectedLevel == 3)
        {
            thirdpersoncontrollerScript.speed = 0.35f;
        }
    }


    public void RunButtonOnClick()
    {
        // Each click flips isRunning, and Update applies the matching speed on the next frame.
        if (isRunning == false)
        {
            isRunning = true;
        }
        else
        {
            isRunning = false;
        }
    }
}
