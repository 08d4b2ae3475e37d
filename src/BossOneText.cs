/*
 * Draws the boss encounter dialogue as five full-width labels stacked down the screen. Each label
 * sits at a fraction of the screen height, so the layout scales with resolution, and GUI depth 0
 * places it above OnGUI scripts with higher depth.
 */
using System;
using UnityEngine;

[Serializable]
public class BossOneText : MonoBehaviour
{
	public GUIStyle myStyle;
	
	// Update is called once per frame
	public virtual void  Update ()
	{
	}
	
	public virtual void  OnGUI ()
	{
		
		GUIStyle styleText = new GUIStyle();
		styleText.fontSize = 18;
        styleText.alignment = TextAnchor.UpperCenter;
		
		
		styleText.normal.textColor = Color.white;
		GUI.depth = 0;
		// Vertical positions run from a fifth of the height down to 1/1.7 of it. On a 1080-pixel
		// screen that gives 216, about 309, 432, 540 and about 635 pixels.
		GUI.Label(new Rect(0, Screen.height / 5, Screen.width, 20), "'That's far enough, Slushie!  Your quest ends here!'", myStyle);
		GUI.Label(new Rect(0, Screen.height / 3.5f, Screen.width, 20), "Oh, slop.  It's the Sludgier...  He's really mean.", myStyle );
		GUI.Label(new Rect(0, Screen.height / 2.5f, Screen.width, 20), "'I know what you're up to, Slushie.  So I'm going to flood this place!'", myStyle);
		GUI.Label(new Rect(0, Screen.height / 2, Screen.width, 20), "'But I can't swim!  I'll drown!'", myStyle);
		GUI.Label(new Rect(0, Screen.height / 1.7f, Screen.width, 20), "'That's the idea!'", myStyle);
		

	}

	public virtual void  Main ()
	{
	}
}
