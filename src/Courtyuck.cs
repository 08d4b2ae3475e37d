/*
 * Sets up level 3 and shows a text hint about removing platforms while the player stands in a
 * narrow strip of the level.
 */
using System;
using UnityEngine;

[Serializable]
public class Courtyuck : MonoBehaviour
{
    public GameObject checkPoint;
    public GameObject playerObj;
    public GUIStyle myStyle;

    // Use this for initialization
    public virtual void Start()
    {
        // maxHP is not set here, so the refill uses whatever value the static already holds.
        PlayerController.hP = PlayerController.maxHP;
        Title.levelReached = 3;
        SludgeGun.sludgeFire = true;
        if (Checkpoints.checkPoint == true) playerObj.transform.position = checkPoint.transform.position;
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        // The hint shows only while the player's x is from 80 to 83 inclusive. For example, 81.5
        // shows it and 83.1 hides it.
        if (!((playerObj.transform.position.x < 80)))
        {
            if (!((playerObj.transform.position.x > 83))) GUI.Label(new Rect(0, Screen.height / 2, Screen.width, 20), "Remove platforms by clicking them without Floor equipped.", myStyle);
        }
    }
}
