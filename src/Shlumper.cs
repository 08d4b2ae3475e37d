using UnityEngine;

public class Shlumper : MonoBehaviour
{ 

public float xPos;
public float zPos;

public bool canMove = true; // Jump/Move
public float moveTimer;
public AudioClip shock;
public object color;  // FinalBoss
public GameObject shploop;


/// <summary>
/// Remembers the spawn x and z so Update can lock the enemy to them, leaving it only vertical
/// motion.
/// </summary>
void Start() {
    xPos = transform.position.x;
    zPos = transform.position.z;
}

void Awake() {
    color = renderer.material.color;
    Quaternion rot = transform.rotation;
    // Writes a raw quaternion component rather than an angle, so the resulting facing depends on
    // the other components.
    rot.y = 1.25f;
    transform.rotation = rot;
}

void Update() {
    if(PlayerController.nova==true && renderer.isVisible && Input.GetKeyDown("mouse 0")) {
        Instantiate(shploop, transform.position, Quaternion.identity);
        Destroy(gameObject);
    }
    Vector3 pos = transform.position;
    pos.x = xPos;
    transform.position = pos;
    pos = transform.position;
    pos.z = zPos;
    transform.position = pos;
    Quaternion rot = transform.rotation;
    // Clears the quaternion z component each frame to cancel tilt from the physics impulses.
    rot.z = 0;
    transform.rotation = rot;
    if(moveTimer <= Time.time) canMove = true;
    Main();
}

/// <summary>
/// Any contact bounces it upward while canMove is true, giving a continuous hopping motion.
/// </summary>
void OnCollisionEnter(Collision other) {
    if(canMove == true) {

        rigidbody.AddRelativeForce(new Vector3(0,10000,0));
    }
}

/// <summary>
/// Leaving a Plat-tagged surface adds another upward push, even while stunned.
/// </summary>
void OnCollisionExit(Collision collision) {
    if(collision.gameObject.tag == "Plat") {
        rigidbody.AddRelativeForce(new Vector3(0,10000,0));
    }
}

void OnMouseDown() // FinalBoss spezial
{
	if(PlayerController.volt == true) {
		canMove = false;
		// The stun lasts 3 seconds, after which Update lets it hop again and Main restores the color.
		moveTimer = Time.time + 3;
		audio.clip = shock;
		audio.Play();
		renderer.material.color = Color.yellow;
	}
}

/// <summary>
/// Main is not a Unity message; Update calls it each frame to show the stun.
/// </summary>
void Main() {
// Boss fight
			 if(canMove==false) {
			  renderer.material.color = Color.yellow;
			 }
			 else {
					renderer.material.color = (Color)color;
			 }
	}
}
