using UnityEngine;

/// <summary>
/// In Start, if a mid-point prefab is assigned, instantiates it and links the copy's MidPoint
/// component to the player-tagged object and to this map point. The log line reads
/// transform.parent, so this object needs a parent when the prefab is set.
/// </summary>
public class MapPoint : MonoBehaviour {

    public GameObject MapPointMidPoint;
   
    public GameObject MapPointMidPointInstance;

    void Start()
    {
        if (MapPointMidPoint!=null)
        {
           MapPointMidPointInstance=(GameObject) Instantiate(MapPointMidPoint);
           Debug.Log("Instantiating From " + gameObject.name +
            "With Parent name" + transform.parent.gameObject.name);

           MidPoint midPointInstance =  MapPointMidPointInstance.GetComponent<MidPoint>();

           midPointInstance.Player = GameObject.FindGameObjectWithTag("player");

           midPointInstance.MapPoint = this.gameObject;
           
        }
    }

    void Update()
    {

    }
 

}
