/*
 * Lays out a tk2d game HUD on the panel camera and re-lays it out whenever the screen size
 * changes. Awake looks up every sprite, text mesh and collider by scene name, hides the money and
 * health purchase buttons, caches the panel camera's half-width in WSave and then calls
 * UpdatePanel once. LateUpdate calls UpdatePanel again whenever Screen.width or Screen.height
 * differs from the cached size. UpdatePanel reads the camera's half-height H and half-width W and
 * places each element through the setPosPanel overloads, which set position, a uniform scale of H
 * and, for sprites, a BoxCollider size proportional to H. The right-hand tower column, the
 * settings panel, the bottom bar of weapon buttons and the top labels are placed in turn, and the
 * three panel colliders are resized last.
 */
using UnityEngine;

public class AutoResizePanel : MonoBehaviour
{
 	/// <summary>
 	/// Every sprite and text mesh field below is resolved by exact GameObject name in Awake;
 	/// UpdatePanel moves and scales them but never changes which object a field refers to.
 	/// </summary>
 	tk2dSprite 		Button_Options;
	tk2dSprite		Button_Pause;
    tk2dSprite		Button_Speed;
	tk2dSprite		Button_Wave;
	tk2dSprite		downBorder;


	tk2dSprite		Button_Flamethrower;
	tk2dSprite		Button_Howitzer;
	tk2dSprite		Button_Lightning;
	tk2dSprite		Button_MachineGun;
	tk2dSprite		Button_Nitrogen;
	tk2dSprite		Button_RocketLauncher;
    tk2dSprite      Button_Lazer;
    tk2dSprite          Button_Tornado;
    tk2dSprite          Button_Bomber;




	tk2dSprite		ButtonGetMoney;
	tk2dSprite		ButtonGetHealth;

	/// <summary>
	/// These two are public, but Awake still assigns them by name and hides them.
	/// </summary>
	public tk2dTextMesh		labelGetMoney;
	public tk2dTextMesh		labelGetHealth;

	

	tk2dTextMesh	label_Flamethrower;
	tk2dTextMesh	label_Howitzer;
	tk2dTextMesh	label_Lightning;
	tk2dTextMesh	label_MachineGun;
	tk2dTextMesh	label_Nitrogen;
	tk2dTextMesh	label_RocketLauncher;
    tk2dTextMesh    label_Lazer;
    tk2dTextMesh        label_Tornado;
    tk2dTextMesh        label_Bomber;



    tk2dTextMesh    Label_Time;
	tk2dTextMesh 	Label_Health;
	tk2dTextMesh 	Label_Info;
	tk2dTextMesh 	Label_Money;
	tk2dTextMesh    Label_Wave;

	/// <summary>
	/// Vertical positions of the bottom and top bars as fractions of the half-height H: at H = 5,
	/// -0.91 puts the bottom bar at y = -4.55 and 0.89 puts the top bar at y = 4.45.
	/// </summary>
	const float Y_DOWN_PANEL = -0.91f;
	const float Y_UP_PANEL = 0.89f;

	tk2dSprite 	ButtonExitGame;
	tk2dSprite 	ButtonGameSave;
	tk2dSprite 	ButtonRestartLevel;
	tk2dSprite 	ButtonResumeGame;
	tk2dSprite 	Music_Button;
	tk2dSprite 	Sound_Button;

	tk2dSprite 	SettingPanel;




	tk2dSprite 		PlateInfo;

	tk2dTextMesh 	labelExitGame;
	tk2dTextMesh 	labelExitGameSave;
	tk2dTextMesh 	labelRestartLevel;
	tk2dTextMesh 	labelResumeGame;
	tk2dTextMesh 	labelMusic;
	tk2dTextMesh 	labelSound;
	tk2dSprite 		UpPanel;
	tk2dSprite 		RightBackground;
	
	tk2dSprite 	Button_Nearest;
	tk2dSprite 	Button_Sale;
	tk2dSprite 	Button_Strong;
	tk2dSprite 	Button_Upgrade;
	tk2dSprite 	Button_Weak;
	tk2dSprite 	Button_Activate;
	tk2dSprite 		Plate;
	tk2dSprite 		progressUpgrade;
	tk2dSprite 		progressUpgradeBorder;

  	  	

