/*
 * Supplies the fixed data for one map by filling a LevelData object. InitLevelData first runs
 * InitData to build this component's arrays. It then copies or hands over those arrays, along with
 * the constants, the route point lists and the bytes of the bytesGrid asset. Three routes are set
 * up, each with its own wave list in arrayWaves and four alternative point lists. A 30 by 3 table
 * of 0/1 flags links the 30 waves to the routes. Some arrays go to LevelData by reference rather
 * than as copies, so both objects share them.
 */
using UnityEngine;

public class level17 : MonoBehaviour
{
	/// <summary>
	/// Sizes both per-unit coefficient arrays and bounds the copy loop in InitLevelData, so
	/// InitData must assign every index from 0 to 29.
	/// </summary>
	private const int MAX_COUNT_UNITS = 30;
	private const int MAX_COUNT_TOWERS = 8;
	/// <summary>
	/// Sets the second dimension of PathMap; each fillPath call below passes exactly this many
	/// point arrays for one route.
	/// </summary>
	private const int MAX_ALTERNATIVE_PATH = 4;
	
	/// <summary>
	/// Assigned in the Unity inspector; InitLevelData reads its bytes, so leaving it unassigned
	/// throws NullReferenceException there.
	/// </summary>
	public TextAsset bytesGrid;
	
	public const int gameGlobalTimeMax = 101986;
	
	private const int Health = 20;
	private const int StartCash = 9053;

	private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY";
	private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM";
	private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD";
	
	private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY";
	private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM";
	private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD";

	public const string MapName = "Level 17";
	/// <summary>
	/// Sizes arrayWaves, the columns of THE_WAVES_PATH and the rows of PathMap; the three fillPath
	/// calls cover routes 0, 1 and 2.
	/// </summary>
	public const int CountPathLevel = 3;

	/// <summary>
	/// Sets the number of rows in THE_WAVES_PATH and is copied to levelData.countWaves.
	/// </summary>
	public const int countWaves = 30;
	private const int mountNumberPrefab = 2;

	/// <summary>
	/// These arrays stay null until InitData runs; each per-unit array is indexed 0 to
	/// MAX_COUNT_UNITS - 1.
	/// </summary>
	private float[] MONEY_UNIT_COEFFICIENT;
	private float[] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
	private int[] IsTowers;
	/// <summary>
	/// Rows are waves 0 to 29 and columns are routes 0 to 2; every cell is set to either 0 or 1.
	/// </summary>
	private int[,] THE_WAVES_PATH;
	private LevelData.THE_WAVES[] arrayWaves;
	
