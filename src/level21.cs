/*
 * Holds the hard-coded settings for one level and copies them into a LevelData object. A caller
 * runs InitLevelData, which first calls InitData to build the per-unit money and health tables,
 * the tower table, the wave lists for each route and the table that pairs waves with routes. It
 * then writes the constants, the grid bytes from the assigned TextAsset, and four routes of four
 * point lists each into levelData. The money table is copied value by value, while the other
 * arrays are handed over by reference, so LevelData shares them with this component until the next
 * call rebuilds them.
 */
using UnityEngine;

/// <summary>
/// A MonoBehaviour, so it can sit on a scene object and have bytesGrid assigned in the Inspector;
/// it defines no Unity callbacks, so nothing happens until InitLevelData is called.
/// </summary>
public class level21 : MonoBehaviour {
	/// <summary>
	/// Sets the size of both coefficient tables and the bound of the copy loop in InitLevelData.
	/// </summary>
	private const int MAX_COUNT_UNITS = 30;
	private const int MAX_COUNT_TOWERS = 8;
	/// <summary>
	/// Number of point-list variants per route; it sets the second dimension of levelData.PathMap
	/// and matches the four iPoints arrays given for each route.
	/// </summary>
	private const int MAX_ALTERNATIVE_PATH  = 4;
	/// <summary>
	/// Public so other code can read it without an instance; InitLevelData also copies it into
	/// levelData.gameGlobalTimeMax.
	/// </summary>
	public const int gameGlobalTimeMax 		= 71657;
	
	/// <summary>
	/// Health and StartCash are copied into levelData in InitLevelData along with the time limit.
	/// </summary>
	private const int Health 				= 20;
	private const int StartCash				= 9093;

	/// <summary>
	/// Achievement and leaderboard identifiers, one per difficulty, are copied unchanged into the
	/// matching levelData fields.
	/// </summary>
	private const string Achievement_ID_EASY 		= "<ACHIEVEMENT_ID_EASY>";
	private const string Achievement_ID_MEDIUM 		= "<ACHIEVEMENT_ID_MEDIUM>";
	private const string Achievement_ID_HARD 		= "<ACHIEVEMENT_ID_HARD>";
	
	private const string Leaderboards_ID_EASY 		= "<LEADERBOARD_ID_EASY>";
	private const string Leaderboards_ID_MEDIUM 	= "<LEADERBOARD_ID_MEDIUM>";
	private const string Leaderboards_ID_HARD 		= "<LEADERBOARD_ID_HARD>";
	
	public const string MapName 					= "Level 21";

	/// <summary>
	/// Number of routes; it sizes arrayWaves, the second dimension of THE_WAVES_PATH and the first
	/// dimension of levelData.PathMap, and the four fillPath calls match it, so changing it means
	/// changing all of those together.
	/// </summary>
	public const int CountPathLevel 		= 4;
	/// <summary>
	/// Must be assigned before InitLevelData runs, because its bytes property is read with no null
	/// check and a missing asset throws NullReferenceException.
	/// </summary>
	public TextAsset bytesGrid;
	
	/// <summary>
	/// Sets the row count of THE_WAVES_PATH; InitData fills every row from 0 to 29.
	/// </summary>
	public	const int countWaves			= 30;
	private const int mountNumberPrefab 	= 2;
	
	/// <summary>
	/// Both coefficient tables stay null until InitData allocates them with MAX_COUNT_UNITS
	/// entries, indexed by unit number 0 to 29.
	/// </summary>
	private float[] MONEY_UNIT_COEFFICIENT = null;
	private float[] DIFFICULTY_UNIT_HEALTH_COEFFICIENT = null;

	
	/// <summary>
	/// Eight entries, one per slot up to MAX_COUNT_TOWERS; InitData sets each one to 4.
	/// </summary>
	int[] IsTowers = null;
	