	tk2dTextMesh 	labelTowerInfo;
	tk2dTextMesh 	labelTowerName;
	tk2dTextMesh 	labelNearest;
	tk2dTextMesh 	labelSale;
	tk2dTextMesh 	labelStrong;
	tk2dTextMesh 	labelUpgrade;
	tk2dTextMesh 	labelWeak;
	tk2dTextMesh 	labelActivate;

    tk2dTextMesh label_Speed;


    
	/// <summary>
	/// Hit areas for the three panels; UpdatePanel sets only their size, never their position.
	/// </summary>
	BoxCollider ColliderDownPanel;
	BoxCollider ColliderUpPanel;
	BoxCollider ColliderRightPanel;

	Camera panelCamera;
	Camera cameraMain;

	/// <summary>
	/// Half-width of the panel camera view (orthographicSize * aspect), refreshed just before each
	/// UpdatePanel call; setPosPanelStatic divides W by it.
	/// </summary>
	float WSave;

	/// <summary>
	/// Set at the end of Awake; UpdatePanel does nothing until then.
	/// </summary>
	public bool isInit=false;

	gameEngine gEngine;

	/// <summary>
	/// Screen size at the last layout, compared in LateUpdate to detect a resize.
	/// </summary>
	int		_width;
	int		_height;

	/// <summary>
	/// Half-height and half-width of the panel camera view, recomputed at the top of each
	/// UpdatePanel and read by every placement helper.
	/// </summary>
	float	H;
	float	W;

	/// <summary>
	/// Depths for the settings, right and detail panels; public, but Awake overwrites any Inspector
	/// value with -0.5, -1 and -1.
	/// </summary>
	public float Z_SETTING_PANEL;
	public float Z_RIGHT_PANEL;
	public float Z_DETAIL_PANEL;

	/// <summary>
	/// Authored collider size of Button_Options, captured once in UpdatePanel and reused for every
	/// bottom-bar button.
	/// </summary>
	Vector3 downButtonSizeCollider;

