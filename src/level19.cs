/*
 * Builds the fixed settings for one tower-defence style level and writes them into a LevelData
 * object. InitLevelData first calls InitData, which fills the unit money and health coefficient
 * tables, the tower table, three wave definitions and a wave-by-path flag table. It then copies
 * the constants, the grid bytes from a TextAsset and twelve point arrays (four for each of three
 * path groups) into the target. Last, it hands the wave data to LevelData's own setup methods. The
 * money table is copied value by value, but the other tables are passed as array references, so
 * the target shares them with this component.
 */
using UnityEngine;

public class level19 : MonoBehaviour
{
    private const int MAX_COUNT_UNITS = 30;
    private const int MAX_COUNT_TOWERS = 8;
    /// <summary>
    /// Column count of LevelData.PathMap: each path group gets four point arrays, and each fillPath
    /// call below passes exactly four.
    /// </summary>
    private const int MAX_ALTERNATIVE_PATH = 4;
    public const int gameGlobalTimeMax = 116603;
    private const int Health = 20;
    private const int StartCash = 9042;
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";
    public const string MapName = "Level 19";
    public const int CountPathLevel = 3;
    public const int countWaves = 30;
    /// <summary>
    /// Copied unchanged to LevelData.mountNumberPrefab; nothing in this class reads it.
    /// </summary>
    private const int mountNumberPrefab = 2;
    /// <summary>
    /// Set in the Unity Inspector; InitLevelData reads its bytes, so leaving it unassigned makes
    /// that call throw.
    /// </summary>
    public TextAsset bytesGrid;

    /// <summary>
    /// Per-unit-type tables with MAX_COUNT_UNITS (30) slots, filled by InitData; index i belongs to
    /// unit type i.
    /// </summary>
    private float[] MONEY_UNIT_COEFFICIENT;
    private float[] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
    /// <summary>
    /// Eight slots, one per tower; InitData sets every slot to 4.
    /// </summary>
    private int[] IsTowers;
    /// <summary>
    /// Flag table sized [countWaves, CountPathLevel], that is 30 waves by 3 path groups, holding
    /// only 0 or 1.
    /// </summary>
    private int[,] THE_WAVES_PATH;

    /// <summary>
    /// One wave definition per path group, so CountPathLevel (3) entries.
    /// </summary>
    private LevelData.THE_WAVES[] arrayWaves;

