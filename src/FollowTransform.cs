/*
 * Moves this object to a target's position every frame and, when faceForward is set, also matches
 * its facing.
 */
using UnityEngine;


[System.Serializable]
public class FollowTransform : MonoBehaviour
{
    public Transform targetTransform;
    public bool  faceForward;
    private Transform thisTransform;
    public FollowTransform() {}

    public virtual void  Start()
    {
        // Update uses this cached reference, so it depends on Start having run first.
        thisTransform = transform;
    }

    public virtual void  Update()
    {
        thisTransform.position = targetTransform.position;

        if (faceForward)
            thisTransform.forward = targetTransform.forward;
    }

    public virtual void  Main() {}
}
