/*
 * Runs one level: Start finds or creates the DataManager, loads the level through LevelData, sets
 * money and health, and restores a saved match when the DataManager asks for one. A coroutine then
 * drives EngineFixedUpdate once per tick, cycling through waiting for the first wave, spawning
 * each route's pending blocks, counting down to the next wave, and ending the level when the last
 * wave is out and no unit is left. Panel buttons reach the ButtonClick_* handlers, and a released
 * touch goes to touchField in LateUpdate. Both change the shared state (money, armed tower or
 * bomb, selected tower), which updateLabels redraws every frame. ButtonClick_GameSave writes the
 * whole state as XML into one PlayerPrefs string, and restoreGameState rebuilds towers, units and
 * route counters from it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// The game scene's engine. It sits on the object tagged Engine, beside LevelData, the levelN
/// script of the map, Explosion and SoundExplosion. Towers and enemy units are its children. It
/// runs the waves, keeps money, health and score, builds and manages the towers, drops the
/// bomber, ends the level and saves or restores a match. Game logic ticks 30 times per game
/// second, on every second physics step, as Tower does.
/// </summary>
public class gameEngine : MonoBehaviour
{
	#region константы
	/// <summary>
	/// Converts seconds into engine ticks: the 20-second wave pause becomes 600 ticks, and the
	/// 60-second bomber charge becomes 1800.
	/// </summary>
	const int TICKS_PER_SECOND = 30;
	// пауза между волнами, секунды
	const int NEXT_WAVE_SECONDS = 20;
	// шаг интервала между юнитами одного блока волны, тиков
	const int UNIT_INTERVAL_STEP = 2;
	/// <summary>
	/// This is only the starting length; addUnitEnemyArray doubles a full array.
	/// </summary>
	const int START_COUNT_UNIT_ENEMY = 64;
	/// <summary>
	/// Sizes the countSoundTrackFX and maxCountSoundTrackFX arrays.
	/// </summary>
	const int MAX_COUNT_UNITS = 30;
	/// <summary>
	/// Each route has four lanes; a spawned unit takes lane Random.Range(0, 4), which is 0 to 3.
	/// </summary>
	const int MAX_ALTERNATIVE_PATH = 4;
	/// <summary>
	/// A game coordinate divided by 32 gives the world coordinate. For example, game x 320 is world
	/// x 10, and the 2048 by 1536 field spans 64 by 48 world units.
	/// </summary>
	const float SCALE_POINTS = 32.0f;				// поле 2048 x 1536 игровых единиц, 64 x 48 мировых
	const float FIELD_WIDTH = 2048.0f;
	const float FIELD_HEIGHT = 1536.0f;
	/// <summary>
	/// The sale label shows 70% of the tower's price, rounded down: a price of 200 shows 140.
	/// </summary>
	const float COEFFICIENT_SALE = 0.7f;
	/// <summary>
	/// This suffix is appended to the DataManager's key to name the PlayerPrefs entry of a saved
	/// match.
	/// </summary>
	const string STR_PLAYER_DATA = "PD_1";

	/// <summary>
	/// Tower type minus 101 indexes TowerPrefab, TOWER_PRICE, TOWER_LABELS and levelData.IsTowers.
	/// Type 109 is passed only to the bomber's Weapon.Init.
	/// </summary>
	const int TOWER_TYPE_BASE = 100;
	const int TOWER_MACHINE_GUN = 101;
	const int TOWER_ROCKET_LAUNCHER = 102;
	const int TOWER_NITROGEN = 103;
	const int TOWER_LIGHTNING = 104;
	const int TOWER_FLAMETHROWER = 105;
	const int TOWER_HOWITZER = 106;
	const int TOWER_LAZER = 107;
	const int TOWER_TORNADO = 108;
	const int TOWER_BOMBER = 109;

	/// <summary>
	/// createSoldierUnit picks the dropped soldier's type using the vehicle type thresholds 8 and
	/// 10.
	/// </summary>
	const int UNIT_TYPE_SOLDIER = 1;
	const int UNIT_TYPE_SOLDIER_ARMOR_1 = 2;
	const int UNIT_TYPE_SOLDIER_ARMOR_2 = 3;
	const int UNIT_TYPE_BRON_1 = 8;
	const int UNIT_TYPE_TANK_LIGHT_1 = 10;

	// цены башен для кнопок, как в Tower.Init (по UnitType - 101)
	static readonly int[] TOWER_PRICE = { 20, 50, 30, 60, 120, 200, 40, 380 };
	/// <summary>
	/// Aligned by index with TOWER_PRICE and levelData.IsTowers; updateLabels walks all three
	/// together.
	/// </summary>
	static readonly string[] TOWER_LABELS = { "label_MachineGun", "label_RocketLauncher", "label_Nitrogen", "label_Lightning", "label_Flamethrower", "label_Howitzer", "label_Lazer", "label_Tornado" };
	// надписи правой панели выбранной башни
	static readonly string[] TOWER_PANEL_LABELS = { "labelTowerName", "labelTowerInfo", "labelUpgrade", "labelSale", "labelActivate", "labelNearest", "labelStrong", "labelWeak" };

	// бомбардировщик
	const int BOMBER_CHARGE_SECONDS = 60;
	/// <summary>
	/// The bomb's damage, blast radius and speed, all in game units.
	/// </summary>
	const float BOMBER_POWER = 4000.0f;
	const float BOMBER_RADIUS = 250.0f;
	const float BOMBER_VELOSITY = 1000.0f;

	/// <summary>
	/// Z layers set the drawing depth: a weapon at -7 is drawn over a tower at -3, which is over a
	/// unit at -1.
	/// </summary>
	const float Z_LAYER_TOWER = -3.0f;
	const float Z_LAYER_UNIT = -1.0f;
	const float Z_LAYER_WEAPON = -7.0f;
	#endregion

	#region сцена и префабы
	public GameObject FadeCameraPrefab;
	public GameObject DataManagerPrefab;
	public GameObject[] LanguageDataPrefab;
	// по UnitType - 101
	public GameObject[] TowerPrefab;
	// по UnitType - 1
	public GameObject[] UnitEnemyPrefab;
	public GameObject BomberPrefab;
	public GameObject RadarLineTowerPrefab;
	#endregion

	#region общие данные для башен, юнитов и снарядов
	public DataManager dataManager;
	public Explosion explosion;
	/// <summary>
	/// Holds SCALE_POINTS; towers, units and Explosion divide game positions by it.
	/// </summary>
	public float scalePoints;
	public Vector2 shadowVector;
	/// <summary>
	/// A sparse array: deleted units leave null holes that later units fill. Air units are also
	/// listed in arrayUnitEnemyAir.
	/// </summary>
	public UnitEnemy[] arrayUnitEnemy;
	public UnitEnemy[] arrayUnitEnemyAir;
	/// <summary>
	/// The mount variant shared by this level's towers, drawn once in Start.
	/// </summary>
	public int TowerMountNumber;
	/// <summary>
	/// Zero means no tower is selected, since tower numbers start at 1.
	/// </summary>
	public int selectNumberTower;
	public float gameSpeedFloat;
	public bool isPause;
	public bool isOptions;
	public bool isInitEngine;
	public bool isFirstWave;
	public bool isEndLevel;
	public int scores;

	public AudioSource towerFx;
	public AudioClip SOUND_UPGRADE_WAVE;
	public AudioClip SOUND_RICOCHET1;
	public AudioClip SOUND_RICOCHET2;
	public AudioClip SOUND_RICOCHET3;

	public int[] countSoundTrackFX;
	public int[] maxCountSoundTrackFX;
	public int counterSoundFireWeapon;
	public int maxCounterSoundFireWeapon = 4;
	public int counterSoundExplosionWeapon;
	public int maxCounterSoundExplosionWeapon = 4;
	public int counterSoundExplosionUnit;
	public int maxCounterSoundExplosionUnit = 4;

	public string csTOWER_MACHINE_GUN;
	public string csTOWER_LAZER;
	public string csTOWER_ROCKET_LAUNCHER;
	public string csTOWER_TORNADO;
	public string csTOWER_HOWITZER;
	public string csTOWER_FLAMETHROWER;
	public string csTOWER_LIGHTNING;
	public string csTOWER_NITROGEN;
	#endregion

	#region состояние игры (как в GAMESTATEDATA)
	public int Health;
	public int Money;
	public int gameGlobalTime;						// тики с начала уровня
	public int gameTime;							// тики с первой волны
	public int gameCounter;							// тики до следующей волны
	public int currentWave;							// сколько волн уже начато
	public bool isStartNextWave;					// волна ещё выпускает юнитов
	public int currentBomberCounter;				// заряд бомбардировщика, тиков
	/// <summary>
	/// The bomber's full charge in ticks (1800); currentBomberCounter climbs to it.
	/// </summary>
	public float BOMBER_PowerMax;
	public float BOMBER_PowerCurrent;
	public float BOMBER_FireRadius;
	public float BOMBER_FireRadiusWeapon;
	#endregion

	private LevelData levelData;
	private GameSceneLanguage language;
	private List<Tower> arrayTower = new List<Tower>();
	private int[] routeWaves;						// блоков волн, ещё не выпущенных маршрутом
	private int[] routeUnitCounter;					// выпущено юнитов текущей записи маршрута
	private int towerCounter;
	private int unitCounter;
	private int buildTowerType;						// башня, ждущая касания поля
	/// <summary>
	/// Set by ButtonClick_Bomber; the next field touch drops the bomb and clears it.
	/// </summary>
	private bool isBomberArmed;
	private AudioSource voiceFx;
	private Camera panelCamera;
	private RightPanel rightPanel;
	private SettingPanel settingPanel;
	private ProgressBar progressUpgrade;
	/// <summary>
	/// Caches labels by name so GameObject.Find runs once per label, even though updateLabels runs
	/// every frame.
	/// </summary>
	private Dictionary<string, tk2dTextMesh> labels = new Dictionary<string, tk2dTextMesh>();
	private Color labelColorSelected = new Color(1.0f, 1.0f, 1.0f);
	private Color labelColorUnSelected = new Color(0.5f, 0.5f, 0.5f);

	/// <summary>
	/// The start-up order is forced by the callers: the DataManager and the shared state first,
	/// then LevelData (InitUnitEnemyData before LoadLevel), then the level's values, then a saved
	/// match if one is to be continued.
	/// </summary>
	void Start() {
		// A DataManager that already exists (found by tag) is reused; only when none is found is
		// the prefab instantiated.
		GameObject dataManagerObject = GameObject.FindGameObjectWithTag("DataManager");
		if (dataManagerObject == null) {
			dataManagerObject = Instantiate(DataManagerPrefab, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		}
		dataManager = dataManagerObject.GetComponent<DataManager>();

		scalePoints = SCALE_POINTS;
		isPause = false;
		isOptions = false;
		isEndLevel = false;
		isFirstWave = true;
		gameSpeedFloat = 1.0f;
		// Time.timeScale is reset because a pause in a previous scene can leave it at 0.
		Time.timeScale = 1.0f;
		arrayUnitEnemy = new UnitEnemy[START_COUNT_UNIT_ENEMY];
		arrayUnitEnemyAir = new UnitEnemy[START_COUNT_UNIT_ENEMY];
		countSoundTrackFX = new int[MAX_COUNT_UNITS];
		maxCountSoundTrackFX = new int[MAX_COUNT_UNITS];
		for (int i = 0; i < MAX_COUNT_UNITS; i++) {
			maxCountSoundTrackFX[i] = 2;
		}
		explosion = GetComponent<Explosion>();
		initLanguage();

		// Relies on the field camera having at least two AudioSources, as GameScene builds it.
		AudioSource[] sounds = Camera.main.GetComponents<AudioSource>();
		towerFx = sounds[0];
		voiceFx = sounds[1];
		panelCamera = GameObject.FindGameObjectWithTag("PanelCamera").GetComponent<Camera>();
		rightPanel = GameObject.Find("RightBackground").GetComponent<RightPanel>();
		settingPanel = GameObject.Find("SettingPanel").GetComponent<SettingPanel>();
		progressUpgrade = GameObject.Find("progressUpgrade").GetComponent<ProgressBar>();
		// Both panels start hidden; the right panel appears only once a tower is selected.
		rightPanel.Hide();
		settingPanel.Hide();

		levelData = GetComponent<LevelData>();
		// InitUnitEnemyData must come before LoadLevel, and both must run before the next lines
		// read the level's values.
		levelData.InitUnitEnemyData();
		levelData.LoadLevel();

		shadowVector = levelData.shadowVector;
		Health = levelData.Health;
		Money = levelData.StartCash;
		// Survival compounds the starting cash once per day. With StartCash 100, a factor of 0.1
		// and day 2: the first pass adds 100 × 0.1 = 10, the second adds 110 × 0.1 = 11, so Money
		// = 121. Day 0 leaves 100.
		if (dataManager.isSurvivalMode) {
			// стартовые деньги растут с днём выживания так же, как деньги за юнитов
			int day = dataManager.currentSurvivalLevel[dataManager.currentlevel - 1];
			float factor = 0.0f;
			for (int cnt = 0; cnt < day; cnt++) {
				factor += (levelData.StartCash + factor) * dataManager.SurvivalDifficultyMoneyStart;
			}
			Money = (int)(levelData.StartCash + factor);
		}
		// Random.Range with integers excludes the upper bound, so the mount is 1 to
		// mountNumberPrefab.
		TowerMountNumber = UnityEngine.Random.Range(1, levelData.mountNumberPrefab + 1);
		// One slot per route, indexed like levelData.arrayWaves.
		routeWaves = new int[levelData.CountPathLevel];
		routeUnitCounter = new int[levelData.CountPathLevel];

		// 60 s × 30 ticks = 1800 ticks for a full charge.
		BOMBER_PowerMax = BOMBER_CHARGE_SECONDS * TICKS_PER_SECOND;
		BOMBER_PowerCurrent = BOMBER_POWER;
		BOMBER_FireRadius = BOMBER_RADIUS;
		BOMBER_FireRadiusWeapon = BOMBER_RADIUS;

		// The restore comes after the level is loaded and the route arrays are sized, because it
		// writes into levelData.arrayWaves, routeWaves and routeUnitCounter.
		if (dataManager.isSaveStateEnable) {
			restoreGameState();
		}

		// надписи меню настроек не меняются
		setLabel("labelResumeGame", language.csLABEL_RESUME_GAME);
		setLabel("labelRestartLevel", language.csLABEL_RESTART_LEVEL);
		setLabel("labelExitGame", language.csLABEL_EXIT_GAME);
		setLabel("labelExitGameSave", language.csLABEL_SAVE_GAME);
		updateLabels();
		// Update and LateUpdate do nothing until this flag is set, so no label or touch is handled
		// before the level and any saved match are in place.
		isInitEngine = true;
		StartCoroutine("CoroutineEngineFixedUpdate");
	}

	private void initLanguage() {
		// languageDataIndex picks the prefab in the order of Scenes.Languages.
		language = LanguageDataPrefab[dataManager.languageDataIndex].GetComponent<GameSceneLanguage>();

		csTOWER_MACHINE_GUN = language.csTOWER_MACHINE_GUN;
		csTOWER_LAZER = language.csTOWER_LAZER;
		csTOWER_ROCKET_LAUNCHER = language.csTOWER_ROCKET_LAUNCHER;
		csTOWER_TORNADO = language.csTOWER_TORNADO;
		csTOWER_HOWITZER = language.csTOWER_HOWITZER;
		csTOWER_FLAMETHROWER = language.csTOWER_FLAMETHROWER;
		csTOWER_LIGHTNING = language.csTOWER_LIGHTNING;
		csTOWER_NITROGEN = language.csTOWER_NITROGEN;
	}

	#region игровой цикл
	/// <summary>
	/// Two WaitForFixedUpdate calls per loop give one tick every second physics step. A zero
	/// deltaTime (time scale 0, as in pause) skips the tick, as does a frame longer than a second.
	/// </summary>
	IEnumerator CoroutineEngineFixedUpdate() {
		while (true) {
			if (Time.deltaTime != 0 && Time.deltaTime <= 1.0f) {
				EngineFixedUpdate();
			}
			yield return new WaitForFixedUpdate();
			yield return new WaitForFixedUpdate();
		}
	}

	/// <summary>
	/// gameGlobalTime counts from the level's start; gameTime and the bomber charge start only with
	/// the first wave.
	/// </summary>
	void EngineFixedUpdate() {
		if (isPause || isOptions || isEndLevel) {
			return;
		}
		gameGlobalTime++;
		if (isFirstWave) {
			return;
		}
		gameTime++;

		// The counter stops at the maximum, so the voice plays once per charge.
		if (currentBomberCounter < BOMBER_PowerMax) {
			currentBomberCounter++;
			if (currentBomberCounter == BOMBER_PowerMax) {
				playVoice(language.VOICE_BOMBER_POWER_ACCESS);
			}
		}

		// Spawn phase: each tick, every route that still owes blocks spawns. Once no route owes
		// anything, the countdown is set to 600 ticks.
		if (isStartNextWave) {
			isStartNextWave = false;
			for (int r = 0; r < routeWaves.Length; r++) {
				if (routeWaves[r] > 0) {
					spawnRouteTick(r);
					isStartNextWave = true;
				}
			}
			if (!isStartNextWave) {
				gameCounter = NEXT_WAVE_SECONDS * TICKS_PER_SECOND;
			}
		} else if (currentWave < levelData.countWaves) {
			gameCounter--;
			if (gameCounter <= 0) {
				startNextWave();
			}
		} else if (countUnitEnemy() == 0) {
			endLevel(true);
		}
	}

	/// <summary>
	/// Global wave currentWave starts a block on every route whose column is 1 for it. A route
	/// still busy with an earlier block keeps it and takes the new one after it.
	/// </summary>
	void startNextWave() {
		if (currentWave >= levelData.countWaves) {
			return;
		}
		for (int r = 0; r < routeWaves.Length; r++) {
			// A column value of 1 means the route takes a block in this wave. The route's counter
			// grows by one, so blocks queue up behind a block still spawning.
			if (levelData.GetTheWavesPath(currentWave, r) == 1) {
				routeWaves[r]++;
			}
		}
		currentWave++;
		isFirstWave = false;
		isStartNextWave = true;
		// The countdown is zeroed, so Label_Info shows the score, not a countdown, while the spawn
		// phase runs.
		gameCounter = 0;
		playVoice(language.VOICE_NEXT_WAVE);
	}

	/// <summary>
	/// One tick of route r: the entry at currentIndex sends UnitCount units of UnitType, each
	/// after UnitInterval steps; -1 ends the route's block for this wave.
	/// </summary>
	void spawnRouteTick(int r) {
		int i = levelData.arrayWaves[r].currentIndex;
		// A -1 entry closes the route's current block and uses up the whole tick. The route's
		// timer and unit count restart for its next block.
		if (levelData.arrayWaves[r].UnitType[i] == -1) {
			levelData.arrayWaves[r].currentIndex++;
			levelData.arrayWaves[r].gameTimeCounter = 0;
			routeUnitCounter[r] = 0;
			routeWaves[r]--;
			return;
		}
		levelData.arrayWaves[r].gameTimeCounter++;
		// The gap is UnitInterval × 2 ticks, and the first unit also waits one gap. With
		// UnitInterval 5 and UnitCount 3, units appear at ticks 10, 20 and 30, and then the index
		// moves on.
		if (levelData.arrayWaves[r].gameTimeCounter < levelData.arrayWaves[r].UnitInterval[i] * UNIT_INTERVAL_STEP) {
			return;
		}
		levelData.arrayWaves[r].gameTimeCounter = 0;
		// A new unit starts at the first point of its lane (counterAir 0).
		createUnitEnemy(levelData.arrayWaves[r].UnitType[i], r, UnityEngine.Random.Range(0, MAX_ALTERNATIVE_PATH), 0);
		routeUnitCounter[r]++;
		if (routeUnitCounter[r] >= levelData.arrayWaves[r].UnitCount[i]) {
			routeUnitCounter[r] = 0;
			levelData.arrayWaves[r].currentIndex++;
		}
	}

	void Update() {
		if (isInitEngine) {
			updateLabels();
		}
	}

	/// <summary>
	/// Touches are taken after every Update, so a tower's own button has already had its say.
	/// </summary>
	void LateUpdate() {
		// A touch is acted on only when the left mouse button is released, and only while play is
		// running.
		if (isInitEngine && Input.GetMouseButtonUp(0) && !isPause && !isOptions && !isEndLevel) {
			touchField(Input.mousePosition);
		}
	}
	#endregion

	#region юниты
	UnitEnemy createUnitEnemy(int unitType, int path, int lane, int counterAir) {
		// Unit type minus 1 indexes the prefab array: type 1 uses UnitEnemyPrefab[0].
		GameObject unitObject = Instantiate(UnitEnemyPrefab[unitType - 1], new Vector3(0, 0, Z_LAYER_UNIT), Quaternion.identity) as GameObject;
		unitObject.transform.parent = transform;
		UnitEnemy unit = unitObject.GetComponent<UnitEnemy>();
		unit.UnitType = unitType;
		unit.selectedPath = path;
		unit.selectedPathRandom = lane;
		unit.counterAir = counterAir;
		// Unit numbers start at 1 and increase for each unit created in this scene, including
		// restored ones.
		unit.unitNumber = ++unitCounter;
		unit.Init();

		// Every unit goes into arrayUnitEnemy, so countUnitEnemy counts air units too.
		addUnitEnemyArray(ref arrayUnitEnemy, unit);
		if (unit.isAir) {
			addUnitEnemyArray(ref arrayUnitEnemyAir, unit);
		}
		return unit;
	}

	// юнит в первую свободную ячейку; полный массив удваивается
	void addUnitEnemyArray(ref UnitEnemy[] array, UnitEnemy unit) {
		// The first null slot is reused. When there is none, a full 64-slot array grows to 128 and
		// the unit goes into slot 64. The ref parameter makes the caller's field point to the
		// resized array.
		for (int i = 0; i < array.Length; i++) {
			if (array[i] == null) {
				array[i] = unit;
				return;
			}
		}
		int length = array.Length;
		Array.Resize(ref array, length * 2);
		array[length] = unit;
	}

	/// <summary>
	/// Clears every slot holding the unit in both arrays, leaving holes for later units.
	/// </summary>
	public void deleteUnitEnemyArray(UnitEnemy unit) {
		for (int i = 0; i < arrayUnitEnemy.Length; i++) {
			if (arrayUnitEnemy[i] == unit) {
				arrayUnitEnemy[i] = null;
			}
		}
		for (int i = 0; i < arrayUnitEnemyAir.Length; i++) {
			if (arrayUnitEnemyAir[i] == unit) {
				arrayUnitEnemyAir[i] = null;
			}
		}
	}

	int countUnitEnemy() {
		int count = 0;
		for (int i = 0; i < arrayUnitEnemy.Length; i++) {
			if (arrayUnitEnemy[i] != null) {
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// A vehicle dropped infantry: the soldier starts where the vehicle died, heading for the
	/// point the vehicle was heading for, on the same route and lane.
	/// </summary>
	void createSoldierUnit(UnitEnemy vehicle) {
		// Vehicle types below 8 drop type 1, types 8 and 9 drop type 2, and types 10 and up drop
		// type 3.
		int soldierType = UNIT_TYPE_SOLDIER;
		if (vehicle.UnitType >= UNIT_TYPE_BRON_1) {
			soldierType = UNIT_TYPE_SOLDIER_ARMOR_1;
		}
		if (vehicle.UnitType >= UNIT_TYPE_TANK_LIGHT_1) {
			soldierType = UNIT_TYPE_SOLDIER_ARMOR_2;
		}
		int length = levelData.PathMap[vehicle.selectedPath, vehicle.selectedPathRandom].PointsPath.Length;
		// The soldier starts one point back from the vehicle's counter, with 0 becoming 1. The
		// result is capped at length - 2: on a 10-point lane, a counter of 12 gives 11, which is
		// capped to 8.
		int counterAir = Mathf.Abs(vehicle.counterAir - 1);
		if (counterAir > length - 2) {
			counterAir = length - 2;
		}
		UnitEnemy soldier = createUnitEnemy(soldierType, vehicle.selectedPath, vehicle.selectedPathRandom, counterAir);
		soldier.centerFloat = vehicle.centerFloat;
	}

	void AddMoneyCount(int money) {
		Money += money;
	}

	void SubHealth(int health) {
		if (isEndLevel) {
			return;
		}
		// Health stops at 0 and the loss is reported once; after the level ends, further damage is
		// ignored.
		Health -= health;
		if (Health <= 0) {
			Health = 0;
			endLevel(false);
		}
	}
	#endregion

	#region башни
	/// <summary>
	/// A tower button arms that tower when the level allows it and the money covers its price;
	/// the next touch on the field places it.
	/// </summary>
	void armTower(int towerType) {
		// Pressing a tower button disarms the bomber. A type the level lacks, or can't yet afford,
		// clears any armed tower.
		isBomberArmed = false;
		if (levelData.IsTowers[towerType - TOWER_MACHINE_GUN] > 0 && Money >= TOWER_PRICE[towerType - TOWER_MACHINE_GUN]) {
			buildTowerType = towerType;
		} else {
			buildTowerType = 0;
		}
	}

	void ButtonClick_MachineGun() { armTower(TOWER_MACHINE_GUN); }
	void ButtonClick_RocketLauncher() { armTower(TOWER_ROCKET_LAUNCHER); }
	void ButtonClick_Nitrogen() { armTower(TOWER_NITROGEN); }
	void ButtonClick_Lightning() { armTower(TOWER_LIGHTNING); }
	void ButtonClick_Flamethrower() { armTower(TOWER_FLAMETHROWER); }
	void ButtonClick_Howitzer() { armTower(TOWER_HOWITZER); }
	void ButtonClick_Lazer() { armTower(TOWER_LAZER); }
	void ButtonClick_Tornado() { armTower(TOWER_TORNADO); }

	Tower createTower(int towerType, Vector2 point) {
		// The game point is divided by 32 for the world position: (320, 640) is placed at (10, 20,
		// -3).
		GameObject towerObject = Instantiate(TowerPrefab[towerType - TOWER_MACHINE_GUN], new Vector3(point.x / scalePoints, point.y / scalePoints, Z_LAYER_TOWER), Quaternion.identity) as GameObject;
		towerObject.transform.parent = transform;
		Tower tower = towerObject.GetComponent<Tower>();
		tower.UnitType = towerType;
		tower.centerFloat = point;
		tower.myTransform = towerObject.transform;
		tower.Init();
		return tower;
	}

	/// <summary>
	/// Builds where the spot is inside the field, off every ground route (route 0 is flown over)
	/// and off the other towers, by the new tower's base radius, and the money covers the price.
	/// The tower then builds itself; InitMount is called here because Tower's own Update can miss
	/// the start of the construction.
	/// </summary>
	void buildTower(int towerType, Vector2 point) {
		// The tower is created before the checks so its price and base radius can be read from it;
		// it is destroyed again if the spot is refused.
		Tower tower = createTower(towerType, point);
		bool isFree = point.x >= 0 && point.y >= 0 && point.x <= FIELD_WIDTH && point.y <= FIELD_HEIGHT && Money >= tower.getPrice();
		// Routes start at 1, so route 0 never blocks building. Each lane point closer than the
		// base radius refuses the spot.
		for (int r = 1; r < levelData.CountPathLevel && isFree; r++) {
			for (int lane = 0; lane < MAX_ALTERNATIVE_PATH && isFree; lane++) {
				Vector2[] points = levelData.PathMap[r, lane].PointsPath;
				for (int i = 0; i < points.Length; i++) {
					if (Vector2.Distance(points[i], point) < tower.baseRadius) {
						isFree = false;
						break;
					}
				}
			}
		}
		// The overlap test uses the larger of the two towers' base radii.
		if (isFree && getTowerAt(point, tower.baseRadius) != null) {
			isFree = false;
		}
		if (!isFree) {
			Destroy(tower.gameObject);
			return;
		}
		Money -= tower.getPrice();
		tower.unitNumber = ++towerCounter;
		tower.isEnable = true;
		// isUpgrade = 1 starts the construction; upgradeCompleteHandler later reports it with
		// UpgradeStage 0.
		tower.isUpgrade = 1;
		tower.isShowRadius = false;
		tower.InitMount();
		arrayTower.Add(tower);
	}

	Tower getTowerAt(Vector2 point, float radius) {
		foreach (Tower tower in arrayTower) {
			// Returns the first live tower within the larger of the given radius and that tower's
			// own base radius. With radius 0, as in touchField, only the tower's own base radius
			// counts.
			if (tower != null && !tower.isRemove && Vector2.Distance(tower.centerFloat, point) < Mathf.Max(radius, tower.baseRadius)) {
				return tower;
			}
		}
		return null;
	}

	Tower getSelectedTower() {
		foreach (Tower tower in arrayTower) {
			// Towers marked for removal are skipped, and selectNumberTower 0 matches no tower.
			if (tower != null && !tower.isRemove && tower.unitNumber == selectNumberTower) {
				return tower;
			}
		}
		return null;
	}

	/// <summary>
	/// A touch on the field places the armed tower, drops the armed bomb, or, on an empty spot,
	/// deselects. Touches on the panels are theirs; a touch on a tower is its button's.
	/// </summary>
	void touchField(Vector3 screenPoint) {
		if (isPanelTouch(screenPoint)) {
			return;
		}
		Ray ray = Camera.main.ScreenPointToRay(screenPoint);
		// The ray's origin x and y are scaled by 32 into game units.
		Vector2 point = new Vector2(ray.origin.x * scalePoints, ray.origin.y * scalePoints);
		// An armed tower comes first, then an armed bomb. With neither, a touch on an empty spot
		// deselects; a touch on a tower is left to its button.
		if (buildTowerType != 0) {
			buildTower(buildTowerType, point);
			buildTowerType = 0;
		} else if (isBomberArmed) {
			dropBomb(point);
		} else if (getTowerAt(point, 0) == null) {
			selectTower(null);
		}
		updateLabels();
	}

	bool isPanelTouch(Vector3 screenPoint) {
		RaycastHit hit;
		Ray ray = panelCamera.ScreenPointToRay(screenPoint);
		if (GameObject.Find("ColliderDownPanel").GetComponent<BoxCollider>().Raycast(ray, out hit, 1000.0f)
			|| GameObject.Find("ColliderUpPanel").GetComponent<BoxCollider>().Raycast(ray, out hit, 1000.0f)) {
			return true;
		}
		// The right panel blocks touches only while it is shown, which is while a tower is
		// selected.
		return selectNumberTower != 0 && GameObject.Find("ColliderRightPanel").GetComponent<BoxCollider>().Raycast(ray, out hit, 1000.0f);
	}

	/// <summary>
	/// Sent by a tower's button with the button's own object; the tower is up its parents.
	/// </summary>
	void selectedTowerHandler(GameObject buttonObject) {
		// Tower clicks are ignored while a tower or the bomb waits for a field touch.
		if (isPause || isOptions || isEndLevel || buildTowerType != 0 || isBomberArmed) {
			return;
		}
		Transform t = buttonObject.transform;
		// Climbs from the button's object (the tower's sprite child) to the nearest parent that
		// carries a Tower.
		while (t != null && t.GetComponent<Tower>() == null) {
			t = t.parent;
		}
		if (t != null && !t.GetComponent<Tower>().isRemove) {
			selectTower(t.GetComponent<Tower>());
		}
	}

	void selectTower(Tower selected) {
		selectNumberTower = selected == null ? 0 : selected.unitNumber;
		foreach (Tower tower in arrayTower) {
			if (tower != null) {
				// Only the selected tower shows its range; selecting null hides every range.
				tower.isShowRadius = tower == selected;
			}
		}
		if (selected == null) {
			rightPanel.Hide();
		} else {
			rightPanel.Show();
		}
		updateLabels();
	}

	void upgradeCompleteHandler(Tower tower) {
		updateLabels();
		// Stage 0 means the first construction has just finished; any higher stage is an upgrade.
		if (tower.UpgradeStage == 0) {
			playVoice(language.VOICE_CONSTRUCTION_COMPLETE);
		} else {
			playVoice(language.VOICE_UPDATE_COMPLETE);
		}
	}

	void ActivateComplete(Tower tower) {
		updateLabels();
	}

	void ButtonClick_Upgrade() {
		Tower tower = getSelectedTower();
		// Refused when there is no selection, the tower is already building or upgrading, its
		// ability is running, or its stage is out of range.
		if (tower == null || tower.isUpgrade != 0 || tower.isEnableAbility || tower.UpgradeStage < 0 || tower.UpgradeStage >= tower.MaxUpgradeValue) {
			return;
		}
		// The price is charged once, up front, before the upgrade starts.
		if (Money >= tower.getPriceUpgrade()) {
			Money -= tower.getPriceUpgrade();
			tower.isUpgrade = 1;
			playVoice(language.VOICE_UPDATE);
		}
	}

	void ButtonClick_Sale() {
		Tower tower = getSelectedTower();
		if (tower == null) {
			return;
		}
		// The tower is erased and dropped from arrayTower before the selection is cleared.
		tower.eraseTower();
		arrayTower.Remove(tower);
		selectTower(null);
		playVoice(language.VOICE_SALE);
	}

	void setTargetType(int typeSearchTarget, AudioClip voice) {
		Tower tower = getSelectedTower();
		if (tower != null) {
			tower.typeSearchTarget = typeSearchTarget;
			playVoice(voice);
		}
	}

	/// <summary>
	/// Target modes: 1 is nearest, 2 strongest, 3 weakest; updateLabels highlights the matching
	/// label.
	/// </summary>
	void ButtonClick_Nearest() { setTargetType(1, language.VOICE_NEAREST_TARGET); }
	void ButtonClick_Strong() { setTargetType(2, language.VOICE_STRONG_TARGET); }
	void ButtonClick_Weak() { setTargetType(3, language.VOICE_WEAK_TARGET); }

	bool isAbilityReady(Tower tower) {
		// The ability needs an upgraded, idle tower with no running ability and no recharge left,
		// and it needs the waves to have begun.
		return tower.UpgradeStage > 0 && !isFirstWave && !tower.isEnableAbility && tower.counterAbilityProgress == 0 && tower.isUpgrade == 0;
	}

	void ButtonClick_Activate() {
		Tower tower = getSelectedTower();
		if (tower != null && isAbilityReady(tower)) {
			tower.setTowerAbility();
			playVoice(language.VOICE_HELLFIRE);
		}
	}
	#endregion

	#region бомбардировщик
	void ButtonClick_Bomber() {
		// The bomb can be armed only at full charge; arming it cancels any armed tower.
		if (currentBomberCounter >= BOMBER_PowerMax && !isEndLevel) {
			buildTowerType = 0;
			isBomberArmed = true;
		}
	}

	/// <summary>
	/// The bomb flies in from the left edge and bursts on the spot, hurting every unit in its
	/// radius; the power then charges again from zero.
	/// </summary>
	void dropBomb(Vector2 point) {
		isBomberArmed = false;
		currentBomberCounter = 0;
		// The bomb starts 100 game units left of the field at the target's height. The charge is
		// zeroed when the bomb is dropped.
		Vector2 start = new Vector2(-100.0f, point.y);
		GameObject bomberObject = Instantiate(BomberPrefab, new Vector3(start.x / scalePoints, start.y / scalePoints, Z_LAYER_WEAPON), Quaternion.identity) as GameObject;
		Weapon bomb = bomberObject.GetComponent<Weapon>();
		bomb.centerFloat = start;
		bomb.TargetCoordinateFloat = point;
		bomb.Init(this, TOWER_BOMBER, false, BOMBER_VELOSITY, BOMBER_FireRadiusWeapon, BOMBER_FireRadius, BOMBER_PowerCurrent, BOMBER_FireRadiusWeapon);
	}
	#endregion

	#region кнопки игры и меню настроек
	void ButtonClick_Pause() {
		isPause = !isPause;
		// A paused game runs at time scale 0; unpausing restores the chosen speed.
		Time.timeScale = isPause ? 0.0f : gameSpeedFloat;
	}

	void ButtonClick_Speed() {
		// Toggles between x1 and x2. While paused, the new speed takes effect on unpause.
		gameSpeedFloat = gameSpeedFloat == 1.0f ? 2.0f : 1.0f;
		if (!isPause) {
			Time.timeScale = gameSpeedFloat;
		}
	}

	void ButtonClick_Wave() {
		if (!isPause && !isOptions && !isEndLevel) {
			// Starts the next wave at once; routes still spawning queue the new blocks.
			startNextWave();
		}
	}

	void ButtonClick_Options() {
		if (!isEndLevel) {
			isOptions = true;
			settingPanel.Show();
		}
	}

	void ButtonClick_ResumeGame() {
		isOptions = false;
		settingPanel.Hide();
	}

	void ButtonClick_RestartLevel() {
		// Turning the saved-state flag off keeps the reloaded scene from restoring the match.
		// Setting isEndLevel stops ticks and touches during the fade.
		dataManager.isSaveStateEnable = false;
		isEndLevel = true;
		GameObject fadeObj = Instantiate(FadeCameraPrefab) as GameObject;
		fadeObj.SendMessage("startFade", Application.loadedLevelName);
	}

	void ButtonClick_ExitGame() {
		isEndLevel = true;
		GameObject fadeObj = Instantiate(FadeCameraPrefab) as GameObject;
		fadeObj.SendMessage("startFade", exitSceneName());
	}

	void ButtonClick_Music() {
		dataManager.isMusic = !dataManager.isMusic;
		dataManager.SaveUserData();
	}

	void ButtonClick_Sound() {
		dataManager.isSound = !dataManager.isSound;
		dataManager.SaveUserData();
	}

	string exitSceneName() {
		// Survival returns to its own day screen; otherwise the game returns to the level map.
		return dataManager.isSurvivalMode ? "SurvivalSceneEmpty" : "LevelScene";
	}

	void playVoice(AudioClip clip) {
		// Plays only when sound is on; a null clip is skipped.
		if (dataManager.isSound && clip != null) {
			voiceFx.PlayOneShot(clip);
		}
	}
	#endregion

	#region надписи
	tk2dTextMesh getLabel(string name) {
		tk2dTextMesh label;
		if (!labels.TryGetValue(name, out label)) {
			label = GameObject.Find(name).GetComponent<tk2dTextMesh>();
			labels[name] = label;
		}
		return label;
	}

	void setLabel(string name, string text) {
		tk2dTextMesh label = getLabel(name);
		label.text = text;
		label.Commit();
	}

	void setLabel(string name, string text, bool isSelected) {
		tk2dTextMesh label = getLabel(name);
		label.text = text;
		label.color = isSelected ? labelColorSelected : labelColorUnSelected;
		label.Commit();
	}

	void updateLabels() {
		setLabel("Label_Money", Money.ToString());
		setLabel("Label_Health", language.csHEALTH + " " + Health);
		setLabel("Label_Wave", language.csWAVE + " " + currentWave + "/" + levelData.countWaves);
		int seconds = gameTime / TICKS_PER_SECOND;
		// Ticks become h:mm:ss. For example, 112500 ticks is 3750 s, shown as "1:02:30".
		setLabel("Label_Time", (seconds / 3600) + ":" + (seconds / 60 % 60).ToString("00") + ":" + (seconds % 60).ToString("00"));

		// отсчёт до следующей волны, иначе очки
		string info = language.csHIGH_SCORE + " " + scores;
		if (!isFirstWave && !isStartNextWave && currentWave < levelData.countWaves) {
			// Rounds up to whole seconds: 31 ticks shows 2, and 30 ticks shows 1 with the singular
			// text.
			int next = (gameCounter + TICKS_PER_SECOND - 1) / TICKS_PER_SECOND;
			info = next == 1 ? language.csNEXT_WAVE_1_SEC : language.csNEXT_WAVE_N_SEC + " " + next + " " + language.csSECONDS;
		}
		setLabel("Label_Info", info);

		for (int i = 0; i < TOWER_LABELS.Length; i++) {
			setLabel(TOWER_LABELS[i], TOWER_PRICE[i].ToString(), levelData.IsTowers[i] > 0 && Money >= TOWER_PRICE[i]);
		}
		if (currentBomberCounter >= BOMBER_PowerMax) {
			setLabel("label_Bomber", language.csBOMBER_POWER_ACCESS, true);
		} else {
			// The percent is rounded down: 900 of 1800 ticks shows 50%.
			setLabel("label_Bomber", language.csBOMBER_POWER + " " + (int)(currentBomberCounter * 100 / BOMBER_PowerMax) + "%", false);
		}
		setLabel("label_Speed", "x" + (int)gameSpeedFloat);
		setLabel("labelMusic", dataManager.isMusic ? language.csMUSIC_ON : language.csMUSIC_OFF);
		setLabel("labelSound", dataManager.isSound ? language.csSOUND_ON : language.csSOUND_OFF);

		Tower tower = getSelectedTower();
		if (tower == null) {
			// правая панель пуста, пока башня не выбрана
			foreach (string name in TOWER_PANEL_LABELS) {
				setLabel(name, "");
			}
			return;
		}
		setLabel("labelTowerName", tower.UnitName);
		// The displayed range is half of FireRadius.
		setLabel("labelTowerInfo", language.csPOWER + " " + tower.PowerView + "\n" + language.csFIRE_RANGE + " " + (int)(tower.FireRadius / 2));
		if (tower.isUpgrade != 0) {
			// A zero maximum shows 0% instead of dividing by zero.
			setLabel("labelUpgrade", language.csUPGRADE_TIME + " " + (tower.maxUpdateProgress == 0 ? 0 : tower.counterUpdateProgress * 100 / tower.maxUpdateProgress) + "%", false);
			progressUpgrade.progress = tower.maxUpdateProgress == 0 ? 0.0f : (float)tower.counterUpdateProgress / tower.maxUpdateProgress;
		} else if (tower.UpgradeStage >= tower.MaxUpgradeValue) {
			setLabel("labelUpgrade", language.csUPGRADE_FULL, false);
			progressUpgrade.progress = 1.0f;
		} else {
			setLabel("labelUpgrade", language.csUPGRADE + " " + tower.getPriceUpgrade(), Money >= tower.getPriceUpgrade() && !tower.isEnableAbility);
			progressUpgrade.progress = 1.0f;
		}
		setLabel("labelSale", language.csSELL + " " + (int)(tower.getPrice() * COEFFICIENT_SALE));
		setLabel("labelActivate", language.csHELLFIRE, isAbilityReady(tower));
		setLabel("labelNearest", language.csLABEL_NEAREST, tower.typeSearchTarget == 1);
		setLabel("labelStrong", language.csLABEL_STRONG, tower.typeSearchTarget == 2);
		setLabel("labelWeak", language.csLABEL_WEAK, tower.typeSearchTarget == 3);
	}
	#endregion

	#region конец уровня
	/// <summary>
	/// Won or lost, the saved match is deleted. A win stores the results for the difficulty (or
	/// the survival day), unlocks what comes next, saves and reports them. Then a fade goes back
	/// to the map.
	/// </summary>
	void endLevel(bool isWin) {
		// Runs once; later wins or losses are ignored.
		if (isEndLevel) {
			return;
		}
		isEndLevel = true;
		// L is the zero-based level index. The day is read in both modes, but only survival uses
		// it.
		int L = dataManager.currentlevel - 1;
		int day = dataManager.currentSurvivalLevel[L];
		if (dataManager.isSurvivalMode) {
			dataManager.deleteSaveStateDataEx(day);
		} else {
			dataManager.deleteSaveStateData();
		}

		if (isWin) {
			// золото без потерь, серебро с половиной жизней, иначе бронза
			int award = 1;
			// Gold needs full health, and silver needs at least half of it. With a starting health
			// of 20: 20 is gold, 10 to 19 silver, and 1 to 9 bronze.
			if (Health >= levelData.Health) {
				award = 3;
			} else if (Health * 2 >= levelData.Health) {
				award = 2;
			}
			if (dataManager.isSurvivalMode) {
				storeSurvivalResult(L, day - 1, award);
				dataManager.SaveUserData();
				// Survival results are submitted with difficulty 3, after the three level
				// difficulties 0 to 2.
				dataManager.DM_SubmitScore(dataManager.currentlevel, 3, scores, gameTime, Health);
			} else {
				int diff = storeResult(L, award);
				// Winning opens the next level, unless this was the last one.
				if (L + 1 < dataManager.CURRENT_COUNT_LEVELS_IN_GAME) {
					dataManager.levelState[L + 1] = 1;
				}
				dataManager.SaveUserData();
				dataManager.DM_SubmitScore(dataManager.currentlevel, diff, scores, gameTime, Health);
				dataManager.DM_UnlockAchivements(dataManager.currentlevel, diff);
			}
		} else {
			dataManager.SaveUserData();
		}

		GameObject fadeObj = Instantiate(FadeCameraPrefab) as GameObject;
		fadeObj.SendMessage("startFade", exitSceneName());
	}

	/// <summary>
	/// Keeps the best-scoring result of the difficulty played; returns 0, 1 or 2 for easy, medium
	/// and hard.
	/// </summary>
	int storeResult(int L, int award) {
		// The medium arrays are the default, used when the difficulty is neither easy nor hard.
		int[] score = dataManager.levelScoreMedium, health = dataManager.levelHealthMedium, time = dataManager.gameTimeMedium, awards = dataManager.levelAwardMedium;
		int diff = 1;
		if (dataManager.levelDifficultyValue == dataManager.DifficultyEasy) {
			score = dataManager.levelScoreEasy; health = dataManager.levelHealthEasy; time = dataManager.gameTimeEasy; awards = dataManager.levelAwardEasy;
			diff = 0;
		} else if (dataManager.levelDifficultyValue == dataManager.DifficultyHard) {
			score = dataManager.levelScoreHard; health = dataManager.levelHealthHard; time = dataManager.gameTimeHard; awards = dataManager.levelAwardHard;
			diff = 2;
		}
		// A score equal to the best also replaces the stored health and time. The award keeps the
		// best ever reached.
		if (scores >= score[L]) {
			score[L] = scores;
			health[L] = Health;
			time[L] = gameTime;
		}
		awards[L] = Mathf.Max(awards[L], award);
		return diff;
	}

	/// <summary>
	/// Stores the day's result and opens the next day: maxLevelSurvival grows, and the four
	/// survival rows grow with it so SaveUserData can write them.
	/// </summary>
	void storeSurvivalResult(int L, int dayIndex, int award) {
		if (scores >= dataManager.levelScoreSurvival[L][dayIndex]) {
			dataManager.levelScoreSurvival[L][dayIndex] = scores;
			dataManager.levelHealthSurvival[L][dayIndex] = Health;
			dataManager.gameTimeSurvival[L][dayIndex] = gameTime;
		}
		dataManager.levelAwardSurvival[L][dayIndex] = Mathf.Max(dataManager.levelAwardSurvival[L][dayIndex], award);
		// Winning the last opened day opens one more: with three days open and dayIndex 2,
		// maxLevelSurvival becomes 4. Array.Resize keeps the existing entries and adds a zeroed
		// slot to each of the four rows.
		if (dayIndex + 1 == dataManager.maxLevelSurvival[L]) {
			dataManager.maxLevelSurvival[L]++;
			Array.Resize(ref dataManager.levelScoreSurvival[L], dataManager.maxLevelSurvival[L]);
			Array.Resize(ref dataManager.levelHealthSurvival[L], dataManager.maxLevelSurvival[L]);
			Array.Resize(ref dataManager.levelAwardSurvival[L], dataManager.maxLevelSurvival[L]);
			Array.Resize(ref dataManager.gameTimeSurvival[L], dataManager.maxLevelSurvival[L]);
		}
	}
	#endregion

	#region сохранение матча
	string saveKey() {
		if (dataManager.isSurvivalMode) {
			// Survival saves each day under its own key, so saved days don't overwrite each other.
			return dataManager.GenerateKeySaveEx(dataManager.currentSurvivalLevel[dataManager.currentlevel - 1]) + STR_PLAYER_DATA;
		}
		return dataManager.GenerateKeySave() + STR_PLAYER_DATA;
	}

	/// <summary>
	/// Saves the match into one PlayerPrefs string and leaves to the map. Shots in flight are not
	/// kept.
	/// </summary>
	void ButtonClick_GameSave() {
		if (isEndLevel) {
			return;
		}
		GAMESTATEDATA data = new GAMESTATEDATA();
		data.gameSpeedFloat = gameSpeedFloat;
		data.Health = Health;
		data.Money = Money;
		data.Score = scores;
		data.gameGlobalTime = gameGlobalTime;
		data.gameTime = gameTime;
		data.gameCounter = gameCounter;
		data.currentLevel = dataManager.currentlevel;
		data.currentWave = currentWave;
		data.levelDifficultyValue = dataManager.levelDifficultyValue;
		data.isFirstWave = isFirstWave;
		data.isStartNextWave = isStartNextWave;
		data.currentBomberCounter = currentBomberCounter;
		data.BOMBER_PowerMax = BOMBER_PowerMax;
		data.BOMBER_PowerCurrent = BOMBER_PowerCurrent;
		data.BOMBER_FireRadius = BOMBER_FireRadius;
		data.BOMBER_FireRadiusWeapon = BOMBER_FireRadiusWeapon;
		// Per-route wave progress; routeWaves is not stored, because restoreGameState recomputes
		// it.
		data.currentIndex = new int[levelData.CountPathLevel];
		data.routeUnitCounter = (int[])routeUnitCounter.Clone();
		data.gameTimeCounter = new int[levelData.CountPathLevel];
		for (int r = 0; r < levelData.CountPathLevel; r++) {
			data.currentIndex[r] = levelData.arrayWaves[r].currentIndex;
			data.gameTimeCounter[r] = levelData.arrayWaves[r].gameTimeCounter;
		}

		List<GAMESTATEDATA.TOWER_DATA> towers = new List<GAMESTATEDATA.TOWER_DATA>();
		foreach (Tower tower in arrayTower) {
			// Towers marked for removal are not saved.
			if (tower == null || tower.isRemove) {
				continue;
			}
			GAMESTATEDATA.TOWER_DATA t = new GAMESTATEDATA.TOWER_DATA();
			t.UpgradeStage = tower.UpgradeStage;
			t.centerFloat_x = tower.centerFloat.x;
			t.centerFloat_y = tower.centerFloat.y;
			t.position_x = tower.transform.position.x;
			t.position_y = tower.transform.position.y;
			t.position_z = tower.transform.position.z;
			t.UnitType = tower.UnitType;
			t.counterUpdateProgress = tower.counterUpdateProgress;
			t.isUpgrade = tower.isUpgrade;
			t.maxUpdateProgress = tower.maxUpdateProgress;
			t.isBusy = tower.isBusy;
			t.isRotate = tower.isRotate;
			t.countTimer = tower.countTimer;
			t.direction = tower.direction;
			t.angleTower = tower.angleTower;
			t.spriteAngleTower = tower.spriteAngleTower;
			t.FireCounter = tower.FireCounter;
			t.currentPipe = tower.currentPipe;
			t.labelUpgradeStatusText = tower.labelUpgradeStatus.text;
			t.typeSearchTarget = tower.typeSearchTarget;
			t.MaxCounterAbilityProgress = tower.MaxCounterAbilityProgress;
			t.counterAbilityProgress = tower.counterAbilityProgress;
			t.MaxCounterAbility = tower.MaxCounterAbility;
			t.counterAbility = tower.counterAbility;
			t.isEnableAbility = tower.isEnableAbility;
			t.FireInterval_SAVE = tower.FireInterval_SAVE;
			t.TimeIceFlame_SAVE = tower.TimeIceFlame_SAVE;
			t.PowerCurrent__SAVE = tower.PowerCurrent__SAVE;
			towers.Add(t);
		}
		data.TowerData = towers.ToArray();

		List<GAMESTATEDATA.UNIT_DATA> units = new List<GAMESTATEDATA.UNIT_DATA>();
		foreach (UnitEnemy unit in arrayUnitEnemy) {
			if (unit == null || unit.isRemove) {
				continue;
			}
			GAMESTATEDATA.UNIT_DATA u = new GAMESTATEDATA.UNIT_DATA();
			u.centerFloat_x = unit.centerFloat.x;
			u.centerFloat_y = unit.centerFloat.y;
			u.position_x = unit.transform.position.x;
			u.position_y = unit.transform.position.y;
			u.position_z = unit.transform.position.z;
			u.UnitType = unit.UnitType;
			u.isAnimated = unit.isAnimated;
			u.imageName = unit.imageName;
			u.flameTimeCounter = unit.flameTimeCounter;
			u.flameTime = unit.flameTime;
			u.flameTimeDamage = unit.flameTimeDamage;
			u.delayCounter = unit.delayCounter;
			u.delayFactorCurrent = unit.delayFactorCurrent;
			u.Velosity = unit.Velosity;
			u.counterAir = unit.counterAir;
			u.TargetCoordinateFloat_x = unit.TargetCoordinateFloat.x;
			u.TargetCoordinateFloat_y = unit.TargetCoordinateFloat.y;
			u.MaxVelosity = unit.MaxVelosity;
			u.selectedPath = unit.selectedPath;
			u.selectedPathRandom = unit.selectedPathRandom;
			u.isAir = unit.isAir;
			u.typeSourceUnit = unit.typeSourceUnit;
			u.direction = unit.direction;
			u.HealthCurrent = unit.HealthCurrent;
			u.HealthFull = unit.HealthFull;
			units.Add(u);
		}
		data.UnitData = units.ToArray();

		StringWriter writer = new StringWriter();
		new XmlSerializer(typeof(GAMESTATEDATA)).Serialize(writer, data);
		// The whole match is stored as one XML string under saveKey, and PlayerPrefs is written
		// out at once.
		PlayerPrefs.SetString(saveKey(), writer.ToString());
		PlayerPrefs.Save();

		// Saving also leaves the level through the normal exit fade.
		ButtonClick_ExitGame();
	}

	/// <summary>
	/// Brings a saved match back after the level is loaded. A route still owes the blocks of the
	/// waves started but not yet spawned, counted from the -1 marks before its index.
	/// </summary>
	void restoreGameState() {
		// With a null default, a missing key returns null and nothing is restored.
		string xml = PlayerPrefs.GetString(saveKey(), null);
		if (xml == null) {
			return;
		}
		GAMESTATEDATA data = (GAMESTATEDATA)new XmlSerializer(typeof(GAMESTATEDATA)).Deserialize(new StringReader(xml));
		gameSpeedFloat = data.gameSpeedFloat;
		Time.timeScale = gameSpeedFloat;
		Health = data.Health;
		Money = data.Money;
		scores = data.Score;
		gameGlobalTime = data.gameGlobalTime;
		gameTime = data.gameTime;
		gameCounter = data.gameCounter;
		currentWave = data.currentWave;
		isFirstWave = data.isFirstWave;
		isStartNextWave = data.isStartNextWave;
		currentBomberCounter = data.currentBomberCounter;
		BOMBER_PowerMax = data.BOMBER_PowerMax;
		BOMBER_PowerCurrent = data.BOMBER_PowerCurrent;
		BOMBER_FireRadius = data.BOMBER_FireRadius;
		BOMBER_FireRadiusWeapon = data.BOMBER_FireRadiusWeapon;
		for (int r = 0; r < levelData.CountPathLevel; r++) {
			levelData.arrayWaves[r].currentIndex = data.currentIndex[r];
			levelData.arrayWaves[r].gameTimeCounter = data.gameTimeCounter[r];
			routeUnitCounter[r] = data.routeUnitCounter[r];
			// A route owes the blocks it started minus those it finished. With three waves started
			// and columns 1, 0, 1, started is 2; one -1 before currentIndex makes done 1, so
			// routeWaves is 1.
			int done = 0;
			for (int i = 0; i < data.currentIndex[r]; i++) {
				if (levelData.arrayWaves[r].UnitType[i] == -1) {
					done++;
				}
			}
			int started = 0;
			for (int w = 0; w < currentWave; w++) {
				started += levelData.GetTheWavesPath(w, r);
			}
			routeWaves[r] = started - done;
		}

		foreach (GAMESTATEDATA.TOWER_DATA t in data.TowerData) {
			Tower tower = createTower(t.UnitType, new Vector2(t.centerFloat_x, t.centerFloat_y));
			// upgradeTower runs UpgradeStage + 1 times: a tower saved at stage 0 gets one call.
			for (int i = 0; i <= t.UpgradeStage; i++) {
				tower.upgradeTower();
			}
			tower.setTowerRadius();
			tower.setTowerBaseRadius();
			tower.unitNumber = ++towerCounter;
			tower.isEnable = true;
			tower.isShowRadius = false;
			tower.InitMount();
			tower.isUpgrade = t.isUpgrade;
			tower.counterUpdateProgress = t.counterUpdateProgress;
			tower.maxUpdateProgress = t.maxUpdateProgress;
			tower.typeSearchTarget = t.typeSearchTarget;
			tower.spriteAngleTower = t.spriteAngleTower;
			tower.angleTower = t.angleTower;
			tower.direction = t.direction;
			tower.FireCounter = t.FireCounter;
			tower.currentPipe = t.currentPipe;
			tower.countTimer = t.countTimer;
			tower.isBusy = t.isBusy;
			tower.isRotate = t.isRotate;
			tower.labelUpgradeStatus.text = t.labelUpgradeStatusText;
			// The saved ability counters are assigned after setTowerAbility, so the saved values
			// are the ones that stay.
			if (t.isEnableAbility) {
				tower.setTowerAbility();
			}
			tower.MaxCounterAbilityProgress = t.MaxCounterAbilityProgress;
			tower.counterAbilityProgress = t.counterAbilityProgress;
			tower.MaxCounterAbility = t.MaxCounterAbility;
			tower.counterAbility = t.counterAbility;
			arrayTower.Add(tower);
		}

		foreach (GAMESTATEDATA.UNIT_DATA u in data.UnitData) {
			int length = levelData.PathMap[u.selectedPath, u.selectedPathRandom].PointsPath.Length;
			// The creation index is capped at length - 2, and the exact saved counterAir is
			// assigned after Init.
			UnitEnemy unit = createUnitEnemy(u.UnitType, u.selectedPath, u.selectedPathRandom, Mathf.Min(u.counterAir, length - 2));
			unit.centerFloat = new Vector2(u.centerFloat_x, u.centerFloat_y);
			unit.TargetCoordinateFloat = new Vector2(u.TargetCoordinateFloat_x, u.TargetCoordinateFloat_y);
			unit.counterAir = u.counterAir;
			unit.HealthCurrent = u.HealthCurrent;
			unit.HealthFull = u.HealthFull;
			unit.MaxVelosity = u.MaxVelosity;
			unit.Velosity = u.Velosity;
			unit.flameTime = u.flameTime;
			unit.flameTimeCounter = u.flameTimeCounter;
			unit.flameTimeDamage = u.flameTimeDamage;
			unit.delayCounter = u.delayCounter;
			unit.delayFactorCurrent = u.delayFactorCurrent;
			unit.typeSourceUnit = u.typeSourceUnit;
			unit.direction = u.direction;
		}
	}
	#endregion
}
