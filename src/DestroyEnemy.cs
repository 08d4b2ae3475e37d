/*
 * Stores the distance from playerObj to this object in the public dist field each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyEnemy : MonoBehaviour
{
	public GameObject playerObj;
	public float dist;
	public GameObject sludge;
	public static Transform target;
	public GameObject shploop;
	// Update is called once per frame
	public virtual void  Update ()
	{		
		dist = Vector3.Distance(playerObj.transform.position, transform.position);
	}
	
	public virtual void  Main ()
	{
	}
}
