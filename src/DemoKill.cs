/*
 * Handles a fall in the demo level. The trigger sets DeathSound.fell and applies currentTimeScale.
 * Once PlayerController.alpha reaches 1 without cleared, it reloads the Demo scene and sets time
 * scale back to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class DemoKill : MonoBehaviour
{
	public float currentTimeScale;
	// Update is called once per frame
	public virtual void  Update ()
	{
		if(PlayerController.alpha >= 1 && PlayerController.cleared == false)
		{
			PlayerController.deathPause = true;
			Time.timeScale = currentTimeScale;
			Application.LoadLevel("Demo");
			Time.timeScale = 1;
		}
	}
	
	public virtual void  OnTriggerEnter ( Collider other  )
	{
		if (other.tag == "Player")
			{
				DeathSound.fell = true;
				Time.timeScale = currentTimeScale;
			}
	}
	
	public virtual void  Main ()
	{
	}
}
