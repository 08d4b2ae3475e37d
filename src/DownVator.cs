/*
 * Platform that sinks after the player has stood on it for one second, falling at 10 units per
 * second. Once the player has left and it is more than 10 units down, it jumps back to its
 * starting height.
 */
using System;
using UnityEngine;

[Serializable]
public class DownVator : MonoBehaviour
{
	public float originalHeight;
	public bool onBoard;
	public float warningOver;
	public bool activate;
	// Use this for initialization
	public virtual void  Start ()
	{
		originalHeight = transform.position.y;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		// activate latches. After descent starts, the platform keeps sinking even when the player
		// leaves, until the else branch finds it below originalHeight - 10 and resets it.
		if(onBoard == true && warningOver < Time.time)
		{
			activate = true;
		}
		else if (onBoard == false)
		{
			if(transform.position.y < (originalHeight - 10))
			{
				activate = false;
				Vector3 resetPos = transform.position;
				resetPos.y = originalHeight;
				transform.position = resetPos;
			}
		}
		if (activate == true)
		{
			Vector3 pos = transform.position;
			pos.y = transform.position.y - (10 * Time.deltaTime);
			transform.position = pos;
		}
	}
	
	public virtual void  OnCollisionEnter ( Collision collision  )
    {
        if (collision.gameObject.tag == "Player")
		{
			onBoard = true;
			warningOver = Time.time + 1;
			
		}
		
    }
    public virtual void  OnCollisionExit (  )
    {
       onBoard = false;
    }
	
	public virtual void  Main ()
	{
	}
}
