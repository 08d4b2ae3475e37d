/*
 * Runs the boss fight of the level it marks as level 4. Start refills the player's health, turns
 * on both guns and moves the player to the checkpoint if one is active. Each frame, Update raises
 * the water and its kill volume, and picks a tentacle attack from the player's x position while
 * the player is above y 51. It then moves the five tentacles that are still found by name, and on
 * zero health it clears the arena and spawns the exit. OnTriggerEnter takes the damage, and OnGUI
 * draws the health bar from barDisplay.
 */
using UnityEngine;

public class Sludgier : MonoBehaviour {
	
	public GameObject water;
	public GameObject kill;
	public GameObject playerObj;
	public GameObject bossName;
	public GameObject fTent;
	public GameObject sTent;
	public GameObject tTent;
	public GameObject foTent;
	public GameObject fiTent;
	public float attackTimer;
	/// <summary>
	/// Code of the current tentacle attack: 1 and 2 come from the player's x band and 3 to 5 are
	/// drawn at random. It is static, so every instance of this class shares the same value.
	/// </summary>
	public static int roulette;
	public GameObject exit;
	public static Transform target;
	public GameObject sludge;
	public GameObject splat;
	public bool spawnE;
	public GameObject checkPoint;
	/// <summary>
	/// Starting health, which must match the divisor of 20 used for barDisplay in Update.
	/// </summary>
	public float hP = 20;
	public Texture2D hPBar;
	public Texture2D barFull;
	public float barDisplay;
	/// <summary>
	/// Holds the renderer's starting Color as a boxed object, so Update has to cast it back to
	/// restore the colour after a hit flash.
	/// </summary>
	public object color;
	public float hitTime;
	public GameObject blast;
	
	public void Start () {
		PlayerController.hP = PlayerController.maxHP;
		SludgeGun.sludgeFire = true;
		FloorGun.makeFloor = true;
		Title.levelReached = 4;
		if (Checkpoints.checkPoint == true){
			this.playerObj.transform.position = this.checkPoint.transform.position;
		}
		this.color = this.renderer.material.color;
	}
	