	/// <summary>
	/// Every name passed to GameObject.Find must belong to an active object at this point, since
	/// Find skips inactive ones; a missing object makes the chained GetComponent call throw.
	/// </summary>
	void Awake()
	{

		
		// The layout is measured in the orthographic units of the camera tagged PanelCamera.
		panelCamera				= GameObject.FindGameObjectWithTag("PanelCamera").GetComponent<Camera>();
		cameraMain				= GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();

		okColorSettingLabel		= new Color(0.9019608f, 0.9019608f, 0.9019608f);		// 230 230 230
		badColorSettingLabel	= new Color(0.3137255f, 0.3137255f, 0.3137255f);		// 80  80  80

		Button_Bomber				= GameObject.Find("Button_Bomber"				).GetComponent<tk2dSprite>	();
		label_Bomber				= GameObject.Find("label_Bomber"				).GetComponent<tk2dTextMesh>();

		PlateInfo				= GameObject.Find("PlateInfo"				).GetComponent<tk2dSprite>	();
		RightBackground				= GameObject.Find("RightBackground"				).GetComponent<tk2dSprite>	();
		Button_Nearest				= GameObject.Find("Button_Nearest"				).GetComponent<tk2dSprite>	();
		Button_Sale				= GameObject.Find("Button_Sale"				).GetComponent<tk2dSprite>	();
		Button_Strong				= GameObject.Find("Button_Strong"				).GetComponent<tk2dSprite>	();
		Button_Upgrade				= GameObject.Find("Button_Upgrade"				).GetComponent<tk2dSprite>	();
		Button_Weak				= GameObject.Find("Button_Weak"				).GetComponent<tk2dSprite>	();
		Button_Activate				= GameObject.Find("Button_Activate"				).GetComponent<tk2dSprite>	();
		Plate				= GameObject.Find("Plate"				).GetComponent<tk2dSprite>	();
		progressUpgrade				= GameObject.Find("progressUpgrade"				).GetComponent<tk2dSprite>	();
		progressUpgradeBorder				= GameObject.Find("progressUpgradeBorder"				).GetComponent<tk2dSprite>	();


		

		labelTowerInfo			= GameObject.Find("labelTowerInfo"			).GetComponent<tk2dTextMesh>();
		labelTowerName			= GameObject.Find("labelTowerName"			).GetComponent<tk2dTextMesh>();
		labelNearest			= GameObject.Find("labelNearest"			).GetComponent<tk2dTextMesh>();
		labelSale			= GameObject.Find("labelSale"			).GetComponent<tk2dTextMesh>();
		labelStrong			= GameObject.Find("labelStrong"			).GetComponent<tk2dTextMesh>();
		labelUpgrade			= GameObject.Find("labelUpgrade"			).GetComponent<tk2dTextMesh>();
		labelWeak			= GameObject.Find("labelWeak"			).GetComponent<tk2dTextMesh>();
		labelActivate			= GameObject.Find("labelActivate"			).GetComponent<tk2dTextMesh>();



		Label_Time				= GameObject.Find("Label_Time"				).GetComponent<tk2dTextMesh>();
		ButtonGetMoney			= GameObject.Find("ButtonGetMoney"			).GetComponent<tk2dSprite>	();	
		ButtonGetHealth			= GameObject.Find("ButtonGetHealth"			).GetComponent<tk2dSprite>	();	
		labelGetMoney			= GameObject.Find("labelGetMoney"			).GetComponent<tk2dTextMesh>();
		labelGetHealth			= GameObject.Find("labelGetHealth"			).GetComponent<tk2dTextMesh>();

        
        GameObject EngineGameObject = GameObject.FindGameObjectWithTag("Engine");
        gEngine = EngineGameObject.GetComponent<gameEngine>();
        
        
        // Points the tk2dButton targetObject of both purchase buttons at the object tagged Engine.
        GameObject.Find("ButtonGetHealth").GetComponent<tk2dButton>().targetObject = EngineGameObject;

        GameObject.Find("ButtonGetMoney").GetComponent<tk2dButton>().targetObject = EngineGameObject;


        // These four are hidden only after they and their tk2dButton components have been looked
        // up, because GameObject.Find cannot see them once they are inactive.
        ButtonGetMoney.gameObject.SetActive(false);
		ButtonGetHealth.gameObject.SetActive(false);
		labelGetMoney	.gameObject.SetActive(false);
		labelGetHealth	.gameObject.SetActive(false);

        



        

		SettingPanel				= GameObject.Find("SettingPanel"			).GetComponent<tk2dSprite>	();
		ButtonExitGame          	= GameObject.Find("ButtonExitGame").GetComponent<tk2dSprite>();
		ButtonGameSave          	= GameObject.Find("ButtonGameSave").GetComponent<tk2dSprite>();
		ButtonRestartLevel          = GameObject.Find("ButtonRestartLevel").GetComponent<tk2dSprite>();
		ButtonResumeGame			= GameObject.Find("ButtonResumeGame").GetComponent<tk2dSprite>();
		Music_Button     			= GameObject.Find("Music_Button").GetComponent<tk2dSprite>();
		Sound_Button    			= GameObject.Find("Sound_Button").GetComponent<tk2dSprite>();

		labelExitGame          		= GameObject.Find("labelExitGame").GetComponent<tk2dTextMesh>();
		labelExitGameSave          	= GameObject.Find("labelExitGameSave").GetComponent<tk2dTextMesh>();
		labelRestartLevel          	= GameObject.Find("labelRestartLevel").GetComponent<tk2dTextMesh>();
		labelResumeGame				= GameObject.Find("labelResumeGame").GetComponent<tk2dTextMesh>();
		labelMusic					= GameObject.Find("labelMusic").GetComponent<tk2dTextMesh>();
		labelSound					= GameObject.Find("labelSound").GetComponent<tk2dTextMesh>();

        label_Speed                 = GameObject.Find("label_Speed").GetComponent<tk2dTextMesh>();
                                    

		downBorder					= GameObject.Find("downBorder"				).GetComponent<tk2dSprite>	();
      	Button_Options				= GameObject.Find("Button_Options"			).GetComponent<tk2dSprite>	();	
		Button_Pause				= GameObject.Find("Button_Pause"			).GetComponent<tk2dSprite>	();		
        Button_Speed                = GameObject.Find("Button_Speed"            ).GetComponent<tk2dSprite>  ();     
        Button_Wave					= GameObject.Find("Button_Wave"             ).GetComponent<tk2dSprite>  ();    

		Button_Flamethrower			= GameObject.Find("Button_Flamethrower"	).GetComponent<tk2dSprite>	();	
        Button_Lazer                = GameObject.Find("Button_Lazer"  ).GetComponent<tk2dSprite>  ();   
		Button_Howitzer			    = GameObject.Find("Button_Howitzer"		).GetComponent<tk2dSprite>	();	
		Button_Lightning			= GameObject.Find("Button_Lightning"	).GetComponent<tk2dSprite>	();	
		Button_MachineGun			= GameObject.Find("Button_MachineGun"	).GetComponent<tk2dSprite>	();	
		Button_Nitrogen			    = GameObject.Find("Button_Nitrogen"		).GetComponent<tk2dSprite>	();	
		Button_RocketLauncher		= GameObject.Find("Button_RocketLauncher").GetComponent<tk2dSprite>	();
        Button_Tornado              = GameObject.Find("Button_Tornado")        .GetComponent<tk2dSprite>(); 
		UpPanel 					= GameObject.Find("UpPanel"				).GetComponent<tk2dSprite>	();		
		
		label_Flamethrower		= GameObject.Find("label_Flamethrower"	).GetComponent<tk2dTextMesh>();
		label_Howitzer			= GameObject.Find("label_Howitzer"		).GetComponent<tk2dTextMesh>();
		label_Lazer			    = GameObject.Find("label_Lazer"  ).GetComponent<tk2dTextMesh>();
		label_Lightning			= GameObject.Find("label_Lightning"		).GetComponent<tk2dTextMesh>();
		label_MachineGun		= GameObject.Find("label_MachineGun"	).GetComponent<tk2dTextMesh>();
		label_Nitrogen			= GameObject.Find("label_Nitrogen"		).GetComponent<tk2dTextMesh>();
		label_RocketLauncher	= GameObject.Find("label_RocketLauncher").GetComponent<tk2dTextMesh>();
        label_Tornado            = GameObject.Find("label_Tornado"         ).GetComponent<tk2dTextMesh>();

        
		
		Label_Health				= GameObject.Find("Label_Health"		).GetComponent<tk2dTextMesh>();
		Label_Info					= GameObject.Find("Label_Info"			).GetComponent<tk2dTextMesh>();
		Label_Money					= GameObject.Find("Label_Money"			).GetComponent<tk2dTextMesh>();
		Label_Wave					= GameObject.Find("Label_Wave"			).GetComponent<tk2dTextMesh>();
		

		// The panel colliders live on their own objects, separate from the sprites, and
		// UpdatePanel resizes them directly.
		ColliderDownPanel			= GameObject.Find("ColliderDownPanel").GetComponent<BoxCollider>();
		ColliderUpPanel				= GameObject.Find("ColliderUpPanel"	).GetComponent<BoxCollider>();
		ColliderRightPanel			= GameObject.Find("ColliderRightPanel").GetComponent<BoxCollider>();
		
		// Captured before the first UpdatePanel so that W / WSave evaluates to 1 there; LateUpdate
		// refreshes it the same way before each relayout.
		WSave					= panelCamera.orthographicSize * panelCamera.aspect;

		Z_SETTING_PANEL			= -0.5f;
		Z_RIGHT_PANEL			= -1;
		Z_DETAIL_PANEL			= -1;

		
		
		// Settings labels start in the lighter colour; Commit rebuilds each text mesh so the
		// colour is applied.
		labelRestartLevel.color		= okColorSettingLabel;
		labelExitGameSave.color		= okColorSettingLabel;
		labelResumeGame.color		= okColorSettingLabel;
		labelSound.color			= okColorSettingLabel;
		labelMusic.color			= okColorSettingLabel;
		labelExitGame.color			= okColorSettingLabel;

		labelRestartLevel		.Commit();
		labelExitGameSave		.Commit();
		labelResumeGame			.Commit();
		labelSound				.Commit();
		labelMusic				.Commit();
		labelExitGame			.Commit();
		
		// A zero vector marks the shared bottom-button collider size as not yet captured;
		// UpdatePanel fills it from Button_Options.
		downButtonSizeCollider	= new Vector3(0, 0, 0);

		// Caching the current size here keeps LateUpdate from running the layout again on the
		// first frame.
		_width					= Screen.width;
		_height					= Screen.height;


		// Must be set before UpdatePanel, which returns early while it is false.
		isInit					= true;

		UpdatePanel();
	}

