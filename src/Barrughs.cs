/*
 * Sets up the level-9 scene and raises one of two traps when exactly one of two mechs has been
 * destroyed. Start sets the player's health, records the level, turns on the weapon flags and, if
 * a checkpoint was reached, moves the player there.
 */
using System;
using UnityEngine;

[Serializable]
public class Barrughs : MonoBehaviour
{
    public GameObject mechOne;
    public GameObject mechTwo;
    public GameObject trapOne;
    public GameObject trapTwo;
    public GameObject playerObj;
    public GameObject checkPoint;

    // Use this for initialization
    public virtual void Start()
    {
        // The health maximum is set before the refill, so the player starts this scene at 7 of 7.
        PlayerController.maxHP = 7;
        PlayerController.hP = PlayerController.maxHP;
        Title.levelReached = 9;
        SludgeGun.sludgeFire = true;
        FloorGun.makeFloor = true;
        Larden.voltGun = true;
        // Checkpoints.checkPoint is static, so its value survives scene loads.
        if (Checkpoints.checkPoint == true) playerObj.transform.position = checkPoint.transform.position;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // A destroyed GameObject tests false, so this runs while mechOne is gone and mechTwo
        // remains. Once both are gone, neither branch moves a trap.
        if (!mechOne && mechTwo)
        {
            print("yah");
            var trapPosition = trapOne.transform.position;
            trapPosition.y = 39;
            trapOne.transform.position = trapPosition;
        }
        if (!mechTwo && mechOne)
        {
            print("doh");
            var trapPosition = trapTwo.transform.position;
            trapPosition.y = 39;
            trapTwo.transform.position = trapPosition;
        }
    }
}
