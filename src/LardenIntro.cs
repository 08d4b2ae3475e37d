/*
 * Shows the Larden intro picture with a button that loads the Larden scene. Start moves
 * levelReached from 7 to 8, but it saves 8 as the current level whatever levelReached was.
 */
using UnityEngine;

public class LardenIntro : MonoBehaviour {
	
	public Texture2D lardIn;
	public GUISkin mySkin;

	// Use this for initialization
	void Start () {
		
		if (Title.levelReached == 7)
		Title.levelReached = 8;
		
		PlayerPrefs.SetInt("Current Level", 8);
		PlayerPrefs.Save();
		
		
		Screen.showCursor = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI () {
		
		GUI.skin = mySkin;
		
		GUI.depth = 2;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), lardIn);
		
		GUI.depth = 2;
		if (GUI.Button (new Rect (Screen.width/2 - 75, Screen.height/2+40, 255, 90), "Got it.  I think.")) {
			
			Application.LoadLevel ("Larden");
		}
	}
}
