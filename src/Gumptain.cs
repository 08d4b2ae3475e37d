/*
 * Runs a boss fight: on load it sets the player's health to 9, records level 20 and enables every
 * weapon flag, then each frame it chases the player and fires every three seconds. A lift click
 * stuns it for three seconds, and only during that stun can a "GameController" trigger hurt it.
 * Burst clicks and "MainCamera" triggers hurt it only while Barrier.on is false. At zero health it
 * spawns the exit and destroys itself and its shield.
 */
using UnityEngine;

public class Gumptain : MonoBehaviour {
	
	public GameObject playerObj;
	public bool inControl;
	public float controlTimer;
	public float mass;
	public float hurtTimer;
	public float hP;
	public GameObject turret;
	public GameObject bullet;
	public float shootTimer;
	public GameObject exit;
	public GameObject shploop;
	public Texture2D heart;
	
	public float barDisplay;
	public Texture2D hPBar;
	public Texture2D barFull;
	
	public bool canHit;
	
	public GameObject shield;
	public float dist;
	public object color;
	public float hitTime;

	// Use this for initialization
	void Start () {
		PlayerController.maxHP = 9;
		PlayerController.hP = PlayerController.maxHP;
		
		Title.levelReached = 20;
		
		SludgeGun.sludgeFire = true;
		FloorGun.makeFloor = true;
		Larden.voltGun = true;
		BurstGun.burstOn = true;
		Keep.liftGun = true;
		
		inControl = true;
		
		hP = 40;
		
		// The colour is kept as a boxed object and cast back to Color in Update to end the red hit
		// flash.
		color = renderer.material.color;
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Time.time >= hitTime)
			renderer.material.color = (Color)color;
		
		dist = Vector3.Distance(transform.position, playerObj.transform.position);
		if (dist <= 1)
			print ("swallowed");
		
		if (Barrier.on == true)
			canHit = false;
		else
			canHit = true;
		

		// This is the health fraction for the GUI bar. The divisor 40 matches the starting hP, so
		// 20 hP gives 0.5 and a 100-pixel fill.
		barDisplay = hP / 40;
		
		// Any move past these bounds sends the boss back to the origin.
		if (transform.position.x < -45)
			transform.position = Vector3.zero;
		if (transform.position.x > 45)
			transform.position = Vector3.zero;
		if (transform.position.y < -50)
			transform.position = Vector3.zero;
		if (transform.position.y > 40)
			transform.position = Vector3.zero;
		
		// Once the stun window set in OnMouseDown has passed, control and the heavy 1000 mass
		// return. This also runs on every frame while the boss is not stunned.
		if(Time.time >= controlTimer)
		{
			inControl = true;
			rigidbody.mass = 1000;
		}
		
		if (inControl == true)
		{
			transform.LookAt(playerObj.transform.position);
			transform.position += transform.forward * 1.5f * Time.deltaTime;
		}
		
		if (Time.time >= shootTimer)
		{
			Instantiate(bullet, turret.transform.position, transform.rotation);
			shootTimer = Time.time + 3;
		}
		
		if (hP <= 0)
		{
			Instantiate(shploop,transform.position,Quaternion.identity);
			Instantiate(exit, new Vector3(0, 1.5f, 0), Quaternion.identity);
			Destroy(gameObject);
			Destroy(shield.gameObject);
		}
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
	
	void OnMouseDown ()
	{
		if (PlayerController.lift == true)
		{
			// A damaging GameController hit pushes hurtTimer ten seconds ahead, so lift cannot
			// stun the boss again during that cooldown.
			if (Time.time >= hurtTimer)
			{
				inControl = false;
				controlTimer = Time.time + 3;
				rigidbody.mass = 25;
			}
		}
		
		if (PlayerController.burst == true)
		{
			if (canHit == true)
			{
				// Bursted.recharge is a static timer, so one burst hit blocks any further burst
				// damage for two seconds.
				if (Time.time >= Bursted.recharge)
				{
					hP -= 3;
					Instantiate(shploop,transform.position,Quaternion.identity);
					Bursted.recharge = Time.time + 2;
				}
			}
		}
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "GameController")
		{
			if (Time.time >= hurtTimer)
			{
				if (inControl == false)
				{
					print ("hit");
					hP -= 1;
					hurtTimer = Time.time + 10;
				}
			}
		}
		
		if (other.tag == "MainCamera")
		{
			if (canHit == true)
			{
				print ("hit");
				hP -= 1;
				hitTime = Time.time + 0.12f;
				renderer.material.color = Color.red;
			}
		}
	}
}
