/*
 * Supplies the fixed setup of one map and loads it into a LevelData object. The map has three
 * routes, each with four lanes of waypoints, along with per-unit-index money and health
 * multipliers, an eight-entry IsTowers table, a wave list for each route, and a table of which
 * overall waves each route takes part in. InitLevelData is the entry point: it first rebuilds the
 * arrays through InitData, then copies the constants and arrays into the LevelData passed in. It
 * hands each route's lanes to fillPath and finishes with SetTheWavesPath and InitPathPoints. The
 * class defines no Unity message methods, so its data takes effect only through InitLevelData.
 */
using UnityEngine;

/// <summary>
/// Holds data only: every array except the path arrays stays null until InitData runs, and only
/// InitLevelData calls InitData.
/// </summary>
public class level25 : MonoBehaviour
{
    #region const
    /// <summary>
    /// Number of enemy types. Both coefficient arrays are sized by it, and InitLevelData copies
    /// exactly this many money entries.
    /// </summary>
    private const int MAX_COUNT_UNITS = 30;
    /// <summary>
    /// Sizes IsTowers; InitData fills all eight slots.
    /// </summary>
    private const int MAX_COUNT_TOWERS = 8;
    /// <summary>
    /// Second dimension of PathMap; each route passes exactly four lane arrays to fillPath,
    /// matching this size.
    /// </summary>
    private const int MAX_ALTERNATIVE_PATH = 4;
    /// <summary>
    /// Copied unchanged into levelData.gameGlobalTimeMax; being public and const, it can also be
    /// read without an instance.
    /// </summary>
    public const int gameGlobalTimeMax = 116603;
    /// <summary>
    /// Health and StartCash below are copied unchanged into the LevelData fields of the same names.
    /// </summary>
    private const int Health = 20;
    private const int StartCash = 9042;

    /// <summary>
    /// These six ID strings are copied one-to-one into the LevelData fields of the same names.
    /// </summary>
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

    public const string MapName = "Level 25";
    /// <summary>
    /// Sizes arrayWaves, the columns of THE_WAVES_PATH and the rows of PathMap; the three fillPath
    /// calls use route indices 0 to 2 inside this range.
    /// </summary>
    public const int CountPathLevel = 3;
    /// <summary>
    /// Row count of THE_WAVES_PATH; it equals the length of route 1's wave list, which takes part
    /// in every wave.
    /// </summary>
    public const int countWaves = 30;
    /// <summary>
    /// Copied unchanged into levelData.mountNumberPrefab.
    /// </summary>
    private const int mountNumberPrefab = 2;
	
	#endregion
    
    #region variables
    /// <summary>
    /// Unity-serialized asset whose raw bytes InitLevelData reads; if it is unassigned, reading
    /// .bytes there throws a NullReferenceException.
    /// </summary>
    public TextAsset bytesGrid;
    /// <summary>
    /// Filled by InitData; its values are copied element by element into the LevelData array, so
    /// LevelData does not share this array.
    /// </summary>
    private float[] MONEY_UNIT_COEFFICIENT;
    /// <summary>
    /// Unlike the money array, this one is handed to LevelData by reference.
    /// </summary>
    private float[] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
    private int[] IsTowers;
    /// <summary>
    /// Indexed [overall wave, route]; every entry is 0 or 1.
    /// </summary>
    private int[,] THE_WAVES_PATH;
    private LevelData.THE_WAVES[] arrayWaves;

         #region PATH0
 /// <summary>
 /// Each lane is a flat list of x,y pairs with 10 points. Lanes 1 and 2 run from x=-50 to 1074, and
 /// lanes 3 and 4 run back from 1074 to -50, so this route carries traffic both ways. The y values
 /// stay between 103 and 231.
 /// </summary>
 private int[] iPoints0Path1 = new int[]{
        -50,130,13,130,122,143,264,158,385,169,547,168,655,168,773,158,913,153,1074,164
    };
    private int[] iPoints0Path2 = new int[] {
        -50,169,14,169,130,173,266,185,384,194,558,200,655,201,778,186,911,197,1074,203
    };
    private int[] iPoints0Path3 = new int[] {
        1074,128,1016,128,915,130,769,132,660,141,549,135,385,141,281,131,139,116,-50,103
    };
    private int[] iPoints0Path4 = new int[] {
        1074,231,1010,231,913,226,787,214,653,226,556,221,390,212,268,208,149,196,-50,191
    };

