/*
 * Supplies the fixed configuration for one map and copies it into a LevelData object when asked.
 * InitLevelData is the only entry point. It first calls InitData, which builds the per-unit
 * coefficient tables, the tower array, the wave definitions and the wave-to-path flag table. It
 * then writes those tables, the scalar constants, the grid bytes from the bytesGrid asset and five
 * groups of four route point arrays onto the LevelData. No value is computed from game state:
 * everything here is a literal, so tuning the map means editing these tables.
 */
using UnityEngine;

/// <summary>
/// Attached as a component so bytesGrid can be assigned in the Unity Inspector. It has no Unity
/// lifecycle methods, so nothing here runs until another object calls InitLevelData.
/// </summary>
public class level22 : MonoBehaviour {

    /// <summary>
    /// Size of both per-unit coefficient arrays. InitLevelData copies exactly this many money
    /// entries, so LevelData.MONEY_UNIT_COEFFICIENT must already hold at least 30 elements.
    /// </summary>
    private const int MAX_COUNT_UNITS = 30;
    /// <summary>
    /// Length of IsTowers.
    /// </summary>
    private const int MAX_COUNT_TOWERS = 8;
    /// <summary>
    /// Second dimension of PathMap, matching the four alternative route arrays (Path1 to Path4)
    /// defined for each path group.
    /// </summary>
    private const int MAX_ALTERNATIVE_PATH = 4;
    
    /// <summary>
    /// Copied unchanged to levelData.gameGlobalTimeMax; being a public const, other code can read
    /// it without an instance.
    /// </summary>
    public const int gameGlobalTimeMax = 83128;

    private const int Health = 20;
    private const int StartCash = 9143;                 // Initial money

    /// <summary>
    /// Per-difficulty identifiers that are only copied onto LevelData in this class, never
    /// inspected.
    /// </summary>
    private const string Achievement_ID_EASY       = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    private const string Achievement_ID_MEDIUM     = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD       = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    private const string Leaderboards_ID_EASY      = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM    = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD      = "LEADERBOARD_ID_HARD_PLACEHOLDER";



    public const string MapName = "Level 22";
    /// <summary>
    /// Number of path groups. It sizes arrayWaves, the first dimension of PathMap and the second
    /// dimension of THE_WAVES_PATH, and it matches the five iPoints groups numbered 0 to 4.
    /// </summary>
    public const int CountPathLevel = 5;
    /// <summary>
    /// Row count of THE_WAVES_PATH, also copied to levelData.countWaves.
    /// </summary>
    public const int countWaves = 30;
    private const int mountNumberPrefab = 2;

    private const float minRandVelosity = -0.03f;
    private const float maxRandVelosity = 0.03f;

    /// <summary>
    /// Must be assigned before InitLevelData runs, because that method reads its bytes directly
    /// with no null check.
    /// </summary>
    public TextAsset bytesGrid;

    /// <summary>
    /// Filled by InitData and copied element by element into the LevelData array, so later edits to
    /// either array do not reach the other.
    /// </summary>
    float[] MONEY_UNIT_COEFFICIENT;
    /// <summary>
    /// Filled by InitData and handed to LevelData by reference, so LevelData holds this same array
    /// instance.
    /// </summary>
    float[] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
    /// <summary>
    /// Eight tower entries, all set to 4 by InitData, passed to LevelData by reference like the
    /// health table.
    /// </summary>
    int[] IsTowers;


