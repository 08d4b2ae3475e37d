/*
 * Shows a full-screen hall picture with one button chosen by Title.levelReached. At level 2 it
 * leads into the Reseptic Hall scene, and at level 10 into the Grand Staircase. Start raises any
 * level of 1 or below to 2, and saves 2 or 11 as the current level.
 */
using UnityEngine;

public class Hall : MonoBehaviour {
	
	public Texture2D hallIn;
	public GUISkin mySkin;
	
	
	void Start () {
		
		if (Title.levelReached <= 1) {
			Title.levelReached = 2;
			PlayerPrefs.SetInt("Current Level", 2);
			PlayerPrefs.Save();
		}
		
		
		if (Title.levelReached == 10) {
			PlayerPrefs.SetInt("Current Level", 11);
			PlayerPrefs.Save();
		}
		
		Screen.showCursor = true;
		
	}
	
	void Update () {
		
	}
	
	void OnGUI () {
		
		GUI.skin = mySkin;
		GUI.depth = 2;
		
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), hallIn);
		
		
		if (Title.levelReached == 2) {
			if (GUI.Button (new Rect (Screen.width / 2 - 95, Screen.height / 1.4f, 195, 90), "Into the hall!")) {
				
				Application.LoadLevel ("Reseptic Hall");
			}
		}
		
		if (Title.levelReached == 10) {
			if (GUI.Button (new Rect (Screen.width / 2 - 95, Screen.height / 1.4f, 195, 90), "I hate stairs...")) {
				
				Application.LoadLevel ("Grand Staircase");
			}
		}
	}
}
