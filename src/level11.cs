/*
 * Supplies the fixed settings of one level and writes them into a LevelData object. InitLevelData
 * is the entry point. It first calls InitData, which builds the per-unit coefficient tables, the
 * tower table, four wave-group definitions and a 30-by-4 grid of 0/1 flags. It then copies those,
 * the constants and the grid asset's bytes into the LevelData it is given. The four groups of
 * point arrays go to LevelData.fillPath one group at a time, and the wave data goes last to
 * SetTheWavesPath and InitPathPoints. The only state is the private arrays, which InitData
 * rebuilds on each call.
 */
using UnityEngine;

public class level11 : MonoBehaviour
{
    /// <summary>
    /// Sizes both per-unit coefficient arrays and the copy loop in InitLevelData, so unit slots run
    /// from 0 to 29. levelData.MONEY_UNIT_COEFFICIENT must hold at least this many entries or that
    /// loop throws an IndexOutOfRangeException.
    /// </summary>
    private const int MAX_COUNT_UNITS = 30;

    /// <summary>
    /// Length of IsTowers; InitData fills all eight slots.
    /// </summary>
    private const int MAX_COUNT_TOWERS = 8;

    /// <summary>
    /// Used only as the second dimension of levelData.PathMap, matching the four variant arrays
    /// passed with each group to fillPath.
    /// </summary>
    private const int MAX_ALTERNATIVE_PATH = 4;

    /// <summary>
    /// Copied unchanged into levelData.gameGlobalTimeMax; being a public const, it can also be read
    /// as level11.gameGlobalTimeMax without an instance.
    /// </summary>
    public const int gameGlobalTimeMax = 52781;

    /// <summary>
    /// Health and StartCash are copied as they stand into the LevelData fields of the same names;
    /// nothing else in this class reads them.
    /// </summary>
    private const int Health = 20;

    private const int StartCash = 9073;

    /// <summary>
    /// The six achievement and leaderboard IDs, one per difficulty, are only copied into the
    /// LevelData fields of the same names.
    /// </summary>
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";

    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";

    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";

    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";

    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";

    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

    /// <summary>
    /// Copied into levelData.MapName.
    /// </summary>
    public const string MapName = "Level 11";

    /// <summary>
    /// Number of path groups. It sizes arrayWaves, the columns of THE_WAVES_PATH and the first
    /// dimension of PathMap, and it matches the four fillPath calls, so changing it means adding or
    /// removing a group in all of those places.
    /// </summary>
    public const int CountPathLevel = 4;

    /// <summary>
    /// Sets the row count of THE_WAVES_PATH and is copied to levelData.countWaves; InitData writes
    /// rows 0 to 29 of every column.
    /// </summary>
    public const int countWaves = 30;

    /// <summary>
    /// Copied into levelData.mountNumberPrefab and used nowhere else here.
    /// </summary>
    private const int mountNumberPrefab = 1;

    /// <summary>
    /// Public fields of a MonoBehaviour are serialized, so this is set on the component.
    /// InitLevelData reads its bytes, and if no asset is assigned that call throws a
    /// NullReferenceException before any path is filled.
    /// </summary>
    public TextAsset bytesGrid;

    /// <summary>
    /// Filled for all 30 unit indexes by InitData and copied value by value into LevelData, so
    /// LevelData keeps its own array.
    /// </summary>
    private float[] MONEY_UNIT_COEFFICIENT;

    /// <summary>
    /// Handed to LevelData by reference, so both sides share the same array until the next InitData
    /// call allocates a new one.
    /// </summary>
    private float[] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;

    /// <summary>
    /// Eight entries, all set to 4, handed over by reference like the health table.
    /// </summary>
    private int[] IsTowers;

    /// <summary>
    /// Rows are wave indexes 0 to 29 and columns are the four path groups, by the array's
    /// dimensions; every cell is 0 or 1.
    /// </summary>
    private int[,] THE_WAVES_PATH;

    /// <summary>
    /// One THE_WAVES entry per path group, indexed 0 to 3 like the group numbers given to fillPath.
    /// </summary>
    private LevelData.THE_WAVES[] arrayWaves;

