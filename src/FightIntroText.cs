/*
 * Shows story text chosen by Title.levelReached; only levels 7, 8 and 10 have text, and any other
 * value draws nothing.
 */
using UnityEngine;

public class FightIntroText : MonoBehaviour { public GUIStyle myStyle;

void Update() {

}

void OnGUI() {
    GUIStyle style = new GUIStyle();
    style.fontSize = 18;
    style.alignment = TextAnchor.UpperCenter;
    style.normal.textColor = Color.white;
    GUI.depth = 0;
    if(Title.levelReached==7) {
        // Lines sit at Screen.height/2, /1.8 and /1.6, which is 540, 600 and 675 px on a 1080 px
        // screen, each shifted 70 px left of the full-width rect.
        GUI.Label(new Rect(-70, Screen.height/2, Screen.width, 20), "I've reached the dungeon at last!", myStyle); 
        GUI.Label(new Rect(-70, Screen.height/1.8f, Screen.width, 20), "I have six friends imprisoned here.", myStyle); 
    }
    if(Title.levelReached==8) {
        GUI.Label(new Rect(-70, Screen.height/2, Screen.width, 20), "That was close.  Now on to the barracks.", myStyle); 
        GUI.Label(new Rect(-70, Screen.height/1.8f, Screen.width, 20), "We're going to take out the Uslurper's weapons supply!", myStyle); 
        GUI.Label(new Rect(-70, Screen.height/1.6f, Screen.width, 20), "Platform spurt can now make 5 blocks!", myStyle); 
    }
    if(Title.levelReached==10) {
        GUI.Label(new Rect(-70, Screen.height/2, Screen.width, 20), "The slarmory.  If I zap the giant machine here, it will", myStyle); 
        GUI.Label(new Rect(-70, Screen.height/1.8f, Screen.width, 20), "blow the place up.  Sounds like a blast!", myStyle); 
    }
}}
