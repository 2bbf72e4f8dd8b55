using UnityEngine;

public class level9 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 71020;
    // стартовое здоровье
    private const int Health = 20;
    // начальная сумма для покупки в игре башен
    private const int StartCash = 9063;

    // достижения
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    // рейтинги
    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

    // какая это карта
    public const string MapName = "Level 9";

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
    private int [] iPoints0Path1 = new int [] {1074,96,862,212,632,334,410,467,193,610,-50,762};
    private int [] iPoints0Path2 = new int [] {1074,65,846,181,616,304,392,438,174,582,-50,734};
    private int [] iPoints0Path3 = new int [] {1074,35,831,151,599,275,374,409,155,554,-50,706};
    private int [] iPoints0Path4 = new int [] {1074,4,815,121,582,245,355,380,135,526,-50,678};
    private int [] iPoints1Path1 = new int [] {-50,185,85,186,196,105,349,128,410,269,539,315,699,245,849,288,928,408,1074,435};
    private int [] iPoints1Path2 = new int [] {-50,195,88,195,199,115,343,136,403,276,540,325,700,255,843,296,923,416,1074,445};
    private int [] iPoints1Path3 = new int [] {-50,205,92,205,201,125,337,144,397,284,540,335,700,265,837,304,917,424,1074,455};
    private int [] iPoints1Path4 = new int [] {-50,215,95,214,204,135,331,152,390,291,541,345,701,275,831,312,912,432,1074,465};
    private int [] iPoints2Path1 = new int [] {365,810,366,705,292,612,150,571,107,433,241,385,428,467,564,585,762,545,904,626,1074,635};
    private int [] iPoints2Path2 = new int [] {375,810,375,702,297,604,157,564,116,438,240,395,423,476,561,595,761,555,901,635,1074,645};
    private int [] iPoints2Path3 = new int [] {385,810,385,698,303,596,163,556,124,442,240,405,417,484,559,605,759,565,899,645,1074,655};
    private int [] iPoints2Path4 = new int [] {395,810,394,695,308,588,170,549,133,447,239,415,412,493,556,615,758,575,896,654,1074,665};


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
        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.4f;
        arrayWaves [0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [0].START_COUNT = 20;
        arrayWaves [0].START_INTERVAL = 23;
        arrayWaves [0].WAVES = new string [] {
            "18", "18", "19", "18,19", "20",
            "19,20", "21", "20,21", "21(1.5)", "21,22(0.01)"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.4f;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [1].START_COUNT = 33;
        arrayWaves [1].START_INTERVAL = 14;
        arrayWaves [1].WAVES = new string [] {
            "1,2,3", "3,4", "4,5", "5", "5,6",
            "6,7", "7", "7,8", "8,9", "9",
            "9,10", "10", "10,11", "11", "11,12",
            "12", "12,13", "13", "13,14", "14",
            "14,15", "15", "15,16", "16", "29(0.01),30(0.01)"
        };

        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.4f;
        arrayWaves [2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [2].START_COUNT = 30;
        arrayWaves [2].START_INTERVAL = 12;
        arrayWaves [2].WAVES = new string [] {
            "2,4", "4,5", "5,6", "6", "7",
            "7,8", "8", "9", "9,10", "10",
            "11", "11,12", "12", "13", "12,13",
            "14", "13,14", "15", "14,15", "16",
            "15,16", "24(0.01),29(0.01)"
        };

        // по каким путям идут юниты в каждой волне
        THE_WAVES_PATH = new int [countWaves, CountPathLevel] {
            {0,1,1}, {0,1,1}, {0,1,0}, {1,0,1}, {0,1,1},
            {0,1,1}, {1,1,0}, {0,1,1}, {1,1,1}, {0,0,1},
            {0,1,0}, {1,1,1}, {0,1,1}, {0,1,0}, {1,1,1},
            {0,0,1}, {1,1,0}, {0,1,1}, {0,1,1}, {1,1,0},
            {0,0,1}, {0,1,1}, {1,1,1}, {0,1,0}, {1,1,1},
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
        levelData.shadowVector = new Vector2 (1,-1);
    }
}
