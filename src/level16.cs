/*
 * A Unity component that builds the fixed tables for one map and loads them into a LevelData
 * passed to InitLevelData, which is the single entry point. That call first runs InitData, which
 * allocates fresh per-unit money and health coefficient tables, tower values, one wave definition
 * per route and a wave-by-route grid of 0/1 flags. It then copies scalars and identifiers, and
 * runs InitAlternativePath, which sizes PathMap, hands over the grid bytes and gives each of the
 * five routes its four point lists. Last, it attaches the wave tables and calls SetTheWavesPath
 * and then InitPathPoints. The money table is copied slot by slot, while the health table, tower
 * values and wave array are handed over by reference, so levelData and this component share those
 * arrays.
 */
using UnityEngine;

public class level16 : MonoBehaviour
{ 

	/// <summary>
	/// Sets the size of both coefficient tables and the bound of the copy loop in InitLevelData.
	/// Raising it needs matching assignments in InitData and a large enough
	/// levelData.MONEY_UNIT_COEFFICIENT.
	/// </summary>
	private const int MAX_COUNT_UNITS = 30;
	/// <summary>
	/// Sets the length of IsTowers, and InitData assigns each of those slots.
	/// </summary>
	private const int MAX_COUNT_TOWERS = 8;
	
	/// <summary>
	/// Sets the second dimension of PathMap, matching the four point lists that InitAlternativePath
	/// passes to fillPath for each route.
	/// </summary>
	private const int MAX_ALTERNATIVE_PATH = 4;

	/// <summary>
	/// Assigned in the Unity inspector. InitAlternativePath reads its bytes, so it must not be left
	/// empty when InitLevelData runs.
	/// </summary>
	public TextAsset bytesGrid;
	
	/// <summary>
	/// Public and const, so other code can read it as level16.gameGlobalTimeMax without an
	/// instance. InitLevelData copies it unchanged into levelData.
	/// </summary>
	public const int gameGlobalTimeMax = 79323;
	
	/// <summary>
	/// Allocated and filled in InitData, then copied element by element into levelData, so later
	/// edits here do not reach levelData.
	/// </summary>
	private float[] MONEY_UNIT_COEFFICIENT;
	/// <summary>
	/// Unlike the money table, this array is handed to levelData by reference, so both objects
	/// point at the same array.
	/// </summary>
	private float[] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
	
	/// <summary>
	/// Health and StartCash are copied unchanged into the fields of the same name on levelData.
	/// </summary>
	private const int Health = 20;
	private const int StartCash = 9093;
	
	/// <summary>
	/// The three achievement and three leaderboard identifiers, one for each difficulty, are copied
	/// into same-named fields on levelData by InitLevelData.
	/// </summary>
	private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
	private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
	private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
	
	private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
	private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
	private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";
	
	
	/// <summary>
	/// Public const copied into levelData.MapName.
	/// </summary>
	public const string MapName = "Level 16"; 
	
	/// <summary>
	/// Sets the five routes that InitAlternativePath fills (routes 0 to 4).
	/// </summary>
	public const int CountPathLevel = 5;
	/// <summary>
	/// Gives the row count of THE_WAVES_PATH and is copied as levelData.countWaves, so the grid
	/// must keep one row for each wave.
	/// </summary>
	public const int countWaves = 30;
	private const int mountNumberPrefab = 4;
	/// <summary>
	/// The two bounds are symmetric around zero (-0.03 to 0.03) and are copied unchanged into
	/// levelData.
	/// </summary>
	private const float minRandVelosity = -0.03f;
	private const float maxRandVelosity = 0.03f;
	
	/// <summary>
	/// The four lists for route 0, passed together to fillPath as route 0's alternatives. Their
	/// lengths need not match: the first three hold 34 values each and the fourth holds 38.
	/// </summary>
	private int[] iPoints0Path1 =
		new int[]
		{
			-50, 53, 11, 53, 129, 62, 336, 65, 504, 65, 664, 83, 796, 186, 848, 296, 813, 408, 673, 438, 500, 360,
			396, 325, 255, 386, 186, 518, 182, 629, 183, 746, 183, 810
		};
	private int[] iPoints0Path2 =
		new int[]
		{
			-50, 79, 14, 79, 138, 86, 331, 95, 502, 91, 659, 117, 772, 209, 811, 308, 792, 392, 673, 413, 519, 342,
			400, 297, 226, 365, 158, 512, 145, 634, 154, 745, 154, 810
		};
	private int[] iPoints0Path3 =
		new int[]
		{
			-50, 41, 14, 41, 135, 49, 345, 55, 512, 61, 670, 106, 765, 207, 791, 318, 768, 394, 668, 456, 500, 390,
			397, 350, 277, 403, 217, 511, 199, 627, 206, 750, 206, 820
		};
	private int[] iPoints0Path4 =
		new int[]
		{
			-50, 38, 16, 38, 133, 49, 333, 78, 505, 102, 652, 130, 754, 230, 772, 340, 731, 399, 647, 429, 529, 416,
			443, 365, 367, 326, 260, 320, 200, 399, 164, 525, 160, 627, 167, 754, 167, 824
		};
	
