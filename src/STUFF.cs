/*
 * An empty component: it has only an empty constructor and an empty Main.
 */
using UnityEngine;


[System.Serializable]
public class STUFF : MonoBehaviour
{
    public STUFF() {}
    public virtual void  Main() {}
}
