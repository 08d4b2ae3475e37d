/*
 * Ending screen. It shows the cursor, fills the screen with endImage under the custom skin, and
 * offers two buttons: one reloads the Intro scene and one quits the application.
 */
using System;
using UnityEngine;

[Serializable]
public class Ending : MonoBehaviour
{
	public Texture2D endImage;
	public GUISkin mySkin;
	// Use this for initialization
	public virtual void  Start ()
	{
		Screen.showCursor = true;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		
	}
	
	public virtual void  OnGUI ()
	{
		GUI.skin = mySkin;
		GUI.depth = 2;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), endImage);
		if(GUI.Button(new Rect ((Screen.width / 4.25f), (Screen.height / 1.4f), 195, 90), "Back to the start"))
		{
			Application.LoadLevel("Intro");
		}
		// This button sits 60 pixels right of centre. The left one starts at width/4.25, which is
		// about 452 pixels on a 1920-wide screen.
		if(GUI.Button(new Rect ((Screen.width / 2) + 60, (Screen.height / 1.4f), 195, 90), "The End"))
		{
			Application.Quit();
		}
	}
	
	public virtual void  Main ()
	{
	}
}
