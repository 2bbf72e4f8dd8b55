/*
 * Builds and hands over the configuration for the map "Level 30" to a LevelData object.
 * InitLevelData is the entry point: it first calls InitData to rebuild the unit coefficient
 * arrays, the tower table, the nine wave groups and the wave-to-path table. It then copies or
 * hands over these arrays, the scalar constants and the grid bytes into levelData. It also passes
 * nine groups of four point arrays to levelData.fillPath. It ends by calling
 * levelData.SetTheWavesPath and levelData.InitPathPoints, so those two run only after every field
 * they could read has been set.
 */
using UnityEngine;
/// <summary>
/// As a MonoBehaviour this sits on a GameObject. bytesGrid is its only public instance field, so it
/// is the only value the Unity inspector supplies; everything else is built in code on each
/// InitLevelData call.
/// </summary>
public class level30 : MonoBehaviour  {

	
	
	
	#region const
	    
	
	/// <summary>
	/// Sizes both coefficient arrays and bounds the copy loop in InitLevelData, so
	/// levelData.MONEY_UNIT_COEFFICIENT must already hold at least 30 entries or that loop throws
	/// IndexOutOfRangeException.
	/// </summary>
	private const int MAX_COUNT_UNITS=30;
    /// <summary>
    /// Sizes IsTowers, so InitData fills exactly eight entries, indices 0 to 7.
    /// </summary>
    private const int MAX_COUNT_TOWERS=8;
    /// <summary>
    /// Second dimension of levelData.PathMap; it matches the four point arrays that each fillPath
    /// call receives.
    /// </summary>
    private const int MAX_ALTERNATIVE_PATH=4;
    /// <summary>
    /// These three values are copied into levelData unchanged on every InitLevelData call;
    /// gameGlobalTimeMax is public, so other classes can also read it as level30.gameGlobalTimeMax.
    /// </summary>
    public const int gameGlobalTimeMax=160000;
    private const int Health=20;
    private const int StartCash=8993;
    
    /// <summary>
    /// One achievement string and one leaderboard string per difficulty, copied as they are into
    /// the same-named fields of levelData.
    /// </summary>
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    
    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

    
	/// <summary>
	/// CountPathLevel (9) sizes arrayWaves, the first dimension of PathMap and the columns of
	/// THE_WAVES_PATH, and equals the number of fillPath groups (0 to 8); changing it means
	/// changing all of these together.
	/// </summary>
	public const string MapName = "Level 30";
	public const int CountPathLevel = 9;
	/// <summary>
	/// Row count of THE_WAVES_PATH, also copied to levelData.countWaves; the table literal in
	/// InitData must have exactly this many rows.
	/// </summary>
	public const int countWaves = 50;
    /// <summary>
    /// Copied unchanged to levelData.mountNumberPrefab.
    /// </summary>
    private const int mountNumberPrefab = 2;
	
	private const float minRandVelosity = -0.03f;
	private const float maxRandVelosity=0.03f;

    /// <summary>
    /// Must be assigned before InitLevelData runs, because its bytes are read there with no null
    /// check.
    /// </summary>
    public TextAsset bytesGrid;
	#endregion
	
	
	#region Data
	
	/// <summary>
	/// Rebuilt by InitData; InitLevelData copies it element by element into levelData's own array,
	/// so later writes to either array do not affect the other.
	/// </summary>
	float[] MONEY_UNIT_COEFFICIENT;
	/// <summary>
	/// Unlike the money table, this array is handed to levelData by reference, so levelData and
	/// this component share one array until the next InitData call replaces it here.
	/// </summary>
	float[] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
	
	/// <summary>
	/// Handed to levelData by reference, like DIFFICULTY_UNIT_HEALTH_COEFFICIENT.
	/// </summary>
	int[] IsTowers;
    
    /// <summary>
    /// 50 by 9 table of 0/1 flags, one row per entry counted by countWaves and one column per path
    /// group; it is built in InitData and passed to SetTheWavesPath.
    /// </summary>
    int [,] THE_WAVES_PATH;
	/// <summary>
	/// One entry per path group (CountPathLevel entries), handed to levelData both as a field and
	/// as the argument of InitPathPoints.
	/// </summary>
	LevelData.THE_WAVES[] arrayWaves;

    /// <summary>
    /// The digit after iPoints is the group index given as fillPath's first argument, and Path1 to
    /// Path4 are that group's four alternatives, in argument order. Every array has an even length;
    /// because they are field initializers, none is null when InitLevelData runs.
    /// </summary>
    int[] iPoints0Path1 = new int[]
    {
        350,815,311,691,277,533,246,401,207,248,177,85,152,-32
    };
    int[] iPoints0Path2 = new int[]
    {
        684,-36,721,84,754,217,796,380,833,525,863,659,905,805
    };

    int[] iPoints0Path3 = new int[]
    {
        -39,336,120,297,331,247,539,191,678,162,844,129,959,93,1063,63
    };
    int[] iPoints0Path4 = new int[]
    {
        1070,442,905,484,773,516,594,567,424,611,266,641,98,685,-39,724
    };

