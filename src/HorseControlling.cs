/*
 * Runs a timed race countdown. On level 1, Start freezes the joystick and both horses' spline
 * movement and shows the race object, and on every level it hides the race object's four countdown
 * children. RaceVS schedules Race1 to Race4 one second apart, each showing the next child and
 * hiding the previous one. Race4 also frees both horses and the joystick and sets RaceStart on
 * both animators, and Starting hides the whole race object.
 */
using UnityEngine;

public class HorseControlling : MonoBehaviour {

    public CNJoystick JoystickCntrler;

    public SWS.splineMove A_HorsesplineMove;

    public SWS.splineMove B_HorsesplineMove;
    public GameObject race;

    public Animator A_HorseAnimator;

    public Animator B_HorseAnimator;

	// Use this for initialization
	void Start () {

       int value = PlayerPrefs.GetInt("SelectedLevel");
        if(value ==1)
        {
            JoystickCntrler.enabled = false;
            A_HorsesplineMove.enabled=false;
            B_HorsesplineMove.enabled = false;
            race.SetActive(true);
        }
        race.transform.GetChild(0).gameObject.SetActive(false);
        race.transform.GetChild(1).gameObject.SetActive(false);
        race.transform.GetChild(2).gameObject.SetActive(false);
        race.transform.GetChild(3).gameObject.SetActive(false);
	
	}

    // Update is called once per frame
	void Update () {
	
	}

    public void RaceVS()
    {
        // Times are in seconds: children 0, 1, 2 and 3 appear at 0, 1, 2 and 3 s, and the last one
        // stays visible until Starting runs at 6 s.
        Invoke("Race1", 0);
        Invoke("Race2", 1);
        Invoke("Race3", 2);
        Invoke("Race4", 3);
        Invoke("Starting", 6);
        
    }
    void Race1()
    {
        race.transform.GetChild(0).gameObject.SetActive(true);
    }
    void Race2()
    {
        race.transform.GetChild(0).gameObject.SetActive(false);
        race.transform.GetChild(1).gameObject.SetActive(true);
    }
    void Race3()
    {
        race.transform.GetChild(1).gameObject.SetActive(false);
        race.transform.GetChild(2).gameObject.SetActive(true);
    }
    void Race4()
    {
        race.transform.GetChild(2).gameObject.SetActive(false);
        race.transform.GetChild(3).gameObject.SetActive(true);
        A_HorsesplineMove.enabled = true;
        B_HorsesplineMove.enabled = true;
        JoystickCntrler.enabled =true;
        A_HorseAnimator.SetBool("RaceStart",true);
        B_HorseAnimator.SetBool("RaceStart", true);

    }
    void Starting()
    {
        race.transform.GetChild(3).gameObject.SetActive(false);
        race.SetActive(false);
    }
}