 #endregion
 #region PATH1
 /// <summary>
 /// Every lane starts at y=810 with x between 71 and 111, winds across the map, and ends at y=810
 /// with x between 897 and 931. The lanes start 12 to 16 units apart in x.
 /// </summary>
 private int[] iPoints1Path1 = new int[]{
        71,810,71,756,81,691,88,590,94,518,99,437,103,340,102,245,100,172,123,102,165,53,233,23,301,26,368,55,412,94,447,153,457,215,460,289,443,347,423,407,392,468,369,557,387,628,426,662,471,682,525,688,590,665,626,608,635,547,631,468,621,400,591,326,568,259,568,184,590,116,639,63,720,42,810,61,866,116,913,188,927,290,935,436,934,557,935,652,931,754,931,810
    };
    private int[] iPoints1Path2 = new int[] {
        87,810,87,758,96,692,102,592,108,519,113,440,115,342,115,243,114,174,133,109,172,65,236,37,301,41,365,68,405,103,437,157,447,215,447,286,431,341,408,401,379,460,355,554,378,635,419,674,468,696,524,700,594,677,641,616,649,549,647,468,638,397,605,320,583,259,581,188,603,122,643,73,720,56,807,72,858,126,902,193,913,291,924,435,920,551,923,651,918,754,918,810
    };
    private int[] iPoints1Path3 = new int[] {
        99,810,99,759,108,695,113,595,118,521,129,441,126,346,127,247,128,177,143,119,183,75,236,49,300,52,361,78,402,112,425,161,437,216,438,284,421,332,396,392,370,451,344,554,373,646,418,688,464,708,526,715,600,693,653,623,664,554,662,474,653,396,617,316,598,257,593,192,615,130,649,86,720,69,804,84,850,134,890,198,899,293,910,433,910,551,909,649,905,750,905,810
    };
    private int[] iPoints1Path4 = new int[] {
        111,810,111,759,115,691,116,597,118,524,124,440,134,346,136,249,133,177,149,123,184,77,234,47,295,55,354,85,393,118,415,165,427,222,428,275,412,320,388,377,368,442,343,503,331,559,363,655,385,681,429,708,479,724,520,731,569,722,608,704,663,634,671,558,675,482,669,396,632,309,611,255,605,200,626,142,654,98,722,83,799,94,844,144,879,205,896,295,902,431,900,549,897,651,897,753,897,810
    };
 #endregion
 #region PATH2
 /// <summary>
 /// Every lane starts at y=810 with x between 894 and 929 and ends at y=810 with x between 74 and
 /// 115, tracing roughly the reverse of route 1's shape.
 /// </summary>
 private int[] iPoints2Path1 = new int[]{
        929,810,929,761,931,663,938,544,939,425,932,328,922,237,897,155,859,102,812,70,741,47,680,53,620,82,591,128,575,209,586,285,613,360,630,415,637,481,631,572,613,639,572,675,527,689,465,682,419,655,377,602,375,533,395,464,429,382,457,313,467,230,448,153,419,96,364,51,304,28,234,22,173,42,134,82,99,171,99,248,102,334,105,431,94,525,87,587,81,667,74,757,74,810
    };

    private int[] iPoints2Path2 = new int[] {
        916,810,916,759,919,665,927,545,928,423,920,333,909,241,886,162,855,114,811,85,744,61,688,68,630,93,602,136,587,211,597,283,624,355,647,416,650,481,646,573,624,648,580,688,532,704,468,696,416,670,369,612,361,535,382,458,415,381,445,310,457,236,441,164,413,109,361,65,302,40,240,36,181,51,145,92,110,173,109,251,114,336,117,435,107,528,100,587,94,670,87,756,87,810
    };

