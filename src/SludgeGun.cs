/*
 * A pickup that, on collision with the Player, sets the shared sludgeFire flag, moves itself far
 * below the level and plays pickUp. For five seconds after that, Update lifts gunText to y = 0.7,
 * and otherwise keeps it at y = 0.
 */
using UnityEngine;


[System.Serializable]
public class SludgeGun : MonoBehaviour
{
    public GameObject sludgeGun;
    public GameObject gunText;
    public float timer;
    [System.NonSerializedAttribute()]
    public static bool sludgeFire;
    public AudioClip pickUp;
    public SludgeGun() {}
    static SludgeGun() {}

    public virtual void  Update()
    {
        if (Time.time < timer)
        {
            Vector3 v = gunText.transform.position;
            v.y = 0.7f;
            gunText.transform.position = v;
        }
        else
        {
            Vector3 v = gunText.transform.position;
            v.y = 0;
            gunText.transform.position = v;
        }
    }

    public virtual void  OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            sludgeFire = true;
            Vector3 v = transform.position;
            // Moving the pickup away instead of destroying it keeps Update running for the text
            // timer.
            v.y = -300;
            transform.position = v;
            timer = Time.time + 5;
            audio.clip = pickUp;
            audio.Play();
        }
    }

    public virtual void  Main() {}
}
