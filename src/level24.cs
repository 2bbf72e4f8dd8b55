/*
 * Supplies the fixed setup data for one map of a wave-based game, filling a LevelData object that
 * the caller passes in. The data is three enemy routes with four parallel lanes of point
 * coordinates each, per-unit money and health coefficients, tower values, a wave list with growth
 * factors for each route, and a wave-by-route table of 0/1 flags. InitLevelData is the only public
 * entry: it first runs InitData, because every array except the point lists is null until then. It
 * then copies or assigns each value into levelData and has levelData build its route table with
 * fillPath. SetTheWavesPath and InitPathPoints come last, after the routes and waves are in place.
 */
using UnityEngine;

public class level24: MonoBehaviour
{
		/// <summary>
		/// Sets the length of both per-unit coefficient arrays and the bound of the copy loop in
		/// InitLevelData, so levelData.MONEY_UNIT_COEFFICIENT must already have at least 30 slots.
		/// </summary>
		private const int MAX_COUNT_UNITS = 30;
		private const int MAX_COUNT_TOWERS = 8;
		/// <summary>
		/// Second dimension of levelData.PathMap, matching the four lane arrays handed to each
		/// fillPath call.
		/// </summary>
		private const int MAX_ALTERNATIVE_PATH = 4;
		
		public const int gameGlobalTimeMax = 143923; // x min x sec * 100
		/// <summary>
		/// Health and StartCash are copied unchanged into levelData in InitLevelData.
		/// </summary>
		private const int Health = 20;
		private const int StartCash = 8973;

		/// <summary>
		/// These six ID strings are copied one to one into levelData's fields of the same names,
		/// one achievement and one leaderboard per difficulty.
		/// </summary>
		private const string Achievement_ID_EASY = "YOUR_ACHIEVEMENT_ID_EASY";
		private const string Achievement_ID_MEDIUM = "YOUR_ACHIEVEMENT_ID_MEDIUM";
		private const string Achievement_ID_HARD = "YOUR_ACHIEVEMENT_ID_HARD";

		private const string Leaderboards_ID_EASY = "YOUR_LEADERBOARD_ID_EASY";
		private const string Leaderboards_ID_MEDIUM = "YOUR_LEADERBOARD_ID_MEDIUM";
		private const string Leaderboards_ID_HARD = "YOUR_LEADERBOARD_ID_HARD";

		public const string MapName = "Level 24";
		/// <summary>
		/// CountPathLevel sizes arrayWaves, PathMap's first dimension and THE_WAVES_PATH's second,
		/// and must match the three point groups and three fillPath calls below. countWaves sizes
		/// the rows of THE_WAVES_PATH and route 1's WAVES array.
		/// </summary>
		public const int CountPathLevel = 3;
		public const int countWaves = 40;
		
		private const int mountNumberPrefab = 3;
	
		/// <summary>
		/// Read through .bytes in InitLevelData, so it must be set (for example in the Inspector)
		/// before that call, or the dereference throws a NullReferenceException.
		/// </summary>
		public TextAsset bytesGrid;
		/// <summary>
		/// These five arrays stay null until InitData builds them. Each InitData call allocates new
		/// instances.
		/// </summary>
		float[] MONEY_UNIT_COEFFICIENT;
		float[] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
		int[] IsTowers;
		int[,] THE_WAVES_PATH;
		LevelData.THE_WAVES[] arrayWaves;

		/// <summary>
		/// Each array is a flat list of x,y pairs, so it must have an even length. The name gives
		/// route then lane: iPoints0Path1 is route 0, lane 1, with 10 points from (-39,738) to
		/// (1054,-35). Route 0's lanes 1 and 3 run from lower left to upper right, and lanes 2 and
		/// 4 run from upper left to lower right.
		/// </summary>
		int[] iPoints0Path1 = { -39, 738, 11, 688, 106, 644, 256, 559, 403, 447, 540, 320, 658, 226, 815, 132, 1004, 15, 1054, -35 };
		int[] iPoints0Path2 = { -16, -29, 34, 21, 165, 153, 263, 246, 376, 339, 529, 431, 665, 525, 839, 625, 1008, 745, 1058, 810 };
		int[] iPoints0Path3 = { -22, 780, 28, 730, 128, 677, 275, 593, 435, 483, 574, 367, 678, 256, 834, 154, 1008, 47, 1058, -3 };
		int[] iPoints0Path4 = { -37, 7, 13, 57, 144, 199, 235, 289, 354, 389, 491, 493, 640, 569, 815, 664, 962, 754, 1012, 810 };
		
