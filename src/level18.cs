using UnityEngine;

public class level18 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 104350;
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
    public const string MapName = "Level 18";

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
    private int [] iPoints0Path1 = new int [] {-50,199,177,203,404,212,630,228,856,252,1074,279};
    private int [] iPoints0Path2 = new int [] {-50,233,176,237,402,246,627,262,852,285,1074,313};
    private int [] iPoints0Path3 = new int [] {-50,267,175,271,400,280,624,296,848,319,1074,347};
    private int [] iPoints0Path4 = new int [] {-50,301,174,305,398,314,621,330,844,353,1074,381};
    private int [] iPoints1Path1 = new int [] {-50,545,96,546,229,470,290,329,443,285,567,387,696,426,787,312,848,171,955,86,1074,85};
    private int [] iPoints1Path2 = new int [] {-50,555,99,555,236,477,297,336,441,295,562,396,699,435,796,317,856,177,958,95,1074,95};
    private int [] iPoints1Path3 = new int [] {-50,565,101,565,244,483,303,344,439,305,558,404,701,445,804,323,864,183,962,105,1074,105};
    private int [] iPoints1Path4 = new int [] {-50,575,104,574,251,490,310,351,437,315,553,413,704,454,813,328,872,189,965,114,1074,115};
    private int [] iPoints2Path1 = new int [] {605,810,606,694,705,600,636,534,486,574,366,654,195,694,105,563,145,401,90,251,-50,214};
    private int [] iPoints2Path2 = new int [] {615,810,615,698,715,600,639,525,482,565,362,645,198,685,115,561,155,400,97,244,-50,205};
    private int [] iPoints2Path3 = new int [] {625,810,625,702,725,600,641,515,478,555,358,635,202,675,125,559,165,400,103,236,-50,195};
    private int [] iPoints2Path4 = new int [] {635,810,634,706,735,600,644,506,474,546,354,626,205,666,135,557,175,399,110,229,-50,186};


    void InitData ()
    {
        MONEY_UNIT_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1, 2, 2, 2.3f, 2.3f, 2.4f, 2.4f, 2.8f,
            2.8f, 2.8f, 2.8f, 2.8f, 2.8f, 2.8f, 3.3f, 1.5f, 1.5f, 1.5f,
            1.5f, 1.5f, 2, 2, 2, 3.3f, 3.3f, 2, 2, 2
        };

        // коэффициенты здоровья юнитов
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1, 2.1f, 2.1f, 2.5f, 2.5f, 2.8f, 2.8f, 3.4f,
            3.4f, 3.5f, 3.5f, 3.6f, 3.6f, 3.4f, 3.4f, 1, 1.5f, 2,
            1.9f, 4, 5.6f, 6.6f, 7.1f, 3.4f, 3.4f, 7.7f, 3.8f, 3.8f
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
            "18", "19(2)", "18,19", "20,18", "19(1),18",
            "21(2)", "18,21", "20(2)", "21(1.4),22(0.01)"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.65f;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.1f;
        arrayWaves [1].START_COUNT = 30;
        arrayWaves [1].START_INTERVAL = 12;
        arrayWaves [1].WAVES = new string [] {
            "1(1),2(1),3(1)", "4", "4(1),5(1)", "5,6(1)", "6(1),7(1)",
            "7,8", "6", "8,9,10(1)", "9,10", "10,11",
            "11,12(1.5)", "12", "12,13(1)", "13(1),14(1)", "14",
            "14,15", "15,16(1)", "16,17(1)", "17(1),26", "26,27",
            "27(1),26(1)", "23(0.01),24(0.01),25(0.01)"
        };

        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT = 1.6f;
        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.65f;
        arrayWaves [2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2.1f;
        arrayWaves [2].START_COUNT = 30;
        arrayWaves [2].START_INTERVAL = 10;
        arrayWaves [2].WAVES = new string [] {
            "2,3,4", "4,3,4", "5,6(2)", "6,7", "7,8",
            "8(1),9(2)", "10", "10,11", "12,11(1.5)", "11,12",
            "13(2),12", "13,14(1)", "14(1),15(1)", "15,16(1)", "16(1.5)",
            "16,17(1)", "17", "26(2)", "17(1),26", "27(1.5)",
            "25(0.01),28(0.01)"
        };

        // по каким путям идут юниты в каждой волне
        THE_WAVES_PATH = new int [countWaves, CountPathLevel] {
            {0,1,1}, {0,1,1}, {0,0,1}, {1,1,0}, {0,1,1},
            {0,1,0}, {1,0,1}, {0,1,1}, {0,1,0}, {1,0,1},
            {0,1,1}, {0,1,0}, {1,1,1}, {0,0,1}, {0,1,1},
            {1,1,0}, {0,0,1}, {0,1,1}, {1,1,0}, {0,1,1},
            {0,0,1}, {1,1,0}, {0,1,1}, {0,0,1}, {1,1,0},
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
        levelData.shadowVector = new Vector2 (1,-1);
    }
}
