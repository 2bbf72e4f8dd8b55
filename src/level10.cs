/*
 * Holds the fixed data for one map and copies it into a LevelData object. InitLevelData is the
 * only public entry point. It first rebuilds the coefficient, tower and wave tables through
 * InitData. It then writes the scalars, the identifiers, the two routes' point arrays, the wave
 * tables and the per-wave route table into the given LevelData. Some tables are copied element by
 * element and others are handed over by reference, so the LevelData shares those arrays with this
 * component.
 */
using UnityEngine;

public class level10 : MonoBehaviour {
	/// <summary>
	/// Sizes both coefficient tables and bounds the copy loop in InitLevelData. Raising it means
	/// filling both tables up to the new size, and levelData.MONEY_UNIT_COEFFICIENT must be at
	/// least that long.
	/// </summary>
	private const int MAX_COUNT_UNITS = 30;
	/// <summary>
	/// Length of IsTowers.
	/// </summary>
	private const int MAX_COUNT_TOWERS = 8;
	/// <summary>
	/// Second dimension of PathMap, matching the four point arrays passed to each fillPath call
	/// below.
	/// </summary>
	private const int MAX_ALTERNATIVE_PATH = 4;

    /// <summary>
    /// Copied unchanged into levelData.gameGlobalTimeMax; nothing in this class reads it otherwise.
    /// </summary>
    public const int gameGlobalTimeMax = 147767;
    private const int Health = 20;
    private const int StartCash = 8973;
	
	private const string Achievement_ID_EASY    = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
	private const string Achievement_ID_MEDIUM  = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
	private const string Achievement_ID_HARD    = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
	private const string Leaderboards_ID_EASY   = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD   = "LEADERBOARD_ID_HARD_PLACEHOLDER";

    public const string MapName = "Level 10";
    /// <summary>
    /// Number of routes. It sizes arrayWaves, the second dimension of THE_WAVES_PATH and the first
    /// dimension of PathMap, and there are exactly two fillPath calls. Changing it means adding or
    /// removing a route in all of these together.
    /// </summary>
    public const int CountPathLevel = 2;

    /// <summary>
    /// Row count of THE_WAVES_PATH. It equals the length of arrayWaves[1].WAVES, while
    /// arrayWaves[0].WAVES holds only 14 entries.
    /// </summary>
    public const int countWaves = 40;

    /// <summary>
    /// Only copied to levelData.mountNumberPrefab; not used here.
    /// </summary>
    private const int mountNumberPrefab = 4;
	
	/// <summary>
	/// Assigned on the component in the Unity editor. Its bytes are read in InitLevelData, so a
	/// missing asset makes that call throw after the earlier LevelData fields have already been
	/// written.
	/// </summary>
	public TextAsset bytesGrid;
	
	/// <summary>
	/// Indexed by unit number from 0 to MAX_COUNT_UNITS - 1.
	/// </summary>
	private float[] MONEY_UNIT_COEFFICIENT;
	private float[] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
	private int[]   IsTowers;
	/// <summary>
	/// Indexed [wave, route] and filled only with 0 or 1.
	/// </summary>
	private int[,]  THE_WAVES_PATH;
	private LevelData.THE_WAVES[]  arrayWaves;


	
	
	public level10(){
	}
	