    /// <summary>
    /// Route points for path group 0, four alternatives, each a flat run of alternating x and y
    /// values. Alternatives in one group need not match in length or direction: Path1 has 24 values
    /// (12 points) running from x = -50 to x = 1074, while Path3 has 22 values (11 points) running
    /// from x = 1074 back to -50.
    /// </summary>
    int[] iPoints0Path1 = new int[]{-50,127,13,127,113,130,249,178,339,251,437,351,567,405,713,434,832,449,938,458,1011,460,1074,460};
    int[] iPoints0Path2 = new int[]{-50,163,17,163,110,166,236,211,318,283,424,387,561,441,716,473,827,492,927,502,1003,509,1074,509};
    int[] iPoints0Path3 = new int[]{1074,277,1013,277,887,284,738,303,625,342,513,364,395,382,257,386,142,385,14,380,-50,380};
    int[] iPoints0Path4 = new int[]{1074,317,1008,317,888,326,743,343,640,376,523,400,422,420,266,425,135,420,30,421,-50,421};
    /// <summary>
    /// Group 1 alternatives begin at a y of 0 or below and end at a negative y, with x rising from
    /// about -40 to above 1040 along the way.
    /// </summary>
    int[] iPoints1Path1 = new int[]{-20,-41,30,9,73,50,126,80,194,83,276,73,336,84,385,130,423,195,472,271,530,321,620,364,681,392,751,393,811,345,821,266,819,193,831,124,888,75,965,50,1013,39,1063,-11};
    int[] iPoints1Path2 = new int[]{-35,-31,15,19,63,62,121,93,191,96,270,85,335,96,379,143,412,202,466,280,527,334,619,375,679,380,744,382,798,340,809,268,808,193,815,116,878,59,957,35,1006,22,1056,-28};
    int[] iPoints1Path3 = new int[]{-41,-15,9,35,57,73,118,104,189,108,270,100,330,108,369,151,399,208,458,289,527,350,616,387,682,403,748,392,790,337,796,268,796,192,800,112,866,51,938,22,993,11,1043,-39};
    int[] iPoints1Path4 = new int[]{-41,0,9,50,53,86,114,115,185,119,267,113,327,120,357,155,397,204,440,258,504,308,575,343,653,368,724,363,772,330,783,271,779,190,790,108,859,49,945,30,994,18,1044,-32};
    /// <summary>
    /// Group 2 alternatives start at a negative x with y between 764 and 796 and end with x above
    /// 1060 and y between 355 and 414.
    /// </summary>
    int[] iPoints2Path1 = new int[]{-41,775,9,725,40,668,67,613,101,565,164,550,218,546,257,520,282,467,299,401,331,351,382,317,438,309,500,320,556,336,605,354,662,384,707,415,721,490,719,555,704,618,721,673,788,713,859,704,914,666,926,596,926,512,953,450,1013,405,1063,355};
    int[] iPoints2Path2 = new int[]{-29,796,21,746,57,681,79,623,109,579,165,568,224,562,263,534,296,476,316,411,345,360,385,333,441,326,498,335,550,349,604,368,659,396,698,422,706,490,708,551,690,615,699,661,732,702,786,724,861,719,922,677,941,601,942,520,967,465,1016,430,1066,380};
    int[] iPoints2Path3 = new int[]{-17,796,33,746,63,687,87,627,116,586,165,567,221,561,263,536,304,484,328,418,353,368,391,341,442,336,497,342,547,359,598,378,654,403,688,431,697,489,697,547,676,613,688,670,730,715,786,735,864,735,932,691,957,610,958,528,975,478,1019,451,1069,401};
    int[] iPoints2Path4 = new int[]{-39,764,11,714,37,666,69,612,107,562,164,548,211,538,249,512,275,464,302,409,334,377,382,344,438,335,495,338,545,357,599,372,659,391,688,423,692,481,688,541,666,608,678,676,726,718,790,735,857,735,932,699,968,618,973,539,988,490,1017,464,1067,414};
    /// <summary>
    /// Group 3 alternatives both start and end with x above 1040: they begin at a negative y and
    /// finish with y between 364 and 402.
    /// </summary>
    int[] iPoints3Path1 = new int[]{1042,-42,972,8,916,20,855,46,797,94,776,190,776,273,756,346,714,388,688,461,671,550,654,633,689,696,754,735,825,747,901,733,956,682,975,581,984,504,1018,452,1068,402};
    int[] iPoints3Path2 = new int[]{1061,-29,1011,21,962,27,917,36,866,59,813,101,790,195,792,278,769,355,730,397,703,466,684,552,671,634,700,684,760,720,826,729,891,716,942,674,962,578,968,500,1007,438,1057,388};
    int[] iPoints3Path3 = new int[]{1064,-9,1014,41,965,42,926,50,874,70,829,110,806,196,807,282,780,368,731,402,710,451,715,522,703,561,688,628,713,673,773,706,818,709,878,700,925,664,946,580,953,500,961,457,1004,414,1054,364};
    int[] iPoints3Path4 = new int[]{1060,-11,1010,39,961,47,906,66,855,98,828,141,822,197,822,279,811,352,781,391,737,409,708,429,692,486,689,531,697,586,708,651,739,692,793,708,858,707,918,686,957,639,965,565,967,484,987,446,1009,428,1059,378};
    /// <summary>
    /// Unlike the other groups, each alternative here repeats its first and its last point (for
    /// example 44,10 twice at the start of Path1), and every coordinate stays positive.
    /// </summary>
    int[] iPoints4Path1 = new int[]{44,10,44,10,84,60,144,82,224,80,298,78,366,112,411,176,427,228,427,274,413,306,384,334,344,374,316,437,304,489,276,531,229,560,178,573,123,579,95,616,73,672,52,718,17,752,17,752};
    int[] iPoints4Path2 = new int[]{13,15,13,15,75,74,144,97,223,93,293,92,360,123,398,180,412,227,413,269,402,301,375,320,336,357,303,425,290,480,268,516,223,543,176,555,115,562,82,605,59,661,42,696,14,729,14,729};
    int[] iPoints4Path3 = new int[]{8,37,8,37,70,90,143,112,225,107,288,106,352,135,381,184,405,227,406,267,387,304,354,327,318,359,296,415,277,473,258,502,217,521,169,535,112,543,72,590,46,651,14,702,14,702};
    int[] iPoints4Path4 = new int[]{7,52,7,52,65,102,140,112,228,110,284,113,345,140,383,181,425,230,432,277,423,314,395,338,352,368,319,433,293,475,266,507,222,526,166,533,120,548,82,596,66,647,54,702,29,749,29,749};


