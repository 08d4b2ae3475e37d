using UnityEngine;

public class LevelTutorial : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The tutorial resets progress to 0, so the Outside screen's first branch runs next.
		Title.levelReached = 0;
		PlayerController.hP = 5;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
