/*
 * Sets up level 6. It gives the player 6 of 6 HP, records the level, enables the sludge and floor
 * guns, and applies the checkpoint position when the flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class Catacombs : MonoBehaviour
{
    public GameObject playerObj;
    public GameObject checkPoint;

    // Use this for initialization
    public virtual void Start()
    {
        PlayerController.maxHP = 6;
        PlayerController.hP = PlayerController.maxHP;
        Title.levelReached = 6;
        SludgeGun.sludgeFire = true;
        FloorGun.makeFloor = true;
        if (Checkpoints.checkPoint == true) playerObj.transform.position = checkPoint.transform.position;
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
