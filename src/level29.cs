/*
 * Builds the fixed settings of one wave-based map with towers, and copies them into a LevelData
 * object through the single public entry point InitLevelData. That method first calls InitData,
 * which allocates and fills the per-unit coefficient tables, the tower table, eleven per-route
 * wave definitions and a 40 by 11 wave/route flag matrix. It then copies the scalar constants,
 * hands the tables over to levelData, and feeds the hard-coded waypoint arrays and the
 * Inspector-assigned grid bytes to it. It ends with LevelData's own SetTheWavesPath and
 * InitPathPoints, called after every table they may read has been stored.
 */
using UnityEngine;

/// <summary>
/// Has no per-frame logic in the shown code. InitLevelData may be called more than once, because
/// InitData allocates every table anew on each call instead of reusing the previous arrays.
/// </summary>
public class level29 : MonoBehaviour {

	//постоянные значения для этого уровня
	private const int MAX_COUNT_UNITS 		= 30;//всегда 30
	/// <summary>
	/// Length of IsTowers; InitData writes indices 0..7, one per tower type named in its comments.
	/// </summary>
	private const int MAX_COUNT_TOWERS 		= 8;
	/// <summary>
	/// Second dimension of PathMap: every route has exactly four alternative polylines,
	/// iPointsNPath1 to iPointsNPath4, and each fillPath call passes all four.
	/// </summary>
	private const int MAX_ALTERNATIVE_PATH = 4;

	public const  int gameGlobalTimeMax 	= 160000;//максимальное время игры*200 раз в секунду - время жизни игры для раунда ≈ 13.3 минут
	private const int Health                 = 20;//всегда 20
	private const int StartCash              = 9083;

	/// <summary>
	/// These six identifiers and MapName are stored in levelData unchanged by InitLevelData;
	/// nothing in this class reads them otherwise.
	/// </summary>
	private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY";
	private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM";
	private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD";
	private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY";
	private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM";
	private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD";

	public const string MapName              = "Level 29";
	/// <summary>
	/// Number of routes. It sets the length of arrayWaves, the second dimension of THE_WAVES_PATH
	/// and the first dimension of PathMap, and it has to agree with the eleven iPoints groups 0..10
	/// that InitLevelData passes to fillPath.
	/// </summary>
	public const int    CountPathLevel       = 11;
	//для этого уровня всегда равно 40
	public const int    countWaves           = 40;


	//количество типов префабов
	private const int mountNumberPrefab = 2;

	/// <summary>
	/// Assigned in the Unity Inspector; InitLevelData reads its raw bytes into levelData.bytesGrid,
	/// so the asset must be set before that call.
	/// </summary>
	public TextAsset bytesGrid;
	//настройка скорости юнита
	private const float minRandVelosity = -0.03f; private const float maxRandVelosity = 0.03f;

	#region ==================================== Данные ===================================

	/// <summary>
	/// Indexed by unit slot 0..29. InitLevelData copies it element by element into levelData's own
	/// array instead of sharing this array.
	/// </summary>
	private float[]	 MONEY_UNIT_COEFFICIENT;//Коэфициент к деньгам на юнит (в среднем 1.0f)
	/// <summary>
	/// Uses the same 30-slot indexing as MONEY_UNIT_COEFFICIENT, but the array itself is handed to
	/// levelData, so both refer to one instance until InitData runs again.
	/// </summary>
	private float[]	 DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
	/// <summary>
	/// Rows are waves 0..countWaves-1 and columns are routes 0..CountPathLevel-1, each cell 0 or 1.
	/// It is built in InitData and passed on through SetTheWavesPath.
	/// </summary>
	private int[,] THE_WAVES_PATH;
	private LevelData.THE_WAVES[] arrayWaves;//название префабов по волнам
	/// <summary>
	/// One entry per tower slot, sized by MAX_COUNT_TOWERS and given to levelData by reference.
	/// </summary>
	private int[] IsTowers;
	/// <summary>
	/// Each iPointsNPathM array is a flat list of x,y pairs, so its length must stay even; N is the
	/// route index 0..10 and M is one of four alternatives. iPoints0Path1 holds 11 pairs, running
	/// from (-33,478) to (1068,563). In every route the first and last pairs lie past the range of
	/// the interior points, with a negative coordinate, y near 805 or x near 1065.
	/// </summary>
	private int[] iPoints0Path1 = new[]{-33,478,29,445,125,416,233,387,316,362,452,343,565,358,678,419,786,486,935,528,1068,563};
	private int[] iPoints0Path2 = new[]{-34,444,31,414,118,387,227,357,317,335,434,315,570,323,681,350,787,422,929,487,1063,515};
	private int[] iPoints0Path3 = new[]{592,-40,561,11,515,105,498,206,486,329,505,442,539,552,589,680,626,761,647,807};
	private int[] iPoints0Path4 = new[]{640,-35,589,29,549,116,529,207,517,330,537,446,578,547,618,674,660,746,694,805};
	private int[] iPoints1Path1 = new[]{544,-30,524,4,481,34,421,60,347,84,274,116,226,170,195,237,177,302,138,340,71,361,32,363,-34,367};
	private int[] iPoints1Path2 = new[]{561,-23,537,10,492,47,430,77,357,103,286,132,238,183,216,240,191,310,146,351,82,375,38,378,-31,383};
	private int[] iPoints1Path3 = new[]{532,-27,505,1,475,25,418,49,342,75,267,113,214,169,187,238,168,297,132,328,69,351,27,356,-30,350};
	private int[] iPoints1Path4 = new[]{578,-17,550,19,494,51,435,76,359,96,295,139,244,184,227,246,200,322,157,365,86,395,44,392,-27,398};
	/// <summary>
	/// Alternatives of one route need not have the same number of points: iPoints2Path1 has 14
	/// pairs, while iPoints2Path3 has 15.
	/// </summary>
	private int[] iPoints2Path1 = new[]{544,-40,530,1,507,51,467,105,406,157,355,224,324,313,287,395,234,454,195,513,165,639,165,707,162,759,162,802};
	private int[] iPoints2Path2 = new[]{564,-36,548,5,523,61,478,118,417,172,371,231,337,320,297,405,246,464,209,519,177,642,181,711,176,764,184,804};
	private int[] iPoints2Path3 = new[]{581,-37,565,6,532,62,488,114,429,168,385,236,353,326,329,391,305,422,257,480,225,527,217,619,212,675,215,746,217,805};
	private int[] iPoints2Path4 = new[]{534,-34,526,7,501,65,448,122,396,174,349,256,323,339,303,400,272,465,244,512,215,575,199,636,201,707,201,756,204,806};
	private int[] iPoints3Path1 = new[]{544,-37,536,2,528,55,506,126,496,209,499,306,499,382,487,454,459,546,440,651,440,714,448,805};
	private int[] iPoints3Path2 = new[]{562,-34,552,8,541,60,519,134,508,212,513,310,513,385,502,463,472,552,458,660,452,716,458,766,468,807};
	private int[] iPoints3Path3 = new[]{581,-30,567,17,553,70,531,140,524,214,533,310,529,390,518,473,490,562,475,666,481,724,492,803};
	private int[] iPoints3Path4 = new[]{579,-37,561,14,545,73,522,135,524,227,528,312,528,403,519,491,493,548,474,609,468,674,475,753,482,808};
	private int[] iPoints4Path1 = new[]{572,-40,566,5,567,53,589,99,621,142,666,206,698,276,710,327,707,415,693,475,697,558,704,629,712,715,711,759,712,807};
	private int[] iPoints4Path2 = new[]{592,-32,583,10,581,54,597,98,632,146,681,207,710,277,727,332,722,422,707,482,711,563,716,634,724,717,734,811};
	private int[] iPoints4Path3 = new[]{607,-37,599,9,601,57,613,96,645,144,698,206,724,279,741,339,736,429,720,489,726,567,731,638,738,718,748,807};
	private int[] iPoints4Path4 = new[]{624,-40,616,12,614,60,637,103,672,152,707,203,738,274,754,348,749,400,739,461,730,515,738,580,737,631,743,681,750,757,761,807};
	private int[] iPoints5Path1 = new[]{570,-39,585,-9,602,36,643,79,689,102,734,117,777,136,822,171,857,213,855,298,843,381,859,455,896,508,957,546,1013,572,1072,593};
	private int[] iPoints5Path2 = new[]{594,-37,615,22,654,71,700,92,743,112,789,130,837,169,870,219,870,304,858,379,872,457,905,501,968,541,1015,556,1068,576};
	private int[] iPoints5Path3 = new[]{612,-34,631,9,667,65,712,86,755,103,800,123,851,166,885,223,885,315,873,377,886,454,914,491,970,525,1019,540,1069,555};
	private int[] iPoints5Path4 = new[]{632,-30,648,16,680,58,727,76,769,96,809,114,843,137,878,171,902,230,890,302,880,353,885,408,897,452,928,483,975,506,1015,515,1065,533};
	private int[] iPoints6Path1 = new[]{-34,405,11,401,90,397,157,374,200,337,228,280,235,220,273,160,336,122,410,95,471,68,506,27,533,-39};
	private int[] iPoints6Path2 = new[]{-35,391,11,391,89,387,151,363,190,332,218,277,227,217,266,152,337,111,409,83,467,55,496,21,515,-38};
	private int[] iPoints6Path3 = new[]{-31,378,14,378,90,372,143,351,181,319,206,277,214,216,256,146,331,101,407,71,460,42,500,-33};
	private int[] iPoints6Path4 = new[]{-29,372,23,367,90,364,141,342,183,291,203,228,234,156,286,113,329,88,378,68,443,42,467,8,489,-33};
	private int[] iPoints7Path1 = new[]{176,805,167,763,168,670,177,578,198,501,247,448,297,388,328,313,361,228,400,165,447,124,496,78,519,24,538,-39};
	private int[] iPoints7Path2 = new[]{194,806,186,764,182,674,191,583,210,509,259,454,310,397,342,319,377,234,414,172,461,131,510,84,536,27,561,-36};
	private int[] iPoints7Path3 = new[]{214,804,204,761,199,681,204,589,228,516,275,466,325,408,358,325,392,244,429,181,472,131,512,85,550,33,583,-34};
	private int[] iPoints7Path4 = new[]{233,809,221,758,212,686,220,597,240,522,282,462,324,403,360,334,391,257,411,194,445,139,490,89,504,40,527,-30};
	private int[] iPoints8Path1 = new[]{451,811,445,763,442,691,451,599,473,514,498,426,505,336,498,245,504,155,519,75,537,9,544,-36};
	private int[] iPoints8Path2 = new[]{473,808,462,762,453,694,465,603,487,516,511,429,519,336,513,246,520,158,537,81,555,12,568,-40};
	private int[] iPoints8Path3 = new[]{492,809,479,761,467,697,478,609,501,521,526,433,535,338,527,249,533,161,552,83,575,14,597,-38};
	private int[] iPoints8Path4 = new[]{444,809,440,755,441,687,445,603,464,545,489,478,516,392,525,301,527,210,540,118,549,37,564,-35};
	private int[] iPoints9Path1 = new[]{709,809,720,759,713,695,704,620,700,547,706,461,716,383,715,313,680,227,633,150,584,91,566,32,565,-38};
	private int[] iPoints9Path2 = new[]{736,809,738,764,730,696,718,620,711,548,719,467,730,385,728,312,694,222,646,142,600,89,585,34,583,-35};
	private int[] iPoints9Path3 = new[]{754,809,747,763,743,698,732,624,724,552,733,470,745,392,743,310,709,222,662,140,615,82,604,38,607,-37};
	private int[] iPoints9Path4 = new[]{770,810,757,757,753,697,748,627,741,555,745,477,756,397,753,317,736,262,705,206,673,153,634,98,595,52,570,15,553,-34};
	/// <summary>
	/// Route 10 runs route 5 in the opposite direction, from about (1069,585) back to (588,-40).
	/// Routes 6 and 1, 7 and 2, 8 and 3, and 9 and 4 are paired the same way, while route 0, from
	/// the left edge to the right, has no reversed partner.
	/// </summary>
	private int[] iPoints10Path1 = new[]{1069,585,1013,573,942,542,889,503,856,435,845,342,863,259,853,193,804,149,723,109,667,87,619,59,598,18,588,-40};
	private int[] iPoints10Path2 = new[]{1068,569,1018,557,953,535,899,500,869,438,860,350,877,266,869,194,815,139,733,102,676,79,635,53,621,11,620,-36};
	private int[] iPoints10Path3 = new[]{1070,554,1019,542,960,526,909,498,880,442,873,357,892,270,886,198,850,151,822,125,742,93,688,68,654,30,645,-35};
	private int[] iPoints10Path4 = new[]{1068,533,1017,517,968,508,918,486,898,447,888,360,898,287,900,225,883,169,835,123,774,92,723,70,682,39,660,-25,666,-40};
	#endregion

