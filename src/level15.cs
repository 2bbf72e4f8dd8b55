using UnityEngine;

public class level15 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 79840;
    // стартовое здоровье
    private const int Health = 20;
    // начальная сумма для покупки в игре башен
    private const int StartCash = 9093;

    // достижения
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    // рейтинги
    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

    // какая это карта
    public const string MapName = "Level 15";

    // сколько всего пар направлений пути юнитов
    public const int CountPathLevel = 3;

    // сколько всего волн можно пройти
    public const int countWaves = 30;
    // сколько предположительно может содержать одновременно префабов в сцене
    private const int mountNumberPrefab = 4;

    // отрисовываем карту полей с юнитами храним здесь
    public TextAsset bytesGrid;

    private float [] MONEY_UNIT_COEFFICIENT;
    private float [] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;
    // какие у нас есть башни
    private int [] IsTowers;
    // по каким путям идут юниты в каждой волне
    private int [,] THE_WAVES_PATH;
    private LevelData.THE_WAVES [] arrayWaves;

    //=====================================
    // воздушный маршрут
    private int [] iPoints0Path1 = new int [] {344,-50,443,88,536,257,617,432,687,612,748,810};
    private int [] iPoints0Path2 = new int [] {315,-50,413,105,505,272,586,445,655,624,716,810};
    private int [] iPoints0Path3 = new int [] {285,-50,384,122,475,288,555,459,623,635,684,810};
    private int [] iPoints0Path4 = new int [] {256,-50,354,139,445,303,523,472,591,647,652,810};
    private int [] iPoints1Path1 = new int [] {1074,135,936,134,838,75,709,102,629,232,478,275,357,195,228,213,148,332,-50,375};
    private int [] iPoints1Path2 = new int [] {1074,125,939,125,839,65,703,94,623,224,479,265,359,185,223,204,143,324,-50,365};
    private int [] iPoints1Path3 = new int [] {1074,115,941,115,841,55,697,86,617,216,481,255,361,175,217,196,137,316,-50,355};
    private int [] iPoints1Path4 = new int [] {1074,105,944,106,842,45,691,78,611,208,482,245,363,165,212,187,132,308,-50,345};
    private int [] iPoints2Path1 = new int [] {1074,575,926,574,827,673,654,694,551,572,422,515,308,613,156,675,72,573,-50,555};
    private int [] iPoints2Path2 = new int [] {1074,565,922,565,822,664,658,685,557,564,421,505,303,604,159,665,77,564,-50,545};
    private int [] iPoints2Path3 = new int [] {1074,555,918,555,818,656,662,675,563,556,419,495,297,596,161,655,83,556,-50,535};
    private int [] iPoints2Path4 = new int [] {1074,545,914,546,813,647,666,666,569,548,418,485,292,587,164,645,88,547,-50,525};


    void InitData ()
    {
        MONEY_UNIT_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1, 2.8f, 2.8f, 2.4f, 2.4f, 2.4f, 2.4f, 2.8f,
            2.8f, 2.8f, 2.8f, 2.8f, 2.8f, 2.8f, 3.3f, 1.5f, 1.5f, 1.5f,
            1.5f, 1.5f, 2, 2, 2, 3.3f, 3.3f, 2, 2, 2
        };

        // коэффициенты здоровья юнитов
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1, 2.1f, 2.1f, 2.5f, 2.5f, 2.8f, 2.8f, 2.9f,
            2.9f, 3.3f, 3.3f, 3.4f, 3.4f, 3.4f, 3.4f, 1, 1.5f, 2,
            1.9f, 4, 5.2f, 5.2f, 6.2f, 3.4f, 3.4f, 8, 3.2f, 3.1f
        };

        // уровень доступности каждой башни
        IsTowers = new int [MAX_COUNT_TOWERS] {4,4,4,4,4,4,4,4};

        // волны для каждого маршрута, 0 - воздушный
        arrayWaves = new LevelData.THE_WAVES [CountPathLevel];

        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
        arrayWaves [0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [0].START_COUNT = 13;
        arrayWaves [0].START_INTERVAL = 20;
        arrayWaves [0].WAVES = new string [] {
            "18", "18", "18,19", "19", "20",
            "19,20", "21", "20(1),21(0.01),21(0.01)", "21(0.01),22(0.01)"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 2;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 3;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [1].START_COUNT = 20;
        arrayWaves [1].START_INTERVAL = 20;
        arrayWaves [1].WAVES = new string [] {
            "1,2", "2,3,4", "4", "4,5", "5,6",
            "6", "7", "7,8", "8,9", "9,10",
            "10", "11", "10,11,12", "12", "12,13",
            "13", "13,14", "14", "14,15", "15,16(1)",
            "16", "16,17", "17,26", "25(0.01),28(0.01)"
        };

        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT = 2;
        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT_POW = 3;
        arrayWaves [2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [2].START_COUNT = 22;
        arrayWaves [2].START_INTERVAL = 15;
        arrayWaves [2].WAVES = new string [] {
            "3,4", "4(2)", "5,6", "6,7", "7,8",
            "8", "9,10", "10,11", "11", "12",
            "12,13", "13", "13,14", "14", "15",
            "14,15", "16", "16,17(1)", "17", "26(1),27(0.5)",
            "29(0.01),30(0.01)"
        };

        // по каким путям идут юниты в каждой волне
        THE_WAVES_PATH = new int [countWaves, CountPathLevel] {
            {0,1,1}, {0,1,1}, {0,1,0}, {1,0,1}, {0,1,1},
            {0,1,0}, {1,1,1}, {0,1,1}, {0,0,1}, {1,1,0},
            {0,1,1}, {0,1,0}, {1,0,1}, {0,1,1}, {0,1,1},
            {1,1,0}, {0,1,1}, {0,0,1}, {1,1,0}, {0,1,1},
            {0,1,0}, {1,1,1}, {0,0,1}, {0,1,1}, {1,1,0},
            {0,1,1}, {0,0,1}, {1,1,0}, {0,1,1}, {0,1,1}
        };
    }

    public void InitLevelData (LevelData levelData)
    {
        InitData ();  // заполняет выше необходимые таблицы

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

        levelData.PathMap = new LevelData.PATH_POINTS [CountPathLevel, MAX_ALTERNATIVE_PATH];

        // заполняем байтовую мапу
        levelData.bytesGrid = bytesGrid.bytes;

        // Вызываем метод, который заполняет все такие массивы небходимыми данными
        if (iPoints0Path1 != null && iPoints0Path1.Length > 0)  { levelData.fillPath (0, iPoints0Path1, iPoints0Path2, iPoints0Path3, iPoints0Path4);  }
        if (iPoints1Path1 != null && iPoints1Path1.Length > 0)  { levelData.fillPath (1, iPoints1Path1, iPoints1Path2, iPoints1Path3, iPoints1Path4);  }
        if (iPoints2Path1 != null && iPoints2Path1.Length > 0)  { levelData.fillPath (2, iPoints2Path1, iPoints2Path2, iPoints2Path3, iPoints2Path4);  }

        // коэффициенты здоровья юнитов
        levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT = DIFFICULTY_UNIT_HEALTH_COEFFICIENT;

        // Какие башни можем установить в владение на уровне
        levelData.IsTowers = IsTowers;
        levelData.arrayWaves = arrayWaves;
        // указываем количество волн
        levelData.countWaves = countWaves;
        // задаём переменную для любой волны - сколько префабов (OBJs) содержит сцена
        levelData.mountNumberPrefab = mountNumberPrefab;

        // устанавливаем для волн пути по которым ходят юниты
        levelData.SetTheWavesPath (THE_WAVES_PATH);

        levelData.InitPathPoints (arrayWaves);

        // задаём тень для дорожек - вектор, направление тени
        levelData.shadowVector = new Vector2 (1,1);
    }
}
