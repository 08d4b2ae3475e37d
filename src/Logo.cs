/*
 * Plays a timed splash screen over a fade texture. The eye image fades in between 2 and 7 seconds,
 * then fades out. After 10.5 seconds a text notice replaces it, and releasing the left mouse
 * button loads the Intro scene.
 */
using UnityEngine;

public class Logo : MonoBehaviour {
	
	public Texture2D fade;
	public Texture2D eye;
	public float alpha;
	public bool showC;
	public GUIStyle myStyle;

	
	// Update is called once per frame
	void Update () {
		
		// Alpha changes by 0.005 on each frame rather than over time, so the fade speed depends on
		// the frame rate.
		if (Time.time > 2 && Time.time < 7 && alpha < 1)
			alpha += 0.005f;
		
		if (Time.time > 7 && alpha > 0)
			alpha -= 0.005f;
		
		if (Time.time > 10.5f) 
		{
			showC = true;
			
			if (Input.GetKeyUp("mouse 0"))
				Application.LoadLevel ("Intro");
		}
	}
	
	void OnGUI () {
		
		if (showC == false) 
		{
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fade);
		
			Color tp= GUI.color;
			tp.a = alpha;
			GUI.color = tp;
		
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), eye);
		}
		
		if (showC == true)
		{
		
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fade);
		
			print (showC);
			
			GUI.depth = 0;
		
			GUI.Label(new Rect(0, Screen.height / 3, Screen.width, 20), "This software is owned and copyrighted by Example Studio.", myStyle);
			GUI.Label(new Rect(0, Screen.height / 2.6f, Screen.width, 20), "Unauthorized reproduction or claim of ownership of this", myStyle);
			GUI.Label(new Rect(0, Screen.height / 2.3f, Screen.width, 20), "software is illegal.", myStyle);
			GUI.Label(new Rect(0, Screen.height / 2, Screen.width, 20), "(c) 2014 Alex Sample / Example Studio", myStyle);
			
		}
	}
}
