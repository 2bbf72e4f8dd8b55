using UnityEngine;

public class level14 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 77210;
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
    public const string MapName = "Level 14";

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
    private int [] iPoints0Path1 = new int [] {1074,650,841,599,619,555,396,519,172,492,-50,471};
    private int [] iPoints0Path2 = new int [] {1074,617,848,566,625,521,401,485,175,458,-50,437};
    private int [] iPoints0Path3 = new int [] {1074,583,855,533,631,488,406,452,179,425,-50,403};
    private int [] iPoints0Path4 = new int [] {1074,550,862,500,637,454,410,418,183,391,-50,369};
    private int [] iPoints1Path1 = new int [] {-50,385,74,386,166,295,146,154,277,65,450,109,511,249,639,305,771,228,875,126,1074,135};
    private int [] iPoints1Path2 = new int [] {-50,395,78,395,175,298,155,158,279,75,443,116,504,256,640,315,777,236,878,135,1074,145};
    private int [] iPoints1Path3 = new int [] {-50,405,82,405,185,302,165,162,281,85,437,124,496,264,640,325,783,244,882,145,1074,155};
    private int [] iPoints1Path4 = new int [] {-50,415,86,414,194,305,174,166,283,95,430,131,489,271,641,335,789,252,885,154,1074,165};
    private int [] iPoints2Path1 = new int [] {-50,685,96,686,215,606,385,586,487,687,636,706,752,607,903,545,989,638,1074,687};
    private int [] iPoints2Path2 = new int [] {-50,695,99,695,218,615,382,595,482,696,639,715,757,616,901,555,983,646,1074,696};
    private int [] iPoints2Path3 = new int [] {-50,705,101,705,222,625,378,605,478,704,641,725,763,624,899,565,977,654,1074,704};
    private int [] iPoints2Path4 = new int [] {-50,715,104,714,225,634,375,614,473,713,644,734,768,633,897,575,971,662,1074,713};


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
        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.5f;
        arrayWaves [0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [0].START_COUNT = 18;
        arrayWaves [0].START_INTERVAL = 22;
        arrayWaves [0].WAVES = new string [] {
            "18", "19", "18,19", "19(2)", "20",
            "19,20", "21(2)", "18(1),21(0.5)", "21,22(0.01)"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 1.8f;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.8f;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [1].START_COUNT = 25;
        arrayWaves [1].START_INTERVAL = 18;
        arrayWaves [1].WAVES = new string [] {
            "1,2(2)", "2,3", "4,3,5", "5,6(1)", "4,7,8",
            "6", "5,9,10", "8", "10,11", "12",
            "11,12", "13", "12,13(1)", "14", "13,14(1)",
            "15", "14,15", "15,16(1)", "16", "16,17",
            "17", "26(0.5),17", "28(0.01),29(0.01)"
        };

        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT = 1.8f;
        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.8f;
        arrayWaves [2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [2].START_COUNT = 25;
        arrayWaves [2].START_INTERVAL = 15;
        arrayWaves [2].WAVES = new string [] {
            "4(2),2(1)", "5", "6", "7", "6(1.5)",
            "8", "7,8", "9", "10", "11,12(1)",
            "12", "12,13(1)", "14", "13,14(1)", "15",
            "15,16(1)", "16", "16,17(1)", "17", "17,26",
            "24(0.01),29(0.01),30(0.01)"
        };

        // по каким путям идут юниты в каждой волне
        THE_WAVES_PATH = new int [countWaves, CountPathLevel] {
            {0,1,1}, {0,1,1}, {0,1,0}, {1,0,1}, {0,1,1},
            {0,1,0}, {1,1,1}, {0,0,1}, {0,1,0}, {1,1,1},
            {0,1,1}, {0,0,1}, {1,1,0}, {0,1,1}, {0,1,0},
            {1,0,1}, {0,1,1}, {0,1,0}, {1,1,1}, {0,0,1},
            {0,1,1}, {1,1,0}, {0,1,1}, {0,0,1}, {1,1,0},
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
        levelData.shadowVector = new Vector2 (-1,1);
    }
}
