/*
 * Enemy that turns to face the player, fires a weapon prefab from its arm when the player is near,
 * and dies after three hits. Its tint signals state: red for half a second after a hit, yellow
 * while stunned by a volt click on level 13 or later, and otherwise the color saved in Awake.
 */
using UnityEngine;

public class Ninjam : MonoBehaviour
{

public GameObject playerObj;
public GameObject weapon;
public GameObject arm;

public float dist;

public float reload;
public GameObject shploop;
public int hP = 3;

public object color;
public bool hit;
public float hitTime;
// FinalBoss var
public float stunTime;


void Awake() {
    // The material color is boxed into an object here and cast back to Color wherever the original
    // tint is restored.
    color = renderer.material.color;
}

void Update() {
    // With nova active, a left click kills every visible instance at once, and each one leaves a
    // shploop effect.
    if(PlayerController.nova==true && renderer.isVisible && Input.GetKeyDown("mouse 0")) {
        Instantiate(shploop, transform.position, Quaternion.identity);
        Destroy(gameObject);
    }
    dist = Vector3.Distance(playerObj.transform.position, transform.position);

    if(stunTime <= Time.time) {
        transform.LookAt(playerObj.transform.position);

        if(hitTime <= Time.time) {
            renderer.material.color = (Color)color;
        }
    }
    // Attack
    if(dist < 8 && reload < Time.time && stunTime <= Time.time) {
        Instantiate(weapon, arm.transform.position, transform.rotation);
        reload = Time.time + 3;
    }
    if(hitTime <= Time.time && stunTime <= Time.time) {
        hit = false;
        renderer.material.color = (Color)color;
    }
    // This runs after the restore step, so red wins for the whole half second set in
    // OnTriggerEnter.
    if(hit==true) {
        renderer.material.color = Color.red;
    }
    if(hP <= 0) {
        Destroy(gameObject);
    }
}

void OnTriggerEnter(Collider other) {
    // Damage comes from trigger colliders tagged MainCamera; with hP 3, the third such hit
    // destroys the enemy on the next Update.
    if(other.tag == "MainCamera") {
        Instantiate(shploop, transform.position, Quaternion.identity);
        hit = true;
        hitTime = Time.time + 0.5f;
        --hP;
    }
}

void OnMouseDown() // FinalBoss spezial
{
    if(PlayerController.volt && Title.levelReached>=13) {
        stunTime = Time.time + 3;
        renderer.material.color = Color.yellow;
    }
}}
