/*
 * Saves 21 as the current level and shows the cursor. It then draws a full-screen intro image with
 * a button that loads the Throne Room scene.
 */
using UnityEngine;


[System.Serializable]
public class ThroneIntro : MonoBehaviour
{
    public Texture2D throneIn;
    public GUISkin mySkin;
    public ThroneIntro() {}

    public virtual void  Start()
    {
        PlayerPrefs.SetInt("Current Level", 21);
        PlayerPrefs.Save();
        Screen.showCursor = true;
    }

    public virtual void  Update()
    {
    }

    public virtual void  OnGUI()
    {
        GUI.skin = mySkin;
				GUI.depth = 2;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), throneIn);
        // The button's corner sits about 44% across and 71% down, and the button keeps a fixed
        // size of 195 by 90 pixels.
        if (GUI.Button(new Rect(Screen.width / 2.25f, Screen.height / 1.4f, 195, 90), "This is it"))
            Application.LoadLevel("Throne Room");
    }

    public virtual void  Main() {}
}
