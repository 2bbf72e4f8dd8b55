using UnityEngine;

public class level1 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 54620;
    // стартовое здоровье
    private const int Health = 20;
    // начальная сумма для покупки в игре башен
    private const int StartCash = 9143;

    // достижения
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    // рейтинги
    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

    // какая это карта
    public const string MapName = "Level 1";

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
    private int [] iPoints0Path1 = new int [] {-50,99,180,128,402,151,625,165,849,170,1074,169};
    private int [] iPoints0Path2 = new int [] {-50,133,176,162,400,185,624,199,848,204,1074,203};
    private int [] iPoints0Path3 = new int [] {-50,167,172,196,397,219,622,233,848,238,1074,237};
    private int [] iPoints0Path4 = new int [] {-50,201,168,229,394,253,621,267,848,272,1074,271};
    private int [] iPoints1Path1 = new int [] {-50,385,76,386,190,319,292,187,425,166,533,293,573,463,665,566,792,547,892,407,1074,385};
    private int [] iPoints1Path2 = new int [] {-50,395,79,395,197,326,297,196,422,175,524,298,564,468,662,575,797,556,897,416,1074,395};
    private int [] iPoints1Path3 = new int [] {-50,405,81,405,203,334,303,204,418,185,516,302,556,472,658,585,803,564,903,424,1074,405};
    private int [] iPoints1Path4 = new int [] {-50,415,84,414,210,341,308,213,415,194,507,307,547,477,655,594,808,573,908,433,1074,415};


    void InitData ()
    {
        MONEY_UNIT_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1, 2, 2, 1.5f, 1.5f, 1.5f, 1.5f, 2.5f,
            2.5f, 2.5f, 2.5f, 3, 3, 3, 3, 2, 2, 2,
            2, 2, 2, 2, 2, 3.5f, 3.5f, 2, 2, 2
        };

        // коэффициенты здоровья юнитов
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1.1f, 1.5f, 1.5f, 1.8f, 1.8f, 2, 2, 2.2f,
            2.2f, 2.5f, 2.5f, 2.7f, 2.7f, 2.4f, 2.4f, 0.8f, 1.2f, 1.6f,
            1.6f, 1.6f, 3.5f, 4.5f, 5.5f, 1.6f, 1.6f, 5.5f, 2, 2
        };

        // уровень доступности каждой башни
        IsTowers = new int [MAX_COUNT_TOWERS] {4,4,4,4,4,4,4,4};

        // волны для каждого маршрута, 0 - воздушный
        arrayWaves = new LevelData.THE_WAVES [CountPathLevel];

        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT = 1.4f;
        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.2f;
        arrayWaves [0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [0].START_COUNT = 18;
        arrayWaves [0].START_INTERVAL = 24;
        arrayWaves [0].WAVES = new string [] {
            "18", "18", "18", "19", "18,19",
            "19", "19,20", "20(0.5)"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 1.3f;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [1].START_COUNT = 25;
        arrayWaves [1].START_INTERVAL = 16;
        arrayWaves [1].WAVES = new string [] {
            "1", "1,2", "2", "2,3", "3,4",
            "4", "4,5", "5", "5,6", "6",
            "6,7", "7", "7,8", "8", "8",
            "8,9", "9", "9", "9,10", "10",
            "10", "10,11", "11", "10,11", "11",
            "11,12", "12", "11,12", "12", "23(0.01)"
        };

        // по каким путям идут юниты в каждой волне
        THE_WAVES_PATH = new int [countWaves, CountPathLevel] {
            {0,1}, {0,1}, {0,1}, {1,1}, {0,1},
            {0,1}, {0,1}, {1,1}, {0,1}, {0,1},
            {1,1}, {0,1}, {0,1}, {1,1}, {0,1},
            {0,1}, {0,1}, {1,1}, {0,1}, {0,1},
            {1,1}, {0,1}, {0,1}, {1,1}, {0,1},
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
        levelData.shadowVector = new Vector2 (1,0);
    }
}
