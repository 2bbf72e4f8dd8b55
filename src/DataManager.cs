/*
 * Holds the player's settings and progress in one long-lived Unity object and moves them between
 * memory, PlayerPrefs, the Google Play Games saved-game service, and its leaderboards and
 * achievements. Awake fills in defaults. On a first run it writes them to PlayerPrefs; otherwise
 * it reads the stored values back, then unlocks some levels from saved scores. Start then sets up
 * ads and, when isGPS is on, activates Play Games and signs in on the first launch. LoadUserData
 * and SaveUserData mirror each other key by key. The cloud path packs settings and per-difficulty
 * level arrays into one delimited string and reports completion through isLoadCloudDone and
 * isSaveCloudDone.
 */
using UnityEngine;
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;

public class DataManager : MonoBehaviour
{
    /// <summary>
    /// Separates the settings header from the level section in the cloud string; UserDataFromString
    /// splits at its last occurrence.
    /// </summary>
    private const char STR_SPLIT_A = '-';
    /// <summary>
    /// Separates the thirteen per-level sections inside the level part of the cloud string.
    /// </summary>
    private const char STR_SPLIT_B = '_';

    /// <summary>
    /// PlayerPrefs key for the startup marker. Start signs in automatically while the stored value
    /// is not -1, then stores -1.
    /// </summary>
    private const string STR_EStartUp = "EStartUp";
    /// <summary>
    /// Suffix appended to a key from GenerateKeySave or GenerateKeySaveEx; whether the combined key
    /// exists is what the save-state checks report.
    /// </summary>
    private const string STR_PLAYER_DATA = "PD_1";

    private const string STR_isAllOpenLevels = "isAOL";

    /// <summary>
    /// Stored as a float; LoadUserData falls back to DifficultyMedium when the key is missing.
    /// </summary>
    private const string STR_levelDifficultyValue = "lDV";
    private const string STR_isMusic = "isM";
    private const string STR_isSound = "isS";
    private const string STR_isHD = "isHDTx";
    private const string STR_currentlevel = "clvl";

    /// <summary>
    /// Also serves as the first-run marker: Awake saves defaults when this key is missing and loads
    /// stored values otherwise.
    /// </summary>
    private const string STR_languageDataIndex = "lDI";
    private const string STR_EffectSlowMode = "ESlModeA";
    private const string STR_isGPS = "isGPSE";

    private const string STR_GFX_Smoke = "sGFX_S";
    private const string STR_GFX_LeavesParticle = "sGFX_LP"; 
    private const string STR_GFX_ExplosionSprites = "sGFX_ES";
    private const string STR_GFX_ExplosionParticle = "sGFX_EP"; 

    /// <summary>
    /// Per-level keys get the level index appended, so index 7 of levelScoreEasy is stored under
    /// lScE7.
    /// </summary>
    private const string STR_levelState = "lSt";
    private const string STR_levelScoreEasy = "lScE";
    private const string STR_levelScoreMedium = "lScM";
    private const string STR_levelScoreHard = "lScH";

    private const string STR_levelHealthEasy = "lHeE";
    private const string STR_levelHealthMedium = "lHeM";
    private const string STR_levelHealthHard = "lHeH";

    private const string STR_levelAwardEasy = "lAwE";
    private const string STR_levelAwardMedium = "lAwM";
    private const string STR_levelAwardHard = "lAwH";

    private const string STR_gameTimeEasy = "gTimeE";
    private const string STR_gameTimeMedium = "gTimeM";
    private const string STR_gameTimeHard = "gTimeH";

    /// <summary>
    /// Per-level survival keys take the index appended. Per-stage ones take the index, an
    /// underscore and the stage, e.g. lvlsrvSc7_2 for level index 7, stage 2.
    /// </summary>
    private const string STR_currentSurvivalLevel = "curlvlsrv";
    private const string STR_maxLevelSurvival = "lvlsrv";
    private const string STR_levelScoreSurvival = "lvlsrvSc";
    private const string STR_levelHealthSurvival = "lvlsrvHl";
    private const string STR_levelAwardSurvival = "lvlsrvAw";
    private const string STR_gameTimeSurvival = "lvlsrvgTm";

    /// <summary>
    /// Rune keys take the slot number 0 to 2 appended, e.g. rnRL0, rnRL1, rnRL2.
    /// </summary>
    private const string STR_Points = "pnts";
    private const string STR_RuneTypeRocketLauncher = "rnRL";
    private const string STR_RuneTypeFlameThrower = "rnFT";
    private const string STR_RuneTypeHowitzer = "rnHw";
    private const string STR_RuneTypeLighnting = "rnLn";
    private const string STR_RuneTypeMachineGun = "rnMG";
    private const string STR_RuneTypeNitrogen = "rnNt";
    private const string STR_RuneTypeLazer = "rnLz";

    /// <summary>
    /// Points value used when nothing is stored yet.
    /// </summary>
    private const int DEFAULT_POINTS = 10;
    private const int DEFAULT_STARS = 0;
    /// <summary>
    /// Length of each rune array, and so the number of rune keys per tower type.
    /// </summary>
    private const int MAX_COUNT_TOWER_UPGRADE = 3;

    //############################################################################ 
    // CONFIG 
    public bool IS_DEMO_APP;
    /// <summary>
    /// The inspector value applies only until a choice is stored under the IS_UNITY_ADS key; from
    /// then on Start reads the stored value instead.
    /// </summary>
    public bool IS_UNITY_ADS = true;

    /// <summary>
    /// Sets the length of every per-level array and how many level keys are read and written. The
    /// cloud parser also drops any section holding more entries than this.
    /// </summary>
    public int MAX_COUNT_LEVELS_IN_GAME = 50;
    public int CURRENT_COUNT_LEVELS_IN_GAME = 13;
    public float SurvivalDifficultyMoneyUnitEnemy = 0.06f;
    public float SurvivalDifficultyMoneyStart = 0.03f;
    //############################################################################ 
    // APPLICATION OPTIONS 
    public bool isGPS = true;
    /// <summary>
    /// Stays -1 until a language is chosen. It is saved under the key Awake uses as its first-run
    /// marker.
    /// </summary>
    public int languageDataIndex = -1;
    public int languageDataIndexSave = -1;
    // END APPLICATION OPTIONS 
    //############################################################################ 

    //############################################################################ 
    // USER DATA
    public bool isAllOpenLevels;
    /// <summary>
    /// Holds one of the Difficulty* values. GenerateKeySave compares it to them with exact
    /// equality, so it must be assigned from those fields rather than computed.
    /// </summary>
    public float levelDifficultyValue;
    public bool isMusic;
    public bool isSound;
    public bool isHD;
    public bool GFX_Smoke;
    public bool GFX_LeavesParticle;
    public bool GFX_ExplosionSprites;
    public bool GFX_ExplosionParticle;
    /// <summary>
    /// 1-based level number; it ends every save-state key name.
    /// </summary>
    public int currentlevel;

    /// <summary>
    /// Per-level survival counters start at 1, in both Awake and LoadUserData.
    /// </summary>
    public int[] currentSurvivalLevel;
    /// <summary>
    /// One entry per level; Awake sets 1 to mark a level open.
    /// </summary>
    public int[] levelState;

    public int[] levelScoreEasy;
    public int[] levelScoreMedium;
    public int[] levelScoreHard;

    public int[] levelHealthEasy;
    public int[] levelHealthMedium;
    public int[] levelHealthHard;

    public int[] levelAwardEasy;
    public int[] levelAwardMedium;
    public int[] levelAwardHard;

    public int[] gameTimeEasy;
    public int[] gameTimeMedium;
    public int[] gameTimeHard;

    /// <summary>
    /// These arrays are jagged: the outer index is the level, and each inner array has
    /// maxLevelSurvival[i] entries. Inner arrays are allocated in LoadUserData, or on a first run
    /// lazily in SaveUserData.
    /// </summary>
    public int[][] levelAwardSurvival;
    public int[][] levelHealthSurvival;
    public int[][] levelScoreSurvival;
    public int[][] gameTimeSurvival;
    /// <summary>
    /// Stage count per survival level. Loading turns a stored 0 into 1, so every inner array gets
    /// at least one slot.
    /// </summary>
    public int[] maxLevelSurvival;

