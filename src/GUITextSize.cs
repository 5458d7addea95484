/*
 * Sets this GUIText's font size once at start from the screen size, choosing the ratio by the
 * object's name.
 */
using UnityEngine;

public class GUITextSize : MonoBehaviour {
	float difference;
	// Use this for initialization
	void Start () {
		if (gameObject.name == "Text") {
			// On a 1000-pixel-wide screen, 1000 / 5 / 100 gives 2, so the font is 36.
			difference = Screen.width/5f/100f;
            guiText.fontSize = (int)(18*difference);
		}
        else if (gameObject.name == "Score") 
        {
                difference = Screen.width / 6f / 100f;
                guiText.fontSize = (int)(15 * difference);
        }
        else if (gameObject.name == "TextForHowManyEnemyLeft")
        {
            difference = Screen.width / 5f / 100f;
            guiText.fontSize = (int)(15 * difference);
        }
        else
        {
            difference = Screen.height / 2f / 100f;
            guiText.fontSize = (int)(18 * difference);
        }

        // Runs after the chain above and overrides the height-based size this name first got: a
        // 760-pixel-tall screen gives 4 and font 72.
        if (gameObject.name == "GUITextNotEfficient")
        {
            print("INS");
            difference = Screen.height /3.8f/50;
            guiText.fontSize = (int)(18 * difference);
        }
	}
}