    /// <summary>
    /// Group 0, first of four variants: 20 numbers laid out as 10 pairs. The first pair (401, -50)
    /// has -50 as its second value, while groups 1 to 3 start with -50 as the first value. Variants
    /// of a group have the same shape and differ by a few dozen units at each position; for
    /// example, the first values of group 0's variants are 401, 444, 485 and 421.
    /// </summary>
    private int[] iPoints0Path1 = new int[]
    {
        401,
        -50,
        401,
        9,
        402,
        102,
        449,
        211,
        552,
        348,
        682,
        452,
        754,
        548,
        810,
        650,
        835,
        756,
        835,
        810
    };

    /// <summary>
    /// Second group 0 variant. All four group 0 variants end on a pair whose second value is 810,
    /// with first values 835, 879, 910 and 899.
    /// </summary>
    private int[] iPoints0Path2 = new int[]
    {
        444,
        -50,
        444,
        12,
        452,
        96,
        483,
        198,
        582,
        333,
        709,
        431,
        788,
        530,
        851,
        635,
        879,
        752,
        879,
        810
    };

    private int[] iPoints0Path3 = new int[]
    {
        485,
        -50,
        485,
        12,
        491,
        103,
        512,
        189,
        601,
        314,
        733,
        411,
        820,
        513,
        879,
        629,
        910,
        754,
        910,
        810
    };

    private int[] iPoints0Path4 = new int[]
    {
        421,
        -50,
        421,
        13,
        425,
        105,
        463,
        207,
        539,
        340,
        677,
        449,
        780,
        525,
        875,
        634,
        899,
        751,
        899,
        810
    };

    /// <summary>
    /// Group 1, first variant: 32 numbers, or 16 pairs, from (-50, 181) to (1068, 341). The four
    /// group 1 variants end with first values 1068, 1067, 1064 and 1068.
    /// </summary>
    private int[] iPoints1Path1 = new int[]
    {
        -50,
        181,
        9,
        181,
        89,
        189,
        171,
        203,
        248,
        222,
        324,
        250,
        399,
        279,
        487,
        292,
        580,
        293,
        669,
        267,
        754,
        255,
        841,
        272,
        903,
        305,
        967,
        328,
        1018,
        331,
        1068,
        341
    };

    private int[] iPoints1Path2 = new int[]
    {
        -50,
        194,
        10,
        194,
        89,
        201,
        170,
        215,
        247,
        234,
        323,
        261,
        398,
        290,
        490,
        302,
        582,
        304,
        674,
        278,
        754,
        265,
        839,
        282,
        897,
        314,
        969,
        340,
        1017,
        346,
        1067,
        356
    };

    private int[] iPoints1Path3 = new int[]
    {
        -50,
        201,
        13,
        201,
        89,
        207,
        171,
        222,
        244,
        243,
        321,
        272,
        401,
        300,
        492,
        310,
        583,
        310,
        678,
        287,
        758,
        276,
        838,
        290,
        894,
        320,
        964,
        346,
        1014,
        360,
        1064,
        370
    };

    private int[] iPoints1Path4 = new int[]
    {
        -50,
        184,
        9,
        184,
        92,
        191,
        173,
        212,
        245,
        237,
        322,
        271,
        403,
        303,
        493,
        312,
        584,
        304,
        676,
        280,
        758,
        264,
        840,
        277,
        899,
        310,
        964,
        340,
        1018,
        355,
        1068,
        365
    };

    /// <summary>
    /// Group 2, first variant: 34 numbers, or 17 pairs, from (-50, 182) to (1069, 717). The other
    /// variants end at 1069, 1066 and 1069 in the first value.
    /// </summary>
    private int[] iPoints2Path1 = new int[]
    {
        -50,
        182,
        8,
        182,
        92,
        189,
        187,
        207,
        261,
        236,
        358,
        277,
        417,
        314,
        475,
        362,
        533,
        411,
        594,
        472,
        666,
        511,
        769,
        533,
        860,
        554,
        937,
        589,
        986,
        633,
        1019,
        667,
        1069,
        717
    };

