/*
 * Temporary wall that destroys itself once more than 3 seconds have passed since Start.
 */
using UnityEngine;

public class SWall : MonoBehaviour {
    public float timer;

    void Start() {
        timer = Time.time;
    }

    void Update() {
        if(timer < Time.time - 3) {
            Destroy(gameObject);
        }
    }
}
