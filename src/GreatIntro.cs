/*
 * Shows the intro image before several castle levels. Start saves the level one above
 * Title.levelReached, leaving the static unchanged. OnGUI then offers a button, chosen by that
 * same static, that loads the matching next scene.
 */
using System;
using UnityEngine;

[Serializable]
public class GreatIntro : MonoBehaviour
{
    public Texture2D greatIn;
    public GUISkin mySkin;

    // Use this for initialization
    public virtual void Start()
    {
        // Each branch saves one above the current value without changing it, so no later check
        // matches and at most one save runs. For example, 14 saves 15.
        if (Title.levelReached == 12)
        {
            PlayerPrefs.SetInt("Current Level", 13);
            PlayerPrefs.Save();
        }
        if (Title.levelReached == 13)
        {
            PlayerPrefs.SetInt("Current Level", 14);
            PlayerPrefs.Save();
        }
        if (Title.levelReached == 14)
        {
            PlayerPrefs.SetInt("Current Level", 15);
            PlayerPrefs.Save();
        }
        // Value 15 has no branch here or in OnGUI, so it saves nothing and shows no button.
        if (Title.levelReached == 16)
        {
            PlayerPrefs.SetInt("Current Level", 17);
            PlayerPrefs.Save();
        }
        if (Title.levelReached == 17)
        {
            PlayerPrefs.SetInt("Current Level", 18);
            PlayerPrefs.Save();
        }
        if (Title.levelReached == 18)
        {
            PlayerPrefs.SetInt("Current Level", 19);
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
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), greatIn);
        // The scene for each button matches the saved number in the GameOver table. For example,
        // 12 loads Great Hall, which Retry uses for 13.
        if ((Title.levelReached == 12) && GUI.Button(new Rect(Screen.width / 2 - 125, Screen.height / 1.4f, 255, 90), "Explore the great hall")) Application.LoadLevel("Great Hall");
        if ((Title.levelReached == 13) && GUI.Button(new Rect(Screen.width / 2 - 95, Screen.height / 1.4f, 195, 90), "Hope I'ts not me")) Application.LoadLevel("Kitchen");
        if ((Title.levelReached == 14) && GUI.Button(new Rect(Screen.width / 2 - 95, Screen.height / 1.4f, 195, 90), "Boy I'm hungry")) Application.LoadLevel("Dining Hall");
        if ((Title.levelReached == 16) && GUI.Button(new Rect(Screen.width / 2 - 95, Screen.height / 1.4f, 195, 90), "Forward ho")) Application.LoadLevel("Bath");
        if ((Title.levelReached == 17) && GUI.Button(new Rect(Screen.width / 2 - 95, Screen.height / 1.4f, 195, 90), "'Keep' going")) Application.LoadLevel("Keep");
        if ((Title.levelReached == 18) && GUI.Button(new Rect(Screen.width / 2 - 95, Screen.height / 1.4f, 195, 90), "Charge!")) Application.LoadLevel("Secret Passage");
    }
}
