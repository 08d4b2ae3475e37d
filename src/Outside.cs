/*
 * Shows the outdoor map screen and moves the player's route forward. Arriving with levelReached 0
 * sets it to 1, turns off the sludge gun and raises the three moat lines. Arriving with 2 sets it
 * to 3, raises the two courtyard lines and saves level 3. OnGUI then offers the Muck Moat button
 * at level 1 or the Courtyuck button at level 3.
 */
using UnityEngine;

public class Outside : MonoBehaviour {
	
	public GameObject moatLineOne;
	public GameObject moatLineTwo;
	public GameObject moatLineThree;
	
	public GameObject courtLineOne;
	public GameObject courtLineTwo;
	
	public Texture2D outIn;
	public GUISkin mySkin;
	
	void Start () {
		
		// The first branch turns 0 into 1, which cannot match the check for 2, so at most one
		// branch runs on each load.
		if (Title.levelReached == 0)
		{
			Title.levelReached = 1;
			SludgeGun.sludgeFire = false;
			
			Vector3 moatPosOne = moatLineOne.transform.position;
			moatPosOne.y = 0.5f;
			moatLineOne.transform.position = moatPosOne;
			Vector3 moatPosTwo = moatLineTwo.transform.position;
			moatPosTwo.y = 0.45f;
			moatLineTwo.transform.position = moatPosTwo;
			Vector3 moatPosThree = moatLineThree.transform.position;
			moatPosThree.y = 0.4f;
			moatLineThree.transform.position = moatPosThree;
		}
		
		if (Title.levelReached == 2)
		{
			Title.levelReached = 3;
			
			Vector3 courtPosOne = courtLineOne.transform.position;
			courtPosOne.y = 0.5f;
			courtLineOne.transform.position = courtPosOne;
			Vector3 courtPosTwo = courtLineTwo.transform.position;
			courtPosTwo.y = 0.45f;
			courtLineTwo.transform.position = courtPosTwo;
			
			PlayerPrefs.SetInt("Current Level", 3);
			PlayerPrefs.Save();
		}
		
		Screen.showCursor = true;
}

	void Update () {
	
	}
	
	void OnGUI() {
		
		GUI.skin = mySkin;
		
		GUI.depth = 2;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), outIn);
		
		GUI.depth = 2;
		if (Title.levelReached == 1)
			if (GUI.Button (new Rect (Screen.width / 2 , Screen.height / 1.4f, 210, 90), "Cross the Muck Moat")) {
			
			Application.LoadLevel ("Muck Moat");
		}
		
		if (Title.levelReached == 3)
		if (GUI.Button (new Rect (Screen.width / 2 , Screen.height / 1.4f, 225, 90), "Navigate the Courtyard")) {
			
			Application.LoadLevel ("Courtyuck");
		}
	}
}
