/*
 * Each frame, sets the ThirdPersonController speed from a run/walk flag and the SelectedLevel
 * pref, and copies the farmer animator's "speed" value onto the dog animator's idle, walk and run
 * bools. Start shows the run-with-dog button only on level 3 and enables SecondScriptOfRunning on
 * every other level. FarmerRunningWithDog flips isRunning, and Update applies the change on the
 * next frame.
 */
using UnityEngine;

public class FourthLevlControling : MonoBehaviour {

    public ThirdPersonController thirdpersoncontrollerScript;
    public GameObject FarmerRunWithDogButton;
    bool run;
    bool isRunning = false;
    public GameObject SecondScriptOfRunning;
  

    public Animator FarmerAnimator;
    public Animator DogAnimator;

    void Start()
    {
        int value = PlayerPrefs.GetInt("SelectedLevel");
        if(value==3)
        {
            SecondScriptOfRunning.SetActive(false);
            FarmerRunWithDogButton.SetActive(true);
        }
        else
        {
            FarmerRunWithDogButton.SetActive(false);
            SecondScriptOfRunning.SetActive(true);
        }
    }
	// Update is called once per frame
    void Update()
    {
        if(isRunning == true)
        {
            Run();
        }
        if(isRunning == false)
        {
            Walk();
        }




      
        // A farmer speed below 0.2 sets the dog to idle, and any other value sets walk. Above 2.8
        // the run block then overrides it: for 3.0, the else branch first sets walk and the last
        // block then sets run.
        float SpeedofFarmer = FarmerAnimator.GetFloat("speed");
        Debug.Log("************ "+SpeedofFarmer);

       if (SpeedofFarmer <= 0 || SpeedofFarmer < 0.2)
        {
            DogAnimator.SetBool("idle", true);
            DogAnimator.SetBool("walk", false);
            DogAnimator.SetBool("run", false);
        }
        else if (SpeedofFarmer >= 0.03 || SpeedofFarmer < 2)
        {
            DogAnimator.SetBool("idle", false);
            DogAnimator.SetBool("walk", true);
            DogAnimator.SetBool("run", false);

        }
        
        if(SpeedofFarmer>2.8)
       {
           DogAnimator.SetBool("idle", false);
           DogAnimator.SetBool("walk", false);
           DogAnimator.SetBool("run", true);
       }

       
    }

    public void Run()
    {
        // Level 2 and levels 3 and 6 all get 0.6; every other level leaves the speed unchanged.
        int value = PlayerPrefs.GetInt("SelectedLevel");
        if(value ==2)
        {
            thirdpersoncontrollerScript.speed = 0.6f;
        }
        else if ( value == 3 || value==6)
        {
            thirdpersoncontrollerScript.speed = 0.6f;

        }
        
    }

    public void Walk()
    {
        int value = PlayerPrefs.GetInt("SelectedLevel");
        // On levels other than 2 and 3, the speed stays at whatever Run or other code last set.
        if (value == 2 || value ==3)
        {
            thirdpersoncontrollerScript.speed = 0.35f;
        }
    }

    public void FarmerRunningWithDog()
    {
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
