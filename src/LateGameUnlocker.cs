using UnityEngine;

	public class LateGameUnlocker : MonoBehaviour {

		public GameObject playerObj;
		public GameObject checkPoint;
		
		public void Start () {
			
			// Must run before the health reset below, or health would refill only to the previous
			// maximum.
			PlayerController.maxHP = 9; //if you've died in it, the max raises permanently; compensating for the hard level.
			PlayerController.hP = PlayerController.maxHP; //reset the current hp to max when entering.
			Title.levelReached = 19;//this tells me what world will pull up when you FAIL a level.
			// These are static flags, so the unlocks outlast this scene.
			SludgeGun.sludgeFire = true; //gives you his armory when you enter.
			FloorGun.makeFloor = true;
			Larden.voltGun = true;
			BurstGun.burstOn = true;
			Keep.liftGun = true;
			if (Checkpoints.checkPoint == true) { playerObj.transform.position = checkPoint.transform.position; }//if you've encountered a checkpoint AND you die, you're moved to it's position.
		}
		
		public void Update () {}
	}