    /// <summary>
    /// Points and Stars are not part of the cloud string. Points is kept in PlayerPrefs; Stars is
    /// not stored by this class.
    /// </summary>
    public int Points;
    public int Stars;

    /// <summary>
    /// Three slots per tower type, persisted in PlayerPrefs only and not in the cloud string.
    /// </summary>
    public int[] RuneTypeRocketLauncher;
    public int[] RuneTypeFlameThrower;
    public int[] RuneTypeHowitzer;
    public int[] RuneTypeLighnting;
    public int[] RuneTypeMachineGun;
    public int[] RuneTypeNitrogen;
    public int[] RuneTypeLazer;

    // GOOGLEPLAYSERVICE  
    private string[] LeaderBoard_EASY =  {
        "LEADERBOARD_EASY_01",
        "LEADERBOARD_EASY_02",
        "LEADERBOARD_EASY_03",
        "LEADERBOARD_EASY_04",
        "LEADERBOARD_EASY_05",
        "LEADERBOARD_EASY_06",
        "LEADERBOARD_EASY_07",
        "LEADERBOARD_EASY_08",
        "LEADERBOARD_EASY_09",
        "LEADERBOARD_EASY_10",
        "LEADERBOARD_EASY_11",
        "LEADERBOARD_EASY_12",
        "LEADERBOARD_EASY_13",
        "LEADERBOARD_EASY_14",
        "LEADERBOARD_EASY_15",
        "LEADERBOARD_EASY_16",
        "LEADERBOARD_EASY_17",
        "LEADERBOARD_EASY_18",
        "LEADERBOARD_EASY_19",
        "LEADERBOARD_EASY_20",
        "LEADERBOARD_EASY_21",
        "LEADERBOARD_EASY_22",
        "LEADERBOARD_EASY_23",
        "LEADERBOARD_EASY_24",
        "LEADERBOARD_EASY_25",
        "LEADERBOARD_EASY_26",
        "LEADERBOARD_EASY_27",
        "LEADERBOARD_EASY_28",
        "LEADERBOARD_EASY_29",
        "LEADERBOARD_EASY_30",
        "LEADERBOARD_EASY_31",
    };
    /// <summary>
    /// Each leaderboard and achievement table holds 31 identifiers, indexed by level number minus
    /// one. Level 1 uses entry 0 and level 31 uses entry 30.
    /// </summary>
    private string[] LeaderBoard_MEDIUM =  {

        "LEADERBOARD_MEDIUM_01",
        "LEADERBOARD_MEDIUM_02",
        "LEADERBOARD_MEDIUM_03",
        "LEADERBOARD_MEDIUM_04",
        "LEADERBOARD_MEDIUM_05",
        "LEADERBOARD_MEDIUM_06",
        "LEADERBOARD_MEDIUM_07",
        "LEADERBOARD_MEDIUM_08",
        "LEADERBOARD_MEDIUM_09",
        "LEADERBOARD_MEDIUM_10",
        "LEADERBOARD_MEDIUM_11",
        "LEADERBOARD_MEDIUM_12",
        "LEADERBOARD_MEDIUM_13",
        "LEADERBOARD_MEDIUM_14",
        "LEADERBOARD_MEDIUM_15",
        "LEADERBOARD_MEDIUM_16",
        "LEADERBOARD_MEDIUM_17",
        "LEADERBOARD_MEDIUM_18",
        "LEADERBOARD_MEDIUM_19",
        "LEADERBOARD_MEDIUM_20",
        "LEADERBOARD_MEDIUM_21",
        "LEADERBOARD_MEDIUM_22",
        "LEADERBOARD_MEDIUM_23",
        "LEADERBOARD_MEDIUM_24",
        "LEADERBOARD_MEDIUM_25",
        "LEADERBOARD_MEDIUM_26",
        "LEADERBOARD_MEDIUM_27",
        "LEADERBOARD_MEDIUM_28",
        "LEADERBOARD_MEDIUM_29",
        "LEADERBOARD_MEDIUM_30",
        "LEADERBOARD_MEDIUM_31"

    };
    private string[] LeaderBoard_HARD =  {
        "LEADERBOARD_HARD_01",
        "LEADERBOARD_HARD_02",
        "LEADERBOARD_HARD_03",
        "LEADERBOARD_HARD_04",
        "LEADERBOARD_HARD_05",
        "LEADERBOARD_HARD_06",
        "LEADERBOARD_HARD_07",
        "LEADERBOARD_HARD_08",
        "LEADERBOARD_HARD_09",
        "LEADERBOARD_HARD_10",
        "LEADERBOARD_HARD_11",
        "LEADERBOARD_HARD_12",
        "LEADERBOARD_HARD_13",
        "LEADERBOARD_HARD_14",
        "LEADERBOARD_HARD_15",
        "LEADERBOARD_HARD_16",
        "LEADERBOARD_HARD_17",
        "LEADERBOARD_HARD_18",
        "LEADERBOARD_HARD_19",
        "LEADERBOARD_HARD_20",
        "LEADERBOARD_HARD_21",
        "LEADERBOARD_HARD_22",
        "LEADERBOARD_HARD_23",
        "LEADERBOARD_HARD_24",
        "LEADERBOARD_HARD_25",
        "LEADERBOARD_HARD_26",
        "LEADERBOARD_HARD_27",
        "LEADERBOARD_HARD_28",
        "LEADERBOARD_HARD_29",
        "LEADERBOARD_HARD_30",
        "LEADERBOARD_HARD_31"
    };
    /// <summary>
    /// Read only by DM_SubmitScore for difficulty 3, with the same level-minus-one index.
    /// </summary>
    private string[] LeaderBoard_SURVIVAL =  {
         "","","","","","","","","","",
         "","","","","","","","","","",
         "","","","","","","","","","",
         "",
    };

