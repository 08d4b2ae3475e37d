using UnityEngine;

/// <summary>
/// Throne room state: checkSix lets the final boss's tentacle follow the player.
/// </summary>
public class ThroneRoom : MonoBehaviour {
	
	public static bool checkSix;
}
