using UnityEngine;

public class level6 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 64130;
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
    public const string MapName = "Level 6";

    // сколько всего пар направлений пути юнитов
    public const int CountPathLevel = 2;

    // сколько всего волн можно пройти
    public const int countWaves = 30;
    // сколько предположительно может содержать одновременно префабов в сцене
    private const int mountNumberPrefab = 1;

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
    private int [] iPoints0Path1 = new int [] {1074,700,832,643,603,582,376,511,153,432,-50,348};
    private int [] iPoints0Path2 = new int [] {1074,667,841,610,613,549,387,479,165,400,-50,316};
    private int [] iPoints0Path3 = new int [] {1074,633,849,578,622,516,398,447,176,368,-50,284};
    private int [] iPoints0Path4 = new int [] {1074,600,858,545,632,484,409,414,188,336,-50,252};
    private int [] iPoints1Path1 = new int [] {1074,215,936,214,817,135,669,152,615,278,715,418,650,571,477,615,337,495,208,533,106,634,-50,635};
    private int [] iPoints1Path2 = new int [] {1074,205,939,205,819,125,663,144,605,279,705,419,643,564,479,605,339,485,203,524,102,625,-50,625};
    private int [] iPoints1Path3 = new int [] {1074,195,941,195,821,115,657,136,595,281,695,421,637,556,481,595,341,475,197,516,98,615,-50,615};
    private int [] iPoints1Path4 = new int [] {1074,185,944,186,823,105,651,128,585,282,685,422,630,549,483,585,343,465,192,507,94,606,-50,605};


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
            "18", "18,19", "19", "19,20", "20",
            "20,21", "21", "19,21", "21,22(0.01)"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 1.45f;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.25f;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [1].START_COUNT = 32;
        arrayWaves [1].START_INTERVAL = 14;
        arrayWaves [1].WAVES = new string [] {
            "1,2", "2,3", "3", "3,4", "4",
            "4,5", "5,6", "6,7", "7", "7,8",
            "8,9", "9", "9,10", "10", "10,11",
            "11", "11", "11,12", "12", "12",
            "12,13", "13", "13", "13,14", "14",
            "14", "13,14", "14,15", "15(0.5),14", "24(0.01),25(0.01),24(0.01)"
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
        levelData.shadowVector = new Vector2 (-1,0.15f);
    }
}