    int[] iPoints1Path1 = new int[]
    {
        -34,172,16,192,115,230,215,277,301,312,432,361,570,412,682,451,786,494,887,531,984,569,1066,604
    };
    int[] iPoints1Path2 = new int[]
    {
        -33,183,17,206,112,242,212,290,298,326,433,374,574,429,687,469,786,510,889,548,984,582,1069,624
    };
    int[] iPoints1Path3 = new int[]
    {
        -30,199,21,222,113,258,215,305,297,341,433,389,576,446,690,485,790,526,896,566,989,600,1070,644
    };
    int[] iPoints1Path4 = new int[]
    {
        -28,170,22,195,111,235,206,291,289,339,362,369,468,408,595,444,707,476,808,507,913,547,1062,600
    };

    int[] iPoints2Path1 = new int[]
    {
        1072,601,1018,580,866,519,744,472,627,425,498,383,421,348,339,320,236,277,118,226,-37,161
    };
    int[] iPoints2Path2 = new int[]
    {
        1072,618,1020,597,866,534,747,485,628,438,501,396,421,364,340,334,234,290,115,238,-33,176
    };
    int[] iPoints2Path3 = new int[]
    {
        1072,637,1018,611,868,547,744,497,627,456,503,411,418,379,341,349,234,305,112,251,-32,192
    };
    /// <summary>
    /// Alternatives within one group need not have the same length: this array has 28 values, while
    /// the other three arrays of group 2 have 22 each.
    /// </summary>
    int[] iPoints2Path4 = new int[]
    {
        1067,646,1012,622,877,560,778,517,685,483,595,436,518,388,441,362,356,327,259,293,190,271,117,237,19,207,-39,190
    };

    int[] iPoints3Path1 = new int[]
    {
        335,810,316,768,294,704,299,653,336,622,412,604,508,586,590,567,704,539,785,512,796,466,774,380,729,238,700,118,672,20,662,-40
    };
    int[] iPoints3Path2 = new int[]
    {
        350,809,328,766,307,707,311,658,346,634,417,618,515,601,595,582,710,556,792,531,815,502,810,465,790,378,745,237,717,119,698,20,691,-39
    };
    int[] iPoints3Path3 = new int[]
    {
        367,809,345,762,323,709,315,660,350,628,432,621,528,605,617,582,726,558,806,537,841,507,834,463,806,377,765,238,739,118,712,16,705,-38
    };
    /// <summary>
    /// Here too lengths differ inside a group: this array has 32 values, while Path2 and Path3 of
    /// group 3 have 34 each.
    /// </summary>
    int[] iPoints3Path4 = new int[]
    {
        329,808,313,760,294,698,294,650,333,620,412,602,505,586,592,570,702,538,779,514,790,466,775,385,750,301,728,182,718,82,687,-38
    };

    int[] iPoints4Path1 = new int[]
    {
        884,809,860,762,847,701,833,625,814,558,785,544,751,549,698,571,624,587,542,609,476,622,404,636,334,650,298,648,273,621,259,557,241,487,218,402,201,320,190,246,167,166,147,72,126,-37
    };
    int[] iPoints4Path2 = new int[]
    {
        903,808,875,762,861,702,848,625,830,557,806,531,771,519,744,532,694,551,626,574,541,593,478,610,404,623,338,635,305,628,282,591,275,548,258,483,233,401,214,318,204,246,184,165,167,74,150,-36
    };
    int[] iPoints4Path3 = new int[]
    {
        921,812,896,762,878,704,866,625,846,558,828,519,796,504,765,514,695,539,627,561,544,581,477,593,404,610,344,621,309,614,293,562,274,487,249,405,233,322,222,251,203,166,181,79,165,-33
    };
    int[] iPoints4Path4 = new int[]
    {
        873,809,865,754,851,698,835,623,825,562,805,534,753,541,699,563,637,587,557,607,491,620,417,635,350,646,308,638,276,602,258,537,235,461,213,372,211,293,201,217,197,135,176,45,158,-39
    };

    int[] iPoints5Path1 = new int[]
    {
        -41,332,24,315,120,293,201,271,312,245,418,219,533,190,620,167,700,155,743,173,765,229,790,331,812,420,826,476,843,493,898,483,974,464,1063,444
    };
    int[] iPoints5Path2 = new int[]
    {
        -36,352,29,332,121,310,206,289,315,262,426,234,545,205,630,182,708,168,735,178,755,236,781,335,802,423,815,482,837,503,892,501,978,482,1064,464
    };
    int[] iPoints5Path3 = new int[]
    {
        -35,370,36,347,128,322,214,303,303,266,408,241,509,217,597,200,669,180,717,186,742,240,767,341,787,426,806,498,826,520,871,517,926,501,1002,482,1062,468
    };
    int[] iPoints5Path4 = new int[]
    {
        -25,333,52,312,143,292,246,267,355,239,447,223,527,210,586,190,655,171,721,158,754,162,760,203,768,270,770,348,778,403,794,471,800,507,831,520,876,511,928,493,986,480,1056,449
    };

