/*
 * Fades a full-screen texture in over time and loads the LevelComplete scene once its alpha
 * reaches 0.7.
 */
using UnityEngine;

// This script fades off some texture after complete the game-->LevelComplete Scene

public class FadeScript1 : MonoBehaviour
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
            Application.LoadLevel("LevelComplete");
        }
        // With fadeDir at -1, alpha grows by 0.2 per second, and Clamp01 then keeps it within 0 to
        // 1.
        alpha -= fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
    }

}
