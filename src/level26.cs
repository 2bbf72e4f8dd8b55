using UnityEngine;

public class level26 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 117900;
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
    public const string MapName = "Level 26";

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
    private int [] iPoints0Path1 = new int [] {-50,601,160,543,384,492,612,451,840,422,1074,399};
    private int [] iPoints0Path2 = new int [] {-50,634,168,576,391,525,617,485,844,456,1074,433};
    private int [] iPoints0Path3 = new int [] {-50,666,176,609,398,559,622,519,848,490,1074,467};
    private int [] iPoints0Path4 = new int [] {-50,699,184,642,405,592,627,552,852,523,1074,501};
    private int [] iPoints1Path1 = new int [] {-50,285,74,286,171,188,300,125,432,190,471,329,598,365,710,289,816,166,946,206,1074,287};
    private int [] iPoints1Path2 = new int [] {-50,295,78,295,177,196,300,135,424,197,464,336,599,375,717,296,819,175,942,215,1074,296};
    private int [] iPoints1Path3 = new int [] {-50,305,82,305,183,204,300,145,416,203,456,344,601,385,723,304,821,185,938,225,1074,304};
    private int [] iPoints1Path4 = new int [] {-50,315,86,314,189,212,300,155,408,210,449,351,602,395,730,311,824,194,934,234,1074,313};
    private int [] iPoints2Path1 = new int [] {1074,735,936,734,814,654,661,615,521,675,352,633,252,512,130,471,65,341,106,206,-50,134};
    private int [] iPoints2Path2 = new int [] {1074,725,939,725,818,645,660,605,520,665,357,624,257,504,137,464,75,340,115,202,-50,125};
    private int [] iPoints2Path3 = new int [] {1074,715,941,715,822,635,660,595,520,655,363,616,263,496,143,456,85,340,125,198,-50,115};
    private int [] iPoints2Path4 = new int [] {1074,705,944,706,826,626,659,585,519,645,368,607,268,488,150,449,95,339,134,194,-50,106};


    void InitData ()
    {
        MONEY_UNIT_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1, 2, 2, 1.8f, 1.8f, 1.8f, 1.8f, 2.2f,
            2.2f, 2.2f, 2.2f, 2.4f, 2.5f, 3, 3.5f, 1.5f, 1.5f, 1.5f,
            1.5f, 1.5f, 2, 2, 2, 3, 3.5f, 2, 2, 2
        };

        // коэффициенты здоровья юнитов
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1, 2.4f, 2.4f, 2.5f, 2.7f, 2.9f, 2.9f, 4,
            4, 3.7f, 3.7f, 3.8f, 3.8f, 3.8f, 3.6f, 1, 1.5f, 2,
            1.9f, 6, 5.6f, 5.6f, 6.6f, 3.8f, 3.6f, 7.8f, 4.4f, 4.1f
        };

        // уровень доступности каждой башни
        IsTowers = new int [MAX_COUNT_TOWERS] {4,4,4,4,4,4,4,4};

        // волны для каждого маршрута, 0 - воздушный
        arrayWaves = new LevelData.THE_WAVES [CountPathLevel];

        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.6f;
        arrayWaves [0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [0].START_COUNT = 20;
        arrayWaves [0].START_INTERVAL = 23;
        arrayWaves [0].WAVES = new string [] {
            "18", "18,19", "19(2)", "20(1.5),18(1)", "19(1),18(1)",
            "21(2)", "18(1),20(1)", "18(0.8),21(1)", "21(2),20(1)", "21,22(0.01)"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.7f;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.2f;
        arrayWaves [1].START_COUNT = 35;
        arrayWaves [1].START_INTERVAL = 12;
        arrayWaves [1].WAVES = new string [] {
            "1(1),2(1),3(1.5)", "4(2)", "4,5", "5,6,10(1)", "6,7",
            "7,8", "8,9", "9,10", "10,11", "11,12(1.5)",
            "12", "12,13(1)", "13,14", "14", "14,15",
            "15,16(1)", "16", "16,17", "17(1),16(1)", "17,26",
            "26,27", "27(1),26(1)", "29(0.01),30(0.01)"
        };

        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.7f;
        arrayWaves [2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.2f;
        arrayWaves [2].START_COUNT = 30;
        arrayWaves [2].START_INTERVAL = 10;
        arrayWaves [2].WAVES = new string [] {
            "2,3,4", "4(1),5", "5,6", "6,7,10(1)", "8(1),9(2)",
            "9,10", "10,11", "11", "12,11(1.5)", "12,13",
            "13(2),12", "14(1),15(1)", "15", "15,16(1)", "16(1.5)",
            "16,17(1)", "17", "26(2)", "17(1),26", "27(1.5)",
            "26,27", "23(0.01),24(0.01),25(0.01)"
        };

        // по каким путям идут юниты в каждой волне
        THE_WAVES_PATH = new int [countWaves, CountPathLevel] {
            {0,1,1}, {0,1,1}, {0,1,0}, {1,0,1}, {0,1,1},
            {0,1,0}, {1,1,1}, {0,0,1}, {1,1,1}, {0,1,0},
            {0,1,1}, {1,0,1}, {0,1,1}, {0,1,0}, {1,1,1},
            {0,0,1}, {1,1,0}, {0,1,1}, {0,1,1}, {1,0,1},
            {0,1,0}, {0,1,1}, {1,1,1}, {0,0,1}, {1,1,0},
            {0,1,1}, {0,1,0}, {1,0,1}, {0,1,1}, {0,1,1}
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
        levelData.shadowVector = new Vector2 (-1,-0.15f);
    }
}
