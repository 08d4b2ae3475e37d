using UnityEngine;

/// <summary>
/// Stage setup at mark 1 with 5 health; the sludge and floor tools are switched off.
/// </summary>
public class MuckMoat : MonoBehaviour {
	
		
	public GameObject checkPoint;
	public GameObject playerObj;

	// Use this for initialization
	void Start () {
		// hP is set before maxHP here, so it does not read maxHP.
		PlayerController.hP = 5;
		PlayerController.maxHP = 5;
		
		Title.levelReached = 1;		
		
		PlayerController.sludge = false;
		PlayerController.floor = false;
		
		if (Checkpoints.checkPoint == true)
			playerObj.transform.position = checkPoint.transform.position;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
