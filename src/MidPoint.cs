using UnityEngine;

/// <summary>
/// Map marker that stands halfway between the player and its map point; MapPoint sets both.
/// </summary>
public class MidPoint : MonoBehaviour {

	public GameObject Player;
	public GameObject MapPoint;

	void Update () {
		transform.position = (Player.transform.position + MapPoint.transform.position) / 2;
	}
}