	/// <summary>
	/// Route 1's four alternatives, passed to fillPath with index 1.
	/// </summary>
	private int[] iPoints1Path1 = 
		new int[]
		{
			-44, 10, 6, 60, 43, 80, 111, 83, 176, 69, 247, 53, 334, 50, 445, 67, 519, 104, 574, 167, 602, 247, 600, 
			327, 569, 413, 525, 494, 508, 578, 504, 662, 496, 731, 492, 759, 492, 850
		};
	
	private int[] iPoints1Path2 = 
		new int[]
		{
			-42, 31, 8, 81, 40, 98, 111, 98, 181, 84, 252, 71, 333, 66, 444, 83, 512, 116, 560, 175, 587, 251, 584, 
			324, 553, 403, 513, 486, 493, 573, 486, 660, 486, 726, 482, 757, 482, 827
		};
	
	private int[] iPoints1Path3 = 
		new int[]
		{
			-42, 56, 8, 106, 36, 117, 109, 114, 181, 98, 253, 83, 332, 81, 438, 98, 502, 132, 549, 187, 568, 252, 569, 
			323, 543, 396, 502, 473, 475, 570, 471, 661, 471, 723, 477, 755, 477, 825
		};
	
	private int[] iPoints1Path4 = 
		new int[]
		{
			-43, 24, 7, 74, 40, 92, 105, 104, 177, 103, 251, 88, 331, 78, 389, 77, 456, 85, 513, 107, 570, 166, 599, 244, 
			587, 323, 563, 397, 527, 457, 486, 522, 470, 566, 465, 634, 472, 687, 479, 755, 479, 825
		};
	

	/// <summary>
	/// Route 2's four alternatives, passed to fillPath with index 2.
	/// </summary>
	private int[] iPoints2Path1 = 
		new int[]
		{
			1069, -24, 1019, 26, 978, 43, 905, 47, 827, 33, 735, 30, 656, 52, 593, 90, 557, 159, 563, 238, 564, 341, 
			542, 398, 509, 457, 473, 547, 458, 621, 472, 680, 476, 735, 478, 759, 478, 850
		};
	
	private int[] iPoints2Path2 = 
		new int[]
		{
			1067, -6, 1017, 44, 978, 62, 906, 60, 827, 50, 743, 45, 664, 67, 605, 100, 574, 167, 578, 238, 580, 345, 
			553, 407, 520, 467, 490, 553, 474, 626, 484, 677, 489, 735, 493, 759, 493, 850
		};
	
	private int[] iPoints2Path3 = 
		new int[]
		{
			1068, 7, 1018, 57, 975, 75, 907, 74, 826, 64, 750, 57, 668, 79, 618, 109, 587, 172, 595, 240, 596, 349, 566, 416, 
			535, 476, 503, 558, 492, 628, 495, 677, 498, 733, 495, 757, 495, 827 
		};
	
	private int[] iPoints2Path4 = 
		new int[]
		{
			1066, -24, 1016, 26, 977, 42, 908, 51, 835, 50, 750, 48, 671, 73, 615, 109, 588, 171, 583, 239, 575, 339, 545, 
			401, 511, 454, 474, 540, 471, 620, 482, 675, 496, 758, 496, 828
		};
	
	/// <summary>
	/// Route 3's four alternatives, passed to fillPath with index 3.
	/// </summary>
	private int[] iPoints3Path1 = 
		new int[]
		{
			483, 820, 483, 760, 481, 695, 463, 611, 477, 541, 507, 469, 545, 395, 566, 311, 558, 207, 508, 127, 417, 88, 
			309, 78, 206, 83, 114, 93, 50, 97, 11, 84, -39, 34
		};
	
	private int[] iPoints3Path2 = 
		new int[]
		{
			490, 823, 490, 763, 483, 709, 475, 636, 491, 547, 528, 446, 571, 366, 571, 249, 551, 156, 480, 97, 380, 66, 
			278, 69, 155, 84, 61, 91, 10, 63, -40, 13
		};
	
