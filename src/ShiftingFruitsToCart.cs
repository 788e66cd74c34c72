/*
 * When the player enters this trigger, passes Toukri to levelhandling, and MapPointt to UIHandler,
 * then shows the fruit-dropping button; MapPointt survives only in level 7.
 */
using UnityEngine;

public class ShiftingFruitsToCart : MonoBehaviour {

	public UIHandler UihandlerScript;

	public GameObject Toukri;
	public GameObject MapPointt;

	public levelhandling levelHandlingScript;

	void Awake ()
	{
		// SelectedLevel is the index SelectionUi saves before loading the scene.
		int selLev = PlayerPrefs.GetInt("SelectedLevel");
		
		if(selLev!=7)
		{
			Destroy(MapPointt);
		}
	}

	// Use this for initialization
	void Start () {
		this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.tag == "player")
		{
			levelHandlingScript.TockriOfFruit = Toukri;
			UihandlerScript.FruitDropingToCartButton.SetActive(true);

			UihandlerScript.MapPointOfTockr = MapPointt;

		}
	}
}
