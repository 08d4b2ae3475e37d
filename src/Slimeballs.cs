/*
 * Enemy that creeps toward the player when within 5 units while pulsing its width, takes damage
 * from MainCamera-tagged triggers, and dies after two hits. Every frame it forces full opacity and
 * then sets its tint: red on all child renderers for half a second after a hit, and yellow on its
 * own renderer while a volt-click stun lasts. When neither timer is running, the tint returns to
 * the color saved in Awake.
 */
using UnityEngine;

public class Slimeballs : MonoBehaviour {
public GameObject playerObj;
public float dist;
public int hP = 2;
public bool hit;
public float hitTime;
public GameObject shploop;
public object color;
public float stunTime;
public bool grow;

void Awake() {
    color = renderer.material.color;
}

void Update() {
    Color ownColor = renderer.material.color;
    // Alpha is reset to 1 on its own and all child materials every frame, so a fade applied
    // elsewhere does not stick.
    ownColor.a = 1;
    renderer.material.color = ownColor;
    foreach(Renderer r in GetComponentsInChildren<Renderer>()) {
        Color childColor = r.material.color;
        childColor.a = 1;
        r.material.color = childColor;
    }

    if(PlayerController.nova==true && renderer.isVisible && Input.GetKeyDown("mouse 0")) {
        Instantiate(shploop, transform.position, Quaternion.identity);
        Destroy(gameObject);
    }
    dist = Vector3.Distance(playerObj.transform.position, transform.position);
    if(dist < 5 && stunTime <= Time.time) {
        // Moves one unit per second along x toward the player; if the x values match exactly, it
        // moves neither way.
        if((playerObj.transform.position.x - transform.position.x) < 0) {
            transform.Translate(Time.deltaTime * -1, 0, 0);
        }
        if((playerObj.transform.position.x - transform.position.x) > 0) {
            transform.Translate(Time.deltaTime, 0, 0);
        }

// schwellen
        if(transform.localScale.x < 1.15f && !grow) {
            Vector3 scale = transform.localScale;
            scale.x = transform.localScale.x + 0.01f;
            transform.localScale = scale;
        }
        else if(transform.localScale.x >= 1.15f) {
            grow = true;
        }
        else if(transform.localScale.x <= 1) {
            grow = false;
        }
        if(grow==true) {
            Vector3 scale = transform.localScale;
            scale.x = transform.localScale.x - 0.01f;
            transform.localScale = scale;
        }
    }

// FinalBoss Zeitbombe  vor hit
    if(stunTime > Time.time && !hit) {
        renderer.material.color = Color.yellow;
    }

    // The saved color comes from this object's own renderer and is applied to every child
    // renderer, so the children take the parent's original tint once both timers run out.
    if(hitTime <= Time.time && stunTime <= Time.time) {
          hit = false;
		  foreach(Renderer r in GetComponentsInChildren<Renderer>())
        r.material.color = (Color)color;
    }
    // print writes to the console on every frame of the hit window.
    if(hit==true) {
        Renderer[] renderers = GetComponentsInChildren<Renderer>();
        print(renderers);
        foreach(Renderer r in renderers) {
            r.material.color = Color.red;
        }
        print("hit");
    }
    if(hP <= 0) {
        Destroy(gameObject);
    }
}

void OnTriggerEnter(Collider other) {
    if(other.tag == "MainCamera") {
        Instantiate(shploop, transform.position, Quaternion.identity);
        hit = true;
        hitTime = Time.time + 0.5f;
        --hP;
    }
}

void OnMouseDown() // FinalBoss T Zeitbombe
{
    // The stun works only on level 13 and later; while it lasts, the creep and pulse above stop.
    if(PlayerController.volt==true && Title.levelReached>=13) {
        stunTime = Time.time + 3;
    }
}
}