	private int[] iPoints3Path3 = 
		new int[]
		{
			480, 821, 480, 761, 490, 699, 489, 634, 504, 550, 541, 455, 583, 371, 584, 248, 564, 150, 487, 85, 382, 52, 
			278, 54, 154, 70, 66, 76, 12, 44, -38, -6
		};
	
	private int[] iPoints3Path4 = 
		new int[]
		{
			475, 821, 475, 761, 478, 704, 478, 631, 481, 547, 522, 440, 561, 370, 583, 282, 590, 197, 555, 132, 498, 85, 
			402, 51, 291, 57, 174, 72, 88, 78, 8, 54, -42, 4 
		};
	
	/// <summary>
	/// Route 4's four alternatives, passed to fillPath with index 4, the last route that
	/// CountPathLevel allows.
	/// </summary>
	private int[] iPoints4Path1 = 
		new int[]
		{
			478, 820, 478, 759, 477, 697, 461, 618, 475, 529, 516, 448, 558, 374, 565, 261, 561, 164, 602, 
			96, 665, 60, 754, 45, 841, 43, 928, 48, 1020, 27, 1070, -23
		};
	
	private int[] iPoints4Path2 = 
		new int[]
		{
			489, 820, 489, 760, 489, 699, 474, 620, 487, 534, 529, 455, 570, 379, 578, 262, 571, 169, 609, 106, 671, 71, 
			756, 53, 842, 53, 931, 59, 1017, 42, 1067, -8
		};
	
	private int[] iPoints4Path3 = 
		new int[]
		{
			500, 820, 500, 760, 499, 699, 487, 624, 498, 541, 542, 463, 583, 384, 590, 265, 584, 174, 620, 118, 674, 81, 
			759, 62, 840, 63, 932, 69, 1017, 57, 1067, 7
		};
	
	private int[] iPoints4Path4 = 
		new int[]
		{
			477, 821, 477, 761, 485, 700, 474, 619, 480, 529, 521, 449, 558, 380, 577, 315, 597, 267, 588, 180, 618, 118, 678, 
			82, 758, 54, 841, 45, 929, 51, 1016, 29, 1066, -21
		};
	/// <summary>
	/// Filled in InitData and handed to levelData by reference.
	/// </summary>
	private int[] IsTowers;
	
