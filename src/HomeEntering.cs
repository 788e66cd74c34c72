/*
 * On trigger entry, completes the game through the UI handler when the entering object is tagged
 * "Food" or its child 1, 3 or 4 is tagged "Farmer". On level 2 it also hides that object's first
 * child.
 */
using UnityEngine;

public class HomeEntering : MonoBehaviour {
    public UIHandler uihandlerScript;
    void OnTriggerEnter(Collider other)
    {

        int value = PlayerPrefs.GetInt("SelectedLevel");
        Debug.Log(other.gameObject.name);
        Debug.Log(other.gameObject.tag);
        if (other.gameObject.tag == "Food" || other.gameObject.transform.GetChild(1).tag == "Farmer" || other.gameObject.transform.GetChild(3).tag=="Farmer"
            || other.gameObject.transform.GetChild(4).tag == "Farmer")
        {
            uihandlerScript.GameComplete();
        }
        if(value==2)
        {
              other.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        }
    }


}
