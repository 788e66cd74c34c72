using UnityEngine;

/// <summary>
/// Draws a bottom-centre IMGUI bar whose "&lt;&lt;" and "&gt;&gt;" buttons step the frog's material
/// through mats and wrap at both ends. The label counts the current material from 1.
/// </summary>
public class MaterialChange : MonoBehaviour {
    
    public Material[] mats;
    public GameObject frog;
    int index = 0;
    public GUISkin customSkin;
    void Start()
    {
        frog.renderer.material = mats[index];
    }

    public void OnGUI()
    {
        GUI.skin = customSkin;
        GUILayout.BeginArea(new Rect(Screen.width / 2 - 100, Screen.height - 70, 200, 50));
        GUI.Box(new Rect(10, 10, 190,40), string.Empty);

        GUI.Label(new Rect(62, 20, 100, 20), "Expression"+(index+1));
        if(GUI.Button(new Rect(15, 15, 30,30), "<<"))
        {
            index--;

            // Wraps around: with three materials, pressing "<<" at index 0 gives -1, which becomes
            // 2.
            if(index<0)
            {
                index = mats.Length - 1;
            }
            frog.renderer.material = mats[index];
          
        }

        if(GUI.Button(new Rect(165, 15, 30,30), ">>"))
        {
            index++;

            if(index>mats.Length-1)
            {
                index = 0;
            }
            frog.renderer.material = mats[index];
          
        }

        GUILayout.EndArea();
    }
}