    /// <summary>
    /// Achievements have tables for the three difficulties only, so DM_UnlockAchivements has no
    /// survival case.
    /// </summary>
    private string[] Achivements_EASY =  {
        "ACHIEVEMENT_EASY_01",
        "ACHIEVEMENT_EASY_02",
        "ACHIEVEMENT_EASY_03",
        "ACHIEVEMENT_EASY_04",
        "ACHIEVEMENT_EASY_05",
        "ACHIEVEMENT_EASY_06",
        "ACHIEVEMENT_EASY_07",
        "ACHIEVEMENT_EASY_08",
        "ACHIEVEMENT_EASY_09",
        "ACHIEVEMENT_EASY_10",
        "ACHIEVEMENT_EASY_11",
        "ACHIEVEMENT_EASY_12",
        "ACHIEVEMENT_EASY_13",
        "ACHIEVEMENT_EASY_14",
        "ACHIEVEMENT_EASY_15",
        "ACHIEVEMENT_EASY_16",
        "ACHIEVEMENT_EASY_17",
        "ACHIEVEMENT_EASY_18",
        "ACHIEVEMENT_EASY_19",
        "ACHIEVEMENT_EASY_20",
        "ACHIEVEMENT_EASY_21",
        "ACHIEVEMENT_EASY_22",
        "ACHIEVEMENT_EASY_23",
        "ACHIEVEMENT_EASY_24",
        "ACHIEVEMENT_EASY_25",
        "ACHIEVEMENT_EASY_26",
        "ACHIEVEMENT_EASY_27",
        "ACHIEVEMENT_EASY_28",
        "ACHIEVEMENT_EASY_29",
        "ACHIEVEMENT_EASY_30",
        "ACHIEVEMENT_EASY_31"

    };
    private string[] Achivements_MEDIUM =  {
        "ACHIEVEMENT_MEDIUM_01",
        "ACHIEVEMENT_MEDIUM_02",
        "ACHIEVEMENT_MEDIUM_03",
        "ACHIEVEMENT_MEDIUM_04",
        "ACHIEVEMENT_MEDIUM_05",
        "ACHIEVEMENT_MEDIUM_06",
        "ACHIEVEMENT_MEDIUM_07",
        "ACHIEVEMENT_MEDIUM_08",
        "ACHIEVEMENT_MEDIUM_09",
        "ACHIEVEMENT_MEDIUM_10",
        "ACHIEVEMENT_MEDIUM_11",
        "ACHIEVEMENT_MEDIUM_12",
        "ACHIEVEMENT_MEDIUM_13",
        "ACHIEVEMENT_MEDIUM_14",
        "ACHIEVEMENT_MEDIUM_15",
        "ACHIEVEMENT_MEDIUM_16",
        "ACHIEVEMENT_MEDIUM_17",
        "ACHIEVEMENT_MEDIUM_18",
        "ACHIEVEMENT_MEDIUM_19",
        "ACHIEVEMENT_MEDIUM_20",
        "ACHIEVEMENT_MEDIUM_21",
        "ACHIEVEMENT_MEDIUM_22",
        "ACHIEVEMENT_MEDIUM_23",
        "ACHIEVEMENT_MEDIUM_24",
        "ACHIEVEMENT_MEDIUM_25",
        "ACHIEVEMENT_MEDIUM_26",
        "ACHIEVEMENT_MEDIUM_27",
        "ACHIEVEMENT_MEDIUM_28",
        "ACHIEVEMENT_MEDIUM_29",
        "ACHIEVEMENT_MEDIUM_30",
        "ACHIEVEMENT_MEDIUM_31"

    };
    private string[] Achivements_HARD =  {
        "ACHIEVEMENT_HARD_01",
        "ACHIEVEMENT_HARD_02",
        "ACHIEVEMENT_HARD_03",
        "ACHIEVEMENT_HARD_04",
        "ACHIEVEMENT_HARD_05",
        "ACHIEVEMENT_HARD_06",
        "ACHIEVEMENT_HARD_07",
        "ACHIEVEMENT_HARD_08",
        "ACHIEVEMENT_HARD_09",
        "ACHIEVEMENT_HARD_10",
        "ACHIEVEMENT_HARD_11",
        "ACHIEVEMENT_HARD_12",
        "ACHIEVEMENT_HARD_13",
        "ACHIEVEMENT_HARD_14",
        "ACHIEVEMENT_HARD_15",
        "ACHIEVEMENT_HARD_16",
        "ACHIEVEMENT_HARD_17",
        "ACHIEVEMENT_HARD_18",
        "ACHIEVEMENT_HARD_19",
        "ACHIEVEMENT_HARD_20",
        "ACHIEVEMENT_HARD_21",
        "ACHIEVEMENT_HARD_22",
        "ACHIEVEMENT_HARD_23",
        "ACHIEVEMENT_HARD_24",
        "ACHIEVEMENT_HARD_25",
        "ACHIEVEMENT_HARD_26",
        "ACHIEVEMENT_HARD_27",
        "ACHIEVEMENT_HARD_28",
        "ACHIEVEMENT_HARD_29",
        "ACHIEVEMENT_HARD_30",
        "ACHIEVEMENT_HARD_31"
    };

    /// <summary>
    /// Switches GenerateKeySave to the unknown tag and GenerateKeySaveEx to a per-survival-level
    /// tag.
    /// </summary>
    public bool isSurvivalMode = false;
    /// <summary>
    /// Set in Awake. The save-state key builders map these three values to the easy, medium and
    /// hard tags.
    /// </summary>
    public float DifficultyEasy;
    public float DifficultyMedium;
    public float DifficultyHard;
    public float DifficultySurvival;
    /// <summary>
    /// Name of the single cloud saved game, used for both loading and saving.
    /// </summary>
    private static string GAME_SETTING_SAVE_NAME = "Game_Settings";
    private static string ITUNES_LINK = "https://play.google.com/store/apps/details?id=net.defensezone2";

    /// <summary>
    /// Sends the score when signed in. levelDiff selects the leaderboard table: 0 easy, 1 medium, 2
    /// hard, 3 survival; other values send nothing. levelNumber is 1-based, so level 5 reports to
    /// entry 4. scoreTime and health are not sent, and the empty callbacks discard the result.
    /// </summary>
    public void DM_SubmitScore(int levelNumber, int levelDiff, int score, int scoreTime, int health)
    {
        if (!isConnected()) return;

        switch (levelDiff)
        {
            case 0:
                Social.ReportScore(score, LeaderBoard_EASY[levelNumber - 1], (bool success) =>
                {
                });
                break;
            case 1:
                Social.ReportScore(score, LeaderBoard_MEDIUM[levelNumber - 1], (bool success) =>
                {
                });
                break;
            case 2:
                Social.ReportScore(score, LeaderBoard_HARD[levelNumber - 1], (bool success) =>
                {
                });
                break;
            case 3:
                Social.ReportScore(score, LeaderBoard_SURVIVAL[levelNumber - 1], (bool success) =>
                {
                });
                break;
        }

    }

    /// <summary>
    /// Marks the achievement for a level as complete by reporting progress 100, the top of the
    /// Social API's 0 to 100 range. Only difficulties 0 to 2 report anything.
    /// </summary>
    public void DM_UnlockAchivements(int levelNumber, int levelDiff)
    {
        if (!isConnected()) return;

        switch (levelDiff)
        {
            case 0:
                Social.ReportProgress(Achivements_EASY[levelNumber - 1], 100, (bool success) =>
                {
                });
                break;
            case 1:
                Social.ReportProgress(Achivements_MEDIUM[levelNumber - 1], 100, (bool success) =>
                {
                });
                break;
            case 2:
                Social.ReportProgress(Achivements_HARD[levelNumber - 1], 100, (bool success) =>
                {
                });
                break;
        }
    }

    /// <summary>
    /// Opens the Play Games leaderboard screen for one level. Difficulties other than 0 to 2 open
    /// nothing.
    /// </summary>
    public void DM_ShowLeaderboard(int levelNumber, int levelDiff)
    {
        if (!isConnected()) return;

        switch (levelDiff)
        {
            case 0:
                PlayGamesPlatform.Instance.ShowLeaderboardUI(LeaderBoard_EASY[levelNumber - 1]);
                break;
            case 1:
                PlayGamesPlatform.Instance.ShowLeaderboardUI(LeaderBoard_MEDIUM[levelNumber - 1]);
                break;
            case 2:
                PlayGamesPlatform.Instance.ShowLeaderboardUI(LeaderBoard_HARD[levelNumber - 1]);
                break;

        }
    }

    /// <summary>
    /// Opens the overall achievements screen when signed in; the level and difficulty passed do not
    /// pick an entry.
    /// </summary>
    public void DM_ShowAchievements(int levelNumber, int levelDiff)
    {
        if (!isConnected()) return;

        Social.ShowAchievementsUI();
    }

    /// <summary>
    /// Starts authentication only when not already signed in. The result callback is empty, so
    /// callers learn the outcome through isConnected.
    /// </summary>
    public void SignIn()
    {
        if (!isConnected())
        {
            Social.localUser.Authenticate((bool success) =>
            {
            });
        }
    }

    // Sign Out
    public void SignOut()
    {
        if (isConnected())
        {
            PlayGamesPlatform.Instance.SignOut();
        }
    }

