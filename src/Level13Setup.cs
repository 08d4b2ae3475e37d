/*
 * On scene start, writes level 13 into shared static state, sets three static flags and moves the
 * player to the checkpoint if one was reached.
 */
using System;
using UnityEngine;
[Serializable]
public class Level13Setup : MonoBehaviour
{
	public GameObject playerObj;
	public GameObject checkPoint;
	public virtual void Start()
	{
		PlayerController.maxHP = 8;
		// Must follow the maxHP assignment so health refills to 8.
		PlayerController.hP = PlayerController.maxHP;
		Title.levelReached = 13;
		SludgeGun.sludgeFire = true;
		FloorGun.makeFloor = true;
		Larden.voltGun = true;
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
