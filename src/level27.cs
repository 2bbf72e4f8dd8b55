/*
 * Builds the fixed configuration of one level and writes it into a LevelData object. InitLevelData
 * is the only public entry point. It first runs InitData, which allocates and fills the per-unit
 * multiplier arrays, the tower flags, the wave set of each of the three lanes and the wave-to-lane
 * matrix. It then copies or assigns all of that, along with the constants and each lane's four
 * point routes, into the given LevelData. Every call builds new arrays, and the final LevelData
 * calls, SetTheWavesPath and InitPathPoints, run only after every field they are handed has been
 * filled.
 */
using System;

using UnityEngine;


/// <summary>
/// The component has no per-frame methods; its only work happens when other code calls
/// InitLevelData with a LevelData instance.
/// </summary>
public class level27 : MonoBehaviour {
#region Public_Variables
	/// <summary>
	/// MAX_COUNT_UNITS sizes both coefficient arrays and bounds the copy loop in InitLevelData, so
	/// valid indices run from 0 to 29.
	/// </summary>
	private const int MAX_COUNT_UNITS = 30;
	private const int MAX_COUNT_TOWERS = 8;
	/// <summary>
	/// This is the second dimension of PathMap; each fillPath call hands over exactly four point
	/// arrays for one lane, which matches this size.
	/// </summary>
	private const int MAX_ALTERNATIVE_PATH = 4;

	public const int gameGlobalTimeMax = 119900;	// Всего 120 секунд
	private const int Health = 20;
	private const int StartCash = 9053;

	private const string Achievement_ID_EASY = "YOUR_ACHIEVEMENT_ID_EASY";
	private const string Achievement_ID_MEDIUM = "YOUR_ACHIEVEMENT_ID_MEDIUM";
	private const string Achievement_ID_HARD = "YOUR_ACHIEVEMENT_ID_HARD";

	private const string Leaderboards_ID_EASY = "YOUR_LEADERBOARD_ID_EASY";
	private const string Leaderboards_ID_MEDIUM = "YOUR_LEADERBOARD_ID_MEDIUM";
	private const string Leaderboards_ID_HARD = "YOUR_LEADERBOARD_ID_HARD";

	public const String MapName = "Level 27";
	/// <summary>
	/// CountPathLevel sizes three things at once: the lanes in PathMap (filled for indices 0 to 2),
	/// the wave sets in arrayWaves, and the columns of THE_WAVES_PATH. Changing it means adding or
	/// removing a lane's four point arrays, a wave set and a column in every row.
	/// </summary>
	public const int CountPathLevel = 3;		// Количество дорожек
	/// <summary>
	/// countWaves is also the row count in the THE_WAVES_PATH initializer; C# rejects a sized array
	/// initializer whose row or column count differs from the sizes given, so the table and this
	/// constant must change together.
	/// </summary>
	public const int countWaves = 30;			// Количество волн

	private const int mountNumberPrefab = 2;
	public TextAsset bytesGrid;					// Параметры поля

	/// <summary>
	/// InitData writes every index from 0 to 29, and InitLevelData copies the values one by one
	/// into LevelData's own array, which must already exist with at least 30 slots.
	/// </summary>
	private float [] MONEY_UNIT_COEFFICIENT;		// Коэффициент стоимости за убийство типа юнитов
	/// <summary>
	/// Unlike the money coefficients, this array is handed to LevelData by reference, so both
	/// objects hold the same array until the next InitData call replaces this field.
	/// </summary>
	private float [] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;		// Коэффициент здоровья типа юнитов

	/// <summary>
	/// InitData sets all eight slots to 4, and the array is passed to LevelData by reference, like
	/// the health coefficients.
	/// </summary>
	private int [] IsTowers;						// Можно ли ставить башни на дорожках

	/// <summary>
	/// Each row is a wave from 0 to 29 and each column is a lane from 0 to 2. Every cell is 0 or 1,
	/// and every row has at least one 1. Columns 0, 1 and 2 contain 9, 21 and 21 ones, the same as
	/// the WAVES lengths of lanes 0, 1 and 2.
	/// </summary>
	private int [,] THE_WAVES_PATH;				// Матрица вэйвов, матрица THE_WAVES, выбирается только 1 вэйв из THE_WAVES

