/*
 * Draws four fixed lines of dialogue on every GUI pass. They are stacked at Screen.height divided
 * by 4, 3.2, 2.6 and 2.2, which on a 1080 px screen is 270, 337.5, about 415 and about 491 px.
 */
using UnityEngine;

public class EwInText : MonoBehaviour { public GUIStyle myStyle;

void Update() {

}

void OnGUI() {
    GUIStyle style = new GUIStyle();
    style.fontSize = 18;
    style.normal.textColor = Color.white;
    GUI.depth = 0;
    GUI.Label(new Rect(0, Screen.height/4, Screen.width, 20), "'Stop right there, Slushie!  I must end your meddling!'", myStyle); 
    GUI.Label(new Rect(0, Screen.height/3.2f, Screen.width, 20), "'Oh no, anyone but the Ewtenant!'", myStyle); 
    GUI.Label(new Rect(0, Screen.height/2.6f, Screen.width, 20), "'You and I will battle face-to-face.  Only by smudging me can you proceed.'", myStyle); 
    GUI.Label(new Rect(0, Screen.height/2.2f, Screen.width, 20), "'I don't have much of a choice.'", myStyle); 
}}
