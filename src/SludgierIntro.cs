/*
 * Shows the intro image before Sludgier. It records 4 as both the current and the saved level, and
 * its button loads the Sludgier scene.
 */
using System;
using UnityEngine;

[Serializable]
public class SludgierIntro : MonoBehaviour
{
    public Texture2D sludgier;
    public GUISkin mySkin;

    // Use this for initialization
    public virtual void Start()
    {
        Title.levelReached = 4;
        PlayerPrefs.SetInt("Current Level", 4);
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
        // Depth 2 places this GUI behind scripts that use a lower depth.
        GUI.depth = 2;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), sludgier);
        if (GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 1.4f, 210, 90), "Better start climbing!")) Application.LoadLevel("Sludgier");
    }
}
