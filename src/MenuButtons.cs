/*
 * Drives the clickable GUITexture buttons of the menus and levels: inspector flags pick which
 * behaviours an instance runs, and Update polls input each frame and, on a hit, loads a scene,
 * opens a store page, toggles a setting or pauses. Music, sound and auto-fire settings sit in
 * static fields, so every button shares them across scene loads, and Awake and Start read them
 * back to pick textures and start or stop the object named Music. The pause button registers
 * itself statically in Awake so the Resume button can restore its texture, and both pause through
 * togglePause by setting Time.timeScale.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MenuButtons : MonoBehaviour
{
	
		public GameObject ForTesting;
		/// <summary>
		/// Static, so the music setting outlives scene loads and is shared by every button; Awake
		/// starts or stops the music object from it, and both music buttons flip it.
		/// </summary>
		public static bool Music1 = true;
		/// <summary>
		/// Flipped only by the sound button here; Start picks that button's texture from this
		/// value.
		/// </summary>
		public static bool Sound = true;
		/// <summary>
		/// Read in Start to pick the auto-target button's texture: true shows ClickTexture, false
		/// shows DefaultTexture.
		/// </summary>
		public static bool AutoFireFunctionality = true;
		/// <summary>
		/// Inspector flags choosing which behaviours this instance runs in Update; each is checked
		/// on its own, so setting several makes one click do all of them.
		/// </summary>
		public bool PlayButton;
		public bool RetryButton;
		public bool CloseButton;
		public bool PauseUnpauseButton;
		public bool MusicOnOffButton;
		public bool MenuMusicOnOffButton;
		public bool SoundOnOfButton;
		public bool BackToMenuButton;
		public bool MenuSettingButton;
		public bool AutoTargetButton;
		public bool NextLevelButton;
		public bool ResumeButton;
		public bool PauseBackToMenu;
		public bool RateUsButton;
		public bool RestartButton;
		public bool MoreGamesButton;
		public bool GameLinkButton;
		public bool SteeringAndButtonButton;
		public bool GoatGame_AD;
		public bool DogGame_AD;
		/// <summary>
		/// Alternate look for the pressed or switched-off state; the toggle buttons compare their
		/// current texture against DefaultTexture to learn their own state.
		/// </summary>
		public Texture ClickTexture;
		private Texture DefaultTexture;
		/// <summary>
		/// Shared by the buttons, so Resume undoes the pause button's pause; the pause button's
		/// Awake clears it for the new scene. togglePause itself decides from Time.timeScale.
		/// </summary>
		private static bool paused;//Pause state of the game(true - paused, false - unpaused).
		/// <summary>
		/// Starts false on each instance, so after a scene load the first touch on the music button
		/// goes by Music1 alone.
		/// </summary>
		private bool Music;//Checking whether music is on or not.
		private GameObject MusicObj;//GameObject that plays the music.
		/// <summary>
		/// Set by the pause button in Awake so the Resume button, a different instance, can reach
		/// it; PauseTexture holds the texture to put back on it.
		/// </summary>
		public static GameObject PauseChangeTextureResumeButtonPressed;
		public GameObject PauseMenu;
		public GameObject ControlForPause;
		public GameObject FireButtonForPause;
		public GameObject AutoTargetForPause;
		public GameObject SmokeForPause;
		public GameObject FlareForePause;
		public GameObject HealthBarForPause;
		public GameObject ScoreForPause;
		public GameObject Timer;
		public GameObject Loading;
		public static Texture PauseTexture;
		
		// Use this for initialization
		void Awake () 
		{
				if(ForTesting != null)
				{
					ForTesting.gameObject.SetActive(false);
				}
				
				if(Loading != null)
				{
					Loading.SetActive(false);
				}
				
				
				MusicObj = GameObject.Find("Music");//Finding the music GameObject by name and assigning it to a variable.
				// Captured before any swap below, so it keeps the object's original texture for
				// the later comparisons and restores.
				DefaultTexture = gameObject.guiTexture.texture;//Getting reference of the current Texture
				
				if(MusicObj != null)
				{
					// Each time a scene with this script loads, the music object is started or
					// stopped to match the static setting.
					if(Music1 == true)
					{
						MusicObj.audio.Play();
					}
					else
					{
						if(MusicOnOffButton)
						{
							gameObject.guiTexture.texture = ClickTexture;
						}
						MusicObj.audio.Stop();
					}
				}
				
				// Only a pause button that has a PauseMenu registers itself; it hides the menu and
				// clears paused for the new scene.
				if(PauseUnpauseButton)
				{
					if(PauseMenu != null)
					{
						PauseMenu.gameObject.SetActive(false);
						
						PauseChangeTextureResumeButtonPressed=this.gameObject;
						PauseTexture = gameObject.guiTexture.texture;
						paused = false;
					}
				}
				
		}

		void Start()
		{
				// GetInt returns 0 for a missing key, so a first launch, or a return through the
				// close or back-to-menu buttons, sets up the ad services and caches a video and an
				// interstitial; once the play button stores 1 this is skipped.
				if(PlayerPrefs.GetInt("Menu") == 0)
				{
					Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
					
					// Integrate your app with us here
					HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
					
					// Cache some ads ahead of time
					HZVideoAd.fetch("default");
					HZInterstitialAd.fetch("default");
					
				}
				
				// The menu music and sound buttons show ClickTexture when their setting is off, so
				// their texture doubles as the toggle state read in Update.
				if(MenuMusicOnOffButton)
				{
					if(Music1 == true)
					{
						gameObject.guiTexture.texture = DefaultTexture;
					}
					else if(Music1 == false)
					{
						gameObject.guiTexture.texture = ClickTexture;
					}
				}
				
				if(SoundOnOfButton)
				{
					if(Sound == true)
					{
						gameObject.guiTexture.texture = DefaultTexture;
					}
					else if(Sound == false)
					{
						gameObject.guiTexture.texture = ClickTexture;
					}
				}
				
				// Opposite mapping from the music and sound buttons: ClickTexture here means
				// auto-fire is on.
				if(AutoTargetButton)
				{
					if(AutoFireFunctionality == false)
					{
						gameObject.guiTexture.texture = DefaultTexture;
					}
					else if(AutoFireFunctionality == true)
					{
						gameObject.guiTexture.texture = ClickTexture;
					}
					
				}
				
		}
		
		void Update () //Runs once per frame
		{
				
				// GetMouseButton is true on every frame the press lasts, unlike the Down and Up
				// checks used by other buttons, so this block can run on more than one frame.
				if(RetryButton)
				{
						if (Input.GetMouseButton(0) && guiTexture.HitTest(Input.mousePosition)) 
						{
								//TO DISABLE RETRY BUTTON AND SHOW LOADING IN RETRY BUTTON
								if(Loading != null)
								{
									Loading.SetActive(true);
								}
								
								// Dims the button to alpha 0.2 as pressed feedback before the
								// scene changes.
								ChaneOpacity(gameObject.GetComponent<GUITexture>());
								
								
								
								Application.LoadLevel("Level");//Reload the current level
						}
				}
				
				// Only flips between the two textures; nothing in this class reads this button's
				// state.
				if(SteeringAndButtonButton == true)
				{
						if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) 
						{
								if(gameObject.GetComponent<GUITexture>().texture == DefaultTexture)
								{
									gameObject.GetComponent<GUITexture>().texture = ClickTexture;	
								}
								else
								{
									gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
								}
								
								
						}
				}
				
				if(GameLinkButton == true)
				{
						if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
						{
								// The store page opened depends on this object's name: the object
								// named Tank Assassin gets its own page, any other name the second
								// one.
								if(gameObject.name == "Tank Assassin")
								{
									Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tank.assassin");
								}
								else
								{
									Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tank.game.free");
								}
						}
				}
				
				if(RestartButton)
				{
						if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) 
						{
								
								//TO DISABLE RETRY BUTTON AND SHOW LOADING IN RETRY BUTTON
								if(Loading != null)
								{
									Loading.SetActive(true);
								}
								
								ChaneOpacity(gameObject.GetComponent<GUITexture>());
								
								//TO UNPAUSE SCENE
								paused = togglePause();
								//For Alert Dialog Box's current scene
								Time.timeScale = 1; 
							  
								// By here timeScale is 1 whichever branch togglePause took: from a
								// paused game it resumed and returned false; from a running game
								// it paused, stopped the music and returned true, and the line
								// above undid the pause. The music is restarted in both cases.
								if(MusicObj != null)
								{
										MusicObj.audio.Play();
								}
								   
								// Loads asynchronously, unlike the other buttons, which use
								// LoadLevel.
								Application.LoadLevelAsync("Level");

						}
				}
				
				if(PlayButton)
				{
						if (Input.GetMouseButton(0) && guiTexture.HitTest(Input.mousePosition)) 
						{
								// Storing 1 marks that the player has left the main menu: Start
								// then skips ad setup and MenuCameraOrGame enables its behaviour.
								PlayerPrefs.SetInt("Menu",1);
								print("PlayerPrefsValue: "+PlayerPrefs.GetInt("Menu"));
								
								//TO DISABLE PLAY BUTTON AND SHOW LOADING IN PLAY BUTTON
								if(Loading != null)
								{
									Loading.SetActive(true);
								}
								
								ChaneOpacity(gameObject.GetComponent<GUITexture>());
								
								PlayerPrefs.SetInt("Menu",1);
								
								Application.LoadLevel("SelectLevel");//Load the level named SelectLevel

						}
				}	
				
				if(CloseButton)
				{
						if (Input.GetMouseButton(0) && guiTexture.HitTest(Input.mousePosition)) 
						{
								ChaneOpacity(gameObject.GetComponent<GUITexture>());
								// Resetting to 0 makes the next launch set up the ad services
								// again in Start.
								PlayerPrefs.SetInt("Menu",0);
								
								Application.Quit();//Close the game
						}
				}
				
				if(RateUsButton)
				{
						if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
						{
								ChaneOpacity(gameObject.GetComponent<GUITexture>());
								Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
						}
				}
				
				if(GoatGame_AD == true)
				{
						if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
						{
							ChaneOpacity(gameObject.GetComponent<GUITexture>());
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.crazy.goat.sim.rampage.free");
						}
				}
				
				if(DogGame_AD == true)
				{
						if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition))
						{
							ChaneOpacity(gameObject.GetComponent<GUITexture>());
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.police.dog.chase.whistler");
						}
				}

				if(ResumeButton)
				{
						if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) 
						{
								
								// The pause button's state: Resume undoes its pause.
								if(paused == false)
								{
										// Reached when the game is not paused: Resume then shows
										// the pause menu and pauses, like the pause button but
										// without showing an ad or hiding the HUD.
										PauseChangeTextureResumeButtonPressed.GetComponent<GUITexture>().texture = PauseTexture;
										PauseMenu.SetActive(true);
										paused = togglePause();
								}
								
								else if(paused == true)
								{
										
										// The pause button showed ClickTexture while paused, so
										// both branches put back the texture it had in its Awake.
										PauseChangeTextureResumeButtonPressed.GetComponent<GUITexture>().texture = PauseTexture;
										
										gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
										
										// Reactivates the HUD objects the pause button hid; each
										// reference is optional and skipped when unset.
										if(ControlForPause != null)
										{
											ControlForPause.gameObject.SetActive(true);
										}
										
										if(FireButtonForPause != null)
										{
											FireButtonForPause.gameObject.SetActive(true);
										}
										
										if(AutoTargetForPause != null)
										{
											AutoTargetForPause.gameObject.SetActive(true);
										}
										
										if(SmokeForPause != null)
										{
											SmokeForPause.gameObject.SetActive(true);
										}
										
										if(FlareForePause != null)
										{
											FlareForePause.gameObject.SetActive(true);
										}
										
										if(HealthBarForPause != null)
										{
											HealthBarForPause.gameObject.SetActive(true);
										}
										
										if(ScoreForPause != null)
										{
											ScoreForPause.gameObject.SetActive(true);
										}
										
										if(Timer != null)
										{
											Timer.gameObject.SetActive(true);
										}
										
										// With timeScale at 0, togglePause restarts the music,
										// sets timeScale to 1 and returns false; the pause menu is
										// hidden after.
										paused = togglePause();
										PauseMenu.SetActive(false);
								}
						}
				}
				
				// The only button read from touches rather than mouse input; each touch that
				// begins on the button toggles the music once.
				foreach(Touch touch in Input.touches)
				{
						//iPhone/iPad Mobile
						if(MusicOnOffButton)
						{
								if (this.guiTexture.HitTest(touch.position) && touch.phase == TouchPhase.Began) 
								{
										// Example: with Music1 true the music stops and Music1
										// becomes false; the next touch finds Music true, takes
										// the else branch and restarts it.
										if(Music == false && Music1 == true)
										{
												gameObject.GetComponent<GUITexture>().texture = ClickTexture;
												Music = true;
												
												if(MusicObj != null)
												{
														MusicObj.audio.Stop();
												}
												
												Music1 = false;
										}
										else
										{
												gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
												Music = false;
												
												if(MusicObj != null)
												{
														MusicObj.audio.Play();
												}
												
												Music1 = true;
										}
								}
						}
				}
				
				if(MenuMusicOnOffButton)
				{
						// Only Music1 changes here, not the playing music; Awake starts or stops
						// the music object from it on the next scene load.
						if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition))
						{
								// The current texture is the toggle state: DefaultTexture means
								// on, so a click while it shows turns the setting off.
								if(gameObject.GetComponent<GUITexture>().texture == DefaultTexture)
								{
									gameObject.GetComponent<GUITexture>().texture = ClickTexture;
									
									Music1 = false;
								}
								else
								{
									gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
									
									Music1 = true;
								}
						}
				}
				
				if(SoundOnOfButton == true)
				{
						// Same texture-as-state toggle as the menu music button, applied to the
						// Sound setting on mouse release.
						if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition))
						{
								if(gameObject.GetComponent<GUITexture>().texture == DefaultTexture)
								{
									gameObject.GetComponent<GUITexture>().texture = ClickTexture;
									
									Sound = false;
								}
								else
								{
									gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
									
									Sound = true;
								}
						}
				}

				if(BackToMenuButton)
				{

						if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)) 
						{
								//TO DISABLE BACK TO MENU BUTTON AND SHOW LOADING IN BACK TO MENU BUTTON
								if(Loading != null)
								{
									Loading.SetActive(true);
								}
								ChaneOpacity(gameObject.GetComponent<GUITexture>());
								
								PlayerPrefs.SetInt("Menu",0);//Pref - Resume button pressed and get in menu again...
								
								// Menu is cleared before the scene named Level loads, so a Start
								// that reads it there sets up ads again.
								Application.LoadLevel("Level");
						}
				}
				
				if(PauseBackToMenu)
				{
						
						if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)) 
						{
								ChaneOpacity(gameObject.GetComponent<GUITexture>());
								
								// Pressed with the game paused, togglePause sets timeScale back to
								// 1 and restarts the music; Time.timeScale persists across scene
								// loads, so without this the loaded menu would stay frozen.
								paused = togglePause();
								Application.LoadLevel("Menu1");
                       
						}
				}
				
				if(MenuSettingButton)
				{
						if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)) 
						{
								ChaneOpacity(gameObject.GetComponent<GUITexture>());
								
								Application.LoadLevel("MenuSetting");
						}
				}
				
				if(MoreGamesButton)
				{
						if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)) 
						{
								ChaneOpacity(gameObject.GetComponent<GUITexture>());
								
								Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
						}
				}
				
				if(PauseUnpauseButton)
				{
						if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) 
						{
								// Pausing branch: shows at most one ad, trying the ready sources
								// in order and skipping all if none is ready, then opens the pause
								// menu and pauses.
								if(paused == false)
								{
										//AD
										
										if(Advertisement.IsReady())
										{
											// Show with default zone
											Advertisement.Show();
								
										}
										else if (HZVideoAd.isAvailable("default"))
										{
												// This will return true if a video ad is available, false otherwise
												HZVideoAd.show();
										}
										else if (HZInterstitialAd.isAvailable("default"))
										{
												// This will return true if an interstitial ad is available, false otherwise
												HZInterstitialAd.show();
										}
				
										//END
										
										print("Pause");
										// ClickTexture marks the paused look until the unpausing
										// branch or the Resume button restores the original.
										gameObject.GetComponent<GUITexture>().texture = ClickTexture;
										PauseMenu.SetActive(true);
										
										// In the scene named Tutorial the HUD objects stay visible
										// while paused.
										if(Application.loadedLevelName != "Tutorial")
										{
													if(ControlForPause != null)
													{
														ControlForPause.gameObject.SetActive(false);
													}
													
													if(FireButtonForPause != null)
													{
														FireButtonForPause.gameObject.SetActive(false);
													}
													
													if(AutoTargetForPause != null)
													{
														AutoTargetForPause.gameObject.SetActive(false);
													}
													
													if(SmokeForPause != null)
													{
														SmokeForPause.gameObject.SetActive(false);
													}
													
													if(FlareForePause != null)
													{
														FlareForePause.gameObject.SetActive(false);
													}
													
													if(HealthBarForPause != null)
													{
														HealthBarForPause.gameObject.SetActive(false);
													}
													
													if(ScoreForPause != null)
													{
														ScoreForPause.gameObject.SetActive(false);
													}
													
													if(Timer != null)
													{
														Timer.gameObject.SetActive(false);
													}
										}
										
										//TO PAUSE
										paused = togglePause();
								}
					
								else 
								{
										
										// Reached when paused is true; restores the texture and
										// the HUD, then resumes.
										print("NotPause");
										gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
										
										if(Application.loadedLevelName != "Tutorial")
										{
													if(ControlForPause != null)
													{
														ControlForPause.gameObject.SetActive(true);
													}
													
													if(FireButtonForPause != null)
													{
														FireButtonForPause.gameObject.SetActive(true);
													}
													
													if(AutoTargetForPause != null)
													{
														AutoTargetForPause.gameObject.SetActive(true);
													}
													
													if(SmokeForPause != null)
													{
														SmokeForPause.gameObject.SetActive(true);
													}
													
													if(FlareForePause != null)
													{
														FlareForePause.gameObject.SetActive(true);
													}
													
													if(HealthBarForPause != null)
													{
														HealthBarForPause.gameObject.SetActive(true);
													}
													
													if(ScoreForPause != null)
													{
														ScoreForPause.gameObject.SetActive(true);
													}
													
													if(Timer != null)
													{
														Timer.gameObject.SetActive(true);
													}
										}
										
										//TO UNPAUSE
										paused = togglePause();
										// togglePause has already restarted the music and set
										// timeScale to 1 before the menu is hidden.
										PauseMenu.SetActive(false);
								}
								
						}
				}
				
				if(NextLevelButton)
				{
						if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)) 
						{
								//TO DISABLE BACK TO MENU BUTTON AND SHOW LOADING IN NEXT LEVEL BUTTON
								if(Loading != null)
								{
									Loading.SetActive(true);
								}
								
								ChaneOpacity(gameObject.GetComponent<GUITexture>());
								
								Application.LoadLevel("SelectLevel");
						
								// Maps the saved RestartLevelName to b_Value: Stage1 gives 1 up to
								// Stage8 giving 8, so Stage3 stores 3; any other name leaves
								// b_Value unchanged.
								if(PlayerPrefs.GetString("RestartLevelName") == "Stage1")
								{
										PlayerPrefs.SetInt("b_Value",1);
								}
								
								
								if(PlayerPrefs.GetString("RestartLevelName") == "Stage2")
								{
										PlayerPrefs.SetInt("b_Value",2);
								}
								else if(PlayerPrefs.GetString("RestartLevelName") == "Stage3")
								{
										PlayerPrefs.SetInt("b_Value",3);
								}
								else if(PlayerPrefs.GetString("RestartLevelName") == "Stage4")
								{
										PlayerPrefs.SetInt("b_Value",4);
								}
								else if(PlayerPrefs.GetString("RestartLevelName") == "Stage5")
								{
										PlayerPrefs.SetInt("b_Value",5);
								}
								else if(PlayerPrefs.GetString("RestartLevelName") == "Stage6")
								{
										PlayerPrefs.SetInt("b_Value",6);
								}
								else if(PlayerPrefs.GetString("RestartLevelName") == "Stage7")
								{
										PlayerPrefs.SetInt("b_Value",7);
								}
								else if(PlayerPrefs.GetString("RestartLevelName") == "Stage8")
								{
										PlayerPrefs.SetInt("b_Value",8);
								}
								
								if(Loading != null)
								{
									Loading.SetActive(true);
								}
						}
				}
        
		}

		//Pause the game in here
     	bool togglePause()
     	{
					// Any positive scale counts as running, so 0.5 also pauses; resuming always
					// sets 1, not the earlier scale. Callers store the return value in paused.
					if (Time.timeScale > 0f)
				  	{
								print("Pause");
							
							//IF MUSIC IS PLAY THEN PAUSE
							if(MusicObj != null)
							{
									MusicObj.audio.Stop();
							}
							
							Time.timeScale = 0f;
							return true;
				 	}
				   	else
				   	{
								print("UnPause");
								
								//IF MUSIC IS UNPAUSE THEN START PLAYING
								if(MusicObj != null)
								{
									MusicObj.audio.Play();
								}
							
								Time.timeScale = 1f;
								return false;
				  	}
     	}
		
		//IF SOMETHING IS FADING THEN USE THIS
		void ChaneOpacity(GUITexture Obj)
		{
				// Keeps the colour's RGB and sets only alpha to 0.2; nothing in this class raises
				// it again.
				Color temp = Obj.guiTexture.color;
				temp.a =0.2f;
				Obj.guiTexture.color = temp;
		}
		
		
}