    int[] iPoints6Path1 = new int[]
    {
        -39,725,29,697,128,677,232,649,312,633,448,601,564,573,684,542,779,513,797,470,775,370,744,278,724,198,745,155,804,126,909,91,1011,63,1066,43
    };
    int[] iPoints6Path2 = new int[]
    {
        -36,739,34,712,134,689,235,662,318,646,458,615,575,587,690,556,793,525,814,475,792,367,763,280,742,196,760,162,813,139,918,109,1014,82,1071,66
    };
    int[] iPoints6Path3 = new int[]
    {
        -35,750,37,723,136,699,241,675,320,656,457,624,578,597,699,570,806,541,825,515,826,476,805,368,778,284,759,196,773,158,847,133,934,111,1009,87,1065,69
    };
    int[] iPoints6Path4 = new int[]
    {
        -38,717,25,704,122,682,225,655,308,631,445,600,559,571,688,538,770,518,802,491,814,439,801,357,769,264,745,186,756,145,819,122,898,104,980,76,1064,52
    };

    int[] iPoints7Path1 = new int[]
    {
        691,-38,710,20,734,116,752,188,775,284,801,375,823,466,819,511,784,548,697,571,602,596,510,615,409,638,319,654,210,684,112,707,35,730,-36,761
    };
    int[] iPoints7Path2 = new int[]
    {
        672,-34,699,28,721,122,742,196,768,294,791,381,810,464,810,504,784,535,699,559,601,585,509,604,408,626,318,643,211,672,113,697,35,719,-39,745
    };
    int[] iPoints7Path3 = new int[]
    {
        656,-33,692,37,714,128,733,206,760,299,783,385,800,467,803,502,781,525,702,549,602,573,513,594,410,616,318,635,209,663,114,685,38,706,-36,727
    };
    int[] iPoints7Path4 = new int[]
    {
        647,-34,682,43,708,134,726,212,754,304,779,394,792,462,789,499,773,516,700,536,603,564,515,585,411,606,319,625,209,660,118,683,39,704,-36,725
    };

    int[] iPoints8Path1 = new int[]
    {
        1070,69,1009,81,906,99,813,121,716,143,659,159,568,175,480,201,404,221,335,238,263,256,210,274,199,317,220,409,235,474,257,547,285,659,301,735,322,805
    };
    int[] iPoints8Path2 = new int[]
    {
        1071,84,1010,94,913,111,820,136,722,160,661,177,577,190,483,216,406,237,341,254,266,270,216,290,216,320,234,411,252,473,273,548,296,655,311,736,342,804
    };
    int[] iPoints8Path3 = new int[]
    {
        1068,91,1010,101,920,129,826,150,733,173,667,186,582,199,486,222,412,237,341,259,268,274,236,299,243,333,257,416,267,478,290,551,313,658,329,735,360,805
    };
    int[] iPoints8Path4 = new int[]
    {
        1066,62,1010,76,918,93,825,118,736,141,654,163,596,184,500,212,427,231,363,252,297,271,239,288,223,311,227,376,239,462,260,533,281,638,300,715,316,758,330,807
    };



