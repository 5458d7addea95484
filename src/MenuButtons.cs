/*
 * Handles every GUITexture button in the menus and the game. Each button object carries its own
 * copy, and the inspector booleans pick which role or roles it plays. Update tests the mouse (held
 * or released) and touches against the object's screen rectangle, then acts for each enabled role:
 * loading scenes, opening store pages, toggling music or sound, or pausing. Pause state lives only
 * in Time.timeScale, flipped by togglePause. Static fields carry the settings and the pause
 * button's object and texture across instances and scenes. The saved "Menu" value written here
 * tells the "Level" scene which mode to start in.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class MenuButtons : MonoBehaviour { 

		public GameObject ForTesting; 
		/// <summary>
		/// Role switches set in the inspector; several may be true on one object, and Update checks
		/// each of them in turn on every frame.
		/// </summary>
		public bool PlayButton ,RetryButton ,CloseButton,PauseUnpauseButton,MusicOnOffButton,MenuMusicOnOffButton,SoundOnOfButton,BackToMenuButton, MenuSettingButton, AutoTargetButton, NextLevelButton, ResumeButton,PauseBackToMenu,RateUsButton,RestartButton,MoreGamesButton, GameLinkButton, SteeringAndButtonButton; 
        /// <summary>
        /// ClickTexture marks the pressed or off state. The toggle roles read their own state by
        /// comparing the current texture with DefaultTexture.
        /// </summary>
        public Texture ClickTexture; 
        private Texture DefaultTexture ; 
        bool paused ; 
        /// <summary>
        /// Per-instance state of the in-game music toggle; unlike Music1 it starts false again in
        /// every new scene.
        /// </summary>
        private bool Music;
		/// <summary>
		/// Static settings shared by all buttons and kept across scene loads: music on, sound on
		/// and auto target on.
		/// </summary>
		public static bool Music1=true;  
		public static bool Sound=true;  
		GameObject MusicObj; 
		public static bool AutoFireFunctionality=true; 
		/// <summary>
		/// Set by the pause button in its Awake so the resume button, a different object, can
		/// restore that button's texture from PauseTexture.
		/// </summary>
		public static GameObject PauseChangeTextureResumeButtonPressed; 
		public GameObject PauseMenu; 
		/// <summary>
		/// HUD objects hidden on pause and shown on resume; each may be left unassigned.
		/// </summary>
		public GameObject ControlForPause; 
		public GameObject FireButtonForPause;
		public GameObject AutoTargetForPause; 
		public GameObject SmokeForPause; 
		public GameObject FlareForePause; 
		public GameObject HealthBarForPause; 
		public GameObject ScoreForPause; 
		public GameObject Loading;
		public GameObject PauseButton; 
		public static Texture PauseTexture; 
	void Awake()
	{
		if (ForTesting!=null)
		{
			ForTesting.gameObject.SetActive(false); 
		}
		if(Loading!=null)
		{
		Loading.SetActive(false);  
		} 
  		// When no object named Music exists, every play and stop call below is skipped.
  		MusicObj=GameObject.Find("Music"); 
		// Read before the music-off branch can swap in ClickTexture, so it keeps the texture the
		// button had in the scene.
		DefaultTexture=gameObject.GetComponent<GUITexture>().texture;
		if(MusicObj!=null)
		{
			// Every button's Awake applies Music1 to the music object, so a choice made in one
			// scene takes effect when the next scene's buttons wake.
			if(Music1==true)
			{ 
				MusicObj.audio.Play();
			} 
			else if(Music1==false)
			{
				if(MusicOnOffButton==true)
				{
					gameObject.GetComponent<GUITexture>().texture= ClickTexture; 
				}
				MusicObj.audio.Stop(); 
			}
		}
		// Only the pause button registers itself and its texture; with two such buttons, whichever
		// wakes last wins.
		if(PauseUnpauseButton ==true&&PauseMenu!=null)
		{
			PauseMenu.gameObject.SetActive(false); 
			PauseChangeTextureResumeButtonPressed=gameObject; 
			PauseTexture=gameObject.GetComponent<GUITexture>().texture;
		}
		 
	}
		void Start () {
				// Ads are started and prefetched only while the saved Menu flag is 0.
				if(PlayerPrefs.GetInt("Menu")==0)
				{ 
				print("YES");
					HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
					Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false); 
					HZVideoAd.fetch ();
					HZInterstitialAd.fetch(); 
				} 
				 // The static flags may have changed in an earlier scene, so the toggle textures
				 // are brought back in line with them here.
				 if(MenuMusicOnOffButton==true) 
				{
					if(Music1==true)
					{
						gameObject.GetComponent<GUITexture>().texture=DefaultTexture;
					}
					else
					{
						gameObject.GetComponent<GUITexture>().texture=ClickTexture;
					}
				}
				 if(SoundOnOfButton ==true) 
				{
					if(Sound==true)
					{
						gameObject.GetComponent<GUITexture>().texture=DefaultTexture;
					}
					else
					{
						gameObject.GetComponent<GUITexture>().texture=ClickTexture;
					}
				}
				// Auto target shows ClickTexture while on, the reverse of the music and sound
				// buttons.
				if(AutoTargetButton==true)
				{
					if(AutoFireFunctionality==false)
					{
						gameObject.GetComponent<GUITexture>().texture=DefaultTexture; 
					}
					else
					{
						gameObject.GetComponent<GUITexture>().texture=ClickTexture; 
					}
				}
		}
	void Update () {
		if(RetryButton ==true) 
		{
				// GetMouseButton is true on every frame the button is held, whereas most other
				// roles wait for GetMouseButtonUp.
				if (Input.GetMouseButton(0)&&guiTexture.HitTest(Input.mousePosition))
				{ 
						if(Loading!=null)
						{ 
						Loading.SetActive(true);  
						} 
						ChangeOpacity(gameObject.GetComponent<GUITexture>()); 
					 	Application.LoadLevel("Level"); 
 				} 
		}
		if(SteeringAndButtonButton==true)
		{
			if (Input.GetMouseButtonUp(0)&&guiTexture.HitTest(Input.mousePosition))
			{ 
					// The texture is the toggle's state: DefaultTexture switches to ClickTexture,
					// and any other texture switches back.
					if((gameObject.GetComponent<GUITexture>().texture==DefaultTexture))
					{
							gameObject.GetComponent<GUITexture>().texture=ClickTexture;  
						GameObject FlatBed;  
						FlatBed=GameObject.Find("Flatbed"); 
					}
					else
					{
						gameObject.GetComponent<GUITexture>().texture=DefaultTexture;  
						GameObject FlatBed;  
						FlatBed=GameObject.Find("Flatbed"); 
					}
			}
		}
		if(GameLinkButton==true)
		{
			if (Input.GetMouseButtonUp(0)&&guiTexture.HitTest(Input.mousePosition))
			{ 
				// The object's name picks which of two store pages opens.
				if((gameObject.name=="Tank Assassin"))
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tank.assassin");
				}
				else
				{
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tank.game");
				}
			}
		}
		if(RestartButton ==true)
		{
			if (Input.GetMouseButton(0)&&guiTexture.HitTest(Input.mousePosition))
			{   
				if(Loading!=null)
				{ 
					Loading.SetActive(true);  
				} 
				ChangeOpacity(gameObject.GetComponent<GUITexture>()); 
				// togglePause flips time and music. timeScale is then forced to 1, so the reloaded
				// level runs whether or not the game was paused.
				paused=togglePause();
				Time.timeScale = 1;  
				if(MusicObj!=null)
				{ 
					MusicObj.audio.Play();
				} 
				Application.LoadLevelAsync("Level");
			} 
		}
		if(PlayButton ==true)
		{
			if (Input.GetMouseButton(0)&&guiTexture.HitTest(Input.mousePosition))
			{ 
				if(Loading!=null)
				{ 
					Loading.SetActive(true);  
				} 
				ChangeOpacity(gameObject.GetComponent<GUITexture>());
					// Menu 1 makes "Level" take its gameplay path and lets MenuCameraOrGame enable
					// the camera rotation behaviour.
					PlayerPrefs.SetInt("Menu",1);
					Application.LoadLevel("SelectLevel");
			} 
		}
	
		if(CloseButton ==true)
		{
			if (Input.GetMouseButton(0)&&guiTexture.HitTest(Input.mousePosition))
			{  
				ChangeOpacity(gameObject.GetComponent<GUITexture>());
				// Saved before quitting so the next launch opens in menu mode.
				PlayerPrefs.SetInt("Menu",0);
				Application.Quit(); 
			} 
		}
		if(RateUsButton ==true)
		{
			if (Input.GetMouseButtonUp(0)&&guiTexture.HitTest(Input.mousePosition))
			{  
				ChangeOpacity(gameObject.GetComponent<GUITexture>());
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.goat.rampage");
			} 
		}
		if(ResumeButton ==true)
		{
			if (Input.GetMouseButton(0)&&guiTexture.HitTest(Input.mousePosition))
			{ 
				// Each button has its own paused flag, so the pause state is read from timeScale.
				if(Time.timeScale>0)
				{ 
					PauseChangeTextureResumeButtonPressed.GetComponent<GUITexture>().texture=PauseTexture; 
					PauseMenu.SetActive(true); 
					paused=togglePause();   	
				} 
				else
				{  
					PauseChangeTextureResumeButtonPressed.GetComponent<GUITexture>().texture=PauseTexture; 
					// The paused branch gives both buttons their normal textures back and shows
					// the pause button and HUD. It then resumes time and music and closes the
					// menu.
					gameObject.GetComponent<GUITexture>().texture=DefaultTexture;
					if(PauseButton!=null)
					{ 
					PauseButton.gameObject.SetActive(true);
					}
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
				paused=togglePause();   
				PauseMenu.SetActive(false); 
					
				}
			} 
		}
	 	// The pause and in-game music roles read touches, acting only in the Began phase, so one
	 	// tap acts once.
	 	foreach (Touch  t in Input.touches) {
			    
				if(PauseUnpauseButton ==true)	 
				{
						if (guiTexture.HitTest (t.position)&& t.phase == TouchPhase.Began) 
						{ 
								if(Time.timeScale>0) 
								{   
 										// At most one ad is shown on pausing: Unity Ads if ready,
 										// else the Heyzap video, else the Heyzap interstitial.
 										if (Advertisement.IsReady()) {
											Advertisement.Show();
										}
										else if (HZVideoAd.isAvailable())
										{
												HZVideoAd.show();  
										}
										else if (HZInterstitialAd.isAvailable())
										{
											HZInterstitialAd.show();   
										}
									print("Pause");  
										gameObject.GetComponent<GUITexture>().texture=ClickTexture; 
										PauseMenu.SetActive(true);  
										// In "Tutorial" the controls stay visible.
										if(Application.loadedLevelName!="Tutorial")
										{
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
											if(PauseButton!=null)
											{ 
											PauseButton.gameObject.SetActive(false);
											}
										}
										paused=togglePause(); 
								} 
								else
								{   
										print("NotPause");   
										 gameObject.GetComponent<GUITexture>().texture=DefaultTexture; 
										if(Application.loadedLevelName!="Tutorial")
										{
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
										}
										paused=togglePause();
										PauseMenu.SetActive(false);
		 						}
						}
				}
				if(MusicOnOffButton ==true)
				{
					if (guiTexture.HitTest (t.position)&& t.phase == TouchPhase.Began) 
					{  
						// Example: entering a scene with Music1 true and Music false, a tap stops
						// the music and sets Music true and Music1 false; the next tap plays it
						// again. If Music1 was already false on entry, the first tap turns music
						// on.
						if(Music==false&&Music1==true)
						{ 
								gameObject.GetComponent<GUITexture>().texture=ClickTexture; 
								Music=true;   
								if(MusicObj!=null)
								{
								MusicObj.audio.Stop(); 
								}
								Music1=false;  
						}
						else
						{  
								gameObject.GetComponent<GUITexture>().texture=DefaultTexture; 
								Music=false;  
							if(MusicObj!=null)
							{
							MusicObj.audio.Play(); 
							}
								Music1=true; 
						}
					
					}
				}
		}
		if(MenuMusicOnOffButton ==true)
		{
			if (Input.GetMouseButtonUp(0)&&guiTexture.HitTest(Input.mousePosition))
			{  
				
				// Only the flag and the texture change here; playback follows Music1 when the next
				// scene's buttons run Awake.
				if(gameObject.GetComponent<GUITexture>().texture==DefaultTexture)
				{
						gameObject.GetComponent<GUITexture>().texture=ClickTexture; 
						Music1=false;  
				}
				else
				{
						gameObject.GetComponent<GUITexture>().texture=DefaultTexture; 
						Music1=true;  
				}
	
			} 
		}
		if(SoundOnOfButton ==true)
		{
			if (Input.GetMouseButtonUp(0)&&guiTexture.HitTest(Input.mousePosition))
			{  
				
				// Same texture-driven toggle as the menu music button, here for the static Sound
				// flag.
				if(gameObject.GetComponent<GUITexture>().texture==DefaultTexture)
				{
						gameObject.GetComponent<GUITexture>().texture=ClickTexture; 
						Sound=false;  
				}
				else
				{
						gameObject.GetComponent<GUITexture>().texture=DefaultTexture; 
						Sound=true;  
				}
	
			} 
		}
		if(BackToMenuButton==true)
		{
			if (Input.GetMouseButtonUp(0)&&guiTexture.HitTest(Input.mousePosition))
			{  
				if(Loading!=null)
				{ 
					Loading.SetActive(true);  
				} 
				ChangeOpacity(gameObject.GetComponent<GUITexture>());  
				// Menu returns to 0 before the loading scene, which writes 0 again and then opens
				// "Level" in menu mode.
				PlayerPrefs.SetInt("Menu",0);
				Application.LoadLevel("Loading");
			} 
		}
		if(PauseBackToMenu==true)
		{
			if (Input.GetMouseButtonUp(0)&&guiTexture.HitTest(Input.mousePosition))
			{   
				ChangeOpacity(gameObject.GetComponent<GUITexture>()); 
				// Called while paused, this puts timeScale back to 1 and restarts music before the
				// scene change.
				paused=togglePause(); 
				Application.LoadLevel("Menu1");
			} 
		}
		if(MenuSettingButton==true)
		{
			if (Input.GetMouseButtonUp(0)&&guiTexture.HitTest(Input.mousePosition))
			{  
					ChangeOpacity(gameObject.GetComponent<GUITexture>());  
					Application.LoadLevel("MenuSetting");
			} 
		}
		if(MoreGamesButton==true)
		{
			if (Input.GetMouseButtonUp(0)&&guiTexture.HitTest(Input.mousePosition))
			{  
					ChangeOpacity(gameObject.GetComponent<GUITexture>());  
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			} 
		}
		
		if(NextLevelButton ==true)
		{
			if (Input.GetMouseButtonUp(0)&&guiTexture.HitTest(Input.mousePosition))
			{   
				if(Loading!=null)
				{ 
					Loading.SetActive(true);  
				} 
				ChangeOpacity(gameObject.GetComponent<GUITexture>());  
			
				// Code after Application.LoadLevel still runs in this call, so the b_Value writes
				// below take effect.
				Application.LoadLevel("SelectLevel"); 
				// Maps RestartLevelName "Stage1" to "Stage8" onto b_Value 1 to 8, so "Stage5"
				// writes 5; any other name leaves b_Value as it was.
				if(PlayerPrefs.GetString("RestartLevelName")=="Stage1")
				{
					PlayerPrefs.SetInt("b_Value",1); 
				}
				if(PlayerPrefs.GetString("RestartLevelName")=="Stage2")
				{
					PlayerPrefs.SetInt("b_Value",2); 
				}
					else if(PlayerPrefs.GetString("RestartLevelName")=="Stage3")
					{
						PlayerPrefs.SetInt("b_Value",3); 
					}
					else if(PlayerPrefs.GetString("RestartLevelName")=="Stage4")
					{
						PlayerPrefs.SetInt("b_Value",4); 
					}
					else if(PlayerPrefs.GetString("RestartLevelName")=="Stage5")
					{
						PlayerPrefs.SetInt("b_Value",5); 
					}
					else if(PlayerPrefs.GetString("RestartLevelName")=="Stage6")
					{
						PlayerPrefs.SetInt("b_Value",6); 
					}
					else if(PlayerPrefs.GetString("RestartLevelName")=="Stage7")
					{
						PlayerPrefs.SetInt("b_Value",7); 
					}
					else if(PlayerPrefs.GetString("RestartLevelName")=="Stage8")
					{
						PlayerPrefs.SetInt("b_Value",8); 
					}
 				if(Loading!=null)
				{
				Loading.SetActive(true);  
				}
			} 
		}
	}
	bool togglePause()
	{
		// Only ever switches between 0 and 1, stopping music on pause and playing it on resume;
		// returns true when it has just paused.
		if(Time.timeScale>0)
		{
			print("Pause"); 
			Time.timeScale = 0;  
			if(MusicObj!=null)
			{
			MusicObj.audio.Stop();
			}
			return true; 
		}
		else
		{   
			print("UnPause"); 
			Time.timeScale = 1;  
			if(MusicObj!=null)
			{
			MusicObj.audio.Play();
			}
			return false; 
		}
	}
	void ChangeOpacity(GUITexture button)
	{
				// Color is a struct, so the edited copy must be written back; alpha 0.2 dims the
				// pressed button.
				Color color=button.guiTexture.color; 
				color.a=.2f;
				button.guiTexture.color=color;   
	}
}
