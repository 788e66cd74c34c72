/*
 * Marks a pickup spot. When the player enters it, it hands its fruit and map point to the UI
 * handler and shows the catch button.
 */
using UnityEngine;

public class fruitTrigger : MonoBehaviour
{
	
	
	public UIHandler UihandlerScript;
	public GameObject TriggeredFruit;
	public GameObject MapPointt;
	
	void Awake()
	{
		int selLev = PlayerPrefs.GetInt ("SelectedLevel");
		// The map point is kept only on level 6.
		if(selLev!=6)
		{
			Destroy(MapPointt);	
		}
		
	}
	
	void Start ()
	{
		gameObject.transform.GetChild(0).gameObject.SetActive(false);
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="player")
		{
			UihandlerScript.TockriToShow = TriggeredFruit;
			UihandlerScript.FruitCatchingButton.SetActive(true);
			UihandlerScript.MapPointOfTockr = MapPointt;
		}
	}
	
	
	void Update ()
	{
	
	}
}
