using UnityEngine;

public class level8 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 68350;
    // стартовое здоровье
    private const int Health = 20;
    // начальная сумма для покупки в игре башен
    private const int StartCash = 9073;

    // достижения
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    // рейтинги
    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

    // какая это карта
    public const string MapName = "Level 8";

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
    private int [] iPoints0Path1 = new int [] {551,-50,572,116,587,291,592,466,585,641,571,810};
    private int [] iPoints0Path2 = new int [] {517,-50,539,120,553,292,558,465,551,639,537,810};
    private int [] iPoints0Path3 = new int [] {483,-50,505,123,520,294,524,465,517,637,503,810};
    private int [] iPoints0Path4 = new int [] {449,-50,471,127,486,296,490,465,483,635,469,810};
    private int [] iPoints1Path1 = new int [] {-50,285,95,286,216,186,369,208,435,361,349,492,211,530,193,633,313,692,315,810};
    private int [] iPoints1Path2 = new int [] {-50,295,98,295,219,195,363,216,425,360,343,484,204,523,184,638,304,697,305,810};
    private int [] iPoints1Path3 = new int [] {-50,305,102,305,221,205,357,224,415,360,337,476,196,517,176,642,296,703,295,810};
    private int [] iPoints1Path4 = new int [] {-50,315,105,314,224,214,351,232,405,359,331,468,189,510,167,647,287,708,285,810};
    private int [] iPoints2Path1 = new int [] {1074,315,925,314,816,214,689,232,635,359,709,468,851,510,873,647,743,708,745,810};
    private int [] iPoints2Path2 = new int [] {1074,305,928,305,819,205,683,224,625,360,703,476,844,517,864,642,734,703,735,810};
    private int [] iPoints2Path3 = new int [] {1074,295,932,295,821,195,677,216,615,360,697,484,836,523,856,638,726,697,725,810};
    private int [] iPoints2Path4 = new int [] {1074,285,935,286,824,186,671,208,605,361,691,492,829,530,847,633,717,692,715,810};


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
            "18", "19", "18,19", "19,20", "20",
            "21", "20,21", "21(1.5)", "21,22(0.01)"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.35f;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [1].START_COUNT = 32;
        arrayWaves [1].START_INTERVAL = 14;
        arrayWaves [1].WAVES = new string [] {
            "1,2,3", "3,4", "4", "4,5", "5,6",
            "6", "6,7", "7", "7,8", "8",
            "8,9", "9", "9,10", "10", "10,11",
            "11", "11,12", "12", "12,13", "13",
            "13,14", "14", "14,15", "14,15", "28(0.01),24(0.01)"
        };

        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.35f;
        arrayWaves [2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [2].START_COUNT = 30;
        arrayWaves [2].START_INTERVAL = 12;
        arrayWaves [2].WAVES = new string [] {
            "2,3", "4", "5", "6", "5,6,7",
            "7", "8", "7,8,9", "9", "10",
            "10,11", "11", "12", "11,12", "13",
            "12,13", "14", "13,14", "15", "14,15",
            "23(0.01),24(0.01),25(0.01)"
        };

        // по каким путям идут юниты в каждой волне
        THE_WAVES_PATH = new int [countWaves, CountPathLevel] {
            {0,1,1}, {0,1,1}, {0,1,0}, {1,0,1}, {0,1,1},
            {0,1,0}, {1,1,1}, {0,1,1}, {0,1,0}, {1,0,1},
            {0,1,1}, {0,1,0}, {1,1,1}, {0,1,1}, {0,1,0},
            {1,0,1}, {0,1,1}, {0,1,1}, {1,1,0}, {0,1,1},
            {0,0,1}, {1,1,0}, {0,1,1}, {0,1,1}, {1,1,0},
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
