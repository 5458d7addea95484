/*
 * Starts and prefetches ads, sets the Menu flag to 0, then loads "Level" after eight seconds.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class LoadingScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		Time.timeScale=1;  
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false); 
		HZVideoAd.fetch ();
		HZInterstitialAd.fetch(); 
		
		PlayerPrefs.SetInt("Menu",0);
		Invoke("LoadLevel",8);
	}
	
	void LoadLevel()
	{
		Time.timeScale=1;  
		Application.LoadLevel("Level"); 
				}
	
	// Update is called once per frame
	void Update () {
		// Invoke counts scaled time, so timeScale is held at 1 for the delay to elapse.
		Time.timeScale=1; 
	}
}