	#endregion	
	#region Init
	/// <summary>
	/// Allocates new arrays on every call rather than reusing old ones, so a LevelData filled by an
	/// earlier InitLevelData call keeps the arrays it was given then.
	/// </summary>
	private void InitData()
    {
		
		// Every index from 0 to 29 is assigned below, though not in order, so no entry keeps the
		// default 0.
		MONEY_UNIT_COEFFICIENT=new float[MAX_COUNT_UNITS];
		MONEY_UNIT_COEFFICIENT[0]=1;
		MONEY_UNIT_COEFFICIENT[1]=1;
		MONEY_UNIT_COEFFICIENT[2]=1;
		MONEY_UNIT_COEFFICIENT[3]=1;
		MONEY_UNIT_COEFFICIENT[4]=1;
		MONEY_UNIT_COEFFICIENT[5]=1;
		MONEY_UNIT_COEFFICIENT[6]=1;
		MONEY_UNIT_COEFFICIENT[7]=1;
		MONEY_UNIT_COEFFICIENT[8]=1;
		MONEY_UNIT_COEFFICIENT[9]=1.6f;
		MONEY_UNIT_COEFFICIENT[10]=1.6f;
		MONEY_UNIT_COEFFICIENT[11]=1.6f;
		MONEY_UNIT_COEFFICIENT[12]=1.6f;
		MONEY_UNIT_COEFFICIENT[13]=2.1f;
		MONEY_UNIT_COEFFICIENT[14]=2.1f;
		MONEY_UNIT_COEFFICIENT[15]=2.3f;
		// Index 25 is set together with 15, and index 26 together with 16; both pairs share a
		// value (2.3 and 3). The health table below pairs the same indices the same way (4.4 and
		// 3.9).
		MONEY_UNIT_COEFFICIENT[25]=2.3f;
		MONEY_UNIT_COEFFICIENT[16]=3;
		MONEY_UNIT_COEFFICIENT[26]=3;
		MONEY_UNIT_COEFFICIENT[17]=1.5f;
		MONEY_UNIT_COEFFICIENT[18]=1.5f;
		MONEY_UNIT_COEFFICIENT[19]=1.5f;
		MONEY_UNIT_COEFFICIENT[20]=1.5f;
		MONEY_UNIT_COEFFICIENT[21]=1.5f;
		MONEY_UNIT_COEFFICIENT[22]=2;
		MONEY_UNIT_COEFFICIENT[23]=2;
		MONEY_UNIT_COEFFICIENT[24]=2;
		MONEY_UNIT_COEFFICIENT[27]=2;
		MONEY_UNIT_COEFFICIENT[28]=2;
		MONEY_UNIT_COEFFICIENT[29]=2;

		// Also covers every index 0 to 29. For example, index 21 gets 8 here, while its money
		// coefficient above is 1.5.
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT=new float[MAX_COUNT_UNITS];
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[0]=1;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[1]=1;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[2]=1;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[3]=3;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[4]=3;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[5]=3.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[6]=3.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[7]=3.3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[8]=3.3f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[9]=4.7f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[10]=4.7f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[11]=4.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[12]=4.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[13]=4.7f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[14]=4.7f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[15]=4.4f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[25]=4.4f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[16]=3.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[26]=3.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[17]=1;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[18]=1.5f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[19]=2;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[20]=1.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[21]=8;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[22]=5;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[23]=5;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[24]=6;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[27]=8;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[28]=4.1f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[29]=4;
		
		
	
		// All eight entries get the same value, 4.
		IsTowers=new int[MAX_COUNT_TOWERS];
		IsTowers[0]=4;
		IsTowers[1]=4;
		IsTowers[2]=4;
		IsTowers[3]=4;
		IsTowers[4]=4;
		IsTowers[5]=4;
		IsTowers[6]=4;
		IsTowers[7]=4;
	


		
		
		
        // Fields are written straight into the elements right after allocation, which only works
        // if LevelData.THE_WAVES is a value type; if it were a class, every element would still be
        // null here.
        arrayWaves = new LevelData.THE_WAVES[CountPathLevel];

        // Group 0 is the only one with START_INTERVAL 20 and only 12 WAVES entries; groups 1 to 8
        // use 15 and 20 entries. All nine groups share the same three difficulty coefficients and
        // START_COUNT of 30.
        arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT = 2.0f;
        arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves[0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
        arrayWaves[0].START_COUNT = 30;
        arrayWaves[0].START_INTERVAL = 20;
        // Each entry is a comma-separated list of integer tokens, and a token may carry a decimal
        // in parentheses. For example, "18(0.6),20" holds two tokens, the first with 0.6 attached.
        arrayWaves[0].WAVES = new string[12];
        arrayWaves[0].WAVES[0]="18";
        arrayWaves[0].WAVES[1]="18";
        arrayWaves[0].WAVES[2]="19";
        arrayWaves[0].WAVES[3]="19";
        arrayWaves[0].WAVES[4]="20";
        arrayWaves[0].WAVES[5]="20,18,21";
        arrayWaves[0].WAVES[6]="19,21";
        arrayWaves[0].WAVES[7]="18(0.6),20";
        arrayWaves[0].WAVES[8]="19,21,19";
        arrayWaves[0].WAVES[9]="21,18(0.6),19,20";
        arrayWaves[0].WAVES[10]="21,20";
        arrayWaves[0].WAVES[11]="22(0.01),21";

        arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT = 2.0f;
        arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves[1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
        arrayWaves[1].START_COUNT = 30;
        arrayWaves[1].START_INTERVAL = 15;
        // Groups 1 to 8 each hold 20 entries, so arrayWaves carries 12 + 8 × 20 = 172 strings in
        // all.
        arrayWaves[1].WAVES = new string[20];
        arrayWaves[1].WAVES[0]="1";
        arrayWaves[1].WAVES[1]="2";
        arrayWaves[1].WAVES[2]="3";
        arrayWaves[1].WAVES[3]="4,3";
        arrayWaves[1].WAVES[4]="5,4";
        arrayWaves[1].WAVES[5]="6,5";
        arrayWaves[1].WAVES[6]="7,6";
        arrayWaves[1].WAVES[7]="8,7";
        arrayWaves[1].WAVES[8]="10";
        arrayWaves[1].WAVES[9]="11,9";
        arrayWaves[1].WAVES[10]="12,10";
        arrayWaves[1].WAVES[11]="13,11";
        arrayWaves[1].WAVES[12]="14,12";
        arrayWaves[1].WAVES[13]="15,13";
        arrayWaves[1].WAVES[14]="16,14";
        arrayWaves[1].WAVES[15]="17,15";
        arrayWaves[1].WAVES[16]="26,16";
        arrayWaves[1].WAVES[17]="27,17";
        arrayWaves[1].WAVES[18]="27,26";
        arrayWaves[1].WAVES[19]="23(0.5)";

        arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT = 2.0f;
        arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves[2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
        arrayWaves[2].START_COUNT = 30;
        arrayWaves[2].START_INTERVAL = 15;
        arrayWaves[2].WAVES = new string[20];
        arrayWaves[2].WAVES[0]="1";
        arrayWaves[2].WAVES[1]="2";
        arrayWaves[2].WAVES[2]="2,3";
        arrayWaves[2].WAVES[3]="3,4";
        arrayWaves[2].WAVES[4]="4,5";
        arrayWaves[2].WAVES[5]="5,6";
        arrayWaves[2].WAVES[6]="6,7";
        arrayWaves[2].WAVES[7]="7,8";
        arrayWaves[2].WAVES[8]="8,9";
        arrayWaves[2].WAVES[9]="9,10";
        arrayWaves[2].WAVES[10]="10,11";
        arrayWaves[2].WAVES[11]="11,12";
        arrayWaves[2].WAVES[12]="12,13";
        arrayWaves[2].WAVES[13]="13,14";
        arrayWaves[2].WAVES[14]="14,15";
        arrayWaves[2].WAVES[15]="15,16";
        arrayWaves[2].WAVES[16]="16,17";
        arrayWaves[2].WAVES[17]="17,26";
        arrayWaves[2].WAVES[18]="26,27";
        arrayWaves[2].WAVES[19]="23(0.5)";

        arrayWaves[3].DIFFICULTY_COUNT_COEFFICIENT = 2.0f;
        arrayWaves[3].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves[3].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
        arrayWaves[3].START_COUNT = 30;
        arrayWaves[3].START_INTERVAL = 15;
        arrayWaves[3].WAVES = new string[20];
        arrayWaves[3].WAVES[0]="1,2";
        arrayWaves[3].WAVES[1]="1,2,1";
        arrayWaves[3].WAVES[2]="2,3,2";
        arrayWaves[3].WAVES[3]="3,4,3";
        arrayWaves[3].WAVES[4]="4,5,4";
        arrayWaves[3].WAVES[5]="5,6,5";
        arrayWaves[3].WAVES[6]="6,7,6";
        arrayWaves[3].WAVES[7]="7,8,7";
        arrayWaves[3].WAVES[8]="8,9,8";
        arrayWaves[3].WAVES[9]="11,10";
        arrayWaves[3].WAVES[10]="11,10";
        arrayWaves[3].WAVES[11]="13,12,11";
        arrayWaves[3].WAVES[12]="14,13,12";
        arrayWaves[3].WAVES[13]="15,14,13";
        arrayWaves[3].WAVES[14]="16,15,14";
        arrayWaves[3].WAVES[15]="17,16,15";
        arrayWaves[3].WAVES[16]="26,17,16";
        arrayWaves[3].WAVES[17]="27,26,17";
        arrayWaves[3].WAVES[18]="26,27,26";
        arrayWaves[3].WAVES[19]="23(0.5)";

        arrayWaves[4].DIFFICULTY_COUNT_COEFFICIENT = 2.0f;
        arrayWaves[4].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves[4].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
        arrayWaves[4].START_COUNT = 30;
        arrayWaves[4].START_INTERVAL = 15;
        arrayWaves[4].WAVES = new string[20];
        arrayWaves[4].WAVES[0]="1";
        arrayWaves[4].WAVES[1]="2,3,4";
        arrayWaves[4].WAVES[2]="3,4,5";
        arrayWaves[4].WAVES[3]="4,5,6";
        arrayWaves[4].WAVES[4]="5,6,7";
        arrayWaves[4].WAVES[5]="6,7,8";
        arrayWaves[4].WAVES[6]="7,8,9";
        arrayWaves[4].WAVES[7]="8,9,10";
        arrayWaves[4].WAVES[8]="9,10,11";
        arrayWaves[4].WAVES[9]="10,11,12";
        arrayWaves[4].WAVES[10]="11,12,13";
        arrayWaves[4].WAVES[11]="12,13,14";
        arrayWaves[4].WAVES[12]="13,14,15";
        arrayWaves[4].WAVES[13]="14,15,16";
        arrayWaves[4].WAVES[14]="15,16,17";
        arrayWaves[4].WAVES[15]="16,17,26";
        arrayWaves[4].WAVES[16]="17,26,27";
        arrayWaves[4].WAVES[17]="26,27,17";
        arrayWaves[4].WAVES[18]="27,17,26";
        arrayWaves[4].WAVES[19]="23(0.5)";

        arrayWaves[5].DIFFICULTY_COUNT_COEFFICIENT = 2.0f;
        arrayWaves[5].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves[5].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
        arrayWaves[5].START_COUNT = 30;
        arrayWaves[5].START_INTERVAL = 15;
        arrayWaves[5].WAVES = new string[20];
        arrayWaves[5].WAVES[0]="1";
        arrayWaves[5].WAVES[1]="2";
        arrayWaves[5].WAVES[2]="3,5";
        arrayWaves[5].WAVES[3]="4";
        arrayWaves[5].WAVES[4]="5,7";
        arrayWaves[5].WAVES[5]="6";
        arrayWaves[5].WAVES[6]="7";
        arrayWaves[5].WAVES[7]="8,10";
        arrayWaves[5].WAVES[8]="9";
        arrayWaves[5].WAVES[9]="10";
        arrayWaves[5].WAVES[10]="11,13";
        arrayWaves[5].WAVES[11]="12";
        arrayWaves[5].WAVES[12]="13";
        arrayWaves[5].WAVES[13]="14,16";
        arrayWaves[5].WAVES[14]="15";
        arrayWaves[5].WAVES[15]="16";
        arrayWaves[5].WAVES[16]="17(0.5)";
        arrayWaves[5].WAVES[17]="26";
        arrayWaves[5].WAVES[18]="27(0.3)";
        arrayWaves[5].WAVES[19]="24";

        arrayWaves[6].DIFFICULTY_COUNT_COEFFICIENT = 2.0f;
        arrayWaves[6].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves[6].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
        arrayWaves[6].START_COUNT = 30;
        arrayWaves[6].START_INTERVAL = 15;
        arrayWaves[6].WAVES = new string[20];
        arrayWaves[6].WAVES[0]="4,1";
        arrayWaves[6].WAVES[1]="2,4";
        arrayWaves[6].WAVES[2]="4,3";
        arrayWaves[6].WAVES[3]="4,3";
        arrayWaves[6].WAVES[4]="5,2,5";
        arrayWaves[6].WAVES[5]="6,7,4";
        arrayWaves[6].WAVES[6]="7,6,5";
        arrayWaves[6].WAVES[7]="8,7,6";
        arrayWaves[6].WAVES[8]="9,10,7";
        arrayWaves[6].WAVES[9]="10,9,10";
        arrayWaves[6].WAVES[10]="11,12,9,10";
        arrayWaves[6].WAVES[11]="12,11,10";
        arrayWaves[6].WAVES[12]="13,12,13,11";
        arrayWaves[6].WAVES[13]="14,15,13";
        arrayWaves[6].WAVES[14]="15,14";
        arrayWaves[6].WAVES[15]="16,17";
        arrayWaves[6].WAVES[16]="17,26";
        arrayWaves[6].WAVES[17]="15,26(0.3)";
        arrayWaves[6].WAVES[18]="27";
        // Tokens may repeat within one entry, as with the two identical "30(0.01)" tokens here.
        arrayWaves[6].WAVES[19]="25,30(0.01),30(0.01)";

        arrayWaves[7].DIFFICULTY_COUNT_COEFFICIENT = 2.0f;
        arrayWaves[7].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves[7].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
        arrayWaves[7].START_COUNT = 30;
        arrayWaves[7].START_INTERVAL = 15;
        arrayWaves[7].WAVES = new string[20];
        arrayWaves[7].WAVES[0]="2";
        arrayWaves[7].WAVES[1]="3";
        arrayWaves[7].WAVES[2]="3,4";
        arrayWaves[7].WAVES[3]="4,5";
        arrayWaves[7].WAVES[4]="5,4";
        arrayWaves[7].WAVES[5]="6,7";
        arrayWaves[7].WAVES[6]="7,6";
        arrayWaves[7].WAVES[7]="8,9";
        arrayWaves[7].WAVES[8]="9,8";
        arrayWaves[7].WAVES[9]="10,11";
        arrayWaves[7].WAVES[10]="11,10";
        arrayWaves[7].WAVES[11]="12,11";
        arrayWaves[7].WAVES[12]="13,12";
        arrayWaves[7].WAVES[13]="14,15";
        arrayWaves[7].WAVES[14]="15,14";
        arrayWaves[7].WAVES[15]="16,15";
        arrayWaves[7].WAVES[16]="17,16";
        arrayWaves[7].WAVES[17]="26,27";
        arrayWaves[7].WAVES[18]="27,26";
        arrayWaves[7].WAVES[19]="28,29(0.01),29(0.01)";

        arrayWaves[8].DIFFICULTY_COUNT_COEFFICIENT = 2.0f;
        arrayWaves[8].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves[8].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
        arrayWaves[8].START_COUNT = 30;
        arrayWaves[8].START_INTERVAL = 15;
        arrayWaves[8].WAVES = new string[20];
        arrayWaves[8].WAVES[0]="1";
        arrayWaves[8].WAVES[1]="2,3,2";
        arrayWaves[8].WAVES[2]="3,2,3";
        arrayWaves[8].WAVES[3]="4,5,3";
        arrayWaves[8].WAVES[4]="5,6,5";
        arrayWaves[8].WAVES[5]="6,7";
        arrayWaves[8].WAVES[6]="7,8,6,7";
        arrayWaves[8].WAVES[7]="8,9,10";
        arrayWaves[8].WAVES[8]="10,11";
        arrayWaves[8].WAVES[9]="11";
        arrayWaves[8].WAVES[10]="11,10,11";
        arrayWaves[8].WAVES[11]="12,11";
        arrayWaves[8].WAVES[12]="13,14,15";
        arrayWaves[8].WAVES[13]="14,15";
        arrayWaves[8].WAVES[14]="15,14";
        arrayWaves[8].WAVES[15]="16,14,15";
        arrayWaves[8].WAVES[16]="17,16";
        arrayWaves[8].WAVES[17]="26,27";
        arrayWaves[8].WAVES[18]="14,15,27(0.3)";
        arrayWaves[8].WAVES[19]="29(0.01),29(0.01),30(0.01),30(0.01)";






        // C# requires this literal to have exactly countWaves rows of CountPathLevel values each,
        // or it does not compile. Column c lines up with path group c. For example, the last row
        // has 1 in columns 1 to 8 and 0 only in column 0.
        THE_WAVES_PATH = new int[countWaves, CountPathLevel] 
		{
			{ 0, 1, 0, 1, 1, 0, 0, 1, 0 },
            { 0, 0, 1, 0, 0, 1, 0, 0, 1 },
            { 0, 0, 0, 1, 0, 0, 1, 0, 0 },
            { 1, 1, 0, 0, 1, 0, 0, 1, 0 },
            { 0, 0, 1, 0, 0, 1, 1, 0, 1 },
            { 0, 0, 0, 1, 0, 1, 1, 0, 0 },
            { 0, 1, 0, 0, 1, 0, 0, 1, 0 },
            { 1, 0, 1, 0, 1, 1, 0, 0, 1 },
            { 0, 0, 0, 1, 0, 0, 1, 0, 0 },
            { 0, 1, 0, 0, 1, 0, 0, 1, 0 },
            { 0, 0, 1, 0, 0, 1, 0, 0, 1 },
            { 1, 0, 0, 1, 0, 0, 1, 0, 0 },
            { 0, 1, 0, 0, 1, 0, 0, 1, 0 },
            { 0, 0, 1, 0, 0, 1, 0, 0, 1 },
            { 0, 0, 1, 1, 0, 0, 1, 0, 0 },
            { 1, 1, 0, 0, 1, 0, 0, 1, 0 },
            { 0, 0, 1, 0, 0, 1, 0, 0, 1 },
            { 0, 0, 0, 1, 0, 0, 1, 0, 0 },
            { 0, 1, 0, 0, 1, 0, 0, 1, 0 },
			{ 1, 0, 1, 0, 0, 1, 0, 0, 1 },
			{ 0, 0, 0, 1, 0, 1, 1, 0, 0 },
			{ 0, 1, 0, 0, 1, 0, 1, 1, 0 },
			{ 0, 0, 1, 0, 1, 1, 0, 0, 1 },
			{ 1, 0, 0, 1, 0, 0, 1, 1, 0 },
			{ 0, 1, 0, 0, 1, 0, 0, 1, 1 },
			{ 0, 0, 1, 1, 0, 1, 0, 0, 1 },
			{ 0, 1, 0, 1, 0, 0, 1, 0, 0 },
			{ 1, 1, 1, 0, 1, 0, 0, 1, 0 },
			{ 0, 0, 1, 0, 0, 1, 0, 0, 1 },
			{ 0, 0, 0, 1, 0, 0, 1, 0, 1 },
			{ 0, 1, 0, 0, 1, 0, 0, 1, 0 },
			{ 1, 0, 1, 0, 0, 1, 0, 0, 1 },
			{ 0, 0, 0, 1, 0, 1, 1, 0, 0 },
			{ 0, 1, 0, 0, 1, 0, 0, 1, 0 },
			{ 0, 0, 1, 0, 0, 1, 0, 0, 1 },
			{ 1, 0, 0, 1, 0, 0, 1, 1, 0 },
			{ 0, 1, 0, 0, 1, 0, 0, 1, 1 },
			{ 0, 0, 1, 1, 0, 1, 0, 0, 1 },
			{ 0, 0, 0, 1, 0, 0, 1, 0, 0 },
			{ 1, 1, 0, 0, 1, 0, 0, 1, 0 },
			{ 0, 1, 1, 0, 0, 1, 0, 0, 1 },
			{ 0, 0, 0, 1, 0, 0, 1, 0, 0 },
			{ 0, 1, 0, 0, 1, 0, 0, 1, 0 },
			{ 1, 0, 1, 0, 0, 1, 0, 0, 1 },
			{ 0, 0, 0, 1, 0, 0, 1, 0, 0 },
			{ 0, 1, 0, 0, 1, 0, 0, 1, 0 },
			{ 0, 0, 1, 0, 0, 1, 1, 0, 1 },
			{ 1, 0, 0, 1, 0, 0, 1, 0, 0 },
			{ 0, 1, 1, 0, 1, 0, 0, 1, 0 },
			{ 0, 1, 1, 1, 1, 1, 1, 1, 1 },
		};
		
		
		
		
	}


    /// <summary>
    /// Fills levelData in a fixed order: rebuild this component's data, copy the scalars, allocate
    /// PathMap, fill the paths, share the tables, then call SetTheWavesPath and InitPathPoints.
    /// </summary>
    public void InitLevelData(LevelData levelData)
    {
		
		
        // Must come first, because the copy loop below reads MONEY_UNIT_COEFFICIENT, which stays
        // null until InitData allocates it.
        InitData();

		// Copies values one by one instead of replacing the reference. For i = 13, for example,
		// 2.1 is written into levelData.MONEY_UNIT_COEFFICIENT[13].
		for (int i = 0; i < MAX_COUNT_UNITS; i++)
		{
			levelData.MONEY_UNIT_COEFFICIENT[i]=MONEY_UNIT_COEFFICIENT[i];
		}
		


        levelData.gameGlobalTimeMax = gameGlobalTimeMax;
        levelData.StartCash = StartCash;
        levelData.Health = Health;

		// The leaderboard fields are set in the order easy, hard, medium; each takes its
		// same-named constant, so the order has no effect.
		levelData.Achievement_ID_EASY=Achievement_ID_EASY;
		levelData.Achievement_ID_MEDIUM=Achievement_ID_MEDIUM;
		levelData.Achievement_ID_HARD=Achievement_ID_HARD;
		levelData.Leaderboards_ID_EASY=Leaderboards_ID_EASY;
		levelData.Leaderboards_ID_HARD=Leaderboards_ID_HARD;
		levelData.Leaderboards_ID_MEDIUM=Leaderboards_ID_MEDIUM;


		levelData.MapName = MapName;
        levelData.CountPathLevel = CountPathLevel;
		// A fresh 9 by 4 array is allocated on every call, before any fillPath call runs,
		// replacing whatever PathMap levelData held before.
		levelData.PathMap = new LevelData.PATH_POINTS[CountPathLevel, MAX_ALTERNATIVE_PATH];

        // TextAsset.bytes returns the raw content of the assigned asset; this is where a missing
        // bytesGrid would throw.
        levelData.bytesGrid = bytesGrid.bytes;


        // Only the first alternative of each group is tested; a null or empty Path1 array would
        // skip the whole group, including its three other arrays. As written, all nine groups
        // reach fillPath.
        if (iPoints0Path1 != null && iPoints0Path1.Length!=0)
        {
            levelData.fillPath(0, iPoints0Path1, iPoints0Path2, iPoints0Path3, iPoints0Path4);
        }
        if (iPoints1Path1 != null && iPoints1Path1.Length != 0)
        {
            levelData.fillPath(1, iPoints1Path1, iPoints1Path2, iPoints1Path3, iPoints1Path4);
        }
        if (iPoints2Path1 != null && iPoints2Path1.Length != 0)
        {
            levelData.fillPath(2, iPoints2Path1, iPoints2Path2, iPoints2Path3, iPoints2Path4);
        }
        if (iPoints3Path1 != null && iPoints3Path1.Length != 0)
        {
            levelData.fillPath(3, iPoints3Path1, iPoints3Path2, iPoints3Path3, iPoints3Path4);
        }
        if (iPoints4Path1 != null && iPoints4Path1.Length != 0)
        {
            levelData.fillPath(4, iPoints4Path1, iPoints4Path2, iPoints4Path3, iPoints4Path4);
        }
        if (iPoints5Path1 != null && iPoints5Path1.Length != 0)
        {
            levelData.fillPath(5, iPoints5Path1, iPoints5Path2, iPoints5Path3, iPoints5Path4);
        }
        if (iPoints6Path1 != null && iPoints6Path1.Length != 0)
        {
            levelData.fillPath(6, iPoints6Path1, iPoints6Path2, iPoints6Path3, iPoints6Path4);
        }
        if (iPoints7Path1 != null && iPoints7Path1.Length != 0)
        {
            levelData.fillPath(7, iPoints7Path1, iPoints7Path2, iPoints7Path3, iPoints7Path4);
        }
        if (iPoints8Path1 != null && iPoints8Path1.Length != 0)
        {
            levelData.fillPath(8, iPoints8Path1, iPoints8Path2, iPoints8Path3, iPoints8Path4);
        }


		// From here on levelData holds references to this component's current arrays rather than
		// copies.
		levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
		levelData.IsTowers=IsTowers;
		levelData.arrayWaves=arrayWaves;
		levelData.countWaves=countWaves;
        levelData.mountNumberPrefab=mountNumberPrefab;


        // Runs only after arrayWaves and countWaves are set on levelData.
        levelData.SetTheWavesPath(THE_WAVES_PATH);

        // Receives the same arrayWaves instance that was just stored in levelData.arrayWaves.
        levelData.InitPathPoints(arrayWaves);

        // Always set to the same (1, -1) vector, independent of any field of this component.
        levelData.shadowVector = new Vector2(1, -1);

    }
	#endregion	
	
}
