/*
 * Shows the intro image before the level-12 boss. It records 12 as both the current and the saved
 * level, and its button loads the Ewtenant scene.
 */
using System;
using UnityEngine;

[Serializable]
public class EwtenantIntro : MonoBehaviour
{
    public Texture2D ewIn;
    public GUISkin mySkin;

    // Use this for initialization
    public virtual void Start()
    {
        Title.levelReached = 12;
        // PlayerPrefs keeps the level after the game closes, and Save writes it to disk now.
        PlayerPrefs.SetInt("Current Level", 12);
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
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), ewIn);
        if (GUI.Button(new Rect(Screen.width / 2.25f, Screen.height / 1.4f, 195, 90), "Put up your dukes")) Application.LoadLevel("Ewtenant");
    }
}
