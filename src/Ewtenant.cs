/*
 * Runs the level-12 boss with 80 HP. It turns toward the player and walks at them, and it fires
 * its weapon from armOn every 3 seconds while within 12 units. It loses 1 HP per hit and flashes
 * red. At zero HP it spawns a blast and an exit and removes itself. OnGUI draws its health bar in
 * the top right.
 */
using System;
using UnityEngine;

[Serializable]
public class Ewtenant : MonoBehaviour
{
    public GameObject playerObj;
    public GameObject weapon;
    public GameObject armOn;
    public GameObject armTw;
    public GameObject armTh;
    public GameObject armFo;
    public float dist;
    public float reload;
    public float hP = 80;
    public GameObject exit;
    public GameObject sludge;
    [NonSerialized]
    public static Transform target;
    public Texture2D heart;
    public float barDisplay;
    public Texture2D hPBar;
    public Texture2D barFull;
    public object color;
    public float hitTime;
    public GameObject blast;

    // Use this for initialization
    public virtual void Start()
    {
        PlayerController.maxHP = 7;
        PlayerController.hP = PlayerController.maxHP;
        Title.levelReached = 12;
        SludgeGun.sludgeFire = true;
        FloorGun.makeFloor = true;
        Larden.voltGun = true;
        // The material's starting colour is kept, boxed as object, so Update can restore it after
        // a red hit flash.
        color = renderer.material.color;
        hP = 80;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Once hitTime has passed, the saved colour replaces the red tint.
        if (!((hitTime > Time.time))) renderer.material.color = (Color) (color);
        // This is the share of 80 HP left. For example, 60 HP gives 0.75.
        barDisplay = hP / (80);
        print(hP);
        dist = Vector3.Distance(playerObj.transform.position,transform.position);
        transform.LookAt(playerObj.transform.position);
        // LookAt has just aimed forward at the player, so this moves 3 units a second toward them.
        transform.position = transform.position + transform.forward * (3) * Time.deltaTime;
        // It fires only when closer than 12 units and past the reload time, then pushes reload 3
        // seconds ahead.
        if (!((dist >= 12)) && !((reload >= Time.time)))
        {
            Instantiate(weapon,armOn.transform.position,transform.rotation);
            reload = (Time.time + 3f);
        }
        if (!((hP > 0)))
        {
            Instantiate(blast,transform.position,Quaternion.identity);
            Instantiate(exit,new Vector3(0,1.5f,0),Quaternion.identity);
            Destroy(gameObject);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if ((other.tag == "MainCamera"))
        {
            // Each hit tints red for 0.12 seconds, and Update turns it back after that.
            hitTime = Time.time + 0.12f;
            renderer.material.color = Color.red;
            hP -= 1;
        }
    }

    public virtual void OnGUI()
    {
        GUI.BeginGroup(new Rect(Screen.width - 200, -15, 200, 150));
        GUI.DrawTexture(new Rect(0, 0, 200, 150), hPBar);
        // The inner group clips the full bar to 200 times barDisplay pixels wide. For example,
        // 0.75 shows 150 pixels.
        GUI.BeginGroup(new Rect(0, 0, 200 * barDisplay, 150));
        GUI.DrawTexture(new Rect(0, 0, 200, 150), barFull);
        GUI.EndGroup();
        GUI.EndGroup();
    }
}
