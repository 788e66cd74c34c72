/*
 * When a collider tagged "Ball" hits this object, pushes that ball along this object's forward
 * direction with BallSpeed force.
 */
using UnityEngine;

public class OnCollisionEnterr : MonoBehaviour {

    public int BallSpeed;

	// Use this for initialization
	void Start () {
    }

    void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.tag == "Ball")
        {
            coll.rigidbody.AddForce(transform.forward * BallSpeed);
            Debug.Log(coll.gameObject.name);
        }
    }
	 void Update () {
	    
	}
}
