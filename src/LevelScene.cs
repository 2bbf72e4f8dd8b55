/*
 * Drives a horizontally scrolling level-select screen. Start finds or creates the shared
 * DataManager and loads localized labels from the language prefab chosen by its languageDataIndex.
 * It then lays the level icons out DIST_ICONS apart and paints each level's lock, result text and
 * award sprites through UpdateMap. Update lets a press that begins on an icon drag the strip;
 * after release the strip coasts, slows and snaps so the icon nearest the parent becomes
 * dataManager.currentlevel. Button handlers change difficulty, or save and hand a scene name to a
 * fresh fade camera. dataManager is assigned only in Start, so Update and every handler depend on
 * Start having run.
 */
using UnityEngine;
using System.Collections;

public class LevelScene : MonoBehaviour {
    
    //Count pixels. It used for centre and pos icons
    private const float DIST_ICONS = 15.0f;
    /// <summary>
    /// Subtracted from the coasting speed's magnitude once per frame while it exceeds Velosity.
    /// With 0.0001, a release speed of 2.0 needs 15000 frames to fall to 0.5, so slowing is very
    /// gradual. Being public, an inspector value replaces this default.
    /// </summary>
    public float Acceleration = 0.0001f; // A = m/s2 (Ускорение)

	/// <summary>
	/// Each scene change in this class instantiates a fresh copy and sends it startFade with the
	/// target scene name as the argument.
	/// </summary>
	public GameObject FadeCameraPrefab;
	
	/// <summary>
	/// These texts are overwritten by initLanguage in Start from the selected language prefab, so
	/// any values typed here in the inspector are replaced before they are shown.
	/// </summary>
	public string csLABEL_EASY;
	public string csLABEL_MEDIUM;
	public string csLABEL_HARD;
	public string csLABEL_SURVIVAL;
	public string csLABEL_PLAY;
	public string csLABEL_CONTINUE;
	public string csLABEL_BACK;
	public string csLABEL_LEVEL;
	public string csLABEL_SCORE;
	public string csLABEL_HEALTH_SCORE;
	public string csLABEL_POINTS_SCORE;
	public string csLABEL_Leaderboards;
	public string csLABEL_Achievements;
	
	/// <summary>
	/// Drag multipliers for touch and mouse input. Start resets them to 0.055 and 0.8, which
	/// replaces inspector values at runtime.
	/// </summary>
	public float speedTouche = 1.0f;
	public float speedMouse = 1.0f;
	
	/// <summary>
	/// Instantiated only when no object tagged DataManager exists. An existing tagged object is
	/// reused instead.
	/// </summary>
	public GameObject DataManagerPrefab;
	private DataManager dataManager;
	
	private Transform myTransform;
	/// <summary>
	/// Per-frame x step for the strip. While dragging it holds the scaled input delta. After
	/// release it keeps its last value, which becomes the coasting speed that Update decays, forces
	/// to a minimum, or reverses at the edges.
	/// </summary>
	public Vector3 newPos;
	/// <summary>
	/// Rebuilt in Start by looking up the names Level01 to Level31, so inspector contents are
	/// replaced. Index i is level i + 1.
	/// </summary>
	public GameObject[] arrIconObject;
	/// <summary>
	/// Filled by GetNumberObjectCenterIcon with each icon's offset from the strip's parent. It is
	/// allocated in Start before any Update can call that method.
	/// </summary>
	public Vector3[] truePosList;
	/// <summary>
	/// Index of the icon chosen as centred after release. It is reset to -1 on every frame the
	/// button is held.
	/// </summary>
	public int iObject = -1;
	/// <summary>
	/// Set to 0.5 in Start. Below it, a release speed is raised to ±0.5 in the drag direction. Once
	/// the strip is within it of the target slot, the strip snaps.
	/// </summary>
	private float Velosity;
	/// <summary>
	/// Left scroll limit: a drag step that would take x to -465 or beyond is dropped. With 31 icons
	/// 15 apart the last sits at 450, so the strip can reach 15 units past it. The value also seeds
	/// the closest-distance search in GetNumberObjectCenterIcon.
	/// </summary>
	private float minX_VALUE = 465.0f;
	/// <summary>
	/// Set on every frame the button is held. It is cleared only when the strip snaps onto an icon,
	/// so the release animation keeps running in Update until then.
	/// </summary>
	private bool isMoved;
	/// <summary>
	/// Grey (128/255 per channel) marks an unselected or unavailable label and white marks a
	/// selected one. Used for the difficulty labels, Continue and Survival.
	/// </summary>
	private Color labelColorUnSelected = new Color(128.0f/255.0f, 128.0f/255.0f, 128.0f/255.0f);
	private Color labelColorSelected = new Color(255.0f/255.0f, 255.0f/255.0f, 255.0f/255.0f);
	
    public AudioClip SOUND_BUTTON;
	
	/// <summary>
	/// Background sprite found by the name BG. Start rescales it to the camera's visible area.
	/// </summary>
	private tk2dSprite bg;
	
	/// <summary>
	/// One border object per level, in level order. Through levelsIconSprite it shows lock_icon for
	/// a locked level and map_border otherwise.
	/// </summary>
	public GameObject[] mapBorderObjects;
	private tk2dSprite[] levelsIconSprite;

	 //LevelAwards    
	public GameObject[] levelsAwardEasy;
    /// <summary>
    /// Together with levelsAwardEasy and levelsAwardHard, these are the per-level award markers for
    /// each difficulty. Start reads a tk2dSprite from each into the arrays below and places them
    /// side by side under the icon.
    /// </summary>
    public GameObject[] levelsAwardMedium;
    public GameObject[] levelsAwardHard;
    /// <summary>
    /// UpdateMap hides a sprite for award value 0 and selects the blood, silver or gold sprite for
    /// values 1, 2 and 3. All three difficulties are painted whichever one is selected.
    /// </summary>
    private tk2dSprite[] levelsAwardSpriteEasy;
    private tk2dSprite[] levelsAwardSpriteMedium;
    private tk2dSprite[] levelsAwardSpriteHard;
    
	/// <summary>
	/// Each object must carry a tk2dTextMesh. Start fetches the components into the fields below
	/// and writes the localized texts into them.
	/// </summary>
	public GameObject labelObjectEasy;
	public GameObject labelObjectMedium;
	public GameObject labelObjectHard;
	public GameObject labelObjectSurvival;
	public GameObject labelObjectContinue;
	public GameObject labelObjectPlay;
	public GameObject labelObjectBack;
	
	private tk2dTextMesh labelEasy;
	private tk2dTextMesh labelMedium;
	private tk2dTextMesh labelHard;
	private tk2dTextMesh labelSurvival;
	private tk2dTextMesh labelContinue;
	private tk2dTextMesh labelPlay;
	private tk2dTextMesh labelBack;
	
	/// <summary>
	/// Per-level result text. UpdateMap writes it only for unlocked levels that have a nonzero
	/// score on the selected difficulty; otherwise the text is left as it was.
	/// </summary>
	public tk2dTextMesh[] labelInfo;
	/// <summary>
	/// Start captions each entry with csLABEL_LEVEL and a space followed by its 1-based position,
	/// so element 0 ends in " 1".
	/// </summary>
	public tk2dTextMesh[] labelLevelName;
	
	/// <summary>
	/// Per-level objects, active only when the level is unlocked and has a nonzero score on the
	/// selected difficulty.
	/// </summary>
	public GameObject[] LeaderBoardObjects;
	/// <summary>
	/// Level buttons whose press-scaling settings initDelay overrides 0.2 s after Start.
	/// </summary>
	public tk2dButton[] LevelImageList;
	
	/// <summary>
	/// AudioSources on the main camera. Element 1 follows the music setting, so the camera needs at
	/// least two sources.
	/// </summary>
	private AudioSource[] audioSourceArray;

	/// <summary>
	/// Indexed by dataManager.languageDataIndex. Each entry must carry a LevelSceneLanguage
	/// component.
	/// </summary>
	public GameObject[] LanguageDataPrefab;