	/// <summary>
	/// The array holds one entry per lane, each with its own count and interval coefficients, start
	/// values and list of WAVES strings.
	/// </summary>
	private LevelData.THE_WAVES[] arrayWaves;		// Массив структур с описанием волн
// Координаты точек путей, по 4 альтернативных пути на дорожку.
	private int [] iPoints0Path1 = new int[] { -34,  266,  97,  276,  219,  296,  338,  311,  445,  327,  564,  344,  705,  375,  867,  398, 1005,  424, 1064,  437};
	/// <summary>
	/// Each array is a flat list of x, y pairs, and each of lane 0's routes has 10 points. Routes 1
	/// and 3 run from negative x up to about 1065, while routes 2 and 4 run the other way, from
	/// about 1066 down to negative x.
	/// </summary>
	private int [] iPoints0Path2 = new int[] {1066,  484, 1000,  475,  869,  446,  705,  418,  559,  384,  449,  369,  335,  360,  218,  340,   98,  323,  -27,  320};
	private int [] iPoints0Path3 = new int[] { -24,  363,   95,  367,  223,  377,  338,  398,  459,  419,  567,  441,  713,  459,  877,  490,  996,  517, 1065,  531};
	private int [] iPoints0Path4 = new int[] {1067,  575,  997,  559,  875,  526,  715,  495,  568,  480,  461,  456,  335,  436,  228,  414,   94,  409,  -25,  395};

	/// <summary>
	/// Lane 1's routes start at negative x and end near x 1069. Along the way they dip to negative
	/// y and rise above 800, so coordinates leave the 0-based range mid-route as well as at the
	/// ends.
	/// </summary>
	private int [] iPoints1Path1 = new int[] { -35,  323,   -2,  332,   83,  342,  167,  326,  254,  300,  346,  297,  410,  229,  462,  157,  517,   88,  536,   16,  547,  -40,  688,  -37,  867,  -37,  892,  -22,  903,   15,  893,   78,  886,  149,  876,  222,  840,  286,  783,  342,  716,  369,  623,  390,  521,  418,  461,  458,  413,  518,  355,  593,  246,  635,  159,  654,  118,  694,   87,  738,   61,  803,  267,  807,  545,  809,  522,  754,  527,  699,  546,  639,  573,  578,  634,  530,  706,  506,  780,  504,  854,  507,  947,  519, 1012,  525, 1069,  534};
	private int [] iPoints1Path2 = new int[] { -34,  343,   -1,  350,   86,  358,  174,  344,  263,  317, 	358,  314,  423,  239,  477,  169,  533,   99,  555,   19,  567,  -38,  695,  -39,  866,  -40,  888,   -3,  884,   47,  876,  144,  864,  218,  834,  274,  780,  325,  714,  354,  623,  375,  517,  405,  456,  445,  402,  514,  348,  580,  249,  622,  158,  640,  110,  685,   78,  725,   47,  787,   68,  805,  280,  809,  536,  802,  547,  758,  549,  703,  564,  648,  588,  587,  647,  544,  714,  521,  788,  519,  862,  523,  947,  536, 1012,  544, 1068,  554};
	private int [] iPoints1Path3 = new int[] { -30,  359,	 6,  364,	 90,  368,	185,  353,	267,  324,    364,  322,  436,  245,  486,  173,  544,  101,  567,   19,  597,  -38,  729,  -37,  859,  -37,  878,   13,  878,   54,  871,  138,  854,  211,  831,  265,  778,  313,  718,  344,  624,  366,  516,  393,  449,  436,  395,  507,  344,  568,  253,  609,  160,  622,  101,  672,   61,  715,   50,  771,   46,  804,  257,  807,  529,  808,  564,  762,  572,  711,  580,  651,  606,  595,  657,  553,  721,  531,  791,  529,  867,  533,  948,  547, 1018,  557, 1070,  570};
	private int [] iPoints1Path4 = new int[] { -31,  322,	20,  339,	104,  348,	219,  322,	316,  312,	403,  273,	462,  200,	517,  121,	547,   40,	585,  -37,	712,  -36,	847,  -34,	863,    8,	857,   65,	853,  127,	843,  213,	823,  263,	755,  321,	646,  357,	558,  376,	465,  415,	383,  497,	333,  568,	234,  619,	129,  638,	 88,  686,	 50,  738,	 29,  805,	243,  807,	519,  809,	556,  736,	578,  674,	599,  603,	643,  549,	700,  520,	775,  509,	846,  510,	925,  525,	991,  544, 1068,  569};