    /// <summary>
    /// One row per wave (countWaves = 30) and one column per path group (CountPathLevel = 5); each
    /// entry is 0 or 1. Built by InitData and handed to LevelData.SetTheWavesPath.
    /// </summary>
    int[,] THE_WAVES_PATH;

    /// <summary>
    /// Sized by CountPathLevel, so there is one entry for each index 0 to 4.
    /// </summary>
    LevelData.THE_WAVES[] arrayWaves;



    /// <summary>
    /// Rebuilds every table from literals. Each call allocates new arrays, so a LevelData set up by
    /// an earlier InitLevelData call keeps its own reference-shared arrays untouched.
    /// </summary>
    void InitData(){


        MONEY_UNIT_COEFFICIENT = new float[MAX_COUNT_UNITS];
        MONEY_UNIT_COEFFICIENT[0]                    = 1.0f;
        MONEY_UNIT_COEFFICIENT[1]                    = 1.0f;
        MONEY_UNIT_COEFFICIENT[2]                    = 1.0f;
        MONEY_UNIT_COEFFICIENT[3]                    = 3.5f;
        MONEY_UNIT_COEFFICIENT[4]                    = 3.5f;
        MONEY_UNIT_COEFFICIENT[5]                    = 3.0f;
        MONEY_UNIT_COEFFICIENT[6]                    = 3.0f;
        MONEY_UNIT_COEFFICIENT[7]                    = 3.0f;
        MONEY_UNIT_COEFFICIENT[8]                    = 3.0f;
        MONEY_UNIT_COEFFICIENT[9]                    = 2.8f;
        MONEY_UNIT_COEFFICIENT[10]                   = 2.8f;
        MONEY_UNIT_COEFFICIENT[11]                   = 2.8f;
        MONEY_UNIT_COEFFICIENT[12]                   = 2.8f;
        MONEY_UNIT_COEFFICIENT[13]                   = 2.8f;
        MONEY_UNIT_COEFFICIENT[14]                   = 2.8f;
        MONEY_UNIT_COEFFICIENT[15]                   = 2.8f;
        // Indices 25, 16 and 26 are set out of order here, and 27 to 29 come after 24. Across the
        // whole block each slot from 0 to 29 is assigned exactly once, so none is left at the
        // default 0.
        MONEY_UNIT_COEFFICIENT[25]                   = 3.3f;
        MONEY_UNIT_COEFFICIENT[16]                   = 3.3f;
        MONEY_UNIT_COEFFICIENT[26]                   = 3.3f;
        MONEY_UNIT_COEFFICIENT[17]                   = 1.5f;
        MONEY_UNIT_COEFFICIENT[18]                   = 1.5f;
        MONEY_UNIT_COEFFICIENT[19]                   = 1.5f;
        MONEY_UNIT_COEFFICIENT[20]                   = 1.5f;
        MONEY_UNIT_COEFFICIENT[21]                   = 1.5f;
        MONEY_UNIT_COEFFICIENT[22]                   = 2.0f;
        MONEY_UNIT_COEFFICIENT[23]                   = 2.0f;
        MONEY_UNIT_COEFFICIENT[24]                   = 2.0f;
        MONEY_UNIT_COEFFICIENT[27]                   = 2.0f;
        MONEY_UNIT_COEFFICIENT[28]                   = 2.0f;
        MONEY_UNIT_COEFFICIENT[29]                   = 2.0f;

        // Same index order as the money table. Again every slot from 0 to 29 gets a value, ranging
        // from 1.0 up to 8.0 at index 27.
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float[MAX_COUNT_UNITS];
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[0]        = 1.0f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[1]        = 1.0f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[2]        = 1.0f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[3]        = 2.0f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[4]        = 2.0f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[5]        = 2.3f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[6]        = 2.3f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[7]        = 2.5f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[8]        = 2.5f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[9]        = 2.8f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[10]       = 2.8f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[11]       = 3.2f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[12]       = 3.2f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[13]       = 3.3f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[14]       = 3.3f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[15]       = 3.3f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[25]       = 3.3f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[16]       = 3.3f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[26]       = 3.3f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[17]       = 1.0f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[18]       = 1.5f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[19]       = 2.0f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[20]       = 1.9f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[21]       = 4f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[22]       = 5.2f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[23]       = 5.2f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[24]       = 6.2f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[27]       = 8.0f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[28]       = 3.2f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[29]       = 3.1f;


        // MAX_COUNT_TOWERS is 8, so indices 0 to 7 cover the whole array.
        IsTowers = new int[MAX_COUNT_TOWERS];
        IsTowers[0] = 4;
        IsTowers[1] = 4;
        IsTowers[2] = 4;
        IsTowers[3] = 4;
        IsTowers[4] = 4;
        IsTowers[5] = 4;
        IsTowers[6] = 4;
        IsTowers[7] = 4;

        // Elements are filled in place field by field, without being constructed first. Each entry
        // sets three difficulty coefficients, START_COUNT, START_INTERVAL and a WAVES string array
        // whose length differs per entry: 8, 17, 17, 17 and 13.
        arrayWaves = new LevelData.THE_WAVES[CountPathLevel];

        arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
        arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.7f;
        arrayWaves[0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.0f;
        arrayWaves[0].START_COUNT = 13;
        arrayWaves[0].START_INTERVAL = 20;
        arrayWaves[0].WAVES = new string[8];
        // Each WAVES string is a comma-separated list of whole numbers, some followed by a decimal
        // in parentheses, such as 21(0.01). The whole numbers used in this file all lie between 1
        // and 29, inside the 30 slots of the unit coefficient tables.
        arrayWaves[0].WAVES[0] = "18";
        arrayWaves[0].WAVES[1] = "18";
        arrayWaves[0].WAVES[2] = "18";
        arrayWaves[0].WAVES[3] = "19";
        arrayWaves[0].WAVES[4] = "19";
        arrayWaves[0].WAVES[5] = "19";
        arrayWaves[0].WAVES[6] = "20(1),21(0.01),21(0.01)";
        arrayWaves[0].WAVES[7] = "21(0.01),22(0.01)";



        // Entries 1 and 2 share the same three coefficients but differ in START_COUNT (20 against
        // 22) and START_INTERVAL (20 against 15).
        arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT = 2.1f;
        arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves[1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.0f;
        arrayWaves[1].START_COUNT = 20;
        arrayWaves[1].START_INTERVAL = 20;
        arrayWaves[1].WAVES = new string[17];
        arrayWaves[1].WAVES[0] = "1,2(2)";
        arrayWaves[1].WAVES[1] = "1(2),2";
        arrayWaves[1].WAVES[2] = "4,3,5";
        arrayWaves[1].WAVES[3] = "5,6(1)";
        arrayWaves[1].WAVES[4] = "4,7,8";
        arrayWaves[1].WAVES[5] = "6";
        arrayWaves[1].WAVES[6] = "5,9,10";
        arrayWaves[1].WAVES[7] = "8";

        arrayWaves[1].WAVES[8]  = "12";
        arrayWaves[1].WAVES[9]  = "13,14(1)";
        arrayWaves[1].WAVES[10] = "14";
        arrayWaves[1].WAVES[11] = "13,15,16(1)";
        arrayWaves[1].WAVES[12] = "16(1),14,15";
        arrayWaves[1].WAVES[13] = "15,17";
        arrayWaves[1].WAVES[14] = "17";
        arrayWaves[1].WAVES[15] = "15(1),16";

        arrayWaves[1].WAVES[16] = "26(0.5)";





        arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT = 2.1f;
        arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves[2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.0f;
        arrayWaves[2].START_COUNT = 22;
        arrayWaves[2].START_INTERVAL = 15;
        arrayWaves[2].WAVES = new string[17];
        arrayWaves[2].WAVES[0] = "4(2),2(1),1(1)";
        arrayWaves[2].WAVES[1] = "5";
        arrayWaves[2].WAVES[2] = "7";
        arrayWaves[2].WAVES[3] = "6(1.5)";
        arrayWaves[2].WAVES[4] = "8";
        arrayWaves[2].WAVES[5] = "7,8";
        arrayWaves[2].WAVES[6] = "8, 7, 9, 6, 8";
        arrayWaves[2].WAVES[7] = "11,12(1)";

        arrayWaves[2].WAVES[8]  = "12";
        arrayWaves[2].WAVES[9]  = "12,13(1)";
        arrayWaves[2].WAVES[10] = "14";
        arrayWaves[2].WAVES[11] = "13,14(1)";
        arrayWaves[2].WAVES[12] = "15,16(1)";
        arrayWaves[2].WAVES[13] = "16,17(1)";
        arrayWaves[2].WAVES[14] = "14,15,17";
        arrayWaves[2].WAVES[15] = "17,26,27";

        arrayWaves[2].WAVES[16] = "29";





        // Entries 3 and 4 have identical coefficients, START_COUNT 60 and START_INTERVAL 15. Only
        // their WAVES arrays differ, with 17 strings against 13.
        arrayWaves[3].DIFFICULTY_COUNT_COEFFICIENT = 1.9f;
        arrayWaves[3].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.9f;
        arrayWaves[3].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.0f;
        arrayWaves[3].START_COUNT = 60;
        arrayWaves[3].START_INTERVAL = 15;
        arrayWaves[3].WAVES = new string[17];

        arrayWaves[3].WAVES[0] = "4";
        arrayWaves[3].WAVES[1] = "5,6";
        arrayWaves[3].WAVES[2] = "7,8";
        arrayWaves[3].WAVES[3] = "8";
        arrayWaves[3].WAVES[4] = "9,11";
        arrayWaves[3].WAVES[5] = "5(1),6(1)";
        arrayWaves[3].WAVES[6] = "13";
        arrayWaves[3].WAVES[7] = "10,13";

        arrayWaves[3].WAVES[8]  = "14(1),13";
        arrayWaves[3].WAVES[9]  = "14,15(1)";
        arrayWaves[3].WAVES[10] = "15";
        arrayWaves[3].WAVES[11] = "15,16(1)";
        arrayWaves[3].WAVES[12] = "14,15";
        arrayWaves[3].WAVES[13] = "16,17";
        arrayWaves[3].WAVES[14] = "15";
        arrayWaves[3].WAVES[15] = "26";
        arrayWaves[3].WAVES[16] = "15";


        arrayWaves[4].DIFFICULTY_COUNT_COEFFICIENT = 1.9f;
        arrayWaves[4].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.9f;
        arrayWaves[4].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.0f;
        arrayWaves[4].START_COUNT = 60;
        arrayWaves[4].START_INTERVAL = 15;
        arrayWaves[4].WAVES = new string[13];

        arrayWaves[4].WAVES[0] = "4";
        arrayWaves[4].WAVES[1] = "7,5";
        arrayWaves[4].WAVES[2] = "8,7,5";
        arrayWaves[4].WAVES[3] = "4";
        arrayWaves[4].WAVES[4] = "9,8,10";
        arrayWaves[4].WAVES[5] = "11(1),10";
        arrayWaves[4].WAVES[6] = "12(1),11";
        arrayWaves[4].WAVES[7] = "11,12,13,14";

        arrayWaves[4].WAVES[8]  = "13,14";
        arrayWaves[4].WAVES[9]  = "14,15";
        arrayWaves[4].WAVES[10] = "15";
        arrayWaves[4].WAVES[11] = "17(1),16(1)";
        arrayWaves[4].WAVES[12] = "25,28";





        // A new int array starts as all zeros, so the explicit 0 assignments below leave values
        // unchanged and only the 1 entries alter the table. Reading row by row, wave 0 has a 1
        // only in column 1, while wave 4 has 1s in columns 0, 1 and 3.
        THE_WAVES_PATH = new int[countWaves, CountPathLevel];
        // Column 0 sets 1 on rows 4, 8, 12, 16, 18, 22, 26 and 28 only.
        THE_WAVES_PATH[0,0] = 0;
        THE_WAVES_PATH[1,0] = 0;
        THE_WAVES_PATH[2,0] = 0;
        THE_WAVES_PATH[3,0] = 0;
        THE_WAVES_PATH[4,0] = 1;
        THE_WAVES_PATH[5,0] = 0;
        THE_WAVES_PATH[6,0] = 0;
        THE_WAVES_PATH[7,0] = 0;
        THE_WAVES_PATH[8,0] = 1;
        THE_WAVES_PATH[9,0] = 0;
        THE_WAVES_PATH[10,0] = 0;
        THE_WAVES_PATH[11,0] = 0;
        THE_WAVES_PATH[12,0] = 1;
        THE_WAVES_PATH[13,0] = 0;
        THE_WAVES_PATH[14,0] = 0;
        THE_WAVES_PATH[15,0] = 0;
        THE_WAVES_PATH[16,0] = 1;
        THE_WAVES_PATH[17,0] = 0;
        THE_WAVES_PATH[18,0] = 1;
        THE_WAVES_PATH[19,0] = 0;
        THE_WAVES_PATH[20,0] = 0;
        THE_WAVES_PATH[21,0] = 0;
        THE_WAVES_PATH[22,0] = 1;
        THE_WAVES_PATH[23,0] = 0;
        THE_WAVES_PATH[24,0] = 0;
        THE_WAVES_PATH[25,0] = 0;
        THE_WAVES_PATH[26,0] = 1;
        THE_WAVES_PATH[27,0] = 0;
        THE_WAVES_PATH[28,0] = 1;
        THE_WAVES_PATH[29,0] = 0;
        // Column 1 marks every even row, plus rows 11 and 25.
        THE_WAVES_PATH[0,1] = 1;
        THE_WAVES_PATH[1,1] = 0;
        THE_WAVES_PATH[2,1] = 1;
        THE_WAVES_PATH[3,1] = 0;
        THE_WAVES_PATH[4,1] = 1;
        THE_WAVES_PATH[5,1] = 0;
        THE_WAVES_PATH[6,1] = 1;
        THE_WAVES_PATH[7,1] = 0;
        THE_WAVES_PATH[8,1] = 1;
        THE_WAVES_PATH[9,1] = 0;
        THE_WAVES_PATH[10,1] = 1;
        THE_WAVES_PATH[11,1] = 1;
        THE_WAVES_PATH[12,1] = 1;
        THE_WAVES_PATH[13,1] = 0;
        THE_WAVES_PATH[14,1] = 1;
        THE_WAVES_PATH[15,1] = 0;
        THE_WAVES_PATH[16,1] = 1;
        THE_WAVES_PATH[17,1] = 0;
        THE_WAVES_PATH[18,1] = 1;
        THE_WAVES_PATH[19,1] = 0;
        THE_WAVES_PATH[20,1] = 1;
        THE_WAVES_PATH[21,1] = 0;
        THE_WAVES_PATH[22,1] = 1;
        THE_WAVES_PATH[23,1] = 0;
        THE_WAVES_PATH[24,1] = 1;
        THE_WAVES_PATH[25,1] = 1;
        THE_WAVES_PATH[26,1] = 1;
        THE_WAVES_PATH[27,1] = 0;
        THE_WAVES_PATH[28,1] = 1;
        THE_WAVES_PATH[29,1] = 0;
        // Column 2 marks every odd row, plus rows 8 and 20. Together with column 1, every one of
        // the 30 waves has at least one 1, and rows 8, 11, 20 and 25 have a 1 in both columns.
        THE_WAVES_PATH[0,2] = 0;
        THE_WAVES_PATH[1,2] = 1;
        THE_WAVES_PATH[2,2] = 0;
        THE_WAVES_PATH[3,2] = 1;
        THE_WAVES_PATH[4,2] = 0;
        THE_WAVES_PATH[5,2] = 1;
        THE_WAVES_PATH[6,2] = 0;
        THE_WAVES_PATH[7,2] = 1;
        THE_WAVES_PATH[8,2] = 1;
        THE_WAVES_PATH[9,2] = 1;
        THE_WAVES_PATH[10,2] = 0;
        THE_WAVES_PATH[11,2] = 1;
        THE_WAVES_PATH[12,2] = 0;
        THE_WAVES_PATH[13,2] = 1;
        THE_WAVES_PATH[14,2] = 0;
        THE_WAVES_PATH[15,2] = 1;
        THE_WAVES_PATH[16,2] = 0;
        THE_WAVES_PATH[17,2] = 1;
        THE_WAVES_PATH[18,2] = 0;
        THE_WAVES_PATH[19,2] = 1;
        THE_WAVES_PATH[20,2] = 1;
        THE_WAVES_PATH[21,2] = 1;
        THE_WAVES_PATH[22,2] = 0;
        THE_WAVES_PATH[23,2] = 1;
        THE_WAVES_PATH[24,2] = 0;
        THE_WAVES_PATH[25,2] = 1;
        THE_WAVES_PATH[26,2] = 0;
        THE_WAVES_PATH[27,2] = 1;
        THE_WAVES_PATH[28,2] = 0;
        THE_WAVES_PATH[29,2] = 1;
        // Column 3 mixes both parities with no fixed stride; compare row by row before changing
        // it.
        THE_WAVES_PATH[0,3] = 0;
        THE_WAVES_PATH[1,3] = 0;
        THE_WAVES_PATH[2,3] = 1;
        THE_WAVES_PATH[3,3] = 0;
        THE_WAVES_PATH[4,3] = 1;
        THE_WAVES_PATH[5,3] = 1;
        THE_WAVES_PATH[6,3] = 1;
        THE_WAVES_PATH[7,3] = 0;
        THE_WAVES_PATH[8,3] = 1;
        THE_WAVES_PATH[9,3] = 0;
        THE_WAVES_PATH[10,3] = 1;
        THE_WAVES_PATH[11,3] = 1;
        THE_WAVES_PATH[12,3] = 1;
        THE_WAVES_PATH[13,3] = 0;
        THE_WAVES_PATH[14,3] = 1;
        THE_WAVES_PATH[15,3] = 1;
        THE_WAVES_PATH[16,3] = 0;
        THE_WAVES_PATH[17,3] = 1;
        THE_WAVES_PATH[18,3] = 1;
        THE_WAVES_PATH[19,3] = 0;
        THE_WAVES_PATH[20,3] = 1;
        THE_WAVES_PATH[21,3] = 0;
        THE_WAVES_PATH[22,3] = 0;
        THE_WAVES_PATH[23,3] = 1;
        THE_WAVES_PATH[24,3] = 1;
        THE_WAVES_PATH[25,3] = 0;
        THE_WAVES_PATH[26,3] = 0;
        THE_WAVES_PATH[27,3] = 1;
        THE_WAVES_PATH[28,3] = 1;
        THE_WAVES_PATH[29,3] = 0;
        // Column 4 marks odd rows 3 to 19, then rows 22, 23, 27 and 29.
        THE_WAVES_PATH[0,4] = 0;
        THE_WAVES_PATH[1,4] = 0;
        THE_WAVES_PATH[2,4] = 0;
        THE_WAVES_PATH[3,4] = 1;
        THE_WAVES_PATH[4,4] = 0;
        THE_WAVES_PATH[5,4] = 1;
        THE_WAVES_PATH[6,4] = 0;
        THE_WAVES_PATH[7,4] = 1;
        THE_WAVES_PATH[8,4] = 0;
        THE_WAVES_PATH[9,4] = 1;
        THE_WAVES_PATH[10,4] = 0;
        THE_WAVES_PATH[11,4] = 1;
        THE_WAVES_PATH[12,4] = 0;
        THE_WAVES_PATH[13,4] = 1;
        THE_WAVES_PATH[14,4] = 0;
        THE_WAVES_PATH[15,4] = 1;
        THE_WAVES_PATH[16,4] = 0;
        THE_WAVES_PATH[17,4] = 1;
        THE_WAVES_PATH[18,4] = 0;
        THE_WAVES_PATH[19,4] = 1;
        THE_WAVES_PATH[20,4] = 0;
        THE_WAVES_PATH[21,4] = 0;
        THE_WAVES_PATH[22,4] = 1;
        THE_WAVES_PATH[23,4] = 1;
        THE_WAVES_PATH[24,4] = 0;
        THE_WAVES_PATH[25,4] = 0;
        THE_WAVES_PATH[26,4] = 0;
        THE_WAVES_PATH[27,4] = 1;
        THE_WAVES_PATH[28,4] = 0;
        THE_WAVES_PATH[29,4] = 1;



    }


    /// <summary>
    /// Fills the given LevelData from this map's tables. The argument must be non-null, its
    /// MONEY_UNIT_COEFFICIENT array must already hold 30 entries, and bytesGrid must be assigned.
    /// The money table is copied value by value, while the health, tower and wave arrays are shared
    /// by reference.
    /// </summary>
    public void InitLevelData(LevelData levelData){

        // Must run first, because the coefficient, tower, wave and path-flag fields stay null
        // until InitData allocates them.
        InitData();

        for(int i=0;i<MAX_COUNT_UNITS;i++){
            levelData.MONEY_UNIT_COEFFICIENT[i] = MONEY_UNIT_COEFFICIENT[i];
        }

        levelData.gameGlobalTimeMax = gameGlobalTimeMax;

        levelData.StartCash = StartCash;                 // Initial money
        levelData.Health = Health;

        levelData.Achievement_ID_EASY       = Achievement_ID_EASY;
        levelData.Achievement_ID_MEDIUM     = Achievement_ID_MEDIUM;
        levelData.Achievement_ID_HARD       = Achievement_ID_HARD;
        levelData.Leaderboards_ID_EASY      = Leaderboards_ID_EASY;
        levelData.Leaderboards_ID_HARD      = Leaderboards_ID_HARD;
        levelData.Leaderboards_ID_MEDIUM    = Leaderboards_ID_MEDIUM;

        levelData.MapName = MapName;
        levelData.CountPathLevel = CountPathLevel;
        // A fresh 5 by 4 array replaces any earlier PathMap before the fillPath calls below, with
        // one row per path group and one column per alternative.
        levelData.PathMap = new LevelData.PATH_POINTS[CountPathLevel,MAX_ALTERNATIVE_PATH];

        // TextAsset.bytes gives the raw contents of the assigned asset.
        levelData.bytesGrid = bytesGrid.bytes;

        //Path setup
            if(iPoints0Path1!=null && iPoints0Path1.Length>0){
                // Each call passes a group index and that group's four alternative arrays. The
                // guard tests only the first alternative, and since all twenty arrays have field
                // initializers, every guard passes here.
                levelData.fillPath(0,iPoints0Path1,iPoints0Path2,iPoints0Path3,iPoints0Path4);
            }
            if(iPoints1Path1!=null && iPoints1Path1.Length>0){
                levelData.fillPath(1,iPoints1Path1,iPoints1Path2,iPoints1Path3,iPoints1Path4);
            }
            if(iPoints2Path1!=null && iPoints2Path1.Length>0){
                levelData.fillPath(2,iPoints2Path1,iPoints2Path2,iPoints2Path3,iPoints2Path4);
            }
            if(iPoints3Path1!=null && iPoints3Path1.Length>0){
                levelData.fillPath(3,iPoints3Path1,iPoints3Path2,iPoints3Path3,iPoints3Path4);
            }
            if(iPoints4Path1!=null && iPoints4Path1.Length>0){
                levelData.fillPath(4,iPoints4Path1,iPoints4Path2,iPoints4Path3,iPoints4Path4);
            }

        // Assigned by reference, so later changes to this component's array are also seen through
        // levelData.
        levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
        levelData.IsTowers = IsTowers;
        
        levelData.arrayWaves = arrayWaves;
        levelData.countWaves = countWaves;
        levelData.mountNumberPrefab = mountNumberPrefab;

        // The flag table and waves are handed over after PathMap has been filled. InitPathPoints
        // receives the same arrayWaves instance already stored in levelData.arrayWaves.
        levelData.SetTheWavesPath(THE_WAVES_PATH);
        levelData.InitPathPoints(arrayWaves);

        // Fixed vector passed straight to LevelData; nothing in this class reads it.
        levelData.shadowVector = new Vector2(-0.15f,1f);

    }





}
