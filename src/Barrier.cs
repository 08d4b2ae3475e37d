/*
 * Cycles a barrier that follows the boss. Each cycle waits 12 seconds parked at height 100, then
 * tracks the boss position for 12 seconds, then starts over.
 */
using System;
using UnityEngine;

[Serializable]
public class Barrier : MonoBehaviour
{
	public GameObject boss;
	/// <summary>
	/// Static, so every Barrier instance shares one on/off phase, and one instance switching it
	/// changes where the others are placed.
	/// </summary>
	public static bool on;
	public bool off;
	public float onTimer;
	public float callTimer;
	// Update is called once per frame
	public virtual void  Update ()
	{
		
		if(off == false)
		{
			print("11111");
			callTimer = Time.time + 12;
			off = true;
			
		}
		if((callTimer <= Time.time) && on == false)
		{
			print("22222");
			on = true;
			onTimer = Time.time + 12;
			
		}
		if(on == true)
		{
			transform.position = boss.transform.position;
		}
		else
		{
			Vector3 pos = transform.position;
			pos.y = 100;
			transform.position = pos;
		}
		if((onTimer <= Time.time) && on == true)
		{
			print("33333");
			on = false;
			off = false;
			
		}
	}
	
	public virtual void  Main ()
	{
	}
}
