/*
 * Clickable object that works only while the player's burst mode is on and the shared recharge
 * time has passed. It then spawns shploop at its position, destroys itself and starts a cooldown.
 */
using System;
using UnityEngine;

[Serializable]
public class Bursted : MonoBehaviour
{
	public GameObject shploop;
	public float dist;
	public static float recharge;
	// Update is called once per frame
	public virtual void  Update ()
	{
	}
	
	public virtual void  OnMouseDown ()
	{
		if(PlayerController.burst == true)
		{
			if(recharge <= Time.time)
			{
				Instantiate(shploop, 
				transform.position,
				Quaternion.identity);
				Destroy(gameObject);
				// The cooldown is 3 seconds up to levelReached 12 and 2 seconds above it. Because
				// recharge is static, one click also delays every other Bursted and the Crown.
				if (Title.levelReached <= 12)
					recharge = Time.time + 3;
				else if(Title.levelReached > 12)
					recharge = Time.time + 2;
			}
		}
	}
	
	public virtual void  Main ()
	{
	}
}