		/// <summary>
		/// Route 1's four lanes follow the same curve a few units apart, starting at (1047,-42),
		/// (1060,-39), (1060,-31) and (1068,-29).
		/// </summary>
		int[] iPoints1Path1 = { 
			1047,-42,  987, 8, 954, 25, 894, 44, 812, 67, 733, 83, 659, 86, 570, 81, 506, 77, 440, 82, 367, 90, 298, 103, 222, 147, 168, 191,    111, 255,   72, 320,  41, 392,  38, 473,  49, 540,  74, 592, 121, 623, 167, 639, 222, 655, 269, 667,
			313,715, 367, 741, 437, 735, 513, 716, 579, 722, 642, 743, 714, 732, 776, 695, 814, 631, 835, 565, 845, 495, 852, 430, 853, 348, 854, 273, 855, 194, 895, 124, 953, 87, 1015, 53, 1065, 3,
		};
		int[] iPoints1Path2 = { 
			1060, -39, 1010, 11, 961, 37, 902, 57, 817, 78, 738, 95, 661, 98, 570, 93, 509, 88, 444, 94, 369, 102, 302, 116, 227, 157, 176, 201,
			121, 265,  81, 327,  50, 395,  48, 474,  58, 536,  83, 588, 123, 613, 167, 627, 222, 643,   271,654, 318,700, 365,726, 433,723, 508,700, 578,708, 641,727, 709,718, 765,681, 805,625, 823,559, 832,493, 840,430, 843,347, 842,272, 846,190, 883,114, 944,70, 1012,30, 1062,-20,
		};
		int[] iPoints1Path3 = { 
			1060, -31, 1010, 19, 967, 42, 909, 70, 825, 89, 741, 106, 664, 111, 570, 105, 511, 100, 451, 106, 374, 113, 308, 132, 234, 171, 186, 212,
			130, 271,    92, 333, 63, 402, 58, 471, 68,   534, 91, 581,129, 602,168, 614, 220, 628,   273, 643,321, 689,364, 709,430, 711,504, 687,580, 695,639, 714,705, 704,756, 671,796, 619,811, 553,823, 493,832, 429,830,  346,833,271,838,187,876,110,905,78,949,55,      1009,14, 1059,-36,
		};
		int[] iPoints1Path4 = { 
			1068, -29, 1018,  21, 977,  46, 919,  77, 834, 97, 742, 109, 667, 114, 573, 105, 515, 105, 450, 110, 379, 118, 308, 135, 237, 168,  178, 202,
			135, 268, 103,  334,78, 401, 70, 471, 79,   527, 101, 570, 132, 587, 169, 605, 220, 625,  280, 642,312, 679,  366, 705,  429, 698,  504, 672,581, 685,  634, 697, 697, 692,748, 662,786, 612,801, 553,808, 490,817, 429,818,  346,822,271,827,184,864,105,904,74,937,53,      976,27, 1004,8,1054,-42,
		};
		