    /// <summary>
    /// Group-0 point arrays, sent to fillPath as path group 0 in declaration order. Their lengths
    /// are 22, 20, 20 and 28. Each declared size must equal the number of values listed, or the
    /// code will not compile.
    /// </summary>
    private int[] iPoints0Path1 = new int[22] {1074, 99, 1018, 99, 934, 126, 811, 177, 714, 229, 599, 264, 426, 274, 270, 297, 139, 308, 13, 315, -50, 315};
    private int[] iPoints0Path2 = new int[20] {1074, 559, 1010, 559, 897, 533, 764, 498, 631, 461, 470, 407, 329, 372, 175, 358, 11, 352, -50, 352};
    private int[] iPoints0Path3 = new int[20] {1074, 347, 1014, 347, 888, 347, 760, 342, 616, 343, 485, 341, 334, 335, 195, 334, 12, 335, -50, 335};
    private int[] iPoints0Path4 = new int[28] {1074, 701, 1014, 701, 911, 694, 764, 652, 640, 601, 483, 523, 409, 484, 325, 449, 262, 414, 186, 397, 127, 385, 50, 374, 15, 373, -50, 373};
    /// <summary>
    /// Group-1 arrays omit the size, so values can be added or removed without changing a count.
    /// They are passed to fillPath with index 1.
    /// </summary>
    private int[] iPoints1Path1 = new int[] {417, -50,417, 11,404, 50,369, 82,314, 101,256, 103,198, 106,124, 123,64, 163,32, 208,16, 268,41, 350,97, 387,160, 409,235, 410,309, 399,370, 403,434, 426,494, 461,551, 510,624, 532,692, 539,765, 512,813, 458,822, 391,794, 334,739, 310,670, 281,636, 221,635, 144,673, 74,738, 35,816, 25,896, 54,933, 122,914, 198,894, 274,910, 334,920, 409,949, 478,946, 562,913, 622,858, 680,775, 703,681, 705,592, 678,500, 653,421, 632,354, 615,284, 596,216, 592,174, 583,117, 535,57, 483,12, 447,-40, 397};
    private int[] iPoints1Path2 = new int[] {439, -50,439, 15,422, 58,387, 98,354, 121,321, 125,265, 127,204, 128,135, 141,75, 176,44, 216,33, 271,53, 342,101, 373,157, 393,231, 394,307, 383,373, 389,440, 415,503, 451,557, 496,628, 516,689, 524,755, 500,796, 449,809, 392,786, 348,738, 327,663, 295,624, 222,622, 139,659, 66,729, 21,816, 13,903, 42,937, 79,947, 120,926, 204,907, 271,923, 331,933, 407,960, 476,959, 568,923, 630,867, 693,778, 717,682, 719,592, 694,500, 669,421, 647,358, 632,286, 612,217, 607,174, 599,121, 575,77, 527,37, 497,8, 474,-42, 424};
    private int[] iPoints1Path3 = new int[] {442, -50,442, 12,417, 55,387, 94,351, 113,316, 120,263, 121,205, 121,134, 145,78, 181,50, 224,44, 269,63, 333,101, 362,159, 382,229, 387,305, 370,375, 376,448, 407,508, 444,566, 487,625, 505,684, 511,749, 495,785, 446,794, 394,780, 357,737, 340,659, 308,613, 226,608, 135,653, 59,724, 17,816, 10,909, 34,948, 75,957, 123,935, 211,918, 273,935, 330,947, 407,969, 471,983, 533,975, 575,936, 642,874, 702,783, 732,685, 731,593, 711,498, 687,423, 659,375, 640,313, 631,278, 621,220, 618,180, 622,128, 634,65, 673,35, 710,11, 756,61, 806};
    private int[] iPoints1Path4 = new int[] {431, -50,431, 11,412, 47,380, 84,348, 104,311, 112,260, 113,205, 111,128, 117,62, 158,30, 203,20, 270,40, 348,96, 384,156, 398,232, 397,305, 383,372, 388,448, 409,510, 440,564, 481,623, 503,689, 511,747, 490,787, 448,804, 398,796, 340,740, 312,674, 286,606, 228,605, 139,643, 66,698, 25,768, 9,863, 18,930, 52,952, 108,951, 176,930, 226,920, 307,938, 376,958, 433,981, 482,981, 546,959, 598,917, 649,872, 684,789, 716,692, 714,597, 690,512, 661,441, 645,382, 632,319, 619,225, 604,176, 604,121, 616,53, 659,21, 702,6, 733,56, 783};
    /// <summary>
    /// Group-2 arrays, passed to fillPath with index 2; like group 1, their length comes from the
    /// initializer.
    /// </summary>
    private int[] iPoints2Path1 = new int[] {-50, 763,6, 713,45, 666,102, 630,164, 608,249, 600,340, 615,425, 639,504, 665,574, 686,660, 706,754, 713,834, 695,905, 647,944, 572,956, 492,924, 411,911, 333,898, 268,920, 182,936, 124,894, 60,829, 30,749, 33,675, 69,636, 132,633, 211,664, 280,740, 314,795, 345,811, 421,790, 475,752, 516,684, 536,601, 524,542, 501,490, 453,432, 414,370, 398,294, 399,217, 407,140, 404,60, 357,20, 282,24, 229,55, 169,130, 122,208, 106,271, 105,330, 99,374, 82,403, 50,421, 10,421, -50};
    private int[] iPoints2Path2 = new int[] {-50, 795,10, 745,53, 682,106, 645,165, 623,252, 617,339, 630,425, 656,503, 679,573, 699,662, 719,759, 726,840, 708,916, 657,955, 577,966, 494,935, 409,924, 333,911, 269,934, 186,947, 126,903, 54,832, 20,746, 19,666, 57,623, 126,619, 213,656, 289,740, 326,790, 355,799, 416,781, 467,746, 502,685, 523,604, 509,543, 490,497, 446,437, 401,370, 386,291, 382,217, 393,143, 391,68, 352,32, 282,36, 230,64, 178,135, 136,206, 119,270, 117,335, 110,378, 89,410, 56,435, 13,435, -50};
    private int[] iPoints2Path3 = new int[] {-50, 400,9, 450,55, 481,92, 515,134, 562,190, 593,251, 623,335, 637,427, 663,503, 691,574, 710,667, 728,762, 736,846, 718,925, 665,967, 584,977, 494,948, 409,933, 335,923, 273,945, 193,959, 127,942, 71,910, 42,836, 8,745, 7,657, 44,610, 120,607, 214,646, 295,735, 338,779, 365,788, 414,769, 457,741, 488,681, 504,606, 496,549, 473,505, 436,444, 390,371, 370,289, 367,214, 380,147, 377,78, 345,44, 285,50, 232,72, 187,141, 148,208, 130,267, 130,339, 123,383, 100,420, 62,446, 14,446, -50};
    private int[] iPoints2Path4 = new int[] {-50, 422,51, 501,83, 530,125, 579,186, 607,250, 612,333, 624,419, 648,502, 665,570, 685,660, 709,754, 712,837, 704,914, 661,963, 589,982, 501,952, 418,932, 342,921, 276,935, 189,950, 130,929, 77,900, 50,838, 26,752, 22,660, 43,610, 122,605, 211,641, 298,736, 339,777, 363,797, 414,785, 471,754, 514,690, 535,610, 530,544, 505,498, 460,436, 416,378, 394,296, 385,218, 383,149, 381,82, 350,49, 293,43, 222,60, 166,129, 125,202, 106,265, 105,324, 101,376, 85,412, 57,432, 15,432, -50};

