using UnityEngine;

[System.Serializable]
public class AdmobInterstitial : MonoBehaviour {
	[System.NonSerializedAttribute]
	public static string InterUnit_Id  ="ca-app-pub-0000000000000000/0000000000";
	
	[System.NonSerializedAttribute]
	static AdmobInterstitial  s_Controller;

	[System.NonSerializedAttribute]
	static AndroidJavaObject jo;
	
	[System.NonSerializedAttribute]
	static int iTime;
	public bool bol_=true;
	// Use this for initialization
	public virtual void  Awake (){	
		// An ad is requested only while the saved Menu setting is zero.
		if(PlayerPrefs.GetInt("Menu")==0)
		{
			s_Controller=this;
			jo=new AndroidJavaObject("com.example.googleplayplugin.playads");
			jo.Call("playintads",new object[]{InterUnit_Id});
		}
	}
	
	// Update is called once per frame
	public virtual void  Update (){		
		// jo is only created when Menu was zero during an Awake, so Menu turning zero later finds none.
		if(PlayerPrefs.GetInt("Menu")==0&&jo!=null)
		{
			if(jo.Call<bool>("isInterstitialLoaded") && bol_){
				// Cleared first so the interstitial is displayed at most once while loading is
				// polled each frame.
				bol_=false;
				jo.Call("displayInterstitial");
			}	
		}
	}
}
