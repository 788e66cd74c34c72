/*
 * Ends levels 2 and 3 when the object named "Dude" enters this trigger: it hides the arrows and
 * some of that object's children, then calls GameDone after a delay. Level 3 also shows the rider
 * and this object's own camera and waits 4 s instead of 0.1 s. GameDone reports completion to the
 * UI handler and sets Time.timeScale to 0.
 */
using UnityEngine;

public class LevelEnding : MonoBehaviour {


    public UIHandler uihandlerScript;
    public GameObject OwnCam;
    public GameObject Arrows;
    public GameObject Rider;
    public GameObject JumpButton;
    public GameObject MapRolaInThirdLevel;
    void Start()
    {
        int value = PlayerPrefs.GetInt("SelectedLevel");
        OwnCam.SetActive(false);
        Rider.SetActive(false);
        JumpButton.SetActive(false);
        // Only level 3 keeps the jump button, and Update hides it every frame on all other levels.
        if (value == 3)
        { 
            JumpButton.SetActive(true);
            
        }
    }
    void OnTriggerEnter(Collider other)
    {

        int value = PlayerPrefs.GetInt("SelectedLevel");
        Debug.Log(other.gameObject.name);
        Debug.Log(other.gameObject.tag);
    
        if (value==2)
        {
            
             if(other.gameObject.name =="Dude")
            {
                Arrows.SetActive(false);
                other.gameObject.transform.GetChild(1).gameObject.SetActive(false);
                other.gameObject.transform.GetChild(0).gameObject.SetActive(false);
                Invoke("GameDone", 0.1f);
            }
        }
        else if (value == 3)
        {

            if (other.gameObject.name == "Dude")
            {
                Arrows.SetActive(false);
                other.gameObject.transform.GetChild(3).gameObject.SetActive(false);
                other.gameObject.transform.GetChild(0).gameObject.SetActive(false);
                Rider.SetActive(true);
                OwnCam.SetActive(true);
                Invoke("GameDone", 4f);
            }
        }
    }
 
    void Update()
    {
        if (PlayerPrefs.GetInt("SelectedLevel") != 3)
            JumpButton.SetActive(false);
    }
    
    void GameDone()
    {
        uihandlerScript.GameComplete();
        // A time scale of zero halts physics, time-scaled animation and any Invoke calls still
        // pending.
        Time.timeScale = 0;
    }
}
