using System;
using UnityEngine;

[Serializable]
public class Checkpoints : MonoBehaviour
{
	public static bool checkPoint;
	// Update is called once per frame
	public virtual void  Update ()
	{
		// This is reapplied every frame so the checkpoint stays 45% opaque.
		Color tint = renderer.material.color;
		tint.a = 0.45f;
		renderer.material.color = tint;
	}
	
	public virtual void  Main ()
	{
	}
}