	/// <summary>
	/// Lane 2 runs in the opposite direction to lane 1: each alternative starts near x 1070 and
	/// ends at negative x.
	/// </summary>
	private int [] iPoints2Path1 = new int[] { 1072,  531,  1020,  536,   974,  530,   892,  508,   808,  499,   736,  499,   684,  512, 617,  540, 	572,  584,   539,  659,  533,  706,   523,  746,   522,  807,   300,  811,    52,  807,    87,  744,   114,  695,   164,  652, 246,  633, 326,  606,  383,  546,   457,  459,   558,  401,   665,  380,   761,  354,   826,  297,	 878,  209,   890,  112,   900,   21,   914,  -37,   699,  -38,   578,  -37,   573,   10,   552,   86,   504,  156,   467,  207,	431,  269,   362,  323,    268,  331,   155,  360,    69,  373,    12,  364,   -36,  348};
	private int [] iPoints2Path2 = new int[] { 1070,  547,  1024,  551,   979,  544,   895,  520,   811,  511,	 743,  515,   691,  526,   628,  552,   586,  593,   555,  667,   549,  710,   539,  810,   312,  809,    40,  807,    74,  738,   101,  685,   158,  641, 242,  619,  321,  595,  376,  538,   446,  448,   558,  386,   666,  364,   758,  343,   819,  287,   866,  205,   878,  109,   889,   21,   899,  -35,   719,  -38,   565,  -37,   550,   19,   537,   79,   496,  149,   455,  200,   421,  260,   362,  313,    270,  318,   158,  346,    76,  359,    19,  352,   -33,  333};
	private int [] iPoints2Path3 = new int[] { 1067,  520,  1019,  524,   902,  537, 	818,  527,   752,  527,   698,  539,   641,  565,   598,  602,   569,  674,   569,  715,   561,  810,	  325,  808,    28,  806,    61,  726,    92,  679,   153,  629,   240,  606,  311,  583,  370,  527,   435,  438,   554,  375,   666,  353,   753,  330,   809,  277,   854,  204,   863,  110,   875,   21,   889,  -35,   741,  -34,   549,  -38,   526,   20,   523,   78,   486,  139,   443,  193,   411,  251,   364,  295,   273,  305,   162,  330,    84,  343,    22,  338,   -34,  312};
	private int [] iPoints2Path4 = new int[] { 1068,  530,	 987,  553,   896,  537, 	 782,  512,   674,  519,   595,  561, 	557,  637,   549,  731,   553,  807, 	 339,  808,	    7,  806, 	  53,  721,	  85,  677,	 147,  624,   252,  605,   316,  578,   381,  527,   461,  443,   569,  376,   681,  351,   771,  319,   836,  238,   846,  163,   851,   65,	 861,	12,	  868,  -40,   690,	 -36,	522,  -38,   514,   19,   508,   76,   482,  130,   440,  194,   408,  245,   367,  286,   276,  298,   169,  326,    98,  355,    38,  352,   -27,  327};

