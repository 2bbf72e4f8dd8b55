/*
 * Holds one level's fixed settings and copies them into a LevelData object: cash, health, money
 * and health multipliers for 30 unit kinds, eight tower entries, one wave description per path, a
 * 30-by-5 wave-to-path table, and four alternative point lists for each of five paths.
 * InitLevelData is the only public method. It first calls InitData to rebuild the arrays, then
 * hands each value to LevelData and fills its path map. It finishes with SetTheWavesPath and
 * InitPathPoints. Money multipliers are copied element by element. The health multiplier, tower
 * and wave arrays are passed by reference, so LevelData shares those objects with this component
 * until the next InitData call replaces them.
 */
using UnityEngine;

public class level28 : MonoBehaviour
{
	/// <summary>
	/// Sizes both unit coefficient tables and bounds the copy loop in InitLevelData. InitData gives
	/// every index from 0 to 29 an explicit value in both tables.
	/// </summary>
	private const int MAX_COUNT_UNITS = 30;
	/// <summary>
	/// Length of IsTowers. All eight entries are set to 4 in InitData.
	/// </summary>
	private const int MAX_COUNT_TOWERS = 8;
	/// <summary>
	/// Second dimension of the PathMap array allocated in InitLevelData. It matches the four point
	/// lists passed per path to fillPath.
	/// </summary>
	private const int MAX_ALTERNATIVE_PATH = 4;

	//-- static settings

	public const int gameGlobalTimeMax = 72100;
	/// <summary>
	/// Health and StartCash are only copied into LevelData by InitLevelData.
	/// </summary>
	private const int Health = 20;
	private const int StartCash = 9043;

	/// <summary>
	/// The achievement and leaderboard identifiers are copied unchanged into LevelData, one per
	/// difficulty.
	/// </summary>
	private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
	private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
	private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";

	private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
	private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
	private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

	public const string MapName = "Level 28";
	/// <summary>
	/// Sizes arrayWaves, the second dimension of THE_WAVES_PATH and the first dimension of PathMap.
	/// InitData and InitLevelData write indices 0 to 4 explicitly, so a smaller value throws
	/// IndexOutOfRangeException.
	/// </summary>
	public const int CountPathLevel = 5;
	/// <summary>
	/// Row count of THE_WAVES_PATH. InitData assigns rows 0 to 29 by hand, so lowering this value
	/// throws during InitData. Raising it leaves the extra rows all 0.
	/// </summary>
	public const int countWaves = 30;
	/// <summary>
	/// Only passed through to LevelData.mountNumberPrefab.
	/// </summary>
	private const int mountNumberPrefab = 2;
	private const float minRandVelosity = -0.03f;
	private const float maxRandVelosity = 0.03f;

	/// <summary>
	/// Serialized reference set on the component. InitLevelData reads bytesGrid.bytes without a
	/// null check, so an asset must be assigned before that call.
	/// </summary>
	public TextAsset bytesGrid;

	/// <summary>
	/// These arrays stay null until InitData runs. Each call allocates new ones.
	/// </summary>
	private float[] MONEY_UNIT_COEFFICIENT;
	private float[] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
	private int[] IsTowers;
	/// <summary>
	/// Indexed as [wave, path]. Every cell set in InitData is 0 or 1.
	/// </summary>
	private int[,] THE_WAVES_PATH;
	/// <summary>
	/// One entry per path, indexed by path number 0 to 4.
	/// </summary>
	private LevelData.THE_WAVES[] arrayWaves;

	/// <summary>
	/// The digit after iPoints is the path index 0 to 4, and the PathN suffix numbers the
	/// alternative 1 to 4. The lists are handed unchanged to LevelData.fillPath as flat integer
	/// arrays.
	/// </summary>
	private int[] iPoints0Path1 = new int[]{119, -50, 119, 13, 123, 113, 134, 249, 160, 384, 237, 496, 352, 585, 491, 639, 643, 653, 767, 609, 817, 502, 845, 389, 852, 273, 877, 142, 885, 19, 885, -50};
	private int[] iPoints0Path2 = new int[]{844, -50, 844, 17, 843, 143, 826, 279, 816, 395, 788, 502, 745, 593, 648, 622, 499, 612, 373, 564, 274, 488, 194, 378, 175, 255, 164, 121, 160, 20, 160, -50};
	private int[] iPoints0Path3 = new int[]{200, -50, 200, 25, 197, 133, 208, 259, 228, 381, 306, 485, 403, 554, 509, 594, 646, 604, 743, 578, 783, 484, 804, 385, 813, 279, 826, 154, 828, 25, 828, -50};
	private int[] iPoints0Path4 = new int[]{807, -50, 807, 21, 807, 157, 797, 283, 787, 398, 770, 484, 733, 565, 652, 584, 522, 584, 417, 547, 341, 489, 252, 390, 232, 265, 230, 137, 234, 20, 234, -50};

