/*
 * Sets up the "Level" scene in one of two modes, chosen by the saved "Menu" preference. Awake
 * hides the temporary camera and looks up the objects named Capsule, MultipurposeCameraRig and
 * TempGoat. Start then takes one of two paths. With Menu 0 it shows the menu GUI, the TempGoat
 * object and the temporary camera, and hides the player, its rig and the HUD. Otherwise it hides
 * the menu, shows the HUD, zeroes the score and moves the player and rig to a start point picked
 * by "LevelSelected". Update goes back to level selection on Escape.
 */
using UnityEngine;
public class LevelTransformationScript : MonoBehaviour {
	
	/// <summary>
	/// Found by name in Awake; hidden in menu mode and moved to the chosen level's start point in
	/// gameplay mode.
	/// </summary>
	GameObject Goat;
	GameObject GoatCamera;
	/// <summary>
	/// Hidden in Awake and shown again only on the menu-mode path of Start.
	/// </summary>
	public GameObject TempCamera;
	public GameObject MenuGUI; 
	public GameObject PauseMenu;
		/// <summary>
		/// HUD objects, each optional and null-checked: hidden in menu mode and shown in gameplay
		/// mode.
		/// </summary>
		public GameObject ControlForPause; 
		public GameObject FireButtonForPause;
		public GameObject AutoTargetForPause; 
		public GameObject SmokeForPause; 
		public GameObject FlareForePause; 
		public GameObject HealthBarForPause; 
		public GameObject ScoreForPause; 
		public GameObject Loading;
	public static bool RunAdd=true; 
	GameObject TempGoat; 
	// Use this for initialization

