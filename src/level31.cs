using UnityEngine;

public class level31 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 160000;
    // стартовое здоровье
    private const int Health = 20;
    // начальная сумма для покупки в игре башен
    private const int StartCash = 8993;

    // достижения
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    // рейтинги
    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

    // какая это карта
    public const string MapName = "Level 31";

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
    private int [] iPoints0Path1 = new int [] {352,810,409,626,458,459,498,290,527,118,549,-50};
    private int [] iPoints0Path2 = new int [] {384,810,441,637,491,468,531,297,560,123,583,-50};
    private int [] iPoints0Path3 = new int [] {416,810,473,647,524,477,564,304,594,128,617,-50};
    private int [] iPoints0Path4 = new int [] {448,810,506,658,557,486,598,310,628,134,651,-50};
    private int [] iPoints1Path1 = new int [] {-50,135,96,136,217,65,388,88,475,240,395,378,484,466,643,425,762,505,899,465,1074,485};
    private int [] iPoints1Path2 = new int [] {-50,145,99,145,219,75,383,96,465,240,385,379,481,475,641,435,761,515,900,475,1074,495};
    private int [] iPoints1Path3 = new int [] {-50,155,101,155,221,85,377,104,455,240,375,381,479,485,639,445,759,525,900,485,1074,505};
    private int [] iPoints1Path4 = new int [] {-50,165,104,164,223,95,372,112,445,240,365,382,476,494,637,455,758,535,901,495,1074,515};
    private int [] iPoints2Path1 = new int [] {-50,605,124,606,263,685,415,666,558,585,698,625,828,551,865,403,785,279,895,166,1074,185};
    private int [] iPoints2Path2 = new int [] {-50,615,121,615,261,695,418,675,559,595,699,635,836,557,875,401,795,280,898,175,1074,195};
    private int [] iPoints2Path3 = new int [] {-50,625,119,625,259,705,422,685,561,605,701,645,844,563,885,399,805,280,902,185,1074,205};
    private int [] iPoints2Path4 = new int [] {-50,635,116,634,257,715,425,694,562,615,702,655,852,569,895,397,815,281,905,194,1074,215};


    void InitData ()
    {
        MONEY_UNIT_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1, 1, 1, 1, 1, 1, 1, 1.6f,
            1.6f, 1.6f, 1.6f, 2.1f, 2.1f, 2.3f, 3, 1.5f, 1.5f, 1.5f,
            1.5f, 1.5f, 2, 2, 2, 2.3f, 3, 2, 2, 2
        };

        // коэффициенты здоровья юнитов
        DIFFICULTY_UNIT_HEALTH_COEFFICIENT = new float [MAX_COUNT_UNITS] {
            1, 1, 1, 3, 3, 3.1f, 3.1f, 3.3f, 3.3f, 4.7f,
            4.7f, 4.5f, 4.5f, 4.7f, 4.7f, 4.4f, 3.9f, 1, 1.5f, 2,
            1.9f, 8, 5, 5, 6, 4.4f, 3.9f, 8, 4.1f, 4
        };

        // уровень доступности каждой башни
        IsTowers = new int [MAX_COUNT_TOWERS] {4,4,4,4,4,4,4,4};

        // волны для каждого маршрута, 0 - воздушный
        arrayWaves = new LevelData.THE_WAVES [CountPathLevel];

        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT = 2;
        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves [0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [0].START_COUNT = 30;
        arrayWaves [0].START_INTERVAL = 20;
        arrayWaves [0].WAVES = new string [] {
            "18", "18", "19", "19", "20",
            "20,18,21", "19,21", "18(0.6),20", "19,21", "21,18(0.6),19,20",
            "21,20", "22(0.01),21"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 2;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [1].START_COUNT = 30;
        arrayWaves [1].START_INTERVAL = 15;
        arrayWaves [1].WAVES = new string [] {
            "1", "2", "2,3", "3,4", "4,5",
            "5,6", "6,7", "7,8", "8,9", "9,10",
            "10,11", "11,12", "12,13", "13,14", "14,15",
            "15,16", "16,17", "17,26", "26,27", "27,17",
            "26,27,26", "17,26,27", "27(1.5)", "23(0.01),28(0.01)"
        };

        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT = 2;
        arrayWaves [2].DIFFICULTY_COUNT_COEFFICIENT_POW = 3.1f;
        arrayWaves [2].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [2].START_COUNT = 30;
        arrayWaves [2].START_INTERVAL = 15;
        arrayWaves [2].WAVES = new string [] {
            "1,2", "2,3,2", "3,4,3", "4,5,4", "5,6,5",
            "6,7,6", "7,8,7", "8,9,8", "11,10", "13,12,11",
            "14,13,12", "15,14,13", "16,15,14", "17,16,15", "26,17,16",
            "27,26,17", "26,27,26", "17(0.5)", "26", "27(0.3)",
            "27,26", "24(0.01),29(0.01),30(0.01)"
        };

        // по каким путям идут юниты в каждой волне
        THE_WAVES_PATH = new int [countWaves, CountPathLevel] {
            {0,1,1}, {0,1,1}, {0,1,0}, {1,0,1}, {0,1,1},
            {1,1,1}, {0,1,0}, {1,1,1}, {0,0,1}, {1,1,0},
            {0,1,1}, {0,1,1}, {1,0,1}, {0,1,0}, {1,1,1},
            {0,1,1}, {1,1,0}, {0,0,1}, {1,1,1}, {0,1,1},
            {0,1,0}, {1,1,1}, {0,0,1}, {1,1,0}, {0,1,1},
            {1,1,1}, {0,0,1}, {1,1,0}, {0,1,1}, {0,1,1}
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
