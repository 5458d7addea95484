/*
 * Reloads the current scene when a collider tagged Player enters this object's 2D trigger.
 */
using UnityEngine;


namespace UnityStandardAssets.Copy._2D
{
    public class Restarter : MonoBehaviour
    {


        void OnTriggerEnter2D(Collider2D other)
        {
            if (other.tag == "Player")
            {
                Application.LoadLevel(Application.loadedLevelName);
            }
        }
    }
}
