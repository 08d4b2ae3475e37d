/*
 * Pickup that grants the floor ability. Touching it sets the static makeFloor flag, hides the
 * pickup below the level and raises a hint text for five seconds.
 */
using UnityEngine;

public class FloorGun : MonoBehaviour {
	
 public GameObject floorGun;
 public GameObject fText;
 public float timer;
 public static bool makeFloor;
 public AudioClip pickUp;

void Update() { // ---- f Text --------------------------------------------------
   // timer starts at 0, so the text is held at y 0 from the first frame until a pickup pushes
   // timer ahead.
   if(timer < Time.time)
	 {
    Vector3 pos = fText.transform.position;
    pos.y = 0; // tief setzen
    fText.transform.position = pos;
	 }
}

void OnCollisionEnter(Collision collision) {
    if(collision.gameObject.tag == "Player") {
        makeFloor = true;
        Vector3 pos = transform.position;
        // The object is moved out of view instead of destroyed, so its AudioSource stays alive to
        // play the pickup clip below.
        pos.y = -30;
        transform.position = pos;
        timer = Time.time + 5;
        Vector3 textPos = fText.transform.position;
        textPos.y = 0.65f;
        fText.transform.position = textPos;
        audio.clip = pickUp;
        audio.Play();
    }
}}
