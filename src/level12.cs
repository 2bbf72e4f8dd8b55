/*
 * Supplies the fixed configuration of one level as constants and arrays and hands it to a
 * LevelData object. InitLevelData is the entry point. It first calls InitData to build several
 * tables: per-unit reward and health multipliers, tower availability, three wave definitions and
 * the wave-to-route matrix. It then copies or assigns these into levelData, along with point lists
 * for three routes with four alternatives each. Some arrays are copied value by value while others
 * are passed by reference, so levelData and this component then hold the same array objects. Path
 * storage is allocated before the routes are filled, and InitPathPoints runs last.
 */
using UnityEngine;

/// <summary>
/// As a MonoBehaviour this is a Unity component whose public bytesGrid field is set in the
/// Inspector; InitLevelData is its only public method.
/// </summary>
public class level12 : MonoBehaviour {

    /// <summary>
    /// Sets the length of both unit tables; InitLevelData also copies exactly this many entries
    /// into levelData.MONEY_UNIT_COEFFICIENT, so that target must already hold at least 30
    /// elements.
    /// </summary>
    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    /// <summary>
    /// Length of IsTowers; the initializer there lists exactly eight values, and C# rejects a sized
    /// array initializer whose count differs.
    /// </summary>
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

	/// <summary>
	/// Copied unchanged into levelData.gameGlobalTimeMax; being a public const, other code can read
	/// it as level12.gameGlobalTimeMax without an instance.
	/// </summary>
	public  const int gameGlobalTimeMax = 70089;
	// стартовое здоровье
	private const int Health = 20;
	// начальная сумма для покупки в игре башен
	private const int StartCash = 9053;

    // достижения
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    /// <summary>
    /// The three achievement and three leaderboard identifiers are only copied into matching
    /// levelData fields; this class never reads them itself.
    /// </summary>
    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    // рейтинги
    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

	// какая это карта
	public const string MapName = "Level 12";

	// сколько всего пар направлений пути юнитов
	public const int CountPathLevel = 3;




	// сколько всего волн можно пройти
    public const int countWaves = 30;
	// сколько предположительно может содержать одновременно префабов в сцене
    private const int mountNumberPrefab = 2;
    
    // отрисовываем карту полей с юнитами храним здесь
    public TextAsset bytesGrid;


    /// <summary>
    /// Reward multipliers indexed by unit number 0 to 29; filled by InitData and copied value by
    /// value into levelData.
    /// </summary>
    private float [] MONEY_UNIT_COEFFICIENT;
    /// <summary>
    /// Health multipliers with the same indexing; unlike the reward table, levelData receives this
    /// array itself, not a copy.
    /// </summary>
    private float [] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
    // какие у нас есть башни
	private int [] IsTowers;
    /// <summary>
    /// Rows are waves and columns are routes, passed to levelData.SetTheWavesPath. The initializer
    /// in InitData must hold exactly countWaves rows of CountPathLevel values, 30 by 3, or the code
    /// does not compile; every value is 0 or 1, for example wave index 9 reads {1,0,1}.
    /// </summary>
    private int [,] THE_WAVES_PATH;
    /// <summary>
    /// One wave definition per route index, so its length follows CountPathLevel, which is 3.
    /// </summary>
    private LevelData.THE_WAVES [] arrayWaves;


