/*
 * Runs a single defence tower: Init reads UnitType, fills in that type's range, power, fire rate,
 * prices and sprites, creates the range rings and starts two coroutines. TowerUpdate runs once per
 * frame and chooses a target, turns the sprite toward it and calls TowerFire whenever FireCounter
 * is zero. CoroutineTowerFixedUpdate runs every second physics step, counting down FireCounter and
 * driving the upgrade and ability timers. TowerFire damages units directly or spawns Weapon
 * objects, and stages tracer points in lightningPoints. Update draws those points through a flag
 * handshake (isLightningStatus), then shows the rings and rotates the tower and its shadows.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Init must run after UnitType and the inspector references are set, because the type switch and
/// the sprite setup read them straight away. Until isEnable is true, the tick methods and the
/// coroutines return before any gameplay work.
/// </summary>
public class Tower : MonoBehaviour
{
	/// <summary>
	/// Taken from the parent object in Init. Pause state, enemy arrays, sounds and scalePoints are
	/// all read through it.
	/// </summary>
	gameEngine gEngine;
	
	public GameObject weaponPrefab;
	public tk2dSprite spriteMount;
	public tk2dAnimatedSprite spriteAnimate;
	public tk2dSprite sprite;
	public GameObject spriteShadowObject1;
	public GameObject spriteShadowObject2;
	public GameObject RadarEffectPrefab;
	
	private RadarEffect radarEffect;
	
	
	/// <summary>
	/// These four are overwritten at the start of every lightningDraw call, so they hold no state
	/// between bolts.
	/// </summary>
	private int COUNT_NODES_POINT;
	private int COUNT_LEVEL_LIGHTNING;
	private int LENGTH_LIGHTNING;
	private int MAX_WIDTH_LIGHTNING;
	
	private const float GLOBAL_VELOSITY = 25f;
	/// <summary>
	/// 359 segments per ring. The ring loops use it both as a vertex count and as the divisor of
	/// phase_step.
	/// </summary>
	private const float PHASE_COUNT_SEGMENTS = 360-1;
	private const float PHASE_VELOSITY = 100f;
	private const float EPSILON = 0.0001f;
	private const float M_PI = (float)System.Math.PI;
	private const float M_PI_2 = ((float)System.Math.PI / 2.0f);
	
	/// <summary>
	/// isUpgrade moves FREE → BEGIN → PROCESS → FREE. BEGIN is set from outside this class,
	/// setUpgradeTower moves it to PROCESS, and setUpgradeProgressTower moves it back to FREE when
	/// the count completes.
	/// </summary>
	private const int UPGRADE_STATUS_FREE = 0;
	private const int UPGRADE_STATUS_BEGIN = 1;
	private const int UPGRADE_STATUS_PROCESS = 2;
	
	/// <summary>
	/// Values for typeSearchTarget, which searchTarget switches on: nearest (by turn angle, or by
	/// distance for lightning), highest remaining health, or lowest remaining health.
	/// </summary>
	private const int TYPE_SEARCH_TARGET_DISTANCE = 1;
	private const int TYPE_SEARCH_TARGET_STRONG = 2;
	private const int TYPE_SEARCH_TARGET_WEAK = 3;
	
	/// <summary>
	/// Added to angleVelosity on each RotateTower call. A value of 0 (the lightning tower) leaves
	/// the turn speed at zero, but lightning never turns because isRotateTower is false.
	/// </summary>
	private float accelerationTowerRotation = 0;
	private float angleVelosity = 0;
	
	/// <summary>
	/// Upper limit on angleVelosity, in degrees per step before the step is scaled by
	/// GLOBAL_VELOSITY and deltaTime.
	/// </summary>
	private const float MAX_SPEED_ANGLE_STEP_TOWER_ROTATION = 5f;
	private const float STREAK_WIDTH_UNIT_DEFAULT = 10f;
	
	
	private const float TIME_WAIT_UPGRADE = 2f;
	/// <summary>
	/// TowerUpdate multiplies FireRadius by this while idle. The tower then pre-turns toward units
	/// up to 1.5 times its range before they can be fired on.
	/// </summary>
	private const float TOWER_SPY_RADIUS_COEFF = 1.5f;
	
	/// <summary>
	/// Cap for DamageCountTargets, which upgradeTower raises by one per stage. TowerFire's
	/// lightning chain array has five slots: one primary target plus at most four extra.
	/// </summary>
	private const int MAX_DAMAGE_COUNT_TARGETS = 4;
	
	private const int TIMEOUT_GAME_FRAME = 30;
	
	
	/// <summary>
	/// Stored doubled after Init, like the fire radii. setTowerBaseRadius draws it divided by 1.15.
	/// </summary>
	public float baseRadius = 0f;
	
	public bool isRemove = false;
	
	public bool isDelete = false;
	
	public bool isRotate = false;
	public bool isBusy = false;
	public float direction = 0;
	/// <summary>
	/// Position in game units. It is divided by scalePoints wherever a world position is built, and
	/// every range test and direction is measured from it.
	/// </summary>
	public Vector2 centerFloat = new Vector2( 0, 0);

	public string UnitName;
	public int UnitType = 0;
	public int unitNumber = 0;
	
	/// <summary>
	/// Stored doubled (Init multiplies by 2), and checkFireRadius doubles the measured distance
	/// too. A base value of 240 therefore reaches 240 game units.
	/// </summary>
	public float FireRadius = 0;
	public float FireRadiusInside = 0;
	/// <summary>
	/// FireInterval is the reload in ticks of TowerFixedUpdate. TowerFire loads it into
	/// FireCounter, and updateUnitFireCounter counts FireCounter back to zero. An interval of 0
	/// lets the tower fire on every TowerUpdate frame.
	/// </summary>
	public int FireInterval = 0;
	public int FireCounter = 0;
	
	public int UpgradeStage;
	/// <summary>
	/// PowerFull holds per-shot damage after Init has scaled it. PowerCurrent is the value actually
	/// dealt and is the one the ability boosts. PowerRadius is the undivided total passed to
	/// Weapon.Init.
	/// </summary>
	float PowerFull = 0;
	public float PowerCurrent = 0;
	public float PowerRadius = 0;
	
	public float FireRadiusWeapon = 0;
	
	public bool isShowRadius;
	
	public float WeaponVelosity = 0;
	
	private const int TIME_FLAME_NOT_FOUND_TARGET = 40;
	
	public int PowerView = 0;
	
	private const int MAX_LENGTH_LIGHTNING = 64;
	
	
	/// <summary>
	/// Handshake between TowerFire and Update. At 0, TowerFire may write new tracer points and set
	/// it to 1. Update draws them and returns it to 0, so each frame draws at most one staged set.
	/// The value 2 only exists inside Update.
	/// </summary>
	private int isLightningStatus = 0;
	/// <summary>
	/// Start/end pairs in game units: pair i is at indices 2i and 2i+1, and lightningPointsCount is
	/// twice the number of pairs. The lightning chain fills at most five pairs, which is why the
	/// array has ten slots.
	/// </summary>
	private Vector2[] lightningPoints;
	private int lightningPointsCount = 0;
	
	/// <summary>
	/// Reloaded to FireInterval on every tick that has a target. Once it reaches zero with no
	/// target, currentPipe and countTimer reset, so the next burst starts from the first barrel
	/// with a full shot count.
	/// </summary>
	private int FireCounterWait = 0;
	
	public int MaxUpgradeValue;
	/// <summary>
	/// Holds one of the UPGRADE_STATUS_* values. Any value other than FREE makes TowerFixedUpdate
	/// and isGameWork stop all firing.
	/// </summary>
	public int isUpgrade = 0;
	
	public float PowerBurn = 0;
	
	/// <summary>
	/// Slow factor that the nitrogen tower writes into delayFactorCurrent. upgradeTower divides it
	/// by 1.1 per stage, for example 0.65 to about 0.591.
	/// </summary>
	public float frozenVelosity = 0f;
	
	/// <summary>
	/// Number of extra units a lightning strike chains to. Only the lightning branch of TowerFire
	/// reads it.
	/// </summary>
	public int DamageCountTargets = 0;
	
	private int countTimerBetweenFire = 0;
	
	/// <summary>
	/// Index of the barrel used for the next shot: 0–1 for rockets and 0–3 for the tornado tower.
	/// AnimateFire also uses it to choose the tornado firing animation.
	/// </summary>
	public int currentPipe = 0;
	
	/// <summary>
	/// Duration written into enemy timers: burn time for the flamethrower and slow time for
	/// nitrogen. The unit of the count is decided by UnitEnemy.
	/// </summary>
	public int TimeIceFlame = 0;
	/// <summary>
	/// Shots per burst for the rocket and tornado towers. When it is above zero, Init and
	/// upgradeTower split the burst's total power evenly across the shots.
	/// </summary>
	private int CountShots = 0;
	
	public int typeSearchTarget;
	
	public float angleTower = 0f;
	
	private float angleFlame = 0f;
	
	private const float COEFFICIENT_SALE = 0.7f;
	private const float COEFFICIENT_PRICE_UPGRADE = 2f;

	private const float COEFFICIENT_FIRE_RADIUS = 1.1f;
	private const float COEFFICIENT_FIRE_RADIUS_INSIDE = 1.1f;
	private const float COEFFICIENT_FIRE_RADIUS_WEAPON = 1.1f;
	
	private const float COEFFICIENT_POWER = 2f;
	private const float COEFFICIENT_TIME_ICE_FLAME = 2f;
	private const float COEFFICIENT_FROZEN_VELOSITY = 1.1f;
	
	private const float Z_LAYER_MAP = 0f;

	private const float Z_LAYER_BLOOD = 0f;
	private const float Z_LAYER_RUNE = 0f;

	private const float Z_LAYER_UNIT = -1f;

	private const float Z_LAYER_SPARKS = -2f;
	private const float Z_LAYER_TOWER_MOUNT = -2f;
	private const float Z_LAYER_TOWER = -3f;
	private const float Z_LAYER_TOWER_FLAMETHROWER_SMOKE = -4.2f;
	private const float Z_LAYER_TOWER_FLAMETHROWER = -4.5f;

	private const float Z_LAYER_LIGHTNING = -5f;
	private const float Z_LAYER_MAP_TREES = -5f;
	
	private const float Z_LAYER_RADAR = -6f;
	private const float Z_LAYER_UNIT_AIR_SHADOW = -6f;
	private const float Z_LAYER_UNIT_AIR = -7f;
	private const float Z_LAYER_WEAPON = -7f;
	private const float Z_LAYER_EXPLOSION = -8f;
	
	private const int PARTICLE_NITROGEN = 0;
	private const int PARTICLE_FLAMETHROWER = 1;
	private const int PARTICLE_SMOKE_BLACK = 2;
	private const int PARTICLE_LIGHTNING = 3;
	
	private const int MAX_LIGHTNING_BALL_COUNT = 4;
	
	private const int TYPE_EXPLOSION_MISSILE = 1;
	private const int TYPE_EXPLOSION_UNIT_ENEMY_AIR = 2;
	private const int TYPE_EXPLOSION_UNIT_ENEMY = 3;
	private const int TYPE_EXPLOSION_TOWER = 4;
	private const int TYPE_EXPLOSION_WEAPON_GUN = 5;
	private const int TYPE_EXPLOSION_WEAPON_UNIT_TYPE_1 = 6;
	private const int TYPE_EXPLOSION_HOWITZER = 7;
	private const int TYPE_EXPLOSION_SMOKE = 8;
	private const int TYPE_EXPLOSION_SMOKE_SMALL = 9;
	
	private const int TOWER_TYPE_BASE = 100;
	private const int TOWER_MACHINE_GUN = 101;
	private const int TOWER_ROCKET_LAUNCHER = 102;
	private const int TOWER_NITROGEN = 103;
	private const int TOWER_LIGHTNING = 104;
	private const int TOWER_FLAMETHROWER = 105;
	private const int TOWER_HOWITZER = 106;
	private const int TOWER_LAZER = 107;
	private const int TOWER_TORNADO = 108;
	
	private const int UNIT_TYPE_SOLDIER = 1;
	private const int UNIT_TYPE_SOLDIER_ARMOR_1 = 2;
	private const int UNIT_TYPE_SOLDIER_ARMOR_2 = 3;
	private const int UNIT_TYPE_JEEP = 4;
	private const int UNIT_TYPE_JEEP_ARMOR = 5;
	private const int UNIT_TYPE_TRUCK = 6;
	private const int UNIT_TYPE_TRUCK_ARMOR = 7;
	private const int UNIT_TYPE_BRON_1 = 8;
	private const int UNIT_TYPE_BRON_2 = 9;
	private const int UNIT_TYPE_TANK_LIGHT_1 = 10;
	private const int UNIT_TYPE_TANK_LIGHT_2 = 11;
	private const int UNIT_TYPE_TANK_MEDIUM_1 = 12;
	private const int UNIT_TYPE_TANK_MEDIUM_2 = 13;
	private const int UNIT_TYPE_TANK_HEAVY_1 = 14;
	private const int UNIT_TYPE_TANK_HEAVY_2 = 15;
	private const int UNIT_TYPE_MECH = 16;
	private const int UNIT_TYPE_MECH_HEAVY = 17;
	private const int UNIT_TYPE_AIR_LIGHT = 18;
	private const int UNIT_TYPE_AIR_FIGHTER_1 = 19;
	private const int UNIT_TYPE_AIR_FIGHTER_2 = 20;
	private const int UNIT_TYPE_AIR_BOMBER_1 = 21;
	private const int UNIT_TYPE_AIR_BOMBER_2 = 22;
	private const int UNIT_TYPE_BOSS_1 = 23;
	private const int UNIT_TYPE_BOSS_2 = 24;
	private const int UNIT_TYPE_BOSS_3 = 25;
	private const int UNIT_TYPE_MECH2 = 26;
	private const int UNIT_TYPE_MECH2_HEAVY = 27;
	private const int UNIT_TYPE_BOSS_4 = 28;
	private const int UNIT_TYPE_BOSS_5 = 29;
	private const int UNIT_TYPE_BOSS_6 = 30;
	
	
	/// <summary>
	/// Shots left in the current rocket or tornado burst. TowerFire reloads it from CountShots when
	/// it is zero.
	/// </summary>
	public int countTimer = 0;
	public Vector2 FireCoordinate = new Vector2( 0, 0);
	
	public float radiusColorR = 0;
	public float radiusColorG;
	public float radiusColorB = 0;
	public float radiusColorA;
	
	/// <summary>
	/// Random offset kept inside Price and PriceUpgrade. Every read of a price subtracts it again,
	/// so the offset never reaches the values returned or refunded.
	/// </summary>
	private int PriceRandomProtect = 0;
	
	/// <summary>
	/// Both include PriceRandomProtect. upgradeTower removes the offset before doing its arithmetic
	/// and adds it back afterwards.
	/// </summary>
	private int Price = 0;
	private int PriceUpgrade = 0;
	
	
	/// <summary>
	/// Length of the current upgrade in TowerFixedUpdate ticks. setUpgradeTower sets it by stage,
	/// and setUpgradeProgressTower turns the counter into a percentage.
	/// </summary>
	public int maxUpdateProgress = 0;
	public int counterUpdateProgress = 0;
	
	public Transform myTransform;
	
	private float scalePoints;
	
	string animationName = null;
	string towerMountName = null;
	string towerName = null;
	
	public string weaponImageName = null;
	
	/// <summary>
	/// Distance from the tower centre to where the laser beam starts. Init overrides it for some
	/// types.
	/// </summary>
	float H_FLAMETHROWER = 70;
	
	public UnitEnemy unitEnemyTarget = null;
	
	public ParticleSystem particleFlamethrower;
	public ParticleSystem particleFlamethrowerSmoke;
	
	/// <summary>
	/// Current heading in degrees. RotateTower moves it toward the target. Update copies it to the
	/// transform only when it differs from spriteAngleTowerPrev, which avoids rewriting the
	/// rotation every frame.
	/// </summary>
	public float spriteAngleTower;
	private float spriteAngleTowerPrev;
	
	public LineRenderer lineTrace1;
	public LineRenderer lineTrace2;
	public LineRenderer lineTrace3;
	public LineRenderer lineTrace4;
	public LineRenderer lineTrace5;
	public LineRenderer lineTrace6;
	
	public float phase;
	public float phase_step;
	public float phase_step_velosity;
	
	public Color radarSuccess;
	public Color radarError;
	/// <summary>
	/// radarLine is the outer fire-range ring and radarLineBase the tower footprint.
	/// radarLineInside is the inner dead-zone ring and exists only for the howitzer and tornado.
	/// </summary>
	private LineRenderer radarLine;
	public LineRenderer radarLineBase;
	private LineRenderer radarLineInside;
	
	public bool isEnable = false;
	
	public tk2dTextMesh labelUpgradeStatus;
	public float labelUpgradeStatusAlpha;
	
	public bool isInitComplete = false;
	
	public AudioClip SOUND_TOWER_FIRE;
	
	AudioSource sndFire;
	AudioSource sndFX;
	
	
	/// <summary>
	/// counterAbility counts down the active boost. counterAbilityProgress counts down the recharge
	/// before the ability becomes available. Both tick in restoreTowerAbility.
	/// </summary>
	public int MaxCounterAbilityProgress;
	public int counterAbilityProgress = 0;
	public int MaxCounterAbility;
	public int counterAbility = 0;
	public bool isEnableAbility = false;
	
	/// <summary>
	/// Values saved by setTowerAbility and written back by restoreTowerAbility when the boost ends.
	/// </summary>
	public int FireInterval_SAVE;
	public int TimeIceFlame_SAVE; 
	public float PowerCurrent__SAVE;
	
	
	public void Init( )
	{		
		// Cleared here so that Update calls InitMount once, the first time an upgrade begins while
		// the tower is enabled.
		isMountInit = false;
		
		counterAbility = 0;
		MaxCounterAbility = 200;
		MaxCounterAbilityProgress = 3000;
		// The recharge counter starts full, so a new tower must wait the whole recharge before its
		// ability is ready.
		counterAbilityProgress = MaxCounterAbilityProgress;
		isEnableAbility = false;
		
		radarSuccess = new Color(0.549019607f, 0.549019607f, 0.862745098f, 0.8f);
		radarError = new Color(0.784313725f, 60f/255f, 60f/255f, 0.8f);
		isEnable = false;
		sndFX = null;
		// Requires the tower to be parented under the object that carries gameEngine. Everything
		// later in Init reads through gEngine.
		gEngine = transform.parent.GetComponent<gameEngine>();
		explosion = gEngine.GetComponent<Explosion>();
		scalePoints = gEngine.scalePoints;
		isLightningStatus = 0;
		
		lineTrace1 = null;
		lineTrace2 = null;
		
		// Collected before the radar rings are instantiated below. The indices used for the tracer
		// lines therefore only count the prefab's own LineRenderers.
		LineRenderer[] lineRenders = GetComponentsInChildren<LineRenderer>();
		
		shadowVector = gEngine.shadowVector;
		
		phase = (2.0f*M_PI);
		
		// One of PHASE_COUNT_SEGMENTS steps around a full circle in radians. The ring-drawing
		// loops use it.
		phase_step = (2.0f*M_PI) / PHASE_COUNT_SEGMENTS;
		phase_step_velosity = (2.0f*M_PI) / PHASE_VELOSITY; 
		
		accelerationTowerRotation  = 0;
		angleVelosity = 0;
		
		isShowRadius = true;
		
		PowerFull = 0f;
		PowerCurrent = 0f;
		PowerRadius = 0;
		FireRadiusWeapon = 0;
		FireRadius = 0f;
		FireInterval = 0;
		FireCounter = 0;
		FireRadiusInside = 0f;
		
		WeaponVelosity = 0f;
		
		isBusy = false;
		direction = 0;
		isRotate = false;
		
		isRemove = false;
		isDelete = false;
		
		unitEnemyTarget = null;
		
		lightningPoints = new Vector2[10];
		lightningPointsCount = 0;
		
		FireCounterWait = 0;
		
		maxUpdateProgress = 0;
		counterUpdateProgress = 0;
		
		typeSearchTarget = TYPE_SEARCH_TARGET_DISTANCE;
		currentPipe = 0;
		TimeIceFlame = 0;
		CountShots = 0;
		
		radiusColorR = 0;
		radiusColorG = 255;
		radiusColorB = 0;
		radiusColorA = 40;
		
		FireCoordinate = new Vector2 (0, 0);
		countTimer = 0;
		PriceUpgrade = 0;
		isRemove = false;
		UpgradeStage = -1;
		MaxUpgradeValue = 4;
		isUpgrade = UPGRADE_STATUS_FREE;
		
		isBusy = false;
		isRotate = false;
		
		FireCounter = 0;
		
		AudioSource[] sounds = GetComponents<AudioSource>();
		if (sounds != null && sounds.Length > 0)
		{
			// The first AudioSource becomes the looping fire sound. A second one, if present,
			// carries one-shot effects such as the machine-gun ricochets.
			sndFire = sounds[0];
			sndFire.clip = SOUND_TOWER_FIRE;
			sndFire.Play();
			sndFire.Stop();
			sndFire.loop = true;
			
			if (sounds.Length > 1)
			{
				sndFX = sounds[1];
			}
		}
		
		// Random.RandomRange with int bounds excludes the maximum, so the offset lies in
		// 999..999998. It is added to every price below.
		PriceRandomProtect = Random.RandomRange(999, 999999);
		
		// Values set in each case are in base units. The block after the switch doubles the radii
		// and speeds and converts power to per-shot values. A type that matches no case keeps
		// zeros and a null towerName.
		switch(UnitType)
		{
		case TOWER_MACHINE_GUN: 
			W_Shadow = 53;
			H_Shadow = 72;
			
			// The machine gun needs at least two child LineRenderers for its twin tracers. With
			// fewer, both traces stay null and no tracers are drawn.
			if (lineRenders.Length >= 2) 
			{
				lineTrace1 = lineRenders[0];
				lineTrace2 = lineRenders[1];
			}
			
			
			UnitName = gEngine.csTOWER_MACHINE_GUN;
			Price = 20 + PriceRandomProtect;
			baseRadius = 32f;
			
			animationName = "TOWER_MACHINE_GUN_0";
			towerMountName = "MACHINE GUN_MOUNT";
			towerName = "MACHINE GUN_UPGRADE_";
			
			PowerView = 100;
			
			FireRadius = 240f;
			FireRadiusInside = 0;
			FireRadiusWeapon = 0;
			FireInterval = 5;
			
			PowerFull = 2.7f;
			PowerCurrent = PowerFull;
			
			WeaponVelosity = 0;
			
			DamageCountTargets = 0;
			
			accelerationTowerRotation  = MAX_SPEED_ANGLE_STEP_TOWER_ROTATION;
			
			frozenVelosity = 0f;
			
			PowerBurn = 0;
			
			TimeIceFlame = 0;
			CountShots = 0;
			
			isRotateTower = true;
			
			break;
		case TOWER_LAZER: 
			W_Shadow = 64;
			H_Shadow = 77;
			
			if (lineRenders.Length >= 2) 
			{
				// The laser takes its two LineRenderers in reverse child order: lineTrace1 is the
				// second child.
				lineTrace1 = lineRenders[1];
				lineTrace2 = lineRenders[0];
			}
			
			UnitName = gEngine.csTOWER_LAZER;
			Price = 40 + PriceRandomProtect;
			baseRadius = 32f;
			
			
			animationName = "TOWER_LAZER_0";
			towerMountName = "LAZER_MOUNT";
			towerName = "LAZER_UPGRADE_";
			
			PowerView = 130;
			
			FireRadius = 310f;
			FireRadiusInside = 0;
			FireRadiusWeapon = 0;
			FireInterval = 0;
			
			PowerFull = 3.1f;
			PowerCurrent = PowerFull;
			
			WeaponVelosity = 0;
			
			DamageCountTargets = 0;
			
			H_FLAMETHROWER = 35f;
			
			accelerationTowerRotation  = 3f;
			
			frozenVelosity = 0f;
			
			PowerBurn = 0;
			
			TimeIceFlame = 0;
			CountShots = 0;
			
			isRotateTower = true;
			
			break;
		case TOWER_ROCKET_LAUNCHER: 
			W_Shadow = 51;
			H_Shadow = 90;
			UnitName = gEngine.csTOWER_ROCKET_LAUNCHER;
			Price = 50 + PriceRandomProtect;
			baseRadius = 26f;
			
			animationName = null;
			towerMountName = "ROCKETLAUNCHER_MOUNT";
			towerName = "ROCKETLAUNCHER_UPGRADE_";
			weaponImageName = "rocket";
	
			PowerView = 500;
			
			FireRadius = 360f;
			FireRadiusInside = 0;
			FireRadiusWeapon = 0;
			FireInterval = 90;
			
			PowerFull = 5.6f;
			PowerCurrent = PowerFull;
			
			WeaponVelosity = 6;
			
			DamageCountTargets = 0;
			
			accelerationTowerRotation  = 1f;
			
			frozenVelosity = 0f;
			
			PowerBurn = 0;
			
			TimeIceFlame = 0;
			CountShots = 2;
			
			isRotateTower = true;
			
			break;
		case TOWER_TORNADO: 
			W_Shadow = 89;
			H_Shadow = 105;
			UnitName = gEngine.csTOWER_TORNADO;
			Price = 380 + PriceRandomProtect;
			baseRadius = 40f;
			
			animationName = "TOWER_TORNADO_0";
			towerMountName = "TORNADO_MOUNT";
			towerName = "TORNADO_UPGRADE_";
			weaponImageName = "rocket";
			
			// The PowerFull figures are per tick. The block after the switch multiplies by
			// FireInterval and divides by CountShots. For the tornado, 47.28 × 270 = 12765.6 per
			// burst, or about 1595.7 per shot across 8 shots.
			PowerView = 500;
			
			FireRadius = 600f;
			FireRadiusInside = 350;
			FireRadiusWeapon = 50;
			FireInterval = 270;
			
			PowerFull = 47.28f;
			PowerCurrent = PowerFull;
			
			WeaponVelosity = 5;
			
			DamageCountTargets = 0;
			
			accelerationTowerRotation  = 0.2f;
			
			frozenVelosity = 0f;
			
			PowerBurn = 0;
			
			TimeIceFlame = 0;
			CountShots = 8;
			
			isRotateTower = true;
			
			break;
		case TOWER_HOWITZER: 
			W_Shadow = 62;
			H_Shadow = 169;
			UnitName = gEngine.csTOWER_HOWITZER;
			Price = 200 + PriceRandomProtect;
			baseRadius = 45f;
			
			animationName = "TOWER_HOWITZER_0";
			towerMountName = "HOWITZER_MOUNT";
			towerName = "HOWITZER_TOWER_UPGRADE_";
			weaponImageName = "howitzer_weapon";
			
			PowerView = 3000;
			
			FireRadius = 360f;
			FireRadiusInside = 180;
			FireRadiusWeapon = 50;
			FireInterval = 135;
			
			PowerFull = 26.88f;
			PowerCurrent = PowerFull;
			
			WeaponVelosity = GLOBAL_VELOSITY;
			
			DamageCountTargets = 0;
			
			accelerationTowerRotation  = 0.1f;
			
			frozenVelosity = 0f;
			
			PowerBurn = 0;
			
			TimeIceFlame = 0;
			CountShots = 0;
			
			isRotateTower = true;
			
			break;
		case TOWER_FLAMETHROWER: 
			W_Shadow = 59;
			H_Shadow = 88;
			
			// The flame emitters are pushed to z = 10 and started. InitMount later stops them and
			// returns their local z to 0.
			this.particleFlamethrower.transform.position = new Vector3( this.particleFlamethrower.transform.position.x, this.particleFlamethrower.transform.position.y, 10f );
			this.particleFlamethrower.Play();
			this.particleFlamethrowerSmoke.transform.position = new Vector3( this.particleFlamethrowerSmoke.transform.position.x, this.particleFlamethrowerSmoke.transform.position.y, 10f); 
			this.particleFlamethrowerSmoke.Play();
			UnitName = gEngine.csTOWER_FLAMETHROWER;
			Price = 120 + PriceRandomProtect;
			baseRadius = 34f;
			
			animationName = null;
			towerMountName = "FLAMETHROWER_MOUNT";
			towerName = "FLAMETHROWER_UPGRADE_";
			weaponImageName = "howitzer_weapon";
			
			H_FLAMETHROWER = 45f;
			
			PowerView = 1000;
			
			FireRadius = 190f;
			FireRadiusInside = 0;
			FireRadiusWeapon = 60;
			FireInterval = 5;
			
			PowerFull = 1.3f;
			PowerCurrent = PowerFull;
			
			WeaponVelosity = 0;
			
			DamageCountTargets = 0;
			
			accelerationTowerRotation  = 0.5f;
			
			frozenVelosity = 0f;
			
			PowerBurn = 1.4f;
			
			TimeIceFlame = 450;
			CountShots = 0;
			
			isRotateTower = true;
			
			break;
		case TOWER_LIGHTNING: 
			W_Shadow = 61;
			H_Shadow = 59;
			
			// Lightning uses up to six LineRenderers: one for the branch bolt and five for the
			// main and chained bolts. With fewer than six children, all traces remain null.
			if(lineRenders.Length >= 6){
				lineTrace1 = lineRenders[0];
				lineTrace2 = lineRenders[1];
				lineTrace3 = lineRenders[2];
				lineTrace4 = lineRenders[3];
				lineTrace5 = lineRenders[4];
				lineTrace6 = lineRenders[5];
			}
			
			UnitName = gEngine.csTOWER_LIGHTNING;
			Price = 60 + PriceRandomProtect;
			baseRadius = 35f;
			
			animationName = "TOWER_LIGHTNING_0";
			towerMountName = "TESLA_MOUNT";
			towerName = "TESLA_UPGRADE_";
			weaponImageName = "howitzer_weapon";
			
			PowerView = 300;
			
			FireRadius = 250f;
			FireRadiusInside = 0;
			FireRadiusWeapon = 0;
			FireInterval = 0;
			
			PowerFull = 5.7f;
			PowerCurrent = PowerFull;
			
			WeaponVelosity = 0;
			
			DamageCountTargets = 1;
			
			accelerationTowerRotation  = 0f;
			
			frozenVelosity = 0f;
			
			PowerBurn = 0;
			
			TimeIceFlame = 0;
			CountShots = 0;
			
				// The lightning tower never turns. RotateTower returns true at once, and
				// TowerUpdate skips the idle pre-turn.
				isRotateTower = false;
			
			break;
		case TOWER_NITROGEN:
			W_Shadow = 69;
			H_Shadow = 93;
			
			this.particleFlamethrower.transform.position = new Vector3( this.particleFlamethrower.transform.position.x, this.particleFlamethrower.transform.position.y, 10f );
			this.particleFlamethrower.Play();
			this.particleFlamethrowerSmoke.transform.position = new Vector3( this.particleFlamethrowerSmoke.transform.position.x, this.particleFlamethrowerSmoke.transform.position.y, 10f); 
			this.particleFlamethrowerSmoke.Play();
			
			UnitName = gEngine.csTOWER_NITROGEN;
			Price = 30 + PriceRandomProtect;
			baseRadius = 32f;
			
			animationName = "TOWER_NITROGEN_0";
			towerMountName = "NITROGEN_MOUNT";
			towerName = "NITROGEN_UPGRADE_";
			weaponImageName = null;
			
			H_FLAMETHROWER = 44f;
			
			PowerView = 0;
			
			FireRadius = 190f;
			FireRadiusInside = 0;
			FireRadiusWeapon = 60;
			FireInterval = 10;
			
			PowerFull = 0f;
			PowerCurrent = PowerFull;
			
			WeaponVelosity = 0;
			
			DamageCountTargets = 0;
			
			accelerationTowerRotation  = 0.5f;
			
			frozenVelosity = 0.65f;
			
			PowerBurn = 0f;
			
			TimeIceFlame = 23;
			CountShots = 0;
			
			isRotateTower = true;
			break;
		}
		
		// Velocity is scaled twice, by 25 and then by 2. The rocket's base 6 becomes 300, and the
		// howitzer's GLOBAL_VELOSITY of 25 becomes 1250.
		WeaponVelosity *= GLOBAL_VELOSITY;
		
		// All radii are stored doubled. checkFireRadius doubles measured distances to match, so
		// the base numbers above stay the effective ranges.
		FireRadius *= 2f;
		FireRadiusInside *= 2f;
		FireRadiusWeapon *= 2f;
		WeaponVelosity *= 2f;
		
		baseRadius *= 2f;
		

		// For towers with a reload, per-tick power becomes per-shot power. The machine gun's 2.7 ×
		// 5 gives 13.5. The laser and lightning towers have interval 0, so they keep per-tick
		// damage because they hit every frame.
		if (FireInterval > 0)
		{			
			PowerFull *= FireInterval;
		}
		// PowerRadius keeps the full burst total before the per-shot split. For the rocket, 5.6 ×
		// 90 = 504 goes to PowerRadius, and PowerFull becomes 504 / 2 = 252.
		PowerRadius = PowerFull;
		
		PriceUpgrade = Price;
		
		if (CountShots > 0)
		{
			PowerFull = PowerFull / CountShots;
		}
		PowerCurrent = PowerFull;
		
		
		// Shows upgrade frame 0 when the type is known. An unmatched type leaves towerName null,
		// and its sprites are made fully transparent instead.
		if (towerName != null)
		{
			if (sprite != null)
			{
				sprite.spriteId = sprite.GetSpriteIdByName(towerName + "0");
			}
			
			if (spriteAnimate != null)
			{
				spriteAnimate.spriteId = spriteAnimate.GetSpriteIdByName(towerName + "0");
			}
		}else{
			if (sprite != null) {
				sprite.color = new Color(1, 1, 1, 0);
			}
			
			if (spriteAnimate != null) {
				spriteAnimate.color = new Color(1, 1, 1, 0);
			}
		}
		
		labelUpgradeStatus.text = "";
		labelUpgradeStatusAlpha = 1f;

		// Each present tower sprite receives a tk2dButton. The field keeps the last one added, and
		// the mount is used only when neither sprite exists. Clicks send selectedTowerHandler to
		// the engine object.
		if (sprite != null)
		{
			button = sprite.gameObject.AddComponent<tk2dButton>();
		}
		
		if (spriteAnimate != null)
		{
			button = spriteAnimate.gameObject.AddComponent<tk2dButton>();
		}
		
		
		if (button == null)
		{
			button = spriteMount.gameObject.AddComponent<tk2dButton>();
		}
		
		button.targetObject = gEngine.gameObject;
		button.viewCamera = Camera.main;
		button.messageNameEx = "selectedTowerHandler";
		button.buttonPressedSprite = "";
		button.buttonDownSprite = "";
		button.buttonUpSprite = "";
		button.targetScale = 1f;
		
		
		// The integer overload of Random.Range excludes its maximum, so the starting heading is a
		// whole number of degrees from 0 to 360.
		spriteAngleTower = Random.Range(0, 361);
		
		if (towerMountName != null && spriteMount != null) 
		{
			spriteMount.transform.eulerAngles = new Vector3(0f, 0f, spriteAngleTower);
		}
		
		
		GameObject radarLineObject = (GameObject)Instantiate(gEngine.RadarLineTowerPrefab, new Vector3(this.transform.position.x, this.transform.position.y, Z_LAYER_RADAR), Quaternion.identity);
		radarLineObject.transform.parent = this.transform;
		
		radarLine = radarLineObject.GetComponent<LineRenderer>();
		
		// Only these two types have a minimum range, so only they get the inner ring.
		if (UnitType == TOWER_HOWITZER || UnitType == TOWER_TORNADO)
		{
			radarLineObject = (GameObject)Instantiate(gEngine.RadarLineTowerPrefab, new Vector3(this.transform.position.x, this.transform.position.y, Z_LAYER_RADAR), Quaternion.identity);
			radarLineObject.transform.parent = this.transform;
			radarLineInside = radarLineObject.GetComponent<LineRenderer>();
		}
		
		
		radarLineObject = (GameObject)Instantiate(gEngine.RadarLineTowerPrefab, new Vector3(this.transform.position.x, this.transform.position.y, Z_LAYER_RADAR), Quaternion.identity);
		radarLineObject.transform.parent = this.transform;
		radarLineBase = radarLineObject.GetComponent<LineRenderer>();
		
		
		// All tracer lines start hidden. Update turns them on when TowerFire has staged points.
		if (lineTrace1 != null) {
			lineTrace1.gameObject.SetActive(false);
		}
		
		if (lineTrace2 != null) {
			lineTrace2.gameObject.SetActive(false);
		}
		
		if (lineTrace3 != null) {
			lineTrace3.gameObject.SetActive(false);
		}
		
		if (lineTrace4 != null) {
			lineTrace4.gameObject.SetActive(false);
		}
		
		if (lineTrace5 != null) {
			lineTrace5.gameObject.SetActive(false);
		}
		
		if (lineTrace6 != null) {
			lineTrace6.gameObject.SetActive(false);
		}
		
		// Drawn after the doubling above, because both ring methods read the scaled radii.
		setTowerRadius();
		setTowerBaseRadius();
		
		
		// Set only after every field is ready. TowerFixedUpdate and isGameWork check it before
		// doing any work.
		isInitComplete = true;
		
		StartCoroutine( "CoroutineTowerFixedUpdate" );
		StartCoroutine( "TowerUpdate" );
		
		// isAnimateFire starts true, so this call really runs the stop branch and leaves every
		// fire effect and sound in a stopped state.
		AnimateFire(false);
	}

	public int getPrice()
	{
		// Returns the tower's current value without the random offset. After upgrades this is the
		// base cost plus all upgrade costs so far.
		return Price - PriceRandomProtect;
	}

	public int getPriceUpgrade()
	{
		// Cost of the next upgrade without the random offset.
		return PriceUpgrade - PriceRandomProtect;
	}
	
	/// <summary>
	/// Saves the current interval, effect time and power, then boosts by type. Rockets and
	/// howitzers reload five times faster (rocket 90 → 18), direct-fire towers deal four times the
	/// damage, nitrogen slows four times longer, and the flamethrower gets both a longer burn and
	/// ten times the damage.
	/// </summary>
	public void setTowerAbility()
	{
		FireInterval_SAVE = FireInterval;
		TimeIceFlame_SAVE = TimeIceFlame; 
		PowerCurrent__SAVE = PowerCurrent;
		
		
		switch(UnitType)
		{
		case TOWER_ROCKET_LAUNCHER: 
		case TOWER_HOWITZER: 
			FireInterval = FireInterval / 5;
			break;
		case TOWER_MACHINE_GUN: 
		case TOWER_LIGHTNING: 
		case TOWER_LAZER: 
			PowerCurrent = PowerCurrent * 4;
			break;
		case TOWER_NITROGEN: 
			TimeIceFlame = TimeIceFlame * 4;
			break;
		case TOWER_FLAMETHROWER: 
			TimeIceFlame = TimeIceFlame * 4;
			PowerCurrent = PowerCurrent * 10;
			break;
		}
		
		// Starts the boost countdown that restoreTowerAbility decrements.
		counterAbility = MaxCounterAbility;
		
		// radarEffect is assigned only in InitMount, so this relies on the mount having been
		// initialised first.
		radarEffect.SendMessage("StopRune");
		radarEffect.SendMessage("setColorRed");
		radarEffect.SendMessage("PlayRune");		
		
		isEnableAbility = true;
		
		// Clearing the reload lets the boosted tower fire on the next frame instead of waiting out
		// its old interval.
		FireCounter = 0;
	}
	
	/// <summary>
	/// Called once per TowerFixedUpdate tick after the first wave, and only for towers past stage
	/// 0. While the boost is active it counts counterAbility down to 0, then restores the saved
	/// values and restarts the recharge. While inactive it counts counterAbilityProgress down and
	/// notifies the engine with ActivateComplete when the count reaches 0.
	/// </summary>
	public void restoreTowerAbility()
	{
		if (isEnableAbility)
		{
			if (counterAbility == 0)
			{
				// Restores the values saved at activation. An upgrade that finished during the
				// boost is replaced by the pre-boost figures saved here.
				FireInterval = FireInterval_SAVE;
				TimeIceFlame = TimeIceFlame_SAVE; 
				PowerCurrent = PowerCurrent__SAVE;
				
				isEnableAbility = false;

				counterAbilityProgress = MaxCounterAbilityProgress;	

				gEngine.SendMessage("ActivateComplete", this);
				
				radarEffect.SendMessage("StopRune");
				radarEffect.SendMessage("setColorGreen");
			}else{
				counterAbility--;

				radarEffect.SendMessage("setColorRed");
				radarEffect.SendMessage("PlayRune");
			}
		}else{
			// Once recharged, the green rune is re-sent on every tick until the ability is used.
			if (counterAbilityProgress == 0)
			{
				radarEffect.SendMessage("setColorGreen");
				radarEffect.SendMessage("PlayRune");
			}
			
			if (counterAbilityProgress != 0)
			{
				counterAbilityProgress--;
				
				if (counterAbilityProgress == 0)
				{
					radarEffect.SendMessage("setColorGreen");
					radarEffect.SendMessage("PlayRune");
					
					gEngine.SendMessage("ActivateComplete", this);
				}
			}
		}
	}
	
	public GameObject SparksEffect1Object;
	public GameObject SparksEffect2Object;
	public GameObject SparksEffect3Object;
	public GameObject SparksEffect4Object;
	public GameObject SparksEffect5Object;
	
	public ParticleSystem flareEffect1;
	public ParticleSystem flareEffect2;
	public ParticleSystem flareEffect3;
	public ParticleSystem flareEffect4;
	public ParticleSystem flareEffect5;

	public ParticleSystem glowEffect;
	
	
	/// <summary>
	/// The outer and base rings take the given colour. The inner ring always stays the same fixed
	/// reddish colour whatever is passed.
	/// </summary>
	public void setTowerRadiusColor(Color color){
		
		if (radarLine != null) {
			radarLine.SetColors(color, color);
		}
		
		if (radarLineBase != null) {
			radarLineBase.SetColors(color, color);
		}
		
		if (radarLineInside != null) {
			radarLineInside.SetColors(new Color(1f, 0.4f, 0.4f, 0.8f), new Color(1f, 0.4f, 0.4f, 0.8f));
		}
	}
	
	
	Explosion explosion;
	
	/// <summary>
	/// Rebuilds the outer ring, and the inner ring if one exists, from the current radii. It
	/// therefore runs after Init and after each upgrade.
	/// </summary>
	public void setTowerRadius(){
		float phase = (2.0f*M_PI);
		// The line is as wide as half the range, and its centre is pulled in by half that width,
		// so the band's outer edge sits on the fire radius. With scalePoints 1 and FireRadius 480,
		// the width is 120, the centre radius 180, and the band covers 120–240.
		float radarWidth = FireRadius / 2 / scalePoints / 2;
		radarLine.SetWidth(radarWidth, radarWidth);
		Vector3 p;
		int max_phase_segments = ((int)PHASE_COUNT_SEGMENTS);
		float radiusWeapon = FireRadius / 2 / scalePoints;
		radiusWeapon = radiusWeapon - radarWidth / 2;
		if (UnitType == TOWER_HOWITZER) {
			radiusWeapon *= 1.1f;
		}
		float phase_step_circle = phase_step;
		// The loop makes 361 vertices. The first 359 full steps bring the phase to zero. The last
		// two use a step divided by 1.7, so they run a little past the first vertex and the ends
		// of the thick line overlap.
		for (var i = 0; i <= max_phase_segments + 1; i++) {
			if(i == max_phase_segments){
				phase_step_circle /= 1.7f;
			}
			phase -= phase_step_circle;
			p.x = radiusWeapon * Mathf.Cos(phase);
			p.y = radiusWeapon * Mathf.Sin(phase);
			p.z = 0;
			radarLine.SetVertexCount(i + 1);
			radarLine.SetPosition(i, p);
		}
		
		
		if (radarLineInside != null) 
		{
			phase = (2.0f*M_PI);
			radarWidth = FireRadiusInside / 2 / scalePoints / 2;
			radarLineInside.SetWidth(radarWidth, radarWidth);
			max_phase_segments = ((int)PHASE_COUNT_SEGMENTS);
			radiusWeapon = FireRadiusInside / 2 / scalePoints;
			radiusWeapon = radiusWeapon - radarWidth / 2;
			
			// The loop makes 360 vertices. The final vertex lands on the same angle as the first,
			// which closes the inner ring exactly.
			for (var i = 0; i <= max_phase_segments; i++) {
				phase -= phase_step;
				p.x = radiusWeapon * Mathf.Cos(phase);
				p.y = radiusWeapon * Mathf.Sin(phase);
				p.z = 0;
				radarLineInside.SetVertexCount(i + 1);
				radarLineInside.SetPosition(i, p);
			}
		}
	}
	
	/// <summary>
	/// Draws the thin footprint ring at baseRadius / scalePoints / 1.15. The machine gun's doubled
	/// 64 gives about 55.7 world units when scalePoints is 1.
	/// </summary>
	public void setTowerBaseRadius()
	{
		float phase = (2.0f*M_PI);
		radarLineBase.SetWidth(0.5f, 0.5f);
		Vector3 p;
		int max_phase_segments = ((int)PHASE_COUNT_SEGMENTS);
		float radiusWeapon = baseRadius / scalePoints / 1.15f;
		for (var i = 0; i <= max_phase_segments; i++) {
			phase -= phase_step;
			p.x = radiusWeapon * Mathf.Cos(phase);
			p.y = radiusWeapon * Mathf.Sin(phase);
			p.z = 0;
			radarLineBase.SetVertexCount(i + 1);
			radarLineBase.SetPosition(i, p);
		}		
	}
	
	
	/// <summary>
	/// Drops the target when it is removed or when its health minus weaponPowerWarning is below
	/// EPSILON. The rocket branch of TowerFire raises weaponPowerWarning per launch. For example,
	/// health 300 with one 252 rocket in flight stays a target, but with a second rocket it is
	/// released.
	/// </summary>
	private bool checkTarget()
	{
		if (unitEnemyTarget == null)
		{
			return false;
		}
		
		if (unitEnemyTarget.isRemove)
		{
			this.unitEnemyTarget = null;
			return false;
		}
		
		if (unitEnemyTarget.HealthCurrent - unitEnemyTarget.weaponPowerWarning < EPSILON)
		{
			this.unitEnemyTarget = null;
			return false;
		}
		
		return true;
	}
	
	private bool isMountInit = false;
	
	private float W_Shadow;
	private float H_Shadow;
	private Vector2 shadowVector;
	
	public Animation TowerFireAnimate;
	public Animation TowerFireShadowAnimate;
	
	private bool isRotateTower;
	
	private tk2dButton button;
	
	private bool isAnimateFire = true;
	
	/// <summary>
	/// Runs only when the engine reports a nonzero TowerMountNumber and the type has a mount name.
	/// Otherwise isMountInit stays false and Update tries again on later frames.
	/// </summary>
	public void InitMount()
	{
		if (towerMountName != null && gEngine.TowerMountNumber != 0) 
		{
			isMountInit = true;
			
			spriteMount.spriteId = spriteMount.GetSpriteIdByName(towerMountName + " " + gEngine.TowerMountNumber);
			
			int t = UpgradeStage;
			if (t < 0) t = 0;
			if (t >= 4) t = 3;
			
			if (spriteMount != null)
			{
				spriteMount.transform.eulerAngles = new Vector3(0f, 0f, spriteAngleTower);
			}
			
			// This is the only place radarEffect is created. Every ability message in
			// setTowerAbility and restoreTowerAbility goes through it.
			GameObject radarEffectObject = (GameObject)Instantiate(RadarEffectPrefab, new Vector3(this.transform.position.x, this.transform.position.y, Z_LAYER_TOWER_MOUNT), Quaternion.identity);
			radarEffectObject.transform.parent = this.transform;
			
			radarEffect = radarEffectObject.GetComponent<RadarEffect>();
			
			Instantiate(explosion.Explosion_SMOKE_Prefab, new Vector3(this.centerFloat.x / scalePoints, this.centerFloat.y / scalePoints, Z_LAYER_TOWER_MOUNT), Quaternion.identity);
			
			// Stops the emitters started in Init and brings them back to the tower's local z = 0.
			if (particleFlamethrower != null) {
				particleFlamethrower.Stop();
				particleFlamethrower.transform.localPosition = new Vector3( particleFlamethrower.transform.localPosition.x, particleFlamethrower.transform.localPosition.y, 0 ); 
			}
			
			if (particleFlamethrowerSmoke != null) {
				particleFlamethrowerSmoke.Stop();
				particleFlamethrowerSmoke.transform.localPosition = new Vector3( particleFlamethrowerSmoke.transform.localPosition.x, particleFlamethrowerSmoke.transform.localPosition.y, 0 ); 
			}
			
			button.targetScale = 1f;
		}
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		// The mount, rune effect and smoke puff are created the first time an upgrade begins while
		// the tower is enabled.
		if (isUpgrade == UPGRADE_STATUS_BEGIN)
		{
			if (isEnable && !isMountInit)
			{
				InitMount();
			}
		}
		
		if (gEngine != null) 
		{
			// Only the sounds are stopped here. The coroutines check pause on their own through
			// isGameWork and TowerFixedUpdate.
			if (gEngine.isPause || gEngine.isOptions) 
			{
				if (sndFX != null)
				{
					sndFX.Stop();
				}
				
				if (sndFire != null)
				{
					sndFire.Stop();
				}
			}
		}else{
			return;
		}
		
		if (!isDelete) 
		{
			// Fades the finished "100%" label by 0.01 alpha per frame, so it clears after about 99
			// frames.
			if (isUpgrade == UPGRADE_STATUS_FREE && labelUpgradeStatus.text.Length != 0) 
			{
				labelUpgradeStatus.color = new Color(0.921568632f, 0.8627451f, 0.5607844f, labelUpgradeStatusAlpha);
				
				labelUpgradeStatusAlpha -= 0.01f;
				if (labelUpgradeStatusAlpha < 0.01f) 
				{
					labelUpgradeStatus.text = "";
				}
				labelUpgradeStatus.Commit();
			}

			// With no valid target, all tracers are hidden and the handshake is reset. TowerFire
			// can then stage fresh points on its next hit.
			if (!checkTarget())
			{
				if (lineTrace1 != null && lineTrace1.gameObject.activeSelf)
				{
					lineTrace1.gameObject.SetActive(false);
				}

				if (lineTrace2 != null && lineTrace2.gameObject.activeSelf)
				{
					lineTrace2.gameObject.SetActive(false);
				}

				if (lineTrace3 != null && lineTrace3.gameObject.activeSelf)
				{
					lineTrace3.gameObject.SetActive(false);
				}

				if (lineTrace4 != null && lineTrace4.gameObject.activeSelf)
				{
					lineTrace4.gameObject.SetActive(false);
				}

				if (lineTrace5 != null && lineTrace5.gameObject.activeSelf)
				{
					lineTrace5.gameObject.SetActive(false);
				}

				if (lineTrace6 != null && lineTrace6.gameObject.activeSelf)
				{
					lineTrace6.gameObject.SetActive(false);
				}

				isLightningStatus = 0;
			}
			
			
			// Consumes points staged by TowerFire. Setting the flag back to 0 at the end of each
			// case lets the next shot stage new ones.
			if (isLightningStatus == 1 && checkTarget()) {
				
				
				switch (UnitType) {
				case TOWER_MACHINE_GUN: 
					if (isLightningStatus == 1) {
						isLightningStatus = 2;
						
						if (lightningPointsCount == 2) {
							Vector3 p1 = new Vector3(lightningPoints[0].x / scalePoints, lightningPoints[0].y / scalePoints, Z_LAYER_SPARKS);
							Vector3 p2 = new Vector3(lightningPoints[1].x / scalePoints, lightningPoints[1].y / scalePoints, Z_LAYER_SPARKS);
							lineTrace1.SetPosition(0, p1);
							lineTrace1.SetPosition(1, p2);
							lineTrace1.gameObject.SetActive(true);
						}
						
						// TowerFire stages four points for the machine gun: two muzzle points and
						// two impact points, one pair per parallel tracer.
						if (lightningPointsCount == 4) {
							Vector3 p1 = new Vector3(lightningPoints[0].x / scalePoints, lightningPoints[0].y / scalePoints, Z_LAYER_SPARKS);
							Vector3 p2 = new Vector3(lightningPoints[1].x / scalePoints, lightningPoints[1].y / scalePoints, Z_LAYER_SPARKS);
							Vector3 p3 = new Vector3(lightningPoints[2].x / scalePoints, lightningPoints[2].y / scalePoints, Z_LAYER_SPARKS);
							Vector3 p4 = new Vector3(lightningPoints[3].x / scalePoints, lightningPoints[3].y / scalePoints, Z_LAYER_SPARKS);
							lineTrace1.SetPosition(0, p1);
							lineTrace1.SetPosition(1, p2);
							
							lineTrace2.SetPosition(0, p3);
							lineTrace2.SetPosition(1, p4);
							lineTrace1.gameObject.SetActive(true);
							lineTrace2.gameObject.SetActive(true);
						}
						
						isLightningStatus = 0;
					}
					break;
				case TOWER_LAZER: 
					if (isLightningStatus == 1) {
						isLightningStatus = 2;
						// Both laser lines cover the same start and end points. Only their random
						// widths differ: 0.3–0.5 for lineTrace1 and 1–2.5 for lineTrace2.
						Vector3 p1 = new Vector3(lightningPoints[0].x / scalePoints, lightningPoints[0].y / scalePoints, Z_LAYER_LIGHTNING);
						Vector3 p2 = new Vector3(lightningPoints[1].x / scalePoints, lightningPoints[1].y / scalePoints, Z_LAYER_LIGHTNING);
						Vector3 p3 = new Vector3(lightningPoints[2].x / scalePoints, lightningPoints[2].y / scalePoints, Z_LAYER_LIGHTNING);
						Vector3 p4 = new Vector3(lightningPoints[3].x / scalePoints, lightningPoints[3].y / scalePoints, Z_LAYER_LIGHTNING);
						
						float w1 = UnityEngine.Random.Range(0.3f, 0.5f);
						float w2 = UnityEngine.Random.Range(1.0f, 2.5f);
						
						lineTrace1.SetWidth(w1, w1);
						lineTrace2.SetWidth(w2, w2);
						
						lineTrace1.SetPosition(0, p1);
						lineTrace1.SetPosition(1, p2);
						
						lineTrace2.SetPosition(0, p3);
						lineTrace2.SetPosition(1, p4);
						lineTrace1.gameObject.SetActive(true);
						lineTrace2.gameObject.SetActive(true);
						isLightningStatus = 0;
					}
					break;
				case TOWER_LIGHTNING: 
					if (isLightningStatus == 1) {
						isLightningStatus = 2;
						// lightningPointsCount is twice the number of bolts, from 2 for the main
						// bolt alone up to 10 with four chained units. The main bolt goes to
						// lineTrace2 with branching allowed, and its branch is drawn into
						// lineTrace1. Chained bolts use lineTrace3 to lineTrace6 without branches.
						if (lightningPointsCount == 2) {
							lineTrace1.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace2.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lightningDraw(lightningPoints[0], lightningPoints[1], 1, 2, lineTrace2);
							lineTrace1.gameObject.SetActive(true);
							lineTrace2.gameObject.SetActive(true);
						}
						
						if (lightningPointsCount == 4) {
							lineTrace1.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace2.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace3.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							
							lightningDraw(lightningPoints[0], lightningPoints[1], 1, 2, lineTrace2);
							lightningDraw(lightningPoints[2], lightningPoints[3], 1, 1, lineTrace3);
							
							lineTrace1.gameObject.SetActive(true);
							lineTrace2.gameObject.SetActive(true);
							lineTrace3.gameObject.SetActive(true);
						}
						
						if (lightningPointsCount == 6) {
							lineTrace1.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace2.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace3.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace4.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							
							lightningDraw(lightningPoints[0], lightningPoints[1], 1, 2, lineTrace2);
							lightningDraw(lightningPoints[2], lightningPoints[3], 1, 1, lineTrace3);
							lightningDraw(lightningPoints[4], lightningPoints[5], 1, 1, lineTrace4);
							
							lineTrace1.gameObject.SetActive(true);
							lineTrace2.gameObject.SetActive(true);
							lineTrace3.gameObject.SetActive(true);
							lineTrace4.gameObject.SetActive(true);
						}
						
						if (lightningPointsCount == 8) {
							lineTrace1.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace2.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace3.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace4.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace5.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							
							lightningDraw(lightningPoints[0], lightningPoints[1], 1, 2, lineTrace2);
							lightningDraw(lightningPoints[2], lightningPoints[3], 1, 1, lineTrace3);
							lightningDraw(lightningPoints[4], lightningPoints[5], 1, 1, lineTrace4);
							lightningDraw(lightningPoints[6], lightningPoints[7], 1, 1, lineTrace5);
							
							lineTrace1.gameObject.SetActive(true);
							lineTrace2.gameObject.SetActive(true);
							lineTrace3.gameObject.SetActive(true);
							lineTrace4.gameObject.SetActive(true);
							lineTrace5.gameObject.SetActive(true);
						}
						
						if (lightningPointsCount == 10) {
							lineTrace1.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace2.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace3.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace4.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace5.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							lineTrace6.SetWidth(Random.Range(0.1f, 0.3f), Random.Range(0.1f, 0.3f));
							
							lightningDraw(lightningPoints[0], lightningPoints[1], 1, 2, lineTrace2);
							lightningDraw(lightningPoints[2], lightningPoints[3], 1, 1, lineTrace3);
							lightningDraw(lightningPoints[4], lightningPoints[5], 1, 1, lineTrace4);
							lightningDraw(lightningPoints[6], lightningPoints[7], 1, 1, lineTrace5);
							lightningDraw(lightningPoints[8], lightningPoints[9], 1, 1, lineTrace6);
							
							lineTrace1.gameObject.SetActive(true);
							lineTrace2.gameObject.SetActive(true);
							lineTrace3.gameObject.SetActive(true);
							lineTrace4.gameObject.SetActive(true);
							lineTrace5.gameObject.SetActive(true);
							lineTrace6.gameObject.SetActive(true);
						}
						
						isLightningStatus = 0;
					}
					break;
				}
			}
			
			if (isEnable)
			{
				// When the range display is off, the footprint ring stays visible only while the
				// engine's selectNumberTower is nonzero.
				if (isShowRadius) 
				{
					radarLine.gameObject.SetActive(true);
					radarLineBase.gameObject.SetActive(true);
					
					if (radarLineInside != null) 
					{
						radarLineInside.gameObject.SetActive(true);
					}
				}else{
					radarLine.gameObject.SetActive(false);
					if (gEngine.selectNumberTower != 0) 
					{
						radarLineBase.gameObject.SetActive(true);
					}else{
						radarLineBase.gameObject.SetActive(false);
					}
					
					if (radarLineInside != null) 
					{
						radarLineInside.gameObject.SetActive(false);
					}
				}
			}
			
			// The transform and shadows are only touched when the heading changed since the last
			// frame.
			if (spriteAngleTowerPrev != this.spriteAngleTower)
			{
				myTransform.eulerAngles = new Vector3(0f, 0f, spriteAngleTower);
				
				if (spriteShadowObject1 != null) 
				{
					// The shadow offset grows with the sprite size. For the machine gun, √(53² +
					// 72²) ≈ 89.4, and dividing by 12 gives about 7.45 along shadowVector before
					// scaling to world units.
					float l = Mathf.Sqrt(W_Shadow * W_Shadow + H_Shadow * H_Shadow);
					l /= 12;
					
					spriteShadowObject1.transform.eulerAngles = new Vector3(0f, 0f, spriteAngleTower);
					spriteShadowObject1.transform.position = new Vector3(myTransform.position.x + shadowVector.x * l / scalePoints, myTransform.position.y + shadowVector.y * l / scalePoints, spriteShadowObject1.transform.position.z);
					
					
					if (spriteShadowObject2 != null) 
					{
						spriteShadowObject2.transform.eulerAngles = new Vector3(0f, 0f, spriteAngleTower);
						spriteShadowObject2.transform.position = new Vector3(myTransform.position.x + shadowVector.x * l / scalePoints, myTransform.position.y + shadowVector.y * l / scalePoints, spriteShadowObject2.transform.position.z);
					}
				}				
			}
			spriteAngleTowerPrev = spriteAngleTower;
		}
	}
	
	/// <summary>
	/// Runs once, guarded by isRemove. It refunds 70% of the value without the offset: a fresh
	/// machine gun worth 20 returns 14. It then destroys the visuals and, after a delay, the object
	/// itself.
	/// </summary>
	public void eraseTower()
	{
		if (!isRemove) 
		{
			isRemove = true;
			
			AnimateFire(false);
			
			// The longer start lifetime of the two emitters, plus 0.1 s, becomes the delay before
			// the tower object is destroyed.
			float globalLifeTimeSmoke = 0;
			if (particleFlamethrowerSmoke != null) 
			{
				globalLifeTimeSmoke = particleFlamethrowerSmoke.startLifetime;
				
				particleFlamethrowerSmoke.Stop();
				particleFlamethrowerSmoke.time = 0f;
				particleFlamethrowerSmoke = null;
			}
			
			if (particleFlamethrower != null) 
			{
				if (globalLifeTimeSmoke < particleFlamethrower.startLifetime)
				{
					globalLifeTimeSmoke = particleFlamethrower.startLifetime;
				}
				
				particleFlamethrower.Stop();
				particleFlamethrower.time = 0f;
				particleFlamethrower = null;
			}
			
			gEngine.SendMessage("AddMoneyCount", (int)((Price - PriceRandomProtect) * COEFFICIENT_SALE));
			Instantiate(explosion.Explosion_SMOKE_Prefab, new Vector3(this.centerFloat.x / scalePoints, this.centerFloat.y / scalePoints, Z_LAYER_EXPLOSION), Quaternion.identity);
			
			if (spriteShadowObject1 != null) 
			{
				Destroy(spriteShadowObject1);
			}
			
			if (spriteShadowObject2 != null) 
			{
				Destroy(spriteShadowObject2);
			}
			
			if (spriteAnimate != null) 
			{
				spriteAnimate.Stop();
			}
			
			if (spriteAnimate != null) 
			{
				Destroy(spriteAnimate.gameObject);
			}
			
			if (sprite != null) 
			{
				Destroy(sprite.gameObject);
			}
			
			Destroy(spriteMount.gameObject);
			
			Destroy(this.gameObject, 0.1f + globalLifeTimeSmoke);
		}
	}
	
	
	
	/// <summary>
	/// Calls TowerFixedUpdate once every two physics steps, so all tick counts in this class are in
	/// those units. Frames with zero deltaTime or a gap over one second are skipped.
	/// </summary>
	IEnumerator CoroutineTowerFixedUpdate( ) 
	{
		while( true ) 
		{ 
			if( Time.deltaTime != 0 && Time.deltaTime <= 1.0f ) 
			{ 	
				TowerFixedUpdate();
			}
			
			yield return new WaitForFixedUpdate();
			yield return new WaitForFixedUpdate();
		}
	}
	
	/// <summary>
	/// Order matters here. A BEGIN state moves to PROCESS and counts its first tick in the same
	/// call. While an upgrade runs, the method returns before ability and reload timers tick.
	/// </summary>
	void TowerFixedUpdate() 
	{
		if (!isInitComplete) {
			return;
		}
		
		if (gEngine.isPause) {
			return;
		}
		
		if (gEngine.isOptions) {
			return;
		}
		
		if (!isEnable) {
			return;
		}
		
		if (isDelete) {
			return;
		}
		
		if (isRemove) {
			return;
		}
		
		if (isUpgrade == UPGRADE_STATUS_BEGIN) 
		{
			setUpgradeTower();
		}
		if (isUpgrade == UPGRADE_STATUS_PROCESS) 
		{
			setUpgradeProgressTower();
		}
		
		if (isUpgrade != UPGRADE_STATUS_FREE) {
			return;
		}
		
		// The ability clock only runs after the first wave and for towers upgraded past stage 0.
		if (!gEngine.isFirstWave && UpgradeStage > 0) 
		{
			restoreTowerAbility();
		}
		
		updateUnitFireCounter();
	}
	
	/// <summary>
	/// Lightning picks the nearest unit by distance. Rocket and laser towers look among air units
	/// first and fall back to all units. All other towers pick by the smallest turn. Strong and
	/// weak modes rank by health minus pending rocket damage.
	/// </summary>
	private UnitEnemy searchTarget(){
		UnitEnemy unitEnemyTargetNew = null;
		
		switch (typeSearchTarget) {
		case TYPE_SEARCH_TARGET_DISTANCE:
			if (UnitType == TOWER_LIGHTNING) {
				unitEnemyTargetNew = searchTowerTargetNearest();
			}else{
				if (UnitType == TOWER_ROCKET_LAUNCHER || UnitType == TOWER_LAZER) {
					unitEnemyTargetNew = searchTowerTargetNearestAngelAir();
				}
				if (unitEnemyTargetNew == null) 
				{ 
					unitEnemyTargetNew = searchTowerTargetNearestAngel();
				}
			}
			break;
		case TYPE_SEARCH_TARGET_STRONG: 
			if (UnitType == TOWER_ROCKET_LAUNCHER || UnitType == TOWER_LAZER) {
				unitEnemyTargetNew = searchTowerTargetStrongAir(true);
			}
			if (unitEnemyTargetNew == null) 
			{
				unitEnemyTargetNew = searchTowerTargetStrong(true);
			}
			break;
		case TYPE_SEARCH_TARGET_WEAK: 
			if (UnitType == TOWER_ROCKET_LAUNCHER || UnitType == TOWER_LAZER) {
				unitEnemyTargetNew = searchTowerTargetStrongAir(false);
			}
			if (unitEnemyTargetNew == null) 
			{
				unitEnemyTargetNew = searchTowerTargetStrong(false);
			}
			break;
		}
		return unitEnemyTargetNew;
	}
	
	/// <summary>
	/// Combines every gate used by TowerFixedUpdate with the deltaTime checks. Each wait loop in
	/// TowerUpdate waits until this is true.
	/// </summary>
	private bool isGameWork(){
		if( Time.deltaTime != 0 && Time.deltaTime <= 1.0f && isInitComplete && !gEngine.isPause && !gEngine.isOptions && isEnable && !isDelete && !isRemove && isUpgrade == UPGRADE_STATUS_FREE) 
		{ 
			return true;
		}else{
			return false;
		}
	}
	
	/// <summary>
	/// Per-frame state machine. It searches for a target, turns to it, then fires while the target
	/// stays valid and in range. Each inner loop yields at least one frame, then keeps yielding
	/// until isGameWork is true, so pauses and upgrades freeze it where it is.
	/// </summary>
	IEnumerator TowerUpdate() 
	{
		while (true) 
		{
			if (isGameWork()) 
			{ 
				do 
				{ 
					unitEnemyTarget = searchTarget();
					
					// With no target in range, a rotating tower searches each working frame with
					// FireRadius temporarily set to 1.5 times. It turns toward whatever it finds,
					// then waits a frame and searches again at normal range.
					if (unitEnemyTarget == null && isRotateTower)
					{
						UnitEnemy unitEnemyFound = null;
						while (unitEnemyFound == null) 
						{ 
							if (unitEnemyFound == null) 
							{
								while (true) 						
								{
									yield return null;
									if (isGameWork()) {
										break;
									}
								}		
							}
							float FireRadiusSave = FireRadius;
							// FireRadius is restored before the next yield, so no other code ever
							// sees the widened value.
							FireRadius = FireRadius * TOWER_SPY_RADIUS_COEFF;
							unitEnemyFound = searchTarget();
							FireRadius = FireRadiusSave;
						}
						
						while (!RotateTower(unitEnemyFound)) 
						{
							while (true) 						
							{
								yield return null;
								if (isGameWork()) {
									break;
								}
							}		
						}
					}
					
					while (true) 						
					{
						yield return null;
						if (isGameWork()) {
							break;
						}
					}
				} while (unitEnemyTarget == null);
				
				while (!RotateTower(unitEnemyTarget)) 
				{
					while (true) 						
					{
						yield return null;
						if (isGameWork()) {
							break;
						}
					}		
				}
				
				// FireCounter is only counted down by updateUnitFireCounter in TowerFixedUpdate.
				// This loop fires whenever that count reaches zero. The RotateTower result is
				// ignored here, so the tower keeps firing while it tracks.
				while (checkTarget() && checkFireRadius(unitEnemyTarget.centerFloat)) 
				{	
					if (FireCounter == 0) 
					{
						TowerFire();
					}
					
					while (true) 						
					{
						yield return null;
						if (isGameWork()) {
							break;
						}
					}
					RotateTower(unitEnemyTarget);

					// A rocket launcher locked on a ground unit gives it up as soon as any air
					// unit is in range, so that searchTarget can pick the air unit.
					if (UnitType == TOWER_ROCKET_LAUNCHER && checkTarget() 
						&& !unitEnemyTarget.isAir && isAirTarget()) {
						unitEnemyTarget = null;
					}
				}
				// Leaving the fire loop always clears the target and stops the fire effects before
				// the next search.
				unitEnemyTarget = null;	
				AnimateFire(false);
			}
			yield return null;
		}
	}
	
	/// <summary>
	/// Returns true when the heading matches the target or no turn is needed. Otherwise it moves at
	/// most one speed step. angleVelosity grows by accelerationTowerRotation per call up to 5, and
	/// nothing in this class lowers it after Init.
	/// </summary>
	private bool RotateTower(UnitEnemy unitEnemyItem)
	{
		if (!isRotateTower)
		{
			return true;
		}
		
		if (unitEnemyItem == null)
		{
			return true;
		}
		
		if (unitEnemyItem.HealthCurrent - unitEnemyItem.weaponPowerWarning < EPSILON)
		{
			return true;
		}
		
		direction = getDirectionUnitTarget(unitEnemyItem);
		// getDirectionUnitTarget returns radians. 57.29578 is degrees per radian.
		angleTower = direction * 57.29578f;
		
		angleVelosity = angleVelosity + accelerationTowerRotation;
		if (angleVelosity > MAX_SPEED_ANGLE_STEP_TOWER_ROTATION) { angleVelosity = MAX_SPEED_ANGLE_STEP_TOWER_ROTATION; }
		
		// At the cap of 5 with a deltaTime of 0.02 s, the step is 5 × 25 × 0.02 = 2.5 degrees per
		// call.
		float speed_angle_step = angleVelosity * GLOBAL_VELOSITY * Time.deltaTime;
		float delta_angle = angleTower - spriteAngleTower;
		
		while (delta_angle > 180) delta_angle -= 360;
		while (delta_angle < -180) delta_angle += 360;
		
		if (Mathf.Abs(delta_angle) < speed_angle_step) {
			spriteAngleTower = angleTower;
			return true;
		}
		
		if (delta_angle > 0) {
			spriteAngleTower = spriteAngleTower + speed_angle_step;
		}else{
			spriteAngleTower = spriteAngleTower - speed_angle_step;
		}
		return false;
	}
	
	/// <summary>
	/// Ticked from TowerFixedUpdate. It lowers FireCounter by one toward zero, and while no target
	/// is held it also drains FireCounterWait.
	/// </summary>
	public void updateUnitFireCounter()
	{
		if (FireCounter != 0) 
		{
			FireCounter--;
			
		}else{
			if( isBusy )
			{
				isBusy = false;	
			}
		}
			
		if( unitEnemyTarget != null )
		{
			FireCounterWait = FireInterval;
		}else{
			if (FireCounterWait != 0)
			{
				FireCounterWait--;
			}
			
			// For towers with interval 0 (laser, lightning), FireCounterWait is already 0, so
			// losing the target resets the burst state on the same tick.
			if (FireCounterWait == 0)
			{
				currentPipe = 0;
				countTimer = 0;
			}
		}
	}
	
	/// <summary>
	/// Enters PROCESS state, stops firing, flames and fire sound, and plays the upgrade sound if
	/// sound is on. Upgrade length doubles per stage: 60 ticks to build from stage -1, then 120,
	/// 240, 480 and 960.
	/// </summary>
	public void setUpgradeTower()
	{
		if (gEngine.isPause)
		{
			return;
		}
		
		if (isUpgrade != UPGRADE_STATUS_BEGIN)
		{
			return;
		}
		
		isUpgrade = UPGRADE_STATUS_PROCESS;
		
		labelUpgradeStatusAlpha = 1f;
		labelUpgradeStatus.color = new Color(0.921568632f, 0.8627451f, 0.5607844f, labelUpgradeStatusAlpha);
		labelUpgradeStatus.Commit();
		
		AnimateFire(false);
		unitEnemyTarget = null;
		FireCoordinate = new Vector2 (0, 0);
		countTimer = 0;
		currentPipe = 0;
		stopFlameEx();
		
		if (sndFire != null) 
		{
			sndFire.Stop();
		}
		
		gEngine.towerFx.Stop();
		gEngine.towerFx.loop = false;
		gEngine.towerFx.clip = gEngine.SOUND_UPGRADE_WAVE; 
		
		switch (UpgradeStage) {
		case -1:
			this.maxUpdateProgress = 60; 
			break;
		case 0:
			this.maxUpdateProgress = 120; 
			break;
		case 1:
			this.maxUpdateProgress = 240; 
			break;
		case 2:
			this.maxUpdateProgress = 480; 
			break;
		case 3:
			this.maxUpdateProgress = 960; 
			break;
		}
		
		
		if (gEngine.dataManager.isSound) 
		{
			gEngine.towerFx.Play();
		}
		
		counterUpdateProgress = 0;
	}
	
	/// <summary>
	/// Adds one tick and shows the whole percentage, for example 30 of 60 shows "50%". On the last
	/// tick it returns to FREE before calling upgradeTower, redraws both rings for the new radii,
	/// and sends upgradeCompleteHandler to the engine.
	/// </summary>
	public void setUpgradeProgressTower()
	{
		if (isUpgrade== UPGRADE_STATUS_PROCESS)
		{	
			counterUpdateProgress++;
			int progress = (int)((float)counterUpdateProgress / (float)maxUpdateProgress * 100f);
			labelUpgradeStatus.text = progress.ToString() + "%";
			labelUpgradeStatus.Commit();

			if (counterUpdateProgress == maxUpdateProgress)
			{	
				gEngine.towerFx.Stop();
				
				isUpgrade = UPGRADE_STATUS_FREE;				
				upgradeTower();
				setTowerRadius();
				setTowerBaseRadius();
				
				gEngine.SendMessage("upgradeCompleteHandler", this);				
			}
		}
	}
	
	/// <summary>
	/// From stage -1 this only sets stage 0, with no price or stat change, and completes
	/// construction. At MaxUpgradeValue it changes nothing.
	/// </summary>
	public void upgradeTower()
	{
		if (sndFire != null) 
		{
			sndFire.Stop();
		}
		
		if (UpgradeStage == -1)
		{
			UpgradeStage = 0;
			return;
		}else{
			if (UpgradeStage == MaxUpgradeValue) 
			{
				return;
			}
			
			// Price becomes the previous upgrade cost doubled, which equals the build cost plus
			// every upgrade cost so far. For the machine gun, Price goes 20 → 40 → 80 → 160
			// (20+20+40+80) while PriceUpgrade doubles 20 → 40 → 80 → 160.
			this.Price -= this.PriceRandomProtect;
			this.PriceUpgrade -= this.PriceRandomProtect;

			if (UpgradeStage != 0)
			{
				this.Price = PriceUpgrade;
			}
			this.Price += this.PriceUpgrade;
			
			UpgradeStage++;
			
			float CountShotsCoefficient = 1f;
			
			// Rocket bursts grow to 4 and then 6 shots. The coefficient scales total burst power
			// before it is split per shot. A 252 per-shot rocket becomes 252×2×2/4 = 252 at stage
			// 1, then 252×4×2/6 = 336 at stage 2, then ×2 per later stage.
			if (UnitType == TOWER_ROCKET_LAUNCHER)
			{
				switch (UpgradeStage) {
				case 0:
					CountShots = 2;
					break;
				case 1:
					CountShots = 4;
					CountShotsCoefficient = 2f;
					break;
				case 2:
					CountShots = 6;
					CountShotsCoefficient = 4f;
					break;
				case 3:	
				case 4:	
					CountShots = 6;
					CountShotsCoefficient = 6f;
					break;
				}
			}
			
			// From stage 1 on, the tornado keeps 8 shots with coefficient 8. The per-shot damage
			// therefore doubles per stage, for example about 1595.7 → 3191.4.
			if (UnitType == TOWER_TORNADO)
			{
				switch (UpgradeStage) {
				case 0:
					CountShots = 8;
					break;
				default:
					
					CountShots = 8;
					CountShotsCoefficient = 8f;
					break;
				}
			}
			
			this.PriceUpgrade = (int)(PriceUpgrade * COEFFICIENT_PRICE_UPGRADE);
			this.Price += this.PriceRandomProtect;
			this.PriceUpgrade += this.PriceRandomProtect;
			
	
			// Range grows 10% per stage: the machine gun's doubled 480 becomes 528.
			// FireRadiusInside is not scaled, so the dead zone stays the same size.
			this.FireRadius = FireRadius * COEFFICIENT_FIRE_RADIUS;
			this.FireRadiusWeapon = FireRadiusWeapon * COEFFICIENT_FIRE_RADIUS_WEAPON;
			
			if (CountShots > 0)
			{
				this.PowerFull = PowerFull * CountShotsCoefficient;
				this.PowerFull = this.PowerFull * COEFFICIENT_POWER;
				this.PowerFull = this.PowerFull / CountShots;
			}else{
				// Single-shot towers double direct damage, and burning damage doubles with it when
				// set.
				this.PowerFull = PowerFull * COEFFICIENT_POWER;	
				if (PowerBurn != 0)
				{
					PowerBurn = PowerBurn * COEFFICIENT_POWER;
				}
			}			
			this.PowerView = (int)(PowerView * COEFFICIENT_POWER);
			
			
			// The chain count grows by one per stage up to four. Lightning starts at 1, so it
			// reaches 4 at stage 3.
			this.DamageCountTargets++;
			if (DamageCountTargets > MAX_DAMAGE_COUNT_TARGETS)
			{
				DamageCountTargets = MAX_DAMAGE_COUNT_TARGETS;
			}
			
			frozenVelosity = frozenVelosity / COEFFICIENT_FROZEN_VELOSITY;
			
			// Only nitrogen lengthens its effect time, doubling it (23 → 46). The flamethrower's
			// burn time stays at its Init value.
			if (UnitType == TOWER_NITROGEN) {
				TimeIceFlame = (int)(TimeIceFlame * COEFFICIENT_TIME_ICE_FLAME);
			}
			
			// Power is reset here, so upgrading during an active ability replaces the boosted
			// value. As in Init, the splash power is the whole cycle's, before the per-shot split.
			this.PowerRadius = (CountShots > 0) ? PowerFull * CountShots : PowerFull;
			this.PowerCurrent = PowerFull;
			
			// Sets animation names for the types that have them. The rocket launcher and
			// flamethrower keep a null animationName.
			switch (UnitType) {
			case TOWER_MACHINE_GUN : 
				animationName = "TOWER_MACHINE_GUN_" + UpgradeStage;
				break;
			case TOWER_HOWITZER : 
				animationName = "TOWER_HOWITZER_" + UpgradeStage;
				break;
			case TOWER_LIGHTNING : 
				animationName = "TOWER_LIGHTNING_" + UpgradeStage;
				break;
			case TOWER_LAZER : 
				animationName = "TOWER_LAZER_" + UpgradeStage;
				break;
			case TOWER_NITROGEN : 
				animationName = "TOWER_NITROGEN_" + UpgradeStage;
				break;
			case TOWER_TORNADO : 
				animationName = "TOWER_TORNADO_" + UpgradeStage;
				break;
			}
		}
		
		// Shows the sprite frame for the new stage. This also runs after the -1 → 0 step and sets
		// frame 0.
		if (spriteAnimate != null) 
		{
			spriteAnimate.spriteId = spriteAnimate.GetSpriteIdByName(towerName + UpgradeStage);
		}
		
		if (sprite != null) 
		{
			sprite.spriteId = sprite.GetSpriteIdByName(towerName + UpgradeStage);
		}
	}
	
	/// <summary>
	/// Returns the closest live unit inside the firing ring. A stored distance of 0 means nothing
	/// has been found yet. Ties keep the unit seen first, and pending rocket damage is not
	/// considered.
	/// </summary>
	public UnitEnemy searchTowerTargetNearest()
	{
		if (gEngine.arrayUnitEnemy.Length == 0) 
		{
			return null;
		}
		
		float r2 = 0;
		UnitEnemy unitEnemyFound = null;
		UnitEnemy unitEnemyCurrent = null;
		
		for (int i = 0; i < gEngine.arrayUnitEnemy.Length; i++)
		{
			if (gEngine.arrayUnitEnemy[i] == null)
			{
				continue;
			}
			
			unitEnemyCurrent = gEngine.arrayUnitEnemy[i];
			
			if (unitEnemyCurrent.isRemove) 
			{
				continue;
			}				
			
			if (unitEnemyCurrent.HealthCurrent <= EPSILON) 
			{
				continue;
			}
			
			if (checkFireRadius(unitEnemyCurrent.centerFloat))
			{
				float r1 = Vector2.Distance(unitEnemyCurrent.centerFloat, this.centerFloat);
				if (r2 == 0) 
				{
					r2 = r1;
					unitEnemyFound = unitEnemyCurrent;
				}
				
				if (r1 < r2) 
				{
					r2 = r1;
					unitEnemyFound = unitEnemyCurrent;
				}
			}
		}
		return unitEnemyFound;
	}
	
	/// <summary>
	/// True if any live air unit is inside the firing ring. Only the rocket launcher's retarget
	/// check in TowerUpdate uses it.
	/// </summary>
	private bool isAirTarget()
	{
		if (gEngine.arrayUnitEnemyAir.Length == 0)
		{
			return false;
		}
		
		UnitEnemy unitEnemyCurrent = null;
		for (int i = 0; i < gEngine.arrayUnitEnemyAir.Length; i++)
		{
			if (gEngine.arrayUnitEnemyAir[i] == null)
			{
				continue;
			}
			
			unitEnemyCurrent = gEngine.arrayUnitEnemyAir[i];
			
			if (unitEnemyCurrent == null)
			{
				continue;
			}
			
			if (!unitEnemyCurrent.isAir)
			{
				continue;
			}
			
			if (unitEnemyCurrent.isRemove) 
			{
				continue;
			}				
			
			if (unitEnemyCurrent.HealthCurrent <= EPSILON) 
			{
				continue;
			}
			
			if (checkFireRadius(unitEnemyCurrent.centerFloat))
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Picks the unit that needs the smallest turn from the current heading. It skips units whose
	/// pending damage already covers their health. The angle difference is wrapped to ±180 before
	/// the absolute value is taken, so 350° and 10° count as 20° apart.
	/// </summary>
	private UnitEnemy searchTowerTargetNearestAngel()
	{
		if (gEngine.arrayUnitEnemy.Length == 0) {
			return null;
		}
		
		float r2 = 0;
		UnitEnemy unitEnemyFound = null;
		UnitEnemy unitEnemyCurrent = null;
		
		for (int i = 0; i < gEngine.arrayUnitEnemy.Length; i++)
		{
			if (gEngine.arrayUnitEnemy[i] == null)
			{
				continue;
			}
			
			unitEnemyCurrent = gEngine.arrayUnitEnemy[i];
			
			if (unitEnemyCurrent.isRemove) 
			{
				continue;
			}				
			
			if (unitEnemyCurrent.HealthCurrent <= EPSILON) 
			{
				continue;
			}
			
			if (checkFireRadius(unitEnemyCurrent.centerFloat))
			{
				float lifeCurrent = unitEnemyCurrent.HealthCurrent - unitEnemyCurrent.weaponPowerWarning;
				if (lifeCurrent <= EPSILON) 
				{
					continue;
				}
				
				float angle1 = getDirectionUnitTarget(unitEnemyCurrent);
				float phase_target = angle1 * Mathf.Rad2Deg;
				float phase_angle = phase_target - spriteAngleTower;
				
				while (phase_angle > 180) phase_angle -= 360;
				while (phase_angle < -180) phase_angle += 360;
				
				phase_angle = Mathf.Abs(phase_angle);
				
				if (unitEnemyFound == null) 
				{
					r2 = phase_angle;
					unitEnemyFound = unitEnemyCurrent;
				}
				
				if (phase_angle < r2) 
				{
					r2 = phase_angle;
					unitEnemyFound = unitEnemyCurrent;
				}
			}
		}
		return unitEnemyFound;
	}
	
	
	/// <summary>
	/// Same turn-angle selection as searchTowerTargetNearestAngel, applied only to the air unit
	/// array.
	/// </summary>
	private UnitEnemy searchTowerTargetNearestAngelAir()
	{
		if (gEngine.arrayUnitEnemyAir.Length == 0) {
			return null;
		}
		
		float r2 = 0;
		UnitEnemy unitEnemyFound = null;
		UnitEnemy unitEnemyCurrent = null;
		
		for (int i = 0; i < gEngine.arrayUnitEnemyAir.Length; i++)
		{
			if (gEngine.arrayUnitEnemyAir[i] == null)
			{
				continue;
			}
			
			unitEnemyCurrent = gEngine.arrayUnitEnemyAir[i];
			
			if (unitEnemyCurrent.isRemove) 
			{
				continue;
			}				
			
			if (unitEnemyCurrent.HealthCurrent <= EPSILON) 
			{
				continue;
			}
			
			if (checkFireRadius(unitEnemyCurrent.centerFloat))
			{
				float lifeCurrent = unitEnemyCurrent.HealthCurrent - unitEnemyCurrent.weaponPowerWarning;
				if (lifeCurrent <= EPSILON) 
				{
					continue;
				}
				
				float angle1 = getDirectionUnitTarget(unitEnemyCurrent);
				float phase_target = angle1 * Mathf.Rad2Deg;
				float phase_angle = phase_target - spriteAngleTower;
				
				while (phase_angle > 180) phase_angle -= 360;
				while (phase_angle < -180) phase_angle += 360;
				
				phase_angle = Mathf.Abs(phase_angle);
				
				if (unitEnemyFound == null) 
				{
					r2 = phase_angle;
					unitEnemyFound = unitEnemyCurrent;
				}
				
				if (phase_angle < r2) 
				{
					r2 = phase_angle;
					unitEnemyFound = unitEnemyCurrent;
				}
			}
		}
		return unitEnemyFound;
	}
	
	
	/// <summary>
	/// Ranks units by health minus pending damage, with r2 = 0 meaning nothing has been found yet.
	/// isStrong keeps the highest value and the weak mode the lowest. Because both comparisons
	/// include equality, a tie goes to the later unit in the array.
	/// </summary>
	private UnitEnemy searchTowerTargetStrong(bool isStrong)
	{
		if (gEngine.arrayUnitEnemy.Length == 0) {
			return null;
		}
		
		float r2 = 0;
		UnitEnemy unitEnemyFound = null;
		UnitEnemy unitEnemyCurrent = null;
		
		for (int i = 0; i < gEngine.arrayUnitEnemy.Length; i++)
		{
			if (gEngine.arrayUnitEnemy[i] == null)
			{
				continue;
			}
			
			unitEnemyCurrent = gEngine.arrayUnitEnemy[i];
			
			if (unitEnemyCurrent.isRemove) 
			{
				continue;
			}				
			
			if (unitEnemyCurrent.HealthCurrent <= EPSILON) 
			{
				continue;
			}
			
			if (checkFireRadius(unitEnemyCurrent.centerFloat))
			{
				float r1 = unitEnemyCurrent.HealthCurrent - unitEnemyCurrent.weaponPowerWarning;
				
				if (r1 <= EPSILON) 
				{
					continue;
				}
				
				if (r2 == 0) 
				{
					r2 = r1;
					unitEnemyFound = unitEnemyCurrent;
				}
				
				if (isStrong == false) 
				{
					if (r1 <= r2) 
					{
						if (r1 == r2)
						{
							r2 = r1;
							unitEnemyFound = unitEnemyCurrent;
						}
						else
						{
							r2 = r1;
							unitEnemyFound = unitEnemyCurrent;
						}
					}					
				}else{
					if (r1 >= r2) 
					{
						if (r1 == r2)
						{
							r2 = r1;
							unitEnemyFound = unitEnemyCurrent;
						}
						else
						{
							r2 = r1;
							unitEnemyFound = unitEnemyCurrent;
						}
					}
				}
			}
		}
		return unitEnemyFound;
	}
	
	/// <summary>
	/// Same health ranking as searchTowerTargetStrong, applied only to the air unit array.
	/// </summary>
	private UnitEnemy searchTowerTargetStrongAir(bool isStrong)
	{
		if (gEngine.arrayUnitEnemyAir.Length == 0) {
			return null;
		}
		
		float r2 = 0;
		UnitEnemy unitEnemyFound = null;
		UnitEnemy unitEnemyCurrent = null;
		
		for (int i = 0; i < gEngine.arrayUnitEnemyAir.Length; i++)
		{
			if (gEngine.arrayUnitEnemyAir[i] == null)
			{
				continue;
			}
			
			unitEnemyCurrent = gEngine.arrayUnitEnemyAir[i];
			
			if (unitEnemyCurrent.isRemove) 
			{
				continue;
			}				
			
			if (unitEnemyCurrent.HealthCurrent <= EPSILON) 
			{
				continue;
			}
			
			if (checkFireRadius(unitEnemyCurrent.centerFloat))
			{
				float r1 = unitEnemyCurrent.HealthCurrent - unitEnemyCurrent.weaponPowerWarning;
				
				if (r1 <= EPSILON) 
				{
					continue;
				}
				
				if (r2 == 0) 
				{
					r2 = r1;
					unitEnemyFound = unitEnemyCurrent;
				}
				
				if (isStrong == false) 
				{
					if (r1 <= r2) 
					{
						if (r1 == r2)
						{
							r2 = r1;
							unitEnemyFound = unitEnemyCurrent;
						}
						else
						{
							r2 = r1;
							unitEnemyFound = unitEnemyCurrent;
						}
					}					
				}else{
					if (r1 >= r2) 
					{
						if (r1 == r2)
						{
							r2 = r1;
							unitEnemyFound = unitEnemyCurrent;
						}
						else
						{
							r2 = r1;
							unitEnemyFound = unitEnemyCurrent;
						}
					}
				}
			}
		}
		return unitEnemyFound;
	}
	
	
	
	/// <summary>
	/// Does nothing if the requested state already holds. TowerFire calls it with true on every
	/// shot, so start-up effects run once per engagement and last until TowerUpdate calls it with
	/// false.
	/// </summary>
	void AnimateFire(bool start)
	{
		if (start == isAnimateFire) {
			return;
		}
		
		if (start)
		{
			isAnimateFire = true;
			
			startFlame();
			
			if (glowEffect != null) 
			{
				glowEffect.Play();
			}
			
			switch (UnitType) {
			case TOWER_LIGHTNING:

				// The lightning animation is paused by setting its speed to 0 on stop and resumed
				// here, rather than restarted.
				if (TowerFireAnimate != null && TowerFireAnimate.GetComponent<Animation>()["TowerLightningFire"].speed == 0) 
				{
					TowerFireAnimate.GetComponent<Animation>()["TowerLightningFire"].speed = 1;
				}
				
				if (TowerFireShadowAnimate != null && TowerFireShadowAnimate.GetComponent<Animation>()["TowerLightningFire"].speed == 0) 
				{
					TowerFireShadowAnimate.GetComponent<Animation>()["TowerLightningFire"].speed = 1;
				}
				break;
			case TOWER_HOWITZER: 
				if (TowerFireAnimate != null) 
				{
					TowerFireAnimate.Stop();
					TowerFireAnimate.Play();
				}
				
				if (TowerFireShadowAnimate != null) 
				{
					TowerFireShadowAnimate.Stop();
					TowerFireShadowAnimate.Play();
				}
				break;
			case TOWER_TORNADO: 
				// The tornado plays the firing animation for the barrel currentPipe points to,
				// unless an animation is already running.
				switch (currentPipe) {
				case 0: 
					if (spriteAnimate != null && !spriteAnimate.Playing )
					{
						spriteAnimate.Play(animationName + "_1");
					}
					break;
				case 1: 
					if (spriteAnimate != null && !spriteAnimate.Playing )
					{
						spriteAnimate.Play(animationName + "_2");
					}
					break;
				case 2: 
					if (spriteAnimate != null && !spriteAnimate.Playing )
					{
						spriteAnimate.Play(animationName + "_3");
					}
					break;
				case 3: 
					if (spriteAnimate != null && !spriteAnimate.Playing )
					{
						spriteAnimate.Play(animationName + "_4");
					}
					break;
				}
				break;
			default :
				if (spriteAnimate != null && !spriteAnimate.Playing )
				{
					spriteAnimate.Play(animationName );
				}
				if (TowerFireAnimate != null && !TowerFireAnimate.isPlaying)
				{
					TowerFireAnimate.Play();
				}
				
				break;
			}
			
			if (sndFire != null && !sndFire.isPlaying && gEngine.dataManager.isSound) 
			{
				sndFire.Play();
			}
			
			if (sndFire != null && !gEngine.dataManager.isSound) 
			{
				sndFire.Stop();
			}
			
			if (UnitType == TOWER_MACHINE_GUN) 
			{
				int iHitSound = 0;
				if (gEngine.dataManager.isSound) 
				{
					// The integer Random.Range gives 0–19, and values 1, 2 and 3 each pick a
					// ricochet clip, so about 15% of engagements start with one.
					iHitSound = Random.Range(0, 20);
					
					if(iHitSound == 1) 
					{
						sndFX.clip = gEngine.SOUND_RICOCHET1;
						sndFX.Play();
					}
					
					if(iHitSound == 2) 
					{
						sndFX.clip = gEngine.SOUND_RICOCHET2;
						sndFX.Play();
					}
					
					if(iHitSound == 3) 
					{
						sndFX.clip = gEngine.SOUND_RICOCHET3;
						sndFX.Play();
					}
				}				
			}
		}else{
			isAnimateFire = false;
			
			// The flame is switched off by a delayed coroutine. Firing again within its two
			// seconds keeps the flame alive.
			StartCoroutine("stopFlame");
			
			switch (UnitType) {
			case TOWER_LIGHTNING:
				if (TowerFireAnimate != null && TowerFireAnimate.isPlaying) 
				{
					TowerFireAnimate.GetComponent<Animation>()["TowerLightningFire"].speed = 0;
				}
				
				if (TowerFireShadowAnimate != null && TowerFireShadowAnimate.isPlaying) 
				{
					TowerFireShadowAnimate.GetComponent<Animation>()["TowerLightningFire"].speed = 0;
				}
				break;
			// Howitzer and tornado animations are left to finish on their own.
			case TOWER_HOWITZER: 
			case TOWER_TORNADO: 
				break;
			default:
				if (spriteAnimate != null && spriteAnimate.Playing)
				{
					spriteAnimate.Stop();
				}
				if (TowerFireAnimate != null && TowerFireAnimate.isPlaying) 
				{
					TowerFireAnimate.Stop();
				}
				
				if (TowerFireShadowAnimate != null && TowerFireShadowAnimate.isPlaying) 
				{
					TowerFireShadowAnimate.Stop();
				}
				break;
			}
			
			// Returns the animated sprite to the idle frame of the current stage, once the tower
			// has been built.
			if (UpgradeStage >= 0) 
			{
				if (spriteAnimate != null) 
				{
					spriteAnimate.spriteId = spriteAnimate.GetSpriteIdByName(towerName + UpgradeStage);
				}
			}
			
			if (glowEffect != null && glowEffect.isPlaying)
			{
				glowEffect.Stop();
			}
			
			if (flareEffect1 != null && flareEffect1.isPlaying) 
			{
				flareEffect1.Stop();
			}
			
			if (flareEffect2 != null && flareEffect2.isPlaying) 
			{
				flareEffect2.Stop();
			}
			
			if (flareEffect3 != null && flareEffect3.isPlaying) 
			{
				flareEffect3.Stop();
			}
			
			if (flareEffect4 != null && flareEffect4.isPlaying) 
			{
				flareEffect4.Stop();
			}
			
			if (flareEffect5 != null && flareEffect5.isPlaying) 
			{
				flareEffect5.Stop();
			}
			
			// The howitzer's fire sound is left playing when the tower stops firing.
			if (UnitType != TOWER_HOWITZER && sndFire != null && sndFire.isPlaying) 
			{
				sndFire.Stop();
			}
		}
	}
	
	/// <summary>
	/// Fires one shot at the current target and reloads FireCounter. unitEnemyFire keeps the unit,
	/// because the rocket branch may clear unitEnemyTarget before the final health check.
	/// </summary>
	private void TowerFire()
	{
		if (!checkTarget()) 
		{
			return;
		}
		
		if (FireCounter != 0) 
		{
			return;
		}
		
		UnitEnemy unitEnemyFire = unitEnemyTarget;
		FireCounter = FireInterval;
		AnimateFire(true);
		
		switch (UnitType) 
		{
		case TOWER_MACHINE_GUN: 
			unitEnemyTarget.typeSourceUnit = UnitType;
			
			unitEnemyTarget.SendMessage("SubHealthUnitEnemy", PowerCurrent);
			
			// HITPOINT1 and HITPOINT2 are muzzle points 30 units along the aim line, 10 units to
			// either side. HITPOINT3 and HITPOINT4 are on the target, pulled back 5 units toward
			// the tower and also 10 units to either side. Together they form the two parallel
			// tracers.
			Vector2 HITPOINT1,HITPOINT2,HITPOINT3,HITPOINT4;
			
			float Q1 = centerFloat.x;
			float Q2 = centerFloat.y;
			
			Vector2 V2 = unitEnemyTarget.centerFloat - centerFloat;
			float H1 = V2.x;
			float H2 = V2.y;
			
			float L1 = 30;
			float Diameter = 5;
			Diameter *= 2f;
			float V1,V2x,W1,W2;
			float dd = Mathf.Sqrt(H1 * H1 + H2 * H2);
			
			float XX1 = L1 * H1 / dd ;
			float YY1 = L1 * H2 / dd;
			float XK1 = -Diameter * H2 / dd;
			float YK1 = Diameter * H1 / dd;
			float XX2 = Diameter * H2 / dd;
			float YK2 = -Diameter * H1 / dd;
			V1 = Q1 + XX1 + XK1;
			W1 = Q2 + YY1 + YK1;
			V2x = Q1+ XX1 + XX2;
			W2 = Q2+ YY1 + YK2;

			HITPOINT1 = new Vector2(V1, W1);
			HITPOINT2 = new Vector2(V2x, W2);

			float Q1_ = unitEnemyTarget.centerFloat.x;
			float Q2_ = unitEnemyTarget.centerFloat.y;
			
			Vector2 V2_ = unitEnemyTarget.centerFloat - centerFloat;
			float H1_ = V2_.x;
			float H2_ = V2_.y;
			
			float Diameter_ = 5;
			float DiameterWidth_ = 5;
			DiameterWidth_ *= 2f;
			
			float dd_ = Mathf.Sqrt(H1_ * H1_ + H2_ * H2_);
			
			float XK1_ = -Diameter_ * H1_ / dd_;
			float YK1_ = -Diameter_ * H2_ / dd_;
			
			float XK2_ = -DiameterWidth_ * H2_ / dd_;
			float YK2_ = DiameterWidth_ * H1_ / dd_;
			
			float XK3_ = DiameterWidth_ * H2_ / dd_;
			float YK3_ = -DiameterWidth_ * H1_ / dd_;
			
			float V1_, V2_x, W1_, W2_;
			
			V1_ = Q1_ + XK1_ + XK2_;
			W1_ = Q2_ + YK1_ + YK2_;
			
			V2_x = Q1_ + XK1_ + XK3_;
			W2_ = Q2_ + YK1_ + YK3_;
			
			HITPOINT3 = new Vector2(V1_, W1_);
			HITPOINT4 = new Vector2(V2_x, W2_);
			
			// Spark positions are jittered by a few whole units around each impact point and
			// converted to world units.
			Vector3 SparkCoord1 = new Vector3(( HITPOINT3.x + UnityEngine.Random.Range(-6, 7)) / scalePoints, ( HITPOINT3.y + UnityEngine.Random.Range(-6, 6))/ scalePoints, Z_LAYER_SPARKS );
			this.flareEffect1.transform.position = SparkCoord1;
			
			if (flareEffect1.isStopped) 
			{
				flareEffect1.Play();
			}
			
			Vector3 SparkCoord2 = new Vector3(( HITPOINT4.x + UnityEngine.Random.Range(-6, 7)) / scalePoints, ( HITPOINT4.y + UnityEngine.Random.Range(-6, 6))/ scalePoints, Z_LAYER_SPARKS );
			this.flareEffect2.transform.position = SparkCoord2;
			if (flareEffect2.isStopped) 
			{
				flareEffect2.Play();
			}

			// Tracer points are only written when Update has consumed the previous set.
			if (isLightningStatus == 0) 
			{
				lightningPointsCount = 4;
				lightningPoints[0] = HITPOINT1;
				lightningPoints[1] = HITPOINT3;
				lightningPoints[2] = HITPOINT2;
				lightningPoints[3] = HITPOINT4;
				
				isLightningStatus = 1;
			}
			
			break;
		case TOWER_LAZER: 
			unitEnemyTarget.typeSourceUnit = UnitType;
			
			// The laser has interval 0 and hits on every frame of TowerUpdate. Damage is scaled by
			// gameSpeedFloat.
			unitEnemyTarget.SendMessage("SubHealthUnitEnemy", PowerCurrent * gEngine.gameSpeedFloat);
			
			// The beam starts H_FLAMETHROWER units from the tower centre along the aim line and
			// ends at the target centre.
			Vector2 R1 = unitEnemyTarget.centerFloat - centerFloat;
			R1.Normalize();
			R1 *= H_FLAMETHROWER;
			R1 += centerFloat;
			
			if (isLightningStatus == 0) 
			{
				lightningPointsCount = 4;
				
				lightningPoints[0] = R1;
				lightningPoints[1] = unitEnemyTarget.centerFloat;
				
				lightningPoints[2] = R1;
				lightningPoints[3] = unitEnemyTarget.centerFloat;
				isLightningStatus = 1;
			}
			
			Vector3 SparkCoord1_ = new Vector3((unitEnemyTarget.centerFloat.x + UnityEngine.Random.Range(-6, 7)) / scalePoints, (unitEnemyTarget.centerFloat.y + UnityEngine.Random.Range(-6, 6))/ scalePoints, Z_LAYER_SPARKS );
			this.flareEffect1.transform.position = SparkCoord1_;
			
			if (flareEffect1.isStopped) 
			{
				flareEffect1.Play();
			}
			break;
		case TOWER_HOWITZER: 
			// The shell spawns 40 units from the centre toward the target. A zero distance is
			// replaced by 1 to avoid dividing by zero.
			Vector2 direction = unitEnemyTarget.centerFloat - centerFloat;
			float directionL = Mathf.Sqrt(direction.x * direction.x + direction.y * direction.y);
			float radiusWeapon = 40;
			if (directionL == 0) {
				directionL = 1;
			}
			
			float _x = radiusWeapon * direction.x / directionL;
			float _y = radiusWeapon * direction.y / directionL;
			
			float x1 = centerFloat.x + _x;
			float y1 = centerFloat.y + _y;
			
			GameObject weaponObject = (GameObject)Instantiate( weaponPrefab, new Vector3(x1 / scalePoints, y1 / scalePoints, -6f), Quaternion.identity );
			weaponObject.transform.parent = this.transform;
			Weapon weapon = weaponObject.GetComponent<Weapon>();
			weapon.centerFloat = new Vector2(x1, y1);
			weapon.unitEnemyTarget = unitEnemyTarget;
			weapon.TargetCoordinateFloat = unitEnemyTarget.centerFloat;
			weapon.Init(gEngine, UnitType, isEnableAbility, WeaponVelosity, FireRadiusWeapon, FireRadius, PowerCurrent, PowerRadius);
			break;
		case TOWER_ROCKET_LAUNCHER: 
			// Burst handling. countTimer reloads to CountShots and drops one per shot. While shots
			// remain, the reload shrinks to FireInterval / 1.5 / 10: 90 gives 6 ticks. After the
			// final shot the full 90 applies.
			if (countTimer == 0) {
				countTimer = CountShots;
			}
			
			if (countTimer != 0) {
				countTimer--;
				
				if (countTimer != 0) {
					FireCounter = (int)(FireInterval / 1.5f / 10);
				}
			}
			
			GameObject weaponObject_ROCKET = (GameObject)Instantiate( weaponPrefab, new Vector3(myTransform.position.x, myTransform.position.y, -6f), Quaternion.identity );
			weaponObject_ROCKET.transform.parent = this.transform;
			Weapon weapon_ROCKET = weaponObject_ROCKET.GetComponent<Weapon>();
			weapon_ROCKET.unitEnemyTarget = unitEnemyTarget;
			weapon_ROCKET.TargetCoordinateFloat = unitEnemyTarget.centerFloat;
			
			// Registers this rocket's damage on the target before it lands. checkTarget and the
			// searches then stop choosing a unit the rockets in flight already cover.
			unitEnemyTarget.weaponPowerWarning += PowerCurrent;
			
			// Launch points are 76 units along the aim line. The barrels alternate 12 units to one
			// side and 12 to the other of that line.
			float DIAM_RADIO_LAUNCH = 38;
			float DIAM_WIDTH_LAUNCH = 6;
			
			DIAM_RADIO_LAUNCH *= 2f;
			DIAM_WIDTH_LAUNCH *= 2f;
			
			float XXX1 = this.centerFloat.x;
			float YYY1 = this.centerFloat.y;
			
			Vector2 STARTPOINTLAUNCH = unitEnemyTarget.centerFloat - centerFloat;
			
			float fXXX = STARTPOINTLAUNCH.x;
			float fYYY = STARTPOINTLAUNCH.y;
			
			
			float dXfYYY = Mathf.Sqrt(fXXX * fXXX + fYYY * fYYY);
			
			if(dXfYYY == 0){
				dXfYYY = 1;
			}
			
			float XK1YY = -DIAM_RADIO_LAUNCH * fXXX / dXfYYY;
			float XK2YY = -DIAM_RADIO_LAUNCH * fYYY / dXfYYY;
			
			float YK1YY = -DIAM_WIDTH_LAUNCH * fYYY / dXfYYY;
			float YK2YY = DIAM_WIDTH_LAUNCH * fXXX / dXfYYY;
			
			float XK11YY = DIAM_WIDTH_LAUNCH * fYYY / dXfYYY;
			float XK22YY = -DIAM_WIDTH_LAUNCH * fXXX / dXfYYY;
			
			float XXX11 = XXX1 - XK1YY + YK1YY;
			float YYY11 = YYY1 - XK2YY + YK2YY;
			
			float XXX22 = XXX1 - XK1YY + XK11YY;
			float YYY22 = YYY1 - XK2YY + XK22YY;

			switch (currentPipe) {
			case 0:
				weapon_ROCKET.centerFloat = new Vector2(XXX11, YYY11);
				currentPipe++;
				break;
			case 1:
				weapon_ROCKET.centerFloat = new Vector2(XXX22, YYY22);
				currentPipe = 0;
				break;
			}
			
			// In strong or weak mode the target is released after every rocket, so TowerUpdate
			// picks a new target for each launch.
			if (typeSearchTarget == TYPE_SEARCH_TARGET_WEAK || typeSearchTarget == TYPE_SEARCH_TARGET_STRONG) 
			{
				unitEnemyTarget = null;
			}


			weapon_ROCKET.Init(gEngine, UnitType, isEnableAbility, WeaponVelosity, FireRadiusWeapon, FireRadius, PowerCurrent, PowerRadius);
			break;
		case TOWER_TORNADO: 
			if (countTimer == 0) {
				countTimer = CountShots;
			}
			
			if (countTimer != 0) {
				countTimer--;
				
				if (countTimer != 0) {
					// Same burst scheme as the rocket launcher: 270 / 1.5 / 18 gives a 10-tick gap
					// between shots, and the full 270 after the last shot.
					FireCounter = (int)(FireInterval / 1.5f / 18);
				}
			}
			
			// Muzzle points are 76 units along the aim line, at sideways offsets of 20, 10, -10
			// and -20 units for barrels 0–3 in order.
			float DIAM_RADIO_TORN = 38;
			float DIAM_WIDTH_TORN = 5;
			
			DIAM_RADIO_TORN *= 2f;
			DIAM_WIDTH_TORN *= 2f;
			
			float XTORNX1 = this.centerFloat.x;
			float YTORNY1 = this.centerFloat.y;
			
			Vector2 STARTPOINTTORN = unitEnemyTarget.centerFloat - centerFloat;
			
			float fTORNX = STARTPOINTTORN.x;
			float fTORNY = STARTPOINTTORN.y;
			
			
			float dtornXtornY = Mathf.Sqrt(fTORNX * fTORNX + fTORNY * fTORNY);
			
			if(dtornXtornY == 0) {
				dtornXtornY = 1;
			}
			float tornXK1 = -DIAM_RADIO_TORN * fTORNX / dtornXtornY;
			float tornXK2 = -DIAM_RADIO_TORN * fTORNY / dtornXtornY;
			float tornYK1 = -DIAM_WIDTH_TORN * fTORNY / dtornXtornY;
			float tornYK2 = DIAM_WIDTH_TORN * fTORNX / dtornXtornY;
			float tornXK11 = DIAM_WIDTH_TORN * fTORNY / dtornXtornY;
			float tornXK22 = -DIAM_WIDTH_TORN * fTORNX / dtornXtornY;
			
			DIAM_RADIO_TORN *= 2f;
			DIAM_WIDTH_TORN *= 2f;
			
			float tornXK1_4 = -DIAM_WIDTH_TORN * fTORNY / dtornXtornY;
			float tornXK2_4 = DIAM_WIDTH_TORN * fTORNX / dtornXtornY;
			float tornYK1_4 = DIAM_WIDTH_TORN * fTORNY / dtornXtornY;
			float tornYK2_4 = -DIAM_WIDTH_TORN * fTORNX / dtornXtornY;
			
			float tornXX1 = XTORNX1 - tornXK1 + tornYK1;
			float tornYY1 = YTORNY1 - tornXK2 + tornYK2;
			
			float tornXX2 = XTORNX1 - tornXK1 + tornXK11;
			float tornYY2 = YTORNY1 - tornXK2 + tornXK22;

			float tornXX3 = XTORNX1 - tornXK1 + tornXK1_4;
			float tornYY3 = YTORNY1 - tornXK2 + tornXK2_4;
			
			float tornXX4 = XTORNX1 - tornXK1 + tornYK1_4;
			float tornYY4 = YTORNY1 - tornXK2 + tornYK2_4;
			
			// The spawn point for each barrel is about 50.7 units behind the centre (152 / 3), on
			// the mirrored side of that barrel's offset. The Weapon's centerFloat is then set to
			// the muzzle point.
			DIAM_RADIO_TORN /= 3;
			tornXK1 = -DIAM_RADIO_TORN * fTORNX / dtornXtornY;
			tornXK2 = -DIAM_RADIO_TORN * fTORNY / dtornXtornY;
			Vector2 HITPOINTTORNADO = centerFloat;
			Vector2 HITPOINTTORNADOADD = centerFloat;
			switch (currentPipe) {
			case 0:
				HITPOINTTORNADO = new Vector2(tornXX3, tornYY3);
				currentPipe++;
				
				tornXX3 = XTORNX1 + tornXK1 - tornXK1_4;
				tornYY3 = YTORNY1 + tornXK2 - tornXK2_4;
				HITPOINTTORNADOADD = new Vector2(tornXX3, tornYY3);
				break;
			case 1:
				HITPOINTTORNADO = new Vector2(tornXX1, tornYY1);
				currentPipe++;

				tornXX1 = XTORNX1 + tornXK1 - tornYK1;
				tornYY1 = YTORNY1 + tornXK2 - tornYK2;
				HITPOINTTORNADOADD = new Vector2(tornXX1, tornYY1);
				break;
			case 2:
				HITPOINTTORNADO = new Vector2(tornXX2, tornYY2);
				currentPipe++;

				tornXX2 = XTORNX1 + tornXK1 - tornXK11;
				tornYY2 = YTORNY1 + tornXK2 - tornXK22;
				HITPOINTTORNADOADD = new Vector2(tornXX2, tornYY2);
				break;
			case 3:
				HITPOINTTORNADO = new Vector2(tornXX4, tornYY4);
				currentPipe = 0;

				tornXX4 = XTORNX1 + tornXK1 - tornYK1_4;
				tornYY4 = YTORNY1 + tornXK2 - tornYK2_4;
				HITPOINTTORNADOADD = new Vector2(tornXX4, tornYY4);
				break;
			}
			GameObject weaponObject_TORNADO = (GameObject)Instantiate( weaponPrefab, new Vector3(HITPOINTTORNADOADD.x / scalePoints, HITPOINTTORNADOADD.y / scalePoints, -6f), Quaternion.identity );
			weaponObject_TORNADO.transform.parent = this.transform;
			Weapon weapon_TORNADON = weaponObject_TORNADO.GetComponent<Weapon>();
			weapon_TORNADON.centerFloat = HITPOINTTORNADO;
			weapon_TORNADON.TargetCoordinateFloat = unitEnemyTarget.centerFloat;
			
			weapon_TORNADON.Init(gEngine, UnitType, isEnableAbility, WeaponVelosity, FireRadiusWeapon, FireRadius, PowerCurrent, PowerRadius);
			break;
		case TOWER_FLAMETHROWER: 
			// Burning cancels any slow already on the unit before the burn timers are written.
			if (unitEnemyTarget.delayCounter != 0)
			{
				unitEnemyTarget.delayCounter = 0;
				unitEnemyTarget.delayFactorCurrent = 1f;
			}
			
			unitEnemyTarget.flameTime = TimeIceFlame;
			unitEnemyTarget.flameTimeCounter = TimeIceFlame;
			unitEnemyTarget.flameTimeDamage = PowerBurn;
			unitEnemyTarget.typeSourceUnit = UnitType;
			
			unitEnemyTarget.SendMessage("SubHealthUnitEnemy", PowerCurrent);
			
			UnitEnemy unitEnemyCurrent = null;

			for (int i = 0; i < gEngine.arrayUnitEnemy.Length; i++)
			{
				if (gEngine.arrayUnitEnemy[i] == null)
				{
					continue;
				}
				
				unitEnemyCurrent = gEngine.arrayUnitEnemy[i];
				
				if (unitEnemyCurrent.isAir)
				{
					continue;
				}
				
				// Units that are already burning are skipped. Spread is measured from the target
				// with the doubled-distance test, so FireRadiusWeapon 120 reaches units within 60
				// units of it.
				if (unitEnemyCurrent.flameTimeCounter != 0)
				{
					continue;
				}
				
				if (unitEnemyCurrent.isRemove) 
				{
					continue;
				}				
				
				if (checkFireRadius(unitEnemyTarget.centerFloat, unitEnemyCurrent.centerFloat, FireRadiusWeapon))
				{
					if (unitEnemyCurrent.delayCounter != 0)
					{
						unitEnemyCurrent.delayCounter = 0;
						unitEnemyCurrent.delayFactorCurrent = 1f;
					}
					
					unitEnemyCurrent.flameTime = TimeIceFlame;
					unitEnemyCurrent.flameTimeCounter = TimeIceFlame;
					unitEnemyCurrent.flameTimeDamage = PowerBurn;
				}
			}
			break;
		case TOWER_NITROGEN:
			// The target is slowed to frozenVelosity for TimeIceFlame and any burn on it is
			// stopped. Nearby ground units are treated the same, except those already burning,
			// which the splash loop skips.
			unitEnemyTarget.delayFactorCurrent = frozenVelosity;
			unitEnemyTarget.delayCounter = TimeIceFlame;
			unitEnemyTarget.flameTowerStop();
			
			UnitEnemy unitEnemyCurrent1 = null;

			for (int i = 0; i < gEngine.arrayUnitEnemy.Length; i++)
			{
				if (gEngine.arrayUnitEnemy[i] == null)
				{
					continue;
				}
				
				unitEnemyCurrent1 = gEngine.arrayUnitEnemy[i];
				
				if (unitEnemyCurrent1.isAir)
				{
					continue;
				}
				
				if (unitEnemyCurrent1.flameTimeCounter != 0)
				{
					continue;
				}
				
				if (unitEnemyCurrent1.isRemove) 
				{
					continue;
				}				
				
				if (checkFireRadius(unitEnemyTarget.centerFloat, unitEnemyCurrent1.centerFloat, FireRadiusWeapon))
				{
					unitEnemyCurrent1.delayFactorCurrent = frozenVelosity;
					unitEnemyCurrent1.delayCounter = TimeIceFlame;
					unitEnemyCurrent1.flameTowerStop();
				}
			}
			break;
		case TOWER_LIGHTNING: 
			Vector2 HITPOINT1_;
			HITPOINT1_ = new Vector2(unitEnemyTarget.centerFloat.x + UnityEngine.Random.Range(-3, 4), unitEnemyTarget.centerFloat.y + UnityEngine.Random.Range(-3, 4));
			
			this.flareEffect1.transform.position = new Vector3(HITPOINT1_.x / scalePoints, HITPOINT1_.y / scalePoints, Z_LAYER_SPARKS );
			
			if (flareEffect1.isStopped) 
			{
				flareEffect1.Play();
			}
			
			unitEnemyTarget.typeSourceUnit = UnitType;
			
			// With DamageCountTargets 0 the local count is still 1, so the clearing loop runs. The
			// chain search then stops at once, because lightningCount is already 0.
			int lightningCount = this.DamageCountTargets;
			int lightningCountLocal = lightningCount;
			if( lightningCount == 0 )
			{
				lightningCountLocal = 1;
			}
			
			unitEnemyTarget.weightCoefficientOfDamage = 1f;
			
			UnitEnemy unitEnemyLightning = null;
			int index = 1;
			
			UnitEnemy[] UnitEnemyTargetFoundArray = new UnitEnemy[5];
			for (int i = 0; i <= lightningCountLocal; i++) {
				UnitEnemyTargetFoundArray[i] = null;
			}
			
			UnitEnemyTargetFoundArray[0] = unitEnemyTarget;
			for (int i = 0; i < gEngine.arrayUnitEnemy.Length; i++)
			{
				if (gEngine.arrayUnitEnemy[i] == null)
				{
					continue;
				}
				
				unitEnemyLightning = gEngine.arrayUnitEnemy[i];
				
				if (lightningCount == 0) 
				{
					break;
				}
				
				if (unitEnemyLightning == unitEnemyTarget) 
				{
					continue;
				}
				
				if (unitEnemyLightning.isRemove) 
				{
					continue;
				}				
				
				if (unitEnemyLightning.isAir) 
				{
					continue;
				}
				
				// Extra units must be on the ground and within FireRadius / 2 of the primary
				// target. Their raw weight is (FireRadius − distance) / FireRadius, so it is at
				// least 0.5. The primary target's weight is 1.
				if (checkFireRadius(unitEnemyLightning.centerFloat, unitEnemyTarget.centerFloat, FireRadius))
				{
					UnitEnemyTargetFoundArray[index] = unitEnemyLightning;
					index++;
					
					float distance_ = Vector2.Distance(unitEnemyTarget.centerFloat, unitEnemyLightning.centerFloat);
					unitEnemyLightning.weightCoefficientOfDamage = (FireRadius - distance_) / FireRadius;
					
					lightningCount--;
				}
			}
			
			// The weights are normalised to sum to 1. With FireRadius 500 and one extra unit at
			// 100, the raw weights 1 and 0.8 become about 0.556 and 0.444 of PowerCurrent.
			float temporaryCoefficient = 0;
			
			for (int i = 0; i <= lightningCountLocal; i++) {
				if (UnitEnemyTargetFoundArray[i] == null) 
				{
					break;
				}
				
				unitEnemyLightning = UnitEnemyTargetFoundArray[i];
				temporaryCoefficient += unitEnemyLightning.weightCoefficientOfDamage;
			}
			
			for (int i = 0; i <= lightningCountLocal; i++) {
				if (UnitEnemyTargetFoundArray[i] == null) 
				{
					break;
				}
				
				unitEnemyLightning = UnitEnemyTargetFoundArray[i];
				unitEnemyLightning.weightCoefficientOfDamage = unitEnemyLightning.weightCoefficientOfDamage / temporaryCoefficient;
			}
			
			unitEnemyTarget.typeSourceUnit = UnitType;
			unitEnemyTarget.SendMessage("SubHealthUnitEnemy", PowerCurrent * unitEnemyTarget.weightCoefficientOfDamage  * gEngine.gameSpeedFloat);
			
			lightningCount = 1;
			if (isLightningStatus == 0) 
			{
				lightningPoints[0] = centerFloat;
				lightningPoints[1] = HITPOINT1_;
			}
			
			for (int i = 1; i <= lightningCountLocal; i++)
			{
				if (UnitEnemyTargetFoundArray[i] == null) 
				{
					break;
				}
				
				unitEnemyLightning = UnitEnemyTargetFoundArray[i];
				if (unitEnemyLightning == unitEnemyTarget) 
				{
					continue;
				}
				
				// Each chained bolt runs from a jittered point near the primary target to a
				// jittered point on the chained unit. It is stored as pair i, after the
				// tower-to-target pair 0.
				HITPOINT1_  = new Vector2(unitEnemyLightning.centerFloat.x + UnityEngine.Random.Range(-3, 4), unitEnemyLightning.centerFloat.y + UnityEngine.Random.Range(-3, 4));
				
				Vector2 starPointLightning = new Vector2(unitEnemyTarget.centerFloat.x + UnityEngine.Random.Range(-3, 4), unitEnemyTarget.centerFloat.y + UnityEngine.Random.Range(-3, 4));
				
				// Whether the hit will kill the unit is predicted before damage is applied. A
				// killed unit has its spark effect stopped instead of started.
				float temporarlyHealth = unitEnemyLightning.HealthCurrent - PowerCurrent * unitEnemyLightning.weightCoefficientOfDamage  * gEngine.gameSpeedFloat;
				
				bool isHealthActive = true;
				
				if (temporarlyHealth < EPSILON) 
				{
					isHealthActive = false;
				}
				
				unitEnemyLightning.typeSourceUnit = UnitType;
				unitEnemyLightning.SubHealthUnitEnemy(PowerCurrent * unitEnemyLightning.weightCoefficientOfDamage  * gEngine.gameSpeedFloat);

				if (isLightningStatus == 0) 
				{
					lightningPoints[i * 2] = starPointLightning;
					lightningPoints[i * 2 + 1] = HITPOINT1_;
					lightningCount++;
				}
				
				switch (i) {
				case 1: 
					this.flareEffect2.transform.position = new Vector3(HITPOINT1_.x / scalePoints, HITPOINT1_.y / scalePoints, Z_LAYER_SPARKS );
					if (isHealthActive) 
					{
						if (flareEffect2.isStopped) 
						{
							flareEffect2.Play();
						}
					}else if(flareEffect2.isPlaying) 
					{
						flareEffect2.Stop();
					}
					break;
				case 2: 
					this.flareEffect3.transform.position = new Vector3(HITPOINT1_.x / scalePoints, HITPOINT1_.y / scalePoints, Z_LAYER_SPARKS );
					if (isHealthActive) 
					{
						if (flareEffect3.isStopped) 
						{
							flareEffect3.Play();
						}
					}else if(flareEffect3.isPlaying) 
					{
						flareEffect3.Stop();
					}
					break;
				case 3: 
					this.flareEffect4.transform.position = new Vector3(HITPOINT1_.x / scalePoints, HITPOINT1_.y / scalePoints, Z_LAYER_SPARKS );
					if (isHealthActive) 
					{
						if (flareEffect4.isStopped) 
						{
							flareEffect4.Play();
						}
					}else if(flareEffect4.isPlaying) 
					{
						flareEffect4.Stop();
					}
					break;
				case 4: 
					this.flareEffect5.transform.position = new Vector3(HITPOINT1_.x / scalePoints, HITPOINT1_.y / scalePoints, Z_LAYER_SPARKS );
					if (isHealthActive) 
					{
						if (flareEffect5.isStopped) 
						{
							flareEffect5.Play();
						}
					}else if(flareEffect5.isPlaying) 
					{
						flareEffect5.Stop();
					}
					break;
				}
			}
			
			// lightningCount counted the bolts, so the point count is that number doubled: at most
			// 10, matching lightningPoints.
			if (isLightningStatus == 0)
			{
				lightningPointsCount = lightningCount * 2;
				isLightningStatus = 1;
			}
			break;
		}
		
		
		// Continuous-fire towers stop their looping sound once the unit they fired at has no
		// health left.
		if (unitEnemyFire.HealthCurrent <= EPSILON) 
		{
			switch (UnitType) {
			case TOWER_MACHINE_GUN:
			case TOWER_LIGHTNING:
			case TOWER_LAZER:
				if (sndFire != null && sndFire.isPlaying)
				{
					sndFire.Stop();
				}
				break;
			}
		}

	}
	
	void startFlame(){
		if (particleFlamethrower != null) 
		{
			particleFlamethrower.Play();
			
			if (particleFlamethrowerSmoke != null && !particleFlamethrowerSmoke.isPlaying)
			{
				particleFlamethrowerSmoke.Play();
			}
		}
	}
	
	/// <summary>
	/// After two seconds the flame is stopped only if no valid target exists by then.
	/// </summary>
	IEnumerator stopFlame(){
		yield return new WaitForSeconds(2);
		if (!checkTarget() && particleFlamethrower != null && particleFlamethrower.isPlaying)
		{
			particleFlamethrower.Stop();
			
			if (particleFlamethrowerSmoke != null && particleFlamethrowerSmoke.isPlaying) 
			{
				particleFlamethrowerSmoke.Stop();
			}
		}
	}
	
	/// <summary>
	/// Stops the flame and smoke at once, without the delay. Used when an upgrade starts.
	/// </summary>
	void stopFlameEx(){
		if (particleFlamethrower != null && particleFlamethrower.isPlaying)
		{
			particleFlamethrower.Stop();
			
			if (particleFlamethrowerSmoke != null && particleFlamethrowerSmoke.isPlaying) 
			{
				particleFlamethrowerSmoke.Stop();
			}
		}
	}
	
	/// <summary>
	/// Heading in radians measured so that a target straight above gives 0 and one straight to the
	/// right gives 3π/2. For a sprite facing +y at angle 0, this is the z rotation that faces the
	/// target.
	/// </summary>
	private float getDirectionUnitTarget(UnitEnemy unitTarget)
	{
		Vector2 A = unitTarget.centerFloat - centerFloat;
		return GetAngel(A.x, A.y) + M_PI;
	}
	/// <summary>
	/// Accepts distances in the ring from FireRadiusInside (exclusive) to FireRadius (inclusive),
	/// after doubling the distance to match the stored radii. For the howitzer, that means
	/// distances above 180 and up to 360.
	/// </summary>
	private bool checkFireRadius(Vector2 unitTargetPosition)
	{
		float distance = Vector2.Distance (unitTargetPosition, centerFloat );
		distance *= 2f;
		if (FireRadius >= distance && FireRadiusInside < distance)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Simple doubled-distance check between two points. It is used for splash and chain reach,
	/// with no inner limit.
	/// </summary>
	private bool checkFireRadius(Vector2 Target1, Vector2 Target2, float outRadius)
	{
		float distance = Vector2.Distance (Target1, Target2 );
		distance *= 2f;
		if (outRadius >= distance)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Builds a jagged bolt by midpoint displacement. Np holds 65 sideways offsets. The end offset
	/// is random, and each of six passes sets the midpoints of 1, 2, …, 32 segments to the average
	/// of the segment's ends plus a random offset. Jitter shrinks as segments shorten.
	/// </summary>
	private void lightningDraw(Vector2 startPoint, Vector2 endPoint, int levelEnclosure, int CountLightning, LineRenderer lineRender)
	{
		float x1 = endPoint.x - startPoint.x;
		float y1 = endPoint.y - startPoint.y;
		
		float L = Mathf.Sqrt(x1 * x1 + y1 * y1);
		
		COUNT_NODES_POINT = 1;
		COUNT_LEVEL_LIGHTNING = 6;
		LENGTH_LIGHTNING = MAX_LENGTH_LIGHTNING;
		MAX_WIDTH_LIGHTNING = 25;
		
		if (L > 50) {
			MAX_WIDTH_LIGHTNING = 25;
		}
		
		// Jitter scales with bolt length relative to half the fire range. A 125-unit bolt with
		// FireRadius 500 gives 125 × 25 / 250 = 12.5.
		float maxWidthCurrent = L * MAX_WIDTH_LIGHTNING / (FireRadius / 2);
		int[] Np = new int[65];
		
		for (int i = 0; i <= MAX_LENGTH_LIGHTNING; i++)
		{
			Np[i] = 0;
		}
		
		float MWC = maxWidthCurrent / Mathf.Pow(2f, levelEnclosure);
		
		if (MWC < 1) 
		{
			MWC = 1;
		}
		
		Np[LENGTH_LIGHTNING] = Random.Range(0, (int)MWC) - (int)(MWC / 2);
		
		float KOL;
		for (int LEV = 0; LEV < this.COUNT_LEVEL_LIGHTNING; LEV++)
		{
			int KOL2 = (int)Mathf.Pow(2, LEV);
			int m1 = 0;
			
			for (m1 = 0; m1 < KOL2; m1++)
			{
				KOL = m1 * (LENGTH_LIGHTNING / KOL2) + LENGTH_LIGHTNING / KOL2 / 2;
				
				int m11 = (int)KOL;
				int m12 = m1 * (LENGTH_LIGHTNING / KOL2);
				int m13 = m1 * (LENGTH_LIGHTNING / KOL2) + LENGTH_LIGHTNING / KOL2;
				int m14 = (Np[m12] + Np[m13]) / 2;
				
				int Q = (int)(maxWidthCurrent / KOL2) + 1;
				Np[m11] = Random.Range(0, Q) - Q / 2 + m14;
			}
		}
		
		float KX  = (endPoint.x - startPoint.x) / LENGTH_LIGHTNING;
		float KY = (endPoint.y - startPoint.y) / LENGTH_LIGHTNING;
		
		// (KYN, KXN) is the perpendicular to the bolt's per-vertex step, so each Np value moves a
		// vertex sideways by that many step lengths.
		float KYN = -KY;
		float KXN = KX;
		
		// Below CountLightning, one branch (mixSum is always 1 here) starts at a random vertex in
		// the first three quarters of the bolt. It ends near endPoint, is drawn one level deeper,
		// and always goes into lineTrace1.
		if (levelEnclosure < CountLightning) 
		{
			int mixSum = UnityEngine.Random.RandomRange(0, COUNT_NODES_POINT) + 1;
			for (int h = 0; h < mixSum; h++) 
			{
				int lightningPos = UnityEngine.Random.RandomRange(0, LENGTH_LIGHTNING - LENGTH_LIGHTNING / 4);
				
				int _x = (int)(lightningPos * KX + Np[lightningPos] * KYN + startPoint.x);
				int _y = (int)(lightningPos * KY + Np[lightningPos] * KXN + startPoint.y);
				
				MWC = maxWidthCurrent / Mathf.Pow(2f, levelEnclosure);
				if (MWC < 2) 
				{
					MWC = 2;
				}
				
				MWC = UnityEngine.Random.RandomRange(0, (int)MWC) - MWC / 2;
				
				int x1_ = (int)(endPoint.x + MWC * KYN);
				int y1_ = (int)(endPoint.y + MWC * KXN);
				
				lightningDraw(new Vector2(_x, _y), new Vector2(x1_, y1_), levelEnclosure + 1, CountLightning, this.lineTrace1);
			}
		}
		
		float KXA, KYA; KXA = KYA = 0;
		lineRender.SetPosition(0, new Vector3(startPoint.x / scalePoints, startPoint.y / scalePoints, Z_LAYER_LIGHTNING));
		
		// Writes 65 vertices: the start point and then 64 displaced steps, whose last step lands
		// on the end point plus its random end offset.
		for (int k = 0; k < LENGTH_LIGHTNING; k++)
		{
			KXA += KX;
			KYA += KY;
			
			float m = KXA + KYN * Np[k];
			float n = KYA + KXN * Np[k];
			
			Vector2 M = new Vector2(startPoint.x + m, startPoint.y + n);
			
			lineRender.SetPosition(k + 1, new Vector3(M.x / scalePoints, M.y / scalePoints, Z_LAYER_LIGHTNING));
		}
	}
	
	public float absf(float a) {
		if (a < 0) {
			return -a;
		}
		
		return a;
	}
	
	/// <summary>
	/// Negates the vector and takes atan(y / x), adding π when x is negative. A near-vertical
	/// vector uses ±π/2 directly. The result is shifted by −π/2. Example: (1, 0) becomes (−1, 0),
	/// gives atan 0 + π = π, then π/2.
	/// </summary>
	public float GetAngel(float ax, float ay) {
		ax = -ax;
		ay = -ay;
		
		
		float a;
		
		if (absf (ax) > EPSILON) {
			
			a = ay / ax;
			
			a = Mathf.Atan(a);
			
			if (ax < 0) {
				a += M_PI;
			}
		}
		else
		{
			if (ay > 0){
				a = M_PI_2;	
			}
			else{
				a = -M_PI_2;				
			}
		}
		
		a -= M_PI_2;
		
		return a;
	}
}