	/// <summary>
	/// Shown only when dataManager.isGPS is set and isConnected() returns true. DownButtons then
	/// sits at y -9 instead of -7.5.
	/// </summary>
	public GameObject Achievements_Button;
	public GameObject LeaderBoard_Button;
	public GameObject DownButtons;

	/// <summary>
	/// Per-level identifiers in level order, one for each of the 31 levels. The medium and hard
	/// arrays below follow the same layout.
	/// </summary>
	private string[] LeaderBoard_EASY = new string[]{"YOUR_LEADERBOARD_ID_EASY_01",
													"YOUR_LEADERBOARD_ID_EASY_02",
													"YOUR_LEADERBOARD_ID_EASY_03",
													"YOUR_LEADERBOARD_ID_EASY_04",
													"YOUR_LEADERBOARD_ID_EASY_05",
													"YOUR_LEADERBOARD_ID_EASY_06",
													"YOUR_LEADERBOARD_ID_EASY_07",
													"YOUR_LEADERBOARD_ID_EASY_08",
													"YOUR_LEADERBOARD_ID_EASY_09",
													"YOUR_LEADERBOARD_ID_EASY_10",
													"YOUR_LEADERBOARD_ID_EASY_11",
													"YOUR_LEADERBOARD_ID_EASY_12",
													"YOUR_LEADERBOARD_ID_EASY_13",
													"YOUR_LEADERBOARD_ID_EASY_14",
													"YOUR_LEADERBOARD_ID_EASY_15",
													"YOUR_LEADERBOARD_ID_EASY_16",
													"YOUR_LEADERBOARD_ID_EASY_17",
													"YOUR_LEADERBOARD_ID_EASY_18",
													"YOUR_LEADERBOARD_ID_EASY_19",
													"YOUR_LEADERBOARD_ID_EASY_20",
													"YOUR_LEADERBOARD_ID_EASY_21",
													"YOUR_LEADERBOARD_ID_EASY_22",
													"YOUR_LEADERBOARD_ID_EASY_23",
													"YOUR_LEADERBOARD_ID_EASY_24",
													"YOUR_LEADERBOARD_ID_EASY_25",
													"YOUR_LEADERBOARD_ID_EASY_26",
													"YOUR_LEADERBOARD_ID_EASY_27",
													"YOUR_LEADERBOARD_ID_EASY_28",
													"YOUR_LEADERBOARD_ID_EASY_29",
													"YOUR_LEADERBOARD_ID_EASY_30",
													"YOUR_LEADERBOARD_ID_EASY_31"};

	private string[] LeaderBoard_MEDIUM = new string[]{"YOUR_LEADERBOARD_ID_MEDIUM_01",
														"YOUR_LEADERBOARD_ID_MEDIUM_02",
														"YOUR_LEADERBOARD_ID_MEDIUM_03",
														"YOUR_LEADERBOARD_ID_MEDIUM_04",
														"YOUR_LEADERBOARD_ID_MEDIUM_05",
														"YOUR_LEADERBOARD_ID_MEDIUM_06",
														"YOUR_LEADERBOARD_ID_MEDIUM_07",
														"YOUR_LEADERBOARD_ID_MEDIUM_08",
														"YOUR_LEADERBOARD_ID_MEDIUM_09",
														"YOUR_LEADERBOARD_ID_MEDIUM_10",
														"YOUR_LEADERBOARD_ID_MEDIUM_11",
														"YOUR_LEADERBOARD_ID_MEDIUM_12",
														"YOUR_LEADERBOARD_ID_MEDIUM_13",
														"YOUR_LEADERBOARD_ID_MEDIUM_14",
														"YOUR_LEADERBOARD_ID_MEDIUM_15",
														"YOUR_LEADERBOARD_ID_MEDIUM_16",
														"YOUR_LEADERBOARD_ID_MEDIUM_17",
														"YOUR_LEADERBOARD_ID_MEDIUM_18",
														"YOUR_LEADERBOARD_ID_MEDIUM_19",
														"YOUR_LEADERBOARD_ID_MEDIUM_20",
														"YOUR_LEADERBOARD_ID_MEDIUM_21",
														"YOUR_LEADERBOARD_ID_MEDIUM_22",
														"YOUR_LEADERBOARD_ID_MEDIUM_23",
														"YOUR_LEADERBOARD_ID_MEDIUM_24",
														"YOUR_LEADERBOARD_ID_MEDIUM_25",
														"YOUR_LEADERBOARD_ID_MEDIUM_26",
														"YOUR_LEADERBOARD_ID_MEDIUM_27",
														"YOUR_LEADERBOARD_ID_MEDIUM_28",
														"YOUR_LEADERBOARD_ID_MEDIUM_29",
														"YOUR_LEADERBOARD_ID_MEDIUM_30",
														"YOUR_LEADERBOARD_ID_MEDIUM_31"};

	private string[] LeaderBoard_HARD = new string[]{"YOUR_LEADERBOARD_ID_HARD_01",
													"YOUR_LEADERBOARD_ID_HARD_02",
													"YOUR_LEADERBOARD_ID_HARD_03",
													"YOUR_LEADERBOARD_ID_HARD_04",
													"YOUR_LEADERBOARD_ID_HARD_05",
													"YOUR_LEADERBOARD_ID_HARD_06",
													"YOUR_LEADERBOARD_ID_HARD_07",
													"YOUR_LEADERBOARD_ID_HARD_08",
													"YOUR_LEADERBOARD_ID_HARD_09",
													"YOUR_LEADERBOARD_ID_HARD_10",
													"YOUR_LEADERBOARD_ID_HARD_11",
													"YOUR_LEADERBOARD_ID_HARD_12",
													"YOUR_LEADERBOARD_ID_HARD_13",
													"YOUR_LEADERBOARD_ID_HARD_14",
													"YOUR_LEADERBOARD_ID_HARD_15",
													"YOUR_LEADERBOARD_ID_HARD_16",
													"YOUR_LEADERBOARD_ID_HARD_17",
													"YOUR_LEADERBOARD_ID_HARD_18",
													"YOUR_LEADERBOARD_ID_HARD_19",
													"YOUR_LEADERBOARD_ID_HARD_20",
													"YOUR_LEADERBOARD_ID_HARD_21",
													"YOUR_LEADERBOARD_ID_HARD_22",
													"YOUR_LEADERBOARD_ID_HARD_23",
													"YOUR_LEADERBOARD_ID_HARD_24",
													"YOUR_LEADERBOARD_ID_HARD_25",
													"YOUR_LEADERBOARD_ID_HARD_26",
													"YOUR_LEADERBOARD_ID_HARD_27",
													"YOUR_LEADERBOARD_ID_HARD_28",
													"YOUR_LEADERBOARD_ID_HARD_29",
													"YOUR_LEADERBOARD_ID_HARD_30",
													"YOUR_LEADERBOARD_ID_HARD_31"};
		
