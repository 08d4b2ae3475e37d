/*
 * Draws three lines of story text with the inspector-assigned myStyle when Title.levelReached is 4
 * or 6. Any other level draws nothing.
 */
using UnityEngine;


[System.Serializable]
public class UnderIntroText : MonoBehaviour
{
    public GUIStyle myStyle;
    public UnderIntroText() {}

    public virtual void  Update()
    {
    }

    public virtual void  OnGUI()
    {
        GUIStyle mySty = new GUIStyle();
        		mySty.fontSize = 18;
		mySty.alignment = TextAnchor.UpperCenter;
		mySty.normal.textColor = Color.white;
		// In Unity, lower GUI depth draws on top, so this text appears above GUI set to a higher
		// depth.
		GUI.depth = 0;

        // The rows sit at 1/2, 1/1.8 and 1/1.6 of the screen height. On a 720-pixel screen that is
        // y = 360, 400 and 450, each 70 pixels from the left.
        if (Title.levelReached == 4)
        {
            GUI.Label(new Rect(70, Screen.height / 2, Screen.width, 20), "Aha!  A sewer!", myStyle);
            GUI.Label(new Rect(70, Screen.height / 1.8f, Screen.width, 20), "It should connect to the dungeon somewhere.", myStyle);
            GUI.Label(new Rect(70, Screen.height / 1.6f, Screen.width, 20), "Sludge spurt now fires a bit quicker!", myStyle);
        }
        if (Title.levelReached == 6)
        {
            GUI.Label(new Rect(70, Screen.height / 2, Screen.width, 20), "Huh?  This isn't the dungeon!", myStyle);
            GUI.Label(new Rect(70, Screen.height / 1.8f, Screen.width, 20), "I had no idea these catacombs existed.", myStyle);
            GUI.Label(new Rect(70, Screen.height / 1.6f, Screen.width, 20), "May as well keep going.", myStyle);
        }
    }

    public virtual void  Main() {}
}
