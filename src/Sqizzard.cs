/*
 * Boss piece that spawns walls in a six-second cycle and can be stunned for five seconds with a
 * volt click. Each cycle a wall appears at genL, and three seconds later a second wall prefab
 * appears at genR. While stunned it spawns nothing and turns yellow, though timer keeps running.
 */
using UnityEngine;

public class Sqizzard : MonoBehaviour
{ 
public GameObject wall;
public GameObject wallT;
public GameObject genL;
public GameObject genR;

public float timer;

/// <summary>
/// The flag is static and shared by all instances; each instance's Update sets it back to true once
/// that instance's own moveTimer has passed.
/// </summary>
public static bool canMove; // Jump/Move
public float moveTimer;
public bool spO;
public bool spT;
public AudioClip shock;
public object color;  // FinalBoss
public GameObject shploop;


void Awake() {
    color = renderer.material.color;
}

void Update() {
    if(PlayerController.nova==true && renderer.isVisible && Input.GetKeyDown("mouse 0")) {
        Instantiate(shploop, transform.position, Quaternion.identity);
        Destroy(gameObject);
    }

    // When the cycle ends both flags clear, and the left-wall branch below then fires in the same
    // frame.
    if(timer <= Time.time) { // Wand weg
        spO = false;
        spT = false;
    }
    if(moveTimer <= Time.time) {
        canMove = true;
        renderer.material.color = (Color)color;
    }
    if(moveTimer <= Time.time) { // Wand
        if(canMove == true && timer <= Time.time && !spO) {
            Instantiate(wall, genL.transform.position, Quaternion.identity);
            timer = Time.time + 6;
            spO = true;
        }
        // timer was set to spawn time + 6, so timer <= Time.time + 3 first holds 3 seconds after
        // the left wall; e.g. left wall at t 10, timer 16, right wall at t 13.
        if(canMove == true && timer <= Time.time + 3 && !spT) { // Steine
            Instantiate(wallT, genR.transform.position, Quaternion.identity);
            spT = true;
        }
    }
}

void OnMouseDown() { // FinalBoss spezial
    if(PlayerController.volt==true) {
        canMove = false;
        moveTimer = Time.time + 5;
        audio.clip = shock;
        audio.Play();
        renderer.material.color = Color.yellow;
    }
}}