	/// <summary>
	/// Per-level identifiers in level order, 31 per difficulty, laid out like the leaderboard
	/// arrays.
	/// </summary>
	private string[] Achivements_EASY = new string[]{"YOUR_ACHIEVEMENT_ID_EASY_01",
													"YOUR_ACHIEVEMENT_ID_EASY_02",
													"YOUR_ACHIEVEMENT_ID_EASY_03",
													"YOUR_ACHIEVEMENT_ID_EASY_04",
													"YOUR_ACHIEVEMENT_ID_EASY_05",
													"YOUR_ACHIEVEMENT_ID_EASY_06",
													"YOUR_ACHIEVEMENT_ID_EASY_07",
													"YOUR_ACHIEVEMENT_ID_EASY_08",
													"YOUR_ACHIEVEMENT_ID_EASY_09",
													"YOUR_ACHIEVEMENT_ID_EASY_10",
													"YOUR_ACHIEVEMENT_ID_EASY_11",
													"YOUR_ACHIEVEMENT_ID_EASY_12",
													"YOUR_ACHIEVEMENT_ID_EASY_13",
													"YOUR_ACHIEVEMENT_ID_EASY_14",
													"YOUR_ACHIEVEMENT_ID_EASY_15",
													"YOUR_ACHIEVEMENT_ID_EASY_16",
													"YOUR_ACHIEVEMENT_ID_EASY_17",
													"YOUR_ACHIEVEMENT_ID_EASY_18",
													"YOUR_ACHIEVEMENT_ID_EASY_19",
													"YOUR_ACHIEVEMENT_ID_EASY_20",
													"YOUR_ACHIEVEMENT_ID_EASY_21",
													"YOUR_ACHIEVEMENT_ID_EASY_22",
													"YOUR_ACHIEVEMENT_ID_EASY_23",
													"YOUR_ACHIEVEMENT_ID_EASY_24",
													"YOUR_ACHIEVEMENT_ID_EASY_25",
													"YOUR_ACHIEVEMENT_ID_EASY_26",
													"YOUR_ACHIEVEMENT_ID_EASY_27",
													"YOUR_ACHIEVEMENT_ID_EASY_28",
													"YOUR_ACHIEVEMENT_ID_EASY_29",
													"YOUR_ACHIEVEMENT_ID_EASY_30",
													"YOUR_ACHIEVEMENT_ID_EASY_31"};

	private string[] Achivements_MEDIUM = new string[]{"YOUR_ACHIEVEMENT_ID_MEDIUM_01",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_02",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_03",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_04",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_05",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_06",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_07",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_08",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_09",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_10",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_11",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_12",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_13",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_14",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_15",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_16",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_17",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_18",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_19",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_20",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_21",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_22",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_23",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_24",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_25",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_26",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_27",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_28",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_29",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_30",
													"YOUR_ACHIEVEMENT_ID_MEDIUM_31"};
													
	private string[] Achivements_HARD = new string[]{"YOUR_ACHIEVEMENT_ID_HARD_01",
													"YOUR_ACHIEVEMENT_ID_HARD_02",
													"YOUR_ACHIEVEMENT_ID_HARD_03",
													"YOUR_ACHIEVEMENT_ID_HARD_04",
													"YOUR_ACHIEVEMENT_ID_HARD_05",
													"YOUR_ACHIEVEMENT_ID_HARD_06",
													"YOUR_ACHIEVEMENT_ID_HARD_07",
													"YOUR_ACHIEVEMENT_ID_HARD_08",
													"YOUR_ACHIEVEMENT_ID_HARD_09",
													"YOUR_ACHIEVEMENT_ID_HARD_10",
													"YOUR_ACHIEVEMENT_ID_HARD_11",
													"YOUR_ACHIEVEMENT_ID_HARD_12",
													"YOUR_ACHIEVEMENT_ID_HARD_13",
													"YOUR_ACHIEVEMENT_ID_HARD_14",
													"YOUR_ACHIEVEMENT_ID_HARD_15",
													"YOUR_ACHIEVEMENT_ID_HARD_16",
													"YOUR_ACHIEVEMENT_ID_HARD_17",
													"YOUR_ACHIEVEMENT_ID_HARD_18",
													"YOUR_ACHIEVEMENT_ID_HARD_19",
													"YOUR_ACHIEVEMENT_ID_HARD_20",
													"YOUR_ACHIEVEMENT_ID_HARD_21",
													"YOUR_ACHIEVEMENT_ID_HARD_22",
													"YOUR_ACHIEVEMENT_ID_HARD_23",
													"YOUR_ACHIEVEMENT_ID_HARD_24",
													"YOUR_ACHIEVEMENT_ID_HARD_25",
													"YOUR_ACHIEVEMENT_ID_HARD_26",
													"YOUR_ACHIEVEMENT_ID_HARD_27",
													"YOUR_ACHIEVEMENT_ID_HARD_28",
													"YOUR_ACHIEVEMENT_ID_HARD_29",
													"YOUR_ACHIEVEMENT_ID_HARD_30",
													"YOUR_ACHIEVEMENT_ID_HARD_31"};

    /// <summary>
    /// Runs before Start. It caches the transform, clears the drag flag, and sets process-wide
    /// values: a 60 fps target, no screen sleep and a time scale of 1. WaitForSeconds in initDelay
    /// counts scaled time, so it finishes only while the time scale is above zero.
    /// </summary>
    void Awake(){
        myTransform = transform;
        isMoved = false;
        Application.targetFrameRate = 60;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Time.timeScale = 1.0f;
    }
	
	/// <summary>
	/// Copies all thirteen label strings from the LevelSceneLanguage component on the prefab picked
	/// by dataManager.languageDataIndex. It needs dataManager, so Start calls it only after
	/// resolving that reference. An index outside LanguageDataPrefab throws.
	/// </summary>
	private void initLanguage(){
		GameObject languageData = LanguageDataPrefab[dataManager.languageDataIndex];
		LevelSceneLanguage script_levelSceneLanguage = languageData.GetComponent<LevelSceneLanguage>();
		
		csLABEL_EASY = script_levelSceneLanguage.csLABEL_EASY;
		csLABEL_MEDIUM = script_levelSceneLanguage.csLABEL_MEDIUM;
		csLABEL_HARD = script_levelSceneLanguage.csLABEL_HARD;
		csLABEL_SURVIVAL = script_levelSceneLanguage.csLABEL_SURVIVAL;
		csLABEL_PLAY = script_levelSceneLanguage.csLABEL_PLAY;
		csLABEL_CONTINUE = script_levelSceneLanguage.csLABEL_CONTINUE;
		csLABEL_BACK = script_levelSceneLanguage.csLABEL_BACK;
		csLABEL_LEVEL = script_levelSceneLanguage.csLABEL_LEVEL;
		csLABEL_SCORE = script_levelSceneLanguage.csLABEL_SCORE;
		csLABEL_HEALTH_SCORE = script_levelSceneLanguage.csLABEL_HEALTH_SCORE;
		csLABEL_POINTS_SCORE = script_levelSceneLanguage.csLABEL_POINTS_SCORE;
		csLABEL_Leaderboards = script_levelSceneLanguage.csLABEL_Leaderboards;
		csLABEL_Achievements = script_levelSceneLanguage.csLABEL_Achievements;
		
	}
	