	// !!! Если будут проблемы с самим уровнем, то что-то явно не так с путями, иногда может упасть при создании Enemy
	private void InitData() {
		// Values are assigned out of index order, but every slot from 0 to 29 is written. Slots 25
		// and 26 are set beside 15 and 16 and repeat their values, 2.4 and 2.9; the health table
		// below pairs them the same way, with 4 and 3.9.
		MONEY_UNIT_COEFFICIENT = new float[MAX_COUNT_UNITS];
		MONEY_UNIT_COEFFICIENT[0]  = 1;
		MONEY_UNIT_COEFFICIENT[1]  = 1;
		MONEY_UNIT_COEFFICIENT[2]  = 1;
		MONEY_UNIT_COEFFICIENT[3]  = 1;
		MONEY_UNIT_COEFFICIENT[4]  = 1;
		MONEY_UNIT_COEFFICIENT[5]  = 1;
		MONEY_UNIT_COEFFICIENT[6]  = 1;
		MONEY_UNIT_COEFFICIENT[7]  = 1;
		MONEY_UNIT_COEFFICIENT[8]  = 1;
		MONEY_UNIT_COEFFICIENT[9]  = 1.5f;
		MONEY_UNIT_COEFFICIENT[10] = 1.5f;
		MONEY_UNIT_COEFFICIENT[11] = 1.5f;
		MONEY_UNIT_COEFFICIENT[12] = 1.5f;
		MONEY_UNIT_COEFFICIENT[13] = 2;
		MONEY_UNIT_COEFFICIENT[14] = 2.2f;
		MONEY_UNIT_COEFFICIENT[15] = 2.4f;
		MONEY_UNIT_COEFFICIENT[25] = 2.4f;
		MONEY_UNIT_COEFFICIENT[16] = 2.9f;
		MONEY_UNIT_COEFFICIENT[26] = 2.9f;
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

		// Коэффициенты сложности обычной игры
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float[MAX_COUNT_UNITS];
		// A new array is created on each InitData call, so a LevelData filled earlier keeps the
		// old array and does not see the new one.
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[0]  = 1;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[1]  = 1;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[2]  = 1;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[3]  = 2.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[4]  = 2.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[5]  = 2.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[6]  = 2.8f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[7]  = 3.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[8]  = 3.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[9]  = 4.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[10] = 4.6f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[11] = 4.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[12] = 4.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[13] = 4.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[14] = 4.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[15] = 4;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[25] = 4;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[16] = 3.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[26] = 3.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[17] = 1;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[18] = 1.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[19] = 2;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[20] = 1.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[21] = 8;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[22] = 6.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[23] = 6.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[24] = 7.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[27] = 8;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[28] = 4.2f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[29] = 3.7f;

		// Можно ли ставить башни на дорожках
		IsTowers=new int[MAX_COUNT_TOWERS];
		IsTowers[0] = 4;
		IsTowers[1] = 4;
		IsTowers[2] = 4;
		IsTowers[3] = 4;
		IsTowers[4] = 4;
		IsTowers[5] = 4;
		IsTowers[6] = 4;
		IsTowers[7] = 4;

		// Структуры с описанием волн
		// Начало описания волн
		arrayWaves = new LevelData.THE_WAVES[CountPathLevel];	// one per lane
		// Настройка параметров расчетов волн
		arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT=1.7f;
		arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT_POW=2.3f;
		arrayWaves[0].DIFFICULTY_INTERVAL_COEFFICIENT_POW=2.0f;
		// Lane 0 starts from a count of 20 and an interval of 23 and uses a count exponent of 2.3.
		// Lanes 1 and 2 start from 30, use 2.65 and 2.1 as their exponents, and have intervals of
		// 3 and 8.
		arrayWaves[0].START_COUNT=20;
		arrayWaves[0].START_INTERVAL=23;
		// Each entry lists unit type ids separated by commas, some followed by a number in
		// parentheses, as in "19(2),20(1)". Lane 0 has 9 entries, while lanes 1 and 2 have 21
		// each.
		arrayWaves[0].WAVES=new String[9];
		arrayWaves[0].WAVES[0]="18";	// bisikleta
		arrayWaves[0].WAVES[1]="19(2)";	// Spec1
		arrayWaves[0].WAVES[2]="18,19";
		arrayWaves[0].WAVES[3]="19(2),20(1)";
		arrayWaves[0].WAVES[4]="21(0.01),21(0.01),18";	// Spec2
		arrayWaves[0].WAVES[5]="21(3)";					// Spec2
		arrayWaves[0].WAVES[6]="18(1.5),21";				// Spec2
		arrayWaves[0].WAVES[7]="18(1),20(0.5)";
		arrayWaves[0].WAVES[8]="21,18";					// Spec2

		// Lanes 1 and 2 share all three difficulty coefficients and START_COUNT; only
		// START_INTERVAL differs between them.
		arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT=1.7f;
		arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT_POW=2.65f;
		arrayWaves[1].DIFFICULTY_INTERVAL_COEFFICIENT_POW=2.1f;
		arrayWaves[1].START_COUNT=30;
		arrayWaves[1].START_INTERVAL=3;
		arrayWaves[1].WAVES=new String[21];
		arrayWaves[1].WAVES[0] ="1(1),2(1),3(1.5)";
		arrayWaves[1].WAVES[1] ="4(2)";
		arrayWaves[1].WAVES[2] ="4(1),5(1)";
		arrayWaves[1].WAVES[3] ="10(1),5(1),6(1),9(1)";
		arrayWaves[1].WAVES[4] ="6(1),7(1)";
		arrayWaves[1].WAVES[5] ="7,8";
		arrayWaves[1].WAVES[6] ="6";
		arrayWaves[1].WAVES[7] ="8,9,10(1)";
		arrayWaves[1].WAVES[8] ="9,11,10";
		arrayWaves[1].WAVES[9] ="8,9,10";
		arrayWaves[1].WAVES[10]="10,12(1.5)";
		arrayWaves[1].WAVES[11]="10,11";
		arrayWaves[1].WAVES[12]="7,9,13(1),12(1)";
		arrayWaves[1].WAVES[13]="12,13(1)";
		arrayWaves[1].WAVES[14]="14";
		arrayWaves[1].WAVES[15]="14,15";
		arrayWaves[1].WAVES[16]="11(1),14(1),15,16(1)";
		arrayWaves[1].WAVES[17]="17(1),16(1)";
		arrayWaves[1].WAVES[18]="17(1)";
		arrayWaves[1].WAVES[19]="14(1),15(1),26,27";
		// This entry has twenty items, made of the same five ids repeated four times, each
		// followed by (0.01).
		arrayWaves[1].WAVES[20]="27(0.01),26(0.01),17(0.01),16(0.01),15(0.01),27(0.01),26(0.01),17(0.01),16(0.01),15(0.01),27(0.01),26(0.01),17(0.01),16(0.01),15(0.01),27(0.01),26(0.01),17(0.01),16(0.01),15(0.01)";

		arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT=1.7f;
		arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT_POW=2.65f;
		arrayWaves[2].DIFFICULTY_INTERVAL_COEFFICIENT_POW=2.1f;
		arrayWaves[2].START_COUNT=30;
		arrayWaves[2].START_INTERVAL=8;
		arrayWaves[2].WAVES=new String[21];
		arrayWaves[2].WAVES[0] ="2,3,4(1.5)";
		arrayWaves[2].WAVES[1] ="4(1),3,4(1)";
		arrayWaves[2].WAVES[2] ="10(2),6(2),5(2)";
		arrayWaves[2].WAVES[3] ="6,10(1),7(1)";
		arrayWaves[2].WAVES[4] ="6,7";
		arrayWaves[2].WAVES[5] ="8(1),9(2)";
		arrayWaves[2].WAVES[6] ="10";
		arrayWaves[2].WAVES[7] ="10,11";
		arrayWaves[2].WAVES[8] ="12,11(1.5)";
		arrayWaves[2].WAVES[9] ="11,12";
		arrayWaves[2].WAVES[10]="10(1),13(2),12";
		arrayWaves[2].WAVES[11]="11,12";
		arrayWaves[2].WAVES[12]="13(1),14(1),15(1)";
		arrayWaves[2].WAVES[13]="14(1),15(1)";
		arrayWaves[2].WAVES[14]="15(1),16(1)";
		arrayWaves[2].WAVES[15]="16(1),15(1),16(1)";
		arrayWaves[2].WAVES[16]="16(1.5)";
		arrayWaves[2].WAVES[17]="16(1),17(1)";
		arrayWaves[2].WAVES[18]="14(1),17(1)";
		// This entry has nineteen items: the pair 26, 15 nine times, followed by one more 15.
		arrayWaves[2].WAVES[19]="26(0.01),15(0.01),26(0.01),15(0.01),26(0.01),15(0.01),26(0.01),15(0.01),26(0.01),15(0.01),26(0.01),15(0.01),26(0.01),15(0.01),26(0.01),15(0.01),26(0.01),15(0.01),15(0.01)";
		arrayWaves[2].WAVES[20]="23,24,25,30";

		// Состав волн уровня
		THE_WAVES_PATH = new int[countWaves,CountPathLevel]{
			{0, 1, 0},
			{0, 0, 1},
			{1, 1, 0},
			{0, 1, 1},
			{0, 1, 0},
			{1, 0, 1},
			{0, 1, 1},
			{0, 1, 1},
			{1, 1, 0},
			{0, 0, 1},
			{0, 1, 0},
			{1, 1, 1},
			{0, 1, 1},
			{0, 0, 1},
			{0, 1, 0},
			{1, 1, 1},
			{0, 1, 0},
			{0, 0, 1},
			{0, 1, 1},
			{0, 0, 1},
			{1, 1, 1},
			{0, 1, 1},
			{1, 1, 0},
			{0, 0, 1},
			{0, 1, 1},
			{1, 1, 1},
			{0, 1, 1},
			{0, 0, 1},
			{1, 1, 0},
			{0, 0, 1}};
	}
	/// <summary>
	/// Preconditions: bytesGrid must be assigned on the component, and
	/// levelData.MONEY_UNIT_COEFFICIENT must already hold at least 30 elements, because both are
	/// read or written here without any check.
	/// </summary>
	public void		InitLevelData(LevelData levelData){
		// Формирование данных
		InitData();

		// Заполнение levelData
		for (int i=0; i<MAX_COUNT_UNITS; i++)
			levelData.MONEY_UNIT_COEFFICIENT[i] = MONEY_UNIT_COEFFICIENT[i];
		// Scalar constants and id strings are copied into LevelData as plain values.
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
		// PathMap is created fresh here, 3 by 4, before any fillPath call writes into it. A lane
		// whose first route is null or empty would keep the default entries.
		levelData.PathMap = new LevelData.PATH_POINTS[CountPathLevel,MAX_ALTERNATIVE_PATH];
		// The grid bytes are read without a check, so an unassigned bytesGrid stops the method at
		// this point, before any paths or waves are set.
		levelData.bytesGrid = bytesGrid.bytes;

		// Only the first route of each lane is tested; routes 2 to 4 are passed to fillPath
		// unchecked. All three first arrays are set in field initializers, so all three calls run.
		if (iPoints0Path1 != null && iPoints0Path1.Length > 0)
			levelData.fillPath(0, iPoints0Path1, iPoints0Path2, iPoints0Path3, iPoints0Path4);
		if (iPoints1Path1 != null && iPoints1Path1.Length > 0)
			levelData.fillPath(1, iPoints1Path1, iPoints1Path2, iPoints1Path3, iPoints1Path4);
		if (iPoints2Path1 != null && iPoints2Path1.Length > 0)
			levelData.fillPath(2, iPoints2Path1, iPoints2Path2, iPoints2Path3, iPoints2Path4);

		// These three arrays are assigned by reference, so LevelData and this component share the
		// same array objects.
		levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
		levelData.IsTowers = IsTowers;
		levelData.arrayWaves = arrayWaves;
		levelData.countWaves = countWaves;
		levelData.mountNumberPrefab = mountNumberPrefab;

		// Заполнение матрицы волн вфыбором 1 из THE_WAVES(стало THE_WAVES_PATH)
		levelData.SetTheWavesPath(THE_WAVES_PATH);

		// Инициализация списка точек для Enemy поиска пути и добавление точек в каждую клетку проходимости
		levelData.InitPathPoints(arrayWaves);

		// This line runs after SetTheWavesPath receives the 30 by 3 matrix and InitPathPoints
		// receives arrayWaves, by which point PathMap is already filled. The shadow vector is a
		// fixed value that does not depend on anything set earlier in this method.
		levelData.shadowVector = new Vector2(1.0f,-0.2f);
	}
#endregion

#region Public_Methods
#endregion

#region Funcions
#endregion
}