	private int[] iPoints1Path1 = new int[]{-32, 102, 10, 88, 73, 75, 149, 83, 227, 118, 309, 177, 379, 219, 478, 240, 584, 228, 667, 170, 728, 103, 807, 41, 894, 29, 1016, 28, 1074, 35};
	private int[] iPoints1Path2 = new int[]{-24, 124, 19, 107, 80, 91, 154, 105, 230, 138, 312, 196, 384, 237, 487, 259, 595, 244, 683, 184, 748, 115, 821, 57, 905, 41, 1018, 47, 1073, 59};
	private int[] iPoints1Path3 = new int[]{-13, 142, 31, 127, 90, 118, 157, 125, 233, 163, 313, 217, 391, 257, 498, 276, 612, 262, 698, 197, 769, 127, 836, 73, 915, 54, 1017, 57, 1078, 72};
	private int[] iPoints1Path4 = new int[]{-12, 112, 68, 100, 159, 110, 229, 149, 317, 221, 425, 272, 556, 281, 669, 228, 755, 162, 822, 89, 914, 51, 1003, 47, 1072, 48};

	private int[] iPoints2Path1 = new int[]{-34, 332, 54, 324, 149, 329, 241, 347, 334, 379, 429, 409, 534, 422, 636, 424, 715, 454, 797, 502, 858, 545, 943, 540, 980, 465, 965, 373, 904, 328, 843, 304, 776, 259, 743, 189, 754, 112, 814, 49, 912, 36, 1070, 37};
	private int[] iPoints2Path2 = new int[]{-33, 356, 60, 347, 153, 349, 248, 367, 340, 401, 436, 432, 543, 442, 642, 450, 718, 474, 797, 521, 865, 565, 957, 553, 995, 472, 982, 372, 922, 312, 855, 290, 796, 247, 762, 190, 774, 117, 831, 63, 920, 54, 1070, 64};
	private int[] iPoints2Path3 = new int[]{-27, 381, 63, 369, 161, 372, 255, 392, 347, 424, 439, 452, 551, 464, 648, 472, 722, 495, 800, 541, 872, 578, 969, 566, 1009, 484, 1005, 380, 979, 323, 933, 290, 869, 272, 818, 239, 785, 194, 797, 127, 847, 77, 931, 56, 1071, 61};
	private int[] iPoints2Path4 = new int[]{-16, 339, 71, 339, 168, 352, 271, 384, 364, 420, 457, 451, 577, 469, 684, 484, 787, 509, 847, 540, 926, 555, 975, 493, 985, 406, 950, 343, 891, 303, 829, 274, 764, 226, 742, 161, 764, 100, 814, 63, 895, 41, 986, 42, 1066, 49};

	private int[] iPoints3Path1 = new int[]{29, 815, 52, 758, 82, 669, 120, 577, 180, 501, 263, 440, 388, 405, 485, 423, 571, 425, 669, 437, 760, 483, 836, 537, 909, 556, 968, 507, 984, 422, 946, 344, 856, 306, 794, 270, 749, 201, 753, 114, 806, 57, 894, 32, 1070, 33};
	private int[] iPoints3Path2 = new int[]{75, 810, 89, 760, 101, 680, 137, 589, 195, 511, 278, 456, 394, 428, 496, 442, 579, 446, 676, 461, 756, 498, 837, 554, 922, 572, 985, 518, 1001, 430, 966, 340, 873, 297, 810, 265, 768, 205, 774, 120, 820, 73, 906, 51, 1070, 57};
	private int[] iPoints3Path3 = new int[]{113, 806, 124, 756, 124, 691, 158, 601, 211, 529, 293, 473, 407, 453, 501, 466, 580, 470, 680, 483, 755, 513, 839, 573, 932, 578, 996, 532, 1012, 441, 988, 343, 894, 281, 831, 255, 793, 212, 795, 133, 837, 92, 924, 61, 1015, 59, 1069, 66};
	private int[] iPoints3Path4 = new int[]{70, 806, 98, 731, 123, 643, 172, 555, 234, 483, 318, 433, 422, 419, 527, 433, 622, 429, 710, 451, 789, 503, 875, 559, 960, 548, 1003, 476, 1001, 384, 950, 315, 869, 275, 806, 236, 775, 171, 799, 94, 881, 59, 979, 45, 1070, 53};