		/// <summary>
		/// Route 2's lanes start at y 810 with x of 925, 942, 960 and 975, and end near x 1052 to
		/// 1066.
		/// </summary>
		int[] iPoints2Path1 = { 
			925,810,  925,752,   928,681,  928,602,  932,515,   918,409,  881,342,  826,300,  741,273,  645,264,   563,244,  470,247,  399,272,  358,320,  335,405,
			310,490,  294,576,  295,652,  340,702,  397,707,    467,679,  528,665,  588,684,  661,692,733,664, 785,590,  802,514,  807,437, 811,359,  814,279,
			826,197,  855,126,  910,80,   961,48,   1012,10,    1062,-40,
		};
		int[] iPoints2Path2 = { 
			942,810,  942,753,   944,684,   948,607,   948,517,  934,405,  893,334,   836,289,   746,259,  647,249,  564,230,  467,230,  393,257,  345,308,  321,396,
			297,486,  283,571,   285,658,   334,712,   399,718,   470,693,  529,677,  586,696, 662,708, 741,676, 797,600,  815,523,  822,441,  825,360,  828,283,  839,203, 
			863,140,  916,95,    966,61,    1016,29,   1066,-21
		};
		int[] iPoints2Path3 = { 
			960,810,  960,756,  958,686,  960,609,  962,519,   946,400,  903,325,  842,276,  752,245,  647,235,  564,217,  464,215,
			388,244,  335,303,  308,388,  286,481,  271,568,   274,665,  329,721,  403,730,  473,705,  530,691,  585,706,    664,721,  748,687,  810,608,  827,527,
			835,447,  838,363,  847,284,  852,209,  871,152,   919,103,  972,73,   1015,45,  1065,-5
		};
		int[] iPoints2Path4 = { 
			975,810,  975,755,  972,689,   972,613,   978,522,  961,398,  915,315,  846,261,  760,244, 659,235,    578,226,   466,206,   388,239,  340,297,   316,387,
			298,476,  282,559,  286,644,  324,708,  402,726,    475,715,  531,705,  582,715, 667,735, 759,701, 820,618,   842,533,  850,446,  851,363,  853,281,
			857,210,  874,151,  913,97,   957,48,   1002,10,    1052,-40
		};

