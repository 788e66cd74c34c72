using UnityEngine;
using UnityEngine.UI;

public class RaceWinning : MonoBehaviour {

    public UIHandler uihandlerScript;
    public bool Winner;
    bool HorseWin;
    bool YouWin;
    // Use this for initialization
    void Start () {
        // Starts true so that the first tagged arrival can claim the result.
        Winner = true;
    }
	
	// Update is called once per frame
	void Update () {
		
        if(HorseWin)
        {
            // The UI call runs 1.5 seconds after the flag is seen set, once.
            Invoke("Gamefail",1.5f);
            HorseWin = false;
        }
        if (YouWin)
        {
            Invoke("Gamecomplet", 1.5f);
            YouWin = false;
        }
	}

    void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.gameObject.name);
        // Winner goes false on the first arrival, so only the first racer through the trigger
        // decides the outcome.
        if(other.gameObject.tag == "HorseRace" && Winner == true)
        {
            Winner = false;
            HorseWin = true;
        }
        if (other.gameObject.tag == "player" && Winner == true)
        {
            Winner = false;
            YouWin = true;
        }
    }
    void Gamefail()
    {
        uihandlerScript.GameOver();
    }
    void Gamecomplet()
    {
        uihandlerScript.GameComplete();
    }
}
