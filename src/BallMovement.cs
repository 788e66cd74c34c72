using UnityEngine;

public class BallMovement : MonoBehaviour
{
	/// <summary>
	/// Speed value set in the Inspector; this class never reads it.
	/// </summary>
	public int BallSpeed;

	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
