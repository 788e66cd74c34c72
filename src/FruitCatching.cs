/*
 * Shows the UI handler's fruit-catching button when an object tagged "player" enters this trigger;
 * nothing here hides it again.
 */
using UnityEngine;

public class FruitCatching : MonoBehaviour {


  public   UIHandler UihandlerScript;
  
	// Use this for initialization
	void Start () {
	
	}
    
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "player")
        {
            UihandlerScript.FruitCatchingButton.SetActive(true);

        }
    }
}