	/// <summary>
	/// Builds every table that InitLevelData later hands over. Each call allocates new arrays, so a
	/// second call leaves arrays already given to an earlier LevelData untouched.
	/// </summary>
	private void InitData()
	{
		// Every one of the 30 slots is assigned below. A slot that was skipped would keep the
		// float default of 0.
		this.MONEY_UNIT_COEFFICIENT = new float[MAX_COUNT_UNITS];
		this.MONEY_UNIT_COEFFICIENT[0]=1.0f;
		this.MONEY_UNIT_COEFFICIENT[1]=1.0f;
		this.MONEY_UNIT_COEFFICIENT[2]=1.0f;
		this.MONEY_UNIT_COEFFICIENT[3]=2.8f;
		this.MONEY_UNIT_COEFFICIENT[4]=2.8f;
		this.MONEY_UNIT_COEFFICIENT[5]=2.4f;
		this.MONEY_UNIT_COEFFICIENT[6]=2.4f;
		this.MONEY_UNIT_COEFFICIENT[7]=2.4f;
		this.MONEY_UNIT_COEFFICIENT[8]=2.4f;
		this.MONEY_UNIT_COEFFICIENT[9]=2.8f;
		this.MONEY_UNIT_COEFFICIENT[10]=2.8f;
		this.MONEY_UNIT_COEFFICIENT[11]=2.8f;
		this.MONEY_UNIT_COEFFICIENT[12]=2.8f;
		this.MONEY_UNIT_COEFFICIENT[13]=2.8f;
		this.MONEY_UNIT_COEFFICIENT[14]=2.8f;
		this.MONEY_UNIT_COEFFICIENT[15]=2.8f;
		// Slots 25 and 26 are set out of order, among 15 to 17. Taken together, the assignments
		// still cover 0 through 29 exactly once.
		this.MONEY_UNIT_COEFFICIENT[25]=3.3f;
		this.MONEY_UNIT_COEFFICIENT[16]=3.3f;
		this.MONEY_UNIT_COEFFICIENT[26]=3.3f;
		this.MONEY_UNIT_COEFFICIENT[17]=1.5f;
		this.MONEY_UNIT_COEFFICIENT[18]=1.5f;
		this.MONEY_UNIT_COEFFICIENT[19]=1.5f;
		this.MONEY_UNIT_COEFFICIENT[20]=1.5f;
		this.MONEY_UNIT_COEFFICIENT[21]=1.5f;
		this.MONEY_UNIT_COEFFICIENT[22]=2.0f;
		this.MONEY_UNIT_COEFFICIENT[23]=2.0f;
		this.MONEY_UNIT_COEFFICIENT[24]=2.0f;
		this.MONEY_UNIT_COEFFICIENT[27]=2.0f;
		this.MONEY_UNIT_COEFFICIENT[28]=2.0f;
		this.MONEY_UNIT_COEFFICIENT[29]=2.0f;
		// Uses the same out-of-order slot pattern as the money table. Slot 27 holds the largest
		// value (8.0), and slots 0 to 2 and 17 hold 1.0.
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float[MAX_COUNT_UNITS];
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[0]=1.0f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[1]=1.0f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[2]=1.0f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[3]=2.1f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[4]=2.1f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[5]=2.5f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[6]=2.5f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[7]=2.8f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[8]=2.8f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[9]=2.9f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[10]=2.9f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[11]=3.3f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[12]=3.3f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[13]=3.4f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[14]=3.4f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[15]=3.4f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[25]=3.4f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[16]=3.4f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[26]=3.4f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[17]=1.0f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[18]=1.5f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[19]=2.0f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[20]=1.9f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[21]=4.0f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[22]=5.2f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[23]=5.2f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[24]=6.2f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[27]=8.0f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[28]=3.2f;
		this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[29]=3.1f;
		 
		// All eight slots get the same value, 4.
		this.IsTowers =new int[MAX_COUNT_TOWERS];
		this.IsTowers[0]=4;
		this.IsTowers[1]=4;
		this.IsTowers[2]=4;
		this.IsTowers[3]=4;
		this.IsTowers[4]=4;
		this.IsTowers[5]=4;
		this.IsTowers[6]=4;
		this.IsTowers[7]=4;
		
		// Sized by CountPathLevel, so there is one wave definition for each route, indexed 0 to 4.
		// The WAVES lists have 8, 17, 17, 17 and 13 entries for routes 0 to 4.
		this.arrayWaves=new LevelData.THE_WAVES[CountPathLevel];
		this.arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT=1.5f;
		this.arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT_POW=2.6f;
		this.arrayWaves[0].DIFFICULTY_INTERVAL_COEFFICIENT_POW=2.0f;
		this.arrayWaves[0].START_COUNT=13;
		this.arrayWaves[0].START_INTERVAL=20;
		// Each entry is a comma-separated list of numbers, some followed by a number in
		// parentheses. LevelData receives these strings as written.
		this.arrayWaves[0].WAVES=new string[8];
		this.arrayWaves[0].WAVES[0]="18";
		this.arrayWaves[0].WAVES[1]="18";
		this.arrayWaves[0].WAVES[2]="18";
		this.arrayWaves[0].WAVES[3]="19";
		this.arrayWaves[0].WAVES[4]="19";
		this.arrayWaves[0].WAVES[5]="19";
		// Parenthesised values can be fractional, as in 0.01 here or 0.5 in route 1's last entry.
		this.arrayWaves[0].WAVES[6]="20(1),21(0.01),21(0.01)";
		this.arrayWaves[0].WAVES[7]="21(0.01),22(0.01)";
		this.arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT=2.0f;
		this.arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT_POW=3.0f;
		this.arrayWaves[1].DIFFICULTY_INTERVAL_COEFFICIENT_POW=2.0f;
		this.arrayWaves[1].START_COUNT=20;
		this.arrayWaves[1].START_INTERVAL=20;
		this.arrayWaves[1].WAVES=new string[17];
		this.arrayWaves[1].WAVES[0]="1,2(2)";
		this.arrayWaves[1].WAVES[1]="1(2),2";
		this.arrayWaves[1].WAVES[2]="4,3,5";
		this.arrayWaves[1].WAVES[3]="5,6(1)";
		this.arrayWaves[1].WAVES[4]="4,7,8";
		this.arrayWaves[1].WAVES[5]="6";
		this.arrayWaves[1].WAVES[6]="5,9,10";
		this.arrayWaves[1].WAVES[7]="8";
		this.arrayWaves[1].WAVES[8]="12";
		this.arrayWaves[1].WAVES[9]="13,14(1)";
		this.arrayWaves[1].WAVES[10]="14";
		this.arrayWaves[1].WAVES[11]="13,15,16(1)";
		this.arrayWaves[1].WAVES[12]="16(1),14,15";
		this.arrayWaves[1].WAVES[13]="15,17";
		this.arrayWaves[1].WAVES[14]="17";
		this.arrayWaves[1].WAVES[15]="15(1),16";
		this.arrayWaves[1].WAVES[16]="26(0.5)";
		this.arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT=2.0f;
		this.arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT_POW=3.0f;
		this.arrayWaves[2].DIFFICULTY_INTERVAL_COEFFICIENT_POW=2.0f;
		this.arrayWaves[2].START_COUNT=22;
		this.arrayWaves[2].START_INTERVAL=15;
		this.arrayWaves[2].WAVES=new string[17];
		this.arrayWaves[2].WAVES[0]="4(2),2(1),1(1)";
		this.arrayWaves[2].WAVES[1]="5";
		this.arrayWaves[2].WAVES[2]="7";
		this.arrayWaves[2].WAVES[3]="6(1.5)";
		this.arrayWaves[2].WAVES[4]="8";
		this.arrayWaves[2].WAVES[5]="7,8";
		this.arrayWaves[2].WAVES[6]="8, 7, 9, 6, 8";
		this.arrayWaves[2].WAVES[7]="11,12(1)";
		this.arrayWaves[2].WAVES[8]="12";
		this.arrayWaves[2].WAVES[9]="12,13(1)";
		this.arrayWaves[2].WAVES[10]="14";
		this.arrayWaves[2].WAVES[11]="13,14(1)";
		this.arrayWaves[2].WAVES[12]="15,16(1)";
		this.arrayWaves[2].WAVES[13]="16,17(1)";
		this.arrayWaves[2].WAVES[14]="14,15,17";
		this.arrayWaves[2].WAVES[15]="17,26,27";
		this.arrayWaves[2].WAVES[16]="29";
		this.arrayWaves[3].DIFFICULTY_COUNT_COEFFICIENT=2.0f;
		this.arrayWaves[3].DIFFICULTY_COUNT_COEFFICIENT_POW=3.0f;
		this.arrayWaves[3].DIFFICULTY_INTERVAL_COEFFICIENT_POW=2.0f;
		// Routes 3 and 4 start at a count of 60, against 13 for route 0 and 20 and 22 for routes 1
		// and 2.
		this.arrayWaves[3].START_COUNT=60;
		this.arrayWaves[3].START_INTERVAL=15;
		this.arrayWaves[3].WAVES=new string[17];
		this.arrayWaves[3].WAVES[0]="4";
		this.arrayWaves[3].WAVES[1]="5,6";
		this.arrayWaves[3].WAVES[2]="7,8";
		this.arrayWaves[3].WAVES[3]="8";
		this.arrayWaves[3].WAVES[4]="9,11";
		this.arrayWaves[3].WAVES[5]="5(1),6(1)";
		this.arrayWaves[3].WAVES[6]="13";
		this.arrayWaves[3].WAVES[7]="10,13";
		this.arrayWaves[3].WAVES[8]="14(1),13";
		this.arrayWaves[3].WAVES[9]="14,15(1)";
		this.arrayWaves[3].WAVES[10]="15";
		this.arrayWaves[3].WAVES[11]="15,16(1)";
		this.arrayWaves[3].WAVES[12]="14,15";
		this.arrayWaves[3].WAVES[13]="16,17";
		this.arrayWaves[3].WAVES[14]="15";
		this.arrayWaves[3].WAVES[15]="26";
		this.arrayWaves[3].WAVES[16]="15";
		this.arrayWaves[4].DIFFICULTY_COUNT_COEFFICIENT=2.0f;
		this.arrayWaves[4].DIFFICULTY_COUNT_COEFFICIENT_POW=3.0f;
		this.arrayWaves[4].DIFFICULTY_INTERVAL_COEFFICIENT_POW=2.0f;
		this.arrayWaves[4].START_COUNT=60;
		this.arrayWaves[4].START_INTERVAL=15;
		this.arrayWaves[4].WAVES=new string[13];
		this.arrayWaves[4].WAVES[0]="4";
		this.arrayWaves[4].WAVES[1]="7,5";
		this.arrayWaves[4].WAVES[2]="8,7,5";
		this.arrayWaves[4].WAVES[3]="9";
		this.arrayWaves[4].WAVES[4]="9,8,10";
		this.arrayWaves[4].WAVES[5]="11(1),10";
		this.arrayWaves[4].WAVES[6]="12(1),11";
		this.arrayWaves[4].WAVES[7]="11,12,13,14";
		this.arrayWaves[4].WAVES[8]="13,14";
		this.arrayWaves[4].WAVES[9]="14,15";
		this.arrayWaves[4].WAVES[10]="15";
		this.arrayWaves[4].WAVES[11]="17(1),16(1)";
		this.arrayWaves[4].WAVES[12]="25,28";
		
		// One row per wave (30) and one column per route (5), so 150 cells, all assigned below. A
		// 1 marks a route used in that wave. Every row currently has at least one 1.
		this.THE_WAVES_PATH= new int[countWaves,CountPathLevel];
		
		// Column 0 is enabled only for waves 4, 8, 12, 16, 18, 22, 26 and 28.
		THE_WAVES_PATH[0,0]=0;
		THE_WAVES_PATH[1,0]=0;
		THE_WAVES_PATH[2,0]=0;
		THE_WAVES_PATH[3,0]=0;
		THE_WAVES_PATH[4,0]=1;
		THE_WAVES_PATH[5,0]=0;
		THE_WAVES_PATH[6,0]=0;
		THE_WAVES_PATH[7,0]=0;
		THE_WAVES_PATH[8,0]=1;
		THE_WAVES_PATH[9,0]=0;
		THE_WAVES_PATH[10,0]=0;
		THE_WAVES_PATH[11,0]=0;
		THE_WAVES_PATH[12,0]=1;
		THE_WAVES_PATH[13,0]=0;
		THE_WAVES_PATH[14,0]=0;
		THE_WAVES_PATH[15,0]=0;
		THE_WAVES_PATH[16,0]=1;
		THE_WAVES_PATH[17,0]=0;
		THE_WAVES_PATH[18,0]=1;
		THE_WAVES_PATH[19,0]=0;
		THE_WAVES_PATH[20,0]=0;
		THE_WAVES_PATH[21,0]=0;
		THE_WAVES_PATH[22,0]=1;
		THE_WAVES_PATH[23,0]=0;
		THE_WAVES_PATH[24,0]=0;
		THE_WAVES_PATH[25,0]=0;
		THE_WAVES_PATH[26,0]=1;
		THE_WAVES_PATH[27,0]=0;
		THE_WAVES_PATH[28,0]=1;
		THE_WAVES_PATH[29,0]=0;
		
		// Read a row across all columns: wave 0 has a 1 only in column 1, so it uses route 1
		// alone. Wave 8 has 1s in columns 0 to 3 and a 0 in column 4, so it uses four routes.
		THE_WAVES_PATH[0,1]=1;
		THE_WAVES_PATH[1,1]=0;
		THE_WAVES_PATH[2,1]=1;
		THE_WAVES_PATH[3,1]=0;
		THE_WAVES_PATH[4,1]=1;
		THE_WAVES_PATH[5,1]=0;
		THE_WAVES_PATH[6,1]=1;
		THE_WAVES_PATH[7,1]=0;
		THE_WAVES_PATH[8,1]=1;
		THE_WAVES_PATH[9,1]=0;
		THE_WAVES_PATH[10,1]=1;
		THE_WAVES_PATH[11,1]=1;
		THE_WAVES_PATH[12,1]=1;
		THE_WAVES_PATH[13,1]=0;
		THE_WAVES_PATH[14,1]=1;
		THE_WAVES_PATH[15,1]=0;
		THE_WAVES_PATH[16,1]=1;
		THE_WAVES_PATH[17,1]=0;
		THE_WAVES_PATH[18,1]=1;
		THE_WAVES_PATH[19,1]=0;
		THE_WAVES_PATH[20,1]=1;
		THE_WAVES_PATH[21,1]=0;
		THE_WAVES_PATH[22,1]=1;
		THE_WAVES_PATH[23,1]=0;
		THE_WAVES_PATH[24,1]=1;
		THE_WAVES_PATH[25,1]=1;
		THE_WAVES_PATH[26,1]=1;
		THE_WAVES_PATH[27,1]=0;
		THE_WAVES_PATH[28,1]=1;
		THE_WAVES_PATH[29,1]=0;
		
		THE_WAVES_PATH[0,2]=0;
		THE_WAVES_PATH[1,2]=1;
		THE_WAVES_PATH[2,2]=0;
		THE_WAVES_PATH[3,2]=1;
		THE_WAVES_PATH[4,2]=0;
		THE_WAVES_PATH[5,2]=1;
		THE_WAVES_PATH[6,2]=0;
		THE_WAVES_PATH[7,2]=1;
		THE_WAVES_PATH[8,2]=1;
		THE_WAVES_PATH[9,2]=1;
		THE_WAVES_PATH[10,2]=0;
		THE_WAVES_PATH[11,2]=1;
		THE_WAVES_PATH[12,2]=0;
		THE_WAVES_PATH[13,2]=1;
		THE_WAVES_PATH[14,2]=0;
		THE_WAVES_PATH[15,2]=1;
		THE_WAVES_PATH[16,2]=0;
		THE_WAVES_PATH[17,2]=1;
		THE_WAVES_PATH[18,2]=0;
		THE_WAVES_PATH[19,2]=1;
		THE_WAVES_PATH[20,2]=1;
		THE_WAVES_PATH[21,2]=1;
		THE_WAVES_PATH[22,2]=0;
		THE_WAVES_PATH[23,2]=1;
		THE_WAVES_PATH[24,2]=0;
		THE_WAVES_PATH[25,2]=1;
		THE_WAVES_PATH[26,2]=0;
		THE_WAVES_PATH[27,2]=1;
		THE_WAVES_PATH[28,2]=0;
		THE_WAVES_PATH[29,2]=1;
		
		THE_WAVES_PATH[0,3]=0;
		THE_WAVES_PATH[1,3]=0;
		THE_WAVES_PATH[2,3]=1;
		THE_WAVES_PATH[3,3]=0;
		THE_WAVES_PATH[4,3]=1;
		THE_WAVES_PATH[5,3]=1;
		THE_WAVES_PATH[6,3]=1;
		THE_WAVES_PATH[7,3]=0;
		THE_WAVES_PATH[8,3]=1;
		THE_WAVES_PATH[9,3]=1;
		THE_WAVES_PATH[10,3]=0;
		THE_WAVES_PATH[11,3]=1;
		THE_WAVES_PATH[12,3]=1;
		THE_WAVES_PATH[13,3]=0;
		THE_WAVES_PATH[14,3]=1;
		THE_WAVES_PATH[15,3]=1;
		THE_WAVES_PATH[16,3]=0;
		THE_WAVES_PATH[17,3]=1;
		THE_WAVES_PATH[18,3]=1;
		THE_WAVES_PATH[19,3]=0;
		THE_WAVES_PATH[20,3]=1;
		THE_WAVES_PATH[21,3]=0;
		THE_WAVES_PATH[22,3]=0;
		THE_WAVES_PATH[23,3]=1;
		THE_WAVES_PATH[24,3]=1;
		THE_WAVES_PATH[25,3]=0;
		THE_WAVES_PATH[26,3]=0;
		THE_WAVES_PATH[27,3]=1;
		THE_WAVES_PATH[28,3]=1;
		THE_WAVES_PATH[29,3]=0;
		
		// Column 4 is set for 13 of the 30 waves, mostly the odd-numbered ones.
		THE_WAVES_PATH[0,4]=0;
		THE_WAVES_PATH[1,4]=0;
		THE_WAVES_PATH[2,4]=0;
		THE_WAVES_PATH[3,4]=1;
		THE_WAVES_PATH[4,4]=0;
		THE_WAVES_PATH[5,4]=1;
		THE_WAVES_PATH[6,4]=0;
		THE_WAVES_PATH[7,4]=1;
		THE_WAVES_PATH[8,4]=0;
		THE_WAVES_PATH[9,4]=1;
		THE_WAVES_PATH[10,4]=0;
		THE_WAVES_PATH[11,4]=1;
		THE_WAVES_PATH[12,4]=0;
		THE_WAVES_PATH[13,4]=1;
		THE_WAVES_PATH[14,4]=0;
		THE_WAVES_PATH[15,4]=1;
		THE_WAVES_PATH[16,4]=0;
		THE_WAVES_PATH[17,4]=1;
		THE_WAVES_PATH[18,4]=0;
		THE_WAVES_PATH[19,4]=1;
		THE_WAVES_PATH[20,4]=0;
		THE_WAVES_PATH[21,4]=0;
		THE_WAVES_PATH[22,4]=1;
		THE_WAVES_PATH[23,4]=1;
		THE_WAVES_PATH[24,4]=0;
		THE_WAVES_PATH[25,4]=0;
		THE_WAVES_PATH[26,4]=0;
		THE_WAVES_PATH[27,4]=1;
		THE_WAVES_PATH[28,4]=0;
		THE_WAVES_PATH[29,4]=1;
	}
	
