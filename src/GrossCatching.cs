/*
 * Keeps the home trigger and its second child hidden until an object tagged "player" enters. Then
 * it attaches this object to the HorseHead-tagged object at a fixed local offset, hides the food
 * map point, shows the home trigger and its child, and destroys the map point 0.5 s later.
 */
using UnityEngine;

public class GrossCatching : MonoBehaviour {
    public GameObject Player;
    public GameObject HomeTriger;
    public GameObject mapPointOfFood;
    void Start()
    {
        HomeTriger.SetActive(false);
        HomeTriger.transform.GetChild(1).gameObject.SetActive(false);
        
        Player=GameObject.FindGameObjectWithTag("player");

    }

    void Update()
    {
    }


    void OnTriggerEnter(Collider other)
    {
        Debug.Log(other.gameObject.name);
        if (other.gameObject.tag=="player")
        {
            GameObject HorseHeadOBJ=GameObject.FindGameObjectWithTag("HorseHead");
          transform.parent = HorseHeadOBJ.transform;
          transform.localPosition=new Vector3 (-0.11f,0.37f,0.361f);
          mapPointOfFood.SetActive(false);
          HomeTriger.SetActive(true);
          HomeTriger.transform.GetChild(1).gameObject.SetActive(true);
          Destroy(mapPointOfFood, 0.5f);
        }
    }
}
