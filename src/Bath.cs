/*
 * Sets up level 17. It gives the player 9 of 9 HP, records the level, turns on four weapon flags,
 * and moves the player to the checkpoint when the static checkpoint flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class Bath : MonoBehaviour
{
    public GameObject playerObj;
    public GameObject checkPoint;

    // Use this for initialization
    public virtual void Start()
    {
        PlayerController.maxHP = 9;
        PlayerController.hP = PlayerController.maxHP;
        Title.levelReached = 17;
        SludgeGun.sludgeFire = true;
        FloorGun.makeFloor = true;
        Larden.voltGun = true;
        BurstGun.burstOn = true;
        if (Checkpoints.checkPoint == true) playerObj.transform.position = checkPoint.transform.position;
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
