/*
 * Builds a horizontal strip of survival-day cards for the current level and lets the player drag
 * it, then coasts it and snaps it to the card nearest the parent's origin. Start gets or creates
 * the DataManager, makes one SurvivalMap card per entry in maxLevelSurvival, and fills the cards
 * with localized text and the saved score, health, time and award. Update reads mouse or touch
 * input while the button is held. After release it writes the centered card's day into
 * currentSurvivalLevel and greys or lights the Continue label from checkSaveStateDataEx. The
 * ButtonClick_ methods save and fade to another scene. Update depends on the fields that Start
 * fills.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Holds the sprites and labels of one day card; SurvivalScene instantiates it and fills it in, and
/// its own Start and Update do nothing.
/// </summary>
public class SurvivalMap: MonoBehaviour
{
    public tk2dSprite mapIconSprite;

    public GameObject mapBorderObjects;
    public tk2dSprite levelsIconSprite;
    public GameObject levelsAwardSurvival;
    public tk2dSprite levelsAwardSpriteSurvival;

    public tk2dTextMesh labelInfo;
    public tk2dTextMesh labelLevelName;

    public GameObject LeaderBoardObjects;
    public tk2dButton LevelImageList;

    public tk2dTextMesh labelDay;

    void Start() {
    }
    void Update() {

    }

}

public class SurvivalScene : MonoBehaviour
{
    /// <summary>
    /// Subtracted from the coasting speed once per frame while that speed exceeds Velosity; at
    /// 0.0001 a speed of 0.8 takes 3000 frames to fall to 0.5.
    /// </summary>
    public float Acceleration = 0.0001f;
    /// <summary>
    /// Card i is placed at local x i*17, so setting the strip's x to -(day-1)*17 brings that day's
    /// card to where the first card started.
    /// </summary>
    const float DIST_ICONS = 17f;
    
    public GameObject FadeCameraPrefab;
    public GameObject SurvivalMapPrefab;

    public SurvivalMap[] SurvivalMaps;
    /// <summary>
    /// Card count, read from maxLevelSurvival at index currentlevel-1.
    /// </summary>
    int maxSurvivalLevel;

    public string csLABEL_Day;
    public string csLABEL_PLAY;
    public string csLABEL_CONTINUE;
    public string csLABEL_BACK;
    public string csLABEL_SURVIVAL;
    public string csLABEL_LEVEL;
    public string csLABEL_SCORE;
    public string csLABEL_HEALTH_SCORE;
    public string csLABEL_POINTS_SCORE;
    public string csLABEL_Leaderboards;
    public string csLABEL_Achievements;

    /// <summary>
    /// Start overwrites both inspector values, with 0.8 for mouse axes and 0.055 for touch pixels.
    /// </summary>
    public float speedTouche;
    public float speedMouse;

    public GameObject DataManagerPrefab;
    private DataManager dataManager;
    private string[] LeaderBoard_SURVIVAL = { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
    Transform myTransform;
    /// <summary>
    /// While the button is held this is the scaled drag step for the frame; after release it is the
    /// coasting velocity that the release logic adjusts.
    /// </summary>
    public Vector3 newPos;
    /// <summary>
    /// Filled by GetNumberObjectCenterIcon with each card's offset from the strip's parent; Start
    /// sizes it to the card count.
    /// </summary>
    public Vector3[] truePosList;
    /// <summary>
    /// Set to 0.5 in Start; it is the lowest coasting speed and also the half-width of the snap
    /// window around a card.
    /// </summary>
    float Velosity;
    /// <summary>
    /// Set on every frame the button is held and cleared only when the strip snaps, so the release
    /// logic keeps running until it settles.
    /// </summary>
    bool isMoved;
    public AudioClip SOUND_BUTTON;
    
    private Vector2 toucheBegin;
    private tk2dSprite  bg;

    public GameObject labelObjectContinue;
    public GameObject labelObjectPlay;
    public GameObject labelObjectBack;

    public tk2dTextMesh labelContinue;
    public tk2dTextMesh labelPlay;
    public tk2dTextMesh labelBack;

    AudioSource[] audioSourceArray;
        
    /// <summary>
    /// Continue label colours: grey at 128/255 when the selected day has no save, full white when
    /// it has one.
    /// </summary>
    private Color labelColorUnSelected = new Color(128.0f / 255.0f, 128.0f / 255.0f, 128.0f / 255.0f);
    private Color labelColorSelected = new Color(255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f);
    /// <summary>
    /// Ends Start as cardCount*17, for example 51 for three cards; it limits dragging and is the
    /// starting distance in GetNumberObjectCenterIcon.
    /// </summary>
    float minX_VALUE;
	float Y_myTransform = -0.25f;
    public GameObject[] LanguageDataPrefab;

    public GameObject Achievements_Button;
    public GameObject LeaderBoard_Button;
    public GameObject DownButtons;

    /// <summary>
    /// True once a press has hit a card collider; it stays true until release, so the drag goes on
    /// after the pointer leaves the card.
    /// </summary>
    bool isClickIcon;
    /// <summary>
    /// Strip position when the press began; its difference from the release position sets which way
    /// a slow release coasts.
    /// </summary>
    private Vector3 startLevelList;
    /// <summary>
    /// Index of the centered card, reset to -1 on each frame the button is held.
    /// </summary>
    public int iObject = -1;

    /// <summary>
    /// Time.timeScale 1 also lets the scaled WaitForSeconds in initDelay elapse.
    /// </summary>
    void Awake() {
        myTransform = transform;
        isMoved = false;
        Application.targetFrameRate = 60;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Time.timeScale = 1.0f;
    }
    /// <summary>
    /// Needs dataManager, so Start calls it only after the DataManager is found; an out-of-range
    /// languageDataIndex throws here.
    /// </summary>
    void initLanguage() {
        GameObject go = LanguageDataPrefab[dataManager.languageDataIndex];
        LevelSceneLanguage lsl = go.GetComponent<LevelSceneLanguage>();
        this.csLABEL_SURVIVAL = lsl.csLABEL_SURVIVAL;
        this.csLABEL_Day = lsl.csLABEL_Day;
        this.csLABEL_PLAY = lsl.csLABEL_PLAY;
        this.csLABEL_CONTINUE = lsl.csLABEL_CONTINUE;
        this.csLABEL_BACK = lsl.csLABEL_BACK;
        this.csLABEL_LEVEL = lsl.csLABEL_LEVEL;
        this.csLABEL_SCORE = lsl.csLABEL_SCORE;
        this.csLABEL_HEALTH_SCORE = lsl.csLABEL_HEALTH_SCORE;
        this.csLABEL_POINTS_SCORE = lsl.csLABEL_POINTS_SCORE;
        this.csLABEL_Leaderboards = lsl.csLABEL_Leaderboards;
        this.csLABEL_Achievements = lsl.csLABEL_Achievements;
        
    }
    void Start() {
    
        // Uses an existing object tagged DataManager, and instantiates the prefab only when none
        // is found.
        GameObject GameDataManagerObject = GameObject.FindGameObjectWithTag("DataManager");
        if (GameDataManagerObject == null) {
            GameDataManagerObject = Instantiate(DataManagerPrefab, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
        }

        if (GameDataManagerObject != null) {
            dataManager = GameDataManagerObject.GetComponent<DataManager>();
        } else {
            Debug.Log("ERROR: Dont create DataManager Object!");
            Debug.Break();
        }
        dataManager.isSurvivalMode = true;
        // currentlevel is 1-based, so every per-level array is indexed with currentlevel-1.
        maxSurvivalLevel = dataManager.maxLevelSurvival[dataManager.currentlevel - 1];
        SurvivalMaps = new SurvivalMap[maxSurvivalLevel];
        float diff = 0.0f;
        // Cards are laid out at 0, 17, 34 and so on; with three cards minX_VALUE ends at 51.
        for (int i = 0; i < maxSurvivalLevel; i++) {
            GameObject SurvivalMapGameObject = Instantiate(SurvivalMapPrefab, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity) as GameObject;
            if (SurvivalMapGameObject != null) {
                SurvivalMaps[i] = SurvivalMapGameObject.GetComponent<SurvivalMap>();
                SurvivalMaps[i].transform.parent = gameObject.transform;
                SurvivalMaps[i].transform.localPosition = new Vector3(diff, 0.0f, 0.0f);
                diff += DIST_ICONS;
                minX_VALUE = diff;
            }
        }


        myTransform = transform;
        speedMouse = 0.8f;
        speedTouche = 0.055f;
        
        initLanguage();


        if (dataManager.isGPS) {
            tk2dTextMesh achievementsTextMesh = Achievements_Button.GetComponentInChildren<tk2dTextMesh>();
            if (achievementsTextMesh != null) {
                achievementsTextMesh.text = csLABEL_Achievements;
                achievementsTextMesh.Commit();
            }
            tk2dTextMesh leaderBoardTextMesh = LeaderBoard_Button.GetComponentInChildren<tk2dTextMesh>();
            if (leaderBoardTextMesh != null) {
                leaderBoardTextMesh.text = csLABEL_Leaderboards;
                leaderBoardTextMesh.Commit();
            }
            Achievements_Button.SetActive(true);
            LeaderBoard_Button.SetActive(true);
        } else {
            Achievements_Button.SetActive(false);
            LeaderBoard_Button.SetActive(false);
        }

        // Both buttons end up inactive whichever branch ran above; only the label text set in the
        // isGPS branch remains.
        Achievements_Button.SetActive(false);
        LeaderBoard_Button.SetActive(false);

        labelPlay.text = csLABEL_PLAY;
        labelPlay.Commit();
        
        labelContinue.text = csLABEL_CONTINUE;
        labelContinue.Commit();

        labelBack.text = csLABEL_BACK;
        labelBack.Commit();

        // Counts from 1 so the Day labels read 1 to n, while every card shows the same level
        // number.
        for ( int i = 1; i <= SurvivalMaps.Length; i++ ){
            SurvivalMaps[i - 1].labelLevelName.text = csLABEL_LEVEL + " " + dataManager.currentlevel.ToString();
            SurvivalMaps[i - 1].labelLevelName.Commit();

            SurvivalMaps[i - 1].labelDay.text = csLABEL_Day + " " + i.ToString();
            SurvivalMaps[i - 1].labelDay.Commit();
        }
        for (int i = 0; i < SurvivalMaps.Length; i++) {
            // Pads to two digits, so level 7 looks up the sprite named level07_icon-hd.
            string _LevelNum = dataManager.currentlevel.ToString("00");
            SurvivalMaps[i].mapIconSprite.spriteId = SurvivalMaps[i].mapIconSprite.GetSpriteIdByName("level" + _LevelNum + "_icon-hd");
        }

        // The second AudioSource on the main camera is treated as the music, so the camera needs
        // at least two.
        audioSourceArray = Camera.main.GetComponents<AudioSource>();
        if (!dataManager.isMusic) {
            audioSourceArray[1].Stop();
        } else {
            audioSourceArray[1].Play();
        }

        Velosity = 0.5f;
        UpdateMap();
        truePosList = new Vector3[(SurvivalMaps.Length)];
        bg = GameObject.Find("BG").GetComponent<tk2dSprite>();
        // Width is the orthographic half-height times the aspect; with size 5 and aspect 1.6 the
        // background scale is (5.33, 5, 5).
        float screenheight = Camera.main.orthographicSize;
        float screenwidth = screenheight * Camera.main.aspect;
        bg.scale = new Vector3(screenwidth / 1.5f, screenheight, Camera.main.orthographicSize);
        bg.gameObject.isStatic = true;
        startLevelList = new Vector3(0.0f, 0.0f, 0.0f);


        
        // Restores the saved day, so day 3 places the strip at x -34 and checks that day's save
        // for the Continue label.
        int newLevel = dataManager.currentSurvivalLevel[dataManager.currentlevel - 1];

        myTransform.localPosition = new Vector3( -((newLevel - 1) * DIST_ICONS), Y_myTransform, myTransform.localPosition.z);
        setPlayButton(dataManager.checkSaveStateDataEx(newLevel));

        StartCoroutine("initDelay");
    }
    /// <summary>
    /// Runs 0.2 seconds after Start and overwrites each card button's press-scale settings with a
    /// target scale of 1 and zero wait and scale times.
    /// </summary>
    IEnumerator initDelay() {
        yield return new WaitForSeconds(0.2f);
        for (int i = 0; i < SurvivalMaps.Length; i++) {
            SurvivalMaps[i].LevelImageList.targetScale = 1f;
            SurvivalMaps[i].LevelImageList.scaleTime = 0;
            SurvivalMaps[i].LevelImageList.pressedWaitTime = 0;
        }
    }

    void UpdateMap() {

        for (int i = 0; i < SurvivalMaps.Length; i++) {
            SurvivalMaps[i].levelsIconSprite.spriteId = SurvivalMaps[i].levelsIconSprite.GetSpriteIdByName("map_border_survival");
            // A nonzero score marks a played day; health and time come from the parallel arrays at
            // the same [level-1][day] indices.
            if (dataManager.levelScoreSurvival[dataManager.currentlevel - 1][i] != 0) {
                float convertTime = dataManager.gameTimeSurvival[dataManager.currentlevel - 1][i];
                float hr, min, sec;
                // The stored time is divided by 30 to get seconds, then split without zero
                // padding: 113400 gives 3780 s, then 63 min and 0 s, then 1 h and 3 min, shown as
                // 1:3:0.
                sec = convertTime / 30f;
                min = sec / 60;
                sec = sec % 60;
                hr = min / 60;
                min = min % 60;
                int iHr = (int)hr;
                int iSec = (int)sec;
                int iMin = (int)min;

                //score,time, health
                SurvivalMaps[i].labelInfo.text = csLABEL_SCORE + " " + dataManager.levelScoreSurvival[dataManager.currentlevel - 1][i].ToString() + "\n" + csLABEL_HEALTH_SCORE + " " + dataManager.levelHealthSurvival[dataManager.currentlevel - 1][i].ToString() + "\n" + csLABEL_POINTS_SCORE + " " + iHr.ToString() + ":" + iMin.ToString() + ":" + iSec.ToString();
                SurvivalMaps[i].labelInfo.Commit();

            } else {
                SurvivalMaps[i].labelInfo.text = string.Empty;
                SurvivalMaps[i].labelInfo.Commit();
            }
            // Award 0 hides the award sprite and 1 to 3 choose its sprite; any other value leaves
            // the sprite as it was.
            switch (dataManager.levelAwardSurvival[dataManager.currentlevel - 1][i]) {
                case 0:
                    SurvivalMaps[i].levelsAwardSpriteSurvival.gameObject.SetActive(false);

                    break;
                case 1:
                    SurvivalMaps[i].levelsAwardSpriteSurvival.spriteId = SurvivalMaps[i].levelsAwardSpriteSurvival.GetSpriteIdByName("win_map_blood");
                    break;
                case 2:
                    SurvivalMaps[i].levelsAwardSpriteSurvival.spriteId = SurvivalMaps[i].levelsAwardSpriteSurvival.GetSpriteIdByName("win_map_silver");
                    break;
                case 3:
                    SurvivalMaps[i].levelsAwardSpriteSurvival.spriteId = SurvivalMaps[i].levelsAwardSpriteSurvival.GetSpriteIdByName("win_map_gold");
                    break;
            }
        }
    }
    /// <summary>
    /// Changes only the colour of the Continue label; ButtonClick_ContinueGame checks the save
    /// again before it starts anything.
    /// </summary>
    void setPlayButton(bool isContinute) {
        if (!isContinute) {
            labelContinue.color = labelColorUnSelected;
            labelContinue.Commit();
        } else {
            labelContinue.color = labelColorSelected;
            labelContinue.Commit();
        }
        
    }
    void Update() {

        if (Input.GetKeyUp(KeyCode.Escape)) {
            ButtonClick_ExitGame();
        }

        // Held-button branch: each frame it resets the step and the selection, then moves the
        // strip only if the press began on a card.
        if (Input.GetMouseButton(0)) {
            newPos = new Vector3(0.0f, 0.0f, 0.0f);
            isMoved = true;
            iObject = -1;
            
            // Raycasts the cards until one collider is hit; until that happens startLevelList
            // keeps following the strip, so it records the position at the hit.
            if (!isClickIcon) {
                for (int i = 0; i < SurvivalMaps.Length; i++) {
                    BoxCollider objBoxCollider = SurvivalMaps[i].LevelImageList.GetComponent<BoxCollider>();

                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                    RaycastHit hit;
                    isClickIcon = objBoxCollider.Raycast(ray, out hit, 100000000f);
                    if (isClickIcon) {
                        break;
                    }

                }
                startLevelList = myTransform.localPosition;
            }
            
            if (!isClickIcon) {
                return;
            }
            
            // With one touch, the first Moved frame measures from the Began point and then zeroes
            // it, so later frames use deltaPosition; from (100,200) to (130,200) the step is
            // 30*0.055 = 1.65.
            if (Input.touchCount == 1)
            {
                // record start of touch
                if (Input.touchCount > 0) {
                    if (Input.GetTouch(0).phase == TouchPhase.Began) {
                        toucheBegin = Input.GetTouch(0).position;
                    }
                }

                if (Input.touchCount > 0) {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved) {
                        Vector2 deltaPos = Input.GetTouch(0).deltaPosition;
                        // A Began point with either coordinate at zero falls back to
                        // deltaPosition.
                        if ((toucheBegin.x != 0.0f) && (toucheBegin.y != 0.0f)) {
                            deltaPos = Input.GetTouch(0).position - toucheBegin;
                        }
                        newPos = new Vector3(deltaPos.x, deltaPos.y, 0.0f) * speedTouche;
                        toucheBegin = new Vector2(0.0f, 0.0f);

                    }
                }
            } else if (Input.touchCount == 0) {
                // With no touches the mouse axes drive the step; two or more touches skip movement
                // for that frame.
                Vector3 delta = new Vector3(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y"), 0);
                newPos = delta * speedMouse;
            } else {
                return;
            }

            // Cancels a step that would reach x of -minX_VALUE or less, or 9 or more; with three
            // cards the strip stays between -51 and 9.
            if ((myTransform.localPosition.x + newPos.x <= -minX_VALUE) || (myTransform.localPosition.x + newPos.x >= 9f)) {
                newPos.x = 0.0f;
            }
            myTransform.Translate(newPos.x, 0.0f, 0.0f);


        } else {
            isClickIcon = false;
            // On the release frame, or whenever no step is pending, a speed below Velosity is
            // raised to Velosity in the direction of the drag, so a gentle release still moves
            // toward a card.
            if (Input.GetMouseButtonUp(0) || newPos.x == 0.0f) {

                float dragDistance = myTransform.localPosition.x - startLevelList.x;
                float speed = Mathf.Abs(newPos.x);
                if (speed < Velosity) {
                    if (dragDistance < 0.0f) {
                        newPos.x = -Velosity;
                    } else {
                        newPos.x = Velosity;
                    }
                }
            }
            if (isMoved) {
                // Recomputed every frame while settling, so the target card and the stored day,
                // index+1, follow the strip as it moves.
                iObject = GetNumberObjectCenterIcon();
                dataManager.currentSurvivalLevel[dataManager.currentlevel - 1] = iObject + 1;
                
                // At either end the speed becomes +Velosity, which is not above Velosity, so
                // control passes to the slow snap branch below.
                if (myTransform.localPosition.x + newPos.x <= -minX_VALUE) {
                    newPos.x = Velosity;
                }

                if (myTransform.localPosition.x + newPos.x >= 9f) {
                    newPos.x = Velosity;
                }

                // Fast coasting: the speed decays toward Velosity by Acceleration each frame
                // before the snap logic takes over.
                if (Mathf.Abs(newPos.x) > Velosity) {
                    if (newPos.x < 0) {
                        newPos.x = newPos.x + Acceleration;
                    } else {
                        newPos.x = newPos.x - Acceleration;
                    }
                    myTransform.Translate(newPos.x, 0.0f, 0.0f);
                } else {
                    // The snap target uses |x|, which matches a strip at x of zero or below, where
                    // card n sits at x = -n*17.
                    float cardX = iObject * DIST_ICONS;
                    float absX = Mathf.Abs( myTransform.localPosition.x );

                    // Snaps once within Velosity of the target card, e.g. for card 2 (cardX 34)
                    // when |x| lies between 33.5 and 34.5.
                    if (absX > cardX - Velosity && absX < cardX + Velosity) {
                        myTransform.localPosition = new Vector3(-cardX, Y_myTransform, myTransform.localPosition.z);
                        isMoved = false;
                        int newLevel = dataManager.currentSurvivalLevel[dataManager.currentlevel - 1];
                        setPlayButton(dataManager.checkSaveStateDataEx(newLevel));
                        

                    } else if (myTransform.localPosition.x + newPos.x <= -minX_VALUE) {
                        myTransform.Translate(-newPos.x, 0.0f, 0.0f);

                    } else if ((myTransform.localPosition.x + newPos.x) > 0.0f) {
                        newPos.x = Mathf.Abs(newPos.x);
                        myTransform.Translate(-newPos.x, 0.0f, 0.0f);

                    } else {
                        myTransform.Translate(newPos.x, 0.0f, 0.0f);
                    }
                }
            }
        }
    }
	
    /// <summary>
    /// Returns the index of the card whose offset from the strip's parent has the smallest |x|, and
    /// stores every offset in truePosList. The search starts at minX_VALUE, so it returns -1 if no
    /// card is that close; offsets of -17, 0.3 and 17.3 give index 1. It needs the strip to have a
    /// parent.
    /// </summary>
    int GetNumberObjectCenterIcon() {
        float _min = minX_VALUE;
        int _iObject = -1;
        for (int n = 0; n < SurvivalMaps.Length; n++) {
            Vector3 _pos = (SurvivalMaps[n].LevelImageList.transform.position) - base.transform.parent.position;
            truePosList[n] = _pos;
            if (Mathf.Abs(_min) > Mathf.Abs(_pos.x)) {
                _min = _pos.x;
                _iObject = n;
            }
        }
        return _iObject;
    }

    /// <summary>
    /// Also called on every Escape key release; the fade camera object is told to fade to the scene
    /// named LevelScene.
    /// </summary>
    void ButtonClick_ExitGame() {
        GameObject FadeCameraGameObject = Instantiate(FadeCameraPrefab) as GameObject;
        FadeCameraGameObject.SendMessage("startFade", "LevelScene");
    }

    /// <summary>
    /// Clears isSaveStateEnable before starting, so the game begins without the saved state.
    /// </summary>
    void ButtonClick_PlayGame() {
        dataManager.isSaveStateEnable = false;
        StartGame();
    }


    /// <summary>
    /// Sets isSaveStateEnable and starts the game only if the selected day has a save; otherwise
    /// the press does nothing.
    /// </summary>
    void ButtonClick_ContinueGame() {
        int newLevel = dataManager.currentSurvivalLevel[dataManager.currentlevel - 1];
        if (dataManager.checkSaveStateDataEx(newLevel)){
            dataManager.isSaveStateEnable = true;
            StartGame();
        }
    }

    /// <summary>
    /// Saves the user data first, which also stores the day chosen by snapping; it stops the music
    /// only when the MainCamera has exactly two AudioSources, then fades to LoadSceneEmpty.
    /// </summary>
    private void StartGame() {

        //save data
        dataManager.SaveUserData();


        AudioSource[] _audioSourceArray = GameObject.FindGameObjectWithTag("MainCamera").GetComponents<AudioSource>();
        if (_audioSourceArray != null && _audioSourceArray.Length == 2) {
            _audioSourceArray[1].Stop();
        }

        GameObject FadeCameraGameObject = Instantiate(FadeCameraPrefab) as GameObject;
        FadeCameraGameObject.SendMessage("startFade", "LoadSceneEmpty");
    }
    void ButtonClick_Leaderboards() {

        dataManager.DM_ShowLeaderboard(dataManager.currentlevel, 3);
    }

    void ButtonClick_Achievements() {
        dataManager.DM_ShowAchievements(dataManager.currentlevel, 0);
    }


}