		/// <summary>
		/// Does nothing. The point arrays come from field initializers, and everything else waits
		/// for InitData.
		/// </summary>
		public level24 ()
		{
		}
		
		
		/// <summary>
		/// Fills the five data arrays. InitLevelData reads them right after this returns.
		/// </summary>
		private void InitData(){
				MONEY_UNIT_COEFFICIENT = new float[MAX_COUNT_UNITS];
				// Indices are not set in order (25 and 26 sit between 15 and 16), but all 30 slots
				// from 0 to 29 get a value. A slot left out would keep the default 0f.
				MONEY_UNIT_COEFFICIENT [0] = 1f;
				MONEY_UNIT_COEFFICIENT [1] = 1f;
				MONEY_UNIT_COEFFICIENT [2] = 1f;
				MONEY_UNIT_COEFFICIENT [3] = 2f;
				MONEY_UNIT_COEFFICIENT [4] = 2f;
				MONEY_UNIT_COEFFICIENT [5] = 1.5f;
				MONEY_UNIT_COEFFICIENT [6] = 1.5f;
				MONEY_UNIT_COEFFICIENT [7] = 1.5f;
				MONEY_UNIT_COEFFICIENT [8] = 1.5f;
				MONEY_UNIT_COEFFICIENT [9] = 3f;
				MONEY_UNIT_COEFFICIENT [10] = 3f;
				MONEY_UNIT_COEFFICIENT [11] = 3f;
				MONEY_UNIT_COEFFICIENT [12] = 3f;
				MONEY_UNIT_COEFFICIENT [13] = 3f;
				MONEY_UNIT_COEFFICIENT [14] = 3f;
				MONEY_UNIT_COEFFICIENT [15] = 3f;
				MONEY_UNIT_COEFFICIENT [25] = 3.5f;
				MONEY_UNIT_COEFFICIENT [16] = 3f;
				MONEY_UNIT_COEFFICIENT [26] = 3.5f;
				MONEY_UNIT_COEFFICIENT [17] = 2f;
				MONEY_UNIT_COEFFICIENT [18] = 2f;
				MONEY_UNIT_COEFFICIENT [19] = 2f;
				MONEY_UNIT_COEFFICIENT [20] = 2f;
				MONEY_UNIT_COEFFICIENT [21] = 2f;
				MONEY_UNIT_COEFFICIENT [22] = 2f;
				MONEY_UNIT_COEFFICIENT [23] = 2f;
				MONEY_UNIT_COEFFICIENT [24] = 2f;
				MONEY_UNIT_COEFFICIENT [27] = 2f;
				MONEY_UNIT_COEFFICIENT [28] = 2f;
				MONEY_UNIT_COEFFICIENT [29] = 2f;
				
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float[MAX_COUNT_UNITS];
				// Covers all 30 slots in the same order as the money array. Values range from 0.75
				// (index 17) to 8.75 (indices 28 and 29).
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT [0] = 1f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[1] = 0.95f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[2] = 1.5f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[3] = 2.35f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[4] = 2.35f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[5] = 2.85f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[6] = 2.85f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[7] = 2.85f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[8] = 2.85f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[9] = 3.35f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[10] = 3.35f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[11] = 3.4f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[12] = 3.4f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[13] = 4.1f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[14] = 4.1f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[15] = 4f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT [25] = 4.5f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[16] = 4.5f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT [26] = 4.65f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[17] = 0.75f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[18] = 1.25f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[19] = 1.75f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[20] = 1.75f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[21] = 2.75f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[22] = 4.75f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[23] = 4.75f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[24] = 4.75f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[27] = 4.75f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[28] = 8.75f;
				DIFFICULTY_UNIT_HEALTH_COEFFICIENT	[29] = 8.75f;
			
			// All eight slots get the same value, 4.
			IsTowers = new int[MAX_COUNT_TOWERS];
			IsTowers[0] = 4;
			IsTowers[1] = 4;
			IsTowers[2] = 4;
			IsTowers[3] = 4;
			IsTowers[4] = 4;
			IsTowers[5] = 4;
			IsTowers[6] = 4;
			IsTowers[7] = 4;
			// One entry per route. Each entry carries its own growth factors, start
			// values and wave list.
			arrayWaves = new LevelData.THE_WAVES[CountPathLevel];
			// Fields are written straight onto array elements without creating an element first.
			// This relies on LevelData.THE_WAVES being a value type; if it were a class, every
			// element would still be null here.
			arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
			arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
			arrayWaves[0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
			arrayWaves[0].START_COUNT = 20;
			arrayWaves[0].START_INTERVAL = 23;
			// Route 0 gets 13 wave strings, route 1 gets countWaves (40) and route 2 gets 30. Each
			// string is a comma-separated list of numbers, some followed by a decimal in
			// parentheses, such as "18(1),19(0.01)".
			arrayWaves[0].WAVES = new string[13];
			arrayWaves[0].WAVES[0] = "18(1),19(0.01)";
			arrayWaves[0].WAVES[1] = "19(0.01),19(0.01),19(0.01),19(0.01)";
			arrayWaves[0].WAVES[2] = "18(1),19(1)";
			arrayWaves[0].WAVES[3] = "18";
			arrayWaves[0].WAVES[4] = "18,19(1)";
			arrayWaves[0].WAVES[5] = "18,20";
			arrayWaves[0].WAVES[6] = "19,20";
			arrayWaves[0].WAVES[7] = "20(0.7),19(0.7)";
			arrayWaves[0].WAVES[8] = "20,21(1),19";
			arrayWaves[0].WAVES[9] = "18(0.5),21,22(0.01)";
			arrayWaves[0].WAVES[10] = "21(1.2),18(0.4)";
			arrayWaves[0].WAVES[11] = "21(0.5),20(0.8)";
			arrayWaves[0].WAVES[12] = "19(0.2),20(0.2),21";
			// Route 1 uses a smaller count exponent than route 0 (2.4 against 2.6), a higher
			// START_COUNT (32 against 20) and a shorter START_INTERVAL (14 against 23).
			arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
			arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.4f;
			arrayWaves[1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
			arrayWaves[1].START_COUNT = 32;
			arrayWaves[1].START_INTERVAL = 14;
			arrayWaves[1].WAVES = new string[countWaves];
			arrayWaves[1].WAVES[0] = "5,3,2,4,1(1)";
			arrayWaves[1].WAVES[1] = "3,2,4(2),1(1)";
			arrayWaves[1].WAVES[2] = "2,4(1.5),3";
			arrayWaves[1].WAVES[3] = "10,5(1),3,10";
			arrayWaves[1].WAVES[4] = "10(0.01),10(0.01),5,3,6";
			arrayWaves[1].WAVES[5] = "4,6(1),5";
			arrayWaves[1].WAVES[6] = "9(1),4,6,7,3,3";
			arrayWaves[1].WAVES[7] = "10,7,6";
			arrayWaves[1].WAVES[8] = "7,8";
			arrayWaves[1].WAVES[9] = "7(0.5),10(0.5)";
			arrayWaves[1].WAVES[10] = "8";
			arrayWaves[1].WAVES[11] = "8,9";
			arrayWaves[1].WAVES[12] = "9,10";
			arrayWaves[1].WAVES[13] = "10";
			arrayWaves[1].WAVES[14] = "12,11";
			arrayWaves[1].WAVES[15] = "12,10,11";
			arrayWaves[1].WAVES[16] = "12,11,10";
			arrayWaves[1].WAVES[17] = "11,12,13(1)";
			arrayWaves[1].WAVES[18] = "13,14(1)";
			arrayWaves[1].WAVES[19] = "14(1),15";
			arrayWaves[1].WAVES[20] = "14,15,13";
			arrayWaves[1].WAVES[21] = "15,13";
			arrayWaves[1].WAVES[22] = "15,14";
			arrayWaves[1].WAVES[23] = "15,16";
			arrayWaves[1].WAVES[24] = "16,15,16";
			arrayWaves[1].WAVES[25] = "15,16(1.2)";
			arrayWaves[1].WAVES[26] = "15,14,17(1)";
			arrayWaves[1].WAVES[27] = "15(1),16(1),17";
			arrayWaves[1].WAVES[28] = "17(1),16(1),15(1)";
			arrayWaves[1].WAVES[29] = "17(1),15,16";
			arrayWaves[1].WAVES[30] = "16,17(1),26(0.5)";
			arrayWaves[1].WAVES[31] = "26(1.5)";
			arrayWaves[1].WAVES[32] = "26(1),17(1)";
			arrayWaves[1].WAVES[33] = "16(0.5),15(0.5),17(0.5),26(1)";
			arrayWaves[1].WAVES[34] = "17(1),26(1),27(1)";
			arrayWaves[1].WAVES[35] = "15(1),16(1),26(1),27(0.5)";
			arrayWaves[1].WAVES[36] = "26(1),27(1.5)";
			arrayWaves[1].WAVES[37] = "26(1.5),16,17,27(1)";
			arrayWaves[1].WAVES[38] = "27(1.9)";
			// Last string of route 1, with seven entries that alternate 24 and 30, each with
			// (0.01).
			arrayWaves[1].WAVES[39] = "24(0.01),30(0.01),24(0.01),30(0.01),24(0.01),30(0.01),24(0.01)";
			// Route 2 has the largest DIFFICULTY_COUNT_COEFFICIENT (1.8) and START_COUNT (40) of
			// the three routes.
			arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT = 1.8f;
			arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.5f;
			arrayWaves[2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
			arrayWaves[2].START_COUNT = 40;
			arrayWaves[2].START_INTERVAL = 14;
			arrayWaves[2].WAVES = new string[30];
			arrayWaves[2].WAVES[0] = "1(1),2,1,3,1,2,1,3";
			arrayWaves[2].WAVES[1] = "3(1),4(1),5";
			arrayWaves[2].WAVES[2] = "4,6(2),5";
			arrayWaves[2].WAVES[3] = "6(1),5(1)";
			arrayWaves[2].WAVES[4] = "7,5,6";
			arrayWaves[2].WAVES[5] = "7(1),6";
			arrayWaves[2].WAVES[6] = "7,8(1),9(1)";
			arrayWaves[2].WAVES[7] = "8,9,10(1)";
			arrayWaves[2].WAVES[8] = "9,10(1)";
			arrayWaves[2].WAVES[9] = "10,9";
			arrayWaves[2].WAVES[10] = "10,11(1)";
			arrayWaves[2].WAVES[11] = "11,12(1)";
			arrayWaves[2].WAVES[12] = "12,13";
			arrayWaves[2].WAVES[13] = "13";
			arrayWaves[2].WAVES[14] = "14,13";
			arrayWaves[2].WAVES[15] = "14";
			arrayWaves[2].WAVES[16] = "14,15";
			arrayWaves[2].WAVES[17] = "15";
			arrayWaves[2].WAVES[18] = "15";
			arrayWaves[2].WAVES[19] = "14,16";
			arrayWaves[2].WAVES[20] = "15(1),16(1)";
			arrayWaves[2].WAVES[21] = "16(1),17(1)";
			arrayWaves[2].WAVES[22] = "17(1),26(1)";
			arrayWaves[2].WAVES[23] = "17(1)";
			arrayWaves[2].WAVES[24] = "26(1)";
			arrayWaves[2].WAVES[25] = "26(1),16(1)";
			arrayWaves[2].WAVES[26] = "26(1),27(1)";
			arrayWaves[2].WAVES[27] = "27(1),26(1),27(1)";
			arrayWaves[2].WAVES[28] = "27(2)";
			arrayWaves[2].WAVES[29] = "24";
			// Indexed [wave, route], every cell 0 or 1, and passed whole to SetTheWavesPath. In
			// each column the number of 1s equals that route's WAVES length. Route 0 has 13 ones
			// (waves 2, 4, then every third wave from 7 to 37), route 1 has all 40, and route 2
			// has 30 (zeros at waves 0, 2, 4, 8, 13, 18, 23, 27, 31 and 36).
			THE_WAVES_PATH = new int[countWaves, CountPathLevel]; 
			THE_WAVES_PATH [0, 0] = 0;
			THE_WAVES_PATH [1, 0] = 0;
			THE_WAVES_PATH [2, 0] = 1;
			THE_WAVES_PATH [3, 0] = 0;
			THE_WAVES_PATH [4, 0] = 1;
			THE_WAVES_PATH [5, 0] = 0;
			THE_WAVES_PATH [6, 0] = 0;
			THE_WAVES_PATH [7, 0] = 1;
			THE_WAVES_PATH [8, 0] = 0;
			THE_WAVES_PATH [9, 0] = 0;
			THE_WAVES_PATH [10, 0] = 1;
			THE_WAVES_PATH [11, 0] = 0;
			THE_WAVES_PATH [12, 0] = 0;
			THE_WAVES_PATH [13, 0] = 1;
			THE_WAVES_PATH [14, 0] = 0;
			THE_WAVES_PATH [15, 0] = 0;
			THE_WAVES_PATH [16, 0] = 1;
			THE_WAVES_PATH [17, 0] = 0;
			THE_WAVES_PATH [18, 0] = 0;
			THE_WAVES_PATH [19, 0] = 1;
			THE_WAVES_PATH [20, 0] = 0;
			THE_WAVES_PATH [21, 0] = 0;
			THE_WAVES_PATH [22, 0] = 1;
			THE_WAVES_PATH [23, 0] = 0;
			THE_WAVES_PATH [24, 0] = 0;
			THE_WAVES_PATH [25, 0] = 1;
			THE_WAVES_PATH [26, 0] = 0;
			THE_WAVES_PATH [27, 0] = 0;
			THE_WAVES_PATH [28, 0] = 1;
			THE_WAVES_PATH [29, 0] = 0;
			THE_WAVES_PATH [30, 0] = 0;
			THE_WAVES_PATH [31, 0] = 1;
			THE_WAVES_PATH [32, 0] = 0;
			THE_WAVES_PATH [33, 0] = 0;
			THE_WAVES_PATH [34, 0] = 1;
			THE_WAVES_PATH [35, 0] = 0;
			THE_WAVES_PATH [36, 0] = 0;
			THE_WAVES_PATH [37, 0] = 1;
			THE_WAVES_PATH [38, 0] = 0;
			THE_WAVES_PATH [39, 0] = 0;
			// Route 1's column is 1 for every one of the 40 waves.
			THE_WAVES_PATH [0, 1] = 1;
			THE_WAVES_PATH [1, 1] = 1;
			THE_WAVES_PATH [2, 1] = 1;
			THE_WAVES_PATH [3, 1] = 1;
			THE_WAVES_PATH [4, 1] = 1;
			THE_WAVES_PATH [5, 1] = 1;
			THE_WAVES_PATH [6, 1] = 1;
			THE_WAVES_PATH [7, 1] = 1;
			THE_WAVES_PATH [8, 1] = 1;
			THE_WAVES_PATH [9, 1] = 1;
			THE_WAVES_PATH [10, 1] = 1;
			THE_WAVES_PATH [11, 1] = 1;
			THE_WAVES_PATH [12, 1] = 1;
			THE_WAVES_PATH [13, 1] = 1;
			THE_WAVES_PATH [14, 1] = 1;
			THE_WAVES_PATH [15, 1] = 1;
			THE_WAVES_PATH [16, 1] = 1;
			THE_WAVES_PATH [17, 1] = 1;
			THE_WAVES_PATH [18, 1] = 1;
			THE_WAVES_PATH [19, 1] = 1;
			THE_WAVES_PATH [20, 1] = 1;
			THE_WAVES_PATH [21, 1] = 1;
			THE_WAVES_PATH [22, 1] = 1;
			THE_WAVES_PATH [23, 1] = 1;
			THE_WAVES_PATH [24, 1] = 1;
			THE_WAVES_PATH [25, 1] = 1;
			THE_WAVES_PATH [26, 1] = 1;
			THE_WAVES_PATH [27, 1] = 1;
			THE_WAVES_PATH [28, 1] = 1;
			THE_WAVES_PATH [29, 1] = 1;
			THE_WAVES_PATH [30, 1] = 1;
			THE_WAVES_PATH [31, 1] = 1;
			THE_WAVES_PATH [32, 1] = 1;
			THE_WAVES_PATH [33, 1] = 1;
			THE_WAVES_PATH [34, 1] = 1;
			THE_WAVES_PATH [35, 1] = 1;
			THE_WAVES_PATH [36, 1] = 1;
			THE_WAVES_PATH [37, 1] = 1;
			THE_WAVES_PATH [38, 1] = 1;
			THE_WAVES_PATH [39, 1] = 1;
			// Route 2's column has its 10 zeros spread from wave 0 to wave 36.
			THE_WAVES_PATH [0, 2] = 0;
			THE_WAVES_PATH [1, 2] = 1;
			THE_WAVES_PATH [2, 2] = 0;
			THE_WAVES_PATH [3, 2] = 1;
			THE_WAVES_PATH [4, 2] = 0;
			THE_WAVES_PATH [5, 2] = 1;
			THE_WAVES_PATH [6, 2] = 1;
			THE_WAVES_PATH [7, 2] = 1;
			THE_WAVES_PATH [8, 2] = 0;
			THE_WAVES_PATH [9, 2] = 1;
			THE_WAVES_PATH [10, 2] = 1;
			THE_WAVES_PATH [11, 2] = 1;
			THE_WAVES_PATH [12, 2] = 1;
			THE_WAVES_PATH [13, 2] = 0;
			THE_WAVES_PATH [14, 2] = 1;
			THE_WAVES_PATH [15, 2] = 1;
			THE_WAVES_PATH [16, 2] = 1;
			THE_WAVES_PATH [17, 2] = 1;
			THE_WAVES_PATH [18, 2] = 0;
			THE_WAVES_PATH [19, 2] = 1;
			THE_WAVES_PATH [20, 2] = 1;
			THE_WAVES_PATH [21, 2] = 1;
			THE_WAVES_PATH [22, 2] = 1;
			THE_WAVES_PATH [23, 2] = 0;
			THE_WAVES_PATH [24, 2] = 1;
			THE_WAVES_PATH [25, 2] = 1;
			THE_WAVES_PATH [26, 2] = 1;
			THE_WAVES_PATH [27, 2] = 0;
			THE_WAVES_PATH [28, 2] = 1;
			THE_WAVES_PATH [29, 2] = 1;
			THE_WAVES_PATH [30, 2] = 1;
			THE_WAVES_PATH [31, 2] = 0;
			THE_WAVES_PATH [32, 2] = 1;
			THE_WAVES_PATH [33, 2] = 1;
			THE_WAVES_PATH [34, 2] = 1;
			THE_WAVES_PATH [35, 2] = 1;
			THE_WAVES_PATH [36, 2] = 0;
			THE_WAVES_PATH [37, 2] = 1;
			THE_WAVES_PATH [38, 2] = 1;
			THE_WAVES_PATH [39, 2] = 1;
		}
		
		/// <summary>
		/// Fills the given LevelData with this map's data. levelData must not be null and must
		/// already hold a MONEY_UNIT_COEFFICIENT array of at least 30 elements.
		/// </summary>
		public void InitLevelData(LevelData levelData)
		{
				// Must come first, since the loop and the later assignments read the arrays it
				// creates.
				InitData();
				// Money coefficients are copied value by value into levelData's own array. The
				// health coefficients, IsTowers and arrayWaves below are assigned by reference
				// instead, so levelData shares those arrays with this object.
				for (int i = 0; i < MAX_COUNT_UNITS; i++ ) {
						levelData.MONEY_UNIT_COEFFICIENT [i] = MONEY_UNIT_COEFFICIENT [i]; 
				}					
				levelData.gameGlobalTimeMax = gameGlobalTimeMax;
				levelData.StartCash  = StartCash;
				levelData.Health = Health;
			
				levelData.Achievement_ID_EASY = Achievement_ID_EASY;
				levelData.Achievement_ID_MEDIUM = Achievement_ID_MEDIUM;
				levelData.Achievement_ID_HARD = Achievement_ID_HARD;

				levelData.Leaderboards_ID_EASY = Leaderboards_ID_EASY;
				levelData.Leaderboards_ID_HARD = Leaderboards_ID_HARD;
				levelData.Leaderboards_ID_MEDIUM = Leaderboards_ID_MEDIUM;


				levelData.MapName = MapName;
				levelData.CountPathLevel = CountPathLevel; //const from this class
				// A new 3 by 4 table replaces any previous PathMap, and it is created before the
				// fillPath calls below.
				levelData.PathMap = new LevelData.PATH_POINTS[CountPathLevel, MAX_ALTERNATIVE_PATH]; //for path numbers
				levelData.bytesGrid = bytesGrid.bytes;
				// for Path 0
				if (iPoints0Path1 != null && iPoints0Path1.Length != 0) { 
						levelData.fillPath (0, iPoints0Path1, iPoints0Path2, iPoints0Path3, iPoints0Path4
						);
				}
		
				// for Path 1
				if (iPoints1Path1 != null && iPoints1Path1.Length != 0) { 
						levelData.fillPath (1, iPoints1Path1, iPoints1Path2, iPoints1Path3, iPoints1Path4
						);
				}
		
				// for Path 2
				if (iPoints2Path1 != null && iPoints2Path1.Length != 0) { 
						levelData.fillPath (2, iPoints2Path1, iPoints2Path2, iPoints2Path3, iPoints2Path4
						);
				}

				levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
				levelData.IsTowers = IsTowers;
				// the waves
				levelData.arrayWaves = arrayWaves;
				levelData.countWaves = countWaves; // total Waves
				levelData.mountNumberPrefab = mountNumberPrefab;

				// Runs after PathMap is filled and arrayWaves is assigned, so both route tables
				// and wave data are set before these two calls.
				levelData.SetTheWavesPath (THE_WAVES_PATH);
				levelData.InitPathPoints (arrayWaves);
				// The last value set, a fixed (-1, 1) vector.
				levelData.shadowVector = new Vector2 (-1, 1);
		}
		}
