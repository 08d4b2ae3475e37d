/*
 * Plays the death clip once, when the player's health reaches zero or the static fell flag is set.
 * The trigger field latches so later frames don't restart it.
 */
using System;
using UnityEngine;

[Serializable]
public class DeathSound : MonoBehaviour
{
	public static bool fell;
	public bool trigger;
	public AudioClip die;
	// Use this for initialization
	public virtual void Start()
	{
		// fell is static, so it is cleared here before the level plays.
		fell = false;
		trigger = false;
	}
	// Update is called once per frame
	public virtual void  Update ()
	{
		
		if((PlayerController.hP <= 0 && trigger == false ) || (fell == true && trigger == false))
		{
			audio.Stop();
			trigger = true;
			audio.clip = die;
			audio.PlayOneShot(die);
		}
	}
	
	public virtual void  Main ()
	{
	}
}
