// Stand-in for the asset store's path follower (SWS.splineMove): only its enabled switch is used; it
// follows no path.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
	}
}
