/*
 * Enemy shot that flies along its forward axis on the z = 0 plane, faster on level 12. It removes
 * itself on any contact or after five seconds.
 */
using UnityEngine;

public class Projectile : MonoBehaviour {
    public float timer;
    public GameObject shploop;
    
    void Awake() {
        timer = Time.time + 5;
    }

    void Update() {
        Vector3 pos = transform.position;
        // Zeroing z every frame keeps the shot in the plane of play even when it was spawned
        // facing off that plane.
        pos.z = 0;
        transform.position = pos;
        // Speed is 8 units per second on level 12 and 4 elsewhere, scaled by frame time.
        if(Title.levelReached==12) {
            transform.position = transform.position + transform.forward * 8 * Time.deltaTime;
        }
        else {
            transform.position = transform.position + transform.forward * 4 * Time.deltaTime;
        }

        if(timer < Time.time) {
            Destroy(gameObject);
        }
    }

    void OnCollisionEnter(Collision collision) {
        Destroy(gameObject);
        // Any collision or trigger ends the shot and spawns a shploop effect at its position.
        Instantiate(shploop, transform.position, Quaternion.identity);
        if(collision.gameObject.tag == "Shield") {
            Instantiate(shploop, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter(Collider other) {
        Destroy(gameObject);
        Instantiate(shploop, transform.position, Quaternion.identity);
    }
}
