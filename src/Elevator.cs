/*
 * Platform that rises at 2 units per second while the player stands on it, up to 8 units above its
 * start. It sinks back at the same rate after they leave, and z is pinned to 0 every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Elevator : MonoBehaviour
{
	public float originalHeight;
	public bool onBoard;
	// Use this for initialization
	public virtual void  Start ()
	{
		originalHeight = transform.position.y;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		Vector3 pos = transform.position;
		pos.z = 0;
		transform.position = pos;
		if(onBoard == true)
		{
			// The last step can overshoot. For example, y at 7.99 above the start plus a 0.04 step
			// ends at 8.03.
			if(transform.position.y < (originalHeight + 8))
			{
			   pos = transform.position;
			   pos.y = transform.position.y + (2 * Time.deltaTime);
			   transform.position = pos;
			   return;
			}
			
		}
		else if (onBoard == false)
		{
			if(transform.position.y > (originalHeight))
			{
			   pos = transform.position;
			   pos.y = transform.position.y - (2 * Time.deltaTime);
			   transform.position = pos;
			}
		}
	}
	
	public virtual void  OnCollisionEnter ( Collision collision  )
    {
        if (collision.gameObject.tag == "Player")
		{onBoard = true;
			
		}
    }
    /// <summary>
    /// This takes no Collision argument, so any contact ending clears onBoard, not only the
    /// player's.
    /// </summary>
    public virtual void  OnCollisionExit (  )
    {
       onBoard = false;
    }
	
	public virtual void  Main ()
	{
	}
}
