/*
 * Enemy that walks straight at the player when within 5 units, unless a volt click on level 13 or
 * later has stunned it for 3 seconds. target and dist are static, so all instances share one
 * player transform found by the first instance to start, and the last distance computed.
 */
using UnityEngine;

public class Slurpite : MonoBehaviour {

public static Transform target;
public float timer;
public GameObject[] waypoints;

public int closest;
public int closestDist = 100;

public static float dist;
public float stunTime;

void Start() {
    waypoints = GameObject.FindGameObjectsWithTag("Player");
    timer = Time.time + 2;
    // The lookup runs only while target is still null, so later instances reuse the stored
    // transform.
    if (target == null && GameObject.FindWithTag("Player"))
		target = GameObject.FindWithTag("Player").transform;

    // closestDist starts at 100, so only Player-tagged objects with a squared distance under 100,
    // i.e. closer than 10 units, are recorded; the value is truncated to int when stored.
    for (int i = 0; i < waypoints.Length; i++) {
        float dist = (transform.position-waypoints[i].transform.position).sqrMagnitude;
        if (dist < closestDist) {
            closestDist = (int)dist;
            closest = i;
        }
    }
}

void Update() {
    if(PlayerController.nova==true && renderer.isVisible && Input.GetKeyDown("mouse 0")) {
		Destroy(gameObject);
	}

    dist = Vector3.Distance(transform.position, target.position);
    if(dist < 5 && stunTime <= Time.time) {
        transform.LookAt(target.position);
        // Moves one unit per second along its forward axis after turning to face the target.
        transform.Translate(0, 0, Time.deltaTime);
	}
}

void OnMouseDown() { // FinalBoss spezial
    if(PlayerController.volt==true && Title.levelReached>=13) {
        stunTime = Time.time + 3;
    }
}}
