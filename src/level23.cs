/*
 * Holds the hand-entered data for one game map and hands it to a LevelData object in a single
 * call. InitLevelData first runs InitData, which builds the per-unit coefficient tables, the tower
 * table, the per-route wave definitions and the wave-by-route table. It then copies or passes
 * those, with the constants and the route point arrays, into LevelData. Route geometry goes
 * through LevelData.fillPath once for each route whose first point array is non-empty, after
 * PathMap is allocated. The wave-by-route table and arrayWaves go over last, through
 * SetTheWavesPath and then InitPathPoints. The class defines no Unity message methods, so nothing
 * runs until a caller invokes InitLevelData.
 */
using UnityEngine;

public class level23 : MonoBehaviour
{
	/// <summary>
	/// Sizes both per-unit coefficient tables, so unit ids 0 to 29 each have an entry.
	/// InitLevelData also loops this many times when it copies the money coefficients.
	/// </summary>
	const int MAX_COUNT_UNITS = 30;
	const int MAX_COUNT_TOWERS = 8;
	/// <summary>
	/// Second dimension of PathMap. It matches the four point arrays (Path1 to Path4) kept for each
	/// route and passed together to fillPath.
	/// </summary>
	const int MAX_ALTERNATIVE_PATH = 4;
	// путь - левел дизайн
	int[] iPoints0Path1 = { -50, 344, 14, 344, 111, 369, 232, 452, 346, 537, 476, 576, 641, 575, 731, 493, 852, 406, 931, 363, 1013, 351, 1074, 351, };
	/// <summary>
	/// Each route 0 array is a flat run of numbers that reads two at a time. The first of each pair
	/// climbs from -50 to 1074, while the second stays in a narrow band, so the route crosses the
	/// field from one side to the other. The four arrays hold 12, 9, 10 and 11 pairs, so variants
	/// of one route need not share a length. Their second values start at 344, 308, 271 and 324.
	/// </summary>
	int[] iPoints0Path2 = { -50, 308, 17, 308, 163, 339, 388, 370, 599, 351, 796, 331, 911, 318, 1000, 317, 1074, 317, };
	int[] iPoints0Path3 = { -50, 271, 25, 271, 158, 261, 348, 220, 525, 183, 647, 186, 770, 223, 883, 267, 993, 274, 1074, 274, };
	int[] iPoints0Path4 = { -50, 324, 18, 324, 96, 333, 227, 369, 365, 421, 513, 447, 641, 431, 785, 395, 892, 370, 1005, 368, 1074, 368, };
	/// <summary>
	/// Route 1's variants start at -50 and also end at -50. The first value of each pair turns back
	/// after reaching about 900, so the route leaves on the side it entered. Path1 has 27 pairs and
	/// Path4 has 31.
	/// </summary>
	int[] iPoints1Path1 = { -50, 102, 10, 102, 93, 122, 200, 130, 323, 106, 456, 75, 609, 71, 744, 95, 839, 150, 884, 286, 869, 397, 901, 473, 924, 566, 905, 648, 850, 701, 775, 725, 684, 716, 601, 665, 512, 614, 429, 597, 343, 609, 258, 635, 197, 639, 107, 625, 51, 617, 8, 615, -50, 615, };
	int[] iPoints1Path2 = { -50, 118, 11, 118, 95, 136, 203, 142, 325, 117, 461, 87, 610, 82, 742, 108, 832, 161, 873, 283, 859, 400, 893, 483, 914, 568, 897, 640, 843, 688, 773, 709, 688, 705, 608, 656, 517, 603, 429, 585, 336, 592, 255, 621, 195, 627, 110, 613, 51, 604, 9, 599, -50, 599, };
	int[] iPoints1Path3 = { -50, 136, 10, 136, 94, 150, 205, 155, 329, 130, 464, 100, 610, 96, 736, 119, 824, 168, 858, 279, 846, 401, 884, 492, 900, 566, 885, 631, 836, 672, 774, 693, 693, 691, 619, 645, 522, 589, 427, 568, 330, 575, 253, 605, 196, 611, 110, 597, 53, 587, 9, 583, -50, 583, };
	int[] iPoints1Path4 = { -50, 103, 14, 103, 85, 117, 192, 125, 318, 102, 411, 87, 534, 81, 668, 89, 757, 122, 827, 171, 851, 274, 836, 383, 855, 456, 889, 513, 906, 571, 906, 642, 874, 686, 811, 717, 722, 724, 650, 699, 604, 663, 557, 627, 493, 595, 415, 569, 332, 576, 281, 595, 224, 617, 169, 623, 84, 611, 11, 606, -50, 606, };
	/// <summary>
	/// Route 2 also starts and ends at -50. Its second values run from about 586 down to about 131,
	/// the reverse of route 1, which runs from about 102 to about 615.
	/// </summary>
	int[] iPoints2Path1 = { -50, 586, 8, 586, 78, 587, 142, 599, 208, 611, 299, 590, 403, 566, 509, 583, 594, 626, 679, 680, 785, 693, 865, 651, 890, 574, 881, 500, 844, 432, 840, 351, 852, 277, 838, 197, 778, 139, 666, 104, 544, 96, 431, 101, 346, 124, 246, 145, 120, 153, 60, 140, 8, 131, -50, 131, };
	int[] iPoints2Path2 = { -50, 599, 11, 599, 81, 599, 140, 614, 209, 623, 302, 602, 406, 578, 505, 593, 589, 638, 675, 691, 788, 705, 874, 659, 900, 574, 892, 497, 855, 430, 853, 354, 864, 278, 849, 195, 782, 130, 669, 93, 545, 85, 429, 90, 344, 110, 248, 133, 121, 139, 64, 130, 8, 118, -50, 118, };
	int[] iPoints2Path3 = { -50, 612, 11, 612, 81, 613, 138, 627, 208, 636, 307, 614, 411, 591, 499, 604, 583, 649, 673, 704, 793, 718, 886, 668, 914, 580, 903, 494, 868, 429, 866, 360, 877, 279, 860, 192, 788, 116, 672, 82, 546, 72, 427, 78, 342, 97, 248, 119, 124, 126, 67, 116, 10, 103, -50, 103, };
	int[] iPoints2Path4 = { -50, 583, 13, 583, 70, 583, 131, 595, 204, 609, 260, 606, 340, 593, 408, 593, 492, 607, 573, 644, 631, 682, 722, 705, 824, 689, 879, 633, 892, 557, 886, 483, 872, 415, 872, 345, 877, 256, 855, 177, 801, 124, 731, 103, 633, 86, 528, 83, 413, 103, 319, 129, 225, 146, 135, 143, 70, 136, 12, 125, -50, 125, };
	/// <summary>
	/// Routes 3 and 4 have empty arrays. InitLevelData checks Length != 0 on each Path1 array, so
	/// fillPath is never called for these two indices.
	/// </summary>
	int[] iPoints3Path1 = {};
	int[] iPoints3Path2 = {};
	int[] iPoints3Path3 = {};
	int[] iPoints3Path4 = {};
	int[] iPoints4Path1 = {};
	int[] iPoints4Path2 = {};
	int[] iPoints4Path3 = {};
	int[] iPoints4Path4 = {};

