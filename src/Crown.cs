/*
 * Weak point of the final boss. Each burst click costs one of 40 shared hit points and flashes the
 * boss red for 0.12 seconds, and a health bar is drawn once the fight begins. At zero it spawns
 * the exit, destroys itself, the tentacle, cO and cT, and resets FinalBoss.roulette.
 */
using System;
using UnityEngine;

[Serializable]
public class Crown : MonoBehaviour
{
	public GameObject boss;
	public GameObject tentacle;
	public GameObject shploop;
	public GameObject cO;
	public GameObject cT;
	public GameObject water;
	public GameObject exit;
	/// <summary>
	/// Static, so the value carries across instances. The bar fraction in Update divides by the
	/// same 40.
	/// </summary>
	public static float hP = 40;
	public float barDisplay;
	public Texture2D hPBar;
	public Texture2D barFull;
	
	public virtual void  Awake (){
		color = boss.renderer.material.color;
	}
	/// <summary>
	/// Holds the boss's starting material colour as a boxed object, and Update casts it back to
	/// restore the tint.
	/// </summary>
	public object color;
	public float hitTime;
	// Update is called once per frame
	public virtual void  Update ()
	{
		
		if(hitTime <= Time.time)
		{
			boss.renderer.material.color = (Color)color;
		}
		
		// Fraction of health left. For example, 30 hit points gives 0.75 and a front bar 150
		// pixels wide.
		barDisplay = hP / 40;
		if(hP <= 0)
		{
			Instantiate(exit,
				new Vector3(556.5f, -8f, 0),
				Quaternion.identity);
			Destroy(gameObject);
			Destroy(tentacle.gameObject);
			Destroy(cO.gameObject);
			Destroy(cT.gameObject);
			FinalBoss.roulette = 0;
		}
	}
	
	public virtual void  OnMouseDown ()
	{
		if(PlayerController.burst == true)
		{
			
			if(Bursted.recharge <= Time.time)
			{
				hP = hP - 1;
				// This uses a fixed 2-second cooldown on the shared Bursted.recharge, whatever
				// levelReached is.
				Bursted.recharge = Time.time + 2;
				Instantiate(shploop, 
				transform.position,
				Quaternion.identity);
				print(hP);
				hitTime = Time.time + .12f;
				boss.renderer.material.color = Color.red;
			}
		}
	}
	
	public virtual void  OnGUI ()
	{
		if (FinalBoss.begin == true)
		{
			
			GUI.BeginGroup (new Rect (Screen.width - 200, -15, 200, 150)); //offset healthbars
			GUI.DrawTexture (new Rect (0, 0, 200, 150), hPBar); //empty bar
			
			// The clipping group narrows with barDisplay, so only that share of the full texture
			// shows over the empty one.
			GUI.BeginGroup (new Rect (0,0, 200*barDisplay,150)); //frontbar
			GUI.DrawTexture (new Rect (0,0,200,150), barFull); //full bar
			GUI.EndGroup ();//end front bar group
			
			GUI.EndGroup ();//end empty bar group
		}
	}
	
	public virtual void  Main ()
	{
	}
}
