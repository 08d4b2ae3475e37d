/*
 * Runs the final boss fight. Passing x 542 drops clot into place, sets the static begin flag and
 * plays a laugh once. While the fight runs, a roulette attack is drawn at most every 4 seconds: 1
 * fires a bullet from each of thirteen guns aimed at the player each frame; 3 spawns any of three
 * slurpites not already present; 2 holds until the tentacle is gone. When Crown.hP reaches zero
 * the boss sinks, and a coroutine screams and then destroys it.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class FinalBoss : MonoBehaviour
{
	public GameObject playerObj;
	public GameObject clot;
	public GameObject tentacle;
	public static bool begin;
	/// <summary>
	/// 0 means idle and ready for a new draw, and Crown sets it to 0 when defeated.
	/// </summary>
	public static int roulette;
	public float timer;
	public static float hP;
	
	public GameObject gunO;
	public GameObject gunT;
	public GameObject gunTh;
	public GameObject gunF;
	public GameObject gunFi;
	public GameObject gunS;
	public GameObject gunSe;
	public GameObject gunE;
	public GameObject gunN;
	public GameObject gunTe;
	public GameObject gunEl;
	public GameObject gunTw;
	public GameObject gunTr;
	public GameObject bullet;
	
	public GameObject slurpite;
	public GameObject slurpite2;
	public GameObject slurpite3;
	public AudioClip laugh;
	public bool onFight;
	public AudioClip scream;
	public bool die;
	/// <summary>
	/// Statics keep their values between scene loads, so the fight state is cleared here.
	/// </summary>
	public virtual void  Start (){
		roulette = 0;
		begin = false;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		gunO.transform.LookAt(playerObj.transform.position);
		gunT.transform.LookAt(playerObj.transform.position);
		gunTh.transform.LookAt(playerObj.transform.position);
		gunF.transform.LookAt(playerObj.transform.position);
		gunFi.transform.LookAt(playerObj.transform.position);
		gunS.transform.LookAt(playerObj.transform.position);
		gunSe.transform.LookAt(playerObj.transform.position);
		gunE.transform.LookAt(playerObj.transform.position);
		gunN.transform.LookAt(playerObj.transform.position);
		gunTe.transform.LookAt(playerObj.transform.position);
		gunEl.transform.LookAt(playerObj.transform.position);
		gunTw.transform.LookAt(playerObj.transform.position);
		gunTr.transform.LookAt(playerObj.transform.position);
		
		// onFight keeps this from running again on every frame the player stays past x 542.
		if(playerObj.transform.position.x > 542 && onFight == false)
		{
			Vector3 clotPos = clot.transform.position;
			clotPos.y = -9.5f;
			clot.transform.position = clotPos;
			begin = true;
			audio.clip = laugh;
			audio.PlayOneShot(laugh);
			onFight = true;
		}
		
		if(Crown.hP <= 0)
		{
			Vector3 pos = transform.position;
			// Sinks one unit per frame until the coroutine destroys the object.
			pos.y = transform.position.y - 1;
			transform.position = pos;
			// die latches so the death coroutine starts only once.
			if (die == false)
			{
				die = true;
				StartCoroutine_Auto(OnDeath());
			}
		}
		if(begin == true && timer <= Time.time && roulette == 0)
		{
			// The timer only gates the draw, and roulette must also be back at 0, so a 2 can delay
			// the next draw past 4 seconds.
			timer = Time.time + 4;
			// With int arguments Range excludes the upper bound, so this yields 1, 2 or 3.
			roulette = UnityEngine.Random.Range(1, 4);
		}
		
		if(begin == true && roulette == 1)
		{
			Instantiate(bullet, gunO.transform.position, gunO.transform.rotation);
			Instantiate(bullet, gunT.transform.position, gunT.transform.rotation);
			Instantiate(bullet, gunTh.transform.position, gunTh.transform.rotation);
			Instantiate(bullet, gunF.transform.position, gunF.transform.rotation);
			Instantiate(bullet, gunFi.transform.position, gunFi.transform.rotation);
			Instantiate(bullet, gunS.transform.position, gunS.transform.rotation);
			Instantiate(bullet, gunSe.transform.position, gunSe.transform.rotation);
			Instantiate(bullet, gunE.transform.position, gunE.transform.rotation);
			Instantiate(bullet, gunN.transform.position, gunN.transform.rotation);
			Instantiate(bullet, gunTe.transform.position, gunTe.transform.rotation);
			Instantiate(bullet, gunEl.transform.position, gunEl.transform.rotation);
			Instantiate(bullet, gunTw.transform.position, gunTw.transform.rotation);
			Instantiate(bullet, gunTr.transform.position, gunTr.transform.rotation);
			
			roulette = 0;
		}
		if(begin == true && roulette == 3)
		{
			// Find by clone name skips any slurpite whose earlier copy still exists.
			if(GameObject.Find("Slurpite(Clone)") == null)
			Instantiate (slurpite,
			new Vector3(550, -7.5f, 0),
			Quaternion.identity);
			
			if(GameObject.Find("Slurpite2(Clone)") == null)
			Instantiate (slurpite2,
			new Vector3(562, -7.5f, 0),
			Quaternion.identity);
			
			if(GameObject.Find("Slurpite3(Clone)") == null)
			Instantiate (slurpite3, 
			new Vector3(556, -4f, 0),
			Quaternion.identity);	
			
			roulette = 0;
		}
		
		// !tentacle turns true once the referenced object is destroyed, through Unity's overloaded
		// bool conversion.
		if(roulette == 2 && !tentacle)
		{
			roulette = 0;
			// Setting the timer to now lets the next draw happen on the next frame instead of
			// waiting.
			timer = Time.time;
		}
	}
	
	public virtual IEnumerator OnDeath (){
		audio.clip = scream;
		audio.PlayOneShot(scream);
		// Waits for the scream clip's length so it can finish before the object and its
		// AudioSource are destroyed.
		yield return new WaitForSeconds(scream.length);
		Destroy(gameObject);

	}
	
	public virtual void  OnMouseDown ()
	{
		if(PlayerController.burst == true)
		{
			if(Bursted.recharge <= Time.time)
			{
				// The boss's death is decided by Crown.hP, not by this value.
				hP = hP - 1;
				print(hP);
			}
		}
	}
	
	public virtual void  Main ()
	{
	}
}
