using UnityEngine;

public class LionScript : MonoBehaviour {
    public Transform player;

    public float Distance;

    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
      // Recomputed every frame for LionAttacking. The player must be assigned.
      Distance = Vector3.Distance(transform.position, player.position);

    }
}
