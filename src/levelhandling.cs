/*
 * Loads collected baskets onto a cart and ends the game once the cart is full. ShitingFruitsToCart
 * reparents the basket in TockriOfFruit under the cart at a fixed pose chosen by its name. Update
 * watches the cart's child count and calls GameComplete on the UI handler a single time when the
 * count reaches 14. Start hides the jump button and, on level 7, moves the camera to a stored
 * position.
 */
using UnityEngine;

public class levelhandling : MonoBehaviour
{

	
	public GameObject LevelCamera;
	public GameObject Lev8CamPosition;
	
	
	
	public GameObject TockriOfFruit;
	public GameObject cart;
	
	public GameObject jumpButon;
	int loadedBaskets;
	
	public UIHandler UihandlerScript;	
	void Start ()
	{
		jumpButon.SetActive(false);
		
		int selLev = PlayerPrefs.GetInt ("SelectedLevel");
		
		if(selLev==7)
		{
			LevelCamera.transform.position=Lev8CamPosition.transform.position;	
		}
	}
	/// <summary>
	/// Matches on the exact object name; a name not listed leaves the basket where it is and
	/// loadedBaskets unchanged.
	/// </summary>
	public void ShitingFruitsToCart()
	{
		
		
		
		
		// Each name has its own hard-coded local pose on the cart; Tomatoes and Tomtoes are
		// separate names with separate slots.
		if(TockriOfFruit.name=="Lemon")
		{
		// Assigning parent keeps the world pose, so the local pose is set after it to snap the
		// basket into its slot.
		TockriOfFruit.transform.parent = cart.transform;
		
		TockriOfFruit.transform.localPosition = new Vector3 ( -0.2f,1.101f,-0.437f);
		TockriOfFruit.transform.localEulerAngles = new Vector3(10.159f,262.444f,358.366f);
		
			loadedBaskets++;
		}
		if(TockriOfFruit.name=="Apples")
		{
			TockriOfFruit.transform.parent = cart.transform;
		
			TockriOfFruit.transform.localPosition = new Vector3(0.13f,1.117f,0.788f);
			TockriOfFruit.transform.localEulerAngles = new Vector3 (360.1f,176.95f, 349.147f);
		
			loadedBaskets++;
		}
		if(TockriOfFruit.name=="RedChillii")
		{
			TockriOfFruit.transform.parent = cart.transform;
		
			TockriOfFruit.transform.localPosition = new Vector3 (0.637f,1.288f, -0.492f);
			TockriOfFruit.transform.localEulerAngles = new Vector3(7.92f, 259.36f,352.515f);
		loadedBaskets++;
		}
		
		if(TockriOfFruit.name=="Tomatoes")
		{
			TockriOfFruit.transform.parent = cart.transform;
		
			TockriOfFruit.transform.localPosition = new Vector3 (1.38f,1.42f,0.65f);
			TockriOfFruit.transform.localEulerAngles = new Vector3 (357.822f,169.72f,349.336f);
		loadedBaskets++;
		}
		if(TockriOfFruit.name=="Tomtoes")
		{
			
		TockriOfFruit.transform.parent = cart.transform;
		
		TockriOfFruit.transform.localPosition = new Vector3 (2.81f,1.7f,-0.86f);
		TockriOfFruit.transform.localEulerAngles = new Vector3 (355.2f,28.02f,9.68f);
		loadedBaskets++;
		
	}
		if(TockriOfFruit.name=="Pumpkins")
		{
		TockriOfFruit.transform.parent = cart.transform;
		
		TockriOfFruit.transform.localPosition = new Vector3 ( 3.05f,1.64f,0.64f);
		TockriOfFruit.transform.localEulerAngles = new Vector3(349.58f,13.6f,3.17f);
		loadedBaskets++;
		}
		if(TockriOfFruit.name=="Fruits")
		{
		TockriOfFruit.transform.parent = cart.transform;
		
		TockriOfFruit.transform.localPosition = new Vector3 ( -0.765f,1.008f,0.068f);
		TockriOfFruit.transform.localEulerAngles = new Vector3(3.68f,341.6f,10.25f);
		loadedBaskets++;
		}
		
	}
	
	
	/// <summary>
	/// Guards GameComplete so it fires only on the first frame the cart is full.
	/// </summary>
	bool UpdateHandlingCheck = true;
	void Update ()
	{
		// Counts every child of the cart, including any it held before baskets arrived.
		int cartChildCount = cart.transform.childCount;
		Debug.Log(cartChildCount+" ^^^^^^^^^^^^^");
		
		if(cart.transform.childCount+1 != cart.transform.childCount)
		{
			Debug.Log(TockriOfFruit.name+" ^^^^TockriOfFruit.name^^aho^^^^^^");
	}
		
		
		// For example, at 13 children nothing happens; on the frame the fourteenth arrives,
		// GameComplete runs once.
		if(cartChildCount >= 14)
		{
			if(UpdateHandlingCheck)
			{
				UpdateHandlingCheck = false;
				
		UihandlerScript.GameComplete();
				
	}
			
		}
		}
}
