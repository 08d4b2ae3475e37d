/*
 * Shows the intro image before Gumptain. It saves 20 as the current level and offers a button that
 * loads the Gumptain scene.
 */
using System;
using UnityEngine;

[Serializable]
public class GumpIntro : MonoBehaviour
{
    public Texture2D gumpIn;
    public GUISkin mySkin;

    // Use this for initialization
    public virtual void Start()
    {
        // Title.levelReached is left as it was; only the saved value becomes 20.
        PlayerPrefs.SetInt("Current Level", 20);
        PlayerPrefs.Save();
        Screen.showCursor = true;
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        GUI.depth = 2;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), gumpIn);
        if (GUI.Button(new Rect(Screen.width / 2.25f, Screen.height / 1.4f, 195, 90), "En Garde!")) Application.LoadLevel("Gumptain");
    }
}