	private int[] iPoints4Path1 = new int[]{472, 813, 468, 741, 469, 636, 515, 553, 581, 497, 639, 459, 712, 460, 806, 508, 876, 554, 945, 539, 977, 464, 972, 385, 915, 327, 836, 298, 777, 260, 744, 203, 750, 125, 801, 61, 899, 34, 1070, 38};
	private int[] iPoints4Path2 = new int[]{495, 815, 483, 746, 486, 643, 531, 562, 599, 510, 642, 477, 719, 479, 811, 529, 882, 574, 958, 554, 998, 471, 987, 388, 929, 320, 851, 287, 793, 256, 763, 204, 767, 133, 819, 77, 911, 51, 1069, 61};
	private int[] iPoints4Path3 = new int[]{514, 812, 500, 754, 506, 657, 549, 578, 610, 520, 657, 493, 729, 496, 812, 552, 889, 582, 971, 559, 1011, 483, 1008, 390, 970, 321, 908, 276, 852, 256, 790, 210, 789, 143, 839, 86, 909, 55, 982, 55, 1072, 60};
	private int[] iPoints4Path4 = new int[]{462, 814, 460, 745, 467, 647, 509, 564, 572, 506, 635, 471, 697, 463, 779, 496, 852, 552, 931, 563, 991, 501, 1007, 417, 977, 345, 908, 297, 839, 269, 787, 221, 771, 159, 808, 95, 876, 56, 958, 45, 1058, 48};

