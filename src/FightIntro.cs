/*
 * Shows the intro image before a fight and moves the level on from 6, 8 or 9. It saves progress to
 * PlayerPrefs, then offers a button that loads the scene for the new level.
 */
using System;
using UnityEngine;

[Serializable]
public class FightIntro : MonoBehaviour
{
    public Texture2D fightImage;
    public GUISkin mySkin;

    // Use this for initialization
    public virtual void Start()
    {
        // The checks run in order, and each branch ends on a value the later checks don't match,
        // so at most one applies. For example, 6 becomes 7 and skips the rest.
        if (Title.levelReached == 6)
        {
            Title.levelReached = 7;
            PlayerPrefs.SetInt("Current Level", 7);
            PlayerPrefs.Save();
        }
        // levelReached stays 8 here, so OnGUI offers Barrughs while the save already records 9.
        if (Title.levelReached == 8)
        {
            PlayerPrefs.SetInt("Current Level", 9);
            PlayerPrefs.Save();
        }
        if (Title.levelReached == 9)
        {
            Title.levelReached = 10;
            PlayerPrefs.SetInt("Current Level", 10);
            PlayerPrefs.Save();
        }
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
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fightImage);
        // Only one button shows, chosen by the level left after Start. Any other value shows none.
        if ((Title.levelReached == 7) && GUI.Button(new Rect(Screen.width / 2 - 120, Screen.height / 1.4f, 255, 90), "Time to rescue them!")) Application.LoadLevel("Dungeunk");
        if ((Title.levelReached == 8) && GUI.Button(new Rect(Screen.width / 2 - 120, Screen.height / 1.4f, 255, 90), "Bring it on!")) Application.LoadLevel("Barrughs");
        if ((Title.levelReached == 10) && GUI.Button(new Rect(Screen.width / 2 - 120, Screen.height / 1.4f, 255, 90), "Not funny.")) Application.LoadLevel("Slurmory");
    }
}