	/// <summary>
	/// Allocates and fills every table this class hands to LevelData. Each call creates new arrays,
	/// so calling InitLevelData again drops the arrays from the last call instead of changing them.
	/// </summary>
	void InitData()
    {
		// Indices 25 and 26 are set among the 15–17 group and share 16's value of 3.3. The rest of
		// the 17–29 range drops back to 1.5 or 2.
		MONEY_UNIT_COEFFICIENT = new float[MAX_COUNT_UNITS];
		MONEY_UNIT_COEFFICIENT[0] = 1;
		MONEY_UNIT_COEFFICIENT[1] = 1;
		MONEY_UNIT_COEFFICIENT[2] = 1;
		MONEY_UNIT_COEFFICIENT[3] = 2;
		MONEY_UNIT_COEFFICIENT[4] = 2;
		MONEY_UNIT_COEFFICIENT[5] = 2.3f;
		MONEY_UNIT_COEFFICIENT[6] = 2.3f;
		MONEY_UNIT_COEFFICIENT[7] = 2.4f;
		MONEY_UNIT_COEFFICIENT[8] = 2.4f;
		MONEY_UNIT_COEFFICIENT[9] = 2.8f;
		MONEY_UNIT_COEFFICIENT[10] = 2.8f;
		MONEY_UNIT_COEFFICIENT[11] = 2.8f;
		MONEY_UNIT_COEFFICIENT[12] = 2.8f;
		MONEY_UNIT_COEFFICIENT[13] = 2.8f;
		MONEY_UNIT_COEFFICIENT[14] = 2.8f;
		MONEY_UNIT_COEFFICIENT[15] = 2.8f;
		// Out-of-order assignment: slot 25 is written here, before slot 16.
		MONEY_UNIT_COEFFICIENT[25] = 3.3f;
		MONEY_UNIT_COEFFICIENT[16] = 3.3f;
		MONEY_UNIT_COEFFICIENT[26] = 3.3f;
		MONEY_UNIT_COEFFICIENT[17] = 1.5f;
		MONEY_UNIT_COEFFICIENT[18] = 1.5f;
		MONEY_UNIT_COEFFICIENT[19] = 1.5f;
		// Every index from 0 to 29 is set exactly once in this block, out of order, so all
		// MAX_COUNT_UNITS slots hold a value.
		MONEY_UNIT_COEFFICIENT[20] = 1.5f;
		MONEY_UNIT_COEFFICIENT[21] = 1.5f;
		MONEY_UNIT_COEFFICIENT[22] = 2f;
		MONEY_UNIT_COEFFICIENT[23] = 2f;
		MONEY_UNIT_COEFFICIENT[24] = 2f;
		MONEY_UNIT_COEFFICIENT[27] = 2f;
		MONEY_UNIT_COEFFICIENT[28] = 2f;
		MONEY_UNIT_COEFFICIENT[29] = 2f;
		// Follows the same order as the money table. Index 15 takes 3.4, like 16, 25 and 26,
		// rather than the 3.8 of 9–14.
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float[MAX_COUNT_UNITS];
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[0] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[1] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[2] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[3] = 2.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[4] = 2.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[5] = 2.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[6] = 2.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[7] = 2.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[8] = 2.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[9] = 3.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[10] = 3.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[11] = 3.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[12] = 3.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[13] = 3.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[14] = 3.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[15] = 3.4f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[25] = 3.4f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[16] = 3.4f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[26] = 3.4f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[17] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[18] = 1.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[19] = 2f;
		// As with the money table, indices 0 to 29 are each assigned once.
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[20] = 1.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[21] = 4f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[22] = 5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[23] = 5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[24] = 6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[27] = 7.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[28] = 4.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[29] = 4.5f;
		// MAX_COUNT_TOWERS fixes the length; adding a slot means raising that constant too.
		IsTowers = new int[MAX_COUNT_TOWERS];
		IsTowers[0] = 4;
		IsTowers[1] = 4;
		IsTowers[2] = 4;
		IsTowers[3] = 4;
		IsTowers[4] = 4;
		IsTowers[5] = 4;
		IsTowers[6] = 4;
		IsTowers[7] = 4;
		// Setting fields straight on the elements of a new array only works if LevelData.THE_WAVES
		// is a struct. Elements of a class type would start as null, and the next line would
		// throw.
		arrayWaves = new LevelData.THE_WAVES[CountPathLevel];
		// Path group 0 starts with START_COUNT 20 and START_INTERVAL 23. The three coefficient
		// fields differ from groups 1 and 2, which share 1.6, 2.6 and 2.2.
		arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
		arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.4f;
		arrayWaves[0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[0].START_COUNT = 20;
		arrayWaves[0].START_INTERVAL = 23;
		// Ten entries, matching the ten 1-flags in column 0 of THE_WAVES_PATH. Each entry is a
		// comma-separated list of numbers, some with a value in brackets such as (1) or (0.5).
		arrayWaves[0].WAVES = new string[10];
		arrayWaves[0].WAVES[0] = "18";
		arrayWaves[0].WAVES[1] = "18";
		arrayWaves[0].WAVES[2] = "18,19";
		arrayWaves[0].WAVES[3] = "20,18";
		// Here the bracketed value comes after the first number and the second number stands
		// alone, so either position may carry one.
		arrayWaves[0].WAVES[4] = "19(1),18";
		arrayWaves[0].WAVES[5] = "21(2)";
		arrayWaves[0].WAVES[6] = "18,19(1)";
		arrayWaves[0].WAVES[7] = "18(0.5),21(0.4)";
		arrayWaves[0].WAVES[8] = "21(2)";
		arrayWaves[0].WAVES[9] = "21,22(0.01)";
		arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
		arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
		arrayWaves[1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.2f;
		arrayWaves[1].START_COUNT = 40;
		arrayWaves[1].START_INTERVAL = 14;
		// Thirty entries, one for every wave, matching column 1 of THE_WAVES_PATH, where every
		// flag is 1.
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
		// Same coefficients as group 1, but with a smaller START_COUNT (30 against 40) and
		// START_INTERVAL (12 against 14).
		arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
		arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
		arrayWaves[2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.2f;
		arrayWaves[2].START_COUNT = 30;
		arrayWaves[2].START_INTERVAL = 12;
		// Twenty-one entries, matching the twenty-one 1-flags in column 2 of THE_WAVES_PATH.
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
		// Unlike the other entries, this string has a space after a comma; it is passed on exactly
		// as written.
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
		// This is the last slot (index 20) of a 21-entry list.
		arrayWaves[2].WAVES[20] = "25,28";
		// First index is the wave (0–29), second is the path group (0–2). In each column, the
		// number of 1s equals the length of that group's WAVES list: 10, 30 and 21. Changing a
		// list's length without changing its column breaks that match.
		THE_WAVES_PATH = new int[countWaves, CountPathLevel];
		// Column 0 has 1s only at waves 1, 3, 7, 10, 13, 16, 20, 23, 26 and 28.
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
		// Column 1 is 1 for all 30 waves.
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
		// Column 2 is 0 at waves 0, 2, 4, 8, 10, 14, 16, 22 and 28 and 1 everywhere else, 21 waves
		// in all.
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
	/// Fills the given LevelData with this level's settings. Preconditions: levelData is not null,
	/// its MONEY_UNIT_COEFFICIENT array already exists, and bytesGrid is assigned in the Inspector.
	/// </summary>
	public void InitLevelData (LevelData levelData) 
	{
		// Must run first; until then every table field of this class is null.
		InitData ();
		// The target array must hold at least MAX_COUNT_UNITS entries, or this throws.
		for (int i = 0; i < MAX_COUNT_UNITS; i++) 
		{
			levelData.MONEY_UNIT_COEFFICIENT [i] = MONEY_UNIT_COEFFICIENT [i];
		}
		// Scalar settings and IDs are copied by value from the constants above.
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
		// Allocated with 3 rows (CountPathLevel) and 4 columns (MAX_ALTERNATIVE_PATH) before the
		// fillPath calls, which pass a row index of 0, 1 or 2 and four arrays each.
		levelData.PathMap = new LevelData.PATH_POINTS[CountPathLevel, MAX_ALTERNATIVE_PATH];
		// Reads the bytes of the TextAsset set in the Inspector; throws if bytesGrid is
		// unassigned.
		levelData.bytesGrid = bytesGrid.bytes;
		// Only the first array of each group is checked for null or empty. The other three are
		// passed as they are. With the field values above, all three calls run.
		if (iPoints0Path1 != null && iPoints0Path1.Length > 0) levelData.fillPath(0, iPoints0Path1, iPoints0Path2, iPoints0Path3, iPoints0Path4);
		if (iPoints1Path1 != null && iPoints1Path1.Length > 0) levelData.fillPath(1, iPoints1Path1, iPoints1Path2, iPoints1Path3, iPoints1Path4);
		if (iPoints2Path1 != null && iPoints2Path1.Length > 0) levelData.fillPath(2, iPoints2Path1, iPoints2Path2, iPoints2Path3, iPoints2Path4);
		// From here on, arrays are handed over as references, not copies. A later change made
		// through levelData to the health table, IsTowers or arrayWaves is also seen in this
		// component's fields, and the reverse is true as well.
		levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
		levelData.IsTowers = IsTowers;
		
		levelData.arrayWaves = arrayWaves;
		
		levelData.countWaves = countWaves;
		levelData.mountNumberPrefab = mountNumberPrefab;
		// Runs after arrayWaves and countWaves are already set on levelData. It receives the 30 by
		// 3 flag table built in InitData.
		levelData.SetTheWavesPath (THE_WAVES_PATH);
		// Called last among the wave steps, after the path points, wave definitions and flag table
		// are all in place on levelData.
		levelData.InitPathPoints (arrayWaves);
		// Fixed at (-1, 1) for this level; the level does not use the value itself.
		levelData.shadowVector = new Vector2 (-1, 1);
	}
}