	public void Update () {
		// Keeps the red flash set by OnTriggerEnter until hitTime passes, then puts the saved
		// colour back.
		if (hitTime > Time.time){
			
		}else{
			this.renderer.material.color = (Color)this.color;
		}
		// Fraction of health left for OnGUI; for example, 15 hit points give 15 / 20 = 0.75.
		barDisplay = hP / 20;
		// The water and kill volume rise together in two stages: 0.5 units per second up to y -20,
		// then 2 units per second until they pass y 20.75.
		if (water.transform.position.y < -20){
			water.transform.position = new Vector3(water.transform.position.x, water.transform.position.y + (0.5f * Time.deltaTime), water.transform.position.z);
			kill.transform.position = new Vector3(kill.transform.position.x, kill.transform.position.y + (0.5f * Time.deltaTime), kill.transform.position.z);
		}
		if (water.transform.position.y < -20){
			
		}else{
			if (water.transform.position.y < 20.75f){
				water.transform.position = new Vector3(water.transform.position.x, water.transform.position.y + (2 * Time.deltaTime), water.transform.position.z);
				kill.transform.position = new Vector3(kill.transform.position.x, kill.transform.position.y + (2 * Time.deltaTime), kill.transform.position.z);
			}else{
				
			}
		}
		if (playerObj.transform.position.y > 52){
			Destroy(this.bossName);
		}
		// A new attack is chosen only while the player is above y 51 and the five-second
		// attackTimer has run out.
		if (playerObj.transform.position.y <= 51){
			
		}else{
			if (attackTimer > Time.time){
				
			}else{
				// The x bands are 0.5 to 4.5 for tent 2, 11 to 15 for tent 1, and 4.5 to 11
				// inclusive for the random pick. Outside all three bands the previous roulette
				// value stays.
				if (playerObj.transform.position.x > 0.5f){
					if (playerObj.transform.position.x < 4.5f){
						roulette = 2;
					}else{
						
					}
				}else{
					
				}
				if (playerObj.transform.position.x > 11){
					if (playerObj.transform.position.x < 15){
						roulette = 1;
					}else{
						
					}
				}else{
					
				}
				if (playerObj.transform.position.x >= 4.5f){
					if (playerObj.transform.position.x <= 11){
						// The integer overload of Random.Range excludes its upper bound, so this
						// gives 3, 4 or 5.
						roulette = Random.Range(3,6);
					}else{
						
					}
				}else{
					
				}
				attackTimer = Time.time + 5;
			}
		}
		// When a tent object is no longer found, attackTimer is reset to now, so a new attack is
		// picked on the next frame the player is high enough.
		if (GameObject.Find("Tent 1") != null){
			if (roulette == 1){
				if (fTent.transform.position.x <= 17){
					
				}else{
					fTent.transform.position = new Vector3(fTent.transform.position.x - (8 * Time.deltaTime), fTent.transform.position.y, fTent.transform.position.z);
				}
			}else{
				
			}
		}else{
			attackTimer = Time.time;
		}
		if (GameObject.Find("Tent 2") != null){
			if (roulette == 2){
				if (sTent.transform.position.x >= -1){
					
				}else{
					sTent.transform.position = new Vector3(sTent.transform.position.x + (8 * Time.deltaTime), sTent.transform.position.y, sTent.transform.position.z);
				}
			}else{
				
			}
		}else{
			attackTimer = Time.time;
		}
		if (GameObject.Find("Tent 3") != null){
			if (roulette == 3){
				if (tTent.transform.position.y <= 55.5f){
					
				}else{
					tTent.transform.position = new Vector3(tTent.transform.position.x, tTent.transform.position.y - (8 * Time.deltaTime), tTent.transform.position.z);
				}
			}else{
				
			}
		}else{
			attackTimer = Time.time;
		}
		if (GameObject.Find("Tent 4") != null){
			if (roulette == 4){
				if (foTent.transform.position.y <= 55.5f){
					
				}else{
					foTent.transform.position = new Vector3(foTent.transform.position.x, foTent.transform.position.y - (8 * Time.deltaTime), foTent.transform.position.z);
				}
			}else{
				
			}
		}else{
			attackTimer = Time.time;
		}
		if (GameObject.Find("Tent 5") != null){
			// Tent 5 attacks upward at 20 units per second until it reaches y 48.5, unlike the
			// others, which move 8 units per second toward their limits.
			if (roulette == 5){
				if (fiTent.transform.position.y >= 48.5f){
					
				}else{
					fiTent.transform.position = new Vector3(fiTent.transform.position.x, fiTent.transform.position.y + (20 * Time.deltaTime), fiTent.transform.position.z);
				}
			}else{
				
			}
		}else{
			attackTimer = Time.time;
		}
		// Every frame, each remaining tent is pulled back at 5 units per second from the same
		// limit its attack drives it toward. The attack speed of 8 wins over this pull only while
		// its roulette code is active.
		if (GameObject.Find("Tent 1") != null){
			if (fTent.transform.position.x <= 17){
				fTent.transform.position = new Vector3(fTent.transform.position.x + (5 * Time.deltaTime), fTent.transform.position.y, fTent.transform.position.z);
			}else{
				
			}
		}else{
			
		}
		if (GameObject.Find("Tent 2") != null){
			if (sTent.transform.position.x >= -1){
				sTent.transform.position = new Vector3(sTent.transform.position.x - (5 * Time.deltaTime), sTent.transform.position.y, sTent.transform.position.z);
			}else{
				
			}
		}else{
			
		}
		if (GameObject.Find("Tent 3") != null){
			if (tTent.transform.position.y <= 55.5f){
				tTent.transform.position = new Vector3(tTent.transform.position.x, tTent.transform.position.y + (5 * Time.deltaTime), tTent.transform.position.z);
			}else{
				
			}
		}else{
			
		}
		if (GameObject.Find("Tent 4") != null){
			if (foTent.transform.position.y <= 55.5f){
				foTent.transform.position = new Vector3(foTent.transform.position.x, foTent.transform.position.y + (5 * Time.deltaTime), foTent.transform.position.z);
			}else{
				
			}
		}else{
			
		}
		if (GameObject.Find("Tent 5") != null){
			if (fiTent.transform.position.y >= 48.5f){
				fiTent.transform.position = new Vector3(fiTent.transform.position.x, fiTent.transform.position.y - (5 * Time.deltaTime), fiTent.transform.position.z);
			}else{
				
			}
		}else{
			
		}
		if (hP <= 0){
			// spawnE makes the death sequence run only once.
			if (spawnE){
				
			}else{
				splat.transform.position = new Vector3(splat.transform.position.x, 0.5f, splat.transform.position.z);
				Destroy(GameObject.Find("Tent 1"));
				Destroy(GameObject.Find("Tent 2"));
        		Destroy(GameObject.Find("Tent 3"));
				Destroy(GameObject.Find("Tent 4"));
				Destroy(GameObject.Find("Tent 5"));
        		Instantiate(blast, new Vector3(8,57,0), Quaternion.identity);
				// Destroy takes effect at the end of the frame, so the exit below is still
				// instantiated and spawnE is still set.
				Destroy(this.gameObject);
        		Instantiate(exit, new Vector3(13,53.5f,0), Quaternion.identity);
				spawnE = true;
			}
		}else{
			
		}
	}
	
	public void OnMouseDown () {
		
	}
	
	public void OnTriggerEnter (Collider other) {
		// Only colliders tagged MainCamera do damage: each hit takes one point and flashes the
		// boss red for 0.12 seconds.
		if (other.tag == "MainCamera"){
			hitTime = Time.time + 0.12f;
			this.renderer.material.color = Color.red;
			hP -= 1;
		}
	}
	
	public void OnGUI () {
	    // The empty bar sits at the top right, and the inner group clips the full bar to 200 *
	    // barDisplay pixels; for example, 0.75 shows 150 pixels.
	    GUI.BeginGroup (new Rect (Screen.width - 200, -15, 200, 150));
            GUI.DrawTexture (new Rect (0, 0, 200, 150), hPBar);
	            GUI.BeginGroup (new Rect (0, 0, 200 * barDisplay, 150));
	                    GUI.DrawTexture (new Rect (0, 0, 200, 150), barFull);
	            GUI.EndGroup ();
	    GUI.EndGroup ();
	}
}
