/*
 * Moves an enemy between random waypoints with a NavMeshAgent. When its range state is set, it
 * chases Target, stops close to it and attacks, and after a delay it freezes time and shows game
 * over. The public flags IsMov, IsRng and IsAttack drive both the animator parameters and the
 * agent's speed branch in Update.
 */
using UnityEngine;

public class EnemyHandling:MonoBehaviour
{
	public Transform[] goal;
	public Transform Target;
	public bool MoveToAttack;
	public UIHandler uihandlerScript;
	public float DistanceFromDestination;
	public float DistanceFromDestinationAgent;
	/// <summary>
	/// Within this distance of the current waypoint, a new one is chosen, unless the enemy is
	/// chasing.
	/// </summary>
	public float MinDistanceToReRoute =10f;
	private NavMeshAgent  agent;
	private Animator animator;
	public bool IsAttack;
	public bool IsRng;
	public bool IsMov;
	public int currentPositionNo = -1;

	void Start ()
	{
		IsAttack = false;
		IsMov = false;
		IsRng = false;
		animator = GetComponent<Animator> ();
		agent = GetComponent<NavMeshAgent > ();
		ResetRandomDestination ();
		IsMov = true;
	}

	void ResetRandomDestination ()
	{          
		// The same waypoint can be chosen again. An empty goal array makes the index fail.
		currentPositionNo = RandomNumber ();       
		agent.destination = goal [currentPositionNo].position; 
	}

	void Update ()
	{                
		DistanceFromDestinationAgent = agent.remainingDistance;
		// This is the straight-line distance to the waypoint, not the path length.
		DistanceFromDestination = Vector3.Distance (gameObject.transform.position, goal [currentPositionNo].position);
		if (DistanceFromDestination < MinDistanceToReRoute && !MoveToAttack) {
			ResetRandomDestination ();
		}
		animator.SetBool ("IsAttacking", IsAttack);
		animator.SetBool ("InRange", IsRng);
		animator.SetBool ("IsMoving", IsMov);
		Debug.Log ("attack " + IsAttack);
		Debug.Log ("Range " + IsRng);
		Debug.Log ("Move " + IsMov);      
		if (!IsAttack) {
			agent.Resume ();
		}
		// IsMov is checked first, so the range and attack branches run only after it is cleared.
		if (IsMov) {
			agent.speed = 2f;
		} else if(IsRng)
		{     
			agent.speed = 3.5f;
			MoveToAttack = true; 
			Attacking ();
		}
		else if (IsAttack) {
			     
			IsMov = false;
			IsRng = false;
			Invoke ("GameFail", 1.5f);
		}
	}

	void Attacking ()
	{            
		agent.destination = Target.position;
		// The attack starts once the remaining path is 2.4 or less. On the next frame, the
		// IsAttack branch schedules game over.
		if (DistanceFromDestination <= 48 && DistanceFromDestinationAgent <= 2.4) {
			agent.Stop ();
			IsRng = false;
			IsAttack = true;               
		}
	}

	void GameFail ()
	{              
		// A time scale of zero freezes all scaled-time movement.
		Time.timeScale = 0f;            
		uihandlerScript.GameOver ();
	}

	int RandomNumber ()
	{ 
		return Random.Range (0, goal.Length);
	}
}
