/*
 * Runs the wheel animators only while the player animator's speed parameter is at least 0.2,
 * rechecking every frame.
 */
using UnityEngine;

public class wheelAnimation : MonoBehaviour
{
	
	public Animator LeftWheelAnimator, RightWheelAnimator;
	float Speed;
	
	public Animator Player;
	
	void Start ()
	{
		// The wheels stay still until the first Update reads the speed.
		LeftWheelAnimator.enabled = false;
		RightWheelAnimator.enabled = false;
	}
	
	
	void Update ()
	{
		Speed = Player.GetFloat("speed");
		
		if(Speed>=0.2f)
		{
			LeftWheelAnimator.enabled = true;
			RightWheelAnimator.enabled = true;
		}
		else
		{
			LeftWheelAnimator.enabled = false;
			RightWheelAnimator.enabled = false;
		}
		
		}
}
