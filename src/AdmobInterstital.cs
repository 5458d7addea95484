/*
 * Asks an Android-side ad object to load an interstitial for the stored unit id on Awake, then
 * polls it every frame and shows the ad once it reports loaded; clearing bol_ stops further
 * displays.
 */
using UnityEngine;

[System.Serializable]
public class AdmobInterstital : MonoBehaviour 
{
	[System.NonSerializedAttribute]
	public static string InterUnit_Id  ="ca-app-pub-0000000000000000/0000000000";
	
	[System.NonSerializedAttribute]
	static AdmobInterstital s_Controller;

	[System.NonSerializedAttribute]
	static AndroidJavaObject jo;
	
	[System.NonSerializedAttribute]
	static int iTime;
	public bool bol_=true;
	// Use this for initialization
	public virtual void  Awake (){	
		s_Controller=this;
		jo=new AndroidJavaObject("com.example.googleplayplugin.playads");
		jo.Call("playintads",new object[]{InterUnit_Id});
	}
	
	// Update is called once per frame
	public virtual void  Update (){		
		// The Java load check runs before bol_ is tested, so it is still called every frame after
		// the ad has shown.
		if(jo.Call<bool>("isInterstitialLoaded") && bol_){
			bol_=false;
			jo.Call("displayInterstitial");
		}
	}
}