	//инициализация
	private void InitData()
	{
		//Инициализируем буфер коэффициентов на каждого юнита на деньги за попадание
		MONEY_UNIT_COEFFICIENT = new float[MAX_COUNT_UNITS];
		// Every one of the 30 slots is written exactly once, though not in index order: 25 and 26
		// are set next to 15 and 16. No entry is left at the array's default of 0.
		MONEY_UNIT_COEFFICIENT[0]=1f;
		MONEY_UNIT_COEFFICIENT[1]=1f;
		MONEY_UNIT_COEFFICIENT[2]=1f;
		MONEY_UNIT_COEFFICIENT[3]=1f;
		MONEY_UNIT_COEFFICIENT[4]=1f;
		MONEY_UNIT_COEFFICIENT[5]=1f;
		MONEY_UNIT_COEFFICIENT[6]=1f;
		MONEY_UNIT_COEFFICIENT[7]=1f;
		MONEY_UNIT_COEFFICIENT[8]=1f;
		// Values step up from 1 at indices 0..8 to 1.6, 2.1, 2.3 and 2.8 at index 16. Indices
		// 17..21 drop back to 1.5, and 22..24 and 27..29 sit at 2.
		MONEY_UNIT_COEFFICIENT[9]=1.6f;
		MONEY_UNIT_COEFFICIENT[10]=1.6f;
		MONEY_UNIT_COEFFICIENT[11]=1.6f;
		MONEY_UNIT_COEFFICIENT[12]=1.6f;
		MONEY_UNIT_COEFFICIENT[13]=2.1f;
		MONEY_UNIT_COEFFICIENT[14]=2.1f;
		MONEY_UNIT_COEFFICIENT[15]=2.3f;
		// Index 25 takes index 15's value (2.3) and 26 takes index 16's (2.8). The health table
		// below groups the same four indices together, all at 3.9.
		MONEY_UNIT_COEFFICIENT[25]=2.3f;
		MONEY_UNIT_COEFFICIENT[16]=2.8f;
		MONEY_UNIT_COEFFICIENT[26]=2.8f;
		MONEY_UNIT_COEFFICIENT[17]=1.5f;
		MONEY_UNIT_COEFFICIENT[18]=1.5f;
		MONEY_UNIT_COEFFICIENT[19]=1.5f;
		MONEY_UNIT_COEFFICIENT[20]=1.5f;
		MONEY_UNIT_COEFFICIENT[21]=1.5f;
		MONEY_UNIT_COEFFICIENT[22]=2f;
		MONEY_UNIT_COEFFICIENT[23]=2f;
		MONEY_UNIT_COEFFICIENT[24]=2f;
		MONEY_UNIT_COEFFICIENT[27]=2f;
		MONEY_UNIT_COEFFICIENT[28]=2f;
		MONEY_UNIT_COEFFICIENT[29]=2f;

		//Инициализируем буфер коэффициентов сложности на здоровье юнитов (минисложность - 1f)
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float[MAX_COUNT_UNITS];
		// As with the money table, each index 0..29 is written once, in the same out-of-order
		// sequence, so the two tables stay aligned slot by slot.
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[0]=1f;//red_worm.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[1]=1f;//green_worm.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[2]=1f;//gray_worm.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[3]=2.8f;//red_ant.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[4]=2.8f;//green_ant.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[5]=2.8f;//gray_ant.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[6]=2.8f;//bug.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[7]=2.9f;//yellow_ant.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[8]=2.9f;//red_beetle.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[9]=4.4f;//black_beetle.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[10]=4.4f;//red_spider.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[11]=4.3f;//gray_spider.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[12]=4.3f;//blue_spider.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[13]=4.3f;//black_spider.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[14]=4.3f;//shlep.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[15]=3.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[25]=3.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[16]=3.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[26]=3.9f;
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[17]=1f;//boss1.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[18]=1.5f;//boss2.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[19]=2f;//boss3.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[20]=1.9f;//boss4.prefab
		// Boss values are not ordered by number: boss4 at 1.9f is below boss3 at 2f. The largest
		// value in the table, 8f, appears at both index 21 and index 27.
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[21]=8f;//boss5.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[22]=5f;//boss6.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[23]=5f;//boss7.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[24]=6f;//boss8.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[27]=8f;//boss_user.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[28]=4.1f;//boss_user_shadow.prefab
		DIFFICULTY_UNIT_HEALTH_COEFFICIENT[29]=4f;//boss_user1.prefab

		//Инициализируем типы башен
		IsTowers=new int[MAX_COUNT_TOWERS];
		// All eight slots hold the same value 4. The slot order follows the tower names in the
		// comments, and index 7 is the last one allowed by MAX_COUNT_TOWERS.
		IsTowers[0]=4;//anvilTower
		IsTowers[1]=4;//blowgunTower
		IsTowers[2]=4;//boomerangTower
		IsTowers[3]=4;//fireballTower
		IsTowers[4]=4;//rocketTower
		IsTowers[5]=4;//rockTower
		IsTowers[6]=4;//stoneTower
		IsTowers[7]=4;//tornadoTower

		// One THE_WAVES entry per route 0..10. Each element is filled field by field in place; no
		// element is created with its own new expression.
		arrayWaves = new LevelData.THE_WAVES[CountPathLevel];
		// All eleven routes share DIFFICULTY_COUNT_COEFFICIENT 2f,
		// DIFFICULTY_INTERVAL_COEFFICIENT_POW 2f and START_COUNT 30. Only START_INTERVAL (route 0)
		// and DIFFICULTY_COUNT_COEFFICIENT_POW (3f for routes 9 and 10, 3.1f elsewhere) vary.
		arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT = 2f;
		arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
		arrayWaves[0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[0].START_COUNT = 30;
		// Route 0 starts at interval 20 while every other route uses 15.
		arrayWaves[0].START_INTERVAL = 20;
		// Each WAVES string is a comma-separated list of whole numbers, some followed by a decimal
		// in parentheses, such as 25(0.01). Every number stays within 1..29, the index range of
		// the 30-slot unit tables. Route 0 uses only 18 to 21 and has 9 strings, fewer than any
		// other route.
		arrayWaves[0].WAVES = new string[9];
		arrayWaves[0].WAVES[0] = "18";
		arrayWaves[0].WAVES[1] = "18";
		arrayWaves[0].WAVES[2] = "19";
		arrayWaves[0].WAVES[3] = "18,19";
		arrayWaves[0].WAVES[4] = "20";
		arrayWaves[0].WAVES[5] = "18,20";
		arrayWaves[0].WAVES[6] = "19";
		arrayWaves[0].WAVES[7] = "21";
		arrayWaves[0].WAVES[8] = "19,21";

		arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT = 2f;
		arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
		arrayWaves[1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[1].START_COUNT = 30;
		arrayWaves[1].START_INTERVAL = 15;
		arrayWaves[1].WAVES = new string[15];
		arrayWaves[1].WAVES[0] = "1";
		arrayWaves[1].WAVES[1] = "2";
		arrayWaves[1].WAVES[2] = "3";
		arrayWaves[1].WAVES[3] = "4,3";
		arrayWaves[1].WAVES[4] = "5,4";
		arrayWaves[1].WAVES[5] = "6,5";
		arrayWaves[1].WAVES[6] = "7,6";
		arrayWaves[1].WAVES[7] = "8,7";
		arrayWaves[1].WAVES[8] = "10";
		arrayWaves[1].WAVES[9] = "8,11,9";
		arrayWaves[1].WAVES[10] = "12,10";
		arrayWaves[1].WAVES[11] = "13,11";
		arrayWaves[1].WAVES[12] = "14,12";
		arrayWaves[1].WAVES[13] = "15,16";
		// Repeats inside one string are written out in full, here four copies of 25(0.01). Number
		// 25 appears in no other wave string.
		arrayWaves[1].WAVES[14] = "25(0.01),25(0.01),25(0.01),25(0.01)";

		arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT = 2f;
		arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
		arrayWaves[2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[2].START_COUNT = 30;
		arrayWaves[2].START_INTERVAL = 15;
		arrayWaves[2].WAVES = new string[15];
		arrayWaves[2].WAVES[0] = "1";
		arrayWaves[2].WAVES[1] = "2";
		arrayWaves[2].WAVES[2] = "2,3";
		arrayWaves[2].WAVES[3] = "3,4";
		arrayWaves[2].WAVES[4] = "4,5";
		arrayWaves[2].WAVES[5] = "4,6";
		arrayWaves[2].WAVES[6] = "6,7";
		arrayWaves[2].WAVES[7] = "7,8";
		arrayWaves[2].WAVES[8] = "8,9";
		arrayWaves[2].WAVES[9] = "9,10";
		arrayWaves[2].WAVES[10] = "10,11";
		arrayWaves[2].WAVES[11] = "11,12";
		arrayWaves[2].WAVES[12] = "12,13";
		arrayWaves[2].WAVES[13] = "13,14";
		// The parenthesised value is not always 0.01: this string uses 1 and 0.7, and other routes
		// use 1.5 and 1.
		arrayWaves[2].WAVES[14] = "12(1),14,15,16(0.7)";

		arrayWaves[3].DIFFICULTY_COUNT_COEFFICIENT = 2f;
		arrayWaves[3].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
		arrayWaves[3].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[3].START_COUNT = 30;
		arrayWaves[3].START_INTERVAL = 15;
		// The number of strings per route is 9, 15 or 16. Each count equals the number of 1s in
		// that route's column of THE_WAVES_PATH.
		arrayWaves[3].WAVES = new string[16];
		arrayWaves[3].WAVES[0] = "1,2";
		arrayWaves[3].WAVES[1] = "1,2,1";
		arrayWaves[3].WAVES[2] = "2,3,2";
		arrayWaves[3].WAVES[3] = "3,4,3";
		arrayWaves[3].WAVES[4] = "4,5,4";
		arrayWaves[3].WAVES[5] = "1,5,1,4,1,5";
		arrayWaves[3].WAVES[6] = "6,7,6";
		arrayWaves[3].WAVES[7] = "7,8,7";
		arrayWaves[3].WAVES[8] = "8,9,8";
		arrayWaves[3].WAVES[9] = "11,10";
		arrayWaves[3].WAVES[10] = "8,11,10";
		arrayWaves[3].WAVES[11] = "13,12,11";
		arrayWaves[3].WAVES[12] = "12(1),14,13,12";
		arrayWaves[3].WAVES[13] = "15,14,13";
		arrayWaves[3].WAVES[14] = "12(1),14,16";
		// The only wave string that contains 26; it also repeats 17 at its first and fourth
		// positions.
		arrayWaves[3].WAVES[15] = "17,16,15,17,26";

		arrayWaves[4].DIFFICULTY_COUNT_COEFFICIENT = 2f;
		arrayWaves[4].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
		arrayWaves[4].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[4].START_COUNT = 30;
		arrayWaves[4].START_INTERVAL = 15;
		arrayWaves[4].WAVES = new string[16];
		arrayWaves[4].WAVES[0] = "1";
		arrayWaves[4].WAVES[1] = "2,3,4";
		arrayWaves[4].WAVES[2] = "3,4,5";
		arrayWaves[4].WAVES[3] = "4,5,6";
		arrayWaves[4].WAVES[4] = "5,6,7";
		arrayWaves[4].WAVES[5] = "6,7,8";
		arrayWaves[4].WAVES[6] = "7,8,9";
		arrayWaves[4].WAVES[7] = "8,9,10";
		arrayWaves[4].WAVES[8] = "9,10,11";
		arrayWaves[4].WAVES[9] = "8(1),9";
		arrayWaves[4].WAVES[10] = "11,12,13";
		arrayWaves[4].WAVES[11] = "12,13,14";
		arrayWaves[4].WAVES[12] = "13,14,15";
		arrayWaves[4].WAVES[13] = "14,15,16";
		arrayWaves[4].WAVES[14] = "15,16,17";
		// The last string of route 4 holds only 28 and 29, each tagged 0.01. Neither number
		// appears in any other string.
		arrayWaves[4].WAVES[15] = "28(0.01),28(0.01),28(0.01),28(0.01),29(0.01),29(0.01),29(0.01)";

		arrayWaves[5].DIFFICULTY_COUNT_COEFFICIENT = 2f;
		arrayWaves[5].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
		arrayWaves[5].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[5].START_COUNT = 30;
		arrayWaves[5].START_INTERVAL = 15;
		arrayWaves[5].WAVES = new string[16];
		arrayWaves[5].WAVES[0] = "1";
		arrayWaves[5].WAVES[1] = "2";
		arrayWaves[5].WAVES[2] = "3,5";
		arrayWaves[5].WAVES[3] = "4";
		arrayWaves[5].WAVES[4] = "5,7";
		arrayWaves[5].WAVES[5] = "6";
		arrayWaves[5].WAVES[6] = "7";
		arrayWaves[5].WAVES[7] = "8,10";
		arrayWaves[5].WAVES[8] = "9";
		arrayWaves[5].WAVES[9] = "8(1.5),10";
		arrayWaves[5].WAVES[10] = "11,13";
		arrayWaves[5].WAVES[11] = "12";
		arrayWaves[5].WAVES[12] = "13";
		arrayWaves[5].WAVES[13] = "11,14,13,12";
		arrayWaves[5].WAVES[14] = "15";
		arrayWaves[5].WAVES[15] = "13,14,16,17";

		arrayWaves[6].DIFFICULTY_COUNT_COEFFICIENT = 2f;
		arrayWaves[6].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
		arrayWaves[6].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[6].START_COUNT = 30;
		arrayWaves[6].START_INTERVAL = 15;
		arrayWaves[6].WAVES = new string[15];
		arrayWaves[6].WAVES[0] = "4,1";
		arrayWaves[6].WAVES[1] = "2,4";
		arrayWaves[6].WAVES[2] = "4,3";
		arrayWaves[6].WAVES[3] = "4,3";
		arrayWaves[6].WAVES[4] = "5,2,5";
		arrayWaves[6].WAVES[5] = "6,7,4";
		arrayWaves[6].WAVES[6] = "7,6,5";
		arrayWaves[6].WAVES[7] = "8,7,6";
		arrayWaves[6].WAVES[8] = "9,10,7";
		arrayWaves[6].WAVES[9] = "10,9,10";
		arrayWaves[6].WAVES[10] = "11,12,9,10";
		arrayWaves[6].WAVES[11] = "12,11,10";
		arrayWaves[6].WAVES[12] = "10,13,12,13,11";
		arrayWaves[6].WAVES[13] = "11(1),14,15,13";
		arrayWaves[6].WAVES[14] = "15,16(0.7)";

		arrayWaves[7].DIFFICULTY_COUNT_COEFFICIENT = 2f;
		arrayWaves[7].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
		arrayWaves[7].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[7].START_COUNT = 30;
		arrayWaves[7].START_INTERVAL = 15;
		arrayWaves[7].WAVES = new string[16];
		arrayWaves[7].WAVES[0] = "2";
		arrayWaves[7].WAVES[1] = "3";
		arrayWaves[7].WAVES[2] = "3,4";
		arrayWaves[7].WAVES[3] = "4,5";
		arrayWaves[7].WAVES[4] = "5,4";
		arrayWaves[7].WAVES[5] = "6,7";
		arrayWaves[7].WAVES[6] = "7,6";
		arrayWaves[7].WAVES[7] = "8,9";
		arrayWaves[7].WAVES[8] = "9,8";
		arrayWaves[7].WAVES[9] = "10,11";
		arrayWaves[7].WAVES[10] = "11,10";
		arrayWaves[7].WAVES[11] = "12,11";
		arrayWaves[7].WAVES[12] = "13,12";
		arrayWaves[7].WAVES[13] = "14,15";
		arrayWaves[7].WAVES[14] = "15,14";
		// Route 7 ends with 23,24, the only string that uses either number.
		arrayWaves[7].WAVES[15] = "23,24";

		arrayWaves[8].DIFFICULTY_COUNT_COEFFICIENT = 2f;
		arrayWaves[8].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
		arrayWaves[8].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[8].START_COUNT = 30;
		arrayWaves[8].START_INTERVAL = 15;
		arrayWaves[8].WAVES = new string[16];
		arrayWaves[8].WAVES[0] = "1";
		arrayWaves[8].WAVES[1] = "2,3,2";
		arrayWaves[8].WAVES[2] = "3,2,3";
		arrayWaves[8].WAVES[3] = "4,5,3";
		arrayWaves[8].WAVES[4] = "5,6,5";
		arrayWaves[8].WAVES[5] = "6,7";
		arrayWaves[8].WAVES[6] = "7,8,6,7";
		arrayWaves[8].WAVES[7] = "8,9,10";
		arrayWaves[8].WAVES[8] = "10,11";
		arrayWaves[8].WAVES[9] = "11";
		arrayWaves[8].WAVES[10] = "11,10,11";
		arrayWaves[8].WAVES[11] = "12,11";
		arrayWaves[8].WAVES[12] = "13,14,15";
		arrayWaves[8].WAVES[13] = "14,15";
		arrayWaves[8].WAVES[14] = "15,14";
		arrayWaves[8].WAVES[15] = "16,14,15";
		
		// Route 9 copies route 8's sixteen strings exactly and differs only in
		// DIFFICULTY_COUNT_COEFFICIENT_POW, 3f instead of 3.1f. Columns 8 and 9 of THE_WAVES_PATH
		// are also identical.
		arrayWaves[9].DIFFICULTY_COUNT_COEFFICIENT = 2f;
		arrayWaves[9].DIFFICULTY_COUNT_COEFFICIENT_POW = 3f;
		arrayWaves[9].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[9].START_COUNT = 30;
		arrayWaves[9].START_INTERVAL = 15;
		arrayWaves[9].WAVES = new string[16];
		arrayWaves[9].WAVES[0] = "1";
		arrayWaves[9].WAVES[1] = "2,3,2";
		arrayWaves[9].WAVES[2] = "3,2,3";
		arrayWaves[9].WAVES[3] = "4,5,3";
		arrayWaves[9].WAVES[4] = "5,6,5";
		arrayWaves[9].WAVES[5] = "6,7";
		arrayWaves[9].WAVES[6] = "7,8,6,7";
		arrayWaves[9].WAVES[7] = "8,9,10";
		arrayWaves[9].WAVES[8] = "10,11";
		arrayWaves[9].WAVES[9] = "11";
		arrayWaves[9].WAVES[10] = "11,10,11";
		arrayWaves[9].WAVES[11] = "12,11";
		arrayWaves[9].WAVES[12] = "13,14,15";
		arrayWaves[9].WAVES[13] = "14,15";
		arrayWaves[9].WAVES[14] = "15,14";
		arrayWaves[9].WAVES[15] = "16,14,15";

		arrayWaves[10].DIFFICULTY_COUNT_COEFFICIENT = 2f;
		arrayWaves[10].DIFFICULTY_COUNT_COEFFICIENT_POW = 3f;
		arrayWaves[10].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
		arrayWaves[10].START_COUNT = 30;
		arrayWaves[10].START_INTERVAL = 15;
		// Route 10's strings match route 2's except at index 5 ("5,6" against "4,6") and at index
		// 14, which is a plain "14,15". Columns 2 and 10 of THE_WAVES_PATH hold the same flags.
		arrayWaves[10].WAVES = new string[15];
		arrayWaves[10].WAVES[0] = "1";
		arrayWaves[10].WAVES[1] = "2";
		arrayWaves[10].WAVES[2] = "2,3";
		arrayWaves[10].WAVES[3] = "3,4";
		arrayWaves[10].WAVES[4] = "4,5";
		arrayWaves[10].WAVES[5] = "5,6";
		arrayWaves[10].WAVES[6] = "6,7";
		arrayWaves[10].WAVES[7] = "7,8";
		arrayWaves[10].WAVES[8] = "8,9";
		arrayWaves[10].WAVES[9] = "9,10";
		arrayWaves[10].WAVES[10] = "10,11";
		arrayWaves[10].WAVES[11] = "11,12";
		arrayWaves[10].WAVES[12] = "12,13";
		arrayWaves[10].WAVES[13] = "13,14";
		arrayWaves[10].WAVES[14] = "14,15";
		// Every cell is set explicitly to 0 or 1. In each column the number of 1s equals the
		// length of that route's WAVES array. For example, column 0 has 1s at waves 3, 7, 11, 15,
		// 19, 23, 28, 31 and 35, nine in all, matching route 0's nine strings, and column 1 has
		// fifteen, matching route 1. Adding or removing a wave string without updating the
		// matching column breaks this agreement.
		THE_WAVES_PATH = new int[countWaves, CountPathLevel];
		// The matrix is written column by column: all 40 waves of route 0 first, then route 1, and
		// so on. One wave's eleven flags are therefore spread across eleven separate blocks.
		THE_WAVES_PATH[0, 0] = 0;
		THE_WAVES_PATH[1, 0] = 0;
		THE_WAVES_PATH[2, 0] = 0;
		THE_WAVES_PATH[3, 0] = 1;
		THE_WAVES_PATH[4, 0] = 0;
		THE_WAVES_PATH[5, 0] = 0;
		THE_WAVES_PATH[6, 0] = 0;
		THE_WAVES_PATH[7, 0] = 1;
		THE_WAVES_PATH[8, 0] = 0;
		THE_WAVES_PATH[9, 0] = 0;
		THE_WAVES_PATH[10, 0] = 0;
		THE_WAVES_PATH[11, 0] = 1;
		THE_WAVES_PATH[12, 0] = 0;
		THE_WAVES_PATH[13, 0] = 0;
		THE_WAVES_PATH[14, 0] = 0;
		THE_WAVES_PATH[15, 0] = 1;
		THE_WAVES_PATH[16, 0] = 0;
		THE_WAVES_PATH[17, 0] = 0;
		THE_WAVES_PATH[18, 0] = 0;
		THE_WAVES_PATH[19, 0] = 1;
		THE_WAVES_PATH[20, 0] = 0;
		THE_WAVES_PATH[21, 0] = 0;
		THE_WAVES_PATH[22, 0] = 0;
		THE_WAVES_PATH[23, 0] = 1;
		THE_WAVES_PATH[24, 0] = 0;
		THE_WAVES_PATH[25, 0] = 0;
		THE_WAVES_PATH[26, 0] = 0;
		THE_WAVES_PATH[27, 0] = 0;
		THE_WAVES_PATH[28, 0] = 1;
		THE_WAVES_PATH[29, 0] = 0;
		THE_WAVES_PATH[30, 0] = 0;
		THE_WAVES_PATH[31, 0] = 1;
		THE_WAVES_PATH[32, 0] = 0;
		THE_WAVES_PATH[33, 0] = 0;
		THE_WAVES_PATH[34, 0] = 0;
		THE_WAVES_PATH[35, 0] = 1;
		THE_WAVES_PATH[36, 0] = 0;
		THE_WAVES_PATH[37, 0] = 0;
		THE_WAVES_PATH[38, 0] = 0;
		THE_WAVES_PATH[39, 0] = 0;
		// Reading across the blocks, wave 0 has 1s for routes 1, 3, 4 and 7. Wave 3 has them for
		// routes 0, 1, 4 and 7.
		THE_WAVES_PATH[0, 1] = 1;
		THE_WAVES_PATH[1, 1] = 0;
		THE_WAVES_PATH[2, 1] = 0;
		THE_WAVES_PATH[3, 1] = 1;
		THE_WAVES_PATH[4, 1] = 0;
		THE_WAVES_PATH[5, 1] = 0;
		THE_WAVES_PATH[6, 1] = 1;
		THE_WAVES_PATH[7, 1] = 0;
		THE_WAVES_PATH[8, 1] = 0;
		THE_WAVES_PATH[9, 1] = 1;
		THE_WAVES_PATH[10, 1] = 0;
		THE_WAVES_PATH[11, 1] = 0;
		THE_WAVES_PATH[12, 1] = 1;
		THE_WAVES_PATH[13, 1] = 0;
		THE_WAVES_PATH[14, 1] = 0;
		THE_WAVES_PATH[15, 1] = 1;
		THE_WAVES_PATH[16, 1] = 0;
		THE_WAVES_PATH[17, 1] = 0;
		THE_WAVES_PATH[18, 1] = 1;
		THE_WAVES_PATH[19, 1] = 0;
		THE_WAVES_PATH[20, 1] = 0;
		THE_WAVES_PATH[21, 1] = 1;
		THE_WAVES_PATH[22, 1] = 0;
		THE_WAVES_PATH[23, 1] = 0;
		THE_WAVES_PATH[24, 1] = 1;
		THE_WAVES_PATH[25, 1] = 0;
		THE_WAVES_PATH[26, 1] = 1;
		THE_WAVES_PATH[27, 1] = 1;
		THE_WAVES_PATH[28, 1] = 0;
		THE_WAVES_PATH[29, 1] = 0;
		THE_WAVES_PATH[30, 1] = 1;
		THE_WAVES_PATH[31, 1] = 0;
		THE_WAVES_PATH[32, 1] = 0;
		THE_WAVES_PATH[33, 1] = 1;
		THE_WAVES_PATH[34, 1] = 0;
		THE_WAVES_PATH[35, 1] = 0;
		THE_WAVES_PATH[36, 1] = 1;
		THE_WAVES_PATH[37, 1] = 0;
		THE_WAVES_PATH[38, 1] = 0;
		THE_WAVES_PATH[39, 1] = 1;
		THE_WAVES_PATH[0, 2] = 0;
		THE_WAVES_PATH[1, 2] = 1;
		THE_WAVES_PATH[2, 2] = 0;
		THE_WAVES_PATH[3, 2] = 0;
		THE_WAVES_PATH[4, 2] = 1;
		THE_WAVES_PATH[5, 2] = 0;
		THE_WAVES_PATH[6, 2] = 0;
		THE_WAVES_PATH[7, 2] = 1;
		THE_WAVES_PATH[8, 2] = 0;
		THE_WAVES_PATH[9, 2] = 0;
		THE_WAVES_PATH[10, 2] = 1;
		THE_WAVES_PATH[11, 2] = 0;
		THE_WAVES_PATH[12, 2] = 0;
		THE_WAVES_PATH[13, 2] = 1;
		THE_WAVES_PATH[14, 2] = 1;
		THE_WAVES_PATH[15, 2] = 0;
		THE_WAVES_PATH[16, 2] = 1;
		THE_WAVES_PATH[17, 2] = 0;
		THE_WAVES_PATH[18, 2] = 0;
		THE_WAVES_PATH[19, 2] = 1;
		THE_WAVES_PATH[20, 2] = 0;
		THE_WAVES_PATH[21, 2] = 0;
		THE_WAVES_PATH[22, 2] = 1;
		THE_WAVES_PATH[23, 2] = 0;
		THE_WAVES_PATH[24, 2] = 0;
		THE_WAVES_PATH[25, 2] = 1;
		THE_WAVES_PATH[26, 2] = 0;
		THE_WAVES_PATH[27, 2] = 1;
		THE_WAVES_PATH[28, 2] = 1;
		THE_WAVES_PATH[29, 2] = 0;
		THE_WAVES_PATH[30, 2] = 0;
		THE_WAVES_PATH[31, 2] = 1;
		THE_WAVES_PATH[32, 2] = 0;
		THE_WAVES_PATH[33, 2] = 0;
		THE_WAVES_PATH[34, 2] = 1;
		THE_WAVES_PATH[35, 2] = 0;
		THE_WAVES_PATH[36, 2] = 0;
		THE_WAVES_PATH[37, 2] = 1;
		THE_WAVES_PATH[38, 2] = 0;
		THE_WAVES_PATH[39, 2] = 0;
		THE_WAVES_PATH[0, 3] = 1;
		THE_WAVES_PATH[1, 3] = 0;
		THE_WAVES_PATH[2, 3] = 1;
		THE_WAVES_PATH[3, 3] = 0;
		THE_WAVES_PATH[4, 3] = 0;
		THE_WAVES_PATH[5, 3] = 1;
		THE_WAVES_PATH[6, 3] = 0;
		THE_WAVES_PATH[7, 3] = 0;
		THE_WAVES_PATH[8, 3] = 1;
		THE_WAVES_PATH[9, 3] = 0;
		THE_WAVES_PATH[10, 3] = 0;
		THE_WAVES_PATH[11, 3] = 1;
		THE_WAVES_PATH[12, 3] = 0;
		THE_WAVES_PATH[13, 3] = 0;
		THE_WAVES_PATH[14, 3] = 1;
		THE_WAVES_PATH[15, 3] = 0;
		THE_WAVES_PATH[16, 3] = 0;
		THE_WAVES_PATH[17, 3] = 1;
		THE_WAVES_PATH[18, 3] = 0;
		THE_WAVES_PATH[19, 3] = 0;
		THE_WAVES_PATH[20, 3] = 1;
		THE_WAVES_PATH[21, 3] = 0;
		THE_WAVES_PATH[22, 3] = 0;
		THE_WAVES_PATH[23, 3] = 1;
		THE_WAVES_PATH[24, 3] = 0;
		THE_WAVES_PATH[25, 3] = 1;
		THE_WAVES_PATH[26, 3] = 1;
		THE_WAVES_PATH[27, 3] = 0;
		THE_WAVES_PATH[28, 3] = 0;
		THE_WAVES_PATH[29, 3] = 1;
		THE_WAVES_PATH[30, 3] = 0;
		THE_WAVES_PATH[31, 3] = 0;
		THE_WAVES_PATH[32, 3] = 1;
		THE_WAVES_PATH[33, 3] = 0;
		THE_WAVES_PATH[34, 3] = 0;
		THE_WAVES_PATH[35, 3] = 1;
		THE_WAVES_PATH[36, 3] = 0;
		THE_WAVES_PATH[37, 3] = 1;
		THE_WAVES_PATH[38, 3] = 1;
		THE_WAVES_PATH[39, 3] = 0;
		THE_WAVES_PATH[0, 4] = 1;
		THE_WAVES_PATH[1, 4] = 0;
		THE_WAVES_PATH[2, 4] = 0;
		THE_WAVES_PATH[3, 4] = 1;
		THE_WAVES_PATH[4, 4] = 0;
		THE_WAVES_PATH[5, 4] = 0;
		THE_WAVES_PATH[6, 4] = 1;
		THE_WAVES_PATH[7, 4] = 1;
		THE_WAVES_PATH[8, 4] = 0;
		THE_WAVES_PATH[9, 4] = 1;
		THE_WAVES_PATH[10, 4] = 0;
		THE_WAVES_PATH[11, 4] = 0;
		THE_WAVES_PATH[12, 4] = 1;
		THE_WAVES_PATH[13, 4] = 0;
		THE_WAVES_PATH[14, 4] = 0;
		THE_WAVES_PATH[15, 4] = 1;
		THE_WAVES_PATH[16, 4] = 0;
		THE_WAVES_PATH[17, 4] = 0;
		THE_WAVES_PATH[18, 4] = 1;
		THE_WAVES_PATH[19, 4] = 0;
		THE_WAVES_PATH[20, 4] = 0;
		THE_WAVES_PATH[21, 4] = 1;
		THE_WAVES_PATH[22, 4] = 1;
		THE_WAVES_PATH[23, 4] = 0;
		THE_WAVES_PATH[24, 4] = 1;
		THE_WAVES_PATH[25, 4] = 0;
		THE_WAVES_PATH[26, 4] = 0;
		THE_WAVES_PATH[27, 4] = 1;
		THE_WAVES_PATH[28, 4] = 0;
		THE_WAVES_PATH[29, 4] = 0;
		THE_WAVES_PATH[30, 4] = 1;
		THE_WAVES_PATH[31, 4] = 0;
		THE_WAVES_PATH[32, 4] = 0;
		THE_WAVES_PATH[33, 4] = 1;
		THE_WAVES_PATH[34, 4] = 0;
		THE_WAVES_PATH[35, 4] = 0;
		THE_WAVES_PATH[36, 4] = 1;
		THE_WAVES_PATH[37, 4] = 0;
		THE_WAVES_PATH[38, 4] = 0;
		THE_WAVES_PATH[39, 4] = 1;
		// Column 5 has sixteen 1s, including the adjacent waves 4 and 5, 19 and 20, and 31 and 32,
		// so a route can be flagged in two waves in a row.
		THE_WAVES_PATH[0, 5] = 0;
		THE_WAVES_PATH[1, 5] = 1;
		THE_WAVES_PATH[2, 5] = 0;
		THE_WAVES_PATH[3, 5] = 0;
		THE_WAVES_PATH[4, 5] = 1;
		THE_WAVES_PATH[5, 5] = 1;
		THE_WAVES_PATH[6, 5] = 0;
		THE_WAVES_PATH[7, 5] = 1;
		THE_WAVES_PATH[8, 5] = 0;
		THE_WAVES_PATH[9, 5] = 0;
		THE_WAVES_PATH[10, 5] = 1;
		THE_WAVES_PATH[11, 5] = 0;
		THE_WAVES_PATH[12, 5] = 0;
		THE_WAVES_PATH[13, 5] = 1;
		THE_WAVES_PATH[14, 5] = 0;
		THE_WAVES_PATH[15, 5] = 0;
		THE_WAVES_PATH[16, 5] = 1;
		THE_WAVES_PATH[17, 5] = 0;
		THE_WAVES_PATH[18, 5] = 0;
		THE_WAVES_PATH[19, 5] = 1;
		THE_WAVES_PATH[20, 5] = 1;
		THE_WAVES_PATH[21, 5] = 0;
		THE_WAVES_PATH[22, 5] = 1;
		THE_WAVES_PATH[23, 5] = 0;
		THE_WAVES_PATH[24, 5] = 0;
		THE_WAVES_PATH[25, 5] = 1;
		THE_WAVES_PATH[26, 5] = 0;
		THE_WAVES_PATH[27, 5] = 0;
		THE_WAVES_PATH[28, 5] = 1;
		THE_WAVES_PATH[29, 5] = 0;
		THE_WAVES_PATH[30, 5] = 0;
		THE_WAVES_PATH[31, 5] = 1;
		THE_WAVES_PATH[32, 5] = 1;
		THE_WAVES_PATH[33, 5] = 0;
		THE_WAVES_PATH[34, 5] = 1;
		THE_WAVES_PATH[35, 5] = 0;
		THE_WAVES_PATH[36, 5] = 0;
		THE_WAVES_PATH[37, 5] = 1;
		THE_WAVES_PATH[38, 5] = 0;
		THE_WAVES_PATH[39, 5] = 0;
		THE_WAVES_PATH[0, 6] = 0;
		THE_WAVES_PATH[1, 6] = 0;
		THE_WAVES_PATH[2, 6] = 1;
		THE_WAVES_PATH[3, 6] = 0;
		THE_WAVES_PATH[4, 6] = 1;
		THE_WAVES_PATH[5, 6] = 1;
		THE_WAVES_PATH[6, 6] = 0;
		THE_WAVES_PATH[7, 6] = 0;
		THE_WAVES_PATH[8, 6] = 1;
		THE_WAVES_PATH[9, 6] = 0;
		THE_WAVES_PATH[10, 6] = 0;
		THE_WAVES_PATH[11, 6] = 1;
		THE_WAVES_PATH[12, 6] = 0;
		THE_WAVES_PATH[13, 6] = 0;
		THE_WAVES_PATH[14, 6] = 1;
		THE_WAVES_PATH[15, 6] = 0;
		THE_WAVES_PATH[16, 6] = 0;
		THE_WAVES_PATH[17, 6] = 1;
		THE_WAVES_PATH[18, 6] = 0;
		THE_WAVES_PATH[19, 6] = 0;
		THE_WAVES_PATH[20, 6] = 1;
		THE_WAVES_PATH[21, 6] = 1;
		THE_WAVES_PATH[22, 6] = 0;
		THE_WAVES_PATH[23, 6] = 1;
		THE_WAVES_PATH[24, 6] = 0;
		THE_WAVES_PATH[25, 6] = 0;
		THE_WAVES_PATH[26, 6] = 1;
		THE_WAVES_PATH[27, 6] = 0;
		THE_WAVES_PATH[28, 6] = 0;
		THE_WAVES_PATH[29, 6] = 1;
		THE_WAVES_PATH[30, 6] = 0;
		THE_WAVES_PATH[31, 6] = 0;
		THE_WAVES_PATH[32, 6] = 1;
		THE_WAVES_PATH[33, 6] = 0;
		THE_WAVES_PATH[34, 6] = 0;
		THE_WAVES_PATH[35, 6] = 1;
		THE_WAVES_PATH[36, 6] = 0;
		THE_WAVES_PATH[37, 6] = 0;
		THE_WAVES_PATH[38, 6] = 1;
		THE_WAVES_PATH[39, 6] = 0;
		THE_WAVES_PATH[0, 7] = 1;
		THE_WAVES_PATH[1, 7] = 0;
		THE_WAVES_PATH[2, 7] = 0;
		THE_WAVES_PATH[3, 7] = 1;
		THE_WAVES_PATH[4, 7] = 0;
		THE_WAVES_PATH[5, 7] = 0;
		THE_WAVES_PATH[6, 7] = 1;
		THE_WAVES_PATH[7, 7] = 0;
		THE_WAVES_PATH[8, 7] = 0;
		THE_WAVES_PATH[9, 7] = 1;
		THE_WAVES_PATH[10, 7] = 0;
		THE_WAVES_PATH[11, 7] = 0;
		THE_WAVES_PATH[12, 7] = 1;
		THE_WAVES_PATH[13, 7] = 0;
		THE_WAVES_PATH[14, 7] = 0;
		THE_WAVES_PATH[15, 7] = 1;
		THE_WAVES_PATH[16, 7] = 0;
		THE_WAVES_PATH[17, 7] = 0;
		THE_WAVES_PATH[18, 7] = 1;
		THE_WAVES_PATH[19, 7] = 0;
		THE_WAVES_PATH[20, 7] = 0;
		THE_WAVES_PATH[21, 7] = 1;
		THE_WAVES_PATH[22, 7] = 0;
		THE_WAVES_PATH[23, 7] = 1;
		THE_WAVES_PATH[24, 7] = 1;
		THE_WAVES_PATH[25, 7] = 0;
		THE_WAVES_PATH[26, 7] = 0;
		THE_WAVES_PATH[27, 7] = 1;
		THE_WAVES_PATH[28, 7] = 0;
		THE_WAVES_PATH[29, 7] = 0;
		THE_WAVES_PATH[30, 7] = 1;
		THE_WAVES_PATH[31, 7] = 0;
		THE_WAVES_PATH[32, 7] = 0;
		THE_WAVES_PATH[33, 7] = 1;
		THE_WAVES_PATH[34, 7] = 0;
		THE_WAVES_PATH[35, 7] = 1;
		THE_WAVES_PATH[36, 7] = 1;
		THE_WAVES_PATH[37, 7] = 0;
		THE_WAVES_PATH[38, 7] = 0;
		THE_WAVES_PATH[39, 7] = 1;
		THE_WAVES_PATH[0, 8] = 0;
		THE_WAVES_PATH[1, 8] = 1;
		THE_WAVES_PATH[2, 8] = 0;
		THE_WAVES_PATH[3, 8] = 0;
		THE_WAVES_PATH[4, 8] = 1;
		THE_WAVES_PATH[5, 8] = 0;
		THE_WAVES_PATH[6, 8] = 0;
		THE_WAVES_PATH[7, 8] = 1;
		THE_WAVES_PATH[8, 8] = 0;
		THE_WAVES_PATH[9, 8] = 0;
		THE_WAVES_PATH[10, 8] = 1;
		THE_WAVES_PATH[11, 8] = 0;
		THE_WAVES_PATH[12, 8] = 0;
		THE_WAVES_PATH[13, 8] = 1;
		THE_WAVES_PATH[14, 8] = 0;
		THE_WAVES_PATH[15, 8] = 0;
		THE_WAVES_PATH[16, 8] = 1;
		THE_WAVES_PATH[17, 8] = 0;
		THE_WAVES_PATH[18, 8] = 0;
		THE_WAVES_PATH[19, 8] = 1;
		THE_WAVES_PATH[20, 8] = 0;
		THE_WAVES_PATH[21, 8] = 0;
		THE_WAVES_PATH[22, 8] = 1;
		THE_WAVES_PATH[23, 8] = 0;
		THE_WAVES_PATH[24, 8] = 1;
		THE_WAVES_PATH[25, 8] = 1;
		THE_WAVES_PATH[26, 8] = 0;
		THE_WAVES_PATH[27, 8] = 0;
		THE_WAVES_PATH[28, 8] = 1;
		THE_WAVES_PATH[29, 8] = 1;
		THE_WAVES_PATH[30, 8] = 0;
		THE_WAVES_PATH[31, 8] = 1;
		THE_WAVES_PATH[32, 8] = 0;
		THE_WAVES_PATH[33, 8] = 0;
		THE_WAVES_PATH[34, 8] = 1;
		THE_WAVES_PATH[35, 8] = 0;
		THE_WAVES_PATH[36, 8] = 1;
		THE_WAVES_PATH[37, 8] = 1;
		THE_WAVES_PATH[38, 8] = 0;
		THE_WAVES_PATH[39, 8] = 0;
		THE_WAVES_PATH[0, 9] = 0;
		THE_WAVES_PATH[1, 9] = 1;
		THE_WAVES_PATH[2, 9] = 0;
		THE_WAVES_PATH[3, 9] = 0;
		THE_WAVES_PATH[4, 9] = 1;
		THE_WAVES_PATH[5, 9] = 0;
		THE_WAVES_PATH[6, 9] = 0;
		THE_WAVES_PATH[7, 9] = 1;
		THE_WAVES_PATH[8, 9] = 0;
		THE_WAVES_PATH[9, 9] = 0;
		THE_WAVES_PATH[10, 9] = 1;
		THE_WAVES_PATH[11, 9] = 0;
		THE_WAVES_PATH[12, 9] = 0;
		THE_WAVES_PATH[13, 9] = 1;
		THE_WAVES_PATH[14, 9] = 0;
		THE_WAVES_PATH[15, 9] = 0;
		THE_WAVES_PATH[16, 9] = 1;
		THE_WAVES_PATH[17, 9] = 0;
		THE_WAVES_PATH[18, 9] = 0;
		THE_WAVES_PATH[19, 9] = 1;
		THE_WAVES_PATH[20, 9] = 0;
		THE_WAVES_PATH[21, 9] = 0;
		THE_WAVES_PATH[22, 9] = 1;
		THE_WAVES_PATH[23, 9] = 0;
		THE_WAVES_PATH[24, 9] = 1;
		THE_WAVES_PATH[25, 9] = 1;
		THE_WAVES_PATH[26, 9] = 0;
		THE_WAVES_PATH[27, 9] = 0;
		THE_WAVES_PATH[28, 9] = 1;
		THE_WAVES_PATH[29, 9] = 1;
		THE_WAVES_PATH[30, 9] = 0;
		THE_WAVES_PATH[31, 9] = 1;
		THE_WAVES_PATH[32, 9] = 0;
		THE_WAVES_PATH[33, 9] = 0;
		THE_WAVES_PATH[34, 9] = 1;
		THE_WAVES_PATH[35, 9] = 0;
		THE_WAVES_PATH[36, 9] = 1;
		THE_WAVES_PATH[37, 9] = 1;
		THE_WAVES_PATH[38, 9] = 0;
		THE_WAVES_PATH[39, 9] = 0;
		THE_WAVES_PATH[0, 10] = 0;
		THE_WAVES_PATH[1, 10] = 1;
		THE_WAVES_PATH[2, 10] = 0;
		THE_WAVES_PATH[3, 10] = 0;
		THE_WAVES_PATH[4, 10] = 1;
		THE_WAVES_PATH[5, 10] = 0;
		THE_WAVES_PATH[6, 10] = 0;
		THE_WAVES_PATH[7, 10] = 1;
		THE_WAVES_PATH[8, 10] = 0;
		THE_WAVES_PATH[9, 10] = 0;
		THE_WAVES_PATH[10, 10] = 1;
		THE_WAVES_PATH[11, 10] = 0;
		THE_WAVES_PATH[12, 10] = 0;
		THE_WAVES_PATH[13, 10] = 1;
		THE_WAVES_PATH[14, 10] = 1;
		THE_WAVES_PATH[15, 10] = 0;
		THE_WAVES_PATH[16, 10] = 1;
		THE_WAVES_PATH[17, 10] = 0;
		THE_WAVES_PATH[18, 10] = 0;
		THE_WAVES_PATH[19, 10] = 1;
		THE_WAVES_PATH[20, 10] = 0;
		THE_WAVES_PATH[21, 10] = 0;
		THE_WAVES_PATH[22, 10] = 1;
		THE_WAVES_PATH[23, 10] = 0;
		THE_WAVES_PATH[24, 10] = 0;
		THE_WAVES_PATH[25, 10] = 1;
		THE_WAVES_PATH[26, 10] = 0;
		THE_WAVES_PATH[27, 10] = 1;
		THE_WAVES_PATH[28, 10] = 1;
		THE_WAVES_PATH[29, 10] = 0;
		THE_WAVES_PATH[30, 10] = 0;
		THE_WAVES_PATH[31, 10] = 1;
		THE_WAVES_PATH[32, 10] = 0;
		THE_WAVES_PATH[33, 10] = 0;
		THE_WAVES_PATH[34, 10] = 1;
		THE_WAVES_PATH[35, 10] = 0;
		THE_WAVES_PATH[36, 10] = 0;
		THE_WAVES_PATH[37, 10] = 1;
		THE_WAVES_PATH[38, 10] = 0;
		THE_WAVES_PATH[39, 10] = 0;
		
	}

	//инициализация уровня
	public void InitLevelData(LevelData levelData)
	{
		//initial init
		InitData();

		//Инициализируем буфер коэффициентов на каждого юнита на деньги за попадание
		for (var i=0; i<MAX_COUNT_UNITS; i++ )
		{
			// InitData has already run, so the source table is fully populated here. The
			// destination array in levelData must already exist with at least 30 slots, because it
			// is written into, not replaced.
			levelData.MONEY_UNIT_COEFFICIENT[i] = MONEY_UNIT_COEFFICIENT[i];
		}

		// Scalars are copied by value: 160000 game ticks, 9083 starting cash and 20 health.
		levelData.gameGlobalTimeMax = gameGlobalTimeMax;
		levelData.StartCash = StartCash;
		levelData.Health = Health;

		//set achievement and leaderboard ids for different levels
		levelData.Achievement_ID_EASY = Achievement_ID_EASY;
		levelData.Achievement_ID_MEDIUM = Achievement_ID_MEDIUM;
		levelData.Achievement_ID_HARD = Achievement_ID_HARD;
		levelData.Leaderboards_ID_EASY = Leaderboards_ID_EASY;
		levelData.Leaderboards_ID_HARD = Leaderboards_ID_HARD;
		levelData.Leaderboards_ID_MEDIUM = Leaderboards_ID_MEDIUM;

		levelData.MapName = MapName;
		levelData.CountPathLevel = CountPathLevel;
		// A new 11 by 4 array replaces any earlier PathMap before the fillPath calls below. Each
		// of those calls passes a route index 0..10 and exactly four alternatives, which fits both
		// dimensions.
		levelData.PathMap = new LevelData.PATH_POINTS[CountPathLevel, MAX_ALTERNATIVE_PATH];
		// Reads the Inspector-assigned TextAsset. If bytesGrid was left unassigned, this line
		// fails before any route is filled.
		levelData.bytesGrid = bytesGrid.bytes;

		// Only the first alternative of each route is checked for null or emptiness; the other
		// three arrays are passed as they are. With the field initializers above every check
		// succeeds, so all eleven routes are filled in order 0 to 10.
		if ((iPoints0Path1 != null) && (iPoints0Path1.Length > 0))
		{
			levelData.fillPath(0, iPoints0Path1, iPoints0Path2, iPoints0Path3, iPoints0Path4);
		}
		if ((iPoints1Path1 != null) && (iPoints1Path1.Length > 0))
		{
			levelData.fillPath(1, iPoints1Path1, iPoints1Path2, iPoints1Path3, iPoints1Path4);
		}
		if ((iPoints2Path1 != null) && (iPoints2Path1.Length > 0))
		{
			levelData.fillPath(2, iPoints2Path1, iPoints2Path2, iPoints2Path3, iPoints2Path4);
		}
		if ((iPoints3Path1 != null) && (iPoints3Path1.Length > 0))
		{
			levelData.fillPath(3, iPoints3Path1, iPoints3Path2, iPoints3Path3, iPoints3Path4);
		}
		if ((iPoints4Path1 != null) && (iPoints4Path1.Length > 0))
		{
			levelData.fillPath(4, iPoints4Path1, iPoints4Path2, iPoints4Path3, iPoints4Path4);
		}
		if ((iPoints5Path1 != null) && (iPoints5Path1.Length > 0))
		{
			levelData.fillPath(5, iPoints5Path1, iPoints5Path2, iPoints5Path3, iPoints5Path4);
		}
		if ((iPoints6Path1 != null) && (iPoints6Path1.Length > 0))
		{
			levelData.fillPath(6, iPoints6Path1, iPoints6Path2, iPoints6Path3, iPoints6Path4);
		}
		if ((iPoints7Path1 != null) && (iPoints7Path1.Length > 0))
		{
			levelData.fillPath(7, iPoints7Path1, iPoints7Path2, iPoints7Path3, iPoints7Path4);
		}
		if ((iPoints8Path1 != null) && (iPoints8Path1.Length > 0))
		{
			levelData.fillPath(8, iPoints8Path1, iPoints8Path2, iPoints8Path3, iPoints8Path4);
		}
		if ((iPoints9Path1 != null) && (iPoints9Path1.Length > 0))
		{
			levelData.fillPath(9, iPoints9Path1, iPoints9Path2, iPoints9Path3, iPoints9Path4);
		}
		if ((iPoints10Path1 != null) && (iPoints10Path1.Length > 0))
		{
			// Route 10 is the last valid first index of PathMap, CountPathLevel - 1.
			levelData.fillPath(10, iPoints10Path1, iPoints10Path2, iPoints10Path3, iPoints10Path4);
		}

		// This array, IsTowers and arrayWaves are assigned by reference, so levelData and this
		// component share the same instances until the next InitData call allocates new ones.
		levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
		levelData.IsTowers = IsTowers;
		levelData.arrayWaves = arrayWaves;
		// countWaves (40) equals the row count of the THE_WAVES_PATH matrix passed just below.
		levelData.countWaves = countWaves;
		levelData.mountNumberPrefab = mountNumberPrefab;

		// Runs after arrayWaves is stored and before InitPathPoints, which receives the same
		// arrayWaves. The matrix passed is the instance held in THE_WAVES_PATH, not a copy.
		levelData.SetTheWavesPath(THE_WAVES_PATH);
		levelData.InitPathPoints(arrayWaves);
		// A fixed offset of (-1, 1), set last and independent of the tables above.
		levelData.shadowVector = new Vector2(-1.0f, 1.0f);
	}

}