	/// <summary>
	/// Both fields are allocated only in InitData, so they stay null until InitLevelData has run.
	/// </summary>
	private LevelData.THE_WAVES[] arrayWaves;
	private int[,] THE_WAVES_PATH;
	
	
	/// <summary>
	/// Fills levelData in a fixed order. InitData runs first, the scalars are copied,
	/// InitAlternativePath sets up the routes, and then the wave tables are attached and processed.
	/// </summary>
	public void InitLevelData(LevelData levelData)
	{
		// Must come first, because every table read below is null until InitData allocates it.
		this.InitData();
		
		// Writes into levelData's own array, which must already exist with at least
		// MAX_COUNT_UNITS slots. Otherwise the copy throws.
		for(int i=0;i<MAX_COUNT_UNITS;i++)
		{
			levelData.MONEY_UNIT_COEFFICIENT[i]=this.MONEY_UNIT_COEFFICIENT[i];
		}
		
		levelData.gameGlobalTimeMax=gameGlobalTimeMax;
		levelData.StartCash= StartCash;
		levelData.Health= Health;
		
		
		levelData.Achievement_ID_EASY=Achievement_ID_EASY;
		levelData.Achievement_ID_MEDIUM=Achievement_ID_MEDIUM;
		levelData.Achievement_ID_HARD=Achievement_ID_HARD;
		
		levelData.Leaderboards_ID_EASY=Leaderboards_ID_EASY;
		levelData.Leaderboards_ID_HARD=Leaderboards_ID_HARD;
		levelData.Leaderboards_ID_MEDIUM=Leaderboards_ID_MEDIUM;
		 
		levelData.MapName=MapName;
		
		InitAlternativePath(levelData);
		
		// Handed over by reference, unlike the money table copied above.
		levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT=this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
		levelData.IsTowers=IsTowers;
		levelData.arrayWaves=arrayWaves;
		
		levelData.countWaves=countWaves;
		levelData.mountNumberPrefab=mountNumberPrefab;
		// Runs after InitAlternativePath has filled PathMap. SetTheWavesPath receives the grid
		// before InitPathPoints gets the wave array.
		levelData.SetTheWavesPath(this.THE_WAVES_PATH);
		levelData.InitPathPoints(arrayWaves);
		levelData.minRandVelosity=minRandVelosity;
		levelData.maxRandVelosity=maxRandVelosity;
		
		
		// A fixed value of (1, 1) for this map.
		levelData.shadowVector=new Vector2(1f,1f);
	}
	/// <summary>
	/// Sets the route count, allocates an empty PathMap with 5 × 4 = 20 slots, passes on the raw
	/// bytes of the grid asset, and fills each route from its four point lists.
	/// </summary>
	private void InitAlternativePath(LevelData levelData)
	{
		levelData.CountPathLevel=CountPathLevel;
		levelData.PathMap= new LevelData.PATH_POINTS[CountPathLevel,MAX_ALTERNATIVE_PATH];
		// TextAsset.bytes returns the asset's raw contents. If the bytesGrid field is null, this
		// line throws a NullReferenceException.
		levelData.bytesGrid = this.bytesGrid.bytes;
		
		// Only the first list of each route is checked; the other three are passed on without a
		// check. All five first lists are non-empty here, so all five routes are filled.
		if(this.iPoints0Path1!=null && this.iPoints0Path1.Length>0)
		levelData.fillPath(0,this.iPoints0Path1,this.iPoints0Path2,this.iPoints0Path3,this.iPoints0Path4);
		if(this.iPoints1Path1!=null  && this.iPoints1Path1.Length>0)
		levelData.fillPath(1,this.iPoints1Path1,this.iPoints1Path2,this.iPoints1Path3,this.iPoints1Path4);
		

		if(this.iPoints2Path1!=null && this.iPoints2Path1.Length>0)
		levelData.fillPath(2,this.iPoints2Path1,this.iPoints2Path2,this.iPoints2Path3,this.iPoints2Path4);
		if(this.iPoints3Path1!=null  && this.iPoints3Path1.Length>0)
		levelData.fillPath(3,this.iPoints3Path1,this.iPoints3Path2,this.iPoints3Path3,this.iPoints3Path4);
		if(this.iPoints4Path1!=null  && this.iPoints4Path1.Length>0)
		levelData.fillPath(4,this.iPoints4Path1,this.iPoints4Path2,this.iPoints4Path3,this.iPoints4Path4);
	}
}
