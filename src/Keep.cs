/*
 * On load it sets the player's health to 9, records level 18, enables all weapon flags including
 * its own static liftGun, and moves the player to the checkpoint if one was reached.
 */
using UnityEngine;

public class Keep : MonoBehaviour {
	
	public GameObject playerObj;
	public GameObject checkPoint;
	
	public static bool liftGun;

	// Use this for initialization
	void Start () {
		PlayerController.maxHP = 9;
		PlayerController.hP = PlayerController.maxHP;
		
		Title.levelReached = 18;
		
		SludgeGun.sludgeFire = true;
		FloorGun.makeFloor = true;
		Larden.voltGun = true;
		BurstGun.burstOn = true;
		liftGun = true;
		
		if (Checkpoints.checkPoint == true)
			playerObj.transform.position = checkPoint.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
