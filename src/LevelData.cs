/*
 * Holds one level's enemy stats, spline paths and wave schedule, and turns compact level
 * definitions into the arrays the game reads at run time. InitUnitEnemyData must run first: it
 * fills a fixed 30-slot table of unit stats that InitPathPoints reads, and it fetches the
 * gameEngine that LoadLevel reads. LoadLevel then hands this object to the attached levelN
 * component, which fills the public fields. fillPath converts integer control points into
 * Catmull-Rom vertex arrays in PathMap. InitPathPoints expands each wave string into flat type,
 * count and interval arrays, scaled by wave number, unit health and unit speed.
 */
using UnityEngine;
using System.Globalization;


public class LevelData : MonoBehaviour
{
    /// <summary>
    /// Number of alternative routes per road. fillPath fills exactly this many PathMap columns, so
    /// PathMap needs at least four columns.
    /// </summary>
    private const int MAX_ALTERNATIVE_PATH = 4;
    /// <summary>
    /// Size of every per-unit table (unitEnemyData, UNIT_SPEED, UNIT_HEALTH, COEFF,
    /// MONEY_UNIT_COEFFICIENT). TypeUnits values cast to int, and wave type numbers minus one, must
    /// stay below it.
    /// </summary>
    private const int MAX_COUNT_UNITS = 30;
    private const int MAX_NUMBER_UNITS = 30;
    /// <summary>
    /// Column count of the per-wave scratch tables. InitPathPoints writes one column per
    /// comma-separated entry of a wave string, so a wave may list at most 30 entries.
    /// </summary>
    private const int MAX_COUNT_UNIT_TYPE_IN_WAVE = 30;
	/// <summary>
	/// Upper bound applied to every computed spawn interval after rounding.
	/// </summary>
	private const int MAX_INTERVAL_UNITS_IN_WAVE = 45;
	/// <summary>
	/// Reference speed. InitPathPoints divides each unit speed by this, so a unit at 1.7 has ratio
	/// 1 and one at 3.4 has ratio 2. Ratio 2 doubles its interval and, when no relation coefficient
	/// is given, halves its count.
	/// </summary>
	private const float MIN_SPEED = 1.7f;
	/// <summary>
	/// Health that counts as weight 1 in COEFF; a unit with HEALTH 400 gets COEFF 4.
	/// </summary>
	private const int BASE_HEALTH = 100;

	/// <summary>
	/// Vertices generated per gap between two control points. A path of n points becomes (n - 1) *
	/// 50 + 1 vertices.
	/// </summary>
	private const int segmentsCount = 50;


    /// <summary>
    /// Set by InitUnitEnemyData. LoadLevel reads its dataManager, so that call must come first.
    /// </summary>
    public gameEngine gEngine;
    public UNIT_ENEMY_DATA[] unitEnemyData;
	

    /// <summary>
    /// Indexed [road, alternative]. Each entry holds the sampled vertices fillPath writes, so the
    /// array must be allocated before fillPath, with a column for each of the four alternatives.
    /// </summary>
    public PATH_POINTS[,] PathMap;


    public int gameGlobalTimeMax = 0;
    public int StartCash;
    public int Health;
	
	
	//Google Play Achievements --->
	
	[HideInInspector]
	public	string Achievement_ID_EASY;
	[HideInInspector]
	public	string Achievement_ID_MEDIUM;
	[HideInInspector]
	public	string Achievement_ID_HARD;
	
	
	[HideInInspector]
	public	string Leaderboards_ID_EASY;
	[HideInInspector]
	public	string Leaderboards_ID_MEDIUM;
	[HideInInspector]
	public	string Leaderboards_ID_HARD;
	
	
	//< ----- Google Play Achievements 


	public string MapName;

	public Vector2 shadowVector;


	/// <summary>
	/// Number of path columns SetTheWavesPath copies per wave; it must be set before that call.
	/// </summary>
	public int CountPathLevel=0;



	// Структуры
	
	public struct UNIT_ENEMY_DATA
	{
		/// <summary>
		/// Also sets the unit's weight in InitPathPoints as HEALTH / BASE_HEALTH. Slots not
		/// assigned in InitUnitEnemyData keep zero in this and every other field.
		/// </summary>
		public float HEALTH;
		public int HEALTH_DAMAGE;
		public int MONEY;
		public string UnitName;
		/// <summary>
		/// Movement speed. Its ratio to MIN_SPEED divides the unit's count and multiplies its
		/// interval in InitPathPoints.
		/// </summary>
		public float VELOSITY;
		public bool isAir;
		public float width;
		public float height;
		public string imageName;	// file name
		public bool isAnimated;		// is an DT_Animation.xml file exists
	};
	
	[HideInInspector]
	public byte[] bytesGrid;


    public struct PATH_POINTS
	{
		/// <summary>
		/// Sampled vertices produced by genCatmullRomSplines, not the raw control points.
		/// </summary>
		public Vector2[] PointsPath;   

	};
	
	/// <summary>
	/// Wave program for one group of waves. The coefficients, start values and WAVES are inputs.
	/// InitPathPoints writes UnitType, UnitInterval and UnitCount and resets both counters to 0.
	/// </summary>
	public struct THE_WAVES
	{
		public float DIFFICULTY_COUNT_COEFFICIENT;
		public float DIFFICULTY_COUNT_COEFFICIENT_POW;
		public float DIFFICULTY_INTERVAL_COEFFICIENT_POW;
		public int START_COUNT;
		public int START_INTERVAL;
		/// <summary>
		/// One string per wave: comma-separated unit type numbers, each optionally followed by a
		/// relation coefficient in parentheses, such as 3(0.3).
		/// </summary>
		public string[] WAVES;
		/// <summary>
		/// Flat list covering every wave of the group. Each wave's entries are followed by -1, so
		/// UnitType, UnitInterval and UnitCount line up index by index and -1 marks wave
		/// boundaries.
		/// </summary>
		public int[] UnitType;
		public int[] UnitInterval;
		public int[] UnitCount;
		public int currentIndex;
		public int gameTimeCounter;

	};


	/// <summary>
	/// Snapshots of unitEnemyData taken at the start of InitPathPoints, indexed by unit type number
	/// minus one.
	/// </summary>
	float[] UNIT_SPEED;
	float[] UNIT_HEALTH;
	/// <summary>
	/// Each unit's HEALTH divided by BASE_HEALTH. It divides counts and multiplies intervals, so
	/// heavier units come fewer and further apart.
	/// </summary>
	float[] COEFF;

	public float[] DIFFICULTY_UNIT_HEALTH_COEFFICIENT;

    public float[] MONEY_UNIT_COEFFICIENT;

	public int[] IsTowers;

	/// <summary>
	/// Table [wave, path] filled by SetTheWavesPath.
	/// </summary>
	int[,] THE_WAVES_PATH;
    /// <summary>
    /// Copies the top-left countWaves by CountPathLevel block of the argument into a new array, so
    /// later writes to the caller's array do not reach it. Both counts must be set first, and the
    /// argument must be at least that large in each dimension.
    /// </summary>
    public void SetTheWavesPath(int [,]  theWavesPath) {

		THE_WAVES_PATH = new int[countWaves,CountPathLevel];

		for(int i=0; i<countWaves; i++) {
			for(int j=0; j<CountPathLevel; j++) {
				THE_WAVES_PATH[i,j]=theWavesPath[i,j];
			}
		}
    }

