/*
 * Projectile that moves along its forward axis on the z = 0 plane, at 8 units per second on level
 * 12 and 4 elsewhere, and destroys itself on any collision or trigger contact. Unlike Projectile
 * it has no lifetime and spawns no effect.
 */
using UnityEngine;

public class Spike : MonoBehaviour { 
    void Update() {
        Vector3 pos = transform.position;
        pos.z = 0;
        transform.position = pos;
        if(Title.levelReached==12) {
            transform.position = transform.position + transform.forward * 8 * Time.deltaTime;
        }
        else {
            transform.position = transform.position + transform.forward * 4 * Time.deltaTime;
        }
    }

    void OnCollisionEnter(Collision collision) {
        Destroy(gameObject);
        if(collision.gameObject.tag == "Shield") {
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter(Collider other) {
        Destroy(gameObject);
    }
}
