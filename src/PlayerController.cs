using UnityEngine;

/// <summary>
/// The player's shared state: health, the death fade and the equipped spurt, read by the stages,
/// the enemies and the bosses.
/// </summary>
public class PlayerController : MonoBehaviour {
	
	public static int hP;
	public static int maxHP;
	public static float alpha;
	public static Vector3 target;
	public static bool sludge;
	public static bool floor;
	public static bool cleared;
	public static bool deathPause;
	public static bool nova;
	public static bool volt;
	public static bool burst;
	public static bool lift;
	public static bool canMove;
}
