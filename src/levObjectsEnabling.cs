/*
 * Hides every child in Awake, then re-enables all of them one second after Start.
 */
using UnityEngine;

public class levObjectsEnabling : MonoBehaviour {

	void Awake ()
	{
		int childCount = gameObject.transform.childCount;
		for(int i =0; i<childCount; i++)
		{
			
			gameObject.transform.GetChild(i).gameObject.SetActive(false);
		}
		
	}
	void Start () 
	{	
		// Invoke counts scaled time, so a zero timeScale postpones this call.
		Invoke("Enabling", 1f);
	}
void Enabling()
{
	
	int childCount = gameObject.transform.childCount;
	for(int i =0; i<childCount; i++)
	{		
		gameObject.transform.GetChild(i).gameObject.SetActive(true);
	}
	
}
	
}
