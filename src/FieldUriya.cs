/*
 * When the object named "Dude" enters this trigger, its controller and the joystick are disabled
 * and the cart animator starts. Two seconds later GobarCaling moves Gobar to the drop point, shows
 * it, restores control and reveals the home trigger. dropPending is set in Start and cleared in
 * GobarCaling, so the sequence runs only once.
 */
using UnityEngine;

public class FIeldUriya : MonoBehaviour {


	public GameObject Joystick;
	public Animator cartAnimator;
	public GameObject Gobar;
	public GameObject dropingGobargettingPosintion;
	bool dropPending;
    public GameObject HelpingArrows;
    public GameObject HomeTriger;
    public ThirdPersonController thirdpesoncontrollerScript;
    public GameObject AttackButton;
    public GameObject jumpButton;
    public GameObject mapPointInMap;
    void Start () {
        jumpButton.SetActive(false);
        AttackButton.SetActive(false);
        HomeTriger.SetActive(false);
        Gobar.SetActive(false);
		HelpingArrows.SetActive (true);
		// dropPending ensures the drop sequence runs only once.
		dropPending = true;
       

	}

    /// <summary>
    /// Set on trigger entry and read in GobarCaling to re-enable the controller on that same
    /// object.
    /// </summary>
    GameObject player;
    void Update()
    {
        
            // Runs every frame, so the jump button stays hidden even if other code shows it.
            jumpButton.SetActive(false);
        
    }
	void OnTriggerEnter(Collider other)
	{
		
		if (dropPending == true && other.gameObject.name == "Dude") {
			player = other.gameObject;
			Joystick.SetActive(false);
			other.gameObject.GetComponent<ThirdPersonController> ().enabled = false;
			cartAnimator.enabled = true;
			Invoke ("GobarCaling", 2f);
            mapPointInMap.SetActive(false);
          

		}
	}
	
	void GobarCaling()
	{
		if (dropPending == true) {
			Gobar.transform.position = dropingGobargettingPosintion.transform.position;
			Gobar.SetActive (true);
			dropPending = false;
			player.gameObject.GetComponent<ThirdPersonController> ().enabled = true;
			Joystick.SetActive(true);
			HelpingArrows.SetActive(false);
            HomeTriger .SetActive(true);
            thirdpesoncontrollerScript.speed = 0.7f;
           
		}
	}
}