    private int[] iPoints2Path2 = new int[]
    {
        -50,
        195,
        9,
        195,
        95,
        202,
        186,
        218,
        258,
        244,
        355,
        289,
        414,
        322,
        468,
        368,
        527,
        420,
        590,
        482,
        666,
        522,
        771,
        545,
        860,
        566,
        932,
        599,
        983,
        642,
        1019,
        690,
        1069,
        740
    };

    private int[] iPoints2Path3 = new int[]
    {
        -50,
        206,
        9,
        206,
        96,
        210,
        186,
        228,
        256,
        253,
        347,
        297,
        409,
        334,
        458,
        377,
        521,
        430,
        583,
        494,
        665,
        535,
        772,
        559,
        859,
        577,
        928,
        612,
        976,
        655,
        1016,
        701,
        1066,
        751
    };

    private int[] iPoints2Path4 = new int[]
    {
        -50,
        185,
        8,
        185,
        95,
        196,
        185,
        220,
        260,
        254,
        350,
        299,
        412,
        333,
        466,
        367,
        527,
        421,
        595,
        475,
        663,
        510,
        771,
        541,
        861,
        568,
        929,
        606,
        981,
        644,
        1019,
        674,
        1069,
        724
    };

    /// <summary>
    /// Group 3, first variant: 30 numbers, or 15 pairs, from (-50, 183) to (696, 807). Its variants
    /// end at 807 or 808 in the second value, close to group 0's 810.
    /// </summary>
    private int[] iPoints3Path1 = new int[]
    {
        -50,
        183,
        6,
        183,
        89,
        188,
        189,
        208,
        254,
        230,
        347,
        268,
        419,
        310,
        468,
        352,
        537,
        417,
        591,
        488,
        636,
        566,
        668,
        652,
        686,
        718,
        696,
        757,
        696,
        807
    };

    private int[] iPoints3Path2 = new int[]
    {
        -50,
        196,
        6,
        196,
        88,
        199,
        187,
        219,
        251,
        241,
        341,
        278,
        414,
        319,
        460,
        361,
        527,
        423,
        578,
        491,
        626,
        573,
        655,
        655,
        669,
        719,
        677,
        758,
        677,
        808
    };

    private int[] iPoints3Path3 = new int[]
    {
        -50,
        206,
        8,
        206,
        87,
        209,
        186,
        229,
        247,
        249,
        336,
        289,
        407,
        328,
        449,
        370,
        518,
        432,
        568,
        495,
        609,
        575,
        644,
        663,
        657,
        725,
        661,
        757,
        661,
        807
    };

    private int[] iPoints3Path4 = new int[]
    {
        -50,
        185,
        7,
        185,
        92,
        195,
        183,
        220,
        250,
        250,
        330,
        287,
        413,
        329,
        458,
        360,
        533,
        423,
        588,
        488,
        637,
        566,
        662,
        651,
        671,
        724,
        675,
        758,
        675,
        808
    };

