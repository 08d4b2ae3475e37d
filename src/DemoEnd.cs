/*
 * Demo end screen. It shows the cursor on start and draws two thank-you labels, offset by a third
 * and a quarter of the screen width and styled with myStyle.
 */
using System;
using UnityEngine;

[Serializable]
public class DemoEnd : MonoBehaviour
{
	public GUIStyle myStyle;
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
		
		GUI.Label(new Rect(Screen.width / 3, Screen.height / 4, Screen.width, 30), "Thank you for trying out The Goo Fight!", myStyle);
		GUI.Label(new Rect(Screen.width / 4, Screen.height / 3, Screen.width, 30), "For a complete experience, please purchase the full game.", myStyle);
	}
	
	public virtual void  Main ()
	{
	}
}
