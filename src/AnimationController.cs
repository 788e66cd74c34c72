/*
 * Drives a character's Animator from its physics state. Start picks which child of the player
 * holds the Animator, based on the saved level index; for any level not listed, the Animator
 * assigned in the inspector is kept. Each frame, Update sends the horizontal speed and the
 * controller's jump flag to the Animator. StartAttack sets a random attack index and schedules
 * StopAttack to set it back to zero.
 */
using UnityEngine;

[RequireComponent (typeof (ThirdPersonController))]
public class AnimationController : MonoBehaviour {
	
	public Animator target;
	public Rigidbody rigidbody;
	public ThirdPersonController controller;
	public GameObject player;

	private float CharacterSpeed
	{
		get
		{
			// The vertical component is dropped, so jumping or falling does not count as running;
			// a velocity of (3, -9, 4) gives 5.
			return new Vector3(rigidbody.velocity.x, 0, rigidbody.velocity.z).magnitude;
		}
	}

	// Use this for initialization
	void Start ()
	{
		// GetChild uses sibling order, so reordering the player's children changes which Animator
		// is driven.
		if (PlayerPrefs.GetInt ("SelectedLevel") == 0||PlayerPrefs.GetInt ("SelectedLevel") == 1) {
			target = player.gameObject.transform.GetChild (2).gameObject.GetComponent<Animator> ();
		} else if (PlayerPrefs.GetInt ("SelectedLevel") == 2 || PlayerPrefs.GetInt ("SelectedLevel") == 6) {
			target = player.gameObject.transform.GetChild (1).gameObject.GetComponent<Animator> ();
		} else if (PlayerPrefs.GetInt ("SelectedLevel") == 3) {            
			target = player.gameObject.transform.GetChild (3).gameObject.GetComponent<Animator> ();                 
		} else if (PlayerPrefs.GetInt ("SelectedLevel") == 7) {   
			target = player.gameObject.transform.GetChild (5).gameObject.GetComponent<Animator> ();
		}
		// Missing references fall back to components on this object; RequireComponent guarantees
		// the controller exists.
		if(rigidbody == null)
			rigidbody = GetComponent<Rigidbody>();
		if(controller == null)
			controller = GetComponent<ThirdPersonController>();
	}
	
	// logic ========================================
	
	private void OnJump()
	{        
    }

    private void OnLand()
	{
    }

    private void Fall()
    {
        

    }

    private void Land()
    {

    }
    private void FixedUpdate()
    {
 
	}
	void StopAttack()
	{
		target.SetInteger ("attack", 0);
	}

	void StartAttack()
	{
		// The integer overload excludes the upper bound, so the result is 1 to 6.
		int attackNumber = Random.Range (1, 7);  
		target.SetInteger ("attack", attackNumber); 
		Debug.Log ("Random Attack Number is " + attackNumber);
		if (attackNumber == 1) {
			// Each attack gets its own delay in seconds before "attack" is reset to 0.
			Invoke ("StopAttack", 2.09f);
		}
		if (attackNumber == 2) {
			Invoke ("StopAttack", 1.02f);
		}
		if (attackNumber == 3) {
			Invoke ("StopAttack", 2.22f);
		}
		if (attackNumber == 4) {
			Invoke ("StopAttack", 1.14f);
		}
		if (attackNumber == 5) {
			Invoke ("StopAttack", 1.14f);
		}
		if (attackNumber == 6) {
			Invoke ("StopAttack", 2.10f);
		}
	}

    private void Update()
    {
		target.SetFloat ("speed", CharacterSpeed);
		target.SetBool ("jump", controller.isJumping);
    }

    private void LateUpdate()
    {                       
	}
}
