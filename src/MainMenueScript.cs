using UnityEngine;

public class MainMenueScript : MonoBehaviour {
    
    
	
	// Use this for initialization
	void Start () {
        
	
	}
    public void PlayButtonOnClick()
    {
        // The scene must be named exactly "SelectionSeen" and be in the build list.
        Application.LoadLevel("SelectionSeen");
    }
	// Update is called once per frame
	void Update () {
	
	}
}
