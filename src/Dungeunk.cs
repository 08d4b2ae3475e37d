/*
 * Sets up level 7, with no checkpoint handling. It also runs a proximity check every frame that
 * shows a save message by lifting saveText to y 0.5 whenever the player is near any of six ball
 * objects, and sinks it to y 0 otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class Dungeunk : MonoBehaviour
{
    public GameObject playerObj;
    public GameObject ballOne;
    public GameObject ballTwo;
    public GameObject ballThree;
    public GameObject ballFour;
    public GameObject ballFive;
    public GameObject ballSix;
    public GameObject saveText;
    public float oneDist;
    public float twoDist;
    public float threeDist;
    public float fourDist;
    public float fiveDist;
    public float sixDist;

    // Use this for initialization
    public virtual void Start()
    {
        PlayerController.maxHP = 6;
        PlayerController.hP = PlayerController.maxHP;
        Title.levelReached = 7;
        SludgeGun.sludgeFire = true;
        FloorGun.makeFloor = true;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // The six distances are recomputed each frame and kept in public fields, which are only
        // read by the test below.
        oneDist = Vector3.Distance(playerObj.transform.position,ballOne.transform.position);
        twoDist = Vector3.Distance(playerObj.transform.position,ballTwo.transform.position);
        threeDist = Vector3.Distance(playerObj.transform.position,ballThree.transform.position);
        fourDist = Vector3.Distance(playerObj.transform.position,ballFour.transform.position);
        fiveDist = Vector3.Distance(playerObj.transform.position,ballFive.transform.position);
        sixDist = Vector3.Distance(playerObj.transform.position,ballSix.transform.position);
        // The last test, written as not at least 5, means sixDist under 5, so all six balls share
        // a radius of 5. For example, a ball 4.9 away raises the text and one exactly 5 away does
        // not.
        if ((oneDist < 5) || (twoDist < 5) || (threeDist < 5) || (fourDist < 5) || (fiveDist < 5) || !((sixDist >= 5)))
        {
            // Only y changes; the text's x and z keep their scene values.
            var textPosition = saveText.transform.position;
            textPosition.y = 0.5f;
            saveText.transform.position = textPosition;
        }
        else
        {
            var textPosition = saveText.transform.position;
            textPosition.y = 0;
            saveText.transform.position = textPosition;
        }
    }
}
