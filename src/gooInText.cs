/*
 * Draws the Gooneral's three-line speech with myStyle on every GUI pass, each line as wide as the
 * screen.
 */
using UnityEngine;


[System.Serializable]
public class gooInText : MonoBehaviour
{
    public GUIStyle myStyle;
    public gooInText() {}

    public virtual void  Update()
    {
    }

    public virtual void  OnGUI()
    {
        GUIStyle mySty = new GUIStyle();
        		mySty.fontSize = 18;
		mySty.normal.textColor = Color.white;
		GUI.depth = 0;

        // The rows are at 1/4, 1/3.2 and 1/2.6 of the screen height. On an 800-pixel screen that
        // gives y = 200, 250 and about 308.
        GUI.Label(new Rect(0, Screen.height / 4, Screen.width, 20), "'Enough, Slushie!  I, the Gooneral, not only have a shield", myStyle);
        GUI.Label(new Rect(0, Screen.height / 3.2f, Screen.width, 20), "generator, but that Sludge spurt can't hurt me.  Even if", myStyle);
        GUI.Label(new Rect(0, Screen.height / 2.6f, Screen.width, 20), "you had a stronger spurt, I'd swallow you up before you deactivate my shield.'", myStyle);
    }

    public virtual void  Main() {}
}
