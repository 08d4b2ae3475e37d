using UnityEngine;

	public class CheckpointRestorer : MonoBehaviour {


		public GameObject checkPoint;
		public GameObject playerObj;
		/// <summary>
		/// Start runs once when this level loads, so health, the failure return level and the
		/// sludge gun are set before play begins.
		/// </summary>
		public void Start () {
			
			PlayerController.hP = PlayerController.maxHP; //reset the current hp to max when entering.
			Title.levelReached = 2;//this tells me what world will pull up when you FAIL a level.
			SludgeGun.sludgeFire = true;
			if (Checkpoints.checkPoint == true) { playerObj.transform.position = checkPoint.transform.position; }//if you've encountered a checkpoint AND you die, you're moved to it's position.
		}
		
		public void Update () {}
}