    //=====================================
    private int [] iPoints0Path1 = new int [] {-50,197,8,197,92,201,199,209,327,219,464,245,637,298,800,363,899,402,1013,423,1074,423};
    private int [] iPoints0Path2 = new int [] {-50,236,9,236,89,233,198,243,319,264,455,297,613,348,774,408,888,450,1011,478,1074,478};
    private int [] iPoints0Path3 = new int [] {-50,268,12,268,88,268,192,276,312,302,452,340,595,383,754,447,879,487,1011,523,1074,523};
    private int [] iPoints0Path4 = new int [] {-50,294,12,294,96,292,181,298,300,326,444,370,598,415,755,471,858,507,1007,561,1074,561};
    /// <summary>
    /// Route 1 alternatives; these lists are longer than those of route 0, and this class passes
    /// them on without checking their lengths.
    /// </summary>
    private int [] iPoints1Path1 = new int [] {-50,560,8,560,70,555,135,529,189,489,239,431,252,382,243,295,253,201,296,122,363,76,448,61,531,82,581,137,618,211
    	,630,273,643,333,669,382,718,413,777,425,833,401,857,341,868,275,918,219,972,195,1020,178,1070,128};
    private int [] iPoints1Path2 = new int [] {-50,573,10,573,73,565,141,539,195,493,246,438,264,388,253,296,263,207,304,131,370,86,450,71,526,89,576,141,608,211
    	,618,278,634,336,663,391,720,425,782,436,839,411,868,346,877,281,925,228,979,206,1017,197,1067,147};
    private int [] iPoints1Path3 = new int [] {-50,580,10,580,75,573,145,546,202,502,254,447,275,394,266,300,274,212,311,140,373,95,451,83,523,101,568,148,599,212
    	,605,277,624,341,657,401,718,438,784,448,847,420,879,354,887,289,932,238,985,218,1017,211,1067,161};
    private int [] iPoints1Path4 = new int [] {-50,561,11,561,68,553,133,531,195,496,256,448,279,404,270,303,277,212,308,139,370,92,451,75,528,87,579,138,616,210
    	,630,270,634,334,658,398,719,438,784,447,846,419,875,349,879,282,921,221,974,200,1018,184,1068,134};
    /// <summary>
    /// Route 2 alternatives; unlike routes 0 and 1, these lists do not begin with the value -50.
    /// </summary>
    private int [] iPoints2Path1 = new int [] {147,807,197,757,231,705,252,594,253,458,245,311,254,191,307,112,376,68,475,63,553,98,603,171,627,261,618,359,607,436
    	,614,518,650,582,708,612,790,609,859,584,941,593,1023,625,1073,675};
    private int [] iPoints2Path2 = new int [] {160,802,210,762,240,712,262,597,265,456,256,312,264,196,315,118,380,78,473,72,547,103,591,174,615,260,608,356,596,438
    	,604,518,645,592,708,623,793,618,860,595,938,602,1019,637,1069,687};
    private int [] iPoints2Path3 = new int [] {169,815,219,765,250,719,274,600,278,459,266,315,275,202,324,127,384,89,469,85,538,112,585,179,603,259,595,352,585,440,593
    	,519,636,599,706,633,794,630,859,608,934,613,1018,647,1068,697};
    private int [] iPoints2Path4 = new int [] {150,806,200,756,235,706,261,601,281,461,265,317,271,200,313,116,378,72,472,67,552,99,603,175,620,261,604,356,586,440,593
    	,523,636,599,705,636,795,627,857,600,939,604,1020,628,1070,678};



