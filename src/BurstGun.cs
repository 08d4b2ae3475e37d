/*
 * Pickup that turns on the burst ability. When the player touches it, it sets the static burstOn
 * flag, moves itself out of view, raises burstText into view and plays a sound. Update lowers the
 * text back to y 0 once the 5-second timer has passed.
 */
using System;
using UnityEngine;

[Serializable]
public class BurstGun : MonoBehaviour
{
	public static bool burstOn;
	public float timer;
	public GameObject burstText;
	public AudioClip pickUp;
	// Update is called once per frame
	public virtual void  Update ()
	{
		if (timer > Time.time)
		{
		}
		else
		{
			Vector3 textPos = burstText.transform.position;
			textPos.y = 0;
			burstText.transform.position = textPos;
		}
	}
	
	public virtual void  OnCollisionEnter ( Collision collision  )
    {
        if (collision.gameObject.tag == "Player")
		{
			burstOn = true;
			Vector3 pos = transform.position;
			pos.y = -100;
			transform.position = pos;
			Vector3 textPos = burstText.transform.position;
			textPos.y = .7f;
			burstText.transform.position = textPos;
			timer = Time.time + 5;
			audio.clip = pickUp;
			audio.Play();
		}
		
    }
	
	public virtual void  Main ()
	{
	}
}