	/// <summary>
	/// Allocates fresh arrays on every call, so repeated calls never change arrays already handed
	/// by reference to an earlier LevelData.
	/// </summary>
	private void InitData()
	{
		MONEY_UNIT_COEFFICIENT = new float[MAX_COUNT_UNITS];
		// Indices 25 and 26 are assigned out of order, between 15 and 17, but together the lines
		// cover every index from 0 to 29. An index left out would keep the float default 0.
		MONEY_UNIT_COEFFICIENT[0] = 1;
		MONEY_UNIT_COEFFICIENT[1] = 1;
		MONEY_UNIT_COEFFICIENT[2] = 1;
		MONEY_UNIT_COEFFICIENT[3] = 3.5f;
		MONEY_UNIT_COEFFICIENT[4] = 3.5f;
		MONEY_UNIT_COEFFICIENT[5] = 3f;
		MONEY_UNIT_COEFFICIENT[6] = 3f;
		MONEY_UNIT_COEFFICIENT[7] = 3f;
		MONEY_UNIT_COEFFICIENT[8] = 3f;
		MONEY_UNIT_COEFFICIENT[9] = 2.8f;
		MONEY_UNIT_COEFFICIENT[10] = 2.8f;
		MONEY_UNIT_COEFFICIENT[11] = 2.8f;
		MONEY_UNIT_COEFFICIENT[12] = 2.8f;
		MONEY_UNIT_COEFFICIENT[13] = 2.8f;
		MONEY_UNIT_COEFFICIENT[14] = 2.8f;
		MONEY_UNIT_COEFFICIENT[15] = 2.8f;
		MONEY_UNIT_COEFFICIENT[25] = 3.3f;
		MONEY_UNIT_COEFFICIENT[16] = 3.3f;
		MONEY_UNIT_COEFFICIENT[26] = 3.3f;
		MONEY_UNIT_COEFFICIENT[17] = 1.5f;
		MONEY_UNIT_COEFFICIENT[18] = 1.5f;
		MONEY_UNIT_COEFFICIENT[19] = 1.5f;
		MONEY_UNIT_COEFFICIENT[20] = 1.5f;
		MONEY_UNIT_COEFFICIENT[21] = 1.5f;
		MONEY_UNIT_COEFFICIENT[22] = 2;
		MONEY_UNIT_COEFFICIENT[23] = 2;
		MONEY_UNIT_COEFFICIENT[24] = 2;
		MONEY_UNIT_COEFFICIENT[27] = 2;
		MONEY_UNIT_COEFFICIENT[28] = 2;
		MONEY_UNIT_COEFFICIENT[29] = 2;

		DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float[MAX_COUNT_UNITS];
		// Covers the same 0 to 29 indices as the money table, in the same order. The copy happens
		// by reference in InitLevelData, not element by element.
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[0] = 1;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[1] = 1;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[2] = 1;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[3] = 2;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[4] = 2;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[5] = 2.3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[6] = 2.3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[7] = 2.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[8] = 2.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[9] = 2.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[10] = 2.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[11] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[12] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[13] = 3.3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[14] = 3.3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[15] = 3.3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[25] = 3.3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[16] = 3.3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[26] = 3.3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[17] = 1;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[18] = 1.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[19] = 2;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[20] = 1.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[21] = 8;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[22] = 5.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[23] = 5.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[24] = 6.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[27] = 8;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[28] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[29] = 3.1f;

		IsTowers = new int[MAX_COUNT_TOWERS];
		// All eight tower slots get the same value, 4. The meaning of the value is decided by
		// LevelData's consumers.
		IsTowers[0] = 4;
		IsTowers[1] = 4;
		IsTowers[2] = 4;
		IsTowers[3] = 4;
		IsTowers[4] = 4;
		IsTowers[5] = 4;
		IsTowers[6] = 4;
		IsTowers[7] = 4;

		//-- доступность юнитов в волнах

		LevelData.THE_WAVES the_Wave;
		// arrayWaves[p] describes path p. That is the same index as column p of THE_WAVES_PATH and
		// row p of PathMap.
		arrayWaves = new LevelData.THE_WAVES[CountPathLevel];

		// path 0
		the_Wave = new LevelData.THE_WAVES();
		// Each path has its own count and interval coefficients plus a start count and interval.
		// Paths 3 and 4 share identical values (1.9, 2.9, 2, 60, 15) and differ only in WAVES.
		the_Wave.DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
		the_Wave.DIFFICULTY_COUNT_COEFFICIENT_POW = 2.7f;
		the_Wave.DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
		the_Wave.START_COUNT = 13;
		the_Wave.START_INTERVAL = 20;
		// Eight entries, the same as the number of waves flagged for path 0 in THE_WAVES_PATH.
		the_Wave.WAVES = new string[8];
		// Each entry is a comma-separated list of numbers, some followed by a number in
		// parentheses. The strings are stored as written and parsed outside this class, so edits
		// must keep that format.
		the_Wave.WAVES[0] = "18";
		the_Wave.WAVES[1] = "18";
		the_Wave.WAVES[2] = "18";
		the_Wave.WAVES[3] = "19";
		the_Wave.WAVES[4] = "19";
		the_Wave.WAVES[5] = "19";
		the_Wave.WAVES[6] = "20(1),21(0.01),21(0.01)";
		the_Wave.WAVES[7] = "21(0.01),22(0.01)";
		arrayWaves[0] = the_Wave;

		// path 1
		the_Wave = new LevelData.THE_WAVES();
		the_Wave.DIFFICULTY_COUNT_COEFFICIENT = 2.1f;
		the_Wave.DIFFICULTY_COUNT_COEFFICIENT_POW = 2.5f;
		the_Wave.DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
		the_Wave.START_COUNT = 25;
		the_Wave.START_INTERVAL = 20;
		// Seventeen entries, equal to the number of rows with column 1 set in THE_WAVES_PATH.
		the_Wave.WAVES = new string[17];
		the_Wave.WAVES[0] = "1,2(2),4(1)";
		the_Wave.WAVES[1] = "1(2),2,4(2)";
		the_Wave.WAVES[2] = "4,3,5";
		the_Wave.WAVES[3] = "5,6(1)";
		the_Wave.WAVES[4] = "4,7,8";
		the_Wave.WAVES[5] = "6";
		the_Wave.WAVES[6] = "5,9,10";
		the_Wave.WAVES[7] = "8";
		the_Wave.WAVES[8] = "12";
		the_Wave.WAVES[9] = "13,14(1)";
		the_Wave.WAVES[10] = "14";
		the_Wave.WAVES[11] = "13,15,16(1)";
		the_Wave.WAVES[12] = "16(1),14,15";
		the_Wave.WAVES[13] = "15,17";
		the_Wave.WAVES[14] = "17";
		the_Wave.WAVES[15] = "15(1),16";
		the_Wave.WAVES[16] = "15";
		arrayWaves[1] = the_Wave;

		// path 2
		the_Wave = new LevelData.THE_WAVES();
		the_Wave.DIFFICULTY_COUNT_COEFFICIENT = 2.1f;
		the_Wave.DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
		the_Wave.DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
		the_Wave.START_COUNT = 22;
		the_Wave.START_INTERVAL = 15;
		// Seventeen entries, equal to the number of rows with column 2 set.
		the_Wave.WAVES = new string[17];
		the_Wave.WAVES[0] = "4(2),2(1),1(1)";
		the_Wave.WAVES[1] = "5";
		the_Wave.WAVES[2] = "7";
		the_Wave.WAVES[3] = "6(1.5)";
		the_Wave.WAVES[4] = "8";
		the_Wave.WAVES[5] = "7,8";
		the_Wave.WAVES[6] = "8, 7, 9, 6, 8";
		the_Wave.WAVES[7] = "11,12(1)";
		the_Wave.WAVES[8] = "12";
		the_Wave.WAVES[9] = "12,13(1)";
		the_Wave.WAVES[10] = "14";
		the_Wave.WAVES[11] = "13,14(1)";
		the_Wave.WAVES[12] = "15,16(1)";
		the_Wave.WAVES[13] = "16,17(1)";
		the_Wave.WAVES[14] = "14,15,17";
		the_Wave.WAVES[15] = "17,26,27";
		the_Wave.WAVES[16] = "29";
		arrayWaves[2] = the_Wave;

		// path 3
		the_Wave = new LevelData.THE_WAVES();
		the_Wave.DIFFICULTY_COUNT_COEFFICIENT = 1.9f;
		the_Wave.DIFFICULTY_COUNT_COEFFICIENT_POW = 2.9f;
		the_Wave.DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
		the_Wave.START_COUNT = 60;
		the_Wave.START_INTERVAL = 15;
		// Seventeen entries, equal to the number of rows with column 3 set.
		the_Wave.WAVES = new string[17];
		the_Wave.WAVES[0] = "4";
		the_Wave.WAVES[1] = "5,6";
		the_Wave.WAVES[2] = "7,8";
		the_Wave.WAVES[3] = "8";
		the_Wave.WAVES[4] = "9,11";
		the_Wave.WAVES[5] = "5(1),6(1)";
		the_Wave.WAVES[6] = "13";
		the_Wave.WAVES[7] = "10,13";
		the_Wave.WAVES[8] = "14(1),13";
		the_Wave.WAVES[9] = "14,15(1)";
		the_Wave.WAVES[10] = "15";
		the_Wave.WAVES[11] = "15,16(1)";
		the_Wave.WAVES[12] = "14,15";
		the_Wave.WAVES[13] = "16,17";
		the_Wave.WAVES[14] = "15";
		the_Wave.WAVES[15] = "26";
		the_Wave.WAVES[16] = "15";
		arrayWaves[3] = the_Wave;

		// path 4
		the_Wave = new LevelData.THE_WAVES();
		the_Wave.DIFFICULTY_COUNT_COEFFICIENT = 1.9f;
		the_Wave.DIFFICULTY_COUNT_COEFFICIENT_POW = 2.9f;
		the_Wave.DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
		the_Wave.START_COUNT = 60;
		the_Wave.START_INTERVAL = 15;
		// Thirteen entries, equal to the number of rows with column 4 set.
		the_Wave.WAVES = new string[13];
		the_Wave.WAVES[0] = "4";
		the_Wave.WAVES[1] = "7,5";
		the_Wave.WAVES[2] = "8,7,5";
		the_Wave.WAVES[3] = "4";
		the_Wave.WAVES[4] = "9,8,10";
		the_Wave.WAVES[5] = "11(1),10";
		the_Wave.WAVES[6] = "12(1),11";
		the_Wave.WAVES[7] = "11,12,13,14";
		the_Wave.WAVES[8] = "13,14";
		the_Wave.WAVES[9] = "14,15";
		the_Wave.WAVES[10] = "15";
		the_Wave.WAVES[11] = "17,16";
		the_Wave.WAVES[12] = "25,28";
		arrayWaves[4] = the_Wave;

		//-- таблица расписания волн юнитов с учетом путей

		THE_WAVES_PATH = new int[countWaves, CountPathLevel];

		// wave 0
		THE_WAVES_PATH[0, 0] = 0;
		// Every row sets at least one path, and waves 0, 1 and 21 use a single path. The column
		// totals are 8, 17, 17, 17 and 13, which equal the WAVES lengths of paths 0 to 4. Changing
		// a flag without changing the matching WAVES array breaks that equality.
		THE_WAVES_PATH[0, 1] = 1;
		THE_WAVES_PATH[0, 2] = 0;
		THE_WAVES_PATH[0, 3] = 0;
		THE_WAVES_PATH[0, 4] = 0;
		// wave 1
		THE_WAVES_PATH[1, 0] = 0;
		THE_WAVES_PATH[1, 1] = 0;
		THE_WAVES_PATH[1, 2] = 1;
		THE_WAVES_PATH[1, 3] = 0;
		THE_WAVES_PATH[1, 4] = 0;
		// wave 2
		THE_WAVES_PATH[2, 0] = 0;
		THE_WAVES_PATH[2, 1] = 1;
		THE_WAVES_PATH[2, 2] = 0;
		THE_WAVES_PATH[2, 3] = 1;
		THE_WAVES_PATH[2, 4] = 0;
		// wave 3
		THE_WAVES_PATH[3, 0] = 0;
		THE_WAVES_PATH[3, 1] = 0;
		THE_WAVES_PATH[3, 2] = 1;
		THE_WAVES_PATH[3, 3] = 0;
		THE_WAVES_PATH[3, 4] = 1;
		// wave 4
		THE_WAVES_PATH[4, 0] = 1;
		THE_WAVES_PATH[4, 1] = 1;
		THE_WAVES_PATH[4, 2] = 0;
		THE_WAVES_PATH[4, 3] = 1;
		THE_WAVES_PATH[4, 4] = 0;
		// wave 5
		THE_WAVES_PATH[5, 0] = 0;
		THE_WAVES_PATH[5, 1] = 0;
		THE_WAVES_PATH[5, 2] = 1;
		THE_WAVES_PATH[5, 3] = 1;
		THE_WAVES_PATH[5, 4] = 1;
		// wave 6
		THE_WAVES_PATH[6, 0] = 0;
		THE_WAVES_PATH[6, 1] = 1;
		THE_WAVES_PATH[6, 2] = 0;
		THE_WAVES_PATH[6, 3] = 1;
		THE_WAVES_PATH[6, 4] = 0;
		// wave 7
		THE_WAVES_PATH[7, 0] = 0;
		THE_WAVES_PATH[7, 1] = 0;
		THE_WAVES_PATH[7, 2] = 1;
		THE_WAVES_PATH[7, 3] = 0;
		THE_WAVES_PATH[7, 4] = 1;
		// wave 8
		THE_WAVES_PATH[8, 0] = 1;
		// Wave 8 sets four of the five paths, leaving out only path 4.
		THE_WAVES_PATH[8, 1] = 1;
		THE_WAVES_PATH[8, 2] = 1;
		THE_WAVES_PATH[8, 3] = 1;
		THE_WAVES_PATH[8, 4] = 0;
		// wave 9
		THE_WAVES_PATH[9, 0] = 0;
		THE_WAVES_PATH[9, 1] = 0;
		THE_WAVES_PATH[9, 2] = 1;
		THE_WAVES_PATH[9, 3] = 0;
		THE_WAVES_PATH[9, 4] = 1;
		// wave 10
		THE_WAVES_PATH[10, 0] = 0;
		THE_WAVES_PATH[10, 1] = 1;
		THE_WAVES_PATH[10, 2] = 0;
		THE_WAVES_PATH[10, 3] = 1;
		THE_WAVES_PATH[10, 4] = 0;
		// wave 11
		THE_WAVES_PATH[11, 0] = 0;
		THE_WAVES_PATH[11, 1] = 1;
		THE_WAVES_PATH[11, 2] = 1;
		THE_WAVES_PATH[11, 3] = 1;
		// Wave 11 sets paths 1 to 4 together, leaving out only path 0.
		THE_WAVES_PATH[11, 4] = 1;
		// wave 12
		THE_WAVES_PATH[12, 0] = 1;
		THE_WAVES_PATH[12, 1] = 1;
		THE_WAVES_PATH[12, 2] = 0;
		THE_WAVES_PATH[12, 3] = 1;
		THE_WAVES_PATH[12, 4] = 0;
		// wave 13
		THE_WAVES_PATH[13, 0] = 0;
		THE_WAVES_PATH[13, 1] = 0;
		THE_WAVES_PATH[13, 2] = 1;
		THE_WAVES_PATH[13, 3] = 0;
		THE_WAVES_PATH[13, 4] = 1;
		// wave 14
		THE_WAVES_PATH[14, 0] = 0;
		THE_WAVES_PATH[14, 1] = 1;
		THE_WAVES_PATH[14, 2] = 0;
		THE_WAVES_PATH[14, 3] = 1;
		THE_WAVES_PATH[14, 4] = 0;
		// wave 15
		THE_WAVES_PATH[15, 0] = 0;
		THE_WAVES_PATH[15, 1] = 0;
		THE_WAVES_PATH[15, 2] = 1;
		THE_WAVES_PATH[15, 3] = 1;
		THE_WAVES_PATH[15, 4] = 1;
		// wave 16
		THE_WAVES_PATH[16, 0] = 1;
		THE_WAVES_PATH[16, 1] = 1;
		THE_WAVES_PATH[16, 2] = 0;
		THE_WAVES_PATH[16, 3] = 0;
		THE_WAVES_PATH[16, 4] = 0;
		// wave 17
		THE_WAVES_PATH[17, 0] = 0;
		THE_WAVES_PATH[17, 1] = 0;
		THE_WAVES_PATH[17, 2] = 1;
		THE_WAVES_PATH[17, 3] = 1;
		THE_WAVES_PATH[17, 4] = 1;
		// wave 18
		THE_WAVES_PATH[18, 0] = 1;
		THE_WAVES_PATH[18, 1] = 1;
		THE_WAVES_PATH[18, 2] = 0;
		THE_WAVES_PATH[18, 3] = 1;
		THE_WAVES_PATH[18, 4] = 0;
		// wave 19
		THE_WAVES_PATH[19, 0] = 0;
		THE_WAVES_PATH[19, 1] = 0;
		THE_WAVES_PATH[19, 2] = 1;
		THE_WAVES_PATH[19, 3] = 0;
		THE_WAVES_PATH[19, 4] = 1;
		// wave 20
		THE_WAVES_PATH[20, 0] = 0;
		THE_WAVES_PATH[20, 1] = 1;
		THE_WAVES_PATH[20, 2] = 1;
		THE_WAVES_PATH[20, 3] = 1;
		THE_WAVES_PATH[20, 4] = 0;
		// wave 21
		THE_WAVES_PATH[21, 0] = 0;
		THE_WAVES_PATH[21, 1] = 0;
		THE_WAVES_PATH[21, 2] = 1;
		// Wave 21 is the only row after wave 1 with a single path set: path 2.
		THE_WAVES_PATH[21, 3] = 0;
		THE_WAVES_PATH[21, 4] = 0;
		// wave 22
		THE_WAVES_PATH[22, 0] = 1;
		THE_WAVES_PATH[22, 1] = 1;
		THE_WAVES_PATH[22, 2] = 0;
		THE_WAVES_PATH[22, 3] = 0;
		THE_WAVES_PATH[22, 4] = 1;
		// wave 23
		THE_WAVES_PATH[23, 0] = 0;
		THE_WAVES_PATH[23, 1] = 0;
		THE_WAVES_PATH[23, 2] = 1;
		THE_WAVES_PATH[23, 3] = 1;
		THE_WAVES_PATH[23, 4] = 0;
		// wave 24
		THE_WAVES_PATH[24, 0] = 0;
		THE_WAVES_PATH[24, 1] = 1;
		THE_WAVES_PATH[24, 2] = 0;
		THE_WAVES_PATH[24, 3] = 1;
		THE_WAVES_PATH[24, 4] = 1;
		// wave 25
		THE_WAVES_PATH[25, 0] = 0;
		THE_WAVES_PATH[25, 1] = 1;
		THE_WAVES_PATH[25, 2] = 1;
		THE_WAVES_PATH[25, 3] = 0;
		THE_WAVES_PATH[25, 4] = 0;
		// wave 26
		THE_WAVES_PATH[26, 0] = 1;
		THE_WAVES_PATH[26, 1] = 1;
		THE_WAVES_PATH[26, 2] = 0;
		THE_WAVES_PATH[26, 3] = 0;
		THE_WAVES_PATH[26, 4] = 0;
		// wave 27
		THE_WAVES_PATH[27, 0] = 0;
		THE_WAVES_PATH[27, 1] = 0;
		THE_WAVES_PATH[27, 2] = 1;
		THE_WAVES_PATH[27, 3] = 1;
		THE_WAVES_PATH[27, 4] = 0;
		// wave 28
		THE_WAVES_PATH[28, 0] = 1;
		THE_WAVES_PATH[28, 1] = 1;
		THE_WAVES_PATH[28, 2] = 0;
		THE_WAVES_PATH[28, 3] = 1;
		// Wave 28 sets every path except path 2.
		THE_WAVES_PATH[28, 4] = 1;
		// wave 29
		THE_WAVES_PATH[29, 0] = 0;
		THE_WAVES_PATH[29, 1] = 0;
		THE_WAVES_PATH[29, 2] = 1;
		THE_WAVES_PATH[29, 3] = 0;
		THE_WAVES_PATH[29, 4] = 1;
	}

