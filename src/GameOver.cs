/*
 * Game-over screen with two buttons. Retry reloads the scene that matches the static
 * Title.levelReached, and End returns to the Intro scene. The cursor is shown on start so the
 * buttons can be clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class GameOver : MonoBehaviour
{
    public GUIStyle myStyle;
    public Texture2D looze;
    public GUISkin mySkin;

    // Use this for initialization
    public virtual void Start()
    {
        Screen.showCursor = true;
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        GUI.skin = mySkin;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), looze);
        // The checks are independent but each tests a different value, so at most one scene loads.
        // For example, 12 reloads Ewtenant.
        if (GUI.Button(new Rect(Screen.width / 2 - 200, Screen.height / 2 + 100, 150, 80), "Retry"))
        {
            // 100 sits outside the numbered levels and sends Retry to Demo.
            if (Title.levelReached == 100) Application.LoadLevel("Demo");
            // A value not listed here, neither 0 to 21 nor 100, matches nothing, so Retry then
            // does nothing.
            if (Title.levelReached == 0) Application.LoadLevel("Tutorial");
            if (Title.levelReached == 1) Application.LoadLevel("Muck Moat");
            if (Title.levelReached == 2) Application.LoadLevel("Reseptic Hall");
            if (Title.levelReached == 3) Application.LoadLevel("Courtyuck");
            if (Title.levelReached == 4) Application.LoadLevel("Sludgier");
            if (Title.levelReached == 5) Application.LoadLevel("Sewer");
            if (Title.levelReached == 6) Application.LoadLevel("Catacombs");
            if (Title.levelReached == 7) Application.LoadLevel("Dungeunk");
            if (Title.levelReached == 8) Application.LoadLevel("Larden");
            if (Title.levelReached == 9) Application.LoadLevel("Barrughs");
            if (Title.levelReached == 10) Application.LoadLevel("Slurmory");
            if (Title.levelReached == 11) Application.LoadLevel("Grand Staircase");
            if (Title.levelReached == 12) Application.LoadLevel("Ewtenant");
            if (Title.levelReached == 13) Application.LoadLevel("Great Hall");
            if (Title.levelReached == 14) Application.LoadLevel("Kitchen");
            if (Title.levelReached == 15) Application.LoadLevel("Dining Hall");
            if (Title.levelReached == 16) Application.LoadLevel("Gooneral");
            if (Title.levelReached == 17) Application.LoadLevel("Bath");
            if (Title.levelReached == 18) Application.LoadLevel("Keep");
            if (Title.levelReached == 19) Application.LoadLevel("Secret Passage");
            if (Title.levelReached == 20) Application.LoadLevel("Gumptain");
            if (Title.levelReached == 21) Application.LoadLevel("Throne Room");
        }
        // End goes to Intro whatever the level.
        if (GUI.Button(new Rect(Screen.width / 2 + 100, Screen.height / 2 + 100, 150, 80), "End")) Application.LoadLevel("Intro");
    }
}