	/// <summary>
	/// Route 0 point lists, one per alternative; the four variants differ in length and are passed
	/// to fillPath together.
	/// </summary>
	private int[] iPoints0Path1 = new int[] {119, 810, 119, 756, 129, 692, 146, 617, 162, 537, 193, 439, 236, 350, 286, 285, 347, 231, 421, 188, 501, 146, 621, 114, 754, 100, 849, 94, 935, 90, 1017, 85, 1074, 85};
	private int[] iPoints0Path2 = new int[] {97, 810, 97, 758, 108, 687, 121, 609, 147, 514, 177, 414, 221, 328, 272, 255, 330, 203, 404, 168, 495, 120, 604, 91, 672, 86, 745, 83, 838, 75, 933, 65, 1014, 63, 1074, 63};
	private int[] iPoints0Path3 = new int[] {147, 810, 147, 761, 155, 697, 169, 621, 185, 542, 203, 495, 225, 436, 260, 365, 306, 307, 361, 258, 429, 211, 507, 173, 617, 134, 707, 115, 789, 95, 878, 84, 965, 76, 1015, 80, 1074, 80};
	private int[] iPoints0Path4 = new int[] {98, 810, 98, 759, 109, 685, 123, 612, 150, 516, 186, 419, 230, 343, 279, 272, 341, 212, 425, 152, 495, 120, 594, 90, 696, 77, 765, 75, 858, 71, 941, 68, 1013, 68, 1074, 68};
	/// <summary>
	/// Route 1 point lists, passed together to fillPath with route index 1.
	/// </summary>
	private int[] iPoints1Path1 = new int[] {112, -50, 112, 10, 116, 89, 108, 189, 93, 282, 95, 369, 86, 468, 70, 566, 75, 658, 125, 715, 197, 747, 249, 756, 315, 749, 383, 748, 449, 755, 524, 760, 589, 759, 647, 751, 677, 706, 709, 660, 739, 603, 748, 538, 747, 451, 737, 385, 707, 310, 642, 249, 581, 226, 526, 216, 460, 226, 379, 252, 310, 233, 288, 168, 309, 111, 371, 87, 447, 77, 511, 76, 580, 67, 662, 66, 730, 77, 798, 88, 870, 85, 931, 72, 1010, 69, 1074, 69};
	private int[] iPoints1Path2 = new int[] {127, -50, 127, 8, 129, 90, 121, 194, 104, 285, 106, 369, 95, 471, 81, 567, 85, 654, 131, 705, 195, 733, 247, 742, 311, 734, 382, 732, 453, 743, 523, 748, 585, 746, 639, 735, 669, 694, 701, 650, 726, 596, 737, 534, 734, 451, 725, 388, 699, 318, 636, 257, 531, 227, 466, 239, 382, 266, 306, 246, 274, 167, 298, 102, 366, 75, 447, 64, 508, 62, 582, 54, 663, 55, 729, 65, 799, 75, 868, 72, 927, 57, 1010, 54, 1074, 54};
	private int[] iPoints1Path3 = new int[] {143, -50, 143, 10, 144, 91, 132, 197, 116, 287, 118, 372, 108, 477, 92, 569, 94, 649, 136, 695, 193, 719, 241, 725, 306, 721, 381, 716, 453, 730, 524, 737, 580, 734, 632, 722, 662, 687, 698, 648, 724, 590, 729, 534, 730, 453, 720, 393, 693, 326, 632, 267, 584, 239, 532, 236, 472, 251, 387, 278, 302, 260, 259, 167, 289, 94, 359, 62, 446, 54, 505, 54, 583, 52, 667, 49, 730, 60, 799, 63, 863, 64, 926, 50, 1015, 47, 1074, 47};
	private int[] iPoints1Path4 = new int[] {145, -50, 145, 11, 151, 92, 144, 201, 122, 291, 119, 372, 110, 479, 87, 571, 88, 657, 127, 710, 197, 743, 248, 750, 310, 740, 378, 737, 450, 739, 521, 740, 579, 734, 630, 717, 666, 684, 695, 647, 729, 584, 753, 538, 749, 451, 735, 389, 702, 323, 643, 261, 585, 227, 522, 214, 462, 221, 388, 255, 310, 252, 255, 170, 288, 96, 352, 56, 444, 52, 513, 61, 586, 66, 667, 68, 736, 77, 801, 85, 866, 79, 933, 64, 1017, 50, 1074, 50};
	/// <summary>
	/// Route 2 point lists, passed together to fillPath with route index 2.
	/// </summary>
	private int[] iPoints2Path1 = new int[] {944, 820, 944, 762, 940, 698, 954, 606, 978, 516, 982, 445, 975, 383, 947, 327, 913, 253, 894, 179, 862, 113, 815, 72, 747, 50, 674, 45, 578, 45, 467, 46, 376, 49, 308, 75, 259, 127, 255, 215, 290, 261, 349, 284, 402, 282, 464, 262, 532, 242, 607, 258, 666, 306, 707, 376, 723, 469, 722, 542, 716, 591, 679, 666, 623, 710, 540, 729, 456, 720, 355, 711, 269, 723, 170, 703, 120, 646, 103, 558, 121, 455, 122, 362, 128, 264, 152, 158, 150, 61, 142, 7, 142, -50};
	private int[] iPoints2Path2 = new int[] {931, 820, 931, 760, 925, 699, 940, 603, 968, 514, 970, 444, 963, 386, 939, 334, 902, 261, 881, 185, 849, 123, 809, 87, 744, 67, 673, 59, 581, 61, 468, 60, 381, 66, 317, 89, 272, 136, 270, 211, 299, 249, 346, 270, 397, 269, 461, 247, 535, 226, 614, 245, 676, 296, 718, 370, 740, 466, 737, 545, 731, 592, 691, 675, 631, 724, 545, 745, 458, 736, 356, 727, 269, 736, 166, 718, 105, 656, 91, 554, 102, 454, 107, 362, 115, 263, 138, 158, 137, 63, 130, 9, 130, -50};
	private int[] iPoints2Path3 = new int[] {916, 820, 916, 761, 913, 699, 932, 604, 958, 512, 961, 447, 952, 393, 931, 345, 893, 270, 869, 193, 841, 132, 802, 98, 745, 79, 677, 69, 586, 71, 466, 73, 389, 79, 322, 100, 285, 140, 282, 208, 304, 239, 346, 259, 393, 259, 456, 236, 535, 215, 617, 236, 682, 288, 727, 363, 750, 465, 748, 548, 743, 596, 701, 682, 644, 734, 553, 758, 460, 749, 358, 742, 269, 752, 157, 731, 90, 663, 77, 555, 87, 454, 92, 362, 99, 262, 120, 157, 122, 62, 113, 11, 113, -50};
	private int[] iPoints2Path4 = new int[] {907, 820, 907, 758, 917, 700, 937, 605, 958, 512, 949, 446, 943, 396, 927, 353, 889, 277, 861, 200, 834, 140, 798, 111, 751, 90, 683, 72, 593, 68, 524, 59, 444, 50, 380, 62, 323, 89, 278, 129, 265, 203, 289, 247, 348, 270, 404, 268, 456, 242, 530, 219, 613, 241, 671, 295, 711, 366, 731, 462, 731, 540, 729, 589, 695, 669, 651, 737, 588, 761, 509, 759, 446, 737, 360, 720, 281, 720, 196, 712, 131, 670, 90, 615, 73, 538, 83, 459, 89, 363, 97, 281, 119, 214, 138, 143, 149, 68, 145, 11, 145, -50};
	