    //Инициализация обьектов после инициализаци сцны
    private float Y_myTransform;
	/// <summary>
	/// Latched true once a held press is found over an icon's collider. While latched, later frames
	/// of the same press skip the raycast. It resets on the first frame without the button.
	/// </summary>
	private bool isClickIcon;
	/// <summary>
	/// Strip position when the current press first hit an icon. After release, the sign of the
	/// current x minus this value picks the direction of the minimum coasting speed.
	/// </summary>
	private Vector3 startLevelList = new Vector3(0,0,0);
    void Start() {
	
	 	// Reuses any object tagged DataManager. Only when none exists is a new one created from
	 	// the prefab at the origin.
	 	GameObject dataManagerObject = GameObject.FindGameObjectWithTag("DataManager");
	
		if (dataManagerObject == null) {
			dataManagerObject = Instantiate(DataManagerPrefab, new Vector3(0,0,0), Quaternion.identity) as GameObject;
		}
		
		// The else branch logs the failure and calls Debug.Break, which pauses play mode in the
		// editor.
		if (dataManagerObject != null) {
			dataManager = dataManagerObject.GetComponent<DataManager>();
		}
		else {
			Debug.Log("ERROR: Dont create DataManager Object!");
			Debug.Break();
		}
		
        // Entering this screen clears survival mode on the shared DataManager.
        dataManager.isSurvivalMode = false;
		
		labelEasy = labelObjectEasy.GetComponent<tk2dTextMesh>();
		labelMedium = labelObjectMedium.GetComponent<tk2dTextMesh>();
		labelHard = labelObjectHard.GetComponent<tk2dTextMesh>();
		labelSurvival = labelObjectSurvival.GetComponent<tk2dTextMesh>();
		labelContinue = labelObjectContinue.GetComponent<tk2dTextMesh>();
		labelPlay = labelObjectPlay.GetComponent<tk2dTextMesh>();
		labelBack = labelObjectBack.GetComponent<tk2dTextMesh>();
		
		// Each award array is sized by CURRENT_COUNT_LEVELS_IN_GAME but filled at exactly indices
		// 0 to 30. The loop below visits every index up to that count, so the count must be 31 and
		// each inspector award array must hold at least 31 objects.
		levelsAwardSpriteEasy = new tk2dSprite[dataManager.CURRENT_COUNT_LEVELS_IN_GAME];
        levelsAwardSpriteEasy[0] = levelsAwardEasy[0].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[1] = levelsAwardEasy[1].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[2] = levelsAwardEasy[2].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[3] = levelsAwardEasy[3].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[4] = levelsAwardEasy[4].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[5] = levelsAwardEasy[5].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[6] = levelsAwardEasy[6].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[7] = levelsAwardEasy[7].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[8] = levelsAwardEasy[8].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[9] = levelsAwardEasy[9].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[10] = levelsAwardEasy[10].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[11] = levelsAwardEasy[11].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[12] = levelsAwardEasy[12].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[13] = levelsAwardEasy[13].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[14] = levelsAwardEasy[14].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[15] = levelsAwardEasy[15].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[16] = levelsAwardEasy[16].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[17] = levelsAwardEasy[17].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[18] = levelsAwardEasy[18].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[19] = levelsAwardEasy[19].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[20] = levelsAwardEasy[20].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[21] = levelsAwardEasy[21].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[22] = levelsAwardEasy[22].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[23] = levelsAwardEasy[23].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[24] = levelsAwardEasy[24].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[25] = levelsAwardEasy[25].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[26] = levelsAwardEasy[26].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[27] = levelsAwardEasy[27].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[28] = levelsAwardEasy[28].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[29] = levelsAwardEasy[29].GetComponent<tk2dSprite>();
        levelsAwardSpriteEasy[30] = levelsAwardEasy[30].GetComponent<tk2dSprite>();
		
		levelsAwardSpriteMedium = new tk2dSprite[dataManager.CURRENT_COUNT_LEVELS_IN_GAME];
        levelsAwardSpriteMedium[0] = levelsAwardMedium[0].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[1] = levelsAwardMedium[1].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[2] = levelsAwardMedium[2].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[3] = levelsAwardMedium[3].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[4] = levelsAwardMedium[4].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[5] = levelsAwardMedium[5].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[6] = levelsAwardMedium[6].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[7] = levelsAwardMedium[7].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[8] = levelsAwardMedium[8].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[9] = levelsAwardMedium[9].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[10] = levelsAwardMedium[10].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[11] = levelsAwardMedium[11].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[12] = levelsAwardMedium[12].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[13] = levelsAwardMedium[13].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[14] = levelsAwardMedium[14].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[15] = levelsAwardMedium[15].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[16] = levelsAwardMedium[16].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[17] = levelsAwardMedium[17].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[18] = levelsAwardMedium[18].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[19] = levelsAwardMedium[19].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[20] = levelsAwardMedium[20].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[21] = levelsAwardMedium[21].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[22] = levelsAwardMedium[22].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[23] = levelsAwardMedium[23].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[24] = levelsAwardMedium[24].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[25] = levelsAwardMedium[25].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[26] = levelsAwardMedium[26].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[27] = levelsAwardMedium[27].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[28] = levelsAwardMedium[28].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[29] = levelsAwardMedium[29].GetComponent<tk2dSprite>();
        levelsAwardSpriteMedium[30] = levelsAwardMedium[30].GetComponent<tk2dSprite>();

        levelsAwardSpriteHard = new tk2dSprite[dataManager.CURRENT_COUNT_LEVELS_IN_GAME];
        levelsAwardSpriteHard[0] = levelsAwardHard[0].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[1] = levelsAwardHard[1].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[2] = levelsAwardHard[2].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[3] = levelsAwardHard[3].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[4] = levelsAwardHard[4].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[5] = levelsAwardHard[5].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[6] = levelsAwardHard[6].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[7] = levelsAwardHard[7].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[8] = levelsAwardHard[8].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[9] = levelsAwardHard[9].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[10] = levelsAwardHard[10].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[11] = levelsAwardHard[11].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[12] = levelsAwardHard[12].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[13] = levelsAwardHard[13].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[14] = levelsAwardHard[14].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[15] = levelsAwardHard[15].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[16] = levelsAwardHard[16].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[17] = levelsAwardHard[17].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[18] = levelsAwardHard[18].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[19] = levelsAwardHard[19].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[20] = levelsAwardHard[20].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[21] = levelsAwardHard[21].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[22] = levelsAwardHard[22].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[23] = levelsAwardHard[23].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[24] = levelsAwardHard[24].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[25] = levelsAwardHard[25].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[26] = levelsAwardHard[26].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[27] = levelsAwardHard[27].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[28] = levelsAwardHard[28].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[29] = levelsAwardHard[29].GetComponent<tk2dSprite>();
        levelsAwardSpriteHard[30] = levelsAwardHard[30].GetComponent<tk2dSprite>();
		
		// Places the awards under each icon in the icon's local space: easy at x -4, medium at 0
		// and hard at 4, all at y -2.5 and z -1.
		for (int i = 0; i < dataManager.CURRENT_COUNT_LEVELS_IN_GAME; i++) {
			levelsAwardSpriteEasy[i].transform.localPosition = new Vector3(-4.0f, -2.5f, -1.0f);
			levelsAwardSpriteMedium[i].transform.localPosition = new Vector3(0.0f, -2.5f, -1.0f);
			levelsAwardSpriteHard[i].transform.localPosition = new Vector3(4.0f, -2.5f, -1.0f);
		}

		
		// The speeds set here replace any inspector values for the rest of the scene.
		myTransform = transform;
		speedMouse = 0.8f;
		speedTouche = 0.055f;

		// The labels must be loaded before the captions below are assigned and before UpdateMap
		// builds result text from csLABEL_SCORE and the other result captions.
		initLanguage();

		if(dataManager.isGPS && dataManager.isConnected())
		{
			
			// The online buttons get localized captions only in this branch. A button without a
			// child text mesh keeps whatever text it already shows.
			tk2dTextMesh Achievements_textMesh = Achievements_Button.GetComponentInChildren<tk2dTextMesh>();
			if(Achievements_textMesh != null)
			{
				Achievements_textMesh.text = csLABEL_Achievements;
				Achievements_textMesh.Commit();
			}
			
			tk2dTextMesh LeaderBoard_textMesh = LeaderBoard_Button.GetComponentInChildren<tk2dTextMesh>();
			if(LeaderBoard_textMesh != null)
			{
				LeaderBoard_textMesh.text = csLABEL_Leaderboards;
				LeaderBoard_textMesh.Commit();
			}
			DownButtons.transform.localPosition = new Vector3(0f, -9f, 3f);
			Achievements_Button.SetActive(true);
			LeaderBoard_Button.SetActive(true);
		}
		else
		{
			DownButtons.transform.localPosition = new Vector3(0f, -7.5f, 3f);
			Achievements_Button.SetActive(false);
			LeaderBoard_Button.SetActive(false);
		}
		// A tk2dTextMesh shows new text or colour only after Commit, so every change in this class
		// is followed by one.
		labelEasy.text = csLABEL_EASY;
		labelEasy.Commit();
		labelMedium.text = csLABEL_MEDIUM;
		labelMedium.Commit();
		labelHard.text = csLABEL_HARD;
		labelHard.Commit();
		labelSurvival.text = csLABEL_SURVIVAL;
		labelSurvival.Commit();
		labelPlay.text = csLABEL_PLAY;
		labelPlay.Commit();
		labelContinue.text = csLABEL_CONTINUE;
		labelContinue.Commit();
		labelBack.text = csLABEL_BACK;
		labelBack.Commit();
		// Counting from 1 to Length gives 1-based numbers while writing 0-based slots. With three
		// entries the captions end in " 1", " 2" and " 3".
		for (int i = 1; i <= labelLevelName.Length; i++) {
			labelLevelName[i-1].text = csLABEL_LEVEL+" "+i.ToString();
			labelLevelName[i-1].Commit();
		}

        // The second AudioSource follows the music setting: it is stopped when isMusic is false
        // and played otherwise.
        audioSourceArray = Camera.main.GetComponents<AudioSource>();
		if (!dataManager.isMusic) {
			audioSourceArray[1].Stop();
		}
		else{
			audioSourceArray[1].Play();
		}

	        
        Velosity = 0.5f;
        // Icons are looked up by the exact names Level01 to Level31. GameObject.Find returns only
        // active objects, so an inactive or renamed icon leaves a null slot, and the layout loop
        // below then throws.
        arrIconObject = new GameObject[dataManager.CURRENT_COUNT_LEVELS_IN_GAME];
        arrIconObject[0] = GameObject.Find("Level01");
		arrIconObject[1] = GameObject.Find("Level02");
		arrIconObject[2] = GameObject.Find("Level03");
		arrIconObject[3] = GameObject.Find("Level04");
		arrIconObject[4] = GameObject.Find("Level05");
		arrIconObject[5] = GameObject.Find("Level06");
		arrIconObject[6] = GameObject.Find("Level07");
		arrIconObject[7] = GameObject.Find("Level08");
		arrIconObject[8] = GameObject.Find("Level09");
		arrIconObject[9] = GameObject.Find("Level10");
		arrIconObject[10] = GameObject.Find("Level11");
        arrIconObject[11] = GameObject.Find("Level12");
		arrIconObject[12] = GameObject.Find("Level13");
		arrIconObject[13] = GameObject.Find("Level14");
		arrIconObject[14] = GameObject.Find("Level15");
		arrIconObject[15] = GameObject.Find("Level16");
		arrIconObject[16] = GameObject.Find("Level17");
		arrIconObject[17] = GameObject.Find("Level18");
		arrIconObject[18] = GameObject.Find("Level19");
		arrIconObject[19] = GameObject.Find("Level20");
		arrIconObject[20] = GameObject.Find("Level21");
		arrIconObject[21] = GameObject.Find("Level22");
        arrIconObject[22] = GameObject.Find("Level23");
		arrIconObject[23] = GameObject.Find("Level24");
		arrIconObject[24] = GameObject.Find("Level25");
		arrIconObject[25] = GameObject.Find("Level26");
		arrIconObject[26] = GameObject.Find("Level27");
		arrIconObject[27] = GameObject.Find("Level28");
		arrIconObject[28] = GameObject.Find("Level29");
		arrIconObject[29] = GameObject.Find("Level30");
		arrIconObject[30] = GameObject.Find("Level31");
		
		levelsIconSprite = new tk2dSprite[dataManager.CURRENT_COUNT_LEVELS_IN_GAME];
		// Each level's border sprite comes from mapBorderObjects in the same order as the icons.
		levelsIconSprite[0] = mapBorderObjects[0].GetComponent<tk2dSprite>();
		levelsIconSprite[1] = mapBorderObjects[1].GetComponent<tk2dSprite>();
		levelsIconSprite[2] = mapBorderObjects[2].GetComponent<tk2dSprite>();
		levelsIconSprite[3] = mapBorderObjects[3].GetComponent<tk2dSprite>();
		levelsIconSprite[4] = mapBorderObjects[4].GetComponent<tk2dSprite>();
		levelsIconSprite[5] = mapBorderObjects[5].GetComponent<tk2dSprite>();
		levelsIconSprite[6] = mapBorderObjects[6].GetComponent<tk2dSprite>();
		levelsIconSprite[7] = mapBorderObjects[7].GetComponent<tk2dSprite>();
		levelsIconSprite[8] = mapBorderObjects[8].GetComponent<tk2dSprite>();
		levelsIconSprite[9] = mapBorderObjects[9].GetComponent<tk2dSprite>();
		levelsIconSprite[10] = mapBorderObjects[10].GetComponent<tk2dSprite>();
        levelsIconSprite[11] = mapBorderObjects[11].GetComponent<tk2dSprite>();
		levelsIconSprite[12] = mapBorderObjects[12].GetComponent<tk2dSprite>();
		levelsIconSprite[13] = mapBorderObjects[13].GetComponent<tk2dSprite>();
		levelsIconSprite[14] = mapBorderObjects[14].GetComponent<tk2dSprite>();
		levelsIconSprite[15] = mapBorderObjects[15].GetComponent<tk2dSprite>();
		levelsIconSprite[16] = mapBorderObjects[16].GetComponent<tk2dSprite>();
		levelsIconSprite[17] = mapBorderObjects[17].GetComponent<tk2dSprite>();
		levelsIconSprite[18] = mapBorderObjects[18].GetComponent<tk2dSprite>();
		levelsIconSprite[19] = mapBorderObjects[19].GetComponent<tk2dSprite>();
		levelsIconSprite[20] = mapBorderObjects[20].GetComponent<tk2dSprite>();
		levelsIconSprite[21] = mapBorderObjects[21].GetComponent<tk2dSprite>();
        levelsIconSprite[22] = mapBorderObjects[22].GetComponent<tk2dSprite>();
		levelsIconSprite[23] = mapBorderObjects[23].GetComponent<tk2dSprite>();
		levelsIconSprite[24] = mapBorderObjects[24].GetComponent<tk2dSprite>();
		levelsIconSprite[25] = mapBorderObjects[25].GetComponent<tk2dSprite>();
		levelsIconSprite[26] = mapBorderObjects[26].GetComponent<tk2dSprite>();
		levelsIconSprite[27] = mapBorderObjects[27].GetComponent<tk2dSprite>();
		levelsIconSprite[28] = mapBorderObjects[28].GetComponent<tk2dSprite>();
		levelsIconSprite[29] = mapBorderObjects[29].GetComponent<tk2dSprite>();
		levelsIconSprite[30] = mapBorderObjects[30].GetComponent<tk2dSprite>();

        // Lays the icons left to right from x 0 in the strip's local space: icon 0 at 0, icon 1 at
        // 15, icon 30 at 450. Scrolling moves the strip, never the icons.
        float tempPosX = 0f;
		float tempPosY = 0f;
		float tempPosZ = 0f;
        for (int i = 0; i< arrIconObject.Length; i++)
        {
			arrIconObject[i].transform.localPosition = new Vector3(tempPosX, tempPosY, tempPosZ);
			tempPosX += DIST_ICONS;
        }
		
		// Level 1 is always unlocked, even on fresh data, before the map is painted.
		dataManager.levelState[0] = 1;
		
		// This first paint uses whatever difficulty is stored. The difficulty handler called below
		// repaints after settling the selection.
		UpdateMap();
		
        truePosList = new Vector3[dataManager.CURRENT_COUNT_LEVELS_IN_GAME];
		
        //Resize backgroung sprite for another device aspect ratio
        bg = GameObject.Find("BG").GetComponent<tk2dSprite> ();
        // For an orthographic camera, orthographicSize is half the visible height and aspect is
        // width over height. Size 10 at 16:9 gives worldWidth 17.78 and an x scale of 11.85.
        float worldHeight = Camera.main.orthographicSize;
        float worldWidth = worldHeight * Camera.main.aspect;
        bg.scale = new Vector3(worldWidth / 1.5f, worldHeight, Camera.main.orthographicSize);
        bg.gameObject.isStatic = true;
		
		// Restores the stored difficulty through its click handler, so label colours, the Continue
		// state and the map all match. Any other stored value falls back to medium.
		if (dataManager.levelDifficultyValue == dataManager.DifficultyEasy) {
			ButtonClick_Easy();
		}
		else if (dataManager.levelDifficultyValue == dataManager.DifficultyMedium) {
			ButtonClick_Medium();
		}
		else if (dataManager.levelDifficultyValue == dataManager.DifficultyHard) {
			ButtonClick_Hard();
		}
		else{
			ButtonClick_Medium();
		}
		
		startLevelList = new Vector3(0,0,0);
        // Scrolls straight to the last chosen level, DIST_ICONS apart per level.
        // currentlevel is 1-based. Y_myTransform is never assigned, so y is always 0.
        myTransform.localPosition = new Vector3(-((dataManager.currentlevel-1)*DIST_ICONS), Y_myTransform, myTransform.localPosition.z);
		// Continue is drawn white only when DataManager reports saved state data.
		setPlayButton(dataManager.checkSaveStateData());
		// The coroutine is started by name. Its changes land only after its 0.2 s wait.
		StartCoroutine("initDelay"); 
    }
	
