using UnityEngine;

public class CountingScript : MonoBehaviour
{
	public UIHandler uihandlerScript;

	// Use this for initialization
	void Start ()
	{
		// Runs once per instance, so each instance adds exactly one to the fruit count.
		uihandlerScript.CountOfFruitCatching++;
		Debug.Log (uihandlerScript.CountOfFruitCatching + "&&&&&&&&&&&&&&&&&&&&");
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
