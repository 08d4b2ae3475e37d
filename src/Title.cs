using UnityEngine;

/// <summary>
/// The progress mark that GameOver retries and the intro screens move on, and the demo flag.
/// </summary>
public class Title : MonoBehaviour {
	
	public static int levelReached;
	public static bool isDemo;
}
