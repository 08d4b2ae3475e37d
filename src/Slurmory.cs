/*
 * Runs a level, marked as 10, that starts a 30-second self-destruct once the clot object is gone.
 * While the countdown runs, it shows the seconds left above the player. When the countdown ends,
 * it stops the player, plays a bang once, fades the screen to black through OnGUI and then loads
 * the Game Over scene.
 */
using UnityEngine;

public class Slurmory : MonoBehaviour {
	
	public bool destruct;
	public float timer;
	public GameObject clot;
	public GameObject warning;
	public GameObject ohNo;
	public GameObject playerObj;
	public GameObject checkPoint;
	public TextMesh textMesh;
	public GameObject bigEx;
	public GameObject cam;
	public Texture2D fade;
	public float alpha;
	public AudioClip bang;
	public bool boom;
	
	public void Start () {
		PlayerController.maxHP = 7;
		PlayerController.hP = PlayerController.maxHP;
		Title.levelReached = 10;
		SludgeGun.sludgeFire = true;
		FloorGun.makeFloor = true;
		Larden.voltGun = true;
		if (Checkpoints.checkPoint == true){
			this.playerObj.transform.position = this.checkPoint.transform.position;
		}
		GameObject.Find("Timer").GetComponent(typeof(TextMesh));
		textMesh.text = "30";
		boom = true;
	}
	
	public void Update () {
		// Whole seconds left, truncated and held at zero once the timer has passed.
		int playTime = (int)(timer - Time.time);
		if (playTime < 0){
			playTime = 0;
		}
		if (destruct){
			textMesh.text = playTime.ToString();
		}else{
			// Unity's null check is true once clot has been destroyed, and that starts the
			// countdown and raises the warning into view.
			if (!clot){
				destruct = true;
				timer = Time.time + 30;
				warning.transform.position = new Vector3(warning.transform.position.x, 0.5f, warning.transform.position.z);
			}else{
				
			}
		}
		if (destruct == true){
			textMesh.transform.position = new Vector3(playerObj.transform.position.x, textMesh.transform.position.y, textMesh.transform.position.z);
			textMesh.transform.position = new Vector3(textMesh.transform.position.x, playerObj.transform.position.y + 3, textMesh.transform.position.z);
		}else{
			
		}
		if (destruct == true){
			// Hides the warning again once five of the 30 seconds have passed.
			if (timer <= Time.time+25){
				warning.transform.position = new Vector3(warning.transform.position.x, -1, warning.transform.position.z);
			}else{
				
			}
		}else{
			
		}
		if (destruct == true){
			if (timer > Time.time){
				
			}else{
				Instantiate(bigEx, cam.transform.position, Quaternion.identity);
				PlayerController.canMove = false;
				// Alpha grows by a fixed amount each frame, not each second, so the fade to the
				// Game Over scene takes about 143 frames. The explosion is instantiated at the
				// camera on each of those frames.
				alpha += 0.007f;
				if (boom){
				    audio.clip = bang;
				    audio.Play();
				    boom = false;
				}
			}
		}else{
			
		}
		if (alpha >= 1){
			Application.LoadLevel("Game Over");
		}else{
			
		}
	}
	
	public void OnGUI () {
		if (destruct == true){
			if (timer > Time.time){
				
			}else{
				Color guiColor = GUI.color;
				guiColor.a = alpha;
				GUI.color = guiColor;
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fade);
			}
		}else{
			
		}
	}
}
