using UnityEngine;

public class level3 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 58910;
    // стартовое здоровье
    private const int Health = 20;
    // начальная сумма для покупки в игре башен
    private const int StartCash = 9113;

    // достижения
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    // рейтинги
    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

    // какая это карта
    public const string MapName = "Level 3";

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
    private int [] iPoints0Path1 = new int [] {1074,171,850,175,626,184,403,200,180,223,-50,251};
    private int [] iPoints0Path2 = new int [] {1074,137,849,141,624,150,400,166,176,189,-50,217};
    private int [] iPoints0Path3 = new int [] {1074,103,848,107,622,116,397,132,172,155,-50,183};
    private int [] iPoints0Path4 = new int [] {1074,69,847,73,620,82,394,98,168,122,-50,149};
    private int [] iPoints1Path1 = new int [] {-50,605,87,605,221,548,315,417,285,277,372,137,546,116,652,251,763,385,889,320,945,197,945,-50};
    private int [] iPoints1Path2 = new int [] {-50,615,89,615,227,556,325,419,295,279,377,146,542,125,644,257,761,395,896,327,955,199,955,-50};
    private int [] iPoints1Path3 = new int [] {-50,625,91,625,233,564,335,421,305,281,383,154,538,135,636,263,759,405,904,333,965,201,965,-50};
    private int [] iPoints1Path4 = new int [] {-50,635,93,635,239,572,345,423,315,283,388,163,534,144,628,269,757,415,911,340,975,203,975,-50};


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

        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT = 1.5f;
        arrayWaves [0].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.3f;
        arrayWaves [0].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [0].START_COUNT = 20;
        arrayWaves [0].START_INTERVAL = 23;
        arrayWaves [0].WAVES = new string [] {
            "18", "18", "19", "19", "18,19",
            "20", "19,20", "20", "21(0.5)"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 1.4f;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.1f;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [1].START_COUNT = 28;
        arrayWaves [1].START_INTERVAL = 15;
        arrayWaves [1].WAVES = new string [] {
            "1,2", "2", "2,3", "3", "3,4",
            "4,5", "5", "5,6", "6", "6,7",
            "7,8", "8", "8", "8,9", "9",
            "9,10", "10", "10", "10,11", "11",
            "11", "11,12", "12", "12", "11,12",
            "12,13", "13", "12,13", "13(1.5)", "23(0.01),24(0.01)"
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
        levelData.shadowVector = new Vector2 (1,-1);
    }
}
