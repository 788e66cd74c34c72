/*
 * One second after Start, pauses the game by setting Time.timeScale to zero.
 */
using UnityEngine;

public class timescaling : MonoBehaviour
{
	
	void Start ()
	{
		Invoke("A", 1f);
	}
	
	void Update ()
	{
	}
	
	void A()
	{
		Time.timeScale = 0;
	}
}
