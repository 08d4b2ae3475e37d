/*
 * Boss tentacle driven by the static FinalBoss.roulette value. Start parks it at y 1000. While
 * ThroneRoom.checkSix is set and roulette is 0, it hovers at y 17.5, z 25 above the player's x;
 * when roulette is 2, it drops at 6 units per second at z 6.
 */
using UnityEngine;

public class Tentacle : MonoBehaviour {
public GameObject playerObj;
public int hP;

void Start() {
    Vector3 pos = transform.position;
    pos.y = 1000;
    transform.position = pos;
    hP = 10;
}

void Update() {
    if(ThroneRoom.checkSix==true && FinalBoss.roulette==0) {
        Vector3 pos = transform.position;
        pos.x = playerObj.transform.position.x;
        transform.position = pos;
        pos = transform.position;
        pos.y = 17.5f;
        transform.position = pos;
        pos = transform.position;
        pos.z = 25;
        transform.position = pos;
    }
    if(FinalBoss.roulette==2) {
        Vector3 pos = transform.position;
        pos.y = transform.position.y - 6 * Time.deltaTime;
        transform.position = pos;
        pos = transform.position;
        pos.z = 6;
        transform.position = pos;
    }

    // Falling below y -17 resets roulette to 0, which ends the drop and hands control back to the
    // hover branch above.
    if(transform.position.y < -17) {
        FinalBoss.roulette = 0;
    }

    if(hP <= 0) {
        Destroy(gameObject);
    }
}

void OnMouseDown() { // FinalBoss spezial
    if(PlayerController.volt==true) {
        // A volt click also resets roulette and costs one of the 10 hP set in Start; the tenth
        // click destroys the tentacle on the next Update.
        FinalBoss.roulette = 0;
        hP--;
    }
}}