	/// <summary>
	/// Each array is a flat list of x,y pairs, so its length must be even; iPoints0Path1 holds 24
	/// numbers, or 12 points, starting at (-50,571) and then (10,571). The arrays iPointsNPath1 to
	/// iPointsNPath4 are close variants of route N with slightly shifted coordinates, and each
	/// begins at a point with one coordinate equal to -50.
	/// </summary>
	int[]	iPoints0Path1 = new int[]{ -50, 571, 10, 571, 114,580, 266,551, 410,488, 563,439, 639,356, 743,207, 806,138, 912,105, 1014,94, 1074,94 };
	int[]	iPoints0Path2 = new int[]{ -50, 609, 15, 609, 121,612, 278,573, 425,509, 566,475, 666,383, 776,243, 836,185, 922,153, 1011,152, 1074,152 };
	int[]	iPoints0Path3 = new int[]{ -50, 544, 13, 544, 122,551, 256,525, 410,469, 565,421, 624,339, 722,196, 805,125, 925,98, 1009,95, 1074,95 };
	int[]	iPoints0Path4 = new int[]{ -50, 576, 16, 576, 136,582, 271,563, 425,499, 567,464, 675,379, 781,250, 867,184, 929,161, 1016,160, 1074,160 };
	int[]	iPoints1Path1 = new int[]{ 142, -50, 142, 12, 145,127, 121,232, 93,327, 104,432, 145,501, 199,552, 259,593, 334,631, 398,671, 484,715, 574,717, 671,700, 769,696, 868,702, 946,696, 1016,668, 1066,618 };
	int[]	iPoints1Path2 = new int[]{ 161, -50, 161, 10, 159,129, 137,239, 105,328, 115,425, 155,491, 206,540, 266,577, 339,617, 407,658, 484,700, 570,699, 666,682, 767,680, 866,685, 940,678, 1012,645, 1062,595 };
	int[]	iPoints1Path3 = new int[]{ 175, -50, 175, 9, 173,133, 147,245, 118,330, 124,418, 162,480, 214,529, 270,561, 344,603, 414,643, 477,687, 566,686, 658,669, 766,665, 865,671, 934,664, 1010,626, 1060,576 };
	int[]	iPoints1Path4 = new int[]{ 187, -50, 187, 9, 190,133, 154,248, 130,331, 135,411, 167,473, 219,522, 272,566, 339,609, 408,660, 474,700, 565,715, 664,696, 764,695, 858,697, 937,686, 1013,649, 1063,599 };
	/// <summary>
	/// Routes 2 and 3 also end on a point with a -50 coordinate, for example (907,-50) in
	/// iPoints2Path1.
	/// </summary>
	int[]	iPoints2Path1 = new int[]{ -50, 680, 10, 680, 85,679, 166,680, 232,664, 292,627, 349,586, 431,535, 540,515, 646,506, 748,506, 831,477, 886,421, 911,367, 923,312, 932,260, 933,173, 915,76, 907,9, 907,-50 };
	int[]	iPoints2Path2 = new int[]{ -50, 695, 12, 695, 88,694, 168,693, 234,678, 298,637, 360,594, 438,546, 544,527, 647,519, 751,519, 840,491, 896,431, 923,371, 932,315, 947,266, 946,174, 928,78, 921,10, 921,-50 };
	int[]	iPoints2Path3 = new int[]{ -50, 706, 13, 706, 87,706, 171,706, 237,690, 302,648, 370,600, 443,557, 546,538, 649,532, 754,532, 853,502, 908,440, 935,376, 943,319, 958,269, 957,176, 940,79, 937,12, 937,-50 };
	int[]	iPoints2Path4 = new int[]{ -50, 681, 11, 681, 82, 679, 159,677, 229,666, 296,638, 348,602, 410,572, 490,545, 581,538, 683,537, 758,539, 847,514, 900,461, 935,403, 947,351, 952,279, 952,190, 950,122, 944,64, 937,12, 937,-50 };
	int[]	iPoints3Path1 = new int[]{ 938, -50, 938, 7, 948,82, 956,152, 963,238, 951,308, 936,401, 899,471, 840,519, 758,539, 665,533, 559,537, 455,562, 390,596, 338,612, 265,600, 219,566, 154,509, 108,444, 93,336, 121,227, 150,133, 147,59, 143,9, 143,-50 };
	int[]	iPoints3Path2 = new int[]{ 920, -50, 920, 10, 932,85, 946,158, 951,238, 940,302, 923,393, 890,459, 837,501, 759,524, 666,517, 559,523, 450,544, 383,583, 337,595, 271,587, 223,557, 159,499, 119,442, 105,339, 132,231, 160,141, 162,59, 157,8, 157,-50 };
	int[]	iPoints3Path3 = new int[]{ 908, -50, 908, 11, 920,87, 932,163, 935,234, 927,298, 911,389, 880,444, 833,487, 761,506, 668,503, 558,507, 443,529, 379,567, 334,578, 278,573, 233,546, 167,490, 131,435, 119,345, 144,240, 172,149, 174,58, 171,11, 171,-50 };
	int[]	iPoints3Path4 = new int[]{ 942, -50, 942, 12, 945,80, 949,150, 941,231, 933,301, 913,378, 875,436, 832,476, 756,498, 670,498, 575,502, 497,527, 431,554, 376,587, 316,593, 250,576, 196,531, 154,463, 131,378, 142,296, 170,220, 187,147, 187,65, 188,12, 188,-50 };
	