	/// <summary>
	/// Awake assigns these same RGB values again, so Inspector edits to the two colours do not last
	/// past Awake.
	/// </summary>
	public Color okColorSettingLabel  = new Color(0.9019608f, 0.9019608f, 0.9019608f);		// 230 230 230
	public Color badColorSettingLabel = new Color(0.3137255f, 0.3137255f, 0.3137255f);		// 80  80  80

	/// <summary>
	/// Polls the screen size every frame and re-lays out only when the width or height changed;
	/// WSave is refreshed first so the placement helpers see the new half-width.
	/// </summary>
	void LateUpdate()
	{
		if (Screen.width != _width || Screen.height != _height)
		{
			_width = Screen.width;
			_height = Screen.height;
			WSave = panelCamera.orthographicSize * panelCamera.aspect;
			UpdatePanel();
		}
	}


	/// <summary>
	/// Places every HUD element for the current camera size. With both callers the W / WSave factor
	/// is 1, so x values given to setPosPanelStatic are world units, while all y values are
	/// fractions of the half-height H.
	/// </summary>
	void UpdatePanel()
	{
		if (!isInit) return;

		if (panelCamera == null) return;

		
		H = panelCamera.orthographicSize;
		W = H * panelCamera.aspect;
		
		// Captured only while the vector is still zero. On the first call from Awake this runs
		// before Button_Options is placed below, so it reads the collider's authored size rather
		// than one already scaled by H. If Button_Options has no BoxCollider, the vector stays
		// zero and the bottom-bar buttons get zero-size colliders.
		if (downButtonSizeCollider.x == 0 && downButtonSizeCollider.y == 0)
		{
			BoxCollider tempCollider = Button_Options.GetComponent<BoxCollider>();
			if (tempCollider != null)
			{
				downButtonSizeCollider = tempCollider.size;
			}
		}
		
		// The right-hand column is anchored 3.1 units in from the right edge: with WSave = 10 it
		// sits at x = 6.9, and RightBackground sits at 6.6.
		float rWSave = WSave - 3.1f;
		setPosPanelStatic(RightBackground, rWSave - 0.3f, 0, Z_RIGHT_PANEL);
		setPosPanelStatic(Plate, rWSave, 0.56485280f, Z_RIGHT_PANEL - 0.1f);
		
		setPosPanelStatic(Button_Sale, rWSave+0 , 0.25f, Z_RIGHT_PANEL - 0.1f);
	 	// The progress bar and its border share one position; the border takes the next depth
	 	// step. Likewise, each label below uses Z - 0.2 against its button's Z - 0.1, keeping a
	 	// fixed depth order between background, buttons and text.
	 	setPosPanelStatic(progressUpgrade, rWSave-0.08f, 0.12f, Z_RIGHT_PANEL - 0.1f);
	 	setPosPanelStatic(progressUpgradeBorder, rWSave-0.08f, 0.12f, Z_RIGHT_PANEL - 0.2f);
	 	setPosPanelStatic(Button_Upgrade, rWSave+0 , -0.02f, Z_RIGHT_PANEL - 0.1f);
	 	setPosPanelStatic(Button_Activate,rWSave+0 , -0.21f, Z_RIGHT_PANEL - 0.1f);
	 	setPosPanelStatic(Button_Nearest, rWSave+0 , -0.40f, Z_RIGHT_PANEL - 0.1f);
	 	setPosPanelStatic(Button_Strong,  rWSave+0 , -0.55f, Z_RIGHT_PANEL - 0.1f);
	 	setPosPanelStatic(Button_Weak,    rWSave+0 , -0.70f, Z_RIGHT_PANEL - 0.1f);

	  	// labelTowerInfo and PlateInfo sit 18 and 11 units left of the right column, at the
	  	// detail-panel depth.
	  	setPosPanelStatic(labelTowerInfo,   rWSave-18 , 0.45f, Z_DETAIL_PANEL - 0.3f);
	 	setPosPanelStatic(PlateInfo,   rWSave-11 , 0.45f, Z_DETAIL_PANEL);

	 	setPosPanelStatic(labelTowerName,   rWSave-0.10f , 0.54f, Z_RIGHT_PANEL - 0.2f);
	 	setPosPanelStatic(labelSale	,   rWSave+0 , 0.24f, Z_RIGHT_PANEL - 0.2f);
	 	setPosPanelStatic(labelUpgrade,   rWSave+0 , -0.03f, Z_RIGHT_PANEL - 0.2f);
	 	setPosPanelStatic(labelActivate,  rWSave+0 , -0.22f, Z_RIGHT_PANEL - 0.2f);
	 	setPosPanelStatic(labelNearest, rWSave+0 , -0.41f, Z_RIGHT_PANEL - 0.2f);
	 	setPosPanelStatic(labelStrong,  rWSave+0 , -0.57f, Z_RIGHT_PANEL - 0.2f);
	 	setPosPanelStatic(labelWeak  ,  rWSave+0 , -0.72f, Z_RIGHT_PANEL - 0.2f);

	  	// The settings panel and its buttons are centred at x = 0 and spaced only vertically; each
	  	// label shares its button's y and sits one depth step further.
	  	setPosPanelStatic(SettingPanel           , 0, 0, Z_SETTING_PANEL);


	 	setPosPanelStatic(ButtonResumeGame    , 0, 0.65f, Z_SETTING_PANEL - 0.1f);
	 	setPosPanelStatic(ButtonRestartLevel      , 0, +0.39f, Z_SETTING_PANEL - 0.1f);
	 	setPosPanelStatic(ButtonExitGame      , 0,  -0.39f,     Z_SETTING_PANEL - 0.1f);
	 	setPosPanelStatic( ButtonGameSave    , 0, -0.65f, Z_SETTING_PANEL - 0.1f);
		
		setPosPanelStatic( Music_Button    , 0, +0.13f, Z_SETTING_PANEL - 0.1f);
		setPosPanelStatic( Sound_Button    , 0,  -0.13f, Z_SETTING_PANEL - 0.1f);

	 	setPosPanelStatic(labelResumeGame , 0,  0.65f, Z_SETTING_PANEL - 0.2f);
	 	setPosPanelStatic(labelRestartLevel   , 0,  0.39f, Z_SETTING_PANEL - 0.2f);
		setPosPanelStatic(labelExitGame      , 0,  -0.39f, Z_SETTING_PANEL - 0.2f);
	 	setPosPanelStatic(labelExitGameSave   , 0, -0.65f, Z_SETTING_PANEL - 0.2f);

		setPosPanelStatic(labelMusic   , 0, +0.13f, Z_SETTING_PANEL - 0.2f);		
		setPosPanelStatic(labelSound   , 0, -0.13f, Z_SETTING_PANEL - 0.2f);



		// setPosPanel, unlike the Static variants, scales x by W; at x = 0 both give the same
		// result, so the bar is centred either way.
		setPosPanel		(downBorder, 0, Y_DOWN_PANEL,  1.1f);

		
		// rWGUI is 1 unit in from the right edge. Options sits there, and Speed and Pause follow
		// at 2-unit steps to the left, with Wave at 6 or 6.4. ratioDeviation is the distance of
		// the screen aspect from 1.3: a 4:3 screen (1.333) gives 0.033 and takes the first branch,
		// while 16:9 (1.778) gives 0.478 and takes the second.
		float rWGUI = WSave - 1f;
		float ratioDeviation = (float)Screen.width / (float)Screen.height;
		ratioDeviation = Mathf.Abs(ratioDeviation - 1.3f);
		if (ratioDeviation < 0.1f)
		{
			setPosPanelStatic	(Button_Wave		, rWGUI - 6f,  Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic	(Button_Pause		, rWGUI - 4f,  Y_DOWN_PANEL, 1f, downButtonSizeCollider);
            setPosPanelStatic   (Button_Speed       , rWGUI - 2f, Y_DOWN_PANEL, 1f, downButtonSizeCollider); 
            setPosPanelStatic   (label_Speed        , rWGUI - 2f, -0.93f, 0.5f);  
			setPosPanelStatic	(Button_Options		, rWGUI + 0,  Y_DOWN_PANEL, 1f, downButtonSizeCollider);
		}
		else
		{
			setPosPanelStatic	(Button_Wave		, rWGUI - 6.4f,  Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic	(Button_Pause		, rWGUI - 4f,  Y_DOWN_PANEL, 1f, downButtonSizeCollider);
            setPosPanelStatic   (Button_Speed       , rWGUI - 2f, Y_DOWN_PANEL, 1f, downButtonSizeCollider); 
            setPosPanelStatic   (label_Speed        , rWGUI - 2f, -0.93f, 0.5f);  
			setPosPanelStatic	(Button_Options		, rWGUI + 0,  Y_DOWN_PANEL, 1f, downButtonSizeCollider);
		}
		
		if (ratioDeviation < 0.1f)
		{
			// Weapon buttons start 1.4 units in from the left edge and step right by 2 units, with
			// Bomber at 16.2. With WSave = 10 that puts MachineGun at x = -8.6 and Bomber at x =
			// 7.6. Each label shares its button's x at y = -0.93.
			float rWBTNdw = -WSave + 1.4f;

			setPosPanelStatic(Button_MachineGun     , rWBTNdw + 0		, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic(Button_Nitrogen       , rWBTNdw + 2			, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic(Button_Lazer          , rWBTNdw + 4			, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic(Button_RocketLauncher , rWBTNdw + 6			, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic(Button_Lightning      , rWBTNdw + 8			, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic(Button_Flamethrower   , rWBTNdw + 10			, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic(Button_Howitzer       , rWBTNdw + 12			, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
            setPosPanelStatic(Button_Tornado        , rWBTNdw + 14          , Y_DOWN_PANEL, 1f, downButtonSizeCollider);
            setPosPanelStatic(Button_Bomber         , rWBTNdw + 16.2f          , Y_DOWN_PANEL, 1f, downButtonSizeCollider);
            
            

            setPosPanelStatic(label_MachineGun      , rWBTNdw + 0			, -0.93f, 0.5f);
			setPosPanelStatic(label_Nitrogen        , rWBTNdw + 2			, -0.93f, 0.5f);
			setPosPanelStatic(label_Lazer           , rWBTNdw + 4			, -0.93f, 0.5f);
			setPosPanelStatic(label_RocketLauncher  , rWBTNdw + 6			, -0.93f, 0.5f);
			setPosPanelStatic(label_Lightning       , rWBTNdw + 8			, -0.93f, 0.5f);
			setPosPanelStatic(label_Flamethrower    , rWBTNdw + 10			, -0.93f, 0.5f);
			setPosPanelStatic(label_Howitzer        , rWBTNdw + 12			, -0.93f, 0.5f);
			setPosPanelStatic(label_Tornado         , rWBTNdw + 14			, -0.93f, 0.5f);
            setPosPanelStatic(label_Bomber          , rWBTNdw + 16.2f			, -0.93f, 0.5f);
		}
		else
		{
			// Outside the 1.2 to 1.4 aspect band the step widens to 2.2 units, and Bomber moves to
			// 18.
			float rWBTNdw = -WSave + 1.4f;
			setPosPanelStatic(Button_MachineGun     , rWBTNdw + 0			, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic(Button_Nitrogen       , rWBTNdw + 2.2f		, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic(Button_Lazer          , rWBTNdw + 4.4f		, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic(Button_RocketLauncher , rWBTNdw + 6.6f		, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic(Button_Lightning      , rWBTNdw + 8.8f		, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic(Button_Flamethrower   , rWBTNdw + 11f			, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic(Button_Howitzer       , rWBTNdw + 13.2f		, Y_DOWN_PANEL, 1f, downButtonSizeCollider);
			setPosPanelStatic(Button_Tornado        , rWBTNdw + 15.4f       , Y_DOWN_PANEL, 1f, downButtonSizeCollider);
            setPosPanelStatic(Button_Bomber         , rWBTNdw + 18f        , Y_DOWN_PANEL, 1f, downButtonSizeCollider);
            
            

            setPosPanelStatic(label_MachineGun      , rWBTNdw + 0			, -0.93f, 0.5f);
			setPosPanelStatic(label_Nitrogen        , rWBTNdw + 2.2f		, -0.93f, 0.5f);
			setPosPanelStatic(label_Lazer           , rWBTNdw + 4.4f		, -0.93f, 0.5f);
			setPosPanelStatic(label_RocketLauncher  , rWBTNdw + 6.6f		, -0.93f, 0.5f);
			setPosPanelStatic(label_Lightning       , rWBTNdw + 8.8f		, -0.93f, 0.5f);
			setPosPanelStatic(label_Flamethrower    , rWBTNdw + 11f			, -0.93f, 0.5f);
			setPosPanelStatic(label_Howitzer        , rWBTNdw + 13.2f		, -0.93f, 0.5f);
			setPosPanelStatic(label_Tornado         , rWBTNdw + 15.4f		, -0.93f, 0.5f);
            setPosPanelStatic(label_Bomber          , rWBTNdw + 18f		, -0.93f, 0.5f);
		}

		
		// The top-bar labels use fixed x offsets in world units and y = 0.93 of H, so they do not
		// follow the screen edges.
		setPosPanel	(UpPanel			, 0										, Y_UP_PANEL,  1.1f);
		
		
	 	setPosPanelStatic( Label_Health, -6.8f, +0.93f, 0.5f );
		setPosPanelStatic( Label_Info, 	 +7.8f, +0.93f, 0.5f );
		setPosPanelStatic( Label_Money,  -11.3f  , +0.93f, 0.5f );
		setPosPanelStatic( Label_Wave, 	 -0.9f, +0.93f, 0.5f );
		setPosPanelStatic( Label_Time,     14.1f,    +0.93f, 0.5f ); 
		
		// The down and up colliders span the full view width 2W and are 0.18H tall, which is 9% of
		// the full view height 2H. The right collider is 0.68H wide and 2H tall, the full view
		// height.
		ColliderDownPanel		.size = new Vector3(W*2, H/10*1.8f, 0);
		ColliderUpPanel			.size = new Vector3(W*2, H/10*1.8f, 0);
		ColliderRightPanel		.size = new Vector3(H/10*6.8f, H/10*20f, 0);
	}

	/// <summary>
	/// Treats x and y as fractions of the half-width and half-height, so x = 1 lands on the right
	/// edge, and scales the sprite uniformly by H.
	/// </summary>
	void setPosPanel(tk2dSprite panelSprite, float x, float y, float z)
	{               
		panelSprite.transform.localPosition = new Vector3(x * W, y * H, z);
		panelSprite.scale = new Vector3(H, H, H);

		BoxCollider tempCollider = panelSprite.GetComponent<BoxCollider>();
		if (tempCollider != null)
		{
			// The first-seen collider size is stored once and the live size is set to H / 10 of
			// it, so at H = 10 the collider keeps its authored size and at H = 5 it is halved;
			// storing only while zero keeps repeated relayouts from compounding the scale.
			if((panelSprite.sizeBoxCollider.x==0 && panelSprite.sizeBoxCollider.y==0)){
				panelSprite.sizeBoxCollider = tempCollider.size;
			}
			tempCollider.size = new Vector3(((H / 10) * (panelSprite.sizeBoxCollider.x)), ((H / 10) * (panelSprite.sizeBoxCollider.y)), 0);
		}
	}

	/// <summary>
	/// Text variant with the same fractional position and scale H; Commit rebuilds the mesh at the
	/// new scale.
	/// </summary>
	void setPosPanel(tk2dTextMesh panelSpriteText, float x, float y, float z)
	{
		panelSpriteText.transform.localPosition = new Vector3(x * W, y * H, z);
		panelSpriteText.scale = new Vector3(H, H, H);
		panelSpriteText.Commit();
	}

	/// <summary>
	/// Same as the sprite setPosPanel except that x is multiplied by W / WSave instead of W, so x
	/// acts as a world-unit offset that shifts only if W and WSave differ.
	/// </summary>
	void setPosPanelStatic(tk2dSprite panelSprite, float x, float y, float z)
	{
        panelSprite.transform.localPosition = new Vector3(x * (W / WSave), y * H, z);
		panelSprite.scale = new Vector3(H, H, H);

		BoxCollider tempCollider = panelSprite.GetComponent<BoxCollider>();
		if (tempCollider != null)
		{
			if((panelSprite.sizeBoxCollider.x==0 && panelSprite.sizeBoxCollider.y==0)){
				panelSprite.sizeBoxCollider = tempCollider.size;
			}
			tempCollider.size = new Vector3(((H / 10) * (panelSprite.sizeBoxCollider.x)), ((H / 10) * (panelSprite.sizeBoxCollider.y)), 0);
		}
	}

	/// <summary>
	/// Variant for bottom-bar buttons: the collider is sized from the passed original size instead
	/// of the sprite's own sizeBoxCollider, so every button given downButtonSizeCollider gets the
	/// same hit area scaled by H / 10.
	/// </summary>
	void setPosPanelStatic(tk2dSprite panelSprite, float x, float y, float z, Vector3 szBoxColliderOriginal)
	{
        panelSprite.transform.localPosition = new Vector3(x * (W / WSave), y * H, z);
		panelSprite.scale = new Vector3(H, H, H);

		BoxCollider tempCollider = panelSprite.GetComponent<BoxCollider>();
		if (tempCollider != null)
		{
            tempCollider.size = new Vector3(((H / 10) * (szBoxColliderOriginal.x)), ((H / 10) * (szBoxColliderOriginal.y)), 0);
		}
	}

	/// <summary>
	/// Text variant of setPosPanelStatic; Commit applies the new position scale to the mesh.
	/// </summary>
	void setPosPanelStatic(tk2dTextMesh panelSpriteText, float x, float y, float z)
	{
		panelSpriteText.transform.localPosition = new Vector3(x * (W / WSave), y * H, z);
		panelSpriteText.scale = new Vector3(H, H, H);
		panelSpriteText.Commit();
	}
}
