/*
 * Sets the player's health to 6, enables the sludge and floor guns, records level 5 and applies
 * the checkpoint. OnGUI shows a goo-wall climbing hint while the player is at x 38 to 42 with y
 * above -5.
 */
using UnityEngine;

public class Sewer : MonoBehaviour {
	
	public GameObject playerObj;
	public GameObject checkPoint;
	public GUIStyle myStyle;

	// Use this for initialization
	void Start () {
		PlayerController.maxHP = 6;
		PlayerController.hP = PlayerController.maxHP;
		
		SludgeGun.sludgeFire = true;
		FloorGun.makeFloor = true;
		
		Title.levelReached = 5;
		
		if (Checkpoints.checkPoint == true)
			playerObj.transform.position = checkPoint.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI ()
	{		
		
		if (playerObj.transform.position.x <= 42)
			if (playerObj.transform.position.x >= 38)
				if (playerObj.transform.position.y > -5)
			
			GUI.Label(new Rect(0, Screen.height / 2, Screen.width, 20), "Goo walls are sticky. Climb by jumping against them repeatedly.", myStyle);
		
	}
}
