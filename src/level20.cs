using UnityEngine;

public class level20 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 112480;
    // стартовое здоровье
    private const int Health = 20;
    // начальная сумма для покупки в игре башен
    private const int StartCash = 9042;

    // достижения
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    // рейтинги
    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

    // какая это карта
    public const string MapName = "Level 20";

    // сколько всего пар направлений пути юнитов
    public const int CountPathLevel = 3;

    // сколько всего волн можно пройти
    public const int countWaves = 30;
    // сколько предположительно может содержать одновременно префабов в сцене
    private const int mountNumberPrefab = 2;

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
    private int [] iPoints0Path1 = new int [] {1074,449,839,382,618,322,396,272,171,233,-50,200};
    private int [] iPoints0Path2 = new int [] {1074,416,848,349,627,289,402,239,176,200,-50,167};
    private int [] iPoints0Path3 = new int [] {1074,384,858,316,635,256,409,205,181,166,-50,133};
    private int [] iPoints0Path4 = new int [] {1074,351,867,284,643,223,416,172,187,132,-50,100};
    private int [] iPoints1Path1 = new int [] {215,-50,214,84,135,202,171,330,301,385,461,345,611,409,671,550,802,625,939,585,1074,605};
    private int [] iPoints1Path2 = new int [] {205,-50,205,81,125,201,164,337,300,395,460,355,604,416,664,557,801,635,940,595,1074,615};
    private int [] iPoints1Path3 = new int [] {195,-50,195,79,115,199,156,343,300,405,460,365,596,424,656,563,799,645,940,605,1074,625};
    private int [] iPoints1Path4 = new int [] {185,-50,186,76,105,198,149,350,299,415,459,375,589,431,649,570,798,655,941,615,1074,635};
    private int [] iPoints2Path1 = new int [] {-50,505,105,506,226,606,375,626,467,533,506,294,594,166,715,186,786,114,785,-50};
    private int [] iPoints2Path2 = new int [] {-50,515,102,515,222,615,378,635,476,538,515,298,598,175,718,195,795,118,795,-50};
    private int [] iPoints2Path3 = new int [] {-50,525,98,525,218,625,382,645,484,542,525,302,602,185,722,205,805,122,805,-50};
    private int [] iPoints2Path4 = new int [] {-50,535,95,534,214,634,385,654,493,547,534,306,606,194,725,214,814,126,815,-50};


    void InitData ()
    {
        MONEY_UNIT_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1, 2.9f, 2.9f, 2.5f, 2.5f, 2.5f, 2.5f, 2.8f,
            2.8f, 2.8f, 2.8f, 2.8f, 2.8f, 3.5f, 4, 1.5f, 1.5f, 1.5f,
            1.5f, 1.5f, 2, 2, 2, 3.5f, 4, 2, 2, 2
        };

        // коэффициенты здоровья юнитов
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1, 2, 2, 2.3f, 2.5f, 2.6f, 2.6f, 3.4f,
            3.4f, 3.4f, 3.4f, 3.5f, 3.5f, 3.3f, 3.1f, 1, 1.5f, 2,
            1.9f, 4, 5, 5, 6, 3.3f, 3.1f, 7.7f, 3.8f, 3.6f
        };

        // уровень доступности каждой башни
        IsTowers = new int [MAX_COUNT_TOWERS] {4,4,4,4,4,4,4,4};

        // волны для каждого маршрута, 0 - воздушный
        arrayWaves = new LevelData.THE_WAVES [CountPathLevel];

        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.4f;
        arrayWaves [0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [0].START_COUNT = 20;
        arrayWaves [0].START_INTERVAL = 23;
        arrayWaves [0].WAVES = new string [] {
            "18", "18", "18,19", "20,18", "19(1),18",
            "21(2)", "18(1),21(0.5)", "21(0.5),18(1)", "21(2)", "21(1),22(0.01)"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.2f;
        arrayWaves [1].START_COUNT = 35;
        arrayWaves [1].START_INTERVAL = 12;
        arrayWaves [1].WAVES = new string [] {
            "1,2,3", "3,4", "4,5", "5,4,6", "6,7",
            "7,8", "8", "8,9", "9,10", "10",
            "10,11", "11,12", "12", "12,13", "13,14",
            "14", "14,15", "15,16", "16", "16,17",
            "17,26", "26", "26,27", "23(0.01),24(0.01),25(0.01)"
        };

        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
        arrayWaves [2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.2f;
        arrayWaves [2].START_COUNT = 30;
        arrayWaves [2].START_INTERVAL = 10;
        arrayWaves [2].WAVES = new string [] {
            "2,4", "4", "5", "6(1),7(1)", "7,8",
            "8,9,10(1)", "9,10", "11", "11,12(1)", "12,13(1)",
            "13", "13,14(1)", "14(2)", "15(1),14", "15,16(1)",
            "16", "16,17(1)", "17", "27(1),26", "26(2)",
            "28(0.01),29(0.01),30(0.01)"
        };

        // по каким путям идут юниты в каждой волне
        THE_WAVES_PATH = new int [countWaves, CountPathLevel] {
            {0,1,1}, {0,1,1}, {0,1,0}, {1,0,1}, {0,1,1},
            {0,1,0}, {1,1,1}, {0,1,1}, {1,0,1}, {0,1,0},
            {0,1,1}, {1,1,0}, {0,0,1}, {0,1,1}, {1,1,1},
            {0,1,0}, {1,1,1}, {0,0,1}, {0,1,0}, {1,1,1},
            {0,1,0}, {0,1,1}, {1,0,1}, {0,1,1}, {1,1,0},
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
        levelData.shadowVector = new Vector2 (-1,1);
    }
}