	/// <summary>
	/// A const is implicitly static, so other code can read this, MapName and CountPathLevel from
	/// the type without an instance. InitLevelData also copies it into levelData.
	/// </summary>
	public const int gameGlobalTimeMax = 92766;
	const int Health = 20;
	const int StartCash = 9043;
	const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
	const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
	const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";	
	
	const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
	const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
	const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";
	
	public const string MapName = "Level 23";	
	/// <summary>
	/// Number of routes this map uses. It sizes arrayWaves, the second dimension of THE_WAVES_PATH
	/// and the first dimension of PathMap, so routes are numbered 0 to 2.
	/// </summary>
	public const int CountPathLevel = 3;	
	/// <summary>
	/// Gives THE_WAVES_PATH its 30 rows and is also copied to levelData.countWaves. It is larger
	/// than any route's WAVES array, which hold 8, 25 and 23 strings.
	/// </summary>
	public const int countWaves = 30;// кол-во запускаемых волн
	const int mountNumberPrefab = 2;// конечное число номеров префабов
	const float minRandVelosity = -0.03f;
	const float maxRandVelosity = 0.03f;
	
	// массивы юнитов - таблица для каждого level ----------------------------------
	float[] MONEY_UNIT_COEFFICIENT; //коэффициенты стоимости убийства юнитов.
	float[] DIFFICULTY_UNIT_HEALTH_COEFFICIENT; /// динамика сложности за счет увеличения жизни юнитов
	/// <summary>
	/// Eight entries, all set to 4 in InitData. Like DIFFICULTY_UNIT_HEALTH_COEFFICIENT, the array
	/// itself is handed to levelData, not a copy.
	/// </summary>
	int[] IsTowers;
	int[,] THE_WAVES_PATH;	
	/// <summary>
	/// One element per route. Its WAVES array holds one string for each wave on which that route is
	/// marked 1 in THE_WAVES_PATH.
	/// </summary>
	LevelData.THE_WAVES[] arrayWaves; // массив данных для запуска волн на каждый уровень	
	
