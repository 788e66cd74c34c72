// Stand-in for the asset store's touch controls (CNJoystick, CNTouchpad): each gives the host's input
// axis of that name while enabled, and 0 when disabled; no touch handling.
using UnityEngine;

public class CNJoystick : MonoBehaviour
{
	public float GetAxis(string axisName)
	{
		return enabled ? Input.GetAxis(axisName) : 0f;
	}
}

public class CNTouchpad : MonoBehaviour
{
	public float GetAxis(string axisName)
	{
		return enabled ? Input.GetAxis(axisName) : 0f;
	}
}