	/// <summary>
	/// Allocates new arrays on every call. An array handed to a LevelData by an earlier call
	/// therefore is not altered by a later one.
	/// </summary>
	private void InitData(){
		// Every index from 0 to 29 is set exactly once, with values from 1.0 to 3.5. Indices 25
		// and 26 sit between 15 and 16, but each statement writes a different index, so the order
		// does not affect the result.
		MONEY_UNIT_COEFFICIENT = new float[MAX_COUNT_UNITS];
		MONEY_UNIT_COEFFICIENT[0]  = 1.0f;
		MONEY_UNIT_COEFFICIENT[1]  = 1.0f;
		MONEY_UNIT_COEFFICIENT[2]  = 1.0f;
		MONEY_UNIT_COEFFICIENT[3]  = 2.0f;
		MONEY_UNIT_COEFFICIENT[4]  = 2.0f;
		MONEY_UNIT_COEFFICIENT[5]  = 1.5f;
		MONEY_UNIT_COEFFICIENT[6]  = 1.5f;
		MONEY_UNIT_COEFFICIENT[7]  = 1.5f;
		MONEY_UNIT_COEFFICIENT[8]  = 1.5f;
		MONEY_UNIT_COEFFICIENT[9]  = 3.0f;
		MONEY_UNIT_COEFFICIENT[10] = 3.0f;
		MONEY_UNIT_COEFFICIENT[11] = 3.0f;
		MONEY_UNIT_COEFFICIENT[12] = 3.0f;
		MONEY_UNIT_COEFFICIENT[13] = 3.0f;
		MONEY_UNIT_COEFFICIENT[14] = 3.0f;
		MONEY_UNIT_COEFFICIENT[15] = 3.0f;
        MONEY_UNIT_COEFFICIENT[25] = 3.5f;
		MONEY_UNIT_COEFFICIENT[16] = 3.0f;
        MONEY_UNIT_COEFFICIENT[26] = 3.5f;
		MONEY_UNIT_COEFFICIENT[17] = 2.0f;
		MONEY_UNIT_COEFFICIENT[18] = 2.0f;
		MONEY_UNIT_COEFFICIENT[19] = 2.0f;
		MONEY_UNIT_COEFFICIENT[20] = 2.0f;
		MONEY_UNIT_COEFFICIENT[21] = 2.0f;
		MONEY_UNIT_COEFFICIENT[22] = 2.0f;
		MONEY_UNIT_COEFFICIENT[23] = 2.0f;
		MONEY_UNIT_COEFFICIENT[24] = 2.0f;
		MONEY_UNIT_COEFFICIENT[27] = 2.0f;
		MONEY_UNIT_COEFFICIENT[28] = 2.0f;
		MONEY_UNIT_COEFFICIENT[29] = 2.0f;
		
		// Covers the same index set as the money table, with values from 0.75 (index 17) to 8.75
		// (indices 28 and 29). Unlike the money table, InitLevelData hands this array itself to
		// LevelData instead of copying it.
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float[MAX_COUNT_UNITS];
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[0]  = 1.0f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[1]  = 0.95f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[2]  = 2.35f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[3]  = 2.35f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[4]  = 2.35f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[5]  = 2.85f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[6]  = 2.85f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[7]  = 2.85f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[8]  = 2.85f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[9]  = 3.35f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[10] = 3.35f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[11] = 3.55f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[12] = 3.55f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[13] = 3.75f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[14] = 3.75f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[15] = 3.25f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[25] = 2.25f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[16] = 3.25f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT[26] = 2.25f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[17] = 0.75f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[18] = 1.25f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[19] = 1.75f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[20] = 1.75f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[21] = 1.75f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[22] = 4.75f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[23] = 4.75f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[24] = 4.75f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[27] = 4.75f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[28] = 8.75f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[29] = 8.75f;

		// All eight entries hold the same value, 4.
		IsTowers = new int[MAX_COUNT_TOWERS];
		IsTowers[0] = 4;
		IsTowers[1] = 4;
		IsTowers[2] = 4;
		IsTowers[3] = 4;
		IsTowers[4] = 4;
		IsTowers[5] = 4;
		IsTowers[6] = 4;
		IsTowers[7] = 4;

		// Fields are written straight into the new array elements without constructing each
		// element. This works only if LevelData.THE_WAVES is a value type; a class element would
		// still be null here.
		arrayWaves = new LevelData.THE_WAVES[CountPathLevel];
		// The two routes share DIFFICULTY_COUNT_COEFFICIENT (1.5) and
		// DIFFICULTY_INTERVAL_COEFFICIENT_POW (2.0). They differ in the count exponent (2.6
		// against 2.4) and in their start count and start interval.
		arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT     = 1.5f;
		arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
		arrayWaves[0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.0f;
		
		arrayWaves[0].START_COUNT    = 20;
		arrayWaves[0].START_INTERVAL = 23;
		
		// Route 0 gets 14 wave strings. The strings are stored as written and are not parsed in
		// this class.
		arrayWaves[0].WAVES = new string[14];
		arrayWaves[0].WAVES[0]  = "19(0.01),19(0.01),19(0.01)";
		arrayWaves[0].WAVES[1]  = "19(0.01),19(0.01),19(0.01),19(0.01)";
		arrayWaves[0].WAVES[2]  = "18(1),19(1)";
		arrayWaves[0].WAVES[3]  = "18";
		arrayWaves[0].WAVES[4]  = "18,19";
		arrayWaves[0].WAVES[5]  = "18,20";
		arrayWaves[0].WAVES[6]  = "19,20";
		arrayWaves[0].WAVES[7]  = "20,19";
		arrayWaves[0].WAVES[8]  = "20,21,19";
		arrayWaves[0].WAVES[9]  = "21,22(0.01)";
		arrayWaves[0].WAVES[10] = "21(0.5)";
		arrayWaves[0].WAVES[11] = "22(0.5)";
		arrayWaves[0].WAVES[12] = "19(0.2),20(0.2),21";
		arrayWaves[0].WAVES[13] = "22(0.6)";
		
		arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT     = 1.5f;
		arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.4f;
		arrayWaves[1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.0f;
		arrayWaves[1].START_COUNT    = 32;
		arrayWaves[1].START_INTERVAL = 14;
		// Route 1 gets exactly countWaves (40) wave strings.
		arrayWaves[1].WAVES = new string[40];
		arrayWaves[1].WAVES[0]  = "5,3,2,4,1";
		arrayWaves[1].WAVES[1]  = "3,2,4(2),1";
		arrayWaves[1].WAVES[2]  = "2,4(1.5),3";
		arrayWaves[1].WAVES[3]  = "10,5(1),3,10";
		arrayWaves[1].WAVES[4]  = "10(0.01),10(0.01),5,3,6";
		arrayWaves[1].WAVES[5]  = "4,6,5";
		arrayWaves[1].WAVES[6]  = "9(1),4,6,7,3,3";
		arrayWaves[1].WAVES[7]  = "10,7,6";
		arrayWaves[1].WAVES[8]  = "7,8";
		arrayWaves[1].WAVES[9]  = "7(0.5),10(0.5)";
		arrayWaves[1].WAVES[10] = "8";
		arrayWaves[1].WAVES[11] = "8,9";
		arrayWaves[1].WAVES[12] = "9,10";
		arrayWaves[1].WAVES[13] = "9,8,10";
		arrayWaves[1].WAVES[14] = "10,11";
		arrayWaves[1].WAVES[15] = "12,10,11";
		arrayWaves[1].WAVES[16] = "12,11,10";
		arrayWaves[1].WAVES[17] = "11,12";
		arrayWaves[1].WAVES[18] = "13,11";
		arrayWaves[1].WAVES[19] = "11,12,13";
		arrayWaves[1].WAVES[20] = "13,14";
		arrayWaves[1].WAVES[21] = "12,15,13";
		arrayWaves[1].WAVES[22] = "15,14";
		arrayWaves[1].WAVES[23] = "12,13,14,16";
		arrayWaves[1].WAVES[24] = "14,13";
		arrayWaves[1].WAVES[25] = "15,14";
		arrayWaves[1].WAVES[26] = "15,14";
		arrayWaves[1].WAVES[27] = "15,16,14";
		arrayWaves[1].WAVES[28] = "17,16,14";
		arrayWaves[1].WAVES[29] = "17,15,16";
		arrayWaves[1].WAVES[30] = "16,17";
		arrayWaves[1].WAVES[31] = "17";
		arrayWaves[1].WAVES[32] = "16,15,17";
		arrayWaves[1].WAVES[33] = "14,15";
		arrayWaves[1].WAVES[34] = "17,16,26";
		arrayWaves[1].WAVES[35] = "16,26";
		arrayWaves[1].WAVES[36] = "16,17,26(1)";
		arrayWaves[1].WAVES[37] = "26(1.5),16,17";
		arrayWaves[1].WAVES[38] = "27(1.9)";
		arrayWaves[1].WAVES[39] = "30(0.01),30(0.01)";

		// In column 0 the value 1 appears at waves 0, 2, 4 and then every third wave from 7 to 37.
		// That gives 2 + 12 = 14 ones, the same as the length of arrayWaves[0].WAVES.
		THE_WAVES_PATH = new int[countWaves,CountPathLevel];
		THE_WAVES_PATH[ 0,0]    = 1;
		THE_WAVES_PATH[ 1,0]    = 0;
		THE_WAVES_PATH[ 2,0]    = 1;
		THE_WAVES_PATH[ 3,0]    = 0;
		THE_WAVES_PATH[ 4,0]    = 1;
		THE_WAVES_PATH[ 5,0]    = 0;
		THE_WAVES_PATH[ 6,0]    = 0;
		THE_WAVES_PATH[ 7,0]    = 1;
		THE_WAVES_PATH[ 8,0]    = 0;
		THE_WAVES_PATH[ 9,0]    = 0;
		THE_WAVES_PATH[10,0]    = 1;
		THE_WAVES_PATH[11,0]    = 0;
		THE_WAVES_PATH[12,0]    = 0;
		THE_WAVES_PATH[13,0]    = 1;
		THE_WAVES_PATH[14,0]    = 0;
		THE_WAVES_PATH[15,0]    = 0;
		THE_WAVES_PATH[16,0]    = 1;
		THE_WAVES_PATH[17,0]    = 0;
		THE_WAVES_PATH[18,0]    = 0;
		THE_WAVES_PATH[19,0]    = 1;
		THE_WAVES_PATH[20,0]    = 0;
		THE_WAVES_PATH[21,0]    = 0;
		THE_WAVES_PATH[22,0]    = 1;
		THE_WAVES_PATH[23,0]    = 0;
		THE_WAVES_PATH[24,0]    = 0;
		THE_WAVES_PATH[25,0]    = 1;
		THE_WAVES_PATH[26,0]    = 0;
		THE_WAVES_PATH[27,0]    = 0;
		THE_WAVES_PATH[28,0]    = 1;
		THE_WAVES_PATH[29,0]    = 0;
		THE_WAVES_PATH[30,0]    = 0;
		THE_WAVES_PATH[31,0]    = 1;
		THE_WAVES_PATH[32,0]    = 0;
		THE_WAVES_PATH[33,0]    = 0;
		THE_WAVES_PATH[34,0]    = 1;
		THE_WAVES_PATH[35,0]    = 0;
		THE_WAVES_PATH[36,0]    = 0;
		THE_WAVES_PATH[37,0]    = 1;
		THE_WAVES_PATH[38,0]    = 0;
		THE_WAVES_PATH[39,0]    = 0;
		
		// Column 1 is 1 for all 40 waves, the same as the length of arrayWaves[1].WAVES.
		THE_WAVES_PATH[ 0,1]    =1;
		THE_WAVES_PATH[ 1,1]    =1;
		THE_WAVES_PATH[ 2,1]    =1;
		THE_WAVES_PATH[ 3,1]    =1;
		THE_WAVES_PATH[ 4,1]    =1;
		THE_WAVES_PATH[ 5,1]    =1;
		THE_WAVES_PATH[ 6,1]    =1;
		THE_WAVES_PATH[ 7,1]    =1;
		THE_WAVES_PATH[ 8,1]    =1;
		THE_WAVES_PATH[ 9,1]    =1;
		THE_WAVES_PATH[10,1]    =1;
		THE_WAVES_PATH[11,1]    =1;
		THE_WAVES_PATH[12,1]    =1;
		THE_WAVES_PATH[13,1]    =1;
		THE_WAVES_PATH[14,1]    =1;
		THE_WAVES_PATH[15,1]    =1;
		THE_WAVES_PATH[16,1]    =1;
		THE_WAVES_PATH[17,1]    =1;
		THE_WAVES_PATH[18,1]    =1;
		THE_WAVES_PATH[19,1]    =1;
		THE_WAVES_PATH[20,1]    =1;
		THE_WAVES_PATH[21,1]    =1;
		THE_WAVES_PATH[22,1]    =1;
		THE_WAVES_PATH[23,1]    =1;
		THE_WAVES_PATH[24,1]    =1;
		THE_WAVES_PATH[25,1]    =1;
		THE_WAVES_PATH[26,1]    =1;
		THE_WAVES_PATH[27,1]    =1;
		THE_WAVES_PATH[28,1]    =1;
		THE_WAVES_PATH[29,1]    =1;
		THE_WAVES_PATH[30,1]    =1;
		THE_WAVES_PATH[31,1]    =1;
		THE_WAVES_PATH[32,1]    =1;
		THE_WAVES_PATH[33,1]    =1;
		THE_WAVES_PATH[34,1]    =1;
		THE_WAVES_PATH[35,1]    =1;
		THE_WAVES_PATH[36,1]    =1;
		THE_WAVES_PATH[37,1]    =1;
		THE_WAVES_PATH[38,1]    =1;
		THE_WAVES_PATH[39,1]    =1;
	}

    /// <summary>
    /// Four variants of route 0, each 18 consecutive integer pairs. Each variant starts and ends
    /// with a pair whose second value is -50.
    /// </summary>
    private int[] iPoints0Path1 = { 123, -50 ,  123,  9 ,  122,  84 ,  126, 199 ,  148, 318 ,
									203, 453 ,  263, 541 ,  353, 630 ,  484, 687 ,  611, 695 ,  
									719, 676 ,  794, 618 ,  842, 515 ,  866, 362 ,  875, 199 ,  
									871,  83 ,  872,   7 ,  872, -50 };
    private int[] iPoints0Path2 = { 163, -50 ,  163, 11 ,  157,  96 ,  162, 204 ,  188, 317 ,
									246, 445 ,  299, 525 ,  391, 606 ,  493, 649 ,  607, 643 ,  
									699, 631 ,  751, 591 ,  799, 501 ,  825, 361 ,  841, 196 ,  
									831,  90 ,  826,   7 ,  826, -50 };
    private int[] iPoints0Path3 = {  96, -50 ,   96, 11 ,   94,  92 ,  103, 208 ,  122, 334 ,
									181, 465 ,  242, 561 ,  334, 649 ,  474, 711 ,  611, 722 ,  
									740, 700 ,  811, 641 ,  876, 525 ,  901, 364 ,  903, 199 ,  
									901,  87 ,  906,   9 ,  906, -50 };
    private int[] iPoints0Path4 = { 186, -50 ,  186, 10 ,  178, 100 ,  190, 196 ,  211, 315 ,
									269, 432 ,  319, 513 ,  407, 590 ,  509, 626 ,  609, 624 ,  
									681, 610 ,  730, 578 ,  781, 488 ,  808, 358 ,  814, 197 ,  
									811,  88 ,  804,   9 ,  804, -50 };
	/// <summary>
	/// Four variants of route 1, and their lengths differ: 49, 49, 52 and 51 pairs. Each variant
	/// starts with a pair whose first value is negative and ends with a pair whose second value is
	/// -50.
	/// </summary>
	private int[] iPoints1Path1 = { -42,  205 ,    8,  155 ,   62,  143 ,  137,  137 ,  206,  150 ,  
									256,  174 ,  298,  221 ,  308,  287 ,  276,  349 ,  229,  383 ,  
									193,  415 ,  157,  460 ,  140,  509 ,  156,  590 ,  188,  643 ,  
									249,  683 ,  315,  697 ,  384,  683 ,  450,  643 ,  491,  580 ,
									507,  500 ,  499,  391 ,  466,  293 ,  413,  214 ,  398,  132 ,
									428,   76 ,  483,   45 ,  558,   36 ,  641,   57 ,  726,  106 , 
									783,  169 ,  823,  248 ,  837,  340 ,  838,  427 ,  803,  486 , 
									752,  530 ,  692,  584 ,  669,  638 ,  694,  686 ,  748,  715 , 
									810,  715 ,  872,  686 ,  920,  621 ,  941,  491 ,  939,  354 , 
									938,  170 ,  938,   83 ,  936,    9 ,  936,  -50 };
	private int[] iPoints1Path2 = { -39,  220 ,   11,  170 ,   63,  155 ,  136,  148 ,  201,  160 ,  
									249,  185 ,  284,  231 ,  293,  283 ,  266,  336 ,  221,  372 ,  
									183,  403 ,  146,  454 ,  126,  506 ,  145,  598 ,  180,  655 ,  
									245,  696 ,  316,  708 ,  389,  695 ,  458,  651 ,  499,  586 ,
									520,  503 ,  511,  390 ,  478,  290 ,  427,  209 ,  413,  138 ,
									439,   87 ,  488,   57 ,  558,   49 ,  637,   68 ,  719,  117 , 
									773,  176 ,  811,  252 ,  826,  344 ,  825,  422 ,  795,  475 , 
									746,  520 ,  683,  574 ,  659,  643 ,  687,  697 ,  749,  725 , 
									812,  724 ,  879,  696 ,  929,  629 ,  954,  495 ,  955,  360 , 
									952,  172 ,  949,   82 ,  951,   10 ,  951,  -50 };
	private int[] iPoints1Path3 = { -33,  231 ,   17,  181 ,   66,  167 ,  134,  163 ,  197,  174 ,
									243,  197 ,  274,  237 ,  282,  282 ,  256,  326 ,  216,  359 ,
									176,  391 ,  134,  445 ,  115,  502 ,  121,  570 ,  135,  607 , 
									175,  669 ,  241,  706 ,  318,  722 ,  395,  705 ,  465,  661 , 
									512,  594 ,  534,  508 ,  525,  392 ,  489,  286 ,  439,  208 ,
									426,  146 ,  446,   96 ,  494,   70 ,  558,   61 ,  632,   78 ,
									710,  126 ,  763,  182 ,  800,  255 ,  816,  347 ,  814,  419 , 
									788,  464 ,  738,  508 ,  674,  562 ,  645,  611 ,  646,  650 , 
									660,  685 ,  682,  709 ,  750,  737 ,  816,  737 ,  886,  706 , 
									940,  638 ,  967,  496 ,  969,  365 ,  966,  173 ,  962,   86 , 
									964,   12 ,  964,  -50 };
	private int[] iPoints1Path4 = { -43,  211 ,    7,  161 ,   63,  152 ,  136,  145 ,  208,  150 ,  
									253,  168 ,  298,  214 ,  317,  266 ,  308,  306 ,  279,  349 ,  
									233,  386 ,  191,  416 ,  152,  456 ,  129,  516 ,  131,  593 ,  
									171,  664 ,  238,  712 ,  318,  727 ,  398,  703 ,  462,  653 ,
									498,  588 ,  507,  500 ,  498,  394 ,  460,  301 ,  409,  218 ,
									400,  134 ,  431,   80 ,  490,   52 ,  557,   52 ,  629,   77 ,
									707,  128 ,  759,  183 ,  809,  247 ,  836,  337 ,  839,  425 ,
									807,  490 ,  755,  534 ,  693,  580 ,  664,  640 ,  668,  688 ,
									698,  723 ,  751,  740 ,  815,  737 ,  886,  705 ,  932,  631 ,
									953,  497 ,  947,  359 ,  940,  173 ,  944,   85 ,  956,   12 ,
									956,  -50 };
	/// <summary>
	/// Requires a non-null levelData whose MONEY_UNIT_COEFFICIENT already holds at least
	/// MAX_COUNT_UNITS entries; otherwise the copy loop throws. InitData runs first so that every
	/// table read below is freshly built.
	/// </summary>
	public void InitLevelData( LevelData levelData){
		InitData();
		// Copies element by element into levelData's existing array, so that array object is kept
		// and later changes to this component's table do not reach it.
		for(int i = 0; i < MAX_COUNT_UNITS; i++){
			levelData.MONEY_UNIT_COEFFICIENT[i] = MONEY_UNIT_COEFFICIENT[i];
		}
		levelData.gameGlobalTimeMax = gameGlobalTimeMax;
		levelData.StartCash = StartCash;
		levelData.Health    = Health;
		
		// The six identifier strings are copied exactly as they are defined above.
		levelData.Achievement_ID_EASY    = Achievement_ID_EASY;
		levelData.Achievement_ID_MEDIUM  = Achievement_ID_MEDIUM;
		levelData.Achievement_ID_HARD    = Achievement_ID_HARD;
		levelData.Leaderboards_ID_EASY   = Leaderboards_ID_EASY;
		levelData.Leaderboards_ID_HARD   = Leaderboards_ID_HARD;
		levelData.Leaderboards_ID_MEDIUM = Leaderboards_ID_MEDIUM;
		
		levelData.MapName = MapName;
		levelData.CountPathLevel = CountPathLevel;
		
		// A new 2 by 4 PathMap replaces any earlier one on levelData before the fillPath calls
		// run.
		levelData.PathMap       = new LevelData.PATH_POINTS[CountPathLevel, MAX_ALTERNATIVE_PATH];
		levelData.bytesGrid     = bytesGrid.bytes;
		
		// Only the first variant of a route is checked. The other three are passed to fillPath
		// exactly as they are.
		if((iPoints0Path1 != null) && (iPoints0Path1.Length > 0)){
			levelData.fillPath( 0, iPoints0Path1, iPoints0Path2, iPoints0Path3, iPoints0Path4);
		}
		if((iPoints1Path1 != null) && (iPoints1Path1.Length > 0)){
			levelData.fillPath( 1, iPoints1Path1, iPoints1Path2, iPoints1Path3, iPoints1Path4);
		}
		
		// These three arrays are handed over by reference, so levelData and this component share
		// the same array objects.
		levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT  = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
		levelData.IsTowers   = IsTowers;
		levelData.arrayWaves = arrayWaves;
        levelData.countWaves = countWaves;
        levelData.mountNumberPrefab = mountNumberPrefab;
		// Both calls run last, after PathMap, the wave arrays and countWaves have all been set on
		// levelData.
		levelData.SetTheWavesPath( THE_WAVES_PATH);
		levelData.InitPathPoints(arrayWaves);
		
		// A fixed vector of (-1, 1), set whatever the rest of the map data is.
		levelData.shadowVector = new Vector2(-1.0f, 1.0f);
	}
}
