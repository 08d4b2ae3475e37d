/*
 * Runs a three-step title menu in OnGUI. First comes a background with a Story button, then a
 * story image with Play Demo, then a controls image whose OK button loads the Demo scene. Each
 * flag only ever goes from false to true, so every click moves one step forward.
 */
using System;
using UnityEngine;

[Serializable]
public class ATitle : MonoBehaviour
{
    public Texture2D inGu;
    public bool clickedStory;
    public bool showControls;
    public Texture2D inTGu;
    public Texture2D cont;
    public GUISkin mySkin;

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), inGu);
        if (!clickedStory)
        {
            GUI.skin = mySkin;
            if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 2, 150, 75), "Story")) clickedStory = true;
        }
        if ((clickedStory == true) && !showControls)
        {
            GUI.skin = mySkin;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), inTGu);
            if (GUI.Button(new Rect(Screen.width / 2 - 75, Screen.height / 1.5f, 150, 90), "Play Demo"))
            {
                showControls = true;
            }
        }
        // By this step both flags are true, so the story block above is skipped. The controls
        // image is drawn over inGu, which is still painted first on every pass.
        if (showControls)
        {
            GUI.skin = mySkin;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), cont);
            if (GUI.Button(new Rect(Screen.width / 2 - 125, Screen.height / 2 - 75, 150, 75), "OK")) Application.LoadLevel("Demo");
        }
    }
}
