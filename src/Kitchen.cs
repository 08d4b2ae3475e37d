using UnityEngine;

/// <summary>
/// Stage setup at mark 14 with 8 max health; lift and burst guns are not unlocked here.
/// </summary>
public class Kitchen : MonoBehaviour {
	
	public GameObject playerObj;
	public GameObject checkPoint;

	// Use this for initialization
	void Start () {
		
		PlayerController.maxHP = 8;
		PlayerController.hP = PlayerController.maxHP;
		
		Title.levelReached = 14;
		
		SludgeGun.sludgeFire = true;
		FloorGun.makeFloor = true;
		Larden.voltGun = true;
		
		if (Checkpoints.checkPoint == true)
			playerObj.transform.position = checkPoint.transform.position;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
