/*
 * Runs a shielded boss. While protect is true, the shield follows it as it walks toward the
 * player, and a "MainCamera" trigger only knocks it back. Once s1 to s4 are all gone, the shield
 * is moved away and the boss backs off from the player. A taunt object rises for four seconds, and
 * each "MainCamera" hit costs one of its 7 health with a red flash. At zero health it spawns an
 * effect and the exit and destroys itself.
 */
using UnityEngine;

public class Larden : MonoBehaviour {
	
	public GameObject playerObj;
	public GameObject s1;
	public GameObject s2;
	public GameObject s3;
	public GameObject s4;
	
	public GameObject shield;
	public bool protect = true;
	
	public static bool voltGun;
	
	public float dist;
	public GameObject exit;
	
	public GameObject taunt;
	public float timer;
	public bool timeTrigger;
	public GameObject sludge;
	
	public GameObject shploop;
	
	public static Transform target;
	
	public float hP = 7;
	public float barDisplay;
	public Texture2D hPBar;
	public Texture2D barFull;
	public object color;
	public float hitTime;
	
	public bool bounce;
	public float bounceTime;

	// Use this for initialization
	void Start () {
		PlayerController.maxHP = 6;
		PlayerController.hP = PlayerController.maxHP;
		
		Title.levelReached = 8;
		
		SludgeGun.sludgeFire = true;
		FloorGun.makeFloor = true;
		voltGun = true;
		color = renderer.material.color;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (bounce == true)
		{
			if (Time.time >= bounceTime)
				bounce = false;
		}
		
		
	
		// active (protecting) state
		
		if (protect == true)
		{
			if (bounce == false)
			{
				shield.transform.position = transform.position;
				transform.LookAt(playerObj.transform.position);
				transform.position += transform.forward * 2 * Time.deltaTime;
			}
			else
			{
				shield.transform.position = transform.position;
				// While bouncing, it no longer turns toward the player, so it slides backward
				// along its last heading at four times the chase speed, for the half second set in
				// OnTriggerEnter.
				transform.position -= transform.forward * 8 * Time.deltaTime;
				print ("bounce");
			}
		}
		
		
		
		// inactive (unprotected) state
		else
		{
			
			Vector3 shieldPos = shield.transform.position;
			// Raising the shield to y 1000 takes it out of play without destroying it.
			shieldPos.y = 1000;
			shield.transform.position = shieldPos;
			
			
			transform.LookAt(playerObj.transform.position);
			transform.position -= transform.forward * 2 * Time.deltaTime;
			
			// Because it moves away from the player, it can drift out of the arena. Past these
			// bounds it is put back at (0, 15, 0).
			if (transform.position.y > 50 )
				transform.position = new Vector3 (0, 15, 0);
			if (transform.position.y < -50 )
				transform.position = new Vector3 (0, 15, 0);
			
			if (transform.position.x > 80 )
				transform.position = new Vector3 (0, 15, 0);
			if (transform.position.x < -80 )
				transform.position = new Vector3 (0, 15, 0);
		}
		
		barDisplay = hP / 7;
		
		dist = Vector3.Distance(playerObj.transform.position, transform.position);
		
		
		// Unity's bool test on objects is false once they are destroyed, so this fires only when
		// all four are gone. timeTrigger lets it run once, so the four-second taunt timer is not
		// restarted.
		if (!s1 && !s2 && !s3 && !s4) 
		{
			if(timeTrigger == false)
			{
				protect = false;
				timeTrigger = true;
				timer = Time.time + 4;
			}
		}
		
		if (timer >= Time.time)
		{
			Vector3 tauntPos = taunt.transform.position;
			tauntPos.y = 0.5f;
			taunt.transform.position = tauntPos;
		}
		else
		{
			Vector3 tauntPos = taunt.transform.position;
			tauntPos.y = 0;
			taunt.transform.position = tauntPos;
		}
		
		if (hP <= 0)
		{
			Instantiate(shploop,transform.position,Quaternion.identity);
			Destroy (gameObject);
			Instantiate(exit, new Vector3(0, 1.5f, 0), Quaternion.identity);
		}
		
		if (Time.time >= hitTime)
			renderer.material.color = (Color)color;
	}
	
	void OnGUI ()
    {
        GUI.BeginGroup(new Rect(Screen.width - 200, -15, 200, 150));
        GUI.DrawTexture(new Rect(0, 0, 200, 150), hPBar);
 
        GUI.BeginGroup(new Rect(0, 0, 200 * barDisplay, 150));
        GUI.DrawTexture(new Rect(0, 0, 200, 150), barFull);
        GUI.EndGroup();
        GUI.EndGroup();
    }
	 
	void OnTriggerEnter (Collider other)
	{
		print ("shot");
		if (other.tag == "MainCamera") 
		{
			if (protect == false)
			{
				hP -= 1;
				hitTime = Time.time + 0.12f;
				renderer.material.color = Color.red;
			}
			else if (protect == true)
			{
				print ("hit");
				bounce = true;
				bounceTime = Time.time + 0.5f;				
			}
		}
	}
}