    /// <summary>
    /// Creates new arrays on every call, so anything still holding an array from an earlier call
    /// keeps the old one rather than seeing the new values.
    /// </summary>
    void InitData ()
    {
        // Every slot from 0 to 29 gets an explicit value below, with 25 to 29 set among the others
        // rather than in order; a slot left unset would read as 0.
        MONEY_UNIT_COEFFICIENT = new float [MAX_COUNT_UNITS];
        MONEY_UNIT_COEFFICIENT [0] = 1;        // AU 1
        MONEY_UNIT_COEFFICIENT [1] = 1;        // AU 2
        MONEY_UNIT_COEFFICIENT [2] = 1;        // AU 3
        MONEY_UNIT_COEFFICIENT [3] = 2;        // AU 4
        MONEY_UNIT_COEFFICIENT [4] = 2;        // AU 5
        MONEY_UNIT_COEFFICIENT [5] = 1.5f;  // AU 6
        MONEY_UNIT_COEFFICIENT [6] = 1.5f;  // AU 7
        MONEY_UNIT_COEFFICIENT [7] = 1.5f;  // AU 8
        MONEY_UNIT_COEFFICIENT [8] = 1.5f;  // AU 9
        MONEY_UNIT_COEFFICIENT [9] = 2.5f;  // AU 10
        MONEY_UNIT_COEFFICIENT [10] = 2.5f;  // AU 11
        MONEY_UNIT_COEFFICIENT [11] = 2.5f;  // AU 12
        MONEY_UNIT_COEFFICIENT [12] = 2.5f;  // AU 13
        MONEY_UNIT_COEFFICIENT [13] = 3;  // PL 14
        MONEY_UNIT_COEFFICIENT [14] = 3;  // PL 15
        MONEY_UNIT_COEFFICIENT [15] = 3;  // PL 16
        MONEY_UNIT_COEFFICIENT [25] = 3.5f;  // PL 16
        MONEY_UNIT_COEFFICIENT [16] = 3;  // PL 17
        MONEY_UNIT_COEFFICIENT [26] = 3.5f;  // PL 17
        MONEY_UNIT_COEFFICIENT [17] = 2;  // PL 18
        MONEY_UNIT_COEFFICIENT [18] = 2;  // PL 19
        MONEY_UNIT_COEFFICIENT [19] = 2;  // PL 20
        MONEY_UNIT_COEFFICIENT [20] = 2;  // PL 21
        MONEY_UNIT_COEFFICIENT [21] = 2;  // PL 22
        MONEY_UNIT_COEFFICIENT [22] = 2;  // PL 23
        MONEY_UNIT_COEFFICIENT [23] = 2;  // PL 24
        MONEY_UNIT_COEFFICIENT [24] = 2;  // PL 25 BOSS
        MONEY_UNIT_COEFFICIENT [27] = 2;  // PL 25 BOSS
        MONEY_UNIT_COEFFICIENT [28] = 2;  // PL 25 BOSS
        MONEY_UNIT_COEFFICIENT [29] = 2;  // PL 25 BOSS

        // коэффициенты здоровья юнитов
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float [MAX_COUNT_UNITS];
        // As with the reward table, each index from 0 to 29 receives a value, and 25 to 29 are
        // placed between the lower indices.
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [0] = 1;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [1] = 1.2f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [2] = 1.2f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [3] = 1.8f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [4] = 1.8f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [5] = 2.1f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [6] = 2.1f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [7] = 2.4f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [8] = 2.4f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [9] = 2.5f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [10] = 2.5f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [11] = 2.9f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [12] = 2.9f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [13] = 3.1f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [14] = 3.1f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [15] = 2.6f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [25] = 1.7f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [16] = 2.6f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [26] = 1.7f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [17] = 1;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [18] = 1.5f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [19] = 2;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [20] = 1.9f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [21] = 1.9f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [22] = 5.2f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [23] = 5.2f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [24] = 6.2f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [27] = 6.2f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [28] = 2.2f;
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT [29] = 2.2f;

        // уровень доступности каждой башни
        IsTowers = new int [MAX_COUNT_TOWERS] {4,4,4,4,4,4,4,4};

        // волны для каждой сложности
        arrayWaves = new LevelData.THE_WAVES [CountPathLevel];

        // Route 0 lists only 9 waves, while routes 1 and 2 list 25 and countWaves is 30.
        // How waves beyond a list's end are handled is not shown here.
        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
        // Writing fields directly on arrayWaves[0] without creating the element relies on
        // THE_WAVES being a value type, whose array elements exist as soon as the array is
        // allocated.
        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.3f;
        arrayWaves [0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [0].START_COUNT = 20;
        arrayWaves [0].START_INTERVAL = 23;
        // Each string lists unit numbers for one wave, separated by commas; how they are parsed is
        // left to the code that reads arrayWaves.
        arrayWaves [0].WAVES = new string [] {
            "18", "18", "19", "19", "20", "20", "21", "21", "22"
        };

        // Compared with route 0, route 1 starts with 33 instead of 20, uses coefficients of 1.55
        // and 2.45 instead of 1.5 and 2.3, and has a start interval of 14 instead of 23.
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 1.55f;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.45f;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [1].START_COUNT = 33;
        arrayWaves [1].START_INTERVAL = 14;
        // Some entries put a number in parentheses after a unit number, such as 15(0.5) or
        // 29(0.01); this class stores the text as it is.
        arrayWaves [1].WAVES = new string [] {
            "1,2,3", "2,3", "4", "4", "5",
            "5", "6,4,5", "6,5", "7,6,8,9", "8,9,10",
            "10,8", "8,9,10,11", "11", "11", "12",
            "13", "13", "14", "14", "15",
            "15(0.5)", "16", "16,17", "17(1),26(1)", "29(0.01),30(0.01),29(0.01)"
        };

        // Route 2 keeps route 1's coefficients and start count of 33 and differs only in a start
        // interval of 12 instead of 14 and in its wave list.
        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT = 1.55f;
        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.45f;
        arrayWaves [2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [2].START_COUNT = 33;
        arrayWaves [2].START_INTERVAL = 12;
        arrayWaves [2].WAVES = new string [] {
            "4", "5", "5,6", "4,5,6", "6,7",
            "6,7", "6,8", "8", "9,10", "9,10",
            "10", "10,11", "10,11,12", "12,11", "12",
            "12,13", "13", "13,14", "13", "15,13",
            "15,14,13", "15,14", "15,16", "16", "24(0.01),29(0.01),24(0.01)"
        };

        // по каким путям идут юниты в каждой волне
        THE_WAVES_PATH = new int [countWaves, CountPathLevel] {
            {0,1,1}, {0,1,1}, {0,1,1}, {1,1,1}, {0,1,1},
            {0,1,1}, {1,1,1}, {0,1,1}, {0,1,1}, {1,0,1},
            {0,1,1}, {0,1,1}, {0,1,0}, {1,0,1}, {0,1,1},
            {0,1,1}, {1,1,1}, {0,0,1}, {0,1,0}, {1,1,1},
            {0,1,1}, {0,1,0}, {1,0,1}, {0,1,1}, {0,1,1},
            {1,1,0}, {0,0,1}, {0,1,1}, {1,1,0}, {0,1,1}
        };
    }

    /// <summary>
    /// Callers must pass a LevelData whose MONEY_UNIT_COEFFICIENT array already exists with at
    /// least 30 slots, since it is written into rather than replaced; bytesGrid must be assigned
    /// too, because its bytes are read here.
    /// </summary>
    public void InitLevelData (LevelData levelData)
    {
        // Must come first: the copy loop and every later assignment read arrays that exist only
        // after this call.
        InitData ();  // заполняет выше необходимые таблицы

        // Copies values into levelData's own array instead of assigning this one, so later changes
        // to either array do not reach the other; a null or shorter target array throws here.
        for (int i = 0 ; i < MAX_COUNT_UNITS ; i++)  { levelData.MONEY_UNIT_COEFFICIENT [i] = MONEY_UNIT_COEFFICIENT [i]; }

        levelData.gameGlobalTimeMax = gameGlobalTimeMax;
        // стартовая сумма в кармане
        levelData.StartCash = StartCash;    
        // стартовое количество жизней
        levelData.Health = Health; 

        levelData.Achievement_ID_EASY = Achievement_ID_EASY;
        levelData.Achievement_ID_MEDIUM = Achievement_ID_MEDIUM;
        levelData.Achievement_ID_HARD = Achievement_ID_HARD;
        levelData.Leaderboards_ID_EASY = Leaderboards_ID_EASY;
        levelData.Leaderboards_ID_HARD = Leaderboards_ID_HARD;
        levelData.Leaderboards_ID_MEDIUM = Leaderboards_ID_MEDIUM;
        
        levelData.MapName = MapName;  // для вывода в панели выбор режима - название карты
        levelData.CountPathLevel = CountPathLevel; // количество маршрутов перемещения юнитов

        // Allocated ahead of the fillPath calls, with one row per route and one column per
        // alternative, 3 by 4; each call to InitLevelData replaces any earlier grid.
        levelData.PathMap = new LevelData.PATH_POINTS [CountPathLevel, MAX_ALTERNATIVE_PATH];

		// заполняем байтовую мапу
		levelData.bytesGrid = bytesGrid.bytes;

        // Вызываем метод, который заполняет все такие массивы небходимыми данными 
        if (iPoints0Path1 != null && iPoints0Path1.Length > 0)  { levelData.fillPath (0, iPoints0Path1, iPoints0Path2, iPoints0Path3, iPoints0Path4);  }
        // As on the line above, only the first list of a route is tested and the other three are
        // passed as they are; all three first lists are initialized with data, so every route
        // reaches fillPath.
        if (iPoints1Path1 != null && iPoints1Path1.Length > 0)  { levelData.fillPath (1, iPoints1Path1, iPoints1Path2, iPoints1Path3, iPoints1Path4);  }
        if (iPoints2Path1 != null && iPoints2Path1.Length > 0)  { levelData.fillPath (2, iPoints2Path1, iPoints2Path2, iPoints2Path3, iPoints2Path4);  }
         
        // коэффициенты здоровья юнитов
        levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;

        // Какие башни можем установить в владение на уровне
        levelData.IsTowers = IsTowers;
        // The health multipliers, tower levels and wave definitions are handed over by reference,
        // so levelData and this component share these arrays until InitData runs again.
        levelData.arrayWaves = arrayWaves;
        // указываем количество волн
        levelData.countWaves = countWaves;
        // задаём переменную для любой волны - сколько префабов (OBJs) содержит сцена
        levelData.mountNumberPrefab = mountNumberPrefab;

        // устанавливаем для волн пути по которым ходят юниты
        levelData.SetTheWavesPath (THE_WAVES_PATH); 

        // Called after the route points, the grid bytes and the wave-to-route matrix are set on
        // levelData, and given the same arrayWaves assigned a few lines above.
        levelData.InitPathPoints (arrayWaves);

        // задаём тень для дорожек - вектор, направление тени
        levelData.shadowVector = new Vector2 (1,0);
     }



}
