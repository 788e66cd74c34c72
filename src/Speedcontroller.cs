/*
 * Five seconds after Start, sets the referenced ThirdPersonController's speed to 0.85.
 */
using UnityEngine;

public class Speedcontroller : MonoBehaviour {

	public ThirdPersonController thirdpersoncontrollerScript;

	// Use this for initialization
	void Start () {
		Invoke("Speeed",5);
	}

	void Speeed()
	{
		thirdpersoncontrollerScript.speed=0.85f;
	}
}
