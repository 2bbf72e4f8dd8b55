using UnityEngine;

public class level13 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 74560;
    // стартовое здоровье
    private const int Health = 20;
    // начальная сумма для покупки в игре башен
    private const int StartCash = 9053;

    // достижения
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    // рейтинги
    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

    // какая это карта
    public const string MapName = "Level 13";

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
    private int [] iPoints0Path1 = new int [] {-50,451,160,393,384,342,612,301,840,272,1074,249};
    private int [] iPoints0Path2 = new int [] {-50,484,168,426,391,375,617,335,844,306,1074,283};
    private int [] iPoints0Path3 = new int [] {-50,516,176,459,398,409,622,369,848,340,1074,317};
    private int [] iPoints0Path4 = new int [] {-50,549,184,492,405,442,627,402,852,373,1074,351};
    private int [] iPoints1Path1 = new int [] {-50,135,117,135,259,85,428,117,535,257,495,398,569,508,719,545,863,485,968,587,1074,626};
    private int [] iPoints1Path2 = new int [] {-50,145,119,145,260,95,423,126,525,259,485,399,563,516,720,555,861,495,963,596,1074,635};
    private int [] iPoints1Path3 = new int [] {-50,155,121,155,260,105,417,134,515,261,475,401,557,524,720,565,859,505,957,604,1074,645};
    private int [] iPoints1Path4 = new int [] {-50,165,123,165,261,115,412,143,505,263,465,402,551,532,721,575,857,515,952,613,1074,654};
    private int [] iPoints2Path1 = new int [] {235,810,236,706,137,607,105,456,209,330,306,245,286,114,417,35,595,66,688,-50};
    private int [] iPoints2Path2 = new int [] {245,810,245,702,146,602,115,459,216,337,315,248,295,118,419,45,598,75,696,-50};
    private int [] iPoints2Path3 = new int [] {255,810,255,698,154,598,125,461,224,343,325,252,305,122,421,55,602,85,704,-50};
    private int [] iPoints2Path4 = new int [] {265,810,264,694,163,593,135,464,231,350,334,255,314,126,423,65,605,94,712,-50};


    void InitData ()
    {
        MONEY_UNIT_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1, 2.5f, 2.5f, 2, 2, 2, 2, 2.6f,
            2.6f, 2.6f, 2.6f, 2.8f, 2.8f, 2.8f, 3.1f, 1.8f, 1.8f, 1.8f,
            1.8f, 1.8f, 2, 2, 2, 3.3f, 3.3f, 2, 2, 2
        };

        // коэффициенты здоровья юнитов
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1.1f, 1.1f, 2, 2, 2.3f, 2.3f, 2.6f, 2.6f, 2.7f,
            2.7f, 3.1f, 3.1f, 3.2f, 3.2f, 3, 3, 1, 1.5f, 2,
            1.9f, 2.9f, 5.2f, 5.2f, 6.2f, 2.6f, 2.6f, 7, 2.7f, 2.6f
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
            "18", "18", "19", "19", "20",
            "20", "21", "18(0.3),21(0.3)", "21(0.01),22(0.01)"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [1].START_COUNT = 30;
        arrayWaves [1].START_INTERVAL = 14;
        arrayWaves [1].WAVES = new string [] {
            "1,2,3", "2,4", "4,5", "5", "6,4",
            "6,5", "7,8", "8,9", "9,10", "10",
            "10,11", "11", "11,12", "12", "13",
            "12,13", "14", "14,13", "15", "15(0.5),14",
            "16", "16,17", "17(1),26(1)", "29(0.01),30(0.01),29(0.01)"
        };

        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
        arrayWaves [2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [2].START_COUNT = 30;
        arrayWaves [2].START_INTERVAL = 12;
        arrayWaves [2].WAVES = new string [] {
            "4", "4,5", "5,6", "6,7", "7,8",
            "8", "9,10", "10", "10,11", "11,12",
            "12", "12,13", "13", "13,14", "14",
            "15,14", "15", "15,16", "16", "16,17",
            "17(1),26(0.5)", "24(0.01),29(0.01)"
        };

        // по каким путям идут юниты в каждой волне
        THE_WAVES_PATH = new int [countWaves, CountPathLevel] {
            {0,1,1}, {0,1,1}, {0,1,0}, {1,0,1}, {0,1,1},
            {0,1,1}, {1,1,0}, {0,1,1}, {0,0,1}, {1,1,0},
            {0,1,1}, {0,1,1}, {1,0,1}, {0,1,0}, {0,1,1},
            {1,1,1}, {0,1,0}, {0,0,1}, {1,1,1}, {0,1,1},
            {0,1,0}, {1,1,1}, {0,0,1}, {0,1,0}, {1,1,1},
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
        levelData.shadowVector = new Vector2 (1,0);
    }
}