    private int[] iPoints2Path3 = new int[] {
        903,810,903,759,908,666,914,547,916,423,910,333,898,244,877,167,852,125,805,93,749,72,696,81,645,103,620,142,597,211,607,282,636,351,658,416,661,481,658,575,633,657,586,699,536,720,467,713,412,681,357,619,348,534,376,455,404,379,432,310,446,237,429,169,408,117,358,73,303,53,246,48,194,61,155,104,120,177,120,252,125,336,132,438,119,528,112,592,105,675,103,754,103,810
    };

    private int[] iPoints2Path4 = new int[] {
        894,810,894,759,897,669,900,549,904,429,900,335,890,247,868,171,845,141,806,99,755,79,697,83,644,103,619,139,604,209,621,278,648,348,672,415,674,479,671,580,641,669,594,712,539,733,467,727,410,694,348,626,334,535,362,447,387,376,417,307,435,237,421,175,403,127,358,86,304,65,255,60,202,73,158,109,134,180,132,256,139,339,139,412,124,468,119,536,114,586,114,659,115,755,115,810
    };
 #endregion
    #endregion


    /// <summary>
    /// Does nothing; the path arrays come from their field initializers and all other arrays from
    /// InitData.
    /// </summary>
    public level25()
	{
	}


    /// <summary>
    /// Allocates new arrays on every call rather than editing the old ones, so arrays already
    /// handed to a LevelData keep their earlier contents.
    /// </summary>
    private void InitData()
    {

// Every index from 0 to 29 gets a value; an index left out would keep the default 0f. Indices 25
// and 26 are set beside 15 and 16 and share their values, 3.5 and 4.
MONEY_UNIT_COEFFICIENT = new float[MAX_COUNT_UNITS];
MONEY_UNIT_COEFFICIENT[0] = 1f;
MONEY_UNIT_COEFFICIENT[1] = 1f;
MONEY_UNIT_COEFFICIENT[2] = 1f;
MONEY_UNIT_COEFFICIENT[3] = 2.90f;
MONEY_UNIT_COEFFICIENT[4] = 2.90f;
MONEY_UNIT_COEFFICIENT[5] = 2.50f;
MONEY_UNIT_COEFFICIENT[6] = 2.50f;
MONEY_UNIT_COEFFICIENT[7] = 2.50f;
MONEY_UNIT_COEFFICIENT[8] = 2.50f;
MONEY_UNIT_COEFFICIENT[9] = 2.80f;
MONEY_UNIT_COEFFICIENT[10] = 2.80f;
MONEY_UNIT_COEFFICIENT[11] = 2.80f;
MONEY_UNIT_COEFFICIENT[12] = 2.80f;
MONEY_UNIT_COEFFICIENT[13] = 2.80f;
MONEY_UNIT_COEFFICIENT[14] = 2.80f;
MONEY_UNIT_COEFFICIENT[15] = 3.50f;
MONEY_UNIT_COEFFICIENT[25] = 3.50f;
MONEY_UNIT_COEFFICIENT[16] = 4f;
MONEY_UNIT_COEFFICIENT[26] = 4f;
MONEY_UNIT_COEFFICIENT[17] = 1.50f;
MONEY_UNIT_COEFFICIENT[18] = 1.50f;
MONEY_UNIT_COEFFICIENT[19] = 1.50f;
MONEY_UNIT_COEFFICIENT[20] = 1.50f;
MONEY_UNIT_COEFFICIENT[21] = 1.50f;
MONEY_UNIT_COEFFICIENT[22] = 2f;
MONEY_UNIT_COEFFICIENT[23] = 2f;
MONEY_UNIT_COEFFICIENT[24] = 2f;
MONEY_UNIT_COEFFICIENT[27] = 2f;
MONEY_UNIT_COEFFICIENT[28] = 2f;
MONEY_UNIT_COEFFICIENT[29] = 2f;

// Uses the same order as the money array: index 25 takes 3.6 like 15, and index 26 takes 3.3 like
// 16. The largest value, 7.6, is at index 27.
DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float[MAX_COUNT_UNITS];
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[0] = 1f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[1] = 1f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[2] = 1f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[3] = 2f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[4] = 2f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[5] = 2.3f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[6] = 2.7f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[7] = 2.7f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[8] = 2.7f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[9] = 3.4f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[10] = 3.4f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[11] = 3.4f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[12] = 3.4f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[13] = 3.6f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[14] = 3.6f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[15] = 3.6f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[25] = 3.6f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[16] = 3.3f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[26] = 3.3f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[17] = 1f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[18] = 1.5f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[19] = 2f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[20] = 1.9f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[21] = 4f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[22] = 5.1f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[23] = 5.1f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[24] = 6.1f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[27] = 7.6f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[28] = 4.6f;
DIFFICULTY_UNIT_HEALTH_COEFFICIENT[29] = 4.6f;


// All eight entries are set to the same value, 4.
IsTowers = new int[MAX_COUNT_TOWERS];
IsTowers[0] = 4;
IsTowers[1] = 4;
IsTowers[2] = 4;
IsTowers[3] = 4;
IsTowers[4] = 4;
IsTowers[5] = 4;
IsTowers[6] = 4;
IsTowers[7] = 4;


// One entry per route. The wave lists have different lengths: 10, 30 and 21.
arrayWaves = new LevelData.THE_WAVES[CountPathLevel];
// Compared with routes 1 (40, 14) and 2 (30, 12), route 0 has a smaller START_COUNT of 20 and a
// larger START_INTERVAL of 23. The fields are set directly on the array elements without
// constructing them first.
arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
arrayWaves[0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
arrayWaves[0].START_COUNT = 20;
arrayWaves[0].START_INTERVAL = 23;
arrayWaves[0].WAVES = new string[10];
// Each entry is a comma-separated list of numeric tokens, some followed by a number in
// parentheses. The strings are stored exactly as written and passed on with arrayWaves to
// LevelData and InitPathPoints.
arrayWaves[0].WAVES[0] = "18";
arrayWaves[0].WAVES[1] = "18";
arrayWaves[0].WAVES[2] = "18,19(1)";
arrayWaves[0].WAVES[3] = "20(1.5),18(1)";
arrayWaves[0].WAVES[4] = "19(1),18(1)";
arrayWaves[0].WAVES[5] = "21(2)";
arrayWaves[0].WAVES[6] = "18(1),19(1)";
arrayWaves[0].WAVES[7] = "18(0.8),21(1)";
arrayWaves[0].WAVES[8] = "21(2),20(1),18(0.5)";
arrayWaves[0].WAVES[9] = "21,22(0.01)";

// Route 1 uses the same three difficulty coefficients as route 2 (1.5, 2.7 and 2.3) and differs
// from it only in START_COUNT and START_INTERVAL.
arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.7f;
arrayWaves[1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.3f;
arrayWaves[1].START_COUNT = 40;
arrayWaves[1].START_INTERVAL = 14;
arrayWaves[1].WAVES = new string[30];
arrayWaves[1].WAVES[0] = "1,2,3(1)";
arrayWaves[1].WAVES[1] = "3,4,2";
arrayWaves[1].WAVES[2] = "4,5";
arrayWaves[1].WAVES[3] = "5,4,6";
arrayWaves[1].WAVES[4] = "5";
arrayWaves[1].WAVES[5] = "4,5,6,7";
arrayWaves[1].WAVES[6] = "6,5,7,5";
arrayWaves[1].WAVES[7] = "7,6,8";
arrayWaves[1].WAVES[8] = "8";
arrayWaves[1].WAVES[9] = "7,9";
arrayWaves[1].WAVES[10] = "7,8";
arrayWaves[1].WAVES[11] = "8,9";
arrayWaves[1].WAVES[12] = "10";
arrayWaves[1].WAVES[13] = "10,9,11";
arrayWaves[1].WAVES[14] = "10,11";
arrayWaves[1].WAVES[15] = "11,12";
arrayWaves[1].WAVES[16] = "12,10,11";
arrayWaves[1].WAVES[17] = "13,12";
arrayWaves[1].WAVES[18] = "13,14";
arrayWaves[1].WAVES[19] = "14,16";
arrayWaves[1].WAVES[20] = "14,15";
arrayWaves[1].WAVES[21] = "15,16,14,16";
arrayWaves[1].WAVES[22] = "16,15";
arrayWaves[1].WAVES[23] = "17,14,17,15";
arrayWaves[1].WAVES[24] = "17(1),16";
arrayWaves[1].WAVES[25] = "16,17,26";
arrayWaves[1].WAVES[26] = "26,17,26,17";
arrayWaves[1].WAVES[27] = "26,27,26,27";
arrayWaves[1].WAVES[28] = "27(1),26(1)";
arrayWaves[1].WAVES[29] = "29,30";

// Same coefficients as route 1, with START_COUNT 30 and START_INTERVAL 12.
arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.7f;
arrayWaves[2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.3f;
arrayWaves[2].START_COUNT = 30;
arrayWaves[2].START_INTERVAL = 12;
arrayWaves[2].WAVES = new string[21];
arrayWaves[2].WAVES[0] = "2,3,4";
arrayWaves[2].WAVES[1] = "4,3,4";
arrayWaves[2].WAVES[2] = "5";
arrayWaves[2].WAVES[3] = "4,5,6";
arrayWaves[2].WAVES[4] = "6,7";
arrayWaves[2].WAVES[5] = "8(2)";
arrayWaves[2].WAVES[6] = "8,9";
arrayWaves[2].WAVES[7] = "10";
arrayWaves[2].WAVES[8] = "9(1),10(1)";
arrayWaves[2].WAVES[9] = "11(2)";
arrayWaves[2].WAVES[10] = "11(1),12(2), 13(2)";
arrayWaves[2].WAVES[11] = "12";
arrayWaves[2].WAVES[12] = "14(2),15(2)";
arrayWaves[2].WAVES[13] = "12,14,15(2)";
arrayWaves[2].WAVES[14] = "15,16(2)";
arrayWaves[2].WAVES[15] = "16(2),15(2),16(1)";
arrayWaves[2].WAVES[16] = "16,26(1)";
arrayWaves[2].WAVES[17] = "16(0.8),17(0.8)";
arrayWaves[2].WAVES[18] = "17";
arrayWaves[2].WAVES[19] = "26(3)";
arrayWaves[2].WAVES[20] = "25,28";
        // A 1 marks that a route takes part in that overall wave. The 1s in each column add up to
        // that route's wave-list length: 10 in column 0, 30 in column 1 and 21 in column 2. For
        // example, wave 1 involves all three routes, but wave 0 involves only route 1.
        THE_WAVES_PATH = new int[countWaves, CountPathLevel];
        // Column 0 has its 1s at waves 1, 3, 7, 10, 13, 16, 20, 23, 26 and 28, which gives ten,
        // one for each of route 0's ten wave entries.
        THE_WAVES_PATH[0, 0] = 0;
        THE_WAVES_PATH[1, 0] = 1;
        THE_WAVES_PATH[2, 0] = 0;
        THE_WAVES_PATH[3, 0] = 1;
        THE_WAVES_PATH[4, 0] = 0;
        THE_WAVES_PATH[5, 0] = 0;
        THE_WAVES_PATH[6, 0] = 0;
        THE_WAVES_PATH[7, 0] = 1;
        THE_WAVES_PATH[8, 0] = 0;
        THE_WAVES_PATH[9, 0] = 0;
        THE_WAVES_PATH[10, 0] = 1;
        THE_WAVES_PATH[11, 0] = 0;
        THE_WAVES_PATH[12, 0] = 0;
        THE_WAVES_PATH[13, 0] = 1;
        THE_WAVES_PATH[14, 0] = 0;
        THE_WAVES_PATH[15, 0] = 0;
        THE_WAVES_PATH[16, 0] = 1;
        THE_WAVES_PATH[17, 0] = 0;
        THE_WAVES_PATH[18, 0] = 0;
        THE_WAVES_PATH[19, 0] = 0;
        THE_WAVES_PATH[20, 0] = 1;
        THE_WAVES_PATH[21, 0] = 0;
        THE_WAVES_PATH[22, 0] = 0;
        THE_WAVES_PATH[23, 0] = 1;
        THE_WAVES_PATH[24, 0] = 0;
        THE_WAVES_PATH[25, 0] = 0;
        THE_WAVES_PATH[26, 0] = 1;
        THE_WAVES_PATH[27, 0] = 0;
        THE_WAVES_PATH[28, 0] = 1;
        THE_WAVES_PATH[29, 0] = 0;

        // Column 1 is 1 in all 30 rows, so every overall wave involves route 1.
        THE_WAVES_PATH[0, 1] = 1;
        THE_WAVES_PATH[1, 1] = 1;
        THE_WAVES_PATH[2, 1] = 1;
        THE_WAVES_PATH[3, 1] = 1;
        THE_WAVES_PATH[4, 1] = 1;
        THE_WAVES_PATH[5, 1] = 1;
        THE_WAVES_PATH[6, 1] = 1;
        THE_WAVES_PATH[7, 1] = 1;
        THE_WAVES_PATH[8, 1] = 1;
        THE_WAVES_PATH[9, 1] = 1;
        THE_WAVES_PATH[10, 1] = 1;
        THE_WAVES_PATH[11, 1] = 1;
        THE_WAVES_PATH[12, 1] = 1;
        THE_WAVES_PATH[13, 1] = 1;
        THE_WAVES_PATH[14, 1] = 1;
        THE_WAVES_PATH[15, 1] = 1;
        THE_WAVES_PATH[16, 1] = 1;
        THE_WAVES_PATH[17, 1] = 1;
        THE_WAVES_PATH[18, 1] = 1;
        THE_WAVES_PATH[19, 1] = 1;
        THE_WAVES_PATH[20, 1] = 1;
        THE_WAVES_PATH[21, 1] = 1;
        THE_WAVES_PATH[22, 1] = 1;
        THE_WAVES_PATH[23, 1] = 1;
        THE_WAVES_PATH[24, 1] = 1;
        THE_WAVES_PATH[25, 1] = 1;
        THE_WAVES_PATH[26, 1] = 1;
        THE_WAVES_PATH[27, 1] = 1;
        THE_WAVES_PATH[28, 1] = 1;
        THE_WAVES_PATH[29, 1] = 1;

        // Column 2 has 0s at waves 0, 2, 4, 8, 10, 14, 16, 22 and 28; the other 21 rows are 1, one
        // for each of route 2's 21 wave entries.
        THE_WAVES_PATH[0, 2] = 0;
        THE_WAVES_PATH[1, 2] = 1;
        THE_WAVES_PATH[2, 2] = 0;
        THE_WAVES_PATH[3, 2] = 1;
        THE_WAVES_PATH[4, 2] = 0;
        THE_WAVES_PATH[5, 2] = 1;
        THE_WAVES_PATH[6, 2] = 1;
        THE_WAVES_PATH[7, 2] = 1;
        THE_WAVES_PATH[8, 2] = 0;
        THE_WAVES_PATH[9, 2] = 1;
        THE_WAVES_PATH[10, 2] = 0;
        THE_WAVES_PATH[11, 2] = 1;
        THE_WAVES_PATH[12, 2] = 1;
        THE_WAVES_PATH[13, 2] = 1;
        THE_WAVES_PATH[14, 2] = 0;
        THE_WAVES_PATH[15, 2] = 1;
        THE_WAVES_PATH[16, 2] = 0;
        THE_WAVES_PATH[17, 2] = 1;
        THE_WAVES_PATH[18, 2] = 1;
        THE_WAVES_PATH[19, 2] = 1;
        THE_WAVES_PATH[20, 2] = 1;
        THE_WAVES_PATH[21, 2] = 1;
        THE_WAVES_PATH[22, 2] = 0;
        THE_WAVES_PATH[23, 2] = 1;
        THE_WAVES_PATH[24, 2] = 1;
        THE_WAVES_PATH[25, 2] = 1;
        THE_WAVES_PATH[26, 2] = 1;
        THE_WAVES_PATH[27, 2] = 1;
        THE_WAVES_PATH[28, 2] = 0;
        THE_WAVES_PATH[29, 2] = 1;

    }

    /// <summary>
    /// Must be given a LevelData whose MONEY_UNIT_COEFFICIENT array already exists with at least 30
    /// entries. Otherwise the copy loop throws a NullReferenceException or an
    /// IndexOutOfRangeException.
    /// </summary>
    public void InitLevelData(LevelData levelData)
    {
        // Runs first, because every array read below is null until InitData allocates it.
        InitData();
        for (int idx = 0; idx < MAX_COUNT_UNITS; idx++)
        {
            levelData.MONEY_UNIT_COEFFICIENT[idx] = MONEY_UNIT_COEFFICIENT[idx];
        }
        levelData.gameGlobalTimeMax = gameGlobalTimeMax;
        levelData.StartCash = StartCash;
        levelData.Health = Health;
        levelData.Achievement_ID_EASY = Achievement_ID_EASY;
        levelData.Achievement_ID_MEDIUM = Achievement_ID_MEDIUM;
        levelData.Achievement_ID_HARD = Achievement_ID_HARD;
        levelData.Leaderboards_ID_EASY = Leaderboards_ID_EASY;
        levelData.Leaderboards_ID_HARD = Leaderboards_ID_HARD;
        levelData.Leaderboards_ID_MEDIUM = Leaderboards_ID_MEDIUM;
        levelData.MapName = MapName;
        levelData.CountPathLevel = CountPathLevel;
        // A new 3 by 4 array replaces any earlier PathMap before the fillPath calls write into it.
        levelData.PathMap = new LevelData.PATH_POINTS[CountPathLevel, MAX_ALTERNATIVE_PATH];
        levelData.bytesGrid = this.bytesGrid.bytes;
        // Only the first lane is checked. All three routes' first lanes are non-empty
        // initializers, so all three fillPath calls run.
        if ((iPoints0Path1 != null) && (iPoints0Path1.Length > 0))
        {
            // Takes the route index followed by its four lanes in order.
            levelData.fillPath(0, iPoints0Path1, iPoints0Path2, iPoints0Path3, iPoints0Path4);
        }
        if ((iPoints1Path1 != null) && (iPoints1Path1.Length > 0))
        {
            levelData.fillPath(1, iPoints1Path1, iPoints1Path2, iPoints1Path3, iPoints1Path4);
        }
        if ((iPoints2Path1 != null) && (iPoints2Path1.Length > 0))
        {
            levelData.fillPath(2, iPoints2Path1, iPoints2Path2, iPoints2Path3, iPoints2Path4);
        }
        // These assignments share arrays: changes made through LevelData are also visible here
        // until the next InitData call replaces this component's fields.
        levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
        levelData.IsTowers = IsTowers;
        levelData.arrayWaves = arrayWaves;
        levelData.countWaves = countWaves;
        levelData.mountNumberPrefab = mountNumberPrefab;
        // Called only after arrayWaves and countWaves are set; it receives the 30 by 3 wave-route
        // table.
        levelData.SetTheWavesPath(THE_WAVES_PATH);
        levelData.InitPathPoints(arrayWaves);
        // Fixed shadow offset of (-1, 1) for this map.
        levelData.shadowVector = new Vector2(-1,1);

    }




}