	void Awake()
	{
	print(this.gameObject.name); 
	if(TempCamera!=null)
	{ 
		TempCamera.SetActive(false);
	}

	 
		// GameObject.Find returns only active objects, so these lookups run in Awake, before Start
		// deactivates any of them.
		Goat = GameObject.Find ("Capsule"); 
		
		GoatCamera = GameObject.Find ("MultipurposeCameraRig");
		
		TempGoat = GameObject.Find ("TempGoat"); 
	}
	void Start () {
		// Time.timeScale is global and survives scene loads, so a "Level" reloaded while paused at
		// 0 would stay frozen without this reset.
		if(Application.loadedLevelName=="Level"&&Time.timeScale<=0)
		{ 
			Time.timeScale=1;
		}
		// A missing key reads as 0, so a first run opens in menu mode. The play button writes 1,
		// and the loading scene and the close and back-to-menu buttons write 0.
		if (PlayerPrefs.GetInt("Menu")==0)
				{
			
			
					TempGoat.SetActive(true);
					MenuGUI.SetActive(true);
					Goat.transform.gameObject.SetActive(false); 
			GoatCamera.transform.gameObject.SetActive(false); 
			TempCamera.SetActive(true); 
			PlayerPrefs.SetInt("Menu",0);
					if(ControlForPause!=null)
					{
				ControlForPause.gameObject.SetActive(false); 
					}
					if(FireButtonForPause!=null)
					{
				FireButtonForPause.gameObject.SetActive(false);
					}
					if(AutoTargetForPause!=null)
					{
				AutoTargetForPause.gameObject.SetActive(false); 
					}
					if(SmokeForPause!=null)
					{
				SmokeForPause.gameObject.SetActive(false); 
					}
					if(FlareForePause!=null)
					{
				FlareForePause.gameObject.SetActive(false); 
					}
					if(HealthBarForPause!=null)
					{
				HealthBarForPause.gameObject.SetActive(false); 
					}
					if(ScoreForPause!=null)
					{
				ScoreForPause.gameObject.SetActive(false); 
					}
				}
				else
				{
					TempGoat.SetActive(false); 
					// HowMuchScore is reached through the class name, so it is static and is
					// zeroed here at each gameplay start.
					CoinCollection.HowMuchScore=0; 
					MenuGUI.SetActive(false); 
					if(ControlForPause!=null)
					{
				ControlForPause.gameObject.SetActive(true); 
					}
					if(FireButtonForPause!=null)
					{
				FireButtonForPause.gameObject.SetActive(true);
					}
					if(AutoTargetForPause!=null)
					{
				AutoTargetForPause.gameObject.SetActive(true); 
					}
					if(SmokeForPause!=null)
					{
				SmokeForPause.gameObject.SetActive(true); 
					}
					if(FlareForePause!=null)
					{
				FlareForePause.gameObject.SetActive(true); 
					}
					if(HealthBarForPause!=null)
					{
				HealthBarForPause.gameObject.SetActive(true); 
					}
					if(ScoreForPause!=null)
					{
				ScoreForPause.gameObject.SetActive(true); 
					}

					// Each branch puts the rig at the goat's x and z but lower; for level 3 the
					// goat's y is 0.9 and the rig's is -0.08, 0.98 below. A value outside 1–7
					// leaves both where the scene placed them.
					if(PlayerPrefs.GetInt("LevelSelected")==1)
					{
						Vector3 TempGoatVector = new Vector3(229.4f ,0.9f, 157.7f);
						Vector3 TempGoatCameraVector = new Vector3(229.4f ,-0.08f, 157.7f); 
						Goat.transform.position=TempGoatVector; 
						GoatCamera.transform.position=TempGoatCameraVector; 

					}
					else if(PlayerPrefs.GetInt("LevelSelected")==2)
					{
						Vector3 TempGoatVector = new Vector3(229.4f ,0.9f, 157.7f);
						Vector3 TempGoatCameraVector = new Vector3(229.4f ,-0.08f, 157.7f); 
						Goat.transform.position=TempGoatVector; 
						GoatCamera.transform.position=TempGoatCameraVector; 
					}
					else if(PlayerPrefs.GetInt("LevelSelected")==3)
					{
						Vector3 TempGoatVector = new Vector3(328.9f ,0.9f, 234.9f);
						Vector3 TempGoatCameraVector = new Vector3(328.9f ,-0.08f, 234.9f); 
						Goat.transform.position=TempGoatVector; 
						GoatCamera.transform.position=TempGoatCameraVector; 
					}
					else if(PlayerPrefs.GetInt("LevelSelected")==4)
					{
						Vector3 TempGoatVector = new Vector3(329.4f, 0.9f, 281); 
						Vector3 GoatCameraVector= new Vector3 (329.4f,-0.10f,281);  
						Goat.transform.position=TempGoatVector; 
						GoatCamera.transform.position=GoatCameraVector; 
					}
					else if(PlayerPrefs.GetInt("LevelSelected")==5)
					{
						Vector3 TempGoatVector = new Vector3(147.5f, 0.9f, 268.58f);  
						Vector3 TempGoatCameraVector = new Vector3(147.5f ,-0.10f, 268.58f);  
						Goat.transform.position=TempGoatVector; 
						GoatCamera.transform.position=TempGoatCameraVector; 
					}
					else if(PlayerPrefs.GetInt("LevelSelected")==6)
					{
						Vector3 TempGoatVector = new Vector3(234,0.9f, 227);  
						Vector3 TempGoatCameraVector = new Vector3(234 ,-0.10f, 227);  
						Goat.transform.position=TempGoatVector; 
						GoatCamera.transform.position=TempGoatCameraVector; 
					}
					else if(PlayerPrefs.GetInt("LevelSelected")==7)
					{
						Vector3 TempGoatVector = new Vector3(210.5f,0.9f, 90.5f);  
						Vector3 TempGoatCameraVector = new Vector3(210.5f ,-0.10f, 90.5f);  
						Goat.transform.position=TempGoatVector; 
						GoatCamera.transform.position=TempGoatCameraVector; 
					}
			}
	}
	
	// Update is called once per frame
	void Update () {
		// Escape is also the Android back key.
		if(Input.GetKey(KeyCode.Escape))
		{ 
		Application.LoadLevel("SelectLevel");  
					}
	}
}