	/// <summary>
	/// Creates new arrays on every call, so running it again replaces the fields rather than
	/// changing arrays already handed to a LevelData.
	/// </summary>
	void InitData()
	{
		MONEY_UNIT_COEFFICIENT = new float[ MAX_COUNT_UNITS ];
		// type 1
		MONEY_UNIT_COEFFICIENT[ 0 ] = 1f;
		// All 30 slots get a value. Indexes 25 and 26 sit under type 5 and type 6 rather than in
		// sequence, so scan the whole block when changing a type.
		MONEY_UNIT_COEFFICIENT[ 1 ] = 1f;
		MONEY_UNIT_COEFFICIENT[ 2 ] = 1f;

		// type 2
		MONEY_UNIT_COEFFICIENT[ 3 ] = 3f;
		MONEY_UNIT_COEFFICIENT[ 4 ] = 3f;

		// type 3
		MONEY_UNIT_COEFFICIENT[ 5 ] = 2.3f;
		MONEY_UNIT_COEFFICIENT[ 6 ] = 2.3f;
		MONEY_UNIT_COEFFICIENT[ 7 ] = 2.3f;
		MONEY_UNIT_COEFFICIENT[ 8 ] = 2.3f;

		// type 4
		MONEY_UNIT_COEFFICIENT[ 9 ] = 2.8f;
		MONEY_UNIT_COEFFICIENT[ 10 ] = 2.8f;
		MONEY_UNIT_COEFFICIENT[ 11 ] = 2.8f;
		MONEY_UNIT_COEFFICIENT[ 12 ] = 2.8f;
		MONEY_UNIT_COEFFICIENT[ 13 ] = 2.8f;
		MONEY_UNIT_COEFFICIENT[ 14 ] = 2.8f;

		// type 5
		MONEY_UNIT_COEFFICIENT[ 15 ] = 3f;
		MONEY_UNIT_COEFFICIENT[ 25 ] = 3.5f;

		// type 6
		MONEY_UNIT_COEFFICIENT[ 16 ] = 2.9f;
		MONEY_UNIT_COEFFICIENT[ 26 ] = 3.5f;

		// type 7
		MONEY_UNIT_COEFFICIENT[ 17 ] = 1.5f;
		MONEY_UNIT_COEFFICIENT[ 18 ] = 1.5f;
		MONEY_UNIT_COEFFICIENT[ 19 ] = 1.5f;
		MONEY_UNIT_COEFFICIENT[ 20 ] = 1.5f;
		MONEY_UNIT_COEFFICIENT[ 21 ] = 1.5f;

		// type 8
		MONEY_UNIT_COEFFICIENT[ 22 ] = 2f;
		MONEY_UNIT_COEFFICIENT[ 23 ] = 2f;
		MONEY_UNIT_COEFFICIENT[ 24 ] = 2f;
		MONEY_UNIT_COEFFICIENT[ 27 ] = 2f;
		MONEY_UNIT_COEFFICIENT[ 28 ] = 2f;
		MONEY_UNIT_COEFFICIENT[ 29 ] = 2f;
		
		// DIFFICULTY_UNIT_HEALTH_COEFFICIENT
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float[ MAX_COUNT_UNITS ];
		// This array also covers indexes 0 to 29 in full, with 25 and 26 placed beside 15 and 16.
		// Unlike the money array, InitLevelData hands this array itself to LevelData.
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 0 ] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 1 ] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 2 ] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 3 ] = 2.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 4 ] = 2.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 5 ] = 2.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 6 ] = 2.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 7 ] = 2.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 8 ] = 2.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 9 ] = 3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 10 ] = 3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 11 ] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 12 ] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 13 ] = 3.45f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 14 ] = 3.45f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 15 ] = 3.4f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 25 ] = 3.35f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 16 ] = 3.4f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 26 ] = 3.35f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 17 ] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 18 ] = 1.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 19 ] = 2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 20 ] = 1.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 21 ] = 4f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 22 ] = 6.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 23 ] = 8.3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 24 ] = 8.3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 27 ] = 8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 28 ] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[ 29 ] = 3.1f;
		
		// IsTowers
		IsTowers = new int[ MAX_COUNT_TOWERS ];
		// All eight entries hold the same value, 4.
		IsTowers[ 0 ] = 4;
		IsTowers[ 1 ] = 4;
		IsTowers[ 2 ] = 4;
		IsTowers[ 3 ] = 4;
		IsTowers[ 4 ] = 4;
		IsTowers[ 5 ] = 4;
		IsTowers[ 6 ] = 4;
		IsTowers[ 7 ] = 4;
		
		// 3 Path
		arrayWaves = new LevelData.THE_WAVES[ CountPathLevel ];
		// Elements are written field by field without new, one block per route index 0 to 2. Route
		// 0 gets 9 WAVES strings, and routes 1 and 2 get 21 each.
		arrayWaves[ 0 ].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
		arrayWaves[ 0 ].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.3f;
		arrayWaves[ 0 ].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[ 0 ].START_COUNT = 20;
		arrayWaves[ 0 ].START_INTERVAL = 23;
						
		// Each string is one wave made of comma-separated entries: a number with an optional
		// number in brackets. This class only stores the strings and never reads them.
		arrayWaves[ 0 ].WAVES = new string[] {
			"18",
			"19(2)",
			"18,19",
			"19(2),20(1)",
			"21(0.01),21(0.01),18",
			"21(3)",
			"18,21",
			"20(2)",
			"21(1.4),22(0.01)",
		};
		
		arrayWaves[ 1 ].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
		arrayWaves[ 1 ].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.65f;
		arrayWaves[ 1 ].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.1f;
		arrayWaves[ 1 ].START_COUNT = 30;
		arrayWaves[ 1 ].START_INTERVAL = 3;
	
		// The last entry is one string built with +, holding 20 entries. The trailing 5, 10, 15
		// comments are running counts of those entries.
		arrayWaves[ 1 ].WAVES = new string[] {
			"1(1),2(1),3(1)",
			"4",
			"4(1),5(1)",
			"10(1),5(1),6(1)",
			"6(1),7(1)",
			"7,8",
			"6",
			"8,9,10(1)",
			"11,10",
			"8,9,10",
			"12(1.5)",
			"10,11",
			"11,12(1),13(2)",
			"13(1),14(1)",
			"14",
			"14,15",
			"16(1),14,15(1)",
			"17(1),16(1)",
			"17(1),26",
			"15(1),26,27",
			"27(0.01),26(0.01),17(0.01),16(0.01),15(0.01)" + // 5
			",27(0.01),26(0.01),17(0.01),16(0.01),15(0.01)" + // 10
			",27(0.01),26(0.01),17(0.01),16(0.01),15(0.01)" + // 15
			",27(0.01),26(0.01),17(0.01),16(0.01),15(0.01)",
		};

		// Uses the same three coefficients and START_COUNT as route 1 but a START_INTERVAL of 8
		// instead of 3. Its twentieth string joins 19 entries.
		arrayWaves[ 2 ].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
		arrayWaves[ 2 ].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.65f;
		arrayWaves[ 2 ].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.1f;
		arrayWaves[ 2 ].START_COUNT = 30;
		arrayWaves[ 2 ].START_INTERVAL = 8;
				
		arrayWaves[ 2 ].WAVES = new string[] {
			"2,3,4(1)",
			"4(1),3,4(1)",
			"6(2),5(2)",
			"6,10(1),7(1)",
			"6,7",
			"8(1),9(2)",
			"10",
			"10,11",
			"12,11(1.5)",
			"11,12",
			"3,13(2),3,12",
			"12",
			"13(1),14(1),15(1)",
			"14(1),15(1)",
			"15(1),16(1)",
			"16(1),15(1),16(1)",
			"16(1.5)",
			"16(1),17(1)",
			"17(1)",
			"26(0.01),15(0.01)" +
			",26(0.01),15(0.01)" +
			",26(0.01),15(0.01)" +
			",26(0.01),15(0.01)" +
			",26(0.01),15(0.01)" +
			",26(0.01),15(0.01)" +
			",26(0.01),15(0.01)" +
			",26(0.01),15(0.01)" +
			",26(0.01),15(0.01)" +
			",15(0.01)",
			"23,24,25",
		};
		
		
		// 3 Path
		THE_WAVES_PATH = new int[ countWaves, CountPathLevel ];
		
		// Column 0 has 1s in 9 rows (2, 5, 8, 11, 15, 18, 21, 25, 28), matching the 9 WAVES
		// strings of route 0. Columns 1 and 2 each have 21 ones, matching the 21 strings of routes
		// 1 and 2. Count the ones in a column before changing that route's wave list.
		THE_WAVES_PATH[ 0, 0 ] = 0;
		THE_WAVES_PATH[ 1, 0 ] = 0;
		THE_WAVES_PATH[ 2, 0 ] = 1;
		THE_WAVES_PATH[ 3, 0 ] = 0;
		THE_WAVES_PATH[ 4, 0 ] = 0;
		THE_WAVES_PATH[ 5, 0 ] = 1;
		THE_WAVES_PATH[ 6, 0 ] = 0;
		THE_WAVES_PATH[ 7, 0 ] = 0;
		THE_WAVES_PATH[ 8, 0 ] = 1;
		THE_WAVES_PATH[ 9, 0 ] = 0;
		THE_WAVES_PATH[ 10, 0 ] = 0;
		THE_WAVES_PATH[ 11, 0 ] = 1;
		THE_WAVES_PATH[ 12, 0 ] = 0;
		THE_WAVES_PATH[ 13, 0 ] = 0;
		THE_WAVES_PATH[ 14, 0 ] = 0;
		THE_WAVES_PATH[ 15, 0 ] = 1;
		THE_WAVES_PATH[ 16, 0 ] = 0;
		THE_WAVES_PATH[ 17, 0 ] = 0;
		THE_WAVES_PATH[ 18, 0 ] = 1;
		THE_WAVES_PATH[ 19, 0 ] = 0;
		THE_WAVES_PATH[ 20, 0 ] = 0;
		THE_WAVES_PATH[ 21, 0 ] = 1;
		THE_WAVES_PATH[ 22, 0 ] = 0;
		THE_WAVES_PATH[ 23, 0 ] = 0;
		THE_WAVES_PATH[ 24, 0 ] = 0;
		THE_WAVES_PATH[ 25, 0 ] = 1;
		THE_WAVES_PATH[ 26, 0 ] = 0;
		THE_WAVES_PATH[ 27, 0 ] = 0;
		THE_WAVES_PATH[ 28, 0 ] = 1;
		THE_WAVES_PATH[ 29, 0 ] = 0;

		// Column 1 has 0 in rows 1, 5, 9, 13, 17, 19, 23, 27 and 29, and 1 in every other row.
		THE_WAVES_PATH[ 0, 1 ] = 1;
		THE_WAVES_PATH[ 1, 1 ] = 0;
		THE_WAVES_PATH[ 2, 1 ] = 1;
		THE_WAVES_PATH[ 3, 1 ] = 1;
		THE_WAVES_PATH[ 4, 1 ] = 1;
		THE_WAVES_PATH[ 5, 1 ] = 0;
		THE_WAVES_PATH[ 6, 1 ] = 1;
		THE_WAVES_PATH[ 7, 1 ] = 1;
		THE_WAVES_PATH[ 8, 1 ] = 1;
		THE_WAVES_PATH[ 9, 1 ] = 0;
		THE_WAVES_PATH[ 10, 1 ] = 1;
		THE_WAVES_PATH[ 11, 1 ] = 1;
		THE_WAVES_PATH[ 12, 1 ] = 1;
		THE_WAVES_PATH[ 13, 1 ] = 0;
		THE_WAVES_PATH[ 14, 1 ] = 1;
		THE_WAVES_PATH[ 15, 1 ] = 1;
		THE_WAVES_PATH[ 16, 1 ] = 1;
		THE_WAVES_PATH[ 17, 1 ] = 0;
		THE_WAVES_PATH[ 18, 1 ] = 1;
		THE_WAVES_PATH[ 19, 1 ] = 0;
		THE_WAVES_PATH[ 20, 1 ] = 1;
		THE_WAVES_PATH[ 21, 1 ] = 1;
		THE_WAVES_PATH[ 22, 1 ] = 1;
		THE_WAVES_PATH[ 23, 1 ] = 0;
		THE_WAVES_PATH[ 24, 1 ] = 1;
		THE_WAVES_PATH[ 25, 1 ] = 1;
		THE_WAVES_PATH[ 26, 1 ] = 1;
		THE_WAVES_PATH[ 27, 1 ] = 0;
		THE_WAVES_PATH[ 28, 1 ] = 1;
		THE_WAVES_PATH[ 29, 1 ] = 0;

		// Column 2 has 0 in rows 0, 2, 4, 8, 10, 14, 16, 22 and 28, and 1 in every other row.
		THE_WAVES_PATH[ 0, 2 ] = 0;
		THE_WAVES_PATH[ 1, 2 ] = 1;
		THE_WAVES_PATH[ 2, 2 ] = 0;
		THE_WAVES_PATH[ 3, 2 ] = 1;
		THE_WAVES_PATH[ 4, 2 ] = 0;
		THE_WAVES_PATH[ 5, 2 ] = 1;
		THE_WAVES_PATH[ 6, 2 ] = 1;
		THE_WAVES_PATH[ 7, 2 ] = 1;
		THE_WAVES_PATH[ 8, 2 ] = 0;
		THE_WAVES_PATH[ 9, 2 ] = 1;
		THE_WAVES_PATH[ 10, 2 ] = 0;
		THE_WAVES_PATH[ 11, 2 ] = 1;
		THE_WAVES_PATH[ 12, 2 ] = 1;
		THE_WAVES_PATH[ 13, 2 ] = 1;
		THE_WAVES_PATH[ 14, 2 ] = 0;
		THE_WAVES_PATH[ 15, 2 ] = 1;
		THE_WAVES_PATH[ 16, 2 ] = 0;
		THE_WAVES_PATH[ 17, 2 ] = 1;
		THE_WAVES_PATH[ 18, 2 ] = 1;
		THE_WAVES_PATH[ 19, 2 ] = 1;
		THE_WAVES_PATH[ 20, 2 ] = 1;
		THE_WAVES_PATH[ 21, 2 ] = 1;
		THE_WAVES_PATH[ 22, 2 ] = 0;
		THE_WAVES_PATH[ 23, 2 ] = 1;
		THE_WAVES_PATH[ 24, 2 ] = 1;
		THE_WAVES_PATH[ 25, 2 ] = 1;
		THE_WAVES_PATH[ 26, 2 ] = 1;
		THE_WAVES_PATH[ 27, 2 ] = 1;
		THE_WAVES_PATH[ 28, 2 ] = 0;
		THE_WAVES_PATH[ 29, 2 ] = 1;
		
	}
	
	/// <summary>
	/// Expects a LevelData whose MONEY_UNIT_COEFFICIENT is already allocated. Money coefficients
	/// are copied value by value. The health coefficients, IsTowers and arrayWaves are assigned as
	/// references, so writes to those arrays through levelData change this component's arrays until
	/// InitData runs again.
	/// </summary>
	public void InitLevelData( LevelData levelData )
	{
		// Must come first, because every array field read below is null until InitData has run.
		InitData();
		
		for ( int i = 0; i < MAX_COUNT_UNITS; i ++ )
		{
			// levelData.MONEY_UNIT_COEFFICIENT must already hold at least MAX_COUNT_UNITS entries,
			// or this throws IndexOutOfRangeException.
			levelData.MONEY_UNIT_COEFFICIENT[ i ] = MONEY_UNIT_COEFFICIENT[ i ];
		}
		
		// Copies the scalar constants; the achievement and leaderboard IDs follow as plain
		// strings.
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
		// Allocates a 3 by 4 array, one row per route and one column per alternative, before the
		// fillPath calls below.
		levelData.PathMap = new LevelData.PATH_POINTS[ CountPathLevel, MAX_ALTERNATIVE_PATH ];
		
		// Passes the raw byte array of the asset, not the TextAsset itself.
		levelData.bytesGrid = bytesGrid.bytes;
		
		// Only the first variant of each route is checked; the other three are passed as they are.
		if ( iPoints0Path1 != null && iPoints0Path1.Length > 0 )
			levelData.fillPath( 0, iPoints0Path1
				, iPoints0Path2
				, iPoints0Path3
				, iPoints0Path4
			);
		
		if ( iPoints1Path1 != null && iPoints1Path1.Length > 0 )
			levelData.fillPath( 1, iPoints1Path1
				, iPoints1Path2
				, iPoints1Path3
				, iPoints1Path4
			);
		
		if ( iPoints2Path1 != null && iPoints2Path1.Length > 0 )
			levelData.fillPath( 2, iPoints2Path1
				, iPoints2Path2
				, iPoints2Path3
				, iPoints2Path4
			);
		
		// Assigned by reference rather than copied element by element like the money coefficients
		// above.
		levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
		
		levelData.IsTowers = IsTowers;
		
		levelData.arrayWaves = arrayWaves;
		
		levelData.countWaves = countWaves;
		levelData.mountNumberPrefab = mountNumberPrefab;
		
		// Hands over the 30 by 3 flag table built in InitData.
		levelData.SetTheWavesPath( THE_WAVES_PATH );
		
		// Runs after PathMap, the wave lists and the wave table have all been given to levelData.
		levelData.InitPathPoints( arrayWaves );
		
		levelData.shadowVector = new Vector2( 1f, -1f );
	}
	

}
