/*
 * Plays a timed logo splash. The fade texture is drawn full screen, and the eye texture is drawn
 * over it with a transparency set by alpha. Update raises alpha and then lowers it, and after 10.5
 * seconds it loads DemoIntro.
 */
using System;
using UnityEngine;

[Serializable]
public class ALogo : MonoBehaviour
{
    public Texture2D fade;
    public Texture2D eye;
    public float alpha;

    // Update is called once per frame
    public virtual void Update()
    {
        print(alpha);
        // Time.time is seconds since start. Alpha climbs 0.005 a frame only between 2 and 7
        // seconds, and it stops once it reaches 1.
        if (!((Time.time <= 2) || (Time.time >= 7) || (alpha >= 1))) alpha += 0.005f;
        if (!((Time.time <= 7) || (alpha <= 0))) alpha -= 0.005f;
        if (!((Time.time <= 10.5f))) Application.LoadLevel("DemoIntro");
    }

    public virtual void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fade);
        var guiColor = GUI.color;
        guiColor.a = alpha;
        GUI.color = guiColor;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), eye);
    }
}
