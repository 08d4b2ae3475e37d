/*
 * Sets up the tutorial level on load and shows movement and item hints based on the player's
 * horizontal position. Start resets the static player and title state that other scenes read, then
 * may move the player to a checkpoint. OnGUI redraws every frame and shows at most one hint, since
 * none of the x ranges it tests overlap.
 */
using UnityEngine;

public class ADemo : MonoBehaviour { // Background Demo ======================
public GameObject playerObj;
public GameObject checkPoint;
public GUIStyle myStyle;

void Start() {
   // Health is restored to full here, so the level always begins at 5 of 5 whatever the previous
   // scene left in these statics.
   PlayerController.maxHP = 5;
    PlayerController.hP = PlayerController.maxHP;
    // A time scale of 1 undoes any pause carried over from an earlier scene.
    Time.timeScale = 1;
    Title.levelReached = 0;
    Title.isDemo = false;
	 Screen.showCursor = false;
  
   // Checkpoints.checkPoint is static, so it survives a scene reload and the player starts at the
   // checkpoint object instead of the scene's placed start.
   if(Checkpoints.checkPoint == true) { // start at checkpoint
     playerObj.transform.position = checkPoint.transform.position;
   }
}

void Update() {

}

void OnGUI() {
   GUIStyle style = new GUIStyle();
   style.fontSize = 18;
   style.alignment = TextAnchor.UpperCenter;
   style.normal.textColor = Color.white;
   // Every hint is drawn at Screen.height/2.5 across the full width, e.g. 432 px down on a 1080 px
   // screen, using the inspector-assigned myStyle.
   if(playerObj.transform.position.x <= -10 && playerObj.transform.position.x >= -14 ) {
      GUI.Label(new Rect(0, Screen.height/2.5f, Screen.width, 20), "Use W, A, and D or the arrow keys to move and jump.", myStyle); 
   }
   // This range is open on the left, so any x at or below -17 shows the hint.
   if(playerObj.transform.position.x <= -17 ) {
      GUI.Label(new Rect(0, Screen.height/2.5f, Screen.width, 20), "Steep slopes can't be climbed.", myStyle); 
   }
   if(playerObj.transform.position.x <= 1 && playerObj.transform.position.x >= -3.5f ) {
      GUI.Label(new Rect(0, Screen.height/2.5f, Screen.width, 20), "This item is called a spurt. Get it and use a # key to equip it.", myStyle); 
   }
   if(playerObj.transform.position.x >= 7 && playerObj.transform.position.x <= 12 ) {
      GUI.Label(new Rect(0, Screen.height/2.5f, Screen.width, 20), "Enemy! Equip the Sludge spurt and shoot it!", myStyle); 
   }
   if(playerObj.transform.position.x >= 28 && playerObj.transform.position.x <= 32 ) {
      GUI.Label(new Rect(0, Screen.height/2.5f, Screen.width, 20), "You can't hurt these guys. Yet.", myStyle); 
   }
   if(playerObj.transform.position.x >= 39 && playerObj.transform.position.x <= 45 ) {
      GUI.Label(new Rect(0, Screen.height/2.5f, Screen.width, 20), "The Floor spurt. Each spurt uses a different # key to equip.", myStyle); 
   }
   if(playerObj.transform.position.x >= 74 && playerObj.transform.position.x <= 80 ) {
      GUI.Label(new Rect(0, Screen.height/2.5f, Screen.width, 20), "Goo walls can be climbed by repeatedly jumping against them.", myStyle); 
   }
   if(playerObj.transform.position.x >= 67 && playerObj.transform.position.x <= 71 ) {
      GUI.Label(new Rect(0, Screen.height/2.5f, Screen.width, 20), "These heal you.", myStyle); 
   }
   if(playerObj.transform.position.x >= 99 && playerObj.transform.position.x <= 104 ) {
      GUI.Label(new Rect(0, Screen.height/2.5f, Screen.width, 20), "Level exit.", myStyle); 
   }
}}
