/*
 * Measures the distance to the player each frame. On entering a trigger tagged MainCamera, it
 * snaps back to its starting position and sets Sludgier.roulette to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Damage : MonoBehaviour
{
	public GameObject playerObj;
	public GameObject sludge;
	public int hP;
	public Vector3 originalPos;
	public float dist;
	public static Transform target;
	public GameObject shploop;
	/// <summary>
	/// Records the spawn position that the trigger handler later restores.
	/// </summary>
	public virtual void  Start (){
		originalPos = transform.position;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{		
		dist = Vector3.Distance(playerObj.transform.position, transform.position);
	}
	
	public virtual void  OnTriggerEnter ( Collider other  )
	{
		if (other.tag == "MainCamera")
		{
			transform.position = originalPos;
			Sludgier.roulette = 0;
		}
	}
	
	public virtual void  Main ()
	{
	}
}
