/*
 * Runs the level-16 boss, which walks toward the player at one unit a second. While its shield
 * object exists, clicking it only shows a taunt for 3 seconds. Once the shield is gone, a click
 * with the static burst flag on spawns an effect and an exit, lowers the still object, and removes
 * the boss.
 */
using System;
using UnityEngine;

[Serializable]
public class Gooneral : MonoBehaviour
{
    public GameObject playerObj;
    public GameObject shield;
    public float dist;
    public GameObject shploop;
    public GameObject exit;
    public Texture protect;
    public GameObject taunt;
    public GameObject still;
    public float timer;

    // Use this for initialization
    public virtual void Start()
    {
        PlayerController.maxHP = 8;
        PlayerController.hP = PlayerController.maxHP;
        Title.levelReached = 16;
        SludgeGun.sludgeFire = true;
        FloorGun.makeFloor = true;
        Larden.voltGun = true;
        BurstGun.burstOn = true;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // A destroyed shield tests false, so from then on still is held at y 0.6 every frame.
        if (!shield)
        {
            var stillPosition = still.transform.position;
            stillPosition.y = 0.6f;
            still.transform.position = stillPosition;
        }
        // taunt rests at y 0 except during the 3 seconds after a click on the shielded boss.
        if (!((timer > Time.time)))
        {
            var tauntPosition = taunt.transform.position;
            tauntPosition.y = 0;
            taunt.transform.position = tauntPosition;
        }
        dist = Vector3.Distance(transform.position,playerObj.transform.position);
        transform.LookAt(playerObj.transform.position);
        // forward has length 1, so the boss closes in at one unit a second.
        transform.position = transform.position + transform.forward * Time.deltaTime;
    }

    public virtual void OnGUI()
    {
    }

    public virtual void OnMouseDown()
    {
        if (shield)
        {
            timer = Time.time + 3;
            var tauntPosition = taunt.transform.position;
            tauntPosition.y = 0.6f;
            taunt.transform.position = tauntPosition;
        }
        else if (!shield && (PlayerController.burst == true))
        {
            Instantiate(shploop,transform.position,Quaternion.identity);
            var stillPosition = still.transform.position;
            stillPosition.y = 0;
            still.transform.position = stillPosition;
            // The exit is spawned at a fixed world point, not at the boss.
            Instantiate(exit,new Vector3(- 8.5f,- 55.5f,0),Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