	/// <summary>
	/// levelData must be non-null, and its MONEY_UNIT_COEFFICIENT array must already exist with at
	/// least 30 elements. The loop writes into it and does not allocate it.
	/// </summary>
	public void InitLevelData(LevelData levelData)
	{
		// Runs first, so every value handed over below comes from freshly built arrays rather than
		// ones an earlier LevelData may still hold.
		InitData();

		// Copied element by element into levelData's existing array. This is unlike the health,
		// tower and wave arrays, which are assigned by reference further down.
		for(int i=0; i<MAX_COUNT_UNITS; i++)
		{
			levelData.MONEY_UNIT_COEFFICIENT[i] = MONEY_UNIT_COEFFICIENT[i];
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

        // Allocated as 5 by 4 before the fillPath calls that write into it. Calling fillPath
        // earlier would find no array for this map.
        levelData.PathMap = new LevelData.PATH_POINTS[CountPathLevel, MAX_ALTERNATIVE_PATH];
        // The grid bytes are read here with no check on bytesGrid.
        levelData.bytesGrid = bytesGrid.bytes;
		// Only the first alternative is tested. If it is null or empty, fillPath is skipped for
		// that path and its PathMap row keeps default values. The other three lists are passed as
		// they are.
		if(iPoints0Path1 != null && iPoints0Path1.Length > 0)
			levelData.fillPath(0, iPoints0Path1, iPoints0Path2, iPoints0Path3, iPoints0Path4);
		if(iPoints1Path1 != null && iPoints1Path1.Length > 0)
			levelData.fillPath(1, iPoints1Path1, iPoints1Path2, iPoints1Path3, iPoints1Path4);
		if(iPoints2Path1 != null && iPoints2Path1.Length > 0)
			levelData.fillPath(2, iPoints2Path1, iPoints2Path2, iPoints2Path3, iPoints2Path4);
		if(iPoints3Path1 != null && iPoints3Path1.Length > 0)
			levelData.fillPath(3, iPoints3Path1, iPoints3Path2, iPoints3Path3, iPoints3Path4);
		if(iPoints4Path1 != null && iPoints4Path1.Length > 0)
			levelData.fillPath(4, iPoints4Path1, iPoints4Path2, iPoints4Path3, iPoints4Path4);

		// Plain reference assignments. levelData ends up holding the same array objects as this
		// component.
		levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
		levelData.IsTowers = IsTowers;
		levelData.arrayWaves = arrayWaves;

		levelData.countWaves = countWaves;
		// Each wave's path choice is delivered through SetTheWavesPath with the full 30 by 5
		// table.
		levelData.mountNumberPrefab = mountNumberPrefab;

		levelData.SetTheWavesPath(THE_WAVES_PATH);

		// Called last, after PathMap, the wave table and arrayWaves are all set on levelData.
		levelData.InitPathPoints(arrayWaves);
		// The shadow vector is fixed at (-1, -1) for this level.
		levelData.shadowVector = new Vector2(-1, -1);
	}
}
