/*
 * On scene start, writes level 15 into shared static state, sets four static flags, one more than
 * level 13, and moves the player to a reached checkpoint.
 */
using System;
using UnityEngine;
[Serializable]
public class Level15Setup : MonoBehaviour
{
	public GameObject playerObj;
	public GameObject checkPoint;
	public virtual void Start()
	{
		PlayerController.maxHP = 8;
		PlayerController.hP = PlayerController.maxHP;
		Title.levelReached = 15;
		SludgeGun.sludgeFire = true;
		FloorGun.makeFloor = true;
		Larden.voltGun = true;
		BurstGun.burstOn = true;
		// Without a checkpoint, the player keeps its position from the scene.
		if (Checkpoints.checkPoint == true)
		{
			playerObj.transform.position = checkPoint.transform.position;
		}
	}
	public virtual void Update()
	{
	}
	public virtual void Main()
	{
	}
}