	//бинарная карта уровня------------------------------
	public TextAsset bytesGrid;
	
	/// <summary>
	/// Builds every table from scratch each time it runs and replaces the arrays in these fields.
	/// If InitLevelData runs again, arrays already handed to an earlier LevelData keep their old
	/// contents and stop being shared with this component.
	/// </summary>
	void InitData()
	{
		// All 30 indices are assigned below, though not in order. Indices 25 and 26 are set among
		// 15 and 16, and 27 to 29 are set after 24. Any index left out would stay at the float
		// default of 0.
		MONEY_UNIT_COEFFICIENT = new float [MAX_COUNT_UNITS];
		MONEY_UNIT_COEFFICIENT[0] = 1f;
		MONEY_UNIT_COEFFICIENT[1] = 1f;
		MONEY_UNIT_COEFFICIENT[2] = 1f;
		MONEY_UNIT_COEFFICIENT[3] = 2f;
		MONEY_UNIT_COEFFICIENT[4] = 2f;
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
		MONEY_UNIT_COEFFICIENT[25] = 3.3f;
		MONEY_UNIT_COEFFICIENT[16] = 3.3f;
		MONEY_UNIT_COEFFICIENT[26] = 3.3f;
		MONEY_UNIT_COEFFICIENT[17] = 1.5f;
		MONEY_UNIT_COEFFICIENT[18] = 1.5f;
		MONEY_UNIT_COEFFICIENT[19] = 1.5f;
		MONEY_UNIT_COEFFICIENT[20] = 1.5f;
		MONEY_UNIT_COEFFICIENT[21] = 1.5f;
		MONEY_UNIT_COEFFICIENT[22] = 2f;
		MONEY_UNIT_COEFFICIENT[23] = 2f;
		MONEY_UNIT_COEFFICIENT[24] = 2f;
		MONEY_UNIT_COEFFICIENT[27] = 2f;
		MONEY_UNIT_COEFFICIENT[28] = 2f;
		MONEY_UNIT_COEFFICIENT[29] = 2f;
		
		// Uses the same out-of-order index layout as the money table. Every index from 0 to 29 is
		// assigned, so no entry keeps the default of 0.
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT =  new float[MAX_COUNT_UNITS];
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[0] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[1] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[2] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[3] = 2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[4] = 2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[5] = 2.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[6] = 2.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[7] = 2.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[8] = 2.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[9] = 3.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[10] = 3.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[11] = 3.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[12] = 3.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[13] = 3.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[14] = 3.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[15] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[25] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[16] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[26] = 3.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[17] = 1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[18] = 1.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[19] = 2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[20] = 1.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[21] = 4f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[22] = 5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[23] = 5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[24] = 6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[27] = 7.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[28] = 4.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[29] = 4.5f;
	
		IsTowers = new int[MAX_COUNT_TOWERS];
		IsTowers[0] = 4;
		IsTowers[1] = 4;
		IsTowers[2] = 4;
		IsTowers[3] = 4;
		IsTowers[4] = 4;
		IsTowers[5] = 4;
		IsTowers[6] = 4;
		IsTowers[7] = 4;
		
		
		// Fields are written straight into arrayWaves[i] without creating each element. That only
		// works when THE_WAVES is a struct, because with a class every element would start as
		// null.
		arrayWaves = new LevelData.THE_WAVES[CountPathLevel];
		
		// для пути 0
		arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT = 1.6f; 		// коффициент динамической сложности для кол-ва юнитов, в id 0 он равен 1
		arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.7f; 	// коффициент динамической сложности ввыечения в степень кол-ва юнитов
		arrayWaves[0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f; // коффициент динамической сложности ввыечения в степень интервалов
		arrayWaves[0].START_COUNT = 25; 	// сколько юнитов будет запускатся за 1ю волну для 0го пути
		arrayWaves[0].START_INTERVAL = 20; 	// интервал между запусками юнитов для 0го пути - в милисекундах
		// Eight strings, the same count as the waves marked 1 for route 0 in THE_WAVES_PATH. Each
		// string is a comma-separated list of numbers, some followed by a second number in
		// parentheses, such as 18(1.5).
		arrayWaves[0].WAVES = new string[8]; // кол-во массивов липших юнитов = кол-ву волн
		arrayWaves[0].WAVES[0] = "18";
		arrayWaves[0].WAVES[1] = "18(1.5)";
		arrayWaves[0].WAVES[2] = "18(2),19";
		arrayWaves[0].WAVES[3] = "19,18(1),20";
		arrayWaves[0].WAVES[4] = "19,18,21";
		arrayWaves[0].WAVES[5] = "19(1),20,21";
		arrayWaves[0].WAVES[6] = "20,21";
		arrayWaves[0].WAVES[7] = "18,21,22(0.01)";
		
		// -----------------------------------------------------------------------
		arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT = 2f;
		arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.65f;
		arrayWaves[1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[1].START_COUNT = 45; 	// сколько юнитов будет запускатся за 1ю волну для 1го пути
		arrayWaves[1].START_INTERVAL = 15; 	// интервал между запусками юнитов для 1го пути - в милисекундах
		// 25 strings, equal to the number of 1s in column 1 of THE_WAVES_PATH. That column is 0
		// only for waves 3, 7, 12, 18 and 24.
		arrayWaves[1].WAVES = new string[25]; // кол-во массивов липших юнитов = кол-ву волн
		arrayWaves[1].WAVES[0] = "4(1),1,2";
		arrayWaves[1].WAVES[1] = "3,4(1)";
		arrayWaves[1].WAVES[2] = "4(1),3(1),5(1)";
		arrayWaves[1].WAVES[3] = "5,6(1),7(1)";
		arrayWaves[1].WAVES[4] = "9,7(1),8(1)";
		arrayWaves[1].WAVES[5] = "8,9,7(1)";
		arrayWaves[1].WAVES[6] = "11(1),10(1),9,8";
		arrayWaves[1].WAVES[7] = "9,10(1)";
		arrayWaves[1].WAVES[8] = "10";
		arrayWaves[1].WAVES[9] = "10,11";
		arrayWaves[1].WAVES[10] = "11,12";
		arrayWaves[1].WAVES[11] = "12,11,13(1)";
		arrayWaves[1].WAVES[12] = "12,13";
		arrayWaves[1].WAVES[13] = "14,13";
		arrayWaves[1].WAVES[14] = "15,14";
		arrayWaves[1].WAVES[15] = "13(1),16,3(0.05)";
		arrayWaves[1].WAVES[16] = "15,16";
		arrayWaves[1].WAVES[17] = "15,14,16";
		arrayWaves[1].WAVES[18] = "14(1),16";
		arrayWaves[1].WAVES[19] = "17,16";
		arrayWaves[1].WAVES[20] = "26,16(1)";
		arrayWaves[1].WAVES[21] = "26,17(1)";
		arrayWaves[1].WAVES[22] = "15(1),27,26(1)";
		arrayWaves[1].WAVES[23] = "15,16,17,26,27";
		arrayWaves[1].WAVES[24] = "30";
		
		// -----------------------------------------------------------------------
		arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT = 2f; 		// коффициент динамической сложности для кол-ва юнитов, в id 0 он равен 1
		arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.65f; 	// коффициент динамической сложности ввыечения в степень кол-ва юнитов
		arrayWaves[2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f; // коффициент динамической сложности ввыечения в степень интервалов
		arrayWaves[2].START_COUNT = 45; 	// сколько юнитов будет запускатся за 1ю волну для 2го пути
		arrayWaves[2].START_INTERVAL = 15; 	// интервал между запусками юнитов для 2го пути - в милисекундах
		// 23 strings, equal to the number of 1s in column 2. That column is 0 only for waves 1, 4,
		// 8, 16, 19, 23 and 26.
		arrayWaves[2].WAVES = new string[23]; // кол-во массивов липших юнитов = кол-ву волн
		arrayWaves[2].WAVES[0] = "1,2,3,4(1)";
		arrayWaves[2].WAVES[1] = "3(1),4(1),5(1)";
		arrayWaves[2].WAVES[2] = "4,5(1),6(1.5)";
		arrayWaves[2].WAVES[3] = "5,6,7,9(1)";
		arrayWaves[2].WAVES[4] = "8(1.5)";
		arrayWaves[2].WAVES[5] = "7(1),8(1),9(1),10(1)";
		arrayWaves[2].WAVES[6] = "10(1.5)";
		arrayWaves[2].WAVES[7] = "9(1),10";
		arrayWaves[2].WAVES[8] = "12";
		arrayWaves[2].WAVES[9] = "12,10";
		arrayWaves[2].WAVES[10] = "12,13";
		arrayWaves[2].WAVES[11] = "14";
		arrayWaves[2].WAVES[12] = "12,14";
		arrayWaves[2].WAVES[13] = "15,13(1)";
		arrayWaves[2].WAVES[14] = "16(1.5)";
		arrayWaves[2].WAVES[15] = "16,15,17";
		arrayWaves[2].WAVES[16] = "16(1),13(1)";
		arrayWaves[2].WAVES[17] = "17,16(1)";
		arrayWaves[2].WAVES[18] = "17(0.7),15(1),17(0.7)";
		arrayWaves[2].WAVES[19] = "26,15(1)";
		arrayWaves[2].WAVES[20] = "27(0.7),26(1)";
		arrayWaves[2].WAVES[21] = "27,26,17,16,15";
		arrayWaves[2].WAVES[22] = "23,24,25";

		// Indexed as [wave, route], with a 0 or 1 in each cell. All 90 cells (30 waves × 3
		// routes) are set below, and any cell left out would stay 0.
		THE_WAVES_PATH = new int[countWaves, CountPathLevel];	
		
		// Route 0 is set to 1 only on waves 4, 8, 12, 16, 18, 22, 26 and 28, eight in all.
		THE_WAVES_PATH[0, 0] = 0;
		THE_WAVES_PATH[1, 0] = 0;
		THE_WAVES_PATH[2, 0] = 0;
		THE_WAVES_PATH[3, 0] = 0;
		THE_WAVES_PATH[4, 0] = 1;
		THE_WAVES_PATH[5, 0] = 0;
		THE_WAVES_PATH[6, 0] = 0;
		THE_WAVES_PATH[7, 0] = 0;
		THE_WAVES_PATH[8, 0] = 1;
		THE_WAVES_PATH[9, 0] = 0;
		THE_WAVES_PATH[10, 0] = 0;
		THE_WAVES_PATH[11, 0] = 0;
		THE_WAVES_PATH[12, 0] = 1;
		THE_WAVES_PATH[13, 0] = 0;
		THE_WAVES_PATH[14, 0] = 0;
		THE_WAVES_PATH[15, 0] = 0;
		THE_WAVES_PATH[16, 0] = 1;
		THE_WAVES_PATH[17, 0] = 0;
		THE_WAVES_PATH[18, 0] = 1;
		THE_WAVES_PATH[19, 0] = 0;
		THE_WAVES_PATH[20, 0] = 0;
		THE_WAVES_PATH[21, 0] = 0;
		THE_WAVES_PATH[22, 0] = 1;
		THE_WAVES_PATH[23, 0] = 0;
		THE_WAVES_PATH[24, 0] = 0;
		THE_WAVES_PATH[25, 0] = 0;
		THE_WAVES_PATH[26, 0] = 1;
		THE_WAVES_PATH[27, 0] = 0;
		THE_WAVES_PATH[28, 0] = 1;
		THE_WAVES_PATH[29, 0] = 0;

		// Taking the three columns together, every wave row has at least one route set to 1. For
		// example, wave 3 has only route 2 set and wave 1 has only route 1.
		THE_WAVES_PATH[0, 1] = 1;
		THE_WAVES_PATH[1, 1] = 1;
		THE_WAVES_PATH[2, 1] = 1;
		THE_WAVES_PATH[3, 1] = 0;
		THE_WAVES_PATH[4, 1] = 1;
		THE_WAVES_PATH[5, 1] = 1;
		THE_WAVES_PATH[6, 1] = 1;
		THE_WAVES_PATH[7, 1] = 0;
		THE_WAVES_PATH[8, 1] = 1;
		THE_WAVES_PATH[9, 1] = 1;
		THE_WAVES_PATH[10, 1] = 1;
		THE_WAVES_PATH[11, 1] = 1;
		THE_WAVES_PATH[12, 1] = 0;
		THE_WAVES_PATH[13, 1] = 1;
		THE_WAVES_PATH[14, 1] = 1;
		THE_WAVES_PATH[15, 1] = 1;
		THE_WAVES_PATH[16, 1] = 1;
		THE_WAVES_PATH[17, 1] = 1;
		THE_WAVES_PATH[18, 1] = 0;
		THE_WAVES_PATH[19, 1] = 1;
		THE_WAVES_PATH[20, 1] = 1;
		THE_WAVES_PATH[21, 1] = 1;
		THE_WAVES_PATH[22, 1] = 1;
		THE_WAVES_PATH[23, 1] = 1;
		THE_WAVES_PATH[24, 1] = 0;
		THE_WAVES_PATH[25, 1] = 1;
		THE_WAVES_PATH[26, 1] = 1;
		THE_WAVES_PATH[27, 1] = 1;
		THE_WAVES_PATH[28, 1] = 1;
		THE_WAVES_PATH[29, 1] = 1;

		// Flipping a cell in this or any column changes that route's count of 1s. Here that count
		// equals the length of the route's WAVES array set above.
		THE_WAVES_PATH[0, 2] = 1;		
		THE_WAVES_PATH[1, 2] = 0;
		THE_WAVES_PATH[2, 2] = 1;
		THE_WAVES_PATH[3, 2] = 1;
		THE_WAVES_PATH[4, 2] = 0;			
		THE_WAVES_PATH[5, 2] = 1;
		THE_WAVES_PATH[6, 2] = 1;
	    THE_WAVES_PATH[7, 2] = 1;
	    THE_WAVES_PATH[8, 2] = 0;
		THE_WAVES_PATH[9, 2] = 1;
		THE_WAVES_PATH[10, 2] = 1;
		THE_WAVES_PATH[11, 2] = 1;
		THE_WAVES_PATH[12, 2] = 1;
		THE_WAVES_PATH[13, 2] = 1;
		THE_WAVES_PATH[14, 2] = 1;
		THE_WAVES_PATH[15, 2] = 1;
		THE_WAVES_PATH[16, 2] = 0;			
		THE_WAVES_PATH[17, 2] = 1;
		THE_WAVES_PATH[18, 2] = 1;
		THE_WAVES_PATH[19, 2] = 0;
		THE_WAVES_PATH[20, 2] = 1;
		THE_WAVES_PATH[21, 2] = 1;
		THE_WAVES_PATH[22, 2] = 1;
		THE_WAVES_PATH[23, 2] = 0;
		THE_WAVES_PATH[24, 2] = 1;
		THE_WAVES_PATH[25, 2] = 1;
		THE_WAVES_PATH[26, 2] = 0;
		THE_WAVES_PATH[27, 2] = 1;
		THE_WAVES_PATH[28, 2] = 1;
		THE_WAVES_PATH[29, 2] = 1;	
	}
	
	/// <summary>
	/// InitData runs first, so every table exists before it is read. bytesGrid and levelData must
	/// be non-null. levelData.MONEY_UNIT_COEFFICIENT must already exist with at least 30 entries,
	/// because it is written into, not replaced.
	/// </summary>
	public void InitLevelData(LevelData levelData)
	{
		InitData();
		// копируем значения в переменные левела	
		for(int i=0; i<MAX_COUNT_UNITS; i++)
		{
			// Copies element by element into levelData's own array. The health coefficients, tower
			// table and waves further down are instead shared by reference.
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
		// Allocated as 3 by 4 before any fillPath call, replacing whatever PathMap levelData held
		// before.
		levelData.PathMap = new LevelData.PATH_POINTS[CountPathLevel, MAX_ALTERNATIVE_PATH];	
		
		// Reads the raw bytes of the TextAsset assigned to this public field in the Inspector. If
		// none is assigned, this line throws and the rest of the setup does not run.
		levelData.bytesGrid = bytesGrid.bytes;
		
		// если элементов указанных массиов не нуль
		if(iPoints0Path1 != null && iPoints0Path1.Length != 0)
		{
			// Only Path1 is checked. Path2 to Path4 of the same route are passed as they are, even
			// when empty.
			levelData.fillPath(0,iPoints0Path1,iPoints0Path2,iPoints0Path3,iPoints0Path4);
		}
		if(iPoints1Path1 != null && iPoints1Path1.Length != 0)
		{
			levelData.fillPath(1,iPoints1Path1,iPoints1Path2,iPoints1Path3,iPoints1Path4);
		}
		if(iPoints2Path1 != null && iPoints2Path1.Length != 0)
		{
			levelData.fillPath(2,iPoints2Path1,iPoints2Path2,iPoints2Path3,iPoints2Path4);
		}
		// Because routes 3 and 4 have empty arrays, these checks skip them. fillPath therefore
		// runs only for routes 0 to 2, which fits PathMap's first dimension of 3.
		if(iPoints3Path1 != null && iPoints3Path1.Length != 0)
		{
			levelData.fillPath(3,iPoints3Path1,iPoints3Path2,iPoints3Path3,iPoints3Path4);
		}
		if(iPoints4Path1 != null && iPoints4Path1.Length != 0)
		{
			levelData.fillPath(4,iPoints4Path1,iPoints4Path2,iPoints4Path3,iPoints4Path4);
		}
		
		// массивы юнитов - таблица для каждого level
		levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
		// levelData receives the same array objects, so changes made to them through levelData
		// also show in this component's fields until InitData runs again.
		levelData.IsTowers = IsTowers;
		
		levelData.arrayWaves = arrayWaves;
		levelData.countWaves = countWaves;
		levelData.mountNumberPrefab = mountNumberPrefab;
		
		// The table passed here is the one InitData filled, indexed by wave first and route
		// second.
		levelData.SetTheWavesPath(THE_WAVES_PATH);
		
		// Runs after SetTheWavesPath and after every fillPath call. It receives the same
		// arrayWaves object already stored in levelData.arrayWaves.
		levelData.InitPathPoints(arrayWaves);
		
		// задаем вектор скольжения тени в зависиости от расположения направления света
		// отрицательное значение задавать в начала, положительное вконце иначе - тень будет не туда
		levelData.shadowVector = new Vector2(-1f, 1f);		
	}
	
}