    /// <summary>
    /// Reads one cell. It is valid only after SetTheWavesPath, with CurrentWave below countWaves
    /// and indexOfPath below CountPathLevel.
    /// </summary>
    public int GetTheWavesPath(int CurrentWave, int indexOfPath) {

       return THE_WAVES_PATH[CurrentWave, indexOfPath];
    }


    public THE_WAVES[] arrayWaves;
	
	/// <summary>
	/// Row count for THE_WAVES_PATH; it must be set before SetTheWavesPath.
	/// </summary>
	public int countWaves;
	
	
	
	/// <summary>
	/// Builds the unit stat table from scratch. Each call allocates new arrays, so stats written
	/// earlier are dropped, and it must run before LoadLevel and InitPathPoints.
	/// </summary>
	public void InitUnitEnemyData()
	{

        // LoadLevel reads gEngine.dataManager, so this lookup must happen before LoadLevel runs.
        gEngine = GetComponent<gameEngine>();

        // Bounds for a per-unit speed jitter, stored here for other code to read.
        minRandVelosity = -0.03f;
        maxRandVelosity = 0.03f;

        // All 30 slots start zeroed, and only the types assigned below get stats. Wave strings
        // must therefore name only those types, since zero speed and health feed divisions in
        // InitPathPoints.
        unitEnemyData = new UNIT_ENEMY_DATA[MAX_COUNT_UNITS];

        // Ground units use BASE_HEALTH multiples, so each one's COEFF equals its multiplier: 1
        // here, rising to 1024 for the heaviest mech.
        unitEnemyData[(int)TypeUnits.Soldier].HEALTH = BASE_HEALTH;
        unitEnemyData[(int)TypeUnits.Soldier].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Soldier].MONEY = 1;
        unitEnemyData[(int)TypeUnits.Soldier].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Soldier].isAir = false;
        unitEnemyData[(int)TypeUnits.Soldier].width = 32;
        unitEnemyData[(int)TypeUnits.Soldier].height = 32;
        unitEnemyData[(int)TypeUnits.Soldier].UnitName = "Soldier";

        unitEnemyData[(int)TypeUnits.Soldier_Armored_1].HEALTH = BASE_HEALTH * 2;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_1].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_1].MONEY = 1;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_1].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_1].isAir = false;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_1].width = 43;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_1].height = 43;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_1].UnitName = "Soldier Armored 1";

        unitEnemyData[(int)TypeUnits.Soldier_Armored_2].HEALTH = BASE_HEALTH * 3;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_2].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_2].MONEY = 1;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_2].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_2].isAir = false;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_2].width = 43;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_2].height = 43;
        unitEnemyData[(int)TypeUnits.Soldier_Armored_2].UnitName = "Soldier Armored 2";

        unitEnemyData[(int)TypeUnits.Jeep].HEALTH = BASE_HEALTH * 4;
        unitEnemyData[(int)TypeUnits.Jeep].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Jeep].MONEY = 2;
        unitEnemyData[(int)TypeUnits.Jeep].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Jeep].isAir = false;
        unitEnemyData[(int)TypeUnits.Jeep].width = 36;
        unitEnemyData[(int)TypeUnits.Jeep].height = 63;
        unitEnemyData[(int)TypeUnits.Jeep].UnitName = "Jeep";

        unitEnemyData[(int)TypeUnits.Jeep_Armor].HEALTH = BASE_HEALTH * 6;
        unitEnemyData[(int)TypeUnits.Jeep_Armor].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Jeep_Armor].MONEY = 2;
        unitEnemyData[(int)TypeUnits.Jeep_Armor].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Jeep_Armor].isAir = false;
        unitEnemyData[(int)TypeUnits.Jeep_Armor].width = 36;
        unitEnemyData[(int)TypeUnits.Jeep_Armor].height = 63;
        unitEnemyData[(int)TypeUnits.Jeep_Armor].UnitName = "Jeep Armor";

        unitEnemyData[(int)TypeUnits.Truck].HEALTH = BASE_HEALTH * 8;
        unitEnemyData[(int)TypeUnits.Truck].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Truck].MONEY = 2;
        unitEnemyData[(int)TypeUnits.Truck].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Truck].isAir = false;
        unitEnemyData[(int)TypeUnits.Truck].width = 40;
        unitEnemyData[(int)TypeUnits.Truck].height = 96;
        unitEnemyData[(int)TypeUnits.Truck].UnitName = "Truck";

        unitEnemyData[(int)TypeUnits.Truck_2].HEALTH = BASE_HEALTH * 12;
        unitEnemyData[(int)TypeUnits.Truck_2].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Truck_2].MONEY = 2;
        unitEnemyData[(int)TypeUnits.Truck_2].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Truck_2].isAir = false;
        unitEnemyData[(int)TypeUnits.Truck_2].width = 40;
        unitEnemyData[(int)TypeUnits.Truck_2].height = 96;
        unitEnemyData[(int)TypeUnits.Truck_2].UnitName = "Truck 2";

        unitEnemyData[(int)TypeUnits.Bron].HEALTH = BASE_HEALTH * 16;
        unitEnemyData[(int)TypeUnits.Bron].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Bron].MONEY = 3;
        unitEnemyData[(int)TypeUnits.Bron].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Bron].isAir = false;
        unitEnemyData[(int)TypeUnits.Bron].width = 43;
        unitEnemyData[(int)TypeUnits.Bron].height = 97;
        unitEnemyData[(int)TypeUnits.Bron].UnitName = "Bron";

        unitEnemyData[(int)TypeUnits.Bron_2].HEALTH = BASE_HEALTH * 24;
        unitEnemyData[(int)TypeUnits.Bron_2].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Bron_2].MONEY = 3;
        unitEnemyData[(int)TypeUnits.Bron_2].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Bron_2].isAir = false;
        unitEnemyData[(int)TypeUnits.Bron_2].width = 43;
        unitEnemyData[(int)TypeUnits.Bron_2].height = 97;
        unitEnemyData[(int)TypeUnits.Bron_2].UnitName = "Bron 2";

        unitEnemyData[(int)TypeUnits.Tank_Light_1].HEALTH = BASE_HEALTH * 32;
        unitEnemyData[(int)TypeUnits.Tank_Light_1].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Tank_Light_1].MONEY = 3;
        unitEnemyData[(int)TypeUnits.Tank_Light_1].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Tank_Light_1].isAir = false;
        unitEnemyData[(int)TypeUnits.Tank_Light_1].width = 40;
        unitEnemyData[(int)TypeUnits.Tank_Light_1].height = 102;
        unitEnemyData[(int)TypeUnits.Tank_Light_1].UnitName = "Tank Light 1";

        unitEnemyData[(int)TypeUnits.Tank_Light_2].HEALTH = BASE_HEALTH * 48;
        unitEnemyData[(int)TypeUnits.Tank_Light_2].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Tank_Light_2].MONEY = 3;
        unitEnemyData[(int)TypeUnits.Tank_Light_2].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Tank_Light_2].isAir = false;
        unitEnemyData[(int)TypeUnits.Tank_Light_2].width = 40;
        unitEnemyData[(int)TypeUnits.Tank_Light_2].height = 102;
        unitEnemyData[(int)TypeUnits.Tank_Light_2].UnitName = "Tank Light 2";

        unitEnemyData[(int)TypeUnits.Tank_Medium_1].HEALTH = BASE_HEALTH * 64;
        unitEnemyData[(int)TypeUnits.Tank_Medium_1].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Tank_Medium_1].MONEY = 4;
        unitEnemyData[(int)TypeUnits.Tank_Medium_1].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Tank_Medium_1].isAir = false;
        unitEnemyData[(int)TypeUnits.Tank_Medium_1].width = 42;
        unitEnemyData[(int)TypeUnits.Tank_Medium_1].height = 104;
        unitEnemyData[(int)TypeUnits.Tank_Medium_1].UnitName = "Tank Medium 1";

        unitEnemyData[(int)TypeUnits.Tank_Medium_2].HEALTH = BASE_HEALTH * 96;
        unitEnemyData[(int)TypeUnits.Tank_Medium_2].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Tank_Medium_2].MONEY = 4;
        unitEnemyData[(int)TypeUnits.Tank_Medium_2].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Tank_Medium_2].isAir = false;
        unitEnemyData[(int)TypeUnits.Tank_Medium_2].width = 42;
        unitEnemyData[(int)TypeUnits.Tank_Medium_2].height = 104;
        unitEnemyData[(int)TypeUnits.Tank_Medium_2].UnitName = "Tank Medium 2";

        unitEnemyData[(int)TypeUnits.Tank_Heavy_1].HEALTH = BASE_HEALTH * 128;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_1].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_1].MONEY = 4;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_1].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_1].isAir = false;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_1].width = 44;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_1].height = 88;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_1].UnitName = "Tank Heavy 1";

        unitEnemyData[(int)TypeUnits.Tank_Heavy_2].HEALTH = BASE_HEALTH * 192;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_2].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_2].MONEY = 4;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_2].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_2].isAir = false;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_2].width = 44;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_2].height = 88;
        unitEnemyData[(int)TypeUnits.Tank_Heavy_2].UnitName = "Tank Heavy 2";

        unitEnemyData[(int)TypeUnits.MECH].HEALTH = BASE_HEALTH * 256;
        unitEnemyData[(int)TypeUnits.MECH].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.MECH].MONEY = 5;
        unitEnemyData[(int)TypeUnits.MECH].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.MECH].isAir = false;
        unitEnemyData[(int)TypeUnits.MECH].width = 70;
        unitEnemyData[(int)TypeUnits.MECH].height = 76;
        unitEnemyData[(int)TypeUnits.MECH].UnitName = "Mech";

        unitEnemyData[(int)TypeUnits.MECH_HEAVY].HEALTH = BASE_HEALTH * 512;
        unitEnemyData[(int)TypeUnits.MECH_HEAVY].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.MECH_HEAVY].MONEY = 5;
        unitEnemyData[(int)TypeUnits.MECH_HEAVY].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.MECH_HEAVY].isAir = false;
        unitEnemyData[(int)TypeUnits.MECH_HEAVY].width = 90;
        unitEnemyData[(int)TypeUnits.MECH_HEAVY].height = 82;
        unitEnemyData[(int)TypeUnits.MECH_HEAVY].UnitName = "Mech Heavy";


        unitEnemyData[(int)TypeUnits.MECH_2].HEALTH = BASE_HEALTH * 768;
        unitEnemyData[(int)TypeUnits.MECH_2].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.MECH_2].MONEY = 6;
        unitEnemyData[(int)TypeUnits.MECH_2].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.MECH_2].isAir = false;
        unitEnemyData[(int)TypeUnits.MECH_2].width = 70;
        unitEnemyData[(int)TypeUnits.MECH_2].height = 76;
        unitEnemyData[(int)TypeUnits.MECH_2].UnitName = "Mech 2";

        unitEnemyData[(int)TypeUnits.MECH_2_HEAVY].HEALTH = BASE_HEALTH * 1024;
        unitEnemyData[(int)TypeUnits.MECH_2_HEAVY].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.MECH_2_HEAVY].MONEY = 6;
        unitEnemyData[(int)TypeUnits.MECH_2_HEAVY].VELOSITY = MIN_SPEED;
        unitEnemyData[(int)TypeUnits.MECH_2_HEAVY].isAir = false;
        unitEnemyData[(int)TypeUnits.MECH_2_HEAVY].width = 90;
        unitEnemyData[(int)TypeUnits.MECH_2_HEAVY].height = 82;
        unitEnemyData[(int)TypeUnits.MECH_2_HEAVY].UnitName = "Mech 2 Heavy";


        // Air and boss units use absolute health values instead of multiples. AIR_LIGHT's 200
        // gives COEFF 2, and BOSS_1's 27669 gives COEFF 276.69.
        unitEnemyData[(int)TypeUnits.AIR_LIGHT].HEALTH = 200;
        unitEnemyData[(int)TypeUnits.AIR_LIGHT].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.AIR_LIGHT].MONEY = 2;
        unitEnemyData[(int)TypeUnits.AIR_LIGHT].VELOSITY = 2.5f;
        unitEnemyData[(int)TypeUnits.AIR_LIGHT].isAir = true;
        unitEnemyData[(int)TypeUnits.AIR_LIGHT].width = 45;
        unitEnemyData[(int)TypeUnits.AIR_LIGHT].height = 65;
        unitEnemyData[(int)TypeUnits.AIR_LIGHT].UnitName = "Air Light";

        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_1].HEALTH = 800;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_1].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_1].MONEY = 4;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_1].VELOSITY = 3;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_1].isAir = true;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_1].width = 85;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_1].height = 116;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_1].UnitName = "Air Fighter 1";

        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_2].HEALTH = 1600;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_2].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_2].MONEY = 10;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_2].VELOSITY = 3.5f;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_2].isAir = true;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_2].width = 110;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_2].height = 150;
        unitEnemyData[(int)TypeUnits.AIR_FIGHTER_2].UnitName = "Air  Fighter 2";

        unitEnemyData[(int)TypeUnits.AIR_BOMBER_1].HEALTH = 3200;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_1].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_1].MONEY = 14;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_1].VELOSITY = 2.1f;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_1].isAir = true;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_1].width = 130;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_1].height = 143;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_1].UnitName = "Air Bomber 1";

        unitEnemyData[(int)TypeUnits.AIR_BOMBER_2].HEALTH = 6400;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_2].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_2].MONEY = 20;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_2].VELOSITY = 1.8f;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_2].isAir = true;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_2].width = 320;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_2].height = 148;
        unitEnemyData[(int)TypeUnits.AIR_BOMBER_2].UnitName = "Air Bomber 2";



        unitEnemyData[(int)TypeUnits.BOSS_1].HEALTH = 27669;
        unitEnemyData[(int)TypeUnits.BOSS_1].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.BOSS_1].MONEY = 30;
        unitEnemyData[(int)TypeUnits.BOSS_1].VELOSITY = 1.2f;
        unitEnemyData[(int)TypeUnits.BOSS_1].isAir = false;
        unitEnemyData[(int)TypeUnits.BOSS_1].width = 60;
        unitEnemyData[(int)TypeUnits.BOSS_1].height = 109;
        unitEnemyData[(int)TypeUnits.BOSS_1].UnitName = "Boss 1";

        unitEnemyData[(int)TypeUnits.BOSS_2].HEALTH = 41503;
        unitEnemyData[(int)TypeUnits.BOSS_2].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.BOSS_2].MONEY = 40;
        unitEnemyData[(int)TypeUnits.BOSS_2].VELOSITY = 1.2f;
        unitEnemyData[(int)TypeUnits.BOSS_2].isAir = false;
        unitEnemyData[(int)TypeUnits.BOSS_2].width = 70;
        unitEnemyData[(int)TypeUnits.BOSS_2].height = 141;
        unitEnemyData[(int)TypeUnits.BOSS_2].UnitName = "Boss 2";

        unitEnemyData[(int)TypeUnits.BOSS_3].HEALTH = 52249;
        unitEnemyData[(int)TypeUnits.BOSS_3].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.BOSS_3].MONEY = 50;
        unitEnemyData[(int)TypeUnits.BOSS_3].VELOSITY = 1.2f;
        unitEnemyData[(int)TypeUnits.BOSS_3].isAir = false;
        unitEnemyData[(int)TypeUnits.BOSS_3].width = 141;
        unitEnemyData[(int)TypeUnits.BOSS_3].height = 129;
        unitEnemyData[(int)TypeUnits.BOSS_3].UnitName = "Boss 3";


        unitEnemyData[(int)TypeUnits.BOSS_4].HEALTH = 78373;
        unitEnemyData[(int)TypeUnits.BOSS_4].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.BOSS_4].MONEY = 50;
        unitEnemyData[(int)TypeUnits.BOSS_4].VELOSITY = 1.2f;
        unitEnemyData[(int)TypeUnits.BOSS_4].isAir = false;
        unitEnemyData[(int)TypeUnits.BOSS_4].width = 141;
        unitEnemyData[(int)TypeUnits.BOSS_4].height = 129;
        unitEnemyData[(int)TypeUnits.BOSS_4].UnitName = "Boss 4";

        unitEnemyData[(int)TypeUnits.BOSS_5].HEALTH = 257500;
        unitEnemyData[(int)TypeUnits.BOSS_5].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.BOSS_5].MONEY = 50;
        unitEnemyData[(int)TypeUnits.BOSS_5].VELOSITY = 1.2f;
        unitEnemyData[(int)TypeUnits.BOSS_5].isAir = false;
        unitEnemyData[(int)TypeUnits.BOSS_5].width = 141;
        unitEnemyData[(int)TypeUnits.BOSS_5].height = 129;
        unitEnemyData[(int)TypeUnits.BOSS_5].UnitName = "Boss 5";


        unitEnemyData[(int)TypeUnits.BOSS_6].HEALTH = 386250;
        unitEnemyData[(int)TypeUnits.BOSS_6].HEALTH_DAMAGE = 1;
        unitEnemyData[(int)TypeUnits.BOSS_6].MONEY = 50;
        unitEnemyData[(int)TypeUnits.BOSS_6].VELOSITY = 1.2f;
        unitEnemyData[(int)TypeUnits.BOSS_6].isAir = false;
        unitEnemyData[(int)TypeUnits.BOSS_6].width = 141;
        unitEnemyData[(int)TypeUnits.BOSS_6].height = 129;
        unitEnemyData[(int)TypeUnits.BOSS_6].UnitName = "Boss 6";





        ////////////////////////MONEY_UNIT_COEFFICIENT

        MONEY_UNIT_COEFFICIENT = new float[MAX_COUNT_UNITS];

        // Every slot, whether filled or not, gets a money multiplier of 1.
        for (int i = 0; i < MAX_COUNT_UNITS; ++i) {

            MONEY_UNIT_COEFFICIENT[i] = 1; 

        }


		

		}////////////////////////////////InitUnitEnemyData



	/// <summary>
	/// Finds which levelN component is attached and lets it fill this object's level data. If
	/// several are attached, the highest number wins, since each later check overwrites
	/// levelNumber. If none is attached, levelNumber stays 0 and no level script runs.
	/// </summary>
	public void LoadLevel(){

        int levelNumber = 0;

        var level1 = GetComponent<level1>();
        if (level1 != null)
        {
            levelNumber = 1;
        }

        var level2 = GetComponent<level2>();
        if (level2 != null)
        {
            levelNumber = 2;
        }

        var level3 = GetComponent<level3>();
        if (level3 != null)
        {
            levelNumber = 3;
        }

        var level4 = GetComponent<level4>();
        if (level4 != null)
        {
            levelNumber = 4;
        }

        var level5 = GetComponent<level5>();
        if (level5 != null)
        {
            levelNumber = 5;
        }

        var level6 = GetComponent<level6>();
        if (level6 != null)
        {
            levelNumber = 6;
        }

        var level7 = GetComponent<level7>();
        if (level7 != null)
        {
            levelNumber = 7;
        }

        var level8 = GetComponent<level8>();
        if (level8 != null)
        {
            levelNumber = 8;
        }

        var level9 = GetComponent<level9>();
        if (level9 != null)
        {
            levelNumber = 9;
        }

        var level10 = GetComponent<level10>();
        if (level10 != null)
        {
            levelNumber = 10;
        }

        var level11 = GetComponent<level11>();
        if (level11 != null)
        {
            levelNumber = 11;
        }

        var level12 = GetComponent<level12>();
        if (level12 != null)
        {
            levelNumber = 12;
        }

        var level13 = GetComponent<level13>();
        if (level13 != null)
        {
            levelNumber = 13;
        }

        var level14 = GetComponent<level14>();
        if (level14 != null)
        {
            levelNumber = 14;
        }

        var level15 = GetComponent<level15>();
        if (level15 != null)
        {
            levelNumber = 15;
        }

        var level16 = GetComponent<level16>();
        if (level16 != null)
        {
            levelNumber = 16;
        }

        var level17 = GetComponent<level17>();
        if (level17 != null)
        {
            levelNumber = 17;
        }

        var level18 = GetComponent<level18>();
        if (level18 != null)
        {
            levelNumber = 18;
        }

        var level19 = GetComponent<level19>();
        if (level19 != null)
        {
            levelNumber = 19;
        }

        var level20 = GetComponent<level20>();
        if (level20 != null)
        {
            levelNumber = 20;
        }

        var level21 = GetComponent<level21>();
        if (level21 != null)
        {
            levelNumber = 21;
        }

        var level22 = GetComponent<level22>();
        if (level22 != null)
        {
            levelNumber = 22;
        }

        var level23 = GetComponent<level23>();
        if (level23 != null)
        {
            levelNumber = 23;
        }

        var level24 = GetComponent<level24>();
        if (level24 != null)
        {
            levelNumber = 24;
        }

        var level25 = GetComponent<level25>();
        if (level25 != null)
        {
            levelNumber = 25;
        }

        var level26 = GetComponent<level26>();
        if (level26 != null)
        {
            levelNumber = 26;
        }

        var level27 = GetComponent<level27>();
        if (level27 != null)
        {
            levelNumber = 27;
        }

        var level28 = GetComponent<level28>();
        if (level28 != null)
        {
            levelNumber = 28;
        }

        var level29 = GetComponent<level29>();
        if (level29 != null)
        {
            levelNumber = 29;
        }

        var level30 = GetComponent<level30>();
        if (level30 != null)
        {
            levelNumber = 30;
        }


        var level31 = GetComponent<level31>();
        if (level31 != null)
        {
            levelNumber = 31;
        }





        // Runs InitLevelData only for the number found above. With levelNumber 0 no case matches,
        // and the public fields keep whatever they held before.
        switch (levelNumber)
        {
            case 1:
                level1 level1x = gameObject.GetComponent<level1>();
                level1x.InitLevelData(this);
                break;

            case 2:
                level2 level2x = gameObject.GetComponent<level2>();
                level2x.InitLevelData(this);
                break;

            case 3:
                level3 level3x = gameObject.GetComponent<level3>();
                level3x.InitLevelData(this);
                break;

            case 4:
                level4 level4x = gameObject.GetComponent<level4>();
                level4x.InitLevelData(this);
                break;

            case 5:
                level5 level5x = gameObject.GetComponent<level5>();
                level5x.InitLevelData(this);
                break;

            case 6:
                level6 level6x = gameObject.GetComponent<level6>();
                level6x.InitLevelData(this);
                break;

            case 7:
                level7 level7x = gameObject.GetComponent<level7>();
                level7x.InitLevelData(this);
                break;

            case 8:
                level8 level8x = gameObject.GetComponent<level8>();
                level8x.InitLevelData(this);
                break;

            case 9:
                level9 level9x = gameObject.GetComponent<level9>();
                level9x.InitLevelData(this);
                break;

            case 10:
                level10 level10x = gameObject.GetComponent<level10>();
                level10x.InitLevelData(this);
                break;

            case 11:
                level11 level11x = gameObject.GetComponent<level11>();
                level11x.InitLevelData(this);
                break;

            case 12:
                level12 level12x = gameObject.GetComponent<level12>();
                level12x.InitLevelData(this);
                break;

            case 13:
                level13 level13x = gameObject.GetComponent<level13>();
                level13x.InitLevelData(this);
                break;

            case 14:
                level14 level14x = gameObject.GetComponent<level14>();
                level14x.InitLevelData(this);
                break;

            case 15:
                level15 level15x = gameObject.GetComponent<level15>();
                level15x.InitLevelData(this);
                break;

            case 16:
                level16 level16x = gameObject.GetComponent<level16>();
                level16x.InitLevelData(this);
                break;

            case 17:
                level17 level17x = gameObject.GetComponent<level17>();
                level17x.InitLevelData(this);
                break;

            case 18:
                level18 level18x = gameObject.GetComponent<level18>();
                level18x.InitLevelData(this);
                break;
                
            case 19:
                level19 level19x = gameObject.GetComponent<level19>();
                level19x.InitLevelData(this);
                break;
                
            case 20:
                level20 level20x = gameObject.GetComponent<level20>();
                level20x.InitLevelData(this);
                break;
                
            case 21:
                level21 level21x = gameObject.GetComponent<level21>();
                level21x.InitLevelData(this);
                break;
                
            case 22:
                level22 level22x = gameObject.GetComponent<level22>();
                level22x.InitLevelData(this);
                break;
                
            case 23:
                level23 level23x = gameObject.GetComponent<level23>();
                level23x.InitLevelData(this);
                break;
                
            case 24:
                level24 level24x = gameObject.GetComponent<level24>();
                level24x.InitLevelData(this);
                break;
                
            case 25:
                level25 level25x = gameObject.GetComponent<level25>();
                level25x.InitLevelData(this);
                break;
                
            case 26:
                level26 level26x = gameObject.GetComponent<level26>();
                level26x.InitLevelData(this);
                break;
                
            case 27:
                level27 level27x = gameObject.GetComponent<level27>();
                level27x.InitLevelData(this);
                break;
                
            case 28:
                level28 level28x = gameObject.GetComponent<level28>();
                level28x.InitLevelData(this);
                break;
                
            case 29:
                level29 level29x = gameObject.GetComponent<level29>();
                level29x.InitLevelData(this);
                break;
                
            case 30:
                level30 level30x = gameObject.GetComponent<level30>();
                level30x.InitLevelData(this);
                break;

            case 31:
                level31 level31x = gameObject.GetComponent<level31>();
                level31x.InitLevelData(this);
                break;
        }



        // When the data manager reports all levels open, the first eight IsTowers entries are set
        // to 4 after the level script has run, replacing its values for them. IsTowers must
        // already hold at least eight entries here.
        if (gEngine.dataManager.isAllOpenLevels)
        {
            IsTowers[0] = 4;
            IsTowers[1] = 4;
            IsTowers[2] = 4;
            IsTowers[3] = 4;
            IsTowers[4] = 4;
            IsTowers[5] = 4;
            IsTowers[6] = 4;
            IsTowers[7] = 4;
        }
    }

    /// <summary>
    /// Parses every word except the last. The lists built in InitPathPoints end with a comma, so
    /// Split leaves an empty final word, and the target arrays are sized words.Length - 1 to match.
    /// </summary>
    private void IntegersFromString(string[] words, int[] arrIntegers) {

        for (int i = 0; i < words.Length-1; i++) {

            arrIntegers[i] = int.Parse(words[i]);

        }
    }
	

	
	/// <summary>
	/// For one road, turns four flat arrays of x,y pairs into spline vertex arrays in PathMap[road,
	/// 0] to PathMap[road, 3]. Each array needs an even length and at least three pairs, because
	/// the spline code reads up to two points ahead.
	/// </summary>
	public void fillPath(int road, int[] intPointsPath1, int[] intPointsPath2, int[] intPointsPath3, int[] intPointsPath4)
	{
		
		// The loop visits each case of the switch once, in order, one per alternative.
		for (int i = 0; i < MAX_ALTERNATIVE_PATH; i++) {
			switch (i) {
				
			case 0:
				
				// Integer division by 2 gives one Vector2 per x,y pair.
				Vector2[] pointsPath1 = new Vector2[intPointsPath1.Length / 2];
				
				int j1 = 0;
				for (int x1 = 0, l1 = intPointsPath1.Length; x1 < l1; x1 += 2) {
					
					
					// Each coordinate is doubled, and y is taken down from 1536: the pair (100,
					// 200) becomes (200, 1136).
					pointsPath1 [j1] = new Vector2(intPointsPath1 [x1] * 2, 1536 - intPointsPath1 [x1 + 1] * 2);
					
					j1++;
				}
				
				
				// Sized to the exact count genCatmullRomSplines writes: 4 control points give 3 *
				// 50 + 1 = 151 vertices.
				PathMap [road, 0].PointsPath = new Vector2[(pointsPath1.Length - 1) * segmentsCount + 1];
				
				genCatmullRomSplines(pointsPath1, pointsPath1.Length, segmentsCount, PathMap [road, 0].PointsPath);
				
				break;
				
			case 1:
				
				// Same conversion and sizing as alternative 0, applied to the second array; cases
				// 2 and 3 repeat it for the third and fourth.
				Vector2[] pointsPath2 = new Vector2[intPointsPath2.Length / 2];
				
				int j2 = 0;
				
				for (int x2 = 0, l2 = intPointsPath2.Length; x2 < l2; x2 += 2) {
					
					
					pointsPath2 [j2] = new Vector2(intPointsPath2 [x2] * 2, 1536 - intPointsPath2 [x2 + 1] * 2);
					
					j2++;
				}
				
				
				PathMap [road, 1].PointsPath = new Vector2[(pointsPath2.Length - 1) * segmentsCount + 1];
				
				genCatmullRomSplines(pointsPath2, pointsPath2.Length, segmentsCount, PathMap [road, 1].PointsPath);
				
				break;
				
			case 2:
				
				Vector2[] pointsPath3 = new Vector2[intPointsPath3.Length / 2];
				
				int j3 = 0;
				for (int x3 = 0, l3 = intPointsPath3.Length; x3 < l3; x3 += 2) {
					
					
					pointsPath3 [j3] = new Vector2(intPointsPath3 [x3] * 2, 1536 - intPointsPath3 [x3 + 1] * 2);
					
					j3++;
				}
				
				
				PathMap [road, 2].PointsPath = new Vector2[(pointsPath3.Length - 1) * segmentsCount + 1];
				
				genCatmullRomSplines(pointsPath3, pointsPath3.Length, segmentsCount, PathMap [road, 2].PointsPath);
				
				break;
				
			case 3:
				
				Vector2[] pointsPath4 = new Vector2[intPointsPath4.Length / 2];
				
				int j4 = 0;
				for (int x4 = 0, l4 = intPointsPath4.Length; x4 < l4; x4 += 2) {
					
					
					pointsPath4 [j4] = new Vector2(intPointsPath4 [x4] * 2, 1536 - intPointsPath4 [x4 + 1] * 2);
					
					j4++;
				}
				
				
				PathMap [road, 3].PointsPath = new Vector2[(pointsPath4.Length - 1) * segmentsCount + 1];
				
				genCatmullRomSplines(pointsPath4, pointsPath4.Length, segmentsCount, PathMap [road, 3].PointsPath);
				
				break;
				
			}
		}//////////////////////FOR
	}////////////////////////////fillPath
	

	
	/// <summary>
	/// Expands every group of waves in place. It resets the counters, parses each wave string,
	/// derives a target count and interval per wave, then spreads them over the wave's units by
	/// health and speed. The results are stored as flat int arrays, and unitEnemyData must be
	/// filled first.
	/// </summary>
	public void InitPathPoints(THE_WAVES[] arrayWavesIn)
	{
		UNIT_SPEED = new float[MAX_COUNT_UNITS];
		UNIT_HEALTH = new float[MAX_COUNT_UNITS];
		COEFF = new float[MAX_COUNT_UNITS];
		
		// Covers all 30 slots. Unset slots give speed 0 and COEFF 0, which are used as divisors
		// below, so wave strings must reference only filled types.
		for (int j = 0; j < MAX_COUNT_UNITS; ++j)
		{
			UNIT_SPEED[j] = unitEnemyData[j].VELOSITY;
			// Float division because HEALTH is float: HEALTH 300 gives 3.
			COEFF[j] = unitEnemyData[j].HEALTH / BASE_HEALTH;
			UNIT_HEALTH[j] = unitEnemyData[j].HEALTH;
		}
		
		
		for (int i = 0, wavesLength = arrayWavesIn.Length; i < wavesLength; ++i)
		{
			arrayWavesIn[i].currentIndex = 0;
			arrayWavesIn[i].gameTimeCounter = 0;
			
			// One wave per string. The scratch tables below are reallocated for every group, so
			// nothing carries over between groups.
			int COUNT_WAVE = arrayWavesIn[i].WAVES.Length;
			
			float TINTERVAL_ST = arrayWavesIn[i].START_INTERVAL;
			float TCOUNT_ST = arrayWavesIn[i].START_COUNT;
			
			TINTERVAL = new float[COUNT_WAVE];
			TCOUNT = new float[COUNT_WAVE];
			UnitType = new int[COUNT_WAVE, MAX_COUNT_UNIT_TYPE_IN_WAVE];
			UnitCount = new float[COUNT_WAVE, MAX_COUNT_UNIT_TYPE_IN_WAVE];
			UnitInterval = new float[COUNT_WAVE, MAX_COUNT_UNIT_TYPE_IN_WAVE];
			UnitTypeCoeff = new float[COUNT_WAVE, MAX_COUNT_UNIT_TYPE_IN_WAVE];
			
			// Wave 0 uses the starting values directly, and later waves are computed further down.
			// WAVES must therefore hold at least one string.
			TINTERVAL[0] = TINTERVAL_ST;
			TCOUNT[0] = TCOUNT_ST;
			
			
			for (int j = 0; j < COUNT_WAVE; ++j)
			{
				for (int y = 0; y < MAX_COUNT_UNIT_TYPE_IN_WAVE; ++y)
				{
					// Type 0 marks the end of a wave's entries in every loop below, so real type
					// numbers start at 1.
					UnitType[j, y] = 0;
					UnitTypeCoeff[j, y] = 0;
				}
			}
			
			for (int j = 0; j < COUNT_WAVE; ++j)
			{
				for (int y = 0; y < MAX_COUNT_UNIT_TYPE_IN_WAVE; ++y)
				{
					UnitCount[j, y] = 0;
				}
			}
			
			
			
			
			for (int j = 0; j < COUNT_WAVE; ++j)
			{
				for (int y = 0; y < MAX_COUNT_UNIT_TYPE_IN_WAVE; ++y)
				{
					// Intervals default to 1. Cells past a wave's last entry keep this value and
					// are not read.
					UnitInterval[j, y] = 1;
				}
			}
			
			
			
			////////////////////////// "3(0.3),3(0.3),3";
			for (int j = 0; j < COUNT_WAVE; ++j)
			{
				// Column for this wave's next entry, following string order.
				int counter_units = 0;
				
				string tmpWave = arrayWavesIn[i].WAVES[j];
				// Dropping ')' turns "3(0.3),3" into "3(0.3,3". The comma split then leaves each
				// word as either a bare type or a type followed by '(' and its coefficient.
				tmpWave = tmpWave.Replace(")", string.Empty);
				string[] words = tmpWave.Split(',');
				
				for (int x = 0; x < words.Length; ++x)
				{
					int ind = words[x].IndexOf("(");
					// ind > 0 needs a type number before '('. A word with no '(' is a bare type
					// and keeps relation coefficient 0.
					if (ind > 0)
					{
						string typeUnit = words[x].Substring(0, ind);
						UnitType[j, counter_units] = int.Parse(typeUnit);
						string coeffUnit = words[x].Substring(ind + 1);
						// Invariant culture makes "0.3" parse with a dot regardless of the device
						// locale.
						UnitTypeCoeff[j, counter_units] = float.Parse(coeffUnit, CultureInfo.InvariantCulture);
					}
					else
					{
						UnitType[j, counter_units] = int.Parse(words[x]);
					}
					counter_units++;
				}
			}
			
			
			
			//строим функции для count,interval
			
			float COUNT_KOEF = arrayWavesIn[i].DIFFICULTY_COUNT_COEFFICIENT;
			float COUNT_KOEF_POW = arrayWavesIn[i].DIFFICULTY_COUNT_COEFFICIENT_POW;
			
			float INTERVAL_KOEF_POW = arrayWavesIn[i].DIFFICULTY_INTERVAL_COEFFICIENT_POW;
			
			
			for (int j = 1; j < COUNT_WAVE; ++j)
			{
				// Target count grows with wave number. With coefficient 2, power 1 and START_COUNT
				// 10, wave 3 gives floor(2 * 3 + 6.5) + 10 = 22; adding 0.5 before Floor rounds to
				// nearest.
				TCOUNT[j] = Mathf.Floor(COUNT_KOEF * Mathf.Pow(j, COUNT_KOEF_POW) + 6 + 0.5f) + TCOUNT_ST;
				// Target interval shrinks with wave number. With START_INTERVAL 20 and power 1,
				// wave 3 gives floor(20 / (3 / 2.1 + 1) + 1.5) = floor(9.74) = 9.
				TINTERVAL[j] = Mathf.Floor(TINTERVAL_ST / Mathf.Pow(j / 2.1f + 1, INTERVAL_KOEF_POW) + 1 + 0.5f);
			}
			
			
			// These lists collect every wave of the current group and are cleared at the start of
			// each group.
			sUnitType = string.Empty;
			sUnitInterval = string.Empty;
			sUnitCount = string.Empty;
			
			for (int j = 0; j < COUNT_WAVE; ++j)
			{
				float COUNT_WAVE_SUM = 0;
				
				for (int l = 0; l < MAX_COUNT_UNIT_TYPE_IN_WAVE; ++l)
				{
					int unitType = UnitType[j, l];
					if (unitType == 0)
					{
						break;
					}
					
					// Type number n reads slot n - 1, and heavier units get fewer: target 22 with
					// COEFF 2 gives 11. COUNT_WAVE_SUM totals these raw values for all entries
					// before any scaling.
					UnitCount[j, l] = TCOUNT[j] / COEFF[unitType - 1];
					
					COUNT_WAVE_SUM += UnitCount[j, l];
				}
				
				
				//RELATION_SPEED_COUNT
				
				for (int l = 0; l < MAX_COUNT_UNIT_TYPE_IN_WAVE; ++l)
				{
					int unitType = UnitType[j, l];
					if (unitType == 0)
					{
						break;
					}
					
					
					// A relation coefficient scales the raw count and rounds up: 11 * 0.3 = 3.3
					// becomes 4.
					if (UnitTypeCoeff[j, l] != 0)
					{
						float RELATION_COEFFICIENT = UnitTypeCoeff[j, l];
						
						UnitCount[j, l] = UnitCount[j, l] * RELATION_COEFFICIENT;
						UnitCount[j, l] = Mathf.Ceil(UnitCount[j, l]);
					}
					else
					{
						//РАССЧИТЫВАЕМ СРЕДНЕЕ КОЛ-ВО ЮНИТОВ И ДЕЛИМ НА КОЭФ СКОРОСТИ
						UnitCount[j, l] = UnitCount[j, l] * (UnitCount[j, l] / COUNT_WAVE_SUM) / (UNIT_SPEED[unitType - 1] / MIN_SPEED);
						
						// Without a coefficient, the line above weights the raw count by its share
						// of COUNT_WAVE_SUM and divides by the speed ratio. Two entries of 11 at
						// MIN_SPEED give 11 * 0.5 / 1 = 5.5, which rounds here to 6.
						UnitCount[j, l] = Mathf.Floor(UnitCount[j, l] + 0.5f);
					}
					
					// Each listed entry spawns at least one unit.
					if (UnitCount[j, l] == 0)
					{
						UnitCount[j, l] = 1;
					}
					
					// Appended in entry order with a trailing comma, matching the interval and
					// type lists for the same wave.
					sUnitCount += ((int)UnitCount[j, l]).ToString() + ",";
				}
				
				
				
				//RELATION_SPEED_INTERVAL
				
				COUNT_WAVE_SUM = 0;
				float typeCount = 0;
				
				for (int l = 0; l < MAX_COUNT_UNIT_TYPE_IN_WAVE; ++l)
				{
					int unitType = UnitType[j, l];
					
					if (unitType == 0)
					{
						break;
					}
					
					
					// Heavier units spawn further apart: TINTERVAL 9 with COEFF 2 gives 18.
					// typeCount ends as the number of entries in the wave.
					UnitInterval[j, l] = TINTERVAL[j] * COEFF[unitType - 1];
					COUNT_WAVE_SUM += UnitInterval[j, l];
					typeCount++;
				}
				
				for (int l = 0; l < MAX_COUNT_UNIT_TYPE_IN_WAVE; ++l)
				{
					int unitType = UnitType[j, l];
					
					if (unitType == 0)
					{
						break;
					}
					
					
					// Divides by the entry count and scales by the speed ratio, then rounds to
					// nearest: 18 / 2 * 1 = 9.
					UnitInterval[j, l] = UnitInterval[j, l] / typeCount * (UNIT_SPEED[unitType - 1] / MIN_SPEED);
					UnitInterval[j, l] = Mathf.Floor(UnitInterval[j, l] + 0.5f);
					
					
					
					// Keeps every interval at least 1. It also forces the first entry to 1 when
					// that entry spawns a single unit.
					if (UnitInterval[j, l] == 0 || (l == 0 && UnitCount[j, l] == 1))
					{
						UnitInterval[j, l] = 1;
					}
					
					
					if (UnitInterval[j, l] > MAX_INTERVAL_UNITS_IN_WAVE)
					{
						UnitInterval[j, l] = MAX_INTERVAL_UNITS_IN_WAVE;
					}
					
					sUnitInterval += ((int)UnitInterval[j, l]).ToString() + ",";
				}
				
				
				// Types are appended after counts and intervals for the same wave, but all three
				// lists get one value per entry in the same order.
				for (int t = 0; t < MAX_COUNT_UNIT_TYPE_IN_WAVE; ++t)
				{
					int unitType = UnitType[j, t];
					if (unitType == 0)
					{
						break;
					}
					sUnitType += unitType.ToString() + ",";
				}
				
				// A -1 closes the wave in all three lists, so the parsed arrays keep equal lengths
				// and their wave boundaries line up.
				sUnitType += "-1,";
				sUnitInterval += "-1,";
				sUnitCount += "-1,";
				
				float waveStrength = 0;
				for (int t = 0; t < MAX_COUNT_UNIT_TYPE_IN_WAVE; ++t)
				{
					int unitType = UnitType[j, t];
					
					if (unitType == 0)
					{
						break;
					}
					
					waveStrength += UNIT_HEALTH[unitType - 1] * UnitCount[j, t] * (UNIT_SPEED[unitType - 1] / MIN_SPEED);
				}
			}
			
			
			// A group with one wave of types 3 and 5 gives "3,5,-1,", which splits into 4 words
			// and becomes an array of length 3 holding 3, 5 and -1.
			string[] words1 = sUnitType.Split(',');
			string[] words2 = sUnitInterval.Split(',');
			string[] words3 = sUnitCount.Split(',');
			arrayWavesIn[i].UnitType = new int[words1.Length - 1];
			arrayWavesIn[i].UnitInterval = new int[words2.Length - 1];
			arrayWavesIn[i].UnitCount = new int[words3.Length - 1];
			
			IntegersFromString(words1, arrayWavesIn[i].UnitType);
			IntegersFromString(words2, arrayWavesIn[i].UnitInterval);
			IntegersFromString(words3, arrayWavesIn[i].UnitCount);
		}
		
		
	}////////////////////////////////InitPathPoints
	


	
	//Splines
	void genCatmullRomSplines(Vector2[] points, int pointCount, int segments, Vector2[] vertices)
	{
		// Samples a Catmull-Rom curve through every control point, writing segments vertices per
		// gap plus the final point. vertices must therefore hold (pointCount - 1) * segments + 1
		// entries; 4 points and 50 segments give 151. pointCount must be at least 3, because the
		// first gap reads points[2] and the last gap reads points[pointCount - 3].
		int pos = 0;
		// One row of four blending weights per sample step, shared by every gap of the curve.
		float[][] CMAT = new float[segments][];
		
		for (int i = 0; i < segments; i++) {
			CMAT [i] = new float[4];
			
		}
		
		float dist = 0;
		float dval = 1.0f / segments;
		int count = 0;
		while (count < segments) {
			float d2 = dist * dist;
			float d3 = d2 * dist;
			// Catmull-Rom weights for parameter t = dist. At t = 0 they are (0, 1, 0, 0); at t =
			// 0.5 they are (-0.0625, 0.5625, 0.5625, -0.0625). Each row sums to 1 for any t.
			CMAT [count] [0] = 0.5f * (-d3 + 2 * d2 - dist);
			CMAT [count] [1] = 0.5f * (3 * d3 - 5 * d2 + 2);
			CMAT [count] [2] = 0.5f * (-3 * d3 + 4 * d2 + dist);
			CMAT [count] [3] = 0.5f * (d3 - d2);
			count++;
			// dist advances by 1 / segments, so row k uses t = k / 50 with the default count and
			// never reaches 1.
			dist += dval;
		}
		
		
		int last = 0;
		// The first gap has no point before points[0], so points[0] stands in for it and the first
		// two weights are added together.
		vertices [pos].x = points [last].x;
		vertices [pos].y = points [last].y;
		pos++;
		// Row 0 is skipped because t = 0 would reproduce the control point just written.
		for (int i = 1; i < segments; ++i) {
			float vert1 = ((CMAT [i] [0] + CMAT [i] [1]) * points [last].x + CMAT [i] [2] * points [last + 1].x + CMAT [i] [3] * points [last + 2].x);
			float vert2 = ((CMAT [i] [0] + CMAT [i] [1]) * points [last].y + CMAT [i] [2] * points [last + 1].y + CMAT [i] [3] * points [last + 2].y);
			vertices [pos].x = vert1;
			vertices [pos].y = vert2;
			pos++;
		}
		
		
		// Interior gaps run from index 1 to pointCount - 3 and use the neighbours index - 1 to
		// index + 2. With 3 points this loop does not run.
		for (int index = 1; index < pointCount - 2; index++) {
			
			// Each interior gap writes its start point exactly, then interpolates using all four
			// neighbours with unmodified weights.
			vertices [pos].x = points [index].x;
			vertices [pos].y = points [index].y;
			pos++;
			for (int i = 1; i < segments; i++) {
				float vert1 = CMAT [i] [0] * points [index - 1].x + CMAT [i] [1] * points [index].x + CMAT [i] [2] * points [index + 1].x + CMAT [i] [3] * points [index + 2].x;
				float vert2 = CMAT [i] [0] * points [index - 1].y + CMAT [i] [1] * points [index].y + CMAT [i] [2] * points [index + 1].y + CMAT [i] [3] * points [index + 2].y;
				vertices [pos].x = vert1;
				vertices [pos].y = vert2;
				pos++;
			}
		}
		
		// The last gap has no point after the final one, so the final point takes both trailing
		// weights.
		int last2 = pointCount - 2;
		vertices [pos].x = points [last2].x;
		vertices [pos].y = points [last2].y;
		pos++;
		for (int i = 1; i < segments; i++) {
			float vert1 = CMAT [i] [0] * points [last2 - 1].x + CMAT [i] [1] * points [last2].x + ((CMAT [i] [2] + CMAT [i] [3]) * points [last2 + 1].x);
			float vert2 = CMAT [i] [0] * points [last2 - 1].y + CMAT [i] [1] * points [last2].y + ((CMAT [i] [2] + CMAT [i] [3]) * points [last2 + 1].y);
			vertices [pos].x = vert1;
			vertices [pos].y = vert2;
			pos++;
		}
		// The closing vertex is the exact last point, which brings the total to (pointCount - 1) *
		// segments + 1.
		vertices [pos].x = points [pointCount - 1].x;
		vertices [pos].y = points [pointCount - 1].y;
		pos++;
		
	}
	


 
	/// <summary>
	/// Set to -0.03 and 0.03 by InitUnitEnemyData.
	/// </summary>
	public float minRandVelosity;
    public float maxRandVelosity;

	

	/// <summary>
	/// Comma lists built by InitPathPoints, cleared for each group of waves and split into that
	/// group's THE_WAVES arrays at the end.
	/// </summary>
	string sUnitType;
	string sUnitInterval;
	string sUnitCount;
	
	
	
	/// <summary>
	/// Scratch tables [wave, entry] rebuilt for each group in InitPathPoints; a type of 0 ends a
	/// wave's row.
	/// </summary>
	int[,] UnitType;
	float[,] UnitCount;
	float[,] UnitInterval;
	

	public int mountNumberPrefab;


	/// <summary>
	/// Target interval and count per wave for the group being processed, with index 0 holding the
	/// start values.
	/// </summary>
	float[] TINTERVAL;
	float[] TCOUNT;
	/// <summary>
	/// Relation coefficient per entry; 0 means the wave string gave none.
	/// </summary>
	float[,]UnitTypeCoeff;

}
