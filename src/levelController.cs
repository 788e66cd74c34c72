/*
 * Sets up the level chosen in SelectedLevel. It picks which of the player's child models is active
 * and places the player at that level's spawn child. It enables that level's root, gameplay
 * objects and objective UI, and disables the other levels, destroying their roots and objectives
 * five seconds later. Levels 4 and 5 also copy a stored camera pose, and levels 2, 3 and 6
 * schedule a delayed button change through Invoke.
 */
using UnityEngine;

public class levelController : MonoBehaviour {
	
	public CNJoystick JoystickCntrler;
	
	public GameObject[] LevArr;
	
	public GameObject[] ObjInGamePlay;
	
	public GameObject player;
	public GameObject LevelplayerTranform;
	private Transform ab;
	
	/// <summary>
	/// Starts at 0 and is advanced only by the loop in Start, which runs over indices 0 to 9.
	/// </summary>
	private int counter;
	
	public UIHandler uihandlerScript;
	public Transform mainCamera;
	public GameObject camTransform;
	
	public GameObject HorseRunButton;
	public GameObject FarmerRunButton;
	
	public GameObject jumpButton;
	
	public int ChildCOunt;
	
	void Start ()
	{
		// Both run buttons start hidden and the jump button shown; the branches below may change
		// this.
		FarmerRunButton.SetActive(false);
		HorseRunButton.SetActive(false);
		jumpButton.SetActive(true);
		
		int SelLev = PlayerPrefs.GetInt ("SelectedLevel");
		
		// Each branch enables exactly one of player children 1 to 5, so the player needs at least
		// six children; for example, level 3 enables only child 3. Levels 8 and 9 match no branch.
		if(SelLev==0 || SelLev==1)
		{
			player.gameObject.transform.GetChild(4).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(3).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(2).gameObject.SetActive(true);
			player.gameObject.transform.GetChild(1).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(5).gameObject.SetActive(false);
		}
		if(SelLev==2||SelLev==6)
		{
			player.gameObject.transform.GetChild(4).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(3).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(2).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(1).gameObject.SetActive(true);
			player.gameObject.transform.GetChild(5).gameObject.SetActive(false);
			
			
			// Fires after 5 seconds but acts only on level 2; on level 6 the call changes nothing.
			Invoke("RidrRunButtonOnNow", 5f);
		}
		if(SelLev==3)
		{
			player.gameObject.transform.GetChild(4).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(3).gameObject.SetActive(true);
			player.gameObject.transform.GetChild(2).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(1).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(5).gameObject.SetActive(false);
			
			Invoke("Leve4Button",  1f);
		}
		if(SelLev==4||SelLev==5)
		{
			// Copies local values, so the pose matches only if camTransform shares the camera's
			// parent space.
			mainCamera.transform.localPosition = camTransform.transform.localPosition;
			mainCamera.transform.localEulerAngles = camTransform.transform.localEulerAngles;	
			
			
			player.gameObject.transform.GetChild(4).gameObject.SetActive(true);
			player.gameObject.transform.GetChild(3).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(2).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(1).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(5).gameObject.SetActive(false);
		}
		if(SelLev == 7)
		{
			player.gameObject.transform.GetChild(4).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(3).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(2).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(1).gameObject.SetActive(false);
			player.gameObject.transform.GetChild(5).gameObject.SetActive(true);
			jumpButton.SetActive(false);
		}
		
		
		// Walks indices 0 to 9. LevArr, ObjInGamePlay and ObjecttiveArr need ten entries each, and
		// LevelplayerTranform needs ten children; its child at the selected index is the spawn
		// point.
		while(counter<=9)
		{
			
			if(counter == SelLev)
			{
					
				player.transform.position = LevelplayerTranform.transform.GetChild(counter).transform.position; 
				player.transform.localEulerAngles = LevelplayerTranform.transform.GetChild(counter).transform.localEulerAngles;
				
				LevArr[counter].SetActive(true);
				ObjInGamePlay[counter].SetActive(true);
				
				
				uihandlerScript.ObjecttiveArr[counter].SetActive(true);
				
			}
			
			else
			{
				
				LevArr[counter].SetActive(false);
				uihandlerScript.ObjecttiveArr[counter].SetActive(false);
				// The deactivated level roots and objectives linger five seconds before removal.
				Destroy(LevArr[counter],5f);
				Destroy(uihandlerScript.ObjecttiveArr[counter],5f);
				
				ObjInGamePlay[counter].SetActive(false);
				
			}
			
			counter++;
		}
		
	}
	void RidrRunButtonOnNow()
	{
		int SelLev = PlayerPrefs.GetInt ("SelectedLevel");
		if(SelLev==2)
		{
			HorseRunButton.SetActive(false);	
			FarmerRunButton.SetActive(true);
			jumpButton.SetActive(false);
		}
	}
	
void Leve4Button()
{
	int SelLev = PlayerPrefs.GetInt ("SelectedLevel");
		if(SelLev==3)
		{
			HorseRunButton.SetActive(false);	
			FarmerRunButton.SetActive(false);
		}
	
}

	
	void Update ()
	{
		
	
	
	}
void JoystickEnabling()
{
	
}	
}
