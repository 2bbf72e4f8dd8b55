using UnityEngine;

public class level5 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 62480;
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
    public const string MapName = "Level 5";

    // сколько всего пар направлений пути юнитов
    public const int CountPathLevel = 2;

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
    private int [] iPoints0Path1 = new int [] {245,-50,345,110,452,288,570,457,700,619,838,810};
    private int [] iPoints0Path2 = new int [] {215,-50,315,127,423,307,542,478,674,641,813,810};
    private int [] iPoints0Path3 = new int [] {185,-50,286,144,395,325,515,498,648,662,787,810};
    private int [] iPoints0Path4 = new int [] {155,-50,256,161,366,343,488,518,622,684,762,810};
    private int [] iPoints1Path1 = new int [] {-50,235,116,236,245,146,407,137,495,279,433,448,315,561,387,667,575,676,714,566,859,545,1074,545};
    private int [] iPoints1Path2 = new int [] {-50,245,119,245,248,155,402,146,485,280,424,443,305,560,382,676,578,685,718,575,860,555,1074,555};
    private int [] iPoints1Path3 = new int [] {-50,255,121,255,252,165,398,154,475,280,416,437,295,560,378,684,582,695,722,585,860,565,1074,565};
    private int [] iPoints1Path4 = new int [] {-50,265,124,264,255,174,393,163,465,281,407,432,285,559,373,693,585,704,726,594,861,575,1074,575};


    void InitData ()
    {
        MONEY_UNIT_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1, 2, 2, 1.5f, 1.5f, 1.5f, 1.5f, 2.5f,
            2.5f, 2.5f, 2.5f, 3, 3, 3, 3, 2, 2, 2,
            2, 2, 2, 2, 2, 3.5f, 3.5f, 2, 2, 2
        };

        // коэффициенты здоровья юнитов
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1.2f, 1.2f, 1.8f, 1.8f, 2.1f, 2.1f, 2.4f, 2.4f, 2.5f,
            2.5f, 2.9f, 2.9f, 3.1f, 3.1f, 2.6f, 2.6f, 1, 1.5f, 2,
            1.9f, 1.9f, 5.2f, 5.2f, 6.2f, 1.7f, 1.7f, 6.2f, 2.2f, 2.2f
        };

        // уровень доступности каждой башни
        IsTowers = new int [MAX_COUNT_TOWERS] {4,4,4,4,4,4,4,4};

        // волны для каждого маршрута, 0 - воздушный
        arrayWaves = new LevelData.THE_WAVES [CountPathLevel];

        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.3f;
        arrayWaves [0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [0].START_COUNT = 20;
        arrayWaves [0].START_INTERVAL = 23;
        arrayWaves [0].WAVES = new string [] {
            "18", "19", "18,19", "20", "19,20",
            "21", "20,21", "21", "21,22(0.01)"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 1.45f;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.2f;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [1].START_COUNT = 30;
        arrayWaves [1].START_INTERVAL = 14;
        arrayWaves [1].WAVES = new string [] {
            "1,2,3", "2,3", "3", "3,4", "4",
            "4,5", "5,6", "6", "6,7", "7,8",
            "8", "8,9", "9", "9,10", "10",
            "10,11", "11", "11", "11,12", "12",
            "12", "12,13", "13", "13", "13",
            "13,14", "14", "13,14", "14(1.5)", "24(0.01),25(0.01)"
        };

        // по каким путям идут юниты в каждой волне
        THE_WAVES_PATH = new int [countWaves, CountPathLevel] {
            {0,1}, {0,1}, {0,1}, {1,1}, {0,1},
            {0,1}, {1,1}, {0,1}, {0,1}, {1,1},
            {0,1}, {0,1}, {1,1}, {0,1}, {0,1},
            {1,1}, {0,1}, {0,1}, {1,1}, {0,1},
            {0,1}, {1,1}, {0,1}, {0,1}, {1,1},
            {0,1}, {0,1}, {1,1}, {0,1}, {0,1}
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
