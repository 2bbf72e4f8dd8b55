using UnityEngine;

public class level2 : MonoBehaviour {

    private const int MAX_COUNT_UNITS = 30;    // сколько будем заполнять таблицу с монетами за юнитов
    private const int MAX_COUNT_TOWERS = 8;    // сколько будем заполнять таблицу с башнями
    // сколько альтернативных путей у каждого направления
    private const int MAX_ALTERNATIVE_PATH = 4;

    public const int gameGlobalTimeMax = 56340;
    // стартовое здоровье
    private const int Health = 20;
    // начальная сумма для покупки в игре башен
    private const int StartCash = 9123;

    // достижения
    private const string Achievement_ID_EASY = "ACHIEVEMENT_ID_EASY_PLACEHOLDER";
    private const string Achievement_ID_MEDIUM = "ACHIEVEMENT_ID_MEDIUM_PLACEHOLDER";
    private const string Achievement_ID_HARD = "ACHIEVEMENT_ID_HARD_PLACEHOLDER";
    // рейтинги
    private const string Leaderboards_ID_EASY = "LEADERBOARD_ID_EASY_PLACEHOLDER";
    private const string Leaderboards_ID_MEDIUM = "LEADERBOARD_ID_MEDIUM_PLACEHOLDER";
    private const string Leaderboards_ID_HARD = "LEADERBOARD_ID_HARD_PLACEHOLDER";

    // какая это карта
    public const string MapName = "Level 2";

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
    private int [] iPoints0Path1 = new int [] {-50,550,167,516,393,489,620,473,848,467,1074,469};
    private int [] iPoints0Path2 = new int [] {-50,583,171,550,396,523,622,507,848,501,1074,503};
    private int [] iPoints0Path3 = new int [] {-50,617,176,583,399,556,623,541,848,535,1074,537};
    private int [] iPoints0Path4 = new int [] {-50,650,180,617,402,590,625,574,848,569,1074,571};
    private int [] iPoints1Path1 = new int [] {315,-50,315,62,274,206,195,332,231,460,381,525,553,487,693,367,860,315,962,345,1074,345};
    private int [] iPoints1Path2 = new int [] {305,-50,305,61,265,202,185,331,224,467,380,535,558,496,698,376,860,325,961,355,1074,355};
    private int [] iPoints1Path3 = new int [] {295,-50,295,59,255,198,175,329,216,473,380,545,562,504,702,384,860,335,959,365,1074,365};
    private int [] iPoints1Path4 = new int [] {285,-50,285,58,246,194,165,328,209,480,379,555,567,513,707,393,860,345,958,375,1074,375};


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
            "18", "18", "19", "18,19", "19",
            "20", "19,20", "20(0.5)"
        };

        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT = 1.35f;
        arrayWaves [1].DIFFICULTY_COUNT_COEFFICIENT_POW = 2.05f;
        arrayWaves [1].DIFFICULTY_INTERVAL_COEFFICIENT_POW = 2;
        arrayWaves [1].START_COUNT = 26;
        arrayWaves [1].START_INTERVAL = 16;
        arrayWaves [1].WAVES = new string [] {
            "1,2", "2", "2,3", "3", "3,4",
            "4", "4,5", "5,6", "6", "6,7",
            "7", "7,8", "8", "8", "8,9",
            "9", "9,10", "10", "10", "10,11",
            "11", "11", "10,11", "11,12", "12",
            "12", "11,12", "12,13", "12(1.5)", "23(0.01)"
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
        levelData.shadowVector = new Vector2 (-1,1);
    }
}
