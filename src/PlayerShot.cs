/*
 * A projectile that faces PlayerController.target when one exists, then flies forward on the z = 0
 * plane and expires after 2 seconds. A collision or trigger with anything not tagged Player,
 * Checkpoint or Heal spawns shploop where the shot is and removes the shot.
 */
using UnityEngine;

using Boo.Lang.Runtime;

[System.Serializable]
public class PlayerShot : MonoBehaviour
{
    public Transform target;
    public Vector3 scTarget;
    public float timer;
    public GameObject[] waypoints;
    public int  closest;
    public int  closestDist;
    public GameObject shploop;
    public PlayerShot()
    {

        closestDist = 100;
    }

    public virtual void  Start()
    {
        // This is the expiry time; Update destroys the shot once Time.time reaches it.
        timer = Time.time + 2;

        // Without a target, the shot keeps its spawn rotation and flies that way.
        if (!RuntimeServices.EqualityOperator(PlayerController.target, null))
        {
            scTarget = PlayerController.target;
            transform.LookAt(scTarget);
        }

    }

    public virtual void  Update()
    {
        Vector3 pos = transform.position;
        // Forcing z to 0 before each move keeps the shot on the z = 0 plane even if it drifts off
        // it.
        pos.z = 0;
        transform.position = pos;

        // For example, at 60 fps deltaTime is about 0.0167, so the shot moves about 0.083 units
        // per frame.
        transform.position = transform.position + transform.forward * (5 * Time.deltaTime);
		
		if(timer <= Time.time)
            Destroy(gameObject);
    }

    public virtual void  OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag != "Player" && collision.gameObject.tag != "Checkpoint" && collision.gameObject.tag != "Heal")
        {
            Instantiate(shploop, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }

    public virtual void  OnTriggerEnter(Collider other)
    {
        if (other.tag != "Player" && other.tag != "Checkpoint" && other.tag != "Heal")
        {
            Instantiate(shploop, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }

    public virtual void  Main() {}
}
