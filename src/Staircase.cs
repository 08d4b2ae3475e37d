/*
 * Sets up a level marked as 11: it refills the player's health to 7, turns on all three guns and
 * moves the player to the checkpoint if one is active.
 */
using UnityEngine;

public class Staircase : MonoBehaviour {
	
	public GameObject playerObj;
	public GameObject checkPoint;
	
	public void Start () {
		PlayerController.maxHP = 7;
		PlayerController.hP = PlayerController.maxHP;
		Title.levelReached = 11;
		SludgeGun.sludgeFire = true;
		FloorGun.makeFloor = true;
		Larden.voltGun = true;
		if (Checkpoints.checkPoint == true){
			this.playerObj.transform.position = this.checkPoint.transform.position;
		}
	}
	
	public void Update () {
		
	}
}