	/// <summary>
	/// After 0.2 s of scaled time, sets every level button to a target scale of 1 with zero scale
	/// and press-wait times, so a press no longer changes its size or waits before acting.
	/// </summary>
	private IEnumerator initDelay() {
		yield return new WaitForSeconds(0.2f);
		for (int i = 0; i < LevelImageList.Length; i++) {
			LevelImageList[i].targetScale = 1.0f;
			LevelImageList[i].scaleTime = 0.0f;
			LevelImageList[i].pressedWaitTime = 0.0f;
		}
	}
	
	/// <summary>
	/// Repaints every level from DataManager. Locked levels (state 0) get lock_icon and their
	/// results object hidden. Unlocked levels get map_border, the selected difficulty's result text
	/// when its score is nonzero, and award sprites for all three difficulties. Called from Start
	/// and from each difficulty handler.
	/// </summary>
	private void UpdateMap() {
		
		for (int i = 0; i < dataManager.CURRENT_COUNT_LEVELS_IN_GAME; i++) {
			if (dataManager.levelState[i]==0) {
				levelsIconSprite[i].spriteId = levelsIconSprite[i].GetSpriteIdByName("lock_icon");
				LeaderBoardObjects[i].SetActive(false);
			}
			else {
				levelsIconSprite[i].spriteId = levelsIconSprite[i].GetSpriteIdByName("map_border");
				
				// Only the block matching the selected difficulty runs. The three blocks differ
				// only in which score, health and time arrays they read.
				if (dataManager.levelDifficultyValue == dataManager.DifficultyEasy) {
					if (dataManager.levelScoreEasy[i] != 0) {
						// The stored time is divided by 30, the quotient is treated as seconds,
						// and it is split into h:m:s without zero padding. For example, 113400
						// gives 3780 s: minute 63 becomes 3 after % 60, hour 1.05 truncates to 1,
						// and second 3780 % 60 is 0, shown as 1:3:0.
						float gameTime = dataManager.gameTimeEasy[i];
						float second = gameTime / 30.0f;
						float minute = second / 60.0f;
						second = second % 60.0f;
						float hour = minute / 60.0f;
						minute = minute % 60.0f;
						int hourInt = (int)hour;
						int secInt = (int)second;
						int minInt = (int)minute;
						// The text has three lines: score, health and time, each after its
						// localized caption and a space.
						labelInfo[i].text = csLABEL_SCORE+" "+dataManager.levelScoreEasy[i].ToString()+"\n"+
							csLABEL_HEALTH_SCORE+" "+dataManager.levelHealthEasy[i].ToString()+"\n"+
							csLABEL_POINTS_SCORE +" "+hourInt.ToString()+":"+minInt.ToString()+":"+secInt.ToString();
						labelInfo[i].Commit();
						LeaderBoardObjects[i].SetActive(true);
					}
					else {
						LeaderBoardObjects[i].SetActive(false);
					}
					
				}
				
				if (dataManager.levelDifficultyValue == dataManager.DifficultyMedium) {
					if (dataManager.levelScoreMedium[i] != 0) {
						float gameTime = dataManager.gameTimeMedium[i];
						float second = gameTime / 30.0f;
						float minute = second / 60.0f;
						second = second % 60.0f;
						float hour = minute / 60.0f;
						minute = minute % 60.0f;
						int hourInt = (int)hour;
						int secInt = (int)second;
						int minInt = (int)minute;
						labelInfo[i].text = csLABEL_SCORE+" "+dataManager.levelScoreMedium[i].ToString()+"\n"+
							csLABEL_HEALTH_SCORE+" "+dataManager.levelHealthMedium[i].ToString()+"\n"+
							csLABEL_POINTS_SCORE +" "+hourInt.ToString()+":"+minInt.ToString()+":"+secInt.ToString();
						labelInfo[i].Commit();
						LeaderBoardObjects[i].SetActive(true);
					}
					else {
						LeaderBoardObjects[i].SetActive(false);
					}
				}
				
				if (dataManager.levelDifficultyValue == dataManager.DifficultyHard) {
					if (dataManager.levelScoreHard[i] != 0) {
						float gameTime = dataManager.gameTimeHard[i];
						float second = gameTime / 30.0f;
						float minute = second / 60.0f;
						second = second % 60.0f;
						float hour = minute / 60.0f;
						minute = minute % 60.0f;
						int hourInt = (int)hour;
						int secInt = (int)second;
						int minInt = (int)minute;
						labelInfo[i].text = csLABEL_SCORE+" "+dataManager.levelScoreHard[i].ToString()+"\n"+
							csLABEL_HEALTH_SCORE+" "+dataManager.levelHealthHard[i].ToString()+"\n"+
							csLABEL_POINTS_SCORE+" "+hourInt.ToString()+":"+minInt.ToString()+":"+secInt.ToString();
						labelInfo[i].Commit();
						LeaderBoardObjects[i].SetActive(true);
					}
					else {
						LeaderBoardObjects[i].SetActive(false);
					}
				}
				
				
				// Value 0 deactivates the award's GameObject, and UpdateMap never reactivates it.
				// Values 1 to 3 pick win_map_blood, win_map_silver or win_map_gold. Any other
				// value leaves the sprite unchanged.
				switch (dataManager.levelAwardEasy[i]) {
					case 0:
						levelsAwardSpriteEasy[i].gameObject.SetActive(false);
						break;
					case 1:
						levelsAwardSpriteEasy[i].spriteId = levelsAwardSpriteEasy[i].GetSpriteIdByName("win_map_blood");
						break;
					case 2:
						levelsAwardSpriteEasy[i].spriteId = levelsAwardSpriteEasy[i].GetSpriteIdByName("win_map_silver");
						break;
					case 3:
						levelsAwardSpriteEasy[i].spriteId = levelsAwardSpriteEasy[i].GetSpriteIdByName("win_map_gold");
						break;
					default:
						break;
				}

				switch (dataManager.levelAwardMedium[i]) {
					case 0:
						levelsAwardSpriteMedium[i].gameObject.SetActive(false);
						break;
					case 1:
						levelsAwardSpriteMedium[i].spriteId = levelsAwardSpriteMedium[i].GetSpriteIdByName("win_map_blood");
						break;
					case 2:
						levelsAwardSpriteMedium[i].spriteId = levelsAwardSpriteMedium[i].GetSpriteIdByName("win_map_silver");
						break;
					case 3:
						levelsAwardSpriteMedium[i].spriteId = levelsAwardSpriteMedium[i].GetSpriteIdByName("win_map_gold");
						break;
					default:
						break;
				}
				
				switch (dataManager.levelAwardHard[i]) {
					case 0:
						levelsAwardSpriteHard[i].gameObject.SetActive(false);
						break;
					case 1:
						levelsAwardSpriteHard[i].spriteId = levelsAwardSpriteHard[i].GetSpriteIdByName("win_map_blood");
						break;
					case 2:
						levelsAwardSpriteHard[i].spriteId = levelsAwardSpriteHard[i].GetSpriteIdByName("win_map_silver");
						break;
					case 3:
						levelsAwardSpriteHard[i].spriteId = levelsAwardSpriteHard[i].GetSpriteIdByName("win_map_gold");
						break;
					default:
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// Only recolours the Continue label: white when isContinute is true, grey otherwise.
	/// ButtonClick_ContinueGame checks the saved data again itself.
	/// </summary>
	private void setPlayButton(bool isContinute) {
		if (!isContinute) {
			labelContinue.color = labelColorUnSelected;
			labelContinue.Commit();
		}
		else{
			labelContinue.color = labelColorSelected;
			labelContinue.Commit();
		}
	}
	
	
	
    //Обработка нажатий на кнопки и начальная прокрутка уровней
    void Update() {
		// Escape goes back to the menu. On Android, Unity reports the back key as Escape.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			ButtonClick_ExitGame();
		}
		
		// On a frame with exactly four touches, where any of them has just begun and the build is
		// not the demo, a locked current level is unlocked. The border sprite and Continue are
		// refreshed, but UpdateMap is not rerun and nothing is saved here.
		bool isWin = false;
		if (Input.touchCount == 4){
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				isWin = true;
			}				
			if (Input.GetTouch(1).phase == TouchPhase.Began) {
				isWin = true;
			}				
			if (Input.GetTouch(2).phase == TouchPhase.Began) {
				isWin = true;
			}				
			if (Input.GetTouch(3).phase == TouchPhase.Began) {
				isWin = true;
			}				
			if (isWin && !dataManager.IS_DEMO_APP) {
				if (dataManager.levelState[dataManager.currentlevel-1] == 0) {
					dataManager.levelState[dataManager.currentlevel-1] = 1;
					levelsIconSprite[dataManager.currentlevel-1].spriteId = levelsIconSprite[dataManager.currentlevel-1].GetSpriteIdByName("map_border");
					setPlayButton(dataManager.checkSaveStateData());
				}
			}		
		}
		
		// Unity reports a touch as mouse button 0 by default, so this branch covers both. While
		// held, newPos and iObject reset each frame and isMoved is set, so release always leads
		// into the coast-and-snap code.
		if (Input.GetMouseButton(0)) {
			newPos = new Vector3(0.0f, 0.0f, 0.0f);
			isMoved = true;
			iObject = -1;
			
			// mul scales dragging down on screens wider than 800 pixels and is capped at 1. Width
			// 1600 gives 0.5; width 640 gives 1.25, capped to 1. A zero width yields infinity,
			// which is replaced by 1.
			float mul = 800.0f / Screen.width;
			if (float.IsNaN(mul) || float.IsInfinity(mul))
				mul = 1.0f;
			if (mul > 1.0f) mul = 1.0f;
			// The raycast runs only until a press hits an icon. Until then, startLevelList follows
			// the strip every frame; once latched, it keeps the position where the hit occurred.
			if (!isClickIcon)
			{
				for (int i = 0; i < arrIconObject.Length; i++)
	            {
					BoxCollider bc = arrIconObject[i].GetComponent<BoxCollider>();
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					RaycastHit hit;
               		// Each icon's BoxCollider is tested against a ray from the cursor, and the
               		// first hit ends the search.
               		isClickIcon = bc.Raycast(ray, out hit, 100000000.0F);
	               if (isClickIcon)
	               	break;
	            }
				
				startLevelList = myTransform.localPosition;
			}
            // A press that has hit no icon does not scroll. isMoved is already set, so the release
            // still runs the snap code.
            if (!isClickIcon)
                return;
            // With touches, only a frame where the first touch has moved contributes a step, and
            // other frames keep newPos at zero. Without touches, the Mouse X axis is used. Only x
            // is ever applied.
            if (Input.touchCount > 0) {
                if (Input.touchCount > 0) {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved) {
                        Vector2 t = FixTouchDelta(Input.GetTouch(0));
                        newPos = new Vector3(t.x, t.y, 0.0f) * speedTouche * mul;
                    }
                }
            } else{
                newPos = new Vector3(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"), 0) * speedMouse * mul;
            }

            // Drops a step that would put x at or past -minX_VALUE (-465) or at or past 9, the
            // right limit.
            if (myTransform.localPosition.x + newPos.x <= -minX_VALUE || myTransform.localPosition.x + newPos.x >= 9.0f)
                newPos.x = 0.0f;
			//Сдвиг интерфейса
            myTransform.Translate(newPos.x, 0f, 0f);
        }else{
			// Cleared so the next press raycasts the icons again.
			isClickIcon = false;
			// On the release frame, or whenever newPos.x is 0, a speed weaker than Velosity
			// becomes ±Velosity with the sign of the net drag. For example, starting at -30 and
			// releasing at -40 with speed 0.2 gives dt -10 and newPos.x -0.5, so the strip keeps
			// moving left.
			if (Input.GetMouseButtonUp(0) || newPos.x==0) {
				float dt = myTransform.localPosition.x - startLevelList.x;
                float vn = Mathf.Abs(newPos.x);
                if (vn < Velosity) {
                    if (dt < 0) {
                        newPos.x = -Velosity;
                    } else {
                        newPos.x = Velosity;
                    }
                }
			}
            // Runs every frame until the snap. The centred icon is recomputed each time and
            // written to dataManager.currentlevel as a 1-based number.
            if (isMoved) {
                iObject = GetNumberObjectCenterIcon();
                dataManager.currentlevel = iObject + 1;
				
				// The Survival label greys out while the centred level is locked.
				// ButtonClick_Survival also refuses locked levels.
				if (dataManager.levelState[dataManager.currentlevel-1] == 0) {
					labelSurvival.color = labelColorUnSelected;
				}
				else{
					labelSurvival.color = labelColorSelected;
				}
				labelSurvival.Commit();
				
				
				// Near either limit the speed is set to +Velosity, which is not above the
				// threshold, so the slow branch below steers the strip.
				if (myTransform.localPosition.x + newPos.x <= -minX_VALUE) {
					newPos.x = Velosity;
				}
				
				if (myTransform.localPosition.x + newPos.x >= 9.0f) {
					newPos.x = Velosity;
				}
				
				// Above Velosity, the speed's magnitude shrinks by Acceleration each frame while
				// its sign is kept, and the strip moves by it. For example, -0.8 becomes -0.7999.
				if (Mathf.Abs(newPos.x) > Velosity) {
					if (newPos.x < 0) {
						newPos.x += Acceleration;
					} else {
						newPos.x -= Acceleration;
					}
					myTransform.Translate(newPos.x, 0f, 0f);
				} else {
					// At or below Velosity, the target is the centred icon's slot at x = -iObject
					// * DIST_ICONS. Within Velosity of it, the strip snaps exactly, isMoved ends
					// the animation and Continue is refreshed. For example, iObject 3 targets -45
					// and snaps for |x| between 44.5 and 45.5.
					float pos = iObject * DIST_ICONS;
					float absX = Mathf.Abs(myTransform.localPosition.x);
					
					if (absX > pos - Velosity && absX < pos + Velosity) {
						myTransform.localPosition = new Vector3(-pos, Y_myTransform, myTransform.localPosition.z);
						isMoved = false;
						
						setPlayButton(dataManager.checkSaveStateData());
					} else {
						// Otherwise the strip creeps on at the current speed. A step past the left
						// limit is taken in reverse, a step into positive x is turned leftward,
						// and any other step is taken as is.
						if (myTransform.localPosition.x + newPos.x <= -minX_VALUE) {
                       		myTransform.Translate(-newPos.x, 0f, 0f);
						} else if (myTransform.localPosition.x + newPos.x > 0.0f) {
							newPos.x = Mathf.Abs(newPos.x);
                       		myTransform.Translate(-newPos.x, 0f, 0f);
                    	} else {
                        	myTransform.Translate(newPos.x, 0f, 0f);
                   	}
                    }
                }
            }
        }
    }
    /// <summary>
    /// Rescales a touch's deltaPosition from the touch's own sample interval to this frame's. With
    /// Time.deltaTime 0.016 and touch deltaTime 0.032, a 10-pixel move counts as 5. A zero touch
    /// interval gives NaN or infinity, and the delta is then used unscaled.
    /// </summary>
    public static Vector2 FixTouchDelta(Touch aT) {
        float t = Time.deltaTime / aT.deltaTime;
        if (float.IsNaN(t) || float.IsInfinity(t))
            t = 1.0f;
        return aT.deltaPosition * t;
    }

    /// <summary>
    /// Returns the index of the icon whose world x lies closest to the strip's parent, recording
    /// every offset in truePosList. The search starts at minX_VALUE, so an icon is picked only when
    /// it is strictly within 465 units; otherwise it returns -1. The comparison is strict, so on a
    /// tie the lower index wins. It needs a parent transform.
    /// </summary>
    int GetNumberObjectCenterIcon() {
        float fixPosValue = minX_VALUE;
        int centerIndex = -1;
        for (int i = 0; i < arrIconObject.Length; i++) {
            Vector3 objPos = arrIconObject[i].transform.position - transform.parent.position;
            truePosList[i] = objPos;         
            if (Mathf.Abs(fixPosValue) > Mathf.Abs(objPos.x) ) {
                centerIndex = i;
                fixPosValue = objPos.x;
            }
        }
        return centerIndex;
    }
    //Back
    void ButtonClick_ExitGame() { 
		// Fades to MenuScene without saving user data or stopping the music.
		GameObject fadeCamera = Instantiate(FadeCameraPrefab) as GameObject;
		fadeCamera.SendMessage("startFade", "MenuScene");
    }

    /// <summary>
    /// Play clears isSaveStateEnable before StartGame. Continue sets it only when
    /// checkSaveStateData reports saved data, and otherwise does nothing.
    /// </summary>
    void ButtonClick_PlayGame() {
        dataManager.isSaveStateEnable = false;
		StartGame();
    }

    void ButtonClick_ContinueGame() {
		if (dataManager.checkSaveStateData()) {
			dataManager.isSaveStateEnable = true;
			StartGame();
		}
    }

    /// <summary>
    /// Only an unlocked current level starts. User data is saved, the second AudioSource on the
    /// MainCamera-tagged object is stopped (only when there are exactly two), and a fade to
    /// LoadSceneEmpty begins. In the demo build, levels above 3 open the store URL from DataManager
    /// instead. Locked levels do nothing.
    /// </summary>
    void StartGame() {
		if (dataManager.IS_DEMO_APP) {
			if (dataManager.currentlevel > 3) {
				Application.OpenURL(dataManager.Get_URL_STORE());
			}
			else {
				if (dataManager.levelState[dataManager.currentlevel-1] != 0) {
					dataManager.SaveUserData();
					
					AudioSource[] audioSourceArray = GameObject.FindGameObjectWithTag("MainCamera").GetComponents<AudioSource>();
                   	if (audioSourceArray != null && audioSourceArray.Length == 2) {
						audioSourceArray[1].Stop();
					}
					
					GameObject fadeCamera = Instantiate(FadeCameraPrefab) as GameObject;
					fadeCamera.SendMessage("startFade", "LoadSceneEmpty");
				}
			}
		}
		else {
			  
			if (dataManager.levelState[dataManager.currentlevel-1] != 0) {
				dataManager.SaveUserData();
				
				AudioSource[] audioSourceArray = GameObject.FindGameObjectWithTag("MainCamera").GetComponents<AudioSource>();
                if (audioSourceArray != null && audioSourceArray.Length == 2) {
					audioSourceArray[1].Stop();
				}
				
				GameObject fadeCamera = Instantiate(FadeCameraPrefab) as GameObject;
				fadeCamera.SendMessage("startFade", "LoadSceneEmpty");
			}
		}
    }
    /// <summary>
    /// Stores the choice in DataManager, highlights its label and greys the other two, then
    /// refreshes Continue and repaints the map with this difficulty's results. The medium and hard
    /// handlers below do the same for their own values.
    /// </summary>
    void ButtonClick_Easy() {
		dataManager.levelDifficultyValue = dataManager.DifficultyEasy;
        labelEasy.color = labelColorSelected;
		labelMedium.color = labelColorUnSelected;
		labelHard.color = labelColorUnSelected;
        labelEasy.Commit();
        labelMedium.Commit();
		labelHard.Commit();
		
		setPlayButton(dataManager.checkSaveStateData());
		UpdateMap();
    }
    /// <summary>
    /// Start also uses this handler when the stored difficulty matches none of the three values.
    /// </summary>
    void ButtonClick_Medium() {
		dataManager.levelDifficultyValue = dataManager.DifficultyMedium;
        labelEasy.color = labelColorUnSelected;
		labelMedium.color = labelColorSelected;
		labelHard.color = labelColorUnSelected;
        labelEasy.Commit();
        labelMedium.Commit();
		labelHard.Commit();
		
		setPlayButton(dataManager.checkSaveStateData());
		UpdateMap();
    }
    void ButtonClick_Hard() {
		dataManager.levelDifficultyValue = dataManager.DifficultyHard;
        labelEasy.color = labelColorUnSelected;
		labelMedium.color = labelColorUnSelected;
		labelHard.color = labelColorSelected;
        labelEasy.Commit();
        labelMedium.Commit();
		labelHard.Commit();
		
		setPlayButton(dataManager.checkSaveStateData());
		UpdateMap();
    }
	
	/// <summary>
	/// Refuses a locked current level. Otherwise it stops the music source and fades to
	/// SurvivalScene. Survival mode, cleared in Start, is not set here.
	/// </summary>
	void ButtonClick_Survival() {
		if (dataManager.levelState[dataManager.currentlevel-1] == 0) {
			return;
		}
		
		AudioSource[] audioSourceArray = GameObject.FindGameObjectWithTag("MainCamera").GetComponents<AudioSource>();
        if (audioSourceArray != null && audioSourceArray.Length == 2) {
			audioSourceArray[1].Stop();
		}
		
		GameObject fadeCamera = Instantiate(FadeCameraPrefab) as GameObject;
		fadeCamera.SendMessage("startFade", "SurvivalScene");
    }
	
	/// <summary>
	/// Fades to UpgradeScene, leaving music and saved data untouched.
	/// </summary>
	void ButtonClick_UpgradeScene() {
		GameObject fadeCamera = Instantiate(FadeCameraPrefab) as GameObject;
		fadeCamera.SendMessage("startFade", "UpgradeScene");
    }



 	
	/// <summary>
	/// Maps the selected difficulty to 0, 1 or 2 and passes it with the 1-based currentlevel to
	/// DataManager. A difficulty value matching none of the three shows nothing.
	/// </summary>
	void ButtonClick_Leaderboards()
	{
		if(dataManager.levelDifficultyValue == dataManager.DifficultyEasy)
		{
			dataManager.DM_ShowLeaderboard(dataManager.currentlevel, 0);
		}
		if(dataManager.levelDifficultyValue == dataManager.DifficultyMedium)
		{
			dataManager.DM_ShowLeaderboard(dataManager.currentlevel, 1);
		}
		if(dataManager.levelDifficultyValue == dataManager.DifficultyHard)
		{
			dataManager.DM_ShowLeaderboard(dataManager.currentlevel, 2);
		}
	}

	/// <summary>
	/// Uses the same difficulty-to-index mapping as ButtonClick_Leaderboards, but asks DataManager
	/// for achievements.
	/// </summary>
	void ButtonClick_Achievements()
	{
		if(dataManager.levelDifficultyValue == dataManager.DifficultyEasy)
		{
			dataManager.DM_ShowAchievements(dataManager.currentlevel, 0);
			
		}
		if(dataManager.levelDifficultyValue == dataManager.DifficultyMedium)
		{
			dataManager.DM_ShowAchievements(dataManager.currentlevel, 1);
		}
		if(dataManager.levelDifficultyValue == dataManager.DifficultyHard)
		{
			dataManager.DM_ShowAchievements(dataManager.currentlevel, 2);
		}
	}
}
