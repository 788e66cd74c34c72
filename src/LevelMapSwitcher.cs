/*
 * On scene load, reads the saved SelectedLevel and shows only the map objects for that level,
 * hiding the rest. Level 0 shows three maps, levels 1 to 3 show one each, and level 4 shows two.
 * Awake runs before any Start, so the map set is fixed before other components begin.
 */
using UnityEngine;

public class LevelMapSwitcher : MonoBehaviour {

	
	public GameObject MapInLev1;
	public GameObject Map2InLve1;
	public GameObject Map3InLev1;
	
	public GameObject MapInLev2;
	
	public GameObject MapInLev3;
	
	public GameObject MapInLev4;
	
	public GameObject MapObjectINLev5;
	public GameObject MapObject2InLev5;
	
	
	void Awake ()
	{
		
		// GetInt returns 0 when the key is absent, so a fresh install falls into the level 0
		// branch.
		int selLev = PlayerPrefs.GetInt ("SelectedLevel");
		
		// Any value other than 0 to 4 matches no branch and leaves every map in whatever active
		// state the scene saved.
		if(selLev==0)
		{
			MapInLev1.SetActive(true);
			Map2InLve1.SetActive(true);
			Map3InLev1.SetActive(true);
			
			MapInLev2.SetActive(false);
			MapInLev3.SetActive(false);
			
			MapInLev4.SetActive(false);
			
			MapObjectINLev5.SetActive(false);
			MapObject2InLev5.SetActive(false);
		}
		else if(selLev==1)
		{
			MapInLev1.SetActive(false);
			Map2InLve1.SetActive(false);
			Map3InLev1.SetActive(false);
			
			MapInLev2.SetActive(true);
			
			MapInLev3.SetActive(false);
			
			MapInLev4.SetActive(false);
			
			MapObjectINLev5.SetActive(false);
			MapObject2InLev5.SetActive(false);
		}
		else if(selLev==2)
		{
			MapInLev1.SetActive(false);
			Map2InLve1.SetActive(false);
			Map3InLev1.SetActive(false);
			
			MapInLev2.SetActive(false);
			
			MapInLev3.SetActive(true);
			
			MapInLev4.SetActive(false);
			
			MapObjectINLev5.SetActive(false);
			MapObject2InLev5.SetActive(false);
		}
		else if(selLev==3)
		{
			MapInLev1.SetActive(false);
			Map2InLve1.SetActive(false);
			Map3InLev1.SetActive(false);
			
			MapInLev2.SetActive(false);
			
			MapInLev3.SetActive(false);
			
			MapInLev4.SetActive(true);
			
			MapObjectINLev5.SetActive(false);
			MapObject2InLev5.SetActive(false);
		}
		else if(selLev==4)
		{
			MapInLev1.SetActive(false);
			Map2InLve1.SetActive(false);
			Map3InLev1.SetActive(false);
			
			MapInLev2.SetActive(false);
			
			MapInLev3.SetActive(false);
			
			MapInLev4.SetActive(false);
			
			MapObjectINLev5.SetActive(true);
			MapObject2InLev5.SetActive(true);
		}
		
		
	}
	
	void Update ()
	{
	
	}
	
}