    /// <summary>
    /// Every Play Games call in this class is gated on this check. It needs the platform instance
    /// to exist and its local user to be authenticated.
    /// </summary>
    public bool isConnected()
    {
        if (PlayGamesPlatform.Instance != null && PlayGamesPlatform.Instance.localUser.authenticated)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the store page address held in ITUNES_LINK.
    /// </summary>
    public string Get_URL_STORE()
    {
        return ITUNES_LINK;
    }
    // GOOGLEPLAYSERVICE END  
    public int EffectSlowMode = 0;
    public bool isSaveStateEnable = false;
    /// <summary>
    /// Set true only after a cloud read succeeds and its string has been applied; failed opens or
    /// reads leave it as it was.
    /// </summary>
    public bool isLoadCloudDone = false;
    /// <summary>
    /// Set true when a commit finishes or when the open fails.
    /// </summary>
    public bool isSaveCloudDone = false;

    /// <summary>
    /// Unity runs Awake before Start, so isGPS and the other settings are already loaded when Start
    /// decides whether to activate Play Games. Defaults are set first, so they are what a first-run
    /// save writes and what the load falls back to.
    /// </summary>
    private void Awake()
    {
        DifficultyEasy = 0.4f;
        DifficultyMedium = 0.65f;
        DifficultyHard = 1.0f;
        DifficultySurvival = 0.2f;

        isAllOpenLevels = false;
        levelDifficultyValue = DifficultyMedium;
        isMusic = true;
        isSound = true;
        isHD = true;
        isGPS = true;
        currentlevel = 1;
        GFX_Smoke = true;
        GFX_LeavesParticle = true;
        GFX_ExplosionSprites = true;
        GFX_ExplosionParticle = true;
        Points = DEFAULT_POINTS;

        // All arrays must exist before SaveUserData or LoadUserData runs, because both index them
        // directly.
        gameTimeEasy = new int[MAX_COUNT_LEVELS_IN_GAME];
        gameTimeMedium = new int[MAX_COUNT_LEVELS_IN_GAME];
        gameTimeHard = new int[MAX_COUNT_LEVELS_IN_GAME];

        levelState = new int[MAX_COUNT_LEVELS_IN_GAME];

        levelAwardEasy = new int[MAX_COUNT_LEVELS_IN_GAME];
        levelAwardMedium = new int[MAX_COUNT_LEVELS_IN_GAME];
        levelAwardHard = new int[MAX_COUNT_LEVELS_IN_GAME];

        levelScoreEasy = new int[MAX_COUNT_LEVELS_IN_GAME];
        levelScoreMedium = new int[MAX_COUNT_LEVELS_IN_GAME];
        levelScoreHard = new int[MAX_COUNT_LEVELS_IN_GAME];

        levelHealthEasy = new int[MAX_COUNT_LEVELS_IN_GAME];
        levelHealthMedium = new int[MAX_COUNT_LEVELS_IN_GAME];
        levelHealthHard = new int[MAX_COUNT_LEVELS_IN_GAME];

        currentSurvivalLevel = new int[MAX_COUNT_LEVELS_IN_GAME];

        // Only the outer survival arrays are created here. The inner arrays come from
        // LoadUserData, or on a first run from SaveUserData, where maxLevelSurvival[i] is still 1,
        // so each gets one slot.
        levelScoreSurvival = new int[MAX_COUNT_LEVELS_IN_GAME][];
        levelHealthSurvival = new int[MAX_COUNT_LEVELS_IN_GAME][];
        levelAwardSurvival = new int[MAX_COUNT_LEVELS_IN_GAME][];
        gameTimeSurvival = new int[MAX_COUNT_LEVELS_IN_GAME][];

        maxLevelSurvival = new int[MAX_COUNT_LEVELS_IN_GAME];

        RuneTypeRocketLauncher = new int[MAX_COUNT_TOWER_UPGRADE];
        RuneTypeFlameThrower = new int[MAX_COUNT_TOWER_UPGRADE];
        RuneTypeHowitzer = new int[MAX_COUNT_TOWER_UPGRADE];
        RuneTypeLighnting = new int[MAX_COUNT_TOWER_UPGRADE];
        RuneTypeMachineGun = new int[MAX_COUNT_TOWER_UPGRADE];
        RuneTypeNitrogen = new int[MAX_COUNT_TOWER_UPGRADE];
        RuneTypeLazer = new int[MAX_COUNT_TOWER_UPGRADE];

        // New int arrays are already zero; the loop matters mainly for the survival counters,
        // which start at 1.
        for (int i = 0; i < MAX_COUNT_LEVELS_IN_GAME; i++)
        {
            levelState[i] = 0;

            levelScoreEasy[i] = 0;
            levelScoreMedium[i] = 0;
            levelScoreHard[i] = 0;

            levelHealthEasy[i] = 0;
            levelHealthMedium[i] = 0;
            levelHealthHard[i] = 0;

            levelAwardEasy[i] = 0;
            levelAwardMedium[i] = 0;
            levelAwardHard[i] = 0;

            gameTimeEasy[i] = 0;
            gameTimeMedium[i] = 0;
            gameTimeHard[i] = 0;

            maxLevelSurvival[i] = 1;
            currentSurvivalLevel[i] = 1;
        }

        // Every SaveUserData call writes the language key, so its absence means nothing has been
        // saved yet. In that case defaults are written; otherwise stored values replace the
        // defaults.
        if (!PlayerPrefs.HasKey(STR_languageDataIndex))
            SaveUserData();
        else
            LoadUserData();

        // Level 1 is always open, whatever was loaded.
        levelState[0] = 1;

        // In the full app levels 1 to 4 open, and certain later levels open once the level before
        // them has a nonzero score on any difficulty. For example, a hard score of 120 at index 12
        // (level 13) sets levelState[13], opening level 14. These unlocks stay in memory only
        // until the next SaveUserData.
        if (!IS_DEMO_APP)
        {
            levelState[1] = 1;
            levelState[2] = 1;
            levelState[3] = 1;

            if (levelScoreEasy[12] != 0 || levelScoreMedium[12] != 0 || levelScoreHard[12] != 0)
            {
                levelState[13] = 1;
            }

            if (levelScoreEasy[19] != 0 || levelScoreMedium[19] != 0 || levelScoreHard[19] != 0)
            {
                levelState[20] = 1;
            }

            if (levelScoreEasy[21] != 0 || levelScoreMedium[21] != 0 || levelScoreHard[21] != 0)
            {
                levelState[22] = 1;
            }

            if (levelScoreEasy[22] != 0 || levelScoreMedium[22] != 0 || levelScoreHard[22] != 0)
            {
                levelState[23] = 1;
            }

            if (levelScoreEasy[23] != 0 || levelScoreMedium[23] != 0 || levelScoreHard[23] != 0)
            {
                levelState[24] = 1;
            }

            if (levelScoreEasy[24] != 0 || levelScoreMedium[24] != 0 || levelScoreHard[24] != 0)
            {
                levelState[25] = 1;
            }

            if (levelScoreEasy[25] != 0 || levelScoreMedium[25] != 0 || levelScoreHard[25] != 0)
            {
                levelState[26] = 1;
            }

            if (levelScoreEasy[26] != 0 || levelScoreMedium[26] != 0 || levelScoreHard[26] != 0)
            {
                levelState[27] = 1;
            }

            if (levelScoreEasy[27] != 0 || levelScoreMedium[27] != 0 || levelScoreHard[27] != 0)
            {
                levelState[28] = 1;
            }

            if (levelScoreEasy[29] != 0 || levelScoreMedium[29] != 0 || levelScoreHard[29] != 0)
            {
                levelState[30] = 1;
            }
        }

        // Keeps this object alive across scene loads, so one instance carries the data for the
        // whole session.
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Writes and flushes at once, so the marker persists even if no later save happens.
    /// </summary>
    public void SetEStartUp(int i)
    {
        PlayerPrefs.SetInt(STR_EStartUp, i);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Returns 0 when nothing is stored, which Start treats as a first launch.
    /// </summary>
    public int GetEStartUp()
    {
        return PlayerPrefs.GetInt(STR_EStartUp, 0);
    }

    void Start()
    {
        UnityAdsInit();

        // A stored ad choice overrides the inspector value. With nothing stored, the inspector
        // value is recorded as 1 or 0, unflushed here, so later launches read it back.
        if (PlayerPrefs.HasKey("IS_UNITY_ADS"))
        {
            if (PlayerPrefs.GetInt("IS_UNITY_ADS", 1) == 1)
            {
                IS_UNITY_ADS = true;
            }
            else
            {
                IS_UNITY_ADS = false;
            }
        }
        else
        {
            if (IS_UNITY_ADS)
            {
                PlayerPrefs.SetInt("IS_UNITY_ADS", 1);
            }
            else
            {
                PlayerPrefs.SetInt("IS_UNITY_ADS", 0);
            }
        }

        // GOOGLEPLAYSERVICE  
        if (isGPS)
        {
            // Saved games must be enabled in this config for the SavedGame calls in the cloud
            // methods to work. The config is applied before Activate, which makes Play Games the
            // Social.Active platform that the cloud methods cast to.
            PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().EnableSavedGames().Build();
            PlayGamesPlatform.InitializeInstance(config);
            PlayGamesPlatform.DebugLogEnabled = false;
            PlayGamesPlatform.Activate();

            // Automatic sign-in happens once: the first launch reads 0, signs in and stores -1,
            // and later launches skip this block.
            if (GetEStartUp() != -1)
            {
                SignIn();
                SetEStartUp(-1);
            }
        }
        // GOOGLEPLAYSERVICE END  
    }

    /// <summary>
    /// Reads every field back from PlayerPrefs, falling back to the same defaults Awake uses when a
    /// key is missing. Bools are stored as 1 or 0, and any stored value other than 1 reads as
    /// false.
    /// </summary>
    public void LoadUserData()
    {
        // The isGPS value read here is what Start uses to decide whether Play Games is set up.
        if (PlayerPrefs.GetInt(STR_isGPS, 1) == 1) { isGPS = true; }
        else { isGPS = false; }

        EffectSlowMode = PlayerPrefs.GetInt(STR_EffectSlowMode, 0);

        // The fallback is DifficultyMedium, which Awake assigns before calling this, so the load
        // relies on that order.
        levelDifficultyValue = PlayerPrefs.GetFloat(STR_levelDifficultyValue, DifficultyMedium);
        currentlevel = PlayerPrefs.GetInt(STR_currentlevel, 1);

        languageDataIndex = PlayerPrefs.GetInt(STR_languageDataIndex, -1);

        if (PlayerPrefs.GetInt(STR_isAllOpenLevels, 0) == 1) { isAllOpenLevels = true; }
        else { isAllOpenLevels = false; }

        if (PlayerPrefs.GetInt(STR_isMusic, 1) == 1) { isMusic = true; }
        else { isMusic = false; }

        if (PlayerPrefs.GetInt(STR_isSound, 1) == 1) { isSound = true; }
        else { isSound = false; }

        if (PlayerPrefs.GetInt(STR_isHD, 1) == 1) { isHD = true; }
        else { isHD = false; }

        //GFX
        if (PlayerPrefs.GetInt(STR_GFX_Smoke, 1) == 1) { GFX_Smoke = true; }
        else { GFX_Smoke = false; }

        if (PlayerPrefs.GetInt(STR_GFX_LeavesParticle, 1) == 1) { GFX_LeavesParticle = true; }
        else { GFX_LeavesParticle = false; }

        if (PlayerPrefs.GetInt(STR_GFX_ExplosionSprites, 1) == 1) { GFX_ExplosionSprites = true; }
        else { GFX_ExplosionSprites = false; }

        if (PlayerPrefs.GetInt(STR_GFX_ExplosionParticle, 1) == 1) { GFX_ExplosionParticle = true; }
        else { GFX_ExplosionParticle = false; }
        //GFX

        Points = PlayerPrefs.GetInt(STR_Points, DEFAULT_POINTS);
        // Needs the rune arrays that Awake allocates; each type has three keys.
        for (int i = 0; i < MAX_COUNT_TOWER_UPGRADE; i++)
        {
            RuneTypeRocketLauncher[i] = PlayerPrefs.GetInt(STR_RuneTypeRocketLauncher + i.ToString(), 0);
            RuneTypeFlameThrower[i] = PlayerPrefs.GetInt(STR_RuneTypeFlameThrower + i.ToString(), 0);
            RuneTypeHowitzer[i] = PlayerPrefs.GetInt(STR_RuneTypeHowitzer + i.ToString(), 0);
            RuneTypeLighnting[i] = PlayerPrefs.GetInt(STR_RuneTypeLighnting + i.ToString(), 0);
            RuneTypeMachineGun[i] = PlayerPrefs.GetInt(STR_RuneTypeMachineGun + i.ToString(), 0);
            RuneTypeNitrogen[i] = PlayerPrefs.GetInt(STR_RuneTypeNitrogen + i.ToString(), 0);
            RuneTypeLazer[i] = PlayerPrefs.GetInt(STR_RuneTypeLazer + i.ToString(), 0);
        }

        for (int i = 0; i < MAX_COUNT_LEVELS_IN_GAME; i++)
        {
            levelState[i] = PlayerPrefs.GetInt(STR_levelState + i.ToString(), 0);

            levelScoreEasy[i] = PlayerPrefs.GetInt(STR_levelScoreEasy + i.ToString(), 0);
            levelScoreMedium[i] = PlayerPrefs.GetInt(STR_levelScoreMedium + i.ToString(), 0);
            levelScoreHard[i] = PlayerPrefs.GetInt(STR_levelScoreHard + i.ToString(), 0);

            levelHealthEasy[i] = PlayerPrefs.GetInt(STR_levelHealthEasy + i.ToString(), 0);
            levelHealthMedium[i] = PlayerPrefs.GetInt(STR_levelHealthMedium + i.ToString(), 0);
            levelHealthHard[i] = PlayerPrefs.GetInt(STR_levelHealthHard + i.ToString(), 0);

            levelAwardEasy[i] = PlayerPrefs.GetInt(STR_levelAwardEasy + i.ToString(), 0);
            levelAwardMedium[i] = PlayerPrefs.GetInt(STR_levelAwardMedium + i.ToString(), 0);
            levelAwardHard[i] = PlayerPrefs.GetInt(STR_levelAwardHard + i.ToString(), 0);

            gameTimeEasy[i] = PlayerPrefs.GetInt(STR_gameTimeEasy + i.ToString(), 0);
            gameTimeMedium[i] = PlayerPrefs.GetInt(STR_gameTimeMedium + i.ToString(), 0);
            gameTimeHard[i] = PlayerPrefs.GetInt(STR_gameTimeHard + i.ToString(), 0);

            // Survival counters fall back to 1, not 0.
            currentSurvivalLevel[i] = PlayerPrefs.GetInt(STR_currentSurvivalLevel + i.ToString(), 1);
            maxLevelSurvival[i] = PlayerPrefs.GetInt(STR_maxLevelSurvival + i.ToString(), 1);
            // A stored 0 becomes 1, so the inner arrays below get at least one slot.
            if (maxLevelSurvival[i] == 0)
                maxLevelSurvival[i] = 1;

            // Inner arrays are replaced on every load and sized by the stored stage count. Stage
            // keys beyond that count are not read.
            levelScoreSurvival[i] = new int[maxLevelSurvival[i]];
            levelHealthSurvival[i] = new int[maxLevelSurvival[i]];
            levelAwardSurvival[i] = new int[maxLevelSurvival[i]];
            gameTimeSurvival[i] = new int[maxLevelSurvival[i]];

            for (int j = 0; j < maxLevelSurvival[i]; j++)
            {
                levelScoreSurvival[i][j] = PlayerPrefs.GetInt(STR_levelScoreSurvival + i.ToString() + "_" + j.ToString(), 0);
                gameTimeSurvival[i][j] = PlayerPrefs.GetInt(STR_gameTimeSurvival + i.ToString() + "_" + j.ToString(), 0);
                levelAwardSurvival[i][j] = PlayerPrefs.GetInt(STR_levelAwardSurvival + i.ToString() + "_" + j.ToString(), 0);
                levelHealthSurvival[i][j] = PlayerPrefs.GetInt(STR_levelHealthSurvival + i.ToString() + "_" + j.ToString(), 0);
            }



        }
    }

    /// <summary>
    /// Writes every field under the same keys LoadUserData reads, then flushes everything to disk
    /// with PlayerPrefs.Save.
    /// </summary>
    public void SaveUserData()
    {
        if (isGPS) { PlayerPrefs.SetInt(STR_isGPS, 1); }
        else { PlayerPrefs.SetInt(STR_isGPS, 0); }

        PlayerPrefs.SetInt(STR_EffectSlowMode, EffectSlowMode);

        PlayerPrefs.SetFloat(STR_levelDifficultyValue, levelDifficultyValue);
        PlayerPrefs.SetInt(STR_currentlevel, currentlevel);

        if (isAllOpenLevels) { PlayerPrefs.SetInt(STR_isAllOpenLevels, 1); }
        else { PlayerPrefs.SetInt(STR_isAllOpenLevels, 0); }


        if (isMusic) { PlayerPrefs.SetInt(STR_isMusic, 1); }
        else { PlayerPrefs.SetInt(STR_isMusic, 0); }

        if (isSound) { PlayerPrefs.SetInt(STR_isSound, 1); }
        else { PlayerPrefs.SetInt(STR_isSound, 0); }

        if (isHD) { PlayerPrefs.SetInt(STR_isHD, 1); }
        else { PlayerPrefs.SetInt(STR_isHD, 0); }

        //GFX
        if (GFX_Smoke) { PlayerPrefs.SetInt(STR_GFX_Smoke, 1); }
        else { PlayerPrefs.SetInt(STR_GFX_Smoke, 0); }

        if (GFX_LeavesParticle) { PlayerPrefs.SetInt(STR_GFX_LeavesParticle, 1); }
        else { PlayerPrefs.SetInt(STR_GFX_LeavesParticle, 0); }

        if (GFX_ExplosionSprites) { PlayerPrefs.SetInt(STR_GFX_ExplosionSprites, 1); }
        else { PlayerPrefs.SetInt(STR_GFX_ExplosionSprites, 0); }

        if (GFX_ExplosionParticle) { PlayerPrefs.SetInt(STR_GFX_ExplosionParticle, 1); }
        else { PlayerPrefs.SetInt(STR_GFX_ExplosionParticle, 0); }
        //GFX

        PlayerPrefs.SetInt(STR_Points, Points);
        for (int i = 0; i < MAX_COUNT_TOWER_UPGRADE; i++)
        {
            PlayerPrefs.SetInt(STR_RuneTypeRocketLauncher + i.ToString(), RuneTypeRocketLauncher[i]);
            PlayerPrefs.SetInt(STR_RuneTypeFlameThrower + i.ToString(), RuneTypeFlameThrower[i]);
            PlayerPrefs.SetInt(STR_RuneTypeHowitzer + i.ToString(), RuneTypeHowitzer[i]);
            PlayerPrefs.SetInt(STR_RuneTypeLighnting + i.ToString(), RuneTypeLighnting[i]);
            PlayerPrefs.SetInt(STR_RuneTypeMachineGun + i.ToString(), RuneTypeMachineGun[i]);
            PlayerPrefs.SetInt(STR_RuneTypeNitrogen + i.ToString(), RuneTypeNitrogen[i]);
            PlayerPrefs.SetInt(STR_RuneTypeLazer + i.ToString(), RuneTypeLazer[i]);
        }

        for (int i = 0; i < MAX_COUNT_LEVELS_IN_GAME; i++)
        {
            PlayerPrefs.SetInt(STR_levelState + i.ToString(), levelState[i]);

            PlayerPrefs.SetInt(STR_levelScoreEasy + i.ToString(), levelScoreEasy[i]);
            PlayerPrefs.SetInt(STR_levelScoreMedium + i.ToString(), levelScoreMedium[i]);
            PlayerPrefs.SetInt(STR_levelScoreHard + i.ToString(), levelScoreHard[i]);

            PlayerPrefs.SetInt(STR_levelHealthEasy + i.ToString(), levelHealthEasy[i]);
            PlayerPrefs.SetInt(STR_levelHealthMedium + i.ToString(), levelHealthMedium[i]);
            PlayerPrefs.SetInt(STR_levelHealthHard + i.ToString(), levelHealthHard[i]);

            PlayerPrefs.SetInt(STR_levelAwardEasy + i.ToString(), levelAwardEasy[i]);
            PlayerPrefs.SetInt(STR_levelAwardMedium + i.ToString(), levelAwardMedium[i]);
            PlayerPrefs.SetInt(STR_levelAwardHard + i.ToString(), levelAwardHard[i]);

            PlayerPrefs.SetInt(STR_gameTimeEasy + i.ToString(), gameTimeEasy[i]);
            PlayerPrefs.SetInt(STR_gameTimeMedium + i.ToString(), gameTimeMedium[i]);
            PlayerPrefs.SetInt(STR_gameTimeHard + i.ToString(), gameTimeHard[i]);

            PlayerPrefs.SetInt(STR_currentSurvivalLevel + i.ToString(), currentSurvivalLevel[i]);
            PlayerPrefs.SetInt(STR_maxLevelSurvival + i.ToString(), maxLevelSurvival[i]);
            // On a first run Awake calls this before any inner survival array exists. Missing ones
            // are created at maxLevelSurvival[i] length and saved as zeros.
            if (levelScoreSurvival[i] == null)
                levelScoreSurvival[i] = new int[maxLevelSurvival[i]];
            if (levelHealthSurvival[i] == null)
                levelHealthSurvival[i] = new int[maxLevelSurvival[i]];
            if (levelAwardSurvival[i] == null)
                levelAwardSurvival[i] = new int[maxLevelSurvival[i]];
            if (gameTimeSurvival[i] == null)
                gameTimeSurvival[i] = new int[maxLevelSurvival[i]];

            // The stage loop runs to maxLevelSurvival[i], so if that count grows, the inner arrays
            // must be enlarged before saving or indexing runs past their end.
            for (int j = 0; j < maxLevelSurvival[i]; j++)
            {
                PlayerPrefs.SetInt(STR_levelScoreSurvival + i.ToString() + "_" + j.ToString(), levelScoreSurvival[i][j]);
                PlayerPrefs.SetInt(STR_gameTimeSurvival + i.ToString() + "_" + j.ToString(), gameTimeSurvival[i][j]);
                PlayerPrefs.SetInt(STR_levelAwardSurvival + i.ToString() + "_" + j.ToString(), levelAwardSurvival[i][j]);
                PlayerPrefs.SetInt(STR_levelHealthSurvival + i.ToString() + "_" + j.ToString(), levelHealthSurvival[i][j]);
            }

        }

        // This key is the first-run marker that Awake checks.
        PlayerPrefs.SetInt(STR_languageDataIndex, languageDataIndex);

        PlayerPrefs.Save();
    }

    /// <summary>
    /// Builds the cloud string. It is a '|'-separated header of 14 fields, then '-', then 13
    /// sections of 50 '|'-separated numbers joined by '_'. With defaults the header reads
    /// 13|False|0.65|True|True|True|1|-1|0|True|True|True|True|True and the first section begins
    /// 1|1|1|1|0. Survival data, Points and runes are not included.
    /// </summary>
    private string UserDataToString()
    {
        // Header field 0; UserDataFromString starts reading at field 1.
        int iData = 13;
        string sData = string.Empty;

        sData += iData.ToString();
        sData += "|";

        sData += isAllOpenLevels;
        sData += "|";

        // The bools use their default ToString. Bools come out as "True"/"False", which
        // bool.TryParse reads back. The float is written and parsed with the invariant culture, so
        // devices with another decimal separator read the same value.
        sData += levelDifficultyValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
        sData += "|";

        sData += isMusic;
        sData += "|";

        sData += isSound;
        sData += "|";

        sData += isHD;
        sData += "|";

        sData += currentlevel;
        sData += "|";

        sData += languageDataIndex;
        sData += "|";

        sData += EffectSlowMode;
        sData += "|";

        sData += isGPS;
        sData += "|";

        sData += GFX_Smoke;
        sData += "|";
        sData += GFX_LeavesParticle;
        sData += "|";
        sData += GFX_ExplosionSprites;
        sData += "|";
        // No '|' follows the last header field; the '-' appended below ends the header.
        sData += GFX_ExplosionParticle;

        string sLevelState = string.Empty;
        string sLevelScoreEasy = string.Empty;
        string sLevelScoreMedium = string.Empty;
        string sLevelScoreHard = string.Empty;

        string sLevelHealthEasy = string.Empty;
        string sLevelHealthMedium = string.Empty;
        string sLevelHealthHard = string.Empty;

        string sLevelAwardEasy = string.Empty;
        string sLevelAwardMedium = string.Empty;
        string sLevelAwardHard = string.Empty;

        string sGameTimeEasy = string.Empty;
        string sGameTimeMedium = string.Empty;
        string sGameTimeHard = string.Empty;

        // Each section gets '|' between entries but none after the last, so a section splits back
        // into exactly MAX_COUNT_LEVELS_IN_GAME values.
        for (int i = 0; i < MAX_COUNT_LEVELS_IN_GAME; i++)
        {
            sLevelState += levelState[i].ToString();
            if (i < (MAX_COUNT_LEVELS_IN_GAME - 1))
                sLevelState += "|";

            sLevelScoreEasy += levelScoreEasy[i].ToString();
            if (i < (MAX_COUNT_LEVELS_IN_GAME - 1))
                sLevelScoreEasy += "|";

            sLevelScoreMedium += levelScoreMedium[i].ToString();
            if (i < (MAX_COUNT_LEVELS_IN_GAME - 1))
                sLevelScoreMedium += "|";

            sLevelScoreHard += levelScoreHard[i].ToString();
            if (i < (MAX_COUNT_LEVELS_IN_GAME - 1))
                sLevelScoreHard += "|";

            sLevelHealthEasy += levelHealthEasy[i].ToString();
            if (i < (MAX_COUNT_LEVELS_IN_GAME - 1))
                sLevelHealthEasy += "|";

            sLevelHealthMedium += levelHealthMedium[i].ToString();
            if (i < (MAX_COUNT_LEVELS_IN_GAME - 1))
                sLevelHealthMedium += "|";

            sLevelHealthHard += levelHealthHard[i].ToString();
            if (i < (MAX_COUNT_LEVELS_IN_GAME - 1))
                sLevelHealthHard += "|";

            sLevelAwardEasy += levelAwardEasy[i].ToString();
            if (i < (MAX_COUNT_LEVELS_IN_GAME - 1))
                sLevelAwardEasy += "|";

            sLevelAwardMedium += levelAwardMedium[i].ToString();
            if (i < (MAX_COUNT_LEVELS_IN_GAME - 1))
                sLevelAwardMedium += "|";

            sLevelAwardHard += levelAwardHard[i].ToString();
            if (i < (MAX_COUNT_LEVELS_IN_GAME - 1))
                sLevelAwardHard += "|";

            sGameTimeEasy += gameTimeEasy[i].ToString();
            if (i < (MAX_COUNT_LEVELS_IN_GAME - 1))
                sGameTimeEasy += "|";

            sGameTimeMedium += gameTimeMedium[i].ToString();
            if (i < (MAX_COUNT_LEVELS_IN_GAME - 1))
                sGameTimeMedium += "|";

            sGameTimeHard += gameTimeHard[i].ToString();
            if (i < (MAX_COUNT_LEVELS_IN_GAME - 1))
                sGameTimeHard += "|";
        }

        // The header itself can contain '-', for example a language index of -1, which is why the
        // parser splits at the last '-'.
        sData += STR_SPLIT_A;

        sData += sLevelState;
        sData += STR_SPLIT_B;

        sData += sLevelScoreEasy;
        sData += STR_SPLIT_B;

        sData += sLevelScoreMedium;
        sData += STR_SPLIT_B;

        sData += sLevelScoreHard;
        sData += STR_SPLIT_B;

        sData += sLevelHealthEasy;
        sData += STR_SPLIT_B;

        sData += sLevelHealthMedium;
        sData += STR_SPLIT_B;

        sData += sLevelHealthHard;
        sData += STR_SPLIT_B;

        sData += sLevelAwardEasy;
        sData += STR_SPLIT_B;

        sData += sLevelAwardMedium;
        sData += STR_SPLIT_B;

        sData += sLevelAwardHard;
        sData += STR_SPLIT_B;

        sData += sGameTimeEasy;
        sData += STR_SPLIT_B;

        sData += sGameTimeMedium;
        sData += STR_SPLIT_B;

        // No '_' follows the last section, so splitting gives exactly 13 sections.
        sData += sGameTimeHard;


        return sData;
    }

    /// <summary>
    /// Applies a cloud string to the fields; the field order must match UserDataToString. A header
    /// value is applied only if it parses, so a bad entry keeps the current value. A string with no
    /// '-', or a header under 14 fields, changes nothing.
    /// </summary>
    private void UserDataFromString(string sData)
    {
        // Splitting at the last '-' lets header fields such as -1 contain the separator. The split
        // still falls right after the header as long as the level values contain no '-', that is,
        // while none are negative.
        int iSplit = sData.LastIndexOf(STR_SPLIT_A);
        if (iSplit < 0)
            return;
        // Part 0 is the header and part 1 the level sections.
        string[] saData = { sData.Substring(0, iSplit), sData.Substring(iSplit + 1) };

        int iPos = 0;
        float fPos = 0.0f;
        bool bPos = false;

        string[] saData0 = saData[0].Split('|');
        // Field 0 is the leading number, so 14 fields are needed to reach GFX_ExplosionParticle at
        // index 13.
        if (saData0.Length < 14)
            return;

        if (bool.TryParse(saData0[1], out bPos))
            isAllOpenLevels = bPos;

        if (bool.TryParse(saData0[3], out bPos))
            isMusic = bPos;

        if (bool.TryParse(saData0[4], out bPos))
            isSound = bPos;

        if (bool.TryParse(saData0[5], out bPos))
            isHD = bPos;

        if (float.TryParse(saData0[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out fPos))
            levelDifficultyValue = fPos;

        if (int.TryParse(saData0[6], out iPos))
            currentlevel = iPos;

        if (int.TryParse(saData0[7], out iPos))
            languageDataIndex = iPos;

        if (int.TryParse(saData0[8], out iPos))
            EffectSlowMode = iPos;

        if (bool.TryParse(saData0[9], out bPos))
            isGPS = bPos;

        if (bool.TryParse(saData0[10], out bPos))
            GFX_Smoke = bPos;

        if (bool.TryParse(saData0[11], out bPos))
            GFX_LeavesParticle = bPos;

        if (bool.TryParse(saData0[12], out bPos))
            GFX_ExplosionSprites = bPos;

        if (bool.TryParse(saData0[13], out bPos))
            GFX_ExplosionParticle = bPos;

        string[] saData1 = saData[1].Split(STR_SPLIT_B);
        // With fewer than two sections, all level arrays stay as they were.
        if (saData1.Length < 2)
            return;

        // Section position picks the array: 0 levelState, 1 to 3 scores, 4 to 6 health, 7 to 9
        // awards, and 10 to 12 game times, each as easy, medium, hard. Positions past 12 match no
        // case and are ignored.
        for (int i = 0; i < saData1.Length; i++)
        {
            string[] saData1_0 = saData1[i].Split('|');
            if (saData1_0.Length == 0)
                continue;

            // A section longer than the arrays is skipped whole; a shorter one fills only its
            // first entries.
            if (saData1_0.Length > MAX_COUNT_LEVELS_IN_GAME)
                continue;

            for (int j = 0; j < saData1_0.Length; j++)
            {
                int iValue = 0;
                // TryParse sets iValue to 0 on failure, so an unreadable level entry is written as
                // 0, unlike the header fields, which keep their old value.
                int.TryParse(saData1_0[j], out iValue);
                switch (i)
                {
                    case 0:
                        levelState[j] = iValue;
                        break;
                    case 1:
                        levelScoreEasy[j] = iValue;
                        break;
                    case 2:
                        levelScoreMedium[j] = iValue;
                        break;
                    case 3:
                        levelScoreHard[j] = iValue;
                        break;
                    case 4:
                        levelHealthEasy[j] = iValue;
                        break;
                    case 5:
                        levelHealthMedium[j] = iValue;
                        break;
                    case 6:
                        levelHealthHard[j] = iValue;
                        break;
                    case 7:
                        levelAwardEasy[j] = iValue;
                        break;
                    case 8:
                        levelAwardMedium[j] = iValue;
                        break;
                    case 9:
                        levelAwardHard[j] = iValue;
                        break;
                    case 10:
                        gameTimeEasy[j] = iValue;
                        break;
                    case 11:
                        gameTimeMedium[j] = iValue;
                        break;
                    case 12:
                        gameTimeHard[j] = iValue;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Requires Start to have activated Play Games, because it casts Social.Active to
    /// PlayGamesPlatform. On a conflict the open keeps the copy with the longest played time, then
    /// hands the game to OnLoadGame.
    /// </summary>
    public void LoadUserDataCloud()
    {
        if (!isConnected()) return;
        PlayGamesPlatform platform = (PlayGamesPlatform)Social.Active;
        platform.SavedGame.OpenWithAutomaticConflictResolution(GAME_SETTING_SAVE_NAME, 
            DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, OnLoadGame);
    }

    /// <summary>
    /// A failed open ends the chain without touching isLoadCloudDone.
    /// </summary>
    public void OnLoadGame(SavedGameRequestStatus status, ISavedGameMetadata game)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
            savedGameClient.ReadBinaryData(game, OnSavedGameDataRead);
        }
    }

    /// <summary>
    /// Only a successful read is decoded and applied. The loaded values live in memory until
    /// something calls SaveUserData.
    /// </summary>
    public void OnSavedGameDataRead(SavedGameRequestStatus status, byte[] data)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            UserDataFromString(System.Text.Encoding.Default.GetString(data));
            isLoadCloudDone = true;
        }
    }
    
    /// <summary>
    /// The string is built here only to skip the cloud round-trip when it would be empty.
    /// OnSavedGame builds it again after the open, so the commit carries the values current at that
    /// point.
    /// </summary>
    public void SaveUserDataCloud()
    {
        if (!isConnected()) return;
        string sData = UserDataToString();
        if (sData == null || sData.Length == 0)
            return;

        PlayGamesPlatform platform = (PlayGamesPlatform)Social.Active;
        platform.SavedGame.OpenWithAutomaticConflictResolution(GAME_SETTING_SAVE_NAME,
            DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, OnSavedGame);
    }

    public void OnSavedGame(SavedGameRequestStatus status, ISavedGameMetadata game)
    {
        // A failed open writes nothing, but the save is over.
        if (status != SavedGameRequestStatus.Success)
        {
            isSaveCloudDone = true;
            return;
        }
        // Rebuilt after the open returns, so it reflects any changes made while the open was
        // pending.
        string sData = UserDataToString();
        if (sData == null || sData.Length == 0)
            return;

        SaveGame(game, sData);
    }

    /// <summary>
    /// Commits savedString as ASCII bytes to the opened game. The metadata update carries a played
    /// time summed from the game times, a timestamped description and a screenshot cover.
    /// </summary>
    private void SaveGame(ISavedGameMetadata game, string savedString)
    {
        ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
        SavedGameMetadataUpdate.Builder builder = new SavedGameMetadataUpdate.Builder();
        // The played time is the game time of every level saved (frames at 30 per second), and
        // the description uses the device's local time.
        int playedFrames = 0;
        // For example, game times totalling 5400 frames give 180 seconds. This played time is what
        // UseLongestPlaytime compares when two copies conflict.
        for (int i = 0; i < MAX_COUNT_LEVELS_IN_GAME; i++)
            playedFrames += gameTimeEasy[i] + gameTimeMedium[i] + gameTimeHard[i];
        builder = builder
            .WithUpdatedPlayedTime(TimeSpan.FromSeconds(playedFrames / 30.0))
            .WithUpdatedDescription("Modified data at: " + DateTime.Now.ToString("MM/dd/yyyy H:mm:ss"));
        // And we add a screenshot if there is any
        int width = Screen.width;
        int height = Screen.height;
        // Copies the whole screen from the currently active render target into an RGB texture.
        Texture2D image = new Texture2D(width, height, TextureFormat.RGB24, false);
        image.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        image.Apply();
        if (image != null)
        {
            byte[] pngData = image.EncodeToPNG();
            builder = builder.WithUpdatedPngCoverImage(pngData);
        }

        SavedGameMetadataUpdate updatedMetadata = builder.Build();

        System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
        byte[] data = encoding.GetBytes(savedString);

        // The callback runs later, but the PNG bytes are already encoded, so the texture can be
        // destroyed right after this call.
        savedGameClient.CommitUpdate(game, updatedMetadata, data, OnSavedGameWritten);

        // Frees the texture's native memory, which Unity does not release on its own.
        Destroy(image);
    }

    /// <summary>
    /// Marks the save finished without checking status, so a failed commit also sets the flag.
    /// </summary>
    public void OnSavedGameWritten(SavedGameRequestStatus status, ISavedGameMetadata game)
    {
        Debug.Log("OnSavedGameWritten");
        isSaveCloudDone = true;
    }

    /// <summary>
    /// Flushes pending PlayerPrefs writes when Unity pauses the app, for example when it moves to
    /// the background.
    /// </summary>
    void OnApplicationPause()
    {
        PlayerPrefs.Save();
    }

    //SAVE STATE
    public bool checkSaveStateData()
    {
        // Key is the generated prefix plus PD_1, e.g. _medium_5PD_1 for medium difficulty at level
        // 5.
        string sKey = GenerateKeySave();
        return PlayerPrefs.HasKey(sKey + STR_PLAYER_DATA);
    }

    public void deleteSaveStateData()
    {
        string sKey = GenerateKeySave();
        PlayerPrefs.DeleteKey(sKey + STR_PLAYER_DATA);
    }

    /// <summary>
    /// Builds the prefix as _tag_level. In survival mode, or when levelDifficultyValue matches none
    /// of the three values, the tag stays unknown, so such states share one key per level.
    /// </summary>
    public string GenerateKeySave()
    {
        string sTag = "unknown";
        if (!isSurvivalMode)
        {
            if (levelDifficultyValue == DifficultyEasy)
                sTag = "easy";
            if (levelDifficultyValue == DifficultyMedium)
                sTag = "medium";
            if (levelDifficultyValue == DifficultyHard)
                sTag = "hard";
        }
        return "_" + sTag + "_" + currentlevel.ToString();
    }

    /// <summary>
    /// Same check as checkSaveStateData, except that in survival mode each survival level gets its
    /// own key.
    /// </summary>
    public bool checkSaveStateDataEx(int SurvivalLevelNumber)
    {
        string sKey = GenerateKeySaveEx(SurvivalLevelNumber);
        return PlayerPrefs.HasKey(sKey + STR_PLAYER_DATA);
    }

    public void deleteSaveStateDataEx(int SurvivalLevelNumber)
    {
        string sKey = GenerateKeySaveEx(SurvivalLevelNumber);
        PlayerPrefs.DeleteKey(sKey + STR_PLAYER_DATA);
    }

    /// <summary>
    /// For example, survival level 2 with currentlevel 5 gives _survival_2_5. Outside survival mode
    /// the result equals GenerateKeySave.
    /// </summary>
    public string GenerateKeySaveEx(int SurvivalLevelNumber)
    {
        string sTag = "unknown";
        if (!isSurvivalMode)
        {
            if (levelDifficultyValue == DifficultyEasy)
                sTag = "easy";
            if (levelDifficultyValue == DifficultyMedium)
                sTag = "medium";
            if (levelDifficultyValue == DifficultyHard)
                sTag = "hard";
        }
        else
        {
            sTag = "survival_" + SurvivalLevelNumber.ToString();
        }
        return "_" + sTag + "_" + currentlevel.ToString();
    }
    //SAVE STATE END

    private void UnityAdsInit()
    {
        string gameId = "UNITY_ADS_GAME_ID";
        // Initialization needs a non-empty game id.
        if (!string.IsNullOrEmpty(gameId))
        {
            // Initialize the Ads Service
            if (Advertisement.isSupported && !Advertisement.isInitialized)
            {
                // Runs once, only where ads are supported and not yet initialized; the second
                // argument is the test-mode flag, here off.
                Advertisement.Initialize(gameId, false);
            }
        }
    }
}