    /// <summary>
    /// Rebuilds every table from scratch on each call, so a LevelData filled by an earlier call
    /// keeps the old arrays. It must run before InitLevelData reads these fields, which is why
    /// InitLevelData calls it first.
    /// </summary>
    private void InitData()
    {
        // Indexes are written out of order, with 25 and 26 placed between 15 and 16, but each
        // write is independent and all 30 slots end up set. For example, unit 3 gets 2.5, and
        // units 17 to 24 and 27 to 29 get 2.
        this.MONEY_UNIT_COEFFICIENT = new float[MAX_COUNT_UNITS];
        this.MONEY_UNIT_COEFFICIENT[0] = 1f;
        this.MONEY_UNIT_COEFFICIENT[1] = 1f;
        this.MONEY_UNIT_COEFFICIENT[2] = 1f;
        this.MONEY_UNIT_COEFFICIENT[3] = 2.5f;
        this.MONEY_UNIT_COEFFICIENT[4] = 2.5f;
        this.MONEY_UNIT_COEFFICIENT[5] = 3f;
        this.MONEY_UNIT_COEFFICIENT[6] = 3f;
        this.MONEY_UNIT_COEFFICIENT[7] = 3f;
        this.MONEY_UNIT_COEFFICIENT[8] = 3f;
        this.MONEY_UNIT_COEFFICIENT[9] = 3.5f;
        this.MONEY_UNIT_COEFFICIENT[10] = 3.5f;
        this.MONEY_UNIT_COEFFICIENT[11] = 3.5f;
        this.MONEY_UNIT_COEFFICIENT[12] = 3.5f;
        this.MONEY_UNIT_COEFFICIENT[13] = 3.5f;
        this.MONEY_UNIT_COEFFICIENT[14] = 3.5f;
        this.MONEY_UNIT_COEFFICIENT[15] = 3.5f;
        this.MONEY_UNIT_COEFFICIENT[25] = 4f;
        this.MONEY_UNIT_COEFFICIENT[16] = 3.5f;
        this.MONEY_UNIT_COEFFICIENT[26] = 4f;
        this.MONEY_UNIT_COEFFICIENT[17] = 2f;
        this.MONEY_UNIT_COEFFICIENT[18] = 2f;
        this.MONEY_UNIT_COEFFICIENT[19] = 2f;
        this.MONEY_UNIT_COEFFICIENT[20] = 2f;
        this.MONEY_UNIT_COEFFICIENT[21] = 2f;
        this.MONEY_UNIT_COEFFICIENT[22] = 2f;
        this.MONEY_UNIT_COEFFICIENT[23] = 2f;
        this.MONEY_UNIT_COEFFICIENT[24] = 2f;
        this.MONEY_UNIT_COEFFICIENT[27] = 2f;
        this.MONEY_UNIT_COEFFICIENT[28] = 2f;
        this.MONEY_UNIT_COEFFICIENT[29] = 2f;
        // Same layout for the health multipliers: all 30 slots are written. The highest value,
        // 5.2, goes to units 22, 23, 24 and 27, and the lowest, 1, to units 0 and 17.
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float[MAX_COUNT_UNITS];
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[0] = 1f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[1] = 1.2f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[2] = 1.2f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[3] = 1.8f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[4] = 1.8f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[5] = 2.1f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[6] = 2.1f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[7] = 2.4f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[8] = 2.4f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[9] = 2.5f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[10] = 2.5f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[11] = 2.9f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[12] = 2.9f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[13] = 3.3f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[14] = 3.3f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[15] = 2.9f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[25] = 1.9f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[16] = 2.9f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[26] = 1.9f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[17] = 1f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[18] = 1.5f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[19] = 2f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[20] = 2f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[21] = 2f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[22] = 5.2f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[23] = 5.2f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[24] = 5.2f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[27] = 5.2f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[28] = 1.6f;
        this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[29] = 1.6f;
        // All eight tower slots get the same value, 4.
        this.IsTowers = new int[MAX_COUNT_TOWERS];
        this.IsTowers[0] = 4;
        this.IsTowers[1] = 4;
        this.IsTowers[2] = 4;
        this.IsTowers[3] = 4;
        this.IsTowers[4] = 4;
        this.IsTowers[5] = 4;
        this.IsTowers[6] = 4;
        this.IsTowers[7] = 4;
        // Fields are written straight into elements of the new array without creating them first.
        // C# allows this only when LevelData.THE_WAVES is a struct; if it were a class, each
        // element would be null and the first write would throw.
        this.arrayWaves = new LevelData.THE_WAVES[CountPathLevel];
        // Every group uses START_COUNT 30, DIFFICULTY_COUNT_COEFFICIENT 1.5 and
        // DIFFICULTY_INTERVAL_COEFFICIENT_POW 2. Only DIFFICULTY_COUNT_COEFFICIENT_POW (2.6, 2.42,
        // 2.46, 2.44) and START_INTERVAL (23, 14, 12, 12) differ across groups 0 to 3.
        this.arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
        this.arrayWaves[0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
        this.arrayWaves[0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
        this.arrayWaves[0].START_COUNT = 30;
        this.arrayWaves[0].START_INTERVAL = 23;
        // WAVES has 8, 19, 21 and 20 entries for groups 0 to 3. Each entry is a comma-separated
        // list of whole numbers, some followed by a decimal in parentheses, as in
        // "18(0.3),21(0.3)". The strings are kept unparsed and passed on as text.
        this.arrayWaves[0].WAVES = new string[8];
        this.arrayWaves[0].WAVES[0] = "18";
        this.arrayWaves[0].WAVES[1] = "18";
        this.arrayWaves[0].WAVES[2] = "19";
        this.arrayWaves[0].WAVES[3] = "19";
        this.arrayWaves[0].WAVES[4] = "20";
        this.arrayWaves[0].WAVES[5] = "20";
        this.arrayWaves[0].WAVES[6] = "18(0.3),21(0.3)";
        this.arrayWaves[0].WAVES[7] = "22(0.01),22(0.01)";
        this.arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
        this.arrayWaves[1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.42f;
        this.arrayWaves[1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
        this.arrayWaves[1].START_COUNT = 30;
        this.arrayWaves[1].START_INTERVAL = 14;
        this.arrayWaves[1].WAVES = new string[19];
        this.arrayWaves[1].WAVES[0] = "1(1.5),4(1.5),2(1.5)";
        this.arrayWaves[1].WAVES[1] = "3,4,3,5";
        this.arrayWaves[1].WAVES[2] = "4,6";
        this.arrayWaves[1].WAVES[3] = "5,6";
        this.arrayWaves[1].WAVES[4] = "6,7,8";
        this.arrayWaves[1].WAVES[5] = "8,9";
        this.arrayWaves[1].WAVES[6] = "9,10";
        this.arrayWaves[1].WAVES[7] = "8";
        this.arrayWaves[1].WAVES[8] = "10,11,12";
        this.arrayWaves[1].WAVES[9] = "11";
        this.arrayWaves[1].WAVES[10] = "11,12";
        this.arrayWaves[1].WAVES[11] = "12";
        this.arrayWaves[1].WAVES[12] = "14,13,12";
        this.arrayWaves[1].WAVES[13] = "11,12";
        this.arrayWaves[1].WAVES[14] = "14,13,15(1)";
        this.arrayWaves[1].WAVES[15] = "13";
        this.arrayWaves[1].WAVES[16] = "16,15";
        this.arrayWaves[1].WAVES[17] = "13,14";
        this.arrayWaves[1].WAVES[18] = "16,17";
        this.arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
        this.arrayWaves[2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.46f;
        this.arrayWaves[2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
        this.arrayWaves[2].START_COUNT = 30;
        this.arrayWaves[2].START_INTERVAL = 12;
        this.arrayWaves[2].WAVES = new string[21];
        this.arrayWaves[2].WAVES[0] = "3,4";
        this.arrayWaves[2].WAVES[1] = "4(2)";
        this.arrayWaves[2].WAVES[2] = "5,6";
        this.arrayWaves[2].WAVES[3] = "4(1),6,5,7";
        this.arrayWaves[2].WAVES[4] = "6,7";
        this.arrayWaves[2].WAVES[5] = "7,8";
        this.arrayWaves[2].WAVES[6] = "8,9,10";
        this.arrayWaves[2].WAVES[7] = "6";
        this.arrayWaves[2].WAVES[8] = "10,11";
        this.arrayWaves[2].WAVES[9] = "11,10,12";
        this.arrayWaves[2].WAVES[10] = "11,12,13";
        this.arrayWaves[2].WAVES[11] = "12";
        this.arrayWaves[2].WAVES[12] = "12,13";
        this.arrayWaves[2].WAVES[13] = "13,14";
        this.arrayWaves[2].WAVES[14] = "14,13,15";
        this.arrayWaves[2].WAVES[15] = "13";
        this.arrayWaves[2].WAVES[16] = "14,15,16";
        this.arrayWaves[2].WAVES[17] = "15(2)";
        this.arrayWaves[2].WAVES[18] = "15,16";
        this.arrayWaves[2].WAVES[19] = "16,17";
        this.arrayWaves[2].WAVES[20] = "29(0.01),29(0.01),29(0.01),30(0.01)";
        this.arrayWaves[3].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
        this.arrayWaves[3].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.44f;
        this.arrayWaves[3].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2f;
        this.arrayWaves[3].START_COUNT = 30;
        this.arrayWaves[3].START_INTERVAL = 12;
        this.arrayWaves[3].WAVES = new string[20];
        this.arrayWaves[3].WAVES[0] = "4";
        this.arrayWaves[3].WAVES[1] = "5";
        this.arrayWaves[3].WAVES[2] = "6";
        this.arrayWaves[3].WAVES[3] = "7";
        this.arrayWaves[3].WAVES[4] = "8";
        this.arrayWaves[3].WAVES[5] = "6";
        this.arrayWaves[3].WAVES[6] = "7,6,8";
        this.arrayWaves[3].WAVES[7] = "9";
        this.arrayWaves[3].WAVES[8] = "9,10,11";
        this.arrayWaves[3].WAVES[9] = "10,11,12";
        this.arrayWaves[3].WAVES[10] = "12,13";
        this.arrayWaves[3].WAVES[11] = "13";
        this.arrayWaves[3].WAVES[12] = "14,13";
        this.arrayWaves[3].WAVES[13] = "14";
        this.arrayWaves[3].WAVES[14] = "14,13,12";
        this.arrayWaves[3].WAVES[15] = "14,15";
        this.arrayWaves[3].WAVES[16] = "12(0.8)";
        this.arrayWaves[3].WAVES[17] = "16,15";
        this.arrayWaves[3].WAVES[18] = "16";
        this.arrayWaves[3].WAVES[19] = "17";
        // All 120 cells are written, one column at a time. For example, row 0 reads 0, 1, 0, 1
        // across columns 0 to 3, and row 4 reads 1, 0, 1, 1.
        this.THE_WAVES_PATH = new int[countWaves, CountPathLevel];
        // Column 0 holds 1 only at rows 4, 8, 12, 16, 19, 22, 25 and 28; every other row is 0.
        this.THE_WAVES_PATH[0, 0] = 0;
        this.THE_WAVES_PATH[1, 0] = 0;
        this.THE_WAVES_PATH[2, 0] = 0;
        this.THE_WAVES_PATH[3, 0] = 0;
        this.THE_WAVES_PATH[4, 0] = 1;
        this.THE_WAVES_PATH[5, 0] = 0;
        this.THE_WAVES_PATH[6, 0] = 0;
        this.THE_WAVES_PATH[7, 0] = 0;
        this.THE_WAVES_PATH[8, 0] = 1;
        this.THE_WAVES_PATH[9, 0] = 0;
        this.THE_WAVES_PATH[10, 0] = 0;
        this.THE_WAVES_PATH[11, 0] = 0;
        this.THE_WAVES_PATH[12, 0] = 1;
        this.THE_WAVES_PATH[13, 0] = 0;
        this.THE_WAVES_PATH[14, 0] = 0;
        this.THE_WAVES_PATH[15, 0] = 0;
        this.THE_WAVES_PATH[16, 0] = 1;
        this.THE_WAVES_PATH[17, 0] = 0;
        this.THE_WAVES_PATH[18, 0] = 0;
        this.THE_WAVES_PATH[19, 0] = 1;
        this.THE_WAVES_PATH[20, 0] = 0;
        this.THE_WAVES_PATH[21, 0] = 0;
        this.THE_WAVES_PATH[22, 0] = 1;
        this.THE_WAVES_PATH[23, 0] = 0;
        this.THE_WAVES_PATH[24, 0] = 0;
        this.THE_WAVES_PATH[25, 0] = 1;
        this.THE_WAVES_PATH[26, 0] = 0;
        this.THE_WAVES_PATH[27, 0] = 0;
        this.THE_WAVES_PATH[28, 0] = 1;
        this.THE_WAVES_PATH[29, 0] = 0;
        this.THE_WAVES_PATH[0, 1] = 1;
        this.THE_WAVES_PATH[1, 1] = 1;
        this.THE_WAVES_PATH[2, 1] = 0;
        this.THE_WAVES_PATH[3, 1] = 1;
        this.THE_WAVES_PATH[4, 1] = 0;
        this.THE_WAVES_PATH[5, 1] = 1;
        this.THE_WAVES_PATH[6, 1] = 0;
        this.THE_WAVES_PATH[7, 1] = 1;
        this.THE_WAVES_PATH[8, 1] = 1;
        this.THE_WAVES_PATH[9, 1] = 0;
        this.THE_WAVES_PATH[10, 1] = 1;
        this.THE_WAVES_PATH[11, 1] = 1;
        this.THE_WAVES_PATH[12, 1] = 0;
        this.THE_WAVES_PATH[13, 1] = 1;
        this.THE_WAVES_PATH[14, 1] = 1;
        this.THE_WAVES_PATH[15, 1] = 0;
        this.THE_WAVES_PATH[16, 1] = 1;
        this.THE_WAVES_PATH[17, 1] = 1;
        this.THE_WAVES_PATH[18, 1] = 1;
        this.THE_WAVES_PATH[19, 1] = 0;
        this.THE_WAVES_PATH[20, 1] = 1;
        this.THE_WAVES_PATH[21, 1] = 0;
        this.THE_WAVES_PATH[22, 1] = 1;
        this.THE_WAVES_PATH[23, 1] = 1;
        this.THE_WAVES_PATH[24, 1] = 1;
        this.THE_WAVES_PATH[25, 1] = 0;
        this.THE_WAVES_PATH[26, 1] = 1;
        this.THE_WAVES_PATH[27, 1] = 0;
        this.THE_WAVES_PATH[28, 1] = 1;
        this.THE_WAVES_PATH[29, 1] = 0;
        this.THE_WAVES_PATH[0, 2] = 0;
        this.THE_WAVES_PATH[1, 2] = 1;
        this.THE_WAVES_PATH[2, 2] = 1;
        this.THE_WAVES_PATH[3, 2] = 0;
        this.THE_WAVES_PATH[4, 2] = 1;
        this.THE_WAVES_PATH[5, 2] = 0;
        this.THE_WAVES_PATH[6, 2] = 1;
        this.THE_WAVES_PATH[7, 2] = 0;
        this.THE_WAVES_PATH[8, 2] = 1;
        this.THE_WAVES_PATH[9, 2] = 1;
        this.THE_WAVES_PATH[10, 2] = 1;
        this.THE_WAVES_PATH[11, 2] = 1;
        this.THE_WAVES_PATH[12, 2] = 1;
        this.THE_WAVES_PATH[13, 2] = 1;
        this.THE_WAVES_PATH[14, 2] = 0;
        this.THE_WAVES_PATH[15, 2] = 1;
        this.THE_WAVES_PATH[16, 2] = 0;
        this.THE_WAVES_PATH[17, 2] = 1;
        this.THE_WAVES_PATH[18, 2] = 1;
        this.THE_WAVES_PATH[19, 2] = 1;
        this.THE_WAVES_PATH[20, 2] = 0;
        this.THE_WAVES_PATH[21, 2] = 1;
        this.THE_WAVES_PATH[22, 2] = 0;
        this.THE_WAVES_PATH[23, 2] = 1;
        this.THE_WAVES_PATH[24, 2] = 1;
        this.THE_WAVES_PATH[25, 2] = 1;
        this.THE_WAVES_PATH[26, 2] = 0;
        this.THE_WAVES_PATH[27, 2] = 1;
        this.THE_WAVES_PATH[28, 2] = 1;
        this.THE_WAVES_PATH[29, 2] = 1;
        this.THE_WAVES_PATH[0, 3] = 1;
        this.THE_WAVES_PATH[1, 3] = 0;
        this.THE_WAVES_PATH[2, 3] = 1;
        this.THE_WAVES_PATH[3, 3] = 0;
        this.THE_WAVES_PATH[4, 3] = 1;
        this.THE_WAVES_PATH[5, 3] = 0;
        this.THE_WAVES_PATH[6, 3] = 1;
        this.THE_WAVES_PATH[7, 3] = 1;
        this.THE_WAVES_PATH[8, 3] = 1;
        this.THE_WAVES_PATH[9, 3] = 0;
        this.THE_WAVES_PATH[10, 3] = 1;
        this.THE_WAVES_PATH[11, 3] = 1;
        this.THE_WAVES_PATH[12, 3] = 1;
        this.THE_WAVES_PATH[13, 3] = 0;
        this.THE_WAVES_PATH[14, 3] = 1;
        this.THE_WAVES_PATH[15, 3] = 1;
        this.THE_WAVES_PATH[16, 3] = 1;
        this.THE_WAVES_PATH[17, 3] = 0;
        this.THE_WAVES_PATH[18, 3] = 1;
        this.THE_WAVES_PATH[19, 3] = 1;
        this.THE_WAVES_PATH[20, 3] = 1;
        this.THE_WAVES_PATH[21, 3] = 0;
        this.THE_WAVES_PATH[22, 3] = 1;
        this.THE_WAVES_PATH[23, 3] = 1;
        this.THE_WAVES_PATH[24, 3] = 1;
        this.THE_WAVES_PATH[25, 3] = 0;
        this.THE_WAVES_PATH[26, 3] = 1;
        this.THE_WAVES_PATH[27, 3] = 0;
        this.THE_WAVES_PATH[28, 3] = 1;
        this.THE_WAVES_PATH[29, 3] = 0;
    }

    /// <summary>
    /// The only public method. It changes the given levelData in place and returns nothing.
    /// levelData must be non-null and must already hold a MONEY_UNIT_COEFFICIENT array of at least
    /// 30 entries, because that array is written into rather than replaced.
    /// </summary>
    public void InitLevelData(LevelData levelData)
    {
        this.InitData();
        for (int i = 0; i < MAX_COUNT_UNITS; i++)
        {
            // Copied element by element, unlike the later tables, so LevelData's money array stays
            // separate from this component's.
            levelData.MONEY_UNIT_COEFFICIENT[i] = this.MONEY_UNIT_COEFFICIENT[i];
        }
        // The scalar constants and ID strings are plain assignments, so their order here has no
        // effect, for example leaderboard HARD before MEDIUM.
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
        // Allocated as 4 by 4 before the fillPath calls, matching group numbers 0 to 3 and the
        // four variant arrays passed with each group. Any earlier PathMap on levelData is
        // replaced.
        levelData.PathMap = new LevelData.PATH_POINTS[CountPathLevel, MAX_ALTERNATIVE_PATH];
        // TextAsset.bytes gives the asset's raw content as a byte array, which is stored on
        // levelData without further processing.
        levelData.bytesGrid = this.bytesGrid.bytes;
        // Each guard checks only the group's first variant, and the other three arrays are passed
        // without a check. With the arrays declared above, all four guards pass, so groups 0 to 3
        // are each filled once.
        if (this.iPoints0Path1 != null && this.iPoints0Path1.Length != 0)
        {
            levelData.fillPath(0, this.iPoints0Path1, this.iPoints0Path2, this.iPoints0Path3, this.iPoints0Path4);
        }
        if (this.iPoints1Path1 != null && this.iPoints1Path1.Length != 0)
        {
            levelData.fillPath(1, this.iPoints1Path1, this.iPoints1Path2, this.iPoints1Path3, this.iPoints1Path4);
        }
        if (this.iPoints2Path1 != null && this.iPoints2Path1.Length != 0)
        {
            levelData.fillPath(2, this.iPoints2Path1, this.iPoints2Path2, this.iPoints2Path3, this.iPoints2Path4);
        }
        if (this.iPoints3Path1 != null && this.iPoints3Path1.Length != 0)
        {
            levelData.fillPath(3, this.iPoints3Path1, this.iPoints3Path2, this.iPoints3Path3, this.iPoints3Path4);
        }
        // These three arrays are assigned by reference, so levelData holds the same objects as
        // this component.
        levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = this.DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
        levelData.IsTowers = this.IsTowers;
        levelData.arrayWaves = this.arrayWaves;
        levelData.countWaves = countWaves;
        levelData.mountNumberPrefab = mountNumberPrefab;
        // The flag grid is passed before InitPathPoints, which receives the same arrayWaves object
        // already stored in levelData.arrayWaves.
        levelData.SetTheWavesPath(this.THE_WAVES_PATH);
        levelData.InitPathPoints(this.arrayWaves);
        // Set last to (1, 0); it does not depend on any of the path or wave data above.
        levelData.shadowVector = new Vector2(1f, 0f);
    }
}
