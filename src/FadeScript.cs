/*
 * Draws a full-screen texture whose alpha climbs each GUI pass. When alpha reaches 0.7 it loads
 * Score if this object is named EndPoint, otherwise GameOver, and deactivates the object.
 */
using UnityEngine;

// This script fades off some texture after dying-->GameOver Scene

public class FadeScript: MonoBehaviour
{
	public Texture2D fadeTexture;
	float alpha;
	float fadeSpeed = 0.2f;
	int drawDepth = -1000;
	int fadeDir = -1;
	
	private void OnGUI() 
	{
        if (alpha >= 0.7)
        {
            if (gameObject.name == "EndPoint")
            {
                Application.LoadLevel("Score");
            }
            else
            {
                Application.LoadLevel("GameOver");
            }
            gameObject.SetActive(false);
        }
		// fadeDir is -1, so the subtraction raises alpha by 0.2 per second of accumulated time.
		alpha -= fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
	}
	
}
