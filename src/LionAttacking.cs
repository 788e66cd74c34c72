using UnityEngine;

/// <summary>
/// When the object named "Dude" enters this trigger while the child LionScript's Distance is 25 or
/// less, sets the enemy handler's IsRng to true and IsMov to false.
/// </summary>
public class LionAttacking : MonoBehaviour {

    public GameObject Lion;


    public EnemyHandling enemyhandlingScript;
	// Use this for initialization
	void Start () {
        Invoke("Attacking", 10);
	}
	
	// Update is called once per frame
	void Update () {
	}
    void OnTriggerEnter(Collider other)
    {
        LionScript lionscript = Lion.GetComponentInChildren<LionScript>();
        if (other.name == "Dude" && lionscript.Distance<=25)
        {
          Debug.Log(other.name=="Dude");
            enemyhandlingScript.IsRng = true;
            enemyhandlingScript.IsMov = false;

        }
    }
                
    void Attacking()
    {
    }
}