	/// <summary>
	/// One wave set per route, indexed by route number; InitData allocates it with CountPathLevel
	/// entries.
	/// </summary>
	private LevelData.THE_WAVES[] arrayWaves = null;

	/// <summary>
	/// Rows are wave indices (countWaves) and columns are routes (CountPathLevel); each cell holds
	/// 0 or 1.
	/// </summary>
	private int[,] THE_WAVES_PATH = null;

	/// <summary>
	/// Rebuilds every table from scratch on each call and replaces the previous arrays, so it must
	/// run before any of them is read; InitLevelData calls it first for that reason.
	/// </summary>
	void InitData() {

		MONEY_UNIT_COEFFICIENT = new float[MAX_COUNT_UNITS];
		// The indices are not set in order (25 follows 15, 26 follows 16, and 27 to 29 come last),
		// but every index from 0 to 29 gets a value, so no entry is left at the default 0.
		MONEY_UNIT_COEFFICIENT[0] = 1f;
		MONEY_UNIT_COEFFICIENT[1] = 1f;
		MONEY_UNIT_COEFFICIENT[2] = 1f;
		
		MONEY_UNIT_COEFFICIENT[3] = 2.9f;
		MONEY_UNIT_COEFFICIENT[4] = 2.9f;
		
		MONEY_UNIT_COEFFICIENT[5] = 2.5f;
		MONEY_UNIT_COEFFICIENT[6] = 2.5f;
		MONEY_UNIT_COEFFICIENT[7] = 2.5f;
		MONEY_UNIT_COEFFICIENT[8] = 2.5f;
		
		MONEY_UNIT_COEFFICIENT[9] = 2.8f;
		MONEY_UNIT_COEFFICIENT[10] = 2.8f;
		MONEY_UNIT_COEFFICIENT[11] = 2.8f;
		MONEY_UNIT_COEFFICIENT[12] = 2.8f;

		MONEY_UNIT_COEFFICIENT[13] = 2.8f;
		MONEY_UNIT_COEFFICIENT[14] = 2.8f;
		MONEY_UNIT_COEFFICIENT[15] = 3.5f;
		// Units 15 and 25 share a value here, as do 16 and 26, and each pair also shares a value
		// in the health table below.
		MONEY_UNIT_COEFFICIENT[25] = 3.5f;
		MONEY_UNIT_COEFFICIENT[16] = 4.0f;
		MONEY_UNIT_COEFFICIENT[26] = 4.0f;
		
		MONEY_UNIT_COEFFICIENT[17] = 1.5f;
		
		
		MONEY_UNIT_COEFFICIENT[18] = 1.5f;
		
		MONEY_UNIT_COEFFICIENT[19] = 1.5f;
		
		
		MONEY_UNIT_COEFFICIENT[20] = 1.5f;
		
		MONEY_UNIT_COEFFICIENT[21] = 1.5f;
		

		MONEY_UNIT_COEFFICIENT[22] = 2.0f;
		MONEY_UNIT_COEFFICIENT[23] = 2.0f;
		MONEY_UNIT_COEFFICIENT[24] = 2.0f;
		MONEY_UNIT_COEFFICIENT[27] = 2.0f;
		MONEY_UNIT_COEFFICIENT[28] = 2.0f;
		MONEY_UNIT_COEFFICIENT[29] = 2.0f;
		
		
		// Health multipliers per unit, indexed 0 to 29 like the money table; as there, all 30
		// entries are set even though the writes are out of order.
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float[MAX_COUNT_UNITS];
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[0] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[1] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[2] = 1f;
		
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[3] = 2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[4] = 2f;
		
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[5] = 2.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[6] = 2.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[7] = 2.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[8] = 2.5f;
		
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[9] = 3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[10] = 3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[11] = 3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[12] = 3f;
		
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[13] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[14] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[15] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[25] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[16] = 2.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[26] = 2.9f;
		
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[17] = 1f;
		
		
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[18] = 1.5f;
		
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[19] = 2f;
		
		
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[20] = 1.9f;
		
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[21] = 4f;
		
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[22] = 5.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[23] = 5.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[24] = 6.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[27] = 8.0f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[28] = 3.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[29] = 2.8f;
		
		
		IsTowers = new int[MAX_COUNT_TOWERS];
		IsTowers[0] = 4;
		IsTowers[1] = 4;
		IsTowers[2] = 4;
		IsTowers[3] = 4;
		IsTowers[4] = 4;
		IsTowers[5] = 4;
		IsTowers[6] = 4;
		IsTowers[7] = 4;

		arrayWaves = new LevelData.THE_WAVES[CountPathLevel];
					
		// Each route gets three tuning values for count and interval plus a START_COUNT and
		// START_INTERVAL. Route 0 uses 1.5, 2.4 and 2.0 with 20 and 23, while routes 1 to 3 all
		// use 1.6, 2.6 and 2.2 with 30 and 10.
		arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT =  1.5f;
		arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.4f;
		arrayWaves[0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.0f;
		arrayWaves[0].START_COUNT = 20;
		arrayWaves[0].START_INTERVAL = 23;

		// Each string is one wave for this route: a comma-separated list of numbers, some followed
		// by a value in parentheses such as "18(1)" or "21(0.5)". The four route lists hold 9, 22,
		// 22 and 18 strings, so their lengths differ from countWaves.
		arrayWaves[0].WAVES = new string[]{ 	"18",
												"18",
												"18(1),19(1)",
												
												"20,18",
												"21,18",
		                                        
												"21(2)",
											
												"18(1),21(0.5)",
		                                        "21(0.5),18(1)",

		                                        
												"21(1),20(0.5)"};	
		
		arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT =  1.6f;
		arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
		arrayWaves[1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.2f;
		arrayWaves[1].START_COUNT = 30;
		arrayWaves[1].START_INTERVAL = 10;
		arrayWaves[1].WAVES = new string[]{	"1",
			"4,1,2",
			"4,3",
			"6(1),5(1),3",
			"6(1),4,5",
			"7,6",
			"10(1),8,9",
			"8,7,10,11",
			"11,12(1.5)",
			"11,12(1.5)",
			"13(1),12(1)",
			"13(1)",
			"13(1),14(1)",
			"14(1),15(1)",
			"15(1),14(1)",
			"15(2)",
			"16(2)",
			"13",
			"17(2),26(2)",
			"26",
			"27",
			"23(1),24(1),25(1)"
		};
		
		arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT =  1.6f;
		arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
		arrayWaves[2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.2f;
		arrayWaves[2].START_COUNT = 30;
		arrayWaves[2].START_INTERVAL = 10;
		arrayWaves[2].WAVES = new string[]{	"4",
			"4",
			"3",
			"5",
			"6(1),7(1)",
			"6(1),7(1)",
			"8,7,9,10(1)",
			"8,9,10(1),11(1)",
			"9,10,11",
			"12(1),11(1),13(1)",
			"12(1),13(1),14(1)",
			"14(1),13(1),12(1)",
			"14(1),13(1)",
			"14(2)",
			"14(1),13(1),15(1)",
			"15(1),14(1)",
			"16(2),15(1)",
			"16",
			"16(1),17(1)",
			"17(1),15",
			"27(1),26",
			"28(0.5),29(0.5),30(0.5)"
		};
		
		arrayWaves[3].DIFFICULTY_COUNT_COEFFICIENT =  1.6f;
		arrayWaves[3].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
		arrayWaves[3].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.2f;
		arrayWaves[3].START_COUNT = 30;
		arrayWaves[3].START_INTERVAL = 10;

		arrayWaves[3].WAVES = new string[]{	"1,2,3,4(2)",
											"3,4(1.5),5(1.5)",
											"3",
											"5,6(1),7(1)",
											"7(1),8(1.5),9(1.5)",
											"10(2),8(1),9(1)",
											"11(1),10",
											"11,12",
											"12(1),13(1)",
											"12(1),13(1)",
											"13(2)",
											"13(1),14(1)",
											"14(2)",
											"14(2)",
											"15(2),16(1)",
											"14(2)",
											"14",
											"26,27"};
		
		
		// All 120 cells are set explicitly below, one column at a time; for example wave 0 reads
		// 0, 1, 1, 0 across routes 0 to 3, and wave 29 reads the same.
		THE_WAVES_PATH = new int[countWaves, CountPathLevel];
		
		THE_WAVES_PATH[0,0] = 0;
		THE_WAVES_PATH[1,0] = 1;
		THE_WAVES_PATH[2,0] = 0;
		THE_WAVES_PATH[3,0] = 1;
		THE_WAVES_PATH[4,0] = 0;
		THE_WAVES_PATH[5,0] = 0;
		
		THE_WAVES_PATH[6,0] = 0;
		THE_WAVES_PATH[7,0] = 0;
		
		
		THE_WAVES_PATH[8,0] = 1;
		THE_WAVES_PATH[9,0] = 0;
		THE_WAVES_PATH[10,0] = 1;
		THE_WAVES_PATH[11,0] = 0;
		THE_WAVES_PATH[12,0] = 0;
		
		THE_WAVES_PATH[13,0] = 1;
		THE_WAVES_PATH[14,0] = 0;
		THE_WAVES_PATH[15,0] = 0;
		
		THE_WAVES_PATH[16,0] = 1;
		THE_WAVES_PATH[17,0] = 0;
		THE_WAVES_PATH[18,0] = 0;
		THE_WAVES_PATH[19,0] = 1;
		
		
		THE_WAVES_PATH[20,0] = 0;
		THE_WAVES_PATH[21,0] = 0;
		THE_WAVES_PATH[22,0] = 1;
		THE_WAVES_PATH[23,0] = 0;
		THE_WAVES_PATH[24,0] = 0;
		THE_WAVES_PATH[25,0] = 0;
		
		THE_WAVES_PATH[26,0] = 1;
		THE_WAVES_PATH[27,0] = 0;
		THE_WAVES_PATH[28,0] = 0;
		THE_WAVES_PATH[29,0] = 0;
		
		
		
		
		THE_WAVES_PATH[0,1] = 1;
		THE_WAVES_PATH[1,1] = 1;
		THE_WAVES_PATH[2,1] = 0;
		THE_WAVES_PATH[3,1] = 1;
		THE_WAVES_PATH[4,1] = 1;
		THE_WAVES_PATH[5,1] = 1;
		
		THE_WAVES_PATH[6,1] = 0;
		THE_WAVES_PATH[7,1] = 1;
		
		THE_WAVES_PATH[8,1] = 1;
		THE_WAVES_PATH[9,1] = 0;
		THE_WAVES_PATH[10,1] = 1;
		THE_WAVES_PATH[11,1] = 1;
		THE_WAVES_PATH[12,1] = 1;
		
		THE_WAVES_PATH[13,1] = 0;
		THE_WAVES_PATH[14,1] = 1;
		THE_WAVES_PATH[15,1] = 1;
		
		THE_WAVES_PATH[16,1] = 0;
		
		THE_WAVES_PATH[17,1] = 1;
		THE_WAVES_PATH[18,1] = 1;
		THE_WAVES_PATH[19,1] = 1;
		
		THE_WAVES_PATH[20,1] = 0;
		THE_WAVES_PATH[21,1] = 1;
		THE_WAVES_PATH[22,1] = 1;
		THE_WAVES_PATH[23,1] = 0;
		THE_WAVES_PATH[24,1] = 1;
		THE_WAVES_PATH[25,1] = 1;
		
		THE_WAVES_PATH[26,1] = 1;
		THE_WAVES_PATH[27,1] = 0;
		THE_WAVES_PATH[28,1] = 1;
		THE_WAVES_PATH[29,1] = 1;
		
		
		
		
		THE_WAVES_PATH[0,2] = 1;
		THE_WAVES_PATH[1,2] = 0;
		THE_WAVES_PATH[2,2] = 1;
		THE_WAVES_PATH[3,2] = 1;
		THE_WAVES_PATH[4,2] = 0;
		THE_WAVES_PATH[5,2] = 1;
		
		THE_WAVES_PATH[6,2] = 1;
		THE_WAVES_PATH[7,2] = 1;
		
		THE_WAVES_PATH[8,2] = 0;
		THE_WAVES_PATH[9,2] = 1;
		THE_WAVES_PATH[10,2] = 1;
		THE_WAVES_PATH[11,2] = 0;
		THE_WAVES_PATH[12,2] = 1;
		
		THE_WAVES_PATH[13,2] = 1;
		THE_WAVES_PATH[14,2] = 1;
		THE_WAVES_PATH[15,2] = 0;
		
		THE_WAVES_PATH[16,2] = 1;
		THE_WAVES_PATH[17,2] = 1;
		THE_WAVES_PATH[18,2] = 0;
		THE_WAVES_PATH[19,2] = 1;
		
		THE_WAVES_PATH[20,2] = 1;
		THE_WAVES_PATH[21,2] = 1;
		THE_WAVES_PATH[22,2] = 0;
		THE_WAVES_PATH[23,2] = 1;
		THE_WAVES_PATH[24,2] = 1;
		THE_WAVES_PATH[25,2] = 0;
		THE_WAVES_PATH[26,2] = 1;
		THE_WAVES_PATH[27,2] = 1;
		THE_WAVES_PATH[28,2] = 1;
		THE_WAVES_PATH[29,2] = 1;
		
		
		
		
		THE_WAVES_PATH[0,3] = 0;
		THE_WAVES_PATH[1,3] = 0;
		THE_WAVES_PATH[2,3] = 1;
		THE_WAVES_PATH[3,3] = 1;
		THE_WAVES_PATH[4,3] = 0;
		THE_WAVES_PATH[5,3] = 1;
		
		THE_WAVES_PATH[6,3] = 1;
		THE_WAVES_PATH[7,3] = 0;
		
		THE_WAVES_PATH[8,3] = 1;
		THE_WAVES_PATH[9,3] = 1;
		THE_WAVES_PATH[10,3] = 0;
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
		THE_WAVES_PATH[21,3] = 1;
		THE_WAVES_PATH[22,3] = 0;
		THE_WAVES_PATH[23,3] = 1;
		THE_WAVES_PATH[24,3] = 1;
		THE_WAVES_PATH[25,3] = 0;
		THE_WAVES_PATH[26,3] = 1;
		THE_WAVES_PATH[27,3] = 1;
		THE_WAVES_PATH[28,3] = 0;
		THE_WAVES_PATH[29,3] = 0;
	}

	/// <summary>
	/// Entry point for filling a LevelData. It calls InitData first, so each call makes fresh
	/// arrays, and any LevelData filled earlier keeps the older ones.
	/// </summary>
	public void InitLevelData(LevelData levelData) {
		InitData();
		
		// Writes into levelData's own array instead of replacing it, so that array must already
		// exist with at least MAX_COUNT_UNITS (30) slots or the loop throws.
		for (int i=0; i<MAX_COUNT_UNITS; i++)
			levelData.MONEY_UNIT_COEFFICIENT[i] = MONEY_UNIT_COEFFICIENT[i];
		 
		levelData.gameGlobalTimeMax = gameGlobalTimeMax;
		levelData.StartCash 		= StartCash;		
		levelData.Health 			= Health;
		levelData.Achievement_ID_EASY		= Achievement_ID_EASY;
		levelData.Achievement_ID_MEDIUM 	= Achievement_ID_MEDIUM;
		levelData.Achievement_ID_HARD		= Achievement_ID_HARD;
		
		levelData.Leaderboards_ID_EASY 		= Leaderboards_ID_EASY;
		levelData.Leaderboards_ID_HARD 		= Leaderboards_ID_HARD;
		levelData.Leaderboards_ID_MEDIUM 	= Leaderboards_ID_MEDIUM;
		
		levelData.MapName 		= MapName;
		levelData.CountPathLevel = CountPathLevel;
		
		// A new 4 by 4 grid of route and variant slots replaces any earlier PathMap before
		// fillPath writes into it.
		levelData.PathMap = new LevelData.PATH_POINTS[CountPathLevel, MAX_ALTERNATIVE_PATH];
		
		levelData.bytesGrid = bytesGrid.bytes;
		
		
		// Only the first variant of each route is checked; these arrays come from field
		// initializers with non-empty data, so all four fillPath calls run.
		if (iPoints0Path1!=null && iPoints0Path1.Length > 0) {
			levelData.fillPath(0, iPoints0Path1, iPoints0Path2, iPoints0Path3, iPoints0Path4);
		}
		
		
		if (iPoints1Path1!=null && iPoints1Path1.Length > 0) {
			levelData.fillPath(1, iPoints1Path1, iPoints1Path2, iPoints1Path3, iPoints1Path4);
		}
		
		
		if (iPoints2Path1!=null && iPoints2Path1.Length > 0) {
			levelData.fillPath(2, iPoints2Path1, iPoints2Path2, iPoints2Path3, iPoints2Path4);
		}
		
	    if (iPoints3Path1!=null && iPoints3Path1.Length > 0) {
			levelData.fillPath(3, iPoints3Path1, iPoints3Path2, iPoints3Path3, iPoints3Path4);
		}
		
		
		// Unlike the money table, these three arrays are assigned by reference, so levelData
		// shares them with this component until InitData runs again and swaps in new ones.
		levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
		levelData.IsTowers = IsTowers;
		levelData.arrayWaves = arrayWaves;
		
		levelData.countWaves = countWaves;
		levelData.mountNumberPrefab = mountNumberPrefab;
		
		// Runs after the paths and wave sets are in place and before InitPathPoints, which
		// receives the same arrayWaves reference stored above.
		levelData.SetTheWavesPath(THE_WAVES_PATH);
		
		
		levelData.InitPathPoints(arrayWaves);
		
		// A fixed offset of (-1, -0.15), set last and independent of the other data.
		levelData.shadowVector = new Vector2(-1f, -0.15f);
	}
	

}
