/*
 * Drives the main menu scene. Start finds or creates the DataManager, copies the texts of the
 * language prefab picked by its languageDataIndex into the cs fields, writes them into the tk2d
 * labels, and applies the stored quality, music, effect, GFX and leaderboard settings. Each frame,
 * Update pulses one sprite's color, spins the ring, rescales the background to the camera and maps
 * Escape to a back or exit action. It also runs the panel slide named by StatusButton. Slide
 * buttons only set StatusButton, currStatusButton and Velosity, while toggle buttons flip a
 * DataManager setting and then refresh the matching label.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Cloud.Analytics;


public class MenuScene : MonoBehaviour {

    /// <summary>
    /// Level indexes passed to QualitySettings.SetQualityLevel; ButtonClick_Quality flips iQuality
    /// between these two.
    /// </summary>
    private const int QUALITY_LOW_INT = 7;
    private const int QUALITY_HI_INT = 8;
    
    /// <summary>
    /// Values for StatusButton and currStatusButton. DEFAULT_STATUS means no slide is running; each
    /// other value picks one case of the slide switch in Update.
    /// </summary>
    private const int DEFAULT_STATUS = 0; 
    private const int START_GAME_BUTTON = 1;
    private const int OPTIONS_BUTTON = 2;
	private const int BACK_BUTTON = 3;
	private const int OPTIONS_GFX_BUTTON = 4;
	private const int BACK_GFX_BUTTON = 5;
	private const int CLOUD_BUTTON = 6;
	private const int BACK_CLOUD_BUTTON = 7;

    /// <summary>
    /// Starting speed, in units per frame, for every slide triggered by a button, and the least
    /// speed of the panel that arrives.
    /// </summary>
    private const float MaxVelosity = 0.15f;

	public GameObject FadeCameraPrefab; 
	public string csSTART_GAME;
	public string csOPTIONS;
	public string csLANG;
	public string csABOUT;
	public string csEXIT_GAME;
	public string csBACK;
	public string csMUSIC_ON;
	public string csSOUND_ON;
	public string csMUSIC_OFF;
	public string csSOUND_OFF;
	public string csBUY_GAME;
	public string csCLOUD;
	public string csCLOUD_LOAD;
	public string csCLOUD_SAVE;
	public string csPROGRAMMING;
	public string csPROGRAMMING_AUTOR;
	public string csART;
	public string csART_AUTOR;
	public string csSOUND_FX;
	public string csMUSIC;
	public string csISSUES;
	public string csQUALITY_HI;
	public string csQUALITY_LOW;
	public string csEffectSlowMode;
	public string csLABEL_Leaderboards;
	public string csLABEL_Achievements;
	public string csOPTIONS_GFX;
	public string csGFX_Smoke; 	
	public string csGFX_LeavesParticle;	
	public string csGFX_HeatWave;
	public string csGFX_ExplosionSprites;
	public string csGFX_ExplosionParticle;
	public string csCHEATS_ON_OFF;
	public tk2dTextMesh labelStartGame;
	public tk2dTextMesh labelOptions;
	public tk2dTextMesh labelOptionsGFX;
	public tk2dTextMesh labelLang;
	public tk2dTextMesh labelAbout;
	public tk2dTextMesh labelExitGame;
	public tk2dTextMesh labelBack;
	public tk2dTextMesh labelMusic;
	public tk2dTextMesh labelSound;
	public tk2dTextMesh labelBuyGame;
	public tk2dTextMesh labelProgramming;
	public tk2dTextMesh labelProgrammingAutor;
	public tk2dTextMesh labelArt;
	public tk2dTextMesh labelArtAutor;
	public tk2dTextMesh labelSoundFx;
	public tk2dTextMesh labelIssues;
	public tk2dTextMesh labelMusicFx;
	public tk2dTextMesh labelQuality;
	public tk2dTextMesh labelEffectSlowMode;
	public tk2dTextMesh labelGPS;
	public tk2dTextMesh label_GFX_Smoke; 	
	public tk2dTextMesh label_GFX_LeavesParticle;	
	public tk2dTextMesh label_GFX_ExplosionSprites;
	public tk2dTextMesh label_GFX_ExplosionParticle;
	public tk2dTextMesh labelBackGFX; 	
	public tk2dTextMesh labelCloud;	
	public tk2dTextMesh labelCloudLoad;
	public tk2dTextMesh labelCloudSave;
	public tk2dTextMesh labelBackCloud;	

	/// <summary>
	/// Instantiated in Start only when no object tagged DataManager already exists in the scene.
	/// </summary>
	public GameObject DataManagerPrefab; 
	private DataManager dataManager;
	public int iQuality = QUALITY_HI_INT;

	public GameObject QualityObject;

	private Transform myTransform; 
    /// <summary>
    /// Indexed by dataManager.languageDataIndex; each entry must carry a MenuSceneLanguage
    /// component.
    /// </summary>
    public GameObject[] LanguageDataPrefab;

	public GameObject ButtonExitObject; 
	public GameObject GPSObject; 

	public GameObject ButtonWWWObject;
	public GameObject ButtonCloud;
	public tk2dSprite spriteButtonDZ3;

    public AudioClip SOUND_BUTTON;
	/// <summary>
	/// Pulse state for spriteButtonDZ3: t runs from 0 to 1 over duration seconds, then pulselow
	/// flips, so the color swings between white and gray every 0.4 s.
	/// </summary>
	private Color startColor = Color.white;
	private Color endColor = new Color(0.76f, 0.76f, 0.76f);
	private float duration = 0.4f;
	private float t = 0.0f;
	private bool pulselow = false;

	private tk2dSprite spriteRing;

	/// <summary>
	/// Ring angle in degrees, lowered 0.5 per frame; at 60 frames per second a full turn takes 720
	/// frames, or 12 s.
	/// </summary>
	private float angleI = 360.0f;

	/// <summary>
	/// StatusButton is the slide now running and drops back to DEFAULT_STATUS when it ends.
	/// currStatusButton keeps the last slide started, so Escape can tell which panel is on screen.
	/// </summary>
	private int StatusButton; 
	private int currStatusButton; 

	/// <summary>
	/// Changes by Acceleration each frame: it grows while the first panel leaves and shrinks, down to
	/// MaxVelosity, while the second arrives.
	/// </summary>
	private float Velosity; 
	private float Acceleration = 0.01f; 

	private GameObject optionsMenu, optionsGFX, optionsCloud; 

	public  tk2dSprite bg;

	/// <summary>
	/// Taken from the main camera in Start; element 1 is the source that Start and
	/// ButtonClick_Music play or stop.
	/// </summary>
	private AudioSource[] audioSourceArray; 

	private GameObject Buy_Button;
	private GameObject About;

	public GameObject objEffectSlowMode;

	/// <summary>
	/// Store address that ButtonClick_DZ3 logs to analytics and then opens.
	/// </summary>
	public static string DZ3_ITUNES_LINK = "https://play.google.com/store/apps/details?id=APP_ID_PLACEHOLDER";

	void initLanguage() {
		
        // Throws if languageDataIndex is outside LanguageDataPrefab, so the DataManager must hold
        // a valid index when the menu starts.
        GameObject objFindLanguages = LanguageDataPrefab[dataManager.languageDataIndex];
        MenuSceneLanguage scriptLanguages = objFindLanguages.GetComponent<MenuSceneLanguage>();

        csLABEL_Leaderboards = scriptLanguages.csLABEL_Leaderboards;
        csLABEL_Achievements = scriptLanguages.csLABEL_Achievements;
        
        csSTART_GAME = scriptLanguages.csSTART_GAME;
        csOPTIONS = scriptLanguages.csOPTIONS;
        csLANG = scriptLanguages.csLANG;
        csABOUT = scriptLanguages.csABOUT;
        csEXIT_GAME = scriptLanguages.csEXIT_GAME;
        csBACK = scriptLanguages.csBACK;
        csMUSIC_ON = scriptLanguages.csMUSIC_ON;
        csSOUND_ON = scriptLanguages.csSOUND_ON;
        csMUSIC_OFF = scriptLanguages.csMUSIC_OFF;
        csSOUND_OFF = scriptLanguages.csSOUND_OFF;
        csBUY_GAME = scriptLanguages.csBUY_GAME;
        csPROGRAMMING = scriptLanguages.csPROGRAMMING;
        csART = scriptLanguages.csART;
        csART_AUTOR = scriptLanguages.csART_AUTOR;
        csSOUND_FX = scriptLanguages.csSOUND_FX;
        csMUSIC = scriptLanguages.csMUSIC;
        csISSUES = scriptLanguages.csISSUES;  
        csQUALITY_HI = scriptLanguages.csQUALITY_HI;  
        csQUALITY_LOW = scriptLanguages.csQUALITY_LOW;  
        csPROGRAMMING_AUTOR = scriptLanguages.csPROGRAMMING_AUTOR;     
        csEffectSlowMode = scriptLanguages.csEffectSlowMode;

		csOPTIONS_GFX = scriptLanguages.csOPTIONS_GFX;
		csGFX_Smoke = scriptLanguages.csGFX_Smoke; 	
		csGFX_LeavesParticle = scriptLanguages.csGFX_LeavesParticle;	
		csGFX_HeatWave = scriptLanguages.csGFX_HeatWave;
		csGFX_ExplosionSprites = scriptLanguages.csGFX_ExplosionSprites;
		csGFX_ExplosionParticle = scriptLanguages.csGFX_ExplosionParticle;

		csCLOUD = scriptLanguages.csCLOUD;  
		csCLOUD_LOAD = scriptLanguages.csCLOUD_LOAD;  
		csCLOUD_SAVE = scriptLanguages.csCLOUD_SAVE;  
		csCHEATS_ON_OFF = scriptLanguages.csCHEATS_ON_OFF;  
    }

    /// <summary>
    /// myTransform is the main menu panel that the slides move. Update moves panels by a fixed
    /// amount per frame, so the 60 frames-per-second target also sets how long a slide takes.
    /// </summary>
    void Awake() {
        myTransform = transform;
        Application.targetFrameRate = 60;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

	// Use this for initialization
	void Start () {

		// Allows autorotation between the two landscape orientations only.
		Screen.orientation = ScreenOrientation.AutoRotation;
		Screen.autorotateToLandscapeLeft = true;
		Screen.autorotateToLandscapeRight = true;
		Screen.autorotateToPortrait= false; 
		Screen.autorotateToPortraitUpsideDown = false; 

		// Both status fields start at DEFAULT_STATUS, so no slide runs and Escape goes to
		// ButtonClick_ExitGame.
		StatusButton = DEFAULT_STATUS;
	    currStatusButton = DEFAULT_STATUS;
		Velosity = MaxVelosity;
		Velosity = 0.5f;

		// These objects are looked up by name or tag. If one is absent from the scene, the later
		// GetComponent or transform calls on it throw NullReferenceException.
		spriteRing = GameObject.Find("Ring").GetComponent<tk2dSprite>();
		
		optionsMenu = GameObject.Find("OptionsMenu");
		optionsGFX = GameObject.Find("OptionsGFX");
		optionsCloud = GameObject.Find("OptionsCloud");

		About = GameObject.FindGameObjectWithTag("About");
		Buy_Button = GameObject.Find("Buy_Button");

        // Reuses a DataManager already in the scene; otherwise it builds one from the prefab. If
        // both fail, the error branch logs and pauses the editor with Debug.Break.
        GameObject dmObj = GameObject.FindGameObjectWithTag("DataManager");
         if (dmObj == null) {
            dmObj = Instantiate(DataManagerPrefab, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        }
        if (dmObj != null) {
            dataManager = dmObj.GetComponent<DataManager>();
        } else {
            Debug.Log("ERROR: Dont create DataManager Object!");
            Debug.Break();
        }

		// Must come after dataManager is set, because it reads languageDataIndex, and before the
		// labels below are filled from the cs fields.
		initLanguage();

		labelGPS.text = csLABEL_Leaderboards + "/" + csLABEL_Achievements;
		labelGPS.Commit();

		labelStartGame.text = csSTART_GAME;
		labelStartGame.Commit();
		
		labelOptions.text =  csOPTIONS;
		labelOptions.Commit();

		labelAbout.text =  csABOUT;
		labelAbout.Commit();

		labelExitGame.text =  csEXIT_GAME;
		labelExitGame.Commit();

		labelBack.text =  csBACK;
		labelBack.Commit();

		labelBuyGame.text =  csBUY_GAME;
		labelBuyGame.Commit();

		labelProgramming.text =  csPROGRAMMING;
		labelProgramming.Commit();

		labelArt.text =  csART;
		labelArt.Commit();

		labelSoundFx.text =  csSOUND_FX;
		labelSoundFx.Commit();

		labelMusicFx.text =  csMUSIC;
		labelMusicFx.Commit();

		labelIssues.text =  csISSUES;
		labelIssues.Commit();

		labelProgrammingAutor.text =  csPROGRAMMING_AUTOR;
		labelProgrammingAutor.Commit();

		labelArtAutor.text =  csART_AUTOR;
		labelArtAutor.Commit();

		labelLang.text =  csLANG;
		labelLang.Commit();

		labelEffectSlowMode.text =  csEffectSlowMode;
		labelEffectSlowMode.Commit();


		labelOptionsGFX.text =  csOPTIONS_GFX;
		labelOptionsGFX.Commit();

		label_GFX_Smoke.text =  csGFX_Smoke;
		label_GFX_Smoke.Commit();

		label_GFX_LeavesParticle.text =  csGFX_LeavesParticle;
		label_GFX_LeavesParticle.Commit();

		label_GFX_ExplosionSprites.text =  csGFX_ExplosionSprites;
		label_GFX_ExplosionSprites.Commit();

		label_GFX_ExplosionParticle.text =  csGFX_ExplosionParticle;
		label_GFX_ExplosionParticle.Commit();

		labelBackGFX.text =  csBACK;
		labelBackGFX.Commit();

		labelCloud.text =  csCLOUD;
		labelCloud.Commit();

		labelCloudLoad.text =  csCLOUD_LOAD;
		labelCloudLoad.Commit();

		labelCloudSave.text =  csCLOUD_SAVE;
		labelCloudSave.Commit();

		labelBackCloud.text =  csBACK;
		labelBackCloud.Commit();
	
		// The cloud panel and button start hidden and are shown only when the DataManager reports
		// a connection.
		optionsCloud.SetActive(false);
		ButtonCloud.SetActive(false);

		if (dataManager.isConnected()) {
			optionsCloud.SetActive(true);
			ButtonCloud.SetActive(true);
		}

		// The stored isHD flag picks the quality level. Passing true to SetQualityLevel also
		// applies the expensive settings changes.
		if (dataManager.isHD) {
			iQuality =  QUALITY_HI_INT;
			labelQuality.text = csQUALITY_HI;
		} else {
			iQuality =  QUALITY_LOW_INT;
			labelQuality.text = csQUALITY_LOW;
		}
		labelQuality.Commit();

		QualitySettings.SetQualityLevel(iQuality, true);

		// Needs at least two AudioSources on the main camera, or the index 1 access throws.
		audioSourceArray = Camera.main.GetComponents<AudioSource>();

		if (!dataManager.isMusic) {
			audioSourceArray[1].Stop();
		} else {
			audioSourceArray[1].Play();
		}

		// orthographicSize is half the view height, and multiplying by aspect gives half the
		// width. For example, with size 5 and aspect 16/9, the width is about 8.89 and the x scale
		// about 5.93, with y scale 5.
		float minScreenSize = Camera.main.orthographicSize;
		float maxScreenSize = minScreenSize * Camera.main.aspect;

		bg.scale = new Vector3 (maxScreenSize / 1.5f, minScreenSize, Camera.main.orthographicSize);

		bg.gameObject.isStatic = true;

		GameObject plateRing = GameObject.Find("PlateRing");
		plateRing.isStatic = true;

		// Labels reflect the loaded settings before saving, so the file written matches what the
		// menu shows.
		SetMusicSoundLabel();
		dataManager.SaveUserData();

		Check_EffectSlowMode();
		Check_GFX();

		Check_GPS();

		if (dataManager.isConnected()) {
			dataManager.SetEStartUp(1);
		}
	}

	// Update is called once per frame
	void Update () {

		// Color.Lerp clamps t, so the small overshoot past 1 before the reset does not overshoot
		// the color.
		t += Time.deltaTime/duration;
	        
	    if (pulselow) {
	        spriteButtonDZ3.color = Color.Lerp (startColor, endColor, t);
	    } else {
	        spriteButtonDZ3.color = Color.Lerp (endColor, startColor, t);
	    }
	    if (t > 1.0f) { 
	        t = 0.0f;
	        pulselow = !pulselow; 
	    }

		// Escape backs out of the options, GFX or cloud panel while that slide was the last one
		// started; in any other state it quits the game.
		if(Input.GetKeyUp(KeyCode.Escape)) {
			if (currStatusButton == OPTIONS_BUTTON) {
  				ButtonClick_Back();
			} else if (currStatusButton == OPTIONS_GFX_BUTTON) {
				ButtonClick_GFX_Back();
			} else if (currStatusButton == CLOUD_BUTTON) {
				ButtonClick_Cloud_Back();
			} else {
				ButtonClick_ExitGame();
			}
		}

		// The Buy button is shown only while the About panel sits at z = -0.5, the literal that
		// ButtonClick_About writes.
		if (About.transform.position.z == -0.5f) {
			Buy_Button.SetActive(true);
		} else {
			Buy_Button.SetActive(false);
	    }

		// The background is fetched by name and rescaled every frame, so the scale follows aspect
		// changes when the screen rotates.
		bg = GameObject.Find("BG").GetComponent<tk2dSprite>();	
		float minScreenSize = Camera.main.orthographicSize;
		float maxScreenSize = minScreenSize * Camera.main.aspect;

		bg.scale = new Vector3 (maxScreenSize / 1.5f, minScreenSize, Camera.main.orthographicSize);

		angleI -= 0.5f; 
		if (angleI <=  0.0f) {
			angleI = 360.0f;
		}
		spriteRing.transform.eulerAngles = new Vector3 (0.0f, 0.0f, angleI);

		// Each slide has two phases. First the leaving panel moves down while its |y| is under 18,
		// speeding up by Acceleration each frame. Then the arriving panel moves up, slowing to no
		// less than MaxVelosity, until its local y reaches 0. From 0.15, the leaving phase takes
		// 47 frames (0.15n + 0.005n(n+1) ≥ 18) and ends near 0.62 per frame.
		switch (StatusButton) 
		{
			// Game start has no arriving panel. StatusButton is reset before the fade camera is
			// made, so only one fade is spawned, and it loads LevelScene.
			case START_GAME_BUTTON:
				if (Mathf.Abs(myTransform.localPosition.y) < 18) {
					Velosity += Acceleration;
					myTransform.Translate(new Vector3(0, -Velosity, 0));
				} else {
					StatusButton = DEFAULT_STATUS;
					GameObject fadeCamera = Instantiate(FadeCameraPrefab) as  GameObject;	
					fadeCamera.SendMessage("startFade", "LevelScene");
				}
			break;

			case OPTIONS_BUTTON:
				if (Mathf.Abs(myTransform.localPosition.y) < 18) {
					Velosity += Acceleration;
					myTransform.Translate(new Vector3(0, -Velosity, 0));
				} else {
					// The arriving panel must start below 0, since the check below stops the slide
					// as soon as its y is 0 or more.
					Velosity = Mathf.Max(Velosity - Acceleration, MaxVelosity);
					optionsMenu.transform.Translate(new Vector3(0, Velosity, 0));
					if (optionsMenu.transform.localPosition.y >= 0) {
						StatusButton = DEFAULT_STATUS;
					}	
				}
			break;

			case CLOUD_BUTTON:
				if (Mathf.Abs(myTransform.localPosition.y) < 18) {
					Velosity += Acceleration;
					myTransform.Translate(new Vector3(0, -Velosity, 0));
				} else {
					Velosity = Mathf.Max(Velosity - Acceleration, MaxVelosity);
					optionsCloud.transform.Translate(new Vector3(0, Velosity, 0));
					if (optionsCloud.transform.localPosition.y >= 0) {
						StatusButton = DEFAULT_STATUS;
					}	
				}
			break;


			case OPTIONS_GFX_BUTTON:
				if (Mathf.Abs(myTransform.localPosition.y) < 18) {
					Velosity += Acceleration;
					myTransform.Translate(new Vector3(0, -Velosity, 0));
				} else {
					Velosity = Mathf.Max(Velosity - Acceleration, MaxVelosity);
					optionsGFX.transform.Translate(new Vector3(0, Velosity, 0));
					if (optionsGFX.transform.localPosition.y >= 0) {
						StatusButton = DEFAULT_STATUS;
					}	
				}
			break;

			// The back slides run the same two phases with the roles swapped: the options panel
			// leaves downward and the main panel returns to y = 0.
			case BACK_GFX_BUTTON:
				if (Mathf.Abs(optionsGFX.transform.localPosition.y) < 18) {
					Velosity += Acceleration;
					optionsGFX.transform.Translate(new Vector3(0, -Velosity, 0));
				} else {
					Velosity = Mathf.Max(Velosity - Acceleration, MaxVelosity);
					myTransform.Translate(new Vector3(0, Velosity, 0));
					if (myTransform.localPosition.y >= 0) {
						StatusButton = DEFAULT_STATUS;
					}	
				}
			break;

			case BACK_CLOUD_BUTTON:
				if (Mathf.Abs(optionsCloud.transform.localPosition.y) < 18) {
					Velosity += Acceleration;
					optionsCloud.transform.Translate(new Vector3(0, -Velosity, 0));
				} else {
					Velosity = Mathf.Max(Velosity - Acceleration, MaxVelosity);
					myTransform.Translate(new Vector3(0, Velosity, 0));
					if (myTransform.localPosition.y >= 0) {
						StatusButton = DEFAULT_STATUS;
					}	
				}
			break;


			case BACK_BUTTON:
				if (Mathf.Abs(optionsMenu.transform.localPosition.y) < 18) {
					Velosity += Acceleration;
					optionsMenu.transform.Translate(new Vector3(0, -Velosity, 0));
				} else {
					Velosity = Mathf.Max(Velosity - Acceleration, MaxVelosity);
					myTransform.Translate(new Vector3(0, Velosity, 0));
					if (myTransform.localPosition.y >= 0) {
						StatusButton = DEFAULT_STATUS;
					}	
				}		
			break;
		}
	}


	/// <summary>
	/// Settings are saved before quitting, so the toggles made in this menu persist.
	/// </summary>
	private void ButtonClick_ExitGame() {
		dataManager.SaveUserData();
		Application.Quit();
	}

	/// <summary>
	/// Flips the stored music flag and starts or stops the music source at once, then refreshes
	/// both labels.
	/// </summary>
	private void ButtonClick_Music(GameObject spriteObject) {
		if (dataManager.isMusic) {
			dataManager.isMusic = false; 

			audioSourceArray[1].Stop();
		} else {
			dataManager.isMusic = true; 
			audioSourceArray[1].Play();
		}

		SetMusicSoundLabel();
	}

	/// <summary>
	/// Changes only the stored flag; no audio source is touched here.
	/// </summary>
	private void ButtonClick_Sound(GameObject spriteObject) {
		if (dataManager.isSound) {
			dataManager.isSound = false; 
		} else {
			dataManager.isSound = true; 
		}
		SetMusicSoundLabel();
	}

	/// <summary>
	/// Rewrites both labels from the stored flags. The tk2d text must be committed to show.
	/// </summary>
	private void SetMusicSoundLabel() {
		if (dataManager.isSound) {	
				labelSound.text = csSOUND_ON;
				labelSound.Commit();
		} else {
				labelSound.text = csSOUND_OFF;
				labelSound.Commit();
		}

		if (dataManager.isMusic) {	
			labelMusic.text = csMUSIC_ON;
			labelMusic.Commit();
		} else {
			labelMusic.text = csMUSIC_OFF;
			labelMusic.Commit();
		}
	}

	/// <summary>
	/// Each slide starter resets Velosity to MaxVelosity, so every slide begins at the same speed
	/// whatever the last one ended at.
	/// </summary>
	private void ButtonClick_Cloud() {
		Velosity = MaxVelosity;
		StatusButton = CLOUD_BUTTON;
		currStatusButton = CLOUD_BUTTON;
	}

	private void ButtonClick_Options() {
		Velosity = MaxVelosity;
		StatusButton = OPTIONS_BUTTON;
		currStatusButton = OPTIONS_BUTTON;
	}

	private void ButtonClick_Options_GFX() {
		Velosity = MaxVelosity;
		StatusButton = OPTIONS_GFX_BUTTON;
		currStatusButton = OPTIONS_GFX_BUTTON;
	}

	private void ButtonClick_Back() {
		Velosity = MaxVelosity;
		StatusButton = BACK_BUTTON;
		currStatusButton = BACK_BUTTON;
	}
	private void ButtonClick_GFX_Back() {
		Velosity = MaxVelosity;
		StatusButton = BACK_GFX_BUTTON;
		currStatusButton = BACK_GFX_BUTTON;
	}

	private void ButtonClick_Cloud_Back() {
		Velosity = MaxVelosity;
		StatusButton = BACK_CLOUD_BUTTON;
		currStatusButton = BACK_CLOUD_BUTTON;
	}


	private void ButtonClick_Buy() {
		Application.OpenURL(dataManager.Get_URL_STORE());
	}

	/// <summary>
	/// Moves the About panel between z = -0.5 and z = 1.0; any other z goes to -0.5. Update shows
	/// the Buy button only at -0.5.
	/// </summary>
	private void ButtonClick_About() {

		if (About.transform.position.z == -0.5f) {
			About.transform.position = new Vector3(About.transform.position.x, About.transform.position.y, 1.0f);
		} else {
			About.transform.position = new Vector3(About.transform.position.x, About.transform.position.y, -0.5f);
		}
	}

	/// <summary>
	/// Starts the leave slide; Update ends it with the fade to LevelScene.
	/// </summary>
	private void ButtonClick_StartGame() {
		Velosity = MaxVelosity;
		StatusButton = START_GAME_BUTTON;
	}

	/// <summary>
	/// Any iQuality other than QUALITY_HI_INT switches to high. The level is applied at once, and
	/// the choice is stored in isHD.
	/// </summary>
	private void ButtonClick_Quality() {
		if (iQuality == QUALITY_HI_INT) {

			iQuality = QUALITY_LOW_INT;
			labelQuality.text = csQUALITY_LOW;
			labelQuality.Commit();
			dataManager.isHD = false;
		} else {
			iQuality = QUALITY_HI_INT;
			labelQuality.text = csQUALITY_HI;
			labelQuality.Commit();
			dataManager.isHD = true;
		}
		QualitySettings.SetQualityLevel(iQuality, true);
	}

	/// <summary>
	/// White marks an enabled option and 0.7 gray a disabled one, the same scheme as Check_GPS and
	/// Check_GFX. Only EffectSlowMode 1 counts as enabled.
	/// </summary>
	private void Check_EffectSlowMode() {
		if (dataManager.EffectSlowMode == 1) {
			labelEffectSlowMode.color = new Color(1f, 1f, 1f);
			labelEffectSlowMode.Commit();
		} else {
			labelEffectSlowMode.color = new Color(0.7f, 0.7f, 0.7f);
			labelEffectSlowMode.Commit();
		}
	}

	/// <summary>
	/// Any EffectSlowMode other than 1 is treated as off and becomes 1.
	/// </summary>
	private void ButtonClick_Effects() {
		if (dataManager.EffectSlowMode == 1) {
			dataManager.EffectSlowMode = 0;
		} else {
			dataManager.EffectSlowMode = 1;
		}
		Check_EffectSlowMode();
	}

	/// <summary>
	/// Opens a fixed site address in the system browser.
	/// </summary>
	private void ButtonClick_WWW() {
		Application.OpenURL("http://www.game-site.example");
	}

	/// <summary>
	/// Keeps the current index in languageDataIndexSave and sets languageDataIndex to -1 before
	/// fading to LanguageScene.
	/// </summary>
	private void ButtonClick_Lang() {

        dataManager.languageDataIndexSave = dataManager.languageDataIndex;
        dataManager.languageDataIndex = -1;

            GameObject fadeCamera = Instantiate(FadeCameraPrefab) as  GameObject;
            fadeCamera.SendMessage("startFade", "LanguageScene");
	}

	private void Check_GPS() {
			if (dataManager.isGPS) {
				labelGPS.color = new Color(1f, 1f, 1f);
			} else {
				labelGPS.color = new Color(0.7f, 0.7f, 0.7f);
			}
			labelGPS.Commit();

	}

	/// <summary>
	/// Signs out or in through the DataManager along with the flag change, then recolors the
	/// leaderboard label.
	/// </summary>
	private void ButtonClick_GPS() {
		if (dataManager.isGPS) {
			dataManager.isGPS = false;
			dataManager.SignOut();
		} else {
			dataManager.isGPS = true;
			dataManager.SignIn();
		}
		Check_GPS();
	}

	/// <summary>
	/// Recolors the four GFX labels from their DataManager flags, white for on and gray for off.
	/// </summary>
	private void Check_GFX() {
			if (dataManager.GFX_Smoke) {
				label_GFX_Smoke.color = new Color(1f, 1f, 1f);
			} else {
				label_GFX_Smoke.color = new Color(0.7f, 0.7f, 0.7f);
			}
			label_GFX_Smoke.Commit();

			if (dataManager.GFX_LeavesParticle) {
				label_GFX_LeavesParticle.color = new Color(1f, 1f, 1f);
			} else {
				label_GFX_LeavesParticle.color = new Color(0.7f, 0.7f, 0.7f);
			}
			label_GFX_LeavesParticle.Commit();

			if (dataManager.GFX_ExplosionSprites) {
				label_GFX_ExplosionSprites.color = new Color(1f, 1f, 1f);
			} else {
				label_GFX_ExplosionSprites.color = new Color(0.7f, 0.7f, 0.7f);
			}
			label_GFX_ExplosionSprites.Commit();

			if (dataManager.GFX_ExplosionParticle) {
				label_GFX_ExplosionParticle.color = new Color(1f, 1f, 1f);
			} else {
				label_GFX_ExplosionParticle.color = new Color(0.7f, 0.7f, 0.7f);
			}
			label_GFX_ExplosionParticle.Commit();

	}

		private void ButtonClick_Smoke() {
			if (dataManager.GFX_Smoke) {
				dataManager.GFX_Smoke = false;
			} else {
				dataManager.GFX_Smoke = true;
			}
			Check_GFX();
		}

		private void ButtonClick_LeavesParticle() {
			if (dataManager.GFX_LeavesParticle) {
				dataManager.GFX_LeavesParticle = false;
			} else {
				dataManager.GFX_LeavesParticle = true;
			}
			Check_GFX();
		}

		private void ButtonClick_ExplosionSprites() {
			if (dataManager.GFX_ExplosionSprites) {
				dataManager.GFX_ExplosionSprites = false;
			} else {
				dataManager.GFX_ExplosionSprites = true;
			}
			Check_GFX();
		}

		private void ButtonClick_ExplosionParticle() {
			if (dataManager.GFX_ExplosionParticle) {
				dataManager.GFX_ExplosionParticle = false;
			} else {
				dataManager.GFX_ExplosionParticle = true;
			}
			Check_GFX();
		}

		/// <summary>
		/// Polls once per frame until the DataManager sets isLoadCloudDone, then turns the label
		/// white again. If the flag is never set, the coroutine keeps waiting.
		/// </summary>
		IEnumerator RestoreButtonCloudLoad ()
		{
			while(dataManager.isLoadCloudDone != true) {
				yield return null; 
			}

			labelCloudLoad.color = new Color(1f, 1f, 1f);
			labelCloudLoad.Commit();

		}

		IEnumerator RestoreButtonCloudSave ()
		{
			while(dataManager.isSaveCloudDone != true) {
				yield return null; 
			}

			labelCloudSave.color = new Color(1f, 1f, 1f);
			labelCloudSave.Commit();
		}

		/// <summary>
		/// The done flag is cleared before LoadUserDataCloud is called. If the call finished at
		/// once and set it true, clearing it afterwards would leave the coroutine waiting forever.
		/// </summary>
		private void ButtonClick_CloudLoad() {
			if (dataManager.isConnected()) {
				dataManager.isLoadCloudDone = false;
				labelCloudLoad.color = new Color(0.7f, 0.7f, 0.7f);
				labelCloudLoad.Commit();
				dataManager.LoadUserDataCloud();

				StartCoroutine("RestoreButtonCloudLoad");
			}
		}

		/// <summary>
		/// Uses the same order as the load button: clear the flag, gray the label, start the save,
		/// then wait for the flag.
		/// </summary>
		private void ButtonClick_CloudSave() {
			if (dataManager.isConnected()) {
				dataManager.isSaveCloudDone = false;
				labelCloudSave.color = new Color(0.7f, 0.7f, 0.7f);
				labelCloudSave.Commit();

				dataManager.SaveUserDataCloud();
				StartCoroutine("RestoreButtonCloudSave");
			}
		}

		/// <summary>
		/// Records a "ButtonClick" analytics event whose "OpenURL" attribute holds the store
		/// address, then opens that address.
		/// </summary>
		public void ButtonClick_DZ3() {
       		string myEventName = "ButtonClick";
      	    Dictionary<string, object> eventAttributes = new Dictionary<string, object>();
        	eventAttributes.Add("OpenURL", DZ3_ITUNES_LINK);
        	UnityAnalytics.CustomEvent(myEventName, eventAttributes);

			Application.OpenURL(DZ3_ITUNES_LINK);
		}

}
