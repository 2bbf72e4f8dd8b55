/*
 * Runs one enemy unit along a level path, from spawn to death or to the end of the path. Init must
 * run first: it reads the unit's stats from LevelData by UnitType - 1, scales health, score and
 * money for difficulty, spawns the health bar and fire/smoke effects, and places the unit on its
 * first control point. Each frame Update calls UnitEnemyUpdate, which applies burning and slowing,
 * moves the unit through updateUnitCoordinate, and calls removeUnitEnemy once health runs out.
 * Update also tints frozen units, limits looping engine sounds through per-type counters on
 * gEngine, and keeps the transform and shadow in step. removeUnitEnemy runs once: it pays out or
 * damages the base, plays effects, may spawn soldiers, turns the sprite into a fading ground mark
 * and schedules the object's destruction.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using tk2dRuntime.TileMap;

public class UnitEnemy : MonoBehaviour {
	#region константы

	/// <summary>
	/// Multiplier for the table speed: Init sets MaxVelosity = VELOSITY * 2 * 25, in path units per
	/// second. A table value of 1.5 gives 75.
	/// </summary>
	const float GLOBAL_VELOSITY = 25.0f;
	/// <summary>
	/// Health at or below this counts as dead. It is also the vertical-vector test in GetAngel and
	/// the "coefficient is set" test in Init.
	/// </summary>
	const float EPSILON = 0.0001f;
	/// <summary>
	/// Pi and half pi in radians, used only by GetAngel.
	/// </summary>
	const float M_PI = 3.1415926f;
	const float M_PI_2 = 1.5707963f;

	/// <summary>
	/// Башни
	/// </summary>
	const int TOWER_TYPE_BASE = 100;
	/// <summary>
	/// Tower ids that typeSourceUnit is compared against when choosing explosion cleanup, soldier
	/// spawning and death marks. Fire damage in updateUnitCoordinate writes TOWER_FLAMETHROWER
	/// itself.
	/// </summary>
	const int TOWER_MACHINE_GUN = 101;
	const int TOWER_ROCKET_LAUNCHER = 102;
	const int TOWER_NITROGEN = 103;
	const int TOWER_LIGHTNING = 104;
	const int TOWER_FLAMETHROWER = 105;
	const int TOWER_HOWITZER = 106;
	const int TOWER_LAZER = 107;
	const int TOWER_TORNADO = 108;

	/// <summary>
	/// типы юнитов вражеских
	/// </summary>
	const byte UNIT_TYPE_SOLDIER = 1;
	/// <summary>
	/// Unit type ids start at 1, and UnitType - 1 indexes the per-type arrays in LevelData and the
	/// sound counters in gEngine. The switches below group these ids by size and kind.
	/// </summary>
	const byte UNIT_TYPE_SOLDIER_ARMOR_1 = 2;
	const byte UNIT_TYPE_SOLDIER_ARMOR_2 = 3;
	const byte UNIT_TYPE_JEEP = 4;
	const byte UNIT_TYPE_JEEP_ARMOR = 5;
	const byte UNIT_TYPE_TRUCK = 6;
	const byte UNIT_TYPE_TRUCK_ARMOR = 7;
	const byte UNIT_TYPE_BRON_1 = 8;
	const byte UNIT_TYPE_BRON_2 = 9;
	const byte UNIT_TYPE_TANK_LIGHT_1 = 10;
	const byte UNIT_TYPE_TANK_LIGHT_2 = 11;
	const byte UNIT_TYPE_TANK_MEDIUM_1 = 12;
	const byte UNIT_TYPE_TANK_MEDIUM_2 = 13;
	const byte UNIT_TYPE_TANK_HEAVY_1 = 14;
	const byte UNIT_TYPE_TANK_HEAVY_2 = 15;
	const byte UNIT_TYPE_MECH = 16;
	const byte UNIT_TYPE_MECH_HEAVY = 17;
	const byte UNIT_TYPE_AIR_LIGHT = 18;
	const byte UNIT_TYPE_AIR_FIGHTER_1 = 19;
	const byte UNIT_TYPE_AIR_FIGHTER_2 = 20;
	const byte UNIT_TYPE_AIR_BOMBER_1 = 21;
	const byte UNIT_TYPE_AIR_BOMBER_2 = 22;
	const byte UNIT_TYPE_BOSS_1 = 23;
	const byte UNIT_TYPE_BOSS_2 = 24;
	const byte UNIT_TYPE_BOSS_3 = 25;
	const byte UNIT_TYPE_MECH2 = 26;
	const byte UNIT_TYPE_MECH2_HEAVY = 27;
	const byte UNIT_TYPE_BOSS_4 = 28;
	const byte UNIT_TYPE_BOSS_5 = 29;
	const byte UNIT_TYPE_BOSS_6 = 30;

	/// <summary>
	/// The fade coroutine waits TIME_BLACK_DESTROY seconds, then divides the remaining time by
	/// TIME_FADE_BLACK_DESTROY to get alpha.
	/// </summary>
	const float TIME_FADE_BLACK_DESTROY = 1.50f;
	const float TIME_BLACK_DESTROY = 2.20f;

	/// <summary>
	/// Depth values for the scene. This class uses only the unit, air-unit, black-mark and
	/// blood-mark values.
	/// </summary>
	const float Z_LAYER_MAP = 0.0f;									// карта харизонтальная
	const float Z_LAYER_BLACK = 0.0f;								// пятна взрывов
	const float Z_LAYER_BLOOD = 0.0f;								// кровь убийства
	const float Z_LAYER_UNIT = -1.0f;								// юниты наземные
	const float Z_LAYER_SPARKS = -2.0f;								// искры
	const float Z_LAYER_TOWER_MOUNT = -2.0f;						// крепление башни
	const float Z_LAYER_TOWER_FLAMETHROWER = -3.0f;					// огнемет
	const float Z_LAYER_TOWER = -4.0f;								// башни
	const float Z_LAYER_UNIT_SMOKE = -4.0f;							// дым юнита
	const float Z_LAYER_MAP_TREES = -5.0f;							// карта деревья
	const float Z_LAYER_UNIT_AIR_SHADOW = -6.0f;					// тень юнита
	const float Z_LAYER_UNIT_AIR = -7.0f;							// юниты воздушные
	const float Z_LAYER_UNIT_AIR_SMOKE = -7.0f;						// дым юнита (воздух)
	const float Z_LAYER_WEAPON = -7.0f;								// снаряды
	const float Z_LAYER_EXPLOSION = -8.0f;							// взрывы

	#endregion

	/// <summary>
	/// Taken from the parent in Init. It holds shared state: pause flags, game speed, sound
	/// counters, score, and the removal call.
	/// </summary>
	public gameEngine gEngine;
	/// <summary>
	/// Width and height from the unit table; Update uses their diagonal to size the shadow offset.
	/// </summary>
	public float width;
	public float height;
	private float		zLayer;
	private Explosion 	explosion;

	/// <summary>
	/// Set once by removeUnitEnemy. It stops later movement, damage and a second removal.
	/// </summary>
	public bool isRemove;
	public bool isDelete;

	/// <summary>
	/// Heading in radians as returned by GetAngel. It becomes the z rotation as degrees + 180.
	/// </summary>
	public float direction;
	/// <summary>
	/// Path-space position. The world position is this divided by scalePoints.
	/// </summary>
	public Vector2 	centerFloat;								// центр юнита в координатах x и y

	public string 		UnitName;
	public int          UnitType;
	public int			unitNumber;
	public float 		HealthFull;
	public float 		HealthCurrent;
	/// <summary>
	/// Row and column into levelData.PathMap that choose this unit's control points.
	/// </summary>
	public int 			selectedPath;	
	public int 			selectedPathRandom;
	public int 			score;
	/// <summary>
	/// Sent to gEngine as "SubHealth" when the unit reaches the end of its path alive.
	/// </summary>
	private int 		HealthDamage;				// урон по базе
	/// <summary>
	/// flameTimeCounter counts down by the integer game speed each frame while burning. Damage is
	/// dealt only while it is below flameTime.
	/// </summary>
	public int 			flameTime;					// время горения юнита (умножается на delayFactorCurrent)
	public int 			flameTimeCounter;			// счётчик горения юнита (умножается на delayFactorCurrent)
	public float 		flameTimeDamage;			// урон в секунду огнемёта
	/// <summary>
	/// Reset to 0 in Init. Any nonzero value stops movement in updateUnitCoordinate.
	/// </summary>
	private int 		waitCounter;
	/// <summary>
	/// Speed multiplier for slow effects. It goes back to 1 when delayCounter runs out.
	/// </summary>
	public float 		delayFactorCurrent;
	/// <summary>
	/// Frames left of a slow effect. While it is positive, Update also tints the sprite toward
	/// blue.
	/// </summary>
	public int 			delayCounter;
	/// <summary>
	/// The control point the unit is heading for.
	/// </summary>
	public Vector2 		TargetCoordinateFloat;
	/// <summary>
	/// Per second after Init, but updateUnitCoordinate overwrites it each frame with that frame's
	/// step length. Zero stops movement.
	/// </summary>
	public float 		Velosity;
	public float 		MaxVelosity;
	public bool 		isAir;						// воздушный
	/// <summary>
	/// Money reward after the table value is scaled by the money coefficient in Init.
	/// </summary>
	private int 		countMoneyOnDestroy;

	/// <summary>
	/// Index of the next control point to become the target; Init also reads the start point from
	/// it.
	/// </summary>
	public int 			counterAir;
	public int 			counter;

	public float 		weightCoefficientOfDamage;
	public float 		ImagesMoveDuration;

	public int 			typeSourceUnit;				// тип оружия, которым убили юнит
	public bool 		isEnable;					// статус
	public bool 		isIce;
	/// <summary>
	/// Divisor from path coordinates to world units, copied from gEngine.
	/// </summary>
	private float 		scalePoints;
	public 	float 		alphaSprite = 1.0f;
	/// <summary>
	/// Red and green parts of the ice tint. They move by 0.01 per frame, down to 0.4 and 0.8, and
	/// back up to 1.
	/// </summary>
	private float 		iceValue_R = 1.0f;
	private float 		iceValue_G = 1.0f;
	private Vector2[] 	controlPoints;
	/// <summary>
	/// Set at the end of Init. Update does nothing until then.
	/// </summary>
	private bool 		isInit;

	#region анимация и спрайты
	public Transform 		myTransform;
	public bool 			isAnimated;					// анимированный
	public string 			imageName;

	private LevelData 		levelData;

	public GameObject 		ProgressBarHealthPrefab;
	public GameObject 		spriteObject;					// главный спрайт юнита
	public GameObject 		spriteObjectLeft;				// левый спрайт юнита (авиации)
	public GameObject 		spriteObjectRight;				// правый спрайт юнита (авиации)
	public GameObject 		spriteShadowObject;				// тень
	private tk2dSprite 		sprite;
	private tk2dAnimatedSprite 		spriteAnimate;
	public ParticleSystem 	particleFlame;					// огонь, юнит в огне
	public ParticleSystem 	particleSmokeBlack;				// дым, когда здоровья < 30%
	/// <summary>
	/// If nonzero when Init runs, this damage is applied at once after health is set up.
	/// </summary>
	public float 			randDamage;
	private ProgressBarHealth progressBarHealth;			// прогрессбар здоровья
	#endregion

	#region взрыв
	public float 	durationSprite;				// время показа спрайта
	public float 	durationFadeSprite;			// время таймера затухания спрайта
	/// <summary>
	/// Fade time left for the death mark. It starts at 1.8 s, so alpha starts at 1.8 / 1.5 = 1.2.
	/// </summary>
	private float 	timeStampSprite;
	private float   deltaSprite;
	/// <summary>
	/// Delay added to Destroy: the longest particle lifetime, raised to the explosion clip length
	/// if that is longer.
	/// </summary>
	private float	MaxEnergyParticle;
	#endregion

	#region FX звуки
	private AudioSource soundFX;
	/// <summary>
	/// True once this unit took an explosion-sound slot in gEngine; OnDestroy gives the slot back.
	/// </summary>
	private bool 	isPlayExplosion = false;
	#endregion

	#region тень
	private Vector2 shadowVector;
	#endregion

	#region эффекты
	public GameObject 	particleUnitEnemyEffectPrefab;
	private GameObject 	particleUnitEnemyEffectObject;
	public float 		weaponPowerWarning;					// мощность вооружений (для waning = 8)
	#endregion

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake() {
		// Cached here because Init and Update use myTransform for every position and rotation
		// write.
		myTransform = transform;
	}

	/// <summary>
	/// Init this instance.
	/// </summary>
	public void Init() {
		// Before calling, set UnitType, selectedPath, selectedPathRandom, counterAir, unitNumber,
		// randDamage and the prefab fields. The parent object must carry gameEngine and LevelData.
		gEngine				= transform.parent.GetComponent<gameEngine>();
		scalePoints 		= gEngine.scalePoints;
		explosion 			= gEngine.GetComponent<Explosion>();
		levelData 			= transform.parent.GetComponent<LevelData>();

		sprite 				= spriteObject.GetComponent<tk2dSprite>();
		spriteAnimate		= spriteObject.GetComponent<tk2dAnimatedSprite>();

		shadowVector 		= gEngine.shadowVector;

		soundFX 			= GetComponent<AudioSource>();

		isRemove 			= false;
		isDelete 			= false;
		direction 			= 0.0f;
		score 				= 0;
		waitCounter			= 0;
		flameTime 			= 0;
		flameTimeCounter 	= 0;
		flameTimeDamage 	= 0;
		delayFactorCurrent	= 1.0f;
		delayCounter 		= 0;
		TargetCoordinateFloat = new Vector2(0.0f, 0.0f);
		weightCoefficientOfDamage  	= 0.0f;
		ImagesMoveDuration 			= 0.0f;
		typeSourceUnit 	  	= 0;
		zLayer 				= Z_LAYER_UNIT;

		// UnitType starts at 1, so 0 or a value past the table end throws here.
		UnitName 			= levelData.unitEnemyData[UnitType - 1].UnitName;
		imageName 			= levelData.unitEnemyData[UnitType - 1].imageName;
		HealthFull 			= levelData.unitEnemyData[UnitType - 1].HEALTH;
		HealthDamage 		= levelData.unitEnemyData[UnitType - 1].HEALTH_DAMAGE;
		countMoneyOnDestroy	= levelData.unitEnemyData[UnitType - 1].MONEY;
		MaxVelosity 		= levelData.unitEnemyData[UnitType - 1].VELOSITY;
		isAir				= levelData.unitEnemyData[UnitType - 1].isAir;
		isAnimated			= levelData.unitEnemyData[UnitType - 1].isAnimated;
		width				= levelData.unitEnemyData[UnitType - 1].width;
		height				= levelData.unitEnemyData[UnitType - 1].height;

		MaxVelosity 		= MaxVelosity * 2.0f * GLOBAL_VELOSITY;
		// delayFactorCurrent was just set to 1, so Velosity starts equal to MaxVelosity.
		Velosity 			= MaxVelosity*delayFactorCurrent;

		float hardness;

		if (!gEngine.dataManager.isSurvivalMode) {
			hardness = gEngine.dataManager.levelDifficultyValue;
		} else {
			// In survival mode, hardness = level difficulty * DifficultySurvival + DifficultyHard.
			// Otherwise it is the chosen level difficulty.
			float difficulty = gEngine.dataManager.currentSurvivalLevel[gEngine.dataManager.currentlevel - 1];

			hardness = difficulty*gEngine.dataManager.DifficultySurvival + gEngine.dataManager.DifficultyHard;
		}

		// Score comes from base health before scaling, truncated, with a minimum of 1. Health 40
		// at hardness 2 gives 0.8, so 0, so 1.
		score 				= (int)(HealthFull * hardness / 100.0f);
		if (score == 0) {
			score = 1;
		}

		// Health is scaled after the score is taken, so the per-type coefficient below never
		// changes the score.
		HealthFull 			= HealthFull * hardness;
		HealthCurrent 		= HealthFull;

		// иначе коэффициент сложности не влияет на HealthFull_DEFAULT
		float unitSpecialHealthCoefficient = levelData.DIFFICULTY_UNIT_HEALTH_COEFFICIENT[UnitType - 1];
		// A table entry of zero, or anything not above EPSILON, leaves health unchanged.
		if (unitSpecialHealthCoefficient > EPSILON) {
			HealthFull *= unitSpecialHealthCoefficient;
			HealthCurrent *= unitSpecialHealthCoefficient;
		}

		float unitMoneyCoefficient = levelData.MONEY_UNIT_COEFFICIENT[UnitType - 1];
		if (gEngine.dataManager.isSurvivalMode) {
			// модификация бонусного количества денег в зависимости от выбранного уровня сложности
			int levelDifficulty = gEngine.dataManager.currentSurvivalLevel[gEngine.dataManager.currentlevel - 1];
			float factor = 0.0f;
			// The bonus compounds once per difficulty level. With coefficient 1 and rate 0.1,
			// level 2 goes factor 0.1, then 0.1 + 1.1 * 0.1 = 0.21, giving 1.21. Level 0 adds
			// nothing.
			for (int cnt = 0; cnt < levelDifficulty; cnt++) {
				factor += (unitMoneyCoefficient + factor)*gEngine.dataManager.SurvivalDifficultyMoneyUnitEnemy;
			}
			unitMoneyCoefficient += factor;
		}
		// The reward is truncated to a whole number after scaling.
		countMoneyOnDestroy = (int)(countMoneyOnDestroy * unitMoneyCoefficient);
		name				= "_" + UnitName + " " + unitNumber.ToString();

		if (isAir) {
			zLayer = Z_LAYER_UNIT_AIR;
		}

		// загрузка полоски здоровья юнита
		GameObject objProgressBarHealth;
		// The bar is parented to the unit and hidden until SubHealthUnitEnemy first shows it.
		objProgressBarHealth = Instantiate(ProgressBarHealthPrefab, myTransform.position, Quaternion.identity) as GameObject;
		if (objProgressBarHealth != null){
			objProgressBarHealth.transform.parent = myTransform;
			progressBarHealth = objProgressBarHealth.GetComponent<ProgressBarHealth>();
			if (progressBarHealth) {
				progressBarHealth.gameObject.SetActive(false);
			}
		}

		// загрузка эффекта огня юнита и дыма

		particleUnitEnemyEffectObject = Instantiate(particleUnitEnemyEffectPrefab, myTransform.position, Quaternion.identity) as GameObject;	
		particleUnitEnemyEffectObject.transform.parent = myTransform;

		// The effect prefab must hold at least two particle systems: index 0 is fire and index 1
		// is smoke. Soldiers lose the smoke, and air types 18–22 lose the fire, so particleFlame
		// is not assigned for them.
		ParticleSystem[] particleSystems = particleUnitEnemyEffectObject.GetComponentsInChildren<ParticleSystem>();
		switch (UnitType) {
			case UNIT_TYPE_SOLDIER:							// 1
			case UNIT_TYPE_SOLDIER_ARMOR_1:				// 2
			case UNIT_TYPE_SOLDIER_ARMOR_2:				// 3
			particleFlame = particleSystems[0];
				Destroy(particleSystems[1].gameObject);	// дым не нужен
				break;
			case UNIT_TYPE_AIR_LIGHT:						// 18
			case UNIT_TYPE_AIR_FIGHTER_1:					// 19
			case UNIT_TYPE_AIR_FIGHTER_2:					// 20
			case UNIT_TYPE_AIR_BOMBER_1:					// 21
			case UNIT_TYPE_AIR_BOMBER_2:					// 22
				Destroy(particleSystems[0].gameObject);		// огонь не нужен
				particleSmokeBlack = particleSystems[1];	// грязный дым
				break;
			default:
				particleFlame = particleSystems[0];
				particleSmokeBlack = particleSystems[1];	// грязный дым
			break;
		}
		// увеличение эффекта огня для более больших юнитов
		if (particleFlame != null) {
			switch (UnitType) {
			case UNIT_TYPE_SOLDIER:						// 1, 50 * 50
			case UNIT_TYPE_SOLDIER_ARMOR_1:				// 2
			case UNIT_TYPE_SOLDIER_ARMOR_2:				// 3
				particleFlame.startSize = 0.50f;
				break;
			case UNIT_TYPE_JEEP:						// 4, 70 * 90
			case UNIT_TYPE_JEEP_ARMOR:					// 5,
			case UNIT_TYPE_TRUCK:						// 6,
			case UNIT_TYPE_TRUCK_ARMOR:					// 7
				particleFlame.startSize = 0.55f;
				break;
			case UNIT_TYPE_BRON_1:						// 8, 150 * 150
			case UNIT_TYPE_BRON_2:						// 9
			case UNIT_TYPE_TANK_LIGHT_1:					// 10
			case UNIT_TYPE_TANK_LIGHT_2:					// 11
			case UNIT_TYPE_TANK_MEDIUM_1:				// 12
			case UNIT_TYPE_TANK_MEDIUM_2:				// 13
			case UNIT_TYPE_MECH:						// 16, 200 * 350
			case UNIT_TYPE_MECH2:						// 26
				particleFlame.startSize = 0.60f;
				break;
			case UNIT_TYPE_TANK_HEAVY_1:					// 14
			case UNIT_TYPE_TANK_HEAVY_2:					// 15
			case UNIT_TYPE_MECH_HEAVY:					// 17
			case UNIT_TYPE_BOSS_1:						// 23
			case UNIT_TYPE_BOSS_2:						// 24
			case UNIT_TYPE_BOSS_3:						// 25
			case UNIT_TYPE_MECH2_HEAVY:					// 27
			case UNIT_TYPE_BOSS_4:						// 28
			case UNIT_TYPE_BOSS_5:						// 29
			case UNIT_TYPE_BOSS_6:						// 30, 350 * 750
				particleFlame.startSize = 0.65f;
				break;
			}
		}

		// Needs counterAir + 1 < PointsPath.Length: the first heading is from point counterAir to
		// the next one.
		controlPoints 		= levelData.PathMap[selectedPath, selectedPathRandom].PointsPath;		// точки пути
		Vector2 vectorDir	= controlPoints[counterAir + 1] - controlPoints[counterAir];
		direction 			= GetAngel(vectorDir.x, vectorDir.y);
		myTransform.eulerAngles	= new Vector3(0.0f, 0.0f, direction*57.295779513f + 180.0f);
		myTransform.position 	= new Vector3(controlPoints[counterAir].x/scalePoints, 
		                                      controlPoints[counterAir].y/scalePoints, zLayer);
		centerFloat       	= controlPoints[counterAir];
		// Target equals position, so the first update finds distance 0 at once and moves on to the
		// next control points.
		TargetCoordinateFloat = centerFloat;

		// Applied after health is set so the bar shows it. If this damage is lethal, removal
		// happens in the next UnitEnemyUpdate.
		if (randDamage != 0.0f) {
			SubHealthUnitEnemy(randDamage);
		}
		// Set last, so Update never acts on a unit that is only partly set up.
		isEnable	 			= true;
		isInit = true;
	}

	/// <summary>
	/// Logic step, called from Update only when deltaTime is in (0, 1]. Pause or the options screen
	/// freezes movement and death checks.
	/// </summary>
	void UnitEnemyUpdate ()
	{
		// обновление игровых состояний
		if (isEnable && !gEngine.isPause && !gEngine.isOptions) {	
			
			if (isEnable && !isRemove) {
					updateUnitCoordinate ();
			}

			// Checked after moving, so fire damage from this frame can trigger removal in the same
			// frame. true marks a kill, not an arrival.
			if (HealthCurrent <= EPSILON && !isRemove) {
				removeUnitEnemy(true);
			}
		}
	}

	// затухание спрайта по таймеру
	IEnumerator SpriteFadeAnimate() {
		// Waits 2.2 s, then every 1/30 s lowers alpha by 0.0333 / 1.5. From 1.8 s that is about 54
		// steps down to zero. After that the loop only waits, until the scheduled Destroy ends the
		// object and its coroutines.
		yield return new WaitForSeconds(TIME_BLACK_DESTROY);
		while (true) {
			if (sprite && timeStampSprite >= 0) {
				sprite.color = new Color(1.0f, 1.0f, 1.0f, timeStampSprite/TIME_FADE_BLACK_DESTROY);
				timeStampSprite -= 0.033333333f;
			}
			else if (spriteAnimate && timeStampSprite >= 0) {
				spriteAnimate.color = new Color(1.0f, 1.0f, 1.0f, timeStampSprite/TIME_FADE_BLACK_DESTROY);
				timeStampSprite -= 0.033333333f;
			}
			yield return new WaitForSeconds(0.033333333f);
		}
	}
	// Update this instance.
    void Update(){
		// Visual updates need the sprites and references from Init.
		if (!isInit){
			return;
		}
		// Skips logic on zero-length frames and on hitches over one second, but the tint, sound
		// and transform code below still runs.
		if (Time.deltaTime != 0.0f && Time.deltaTime <= 1.0f) {
			UnitEnemyUpdate();
		}
		if (!isRemove) {
			// ледяной окрас
			if (delayCounter > 0){
				if(iceValue_R > 0.4f) {
					iceValue_R = iceValue_R - 0.01f;
				}
				if(iceValue_G > 0.8f) {
					iceValue_G = iceValue_G - 0.01f;
				}
				sprite.color = new Color( iceValue_R, iceValue_G, 1.0f );
			}
			else
			{
				if(iceValue_R < 1.0f) {
					iceValue_R = iceValue_R + 0.01f;
				}
				if(iceValue_R > 1.0f) {
					iceValue_R = 1.0f;
				}
				if(iceValue_G < 1.0f) {
					iceValue_G = iceValue_G + 0.01f;
				}
				if(iceValue_G > 1.0f) {
					iceValue_G = 1.0f;
				}
				// Once the sprite is back to pure white, the color is no longer written.
				if (sprite.color != new Color(1.0f, 1.0f, 1.0f)){
					sprite.color = new Color( iceValue_R, iceValue_G, 1.0f );			
				}
			}

			// управление звуковым сопровождением юнита в движении
			if(soundFX != null && soundFX.clip != null){
				if (!gEngine.dataManager.isSound) {
					if (soundFX.isPlaying) {
						gEngine.countSoundTrackFX[UnitType - 1]--;
						soundFX.Stop();
					}
				} else {
					if(!soundFX.isPlaying) {
						// At the limit this unit stays silent, and it checks again every frame.
						if (gEngine.countSoundTrackFX[UnitType - 1] == gEngine.maxCountSoundTrackFX[UnitType - 1]) {
							soundFX.Stop();
						} else {
							soundFX.Play();
							gEngine.countSoundTrackFX[UnitType - 1]++;
						}
					}
				}
			}

			// позиция юнита
			// записываем в объект
			myTransform.eulerAngles	= new Vector3(0.0f, 0.0f, direction*57.295779513f + 180.0f);
			// Rotation and position are written every frame from direction and centerFloat, which
			// the logic step updates.
			myTransform.position	= new Vector3(centerFloat.x/scalePoints, centerFloat.y/scalePoints, zLayer );

			if (spriteShadowObject != null){
				// The shadow offset grows with the unit's diagonal, divided by a per-type factor.
				// For a 60 x 80 air unit the diagonal is 100, so the offset is shadowVector * 33.3
				// / scalePoints.
				float delt = Mathf.Sqrt(width*width + height*height);
				switch (UnitType) {
					case UNIT_TYPE_AIR_LIGHT:						// 18
					case UNIT_TYPE_AIR_FIGHTER_1:					// 19
					case UNIT_TYPE_AIR_FIGHTER_2:					// 20
					case UNIT_TYPE_AIR_BOMBER_1:					// 21
					case UNIT_TYPE_AIR_BOMBER_2:					// 22
						delt /= 3.0f;
						break;
					case UNIT_TYPE_MECH:							// 16
					case UNIT_TYPE_MECH_HEAVY:						// 17
					case UNIT_TYPE_MECH2:							// 26
					case UNIT_TYPE_MECH2_HEAVY:						// 27
						delt /= 7.0f;
						break;
					case UNIT_TYPE_BOSS_5:							// 29
						delt /= 14.0f;
						break;
					case UNIT_TYPE_BOSS_6:							// 30
						delt /= 10.0f;
						break;
					case UNIT_TYPE_BOSS_1:							// 23
					case UNIT_TYPE_BOSS_2:							// 24
					case UNIT_TYPE_BOSS_3:							// 25
					case UNIT_TYPE_BOSS_4:							// 28
						delt /= 25.0f;
						break;
					default:
						delt /= 14.0f;
						break;
				}
				spriteShadowObject.transform.eulerAngles = new Vector3(0.0f, 0.0f, direction*57.295779513f + 180.0f);
				// x is added and y is subtracted, so shadowVector.y > 0 moves the shadow down. The
				// shadow keeps its own z.
				spriteShadowObject.transform.position = new Vector3(spriteObject.transform.position.x + shadowVector.x * delt/scalePoints,
				                                                   spriteObject.transform.position.y - shadowVector.y * delt/scalePoints,
				                                                   spriteShadowObject.transform.position.z);
			}
		}
	}

	/// <summary>
	/// Флам the tower damage.
	/// </summary>

	/// <returns><c>true</c>, if tower damage was flamed, <c>false</c> otherwise.</returns>
	public bool flameTowerDamage(){
		// Returns true for each frame the unit should take fire damage. The counter drops by the
		// truncated game speed, so at speed 1.5 it drops by 1. With flameTime 100 and counter 100,
		// one frame leaves 99, which is true. At 0 the fire stops and the result is false, and an
		// idle counter of 0 also returns false.
		if (particleFlame == null) {
			return false;
		}
		if (flameTimeCounter != 0){
			// учёт скорости игры также длится дольше при скорости = 2
			int 	dt	= (int)gEngine.gameSpeedFloat;
			flameTimeCounter -= dt;
			if(flameTimeCounter <= 0){
				flameTimeCounter = 0;
				particleFlame.Stop();
				return false;
			}else if (flameTimeCounter < flameTime){
				// вспыхнуть чтобы не думали что огонь остановился
				particleFlame.Play();
				if (particleSmokeBlack != null && particleSmokeBlack.isStopped) {
					particleSmokeBlack.Play();
				}
				return true;
			}
		}
		return false;
	}

	// updateUnitCoordinate
	void updateUnitCoordinate(){
		// проверка на горение
		if (flameTowerDamage()){
			// Burning gives the kill to the flamethrower. Damage per frame is flameTimeDamage
			// times game speed, not scaled by frame time.
			typeSourceUnit = TOWER_FLAMETHROWER;
			// не учитываем delayFactorCurrent - не работает логика таймера сстановки юнита
			SubHealthUnitEnemy(flameTimeDamage * gEngine.gameSpeedFloat);
		}
		// юнит остановлен, выход
		if (Velosity == 0.0f) {
			// Checked before the slow countdown and speed update below, so this tests the step
			// from the previous frame or a value set from outside.
			return;
		}

		// если ожидает - выход
		if (waitCounter != 0){
			return;
		}

		// на юнит действуют нефтим/лёд
		if (delayCounter != 0){
			// The slow countdown is in whole frames scaled by the integer game speed; at 0 full
			// speed comes back.
			int dt = (int)gEngine.gameSpeedFloat;
			delayCounter = delayCounter - dt;
			if (delayCounter <= 0){
				delayCounter = 0;
				delayFactorCurrent = 1.0f;
			}
		}
		// This frame's travel distance in path units.
		Velosity = MaxVelosity*delayFactorCurrent * Time.deltaTime;
		// проложить маршрут по карте
		float s = Vector2.Distance(TargetCoordinateFloat,  centerFloat);
		// The unit can reach its target this frame. If the list is used up, it snaps to the target
		// and is removed as an arrival, which damages the base.
		if(Velosity >= s) {
			counterAir++;
			if (counterAir >= controlPoints.Length && !isRemove) {
				centerFloat = TargetCoordinateFloat;
				transform.position = new Vector3(centerFloat.x/scalePoints, centerFloat.y/scalePoints, zLayer);
				removeUnitEnemy(false);
				return;
			}
			
			// если пересчёт пути
			float lengthPath = 0.0f;
			Vector2 prePoint = centerFloat;
			// Moves the target forward, adding segment lengths from centerFloat, until the sum
			// passes this frame's step. The stop lands one point past where the step ran out. For
			// step 10, current target 2 away, then segments of 5 and 20: the sums are 2, 7, 27,
			// and the target ends on the point after the 20-long segment.
			while(true){
				if (counterAir >= controlPoints.Length) {
					break;
				}
				lengthPath += Vector2.Distance(TargetCoordinateFloat,  prePoint);
				prePoint = TargetCoordinateFloat;
				TargetCoordinateFloat = controlPoints[counterAir];
				counterAir++;
				if(lengthPath > Velosity){
					break;
				}
			}
		}
		// дым при пожаре
		float healthPercent = HealthCurrent / HealthFull * 100.0f;
		// Black smoke starts once health falls below 30% and stays on.
		if (healthPercent < 30.0f && particleSmokeBlack != null && !particleSmokeBlack.isPlaying) {
				particleSmokeBlack.Play();
		}
		// поворот у юнита
		Vector2 vectorDir = TargetCoordinateFloat - centerFloat;
		// The angle only depends on the ratio of x to y, so normalising does not change it.
		vectorDir.Normalize ();			// или direction / direction.magnitude;
		direction = GetAngel(vectorDir.x, vectorDir.y);
		// обновить координаты юнита
		centerFloat = Vector2.MoveTowards(centerFloat,	TargetCoordinateFloat, Velosity);
	}

	/// <summary>
	/// Returns true when the heading from point2 to point1, in GetAngel's convention, differs from
	/// direction by 90 degrees or more. The same heading gives 0 (false); the opposite heading
	/// gives 180 (true).
	/// </summary>
	public bool checkOverMove(Vector2 point1, Vector2 point2, float direction){
		// вычислить полярный угол юнита
		Vector2 vectorDir = point1 - point2;
		float	yr	 	= GetAngel(vectorDir.x, vectorDir.y)*57.295779513f;
		float	dr		= direction*57.295779513f;
		float deltadr 	= Mathf.Abs(Mathf.DeltaAngle(yr, dr));
		if(deltadr >= 90.0f){
			return true;
		}
		return false;
	}

	public float absf(float a){
		if(a < 0){
			return -a;
		}
		return a;
	}

	// GetAngel
	public float GetAngel(float ax, float ay) {
		ax = -ax;
		ay = -ay;
		float a;
		if(absf(ax) > EPSILON){
			a = ay/ax;
			a = Mathf.Atan(a);
			if(ax < 0){
				a += M_PI;
			}
		}else{
			if(ay > 0){
				a = M_PI_2;
			}else{
				a = -M_PI_2;
			}
		}
		a -= M_PI_2;
		return a;
	}
	void OnDestroy() {
		// Gives back the explosion-sound slot this unit took in removeUnitEnemy.
		if (isPlayExplosion) {
			gEngine.counterSoundExplosionUnit--;
		}
	}

	void PlayAnimate() {
		// Plays every legacy Animation on this object and its children that is not already
		// playing.
		Animation[] objects = GetComponentsInChildren<Animation>();
		for (int i = 0; i < objects.Length; i++) {
			if (!objects[i].isPlaying) {
				objects[i].Play();
			}
		}
	}

	void StopAnimate() {
		// Called on removal so child animations stop while the mark and effects stay.
		Animation[] objects = GetComponentsInChildren<Animation>();
		for (int i = 0; i < objects.Length; i++) {
			if (objects[i].isPlaying) {
				objects[i].Stop();
			}
		}
	}

	// removeUnitEnemy
	void removeUnitEnemy(bool isDestroyUnitEnemy){
		// Runs once. true means killed: score, money, explosion, sound, maybe soldiers, and a
		// ground mark. false means the unit reached the end: base damage and removed sprites.
		if (!isRemove){
			isRemove = true;
			gEngine.deleteUnitEnemyArray(this);
			StopAnimate ();
			if(soundFX != null && soundFX.isPlaying){
				gEngine.countSoundTrackFX[UnitType - 1]--;
				soundFX.Stop();
			}
			// удаление эффектов
			MaxEnergyParticle = setAutoDestructParticle();
			
			if(isDestroyUnitEnemy){
				// увеличить счётчик очков
				gEngine.scores += score;
				
				// созд взрыва на поле боя
				explosion.setExplosionDestroy(centerFloat, UnitType, typeSourceUnit);
				// начисление денег за уничтожение
				gEngine.gameObject.SendMessage("AddMoneyCount", countMoneyOnDestroy);
				
				// ставим звук взрыва за технику
				SoundExplosion soundExplosion = gEngine.GetComponent<SoundExplosion>();
				AudioClip soundTrack = null;
				if (gEngine.dataManager.isSound && soundExplosion != null) {
					// Explosion sounds need sound on, SoundExplosion present and a free slot.
					// Soldier types play no clip. The clip length extends the destroy delay so the
					// sound is not cut off.
					if ( gEngine.counterSoundExplosionUnit < gEngine.maxCounterSoundExplosionUnit) {
						switch (UnitType) {
							case UNIT_TYPE_SOLDIER:						// 1
							case UNIT_TYPE_SOLDIER_ARMOR_1:				// 2
							case UNIT_TYPE_SOLDIER_ARMOR_2:				// 3
							break;

						case UNIT_TYPE_JEEP:						// 4
						case UNIT_TYPE_JEEP_ARMOR:					// 5
						case UNIT_TYPE_TRUCK:						// 6
						case UNIT_TYPE_TRUCK_ARMOR:					// 7
						case UNIT_TYPE_BRON_1:						// 8
						case UNIT_TYPE_BRON_2:						// 9
						case UNIT_TYPE_AIR_LIGHT:						// 18
							soundTrack = soundExplosion.SOUND_EXPLOSION_CAR[UnityEngine.Random.Range(0, soundExplosion.SOUND_EXPLOSION_CAR.Length)];
							break;
						case UNIT_TYPE_TANK_LIGHT_1:					// 10
						case UNIT_TYPE_TANK_LIGHT_2:					// 11
						case UNIT_TYPE_TANK_MEDIUM_1:				// 12
						case UNIT_TYPE_TANK_MEDIUM_2:				// 13
						case UNIT_TYPE_TANK_HEAVY_1:					// 14
						case UNIT_TYPE_TANK_HEAVY_2:					// 15
						case UNIT_TYPE_AIR_FIGHTER_1:					// 19
						case UNIT_TYPE_AIR_FIGHTER_2:					// 20
						case UNIT_TYPE_AIR_BOMBER_1:					// 21
						case UNIT_TYPE_AIR_BOMBER_2:					// 22
							soundTrack = soundExplosion.SOUND_EXPLOSION_TANK[UnityEngine.Random.Range(0, soundExplosion.SOUND_EXPLOSION_TANK.Length)];
							break;
						case UNIT_TYPE_MECH:							// 16
						case UNIT_TYPE_MECH_HEAVY:					// 17
						case UNIT_TYPE_BOSS_1:						// 23
						case UNIT_TYPE_BOSS_2:						// 24
						case UNIT_TYPE_BOSS_3:						// 25
						case UNIT_TYPE_MECH2:						// 26
						case UNIT_TYPE_MECH2_HEAVY:					// 27
						case UNIT_TYPE_BOSS_4:						// 28
						case UNIT_TYPE_BOSS_5:						// 29
						case UNIT_TYPE_BOSS_6:						// 30
							soundTrack = soundExplosion.SOUND_EXPLOSION_MECH[UnityEngine.Random.Range(0, soundExplosion.SOUND_EXPLOSION_MECH.Length)];
							break;
						}
						if (soundTrack != null) {
							soundFX.volume = 1.0f;
							if (MaxEnergyParticle < soundTrack.length) {
								MaxEnergyParticle = soundTrack.length;
							}
							soundFX.PlayOneShot(soundTrack);
							isPlayExplosion = true;
							gEngine.counterSoundExplosionUnit++;
						}
					}
				}
				// создание дополнительных юнитов в бронетехнике и вражеской технике
				switch (UnitType) {
				case UNIT_TYPE_JEEP:						// 4
					if (typeSourceUnit != TOWER_HOWITZER) {
						int randUnitType = UnityEngine.Random.Range(0, 3);
						if (randUnitType != 0) {
							gEngine.gameObject.SendMessage("createSoldierUnit", this);
						}
					}
					break;
				case UNIT_TYPE_JEEP_ARMOR:					// 5
					if (typeSourceUnit != TOWER_HOWITZER) {
						int randUnitType = UnityEngine.Random.Range(0, 4);
						if (randUnitType != 0) {
							gEngine.gameObject.SendMessage("createSoldierUnit", this);
						}
					}
					break;
				case UNIT_TYPE_TRUCK:						// 6
				case UNIT_TYPE_TRUCK_ARMOR:					// 7
					if (typeSourceUnit != TOWER_HOWITZER) {
						int randUnitType = UnityEngine.Random.Range(0, 5);
						if (randUnitType != 0) {
							gEngine.gameObject.SendMessage("createSoldierUnit", this);
						}
					}
					break;
				case UNIT_TYPE_BRON_1:						// 8
					if (typeSourceUnit != TOWER_HOWITZER) {
						int randUnitType = UnityEngine.Random.Range(0, 3);
						if (randUnitType != 0) {
							gEngine.gameObject.SendMessage("createSoldierUnit", this);
						}
					}
					break;
				case UNIT_TYPE_BRON_2:						// 9
					if (typeSourceUnit != TOWER_HOWITZER) {
						int randUnitType = UnityEngine.Random.Range(0, 4);
						if (randUnitType != 0) {
							gEngine.gameObject.SendMessage("createSoldierUnit", this);
						}
					}
					break;
				case UNIT_TYPE_TANK_LIGHT_1:					// 10
				case UNIT_TYPE_TANK_LIGHT_2:					// 11
					if (typeSourceUnit != TOWER_HOWITZER) {
						int randUnitType = UnityEngine.Random.Range(0, 3);
						if (randUnitType != 0) {
							gEngine.gameObject.SendMessage("createSoldierUnit", this);
						}
					}
					break;
				}

				// учёт типа оружия, которым был уничтожен юнит - кровь/чёрное пятно
				switch (UnitType) {
					case UNIT_TYPE_SOLDIER:						// 1
						switch (typeSourceUnit) {
							case TOWER_LIGHTNING:				// 104
							case TOWER_FLAMETHROWER:			// 105
							case TOWER_LAZER:					// 107
								setBlackDestroy(40, 50);
								break;
							default:
								setBloodDestroy(80, 90);
								break;
						}
						break;
					case UNIT_TYPE_SOLDIER_ARMOR_1:				// 2
					case UNIT_TYPE_SOLDIER_ARMOR_2:				// 3
						switch (typeSourceUnit) {
							case TOWER_LIGHTNING:				// 104
							case TOWER_FLAMETHROWER:			// 105
							case TOWER_LAZER:					// 107
								setBlackDestroy(50, 60);
								break;
							default:
								setBloodDestroy(90, 100);
								break;
						}
						break;
					case UNIT_TYPE_JEEP:						// 4
					case UNIT_TYPE_JEEP_ARMOR:					// 5
					case UNIT_TYPE_TRUCK:						// 6
					case UNIT_TYPE_TRUCK_ARMOR:					// 7
						setBlackDestroy(90, 110);
						break;
					case UNIT_TYPE_BRON_1:						// 8
					case UNIT_TYPE_BRON_2:						// 9
					case UNIT_TYPE_TANK_LIGHT_1:					// 10
					case UNIT_TYPE_TANK_LIGHT_2:					// 11
					case UNIT_TYPE_TANK_MEDIUM_1:				// 12
					case UNIT_TYPE_TANK_MEDIUM_2:				// 13
					case UNIT_TYPE_MECH:							// 16
					case UNIT_TYPE_MECH2:						// 26
						setBlackDestroy(115, 130);
						break;
					case UNIT_TYPE_TANK_HEAVY_1:					// 14
					case UNIT_TYPE_TANK_HEAVY_2:					// 15
					case UNIT_TYPE_MECH_HEAVY:					// 17
					case UNIT_TYPE_BOSS_1:						// 23
					case UNIT_TYPE_BOSS_2:						// 24
					case UNIT_TYPE_BOSS_3:						// 25
					case UNIT_TYPE_MECH2_HEAVY:					// 27
					case UNIT_TYPE_BOSS_4:						// 28
					case UNIT_TYPE_BOSS_5:						// 29
					case UNIT_TYPE_BOSS_6:						// 30
						setBlackDestroy(130, 140);
						break;
				}
				// удаляем спрайты
				if(isAir){
					// Air units leave no mark, so their main sprite is removed at once. Ground
					// units keep it as the mark.
					Destroy(spriteObject.gameObject);
				}
				if (spriteObjectLeft != null) {
					Destroy(spriteObjectLeft.gameObject);
				}
				if (spriteObjectRight != null) {
					Destroy(spriteObjectRight.gameObject);
				}
				if (isAir) {
					Destroy(gameObject, 0.1f + MaxEnergyParticle);
				}
			} else {
				// ущерб по базе
				gEngine.gameObject.SendMessage("SubHealth", HealthDamage);
				// удаляем спрайты
				Destroy(spriteObject.gameObject);
				if (spriteObjectLeft != null) {
					Destroy(spriteObjectLeft.gameObject);
				}
				if (spriteObjectRight != null) {
					Destroy(spriteObjectRight.gameObject);
				}
			}
			// удаление полоски здоровья юнита
			if(progressBarHealth) {
				Destroy(progressBarHealth.gameObject);
			}
			if (spriteShadowObject != null){
				Destroy(spriteShadowObject.gameObject);
			}
			// Kills by these towers stop the fire effect. For other towers it keeps going; it was
			// already set not to loop.
			switch (typeSourceUnit) {
				case TOWER_ROCKET_LAUNCHER:			// 102
				case TOWER_LIGHTNING:				// 104
				case TOWER_FLAMETHROWER:			// 105
				case TOWER_HOWITZER:				// 106
				case TOWER_TORNADO:					// 108
					if (particleFlame != null && particleFlame.isPlaying) {
						particleFlame.Stop();
					}
					break;
				default:
					break;
			}
			// Ground units live 3.8 s plus the effect time so the mark can show and fade. Air
			// units are removed after 0.1 s plus the effect time.
			if (!isAir) {
				Destroy(gameObject, 3.8f + MaxEnergyParticle);
			} else {
				Destroy(gameObject, 0.1f + MaxEnergyParticle);
			}
		}
	}

	// установка эффектов, как дым и огонь и прочее
	float setAutoDestructParticle() {
		// Turns off looping and stops every child particle system. It returns the largest
		// startLifetime, or 0 if there are none.
		float maxEnergy = 0.0f;
		ParticleSystem[] objects = GetComponentsInChildren<ParticleSystem>();
		if (objects != null) {
			for (int i = 0; i < objects.Length; i++) {
				if (maxEnergy < objects[i].startLifetime) {
					maxEnergy = objects[i].startLifetime;
				}
				objects[i].loop = false;
				objects[i].Stop ();
			}
		}
		return maxEnergy;
	}

	// назначем пятно
	public void setBlackDestroy(int iScaleMin, int iScaleMax) {

		myTransform.position =  new Vector3(myTransform.position.x, myTransform.position.y, Z_LAYER_BLACK);
		// Int ranges exclude the top value, so the mark is "black1" to "black5". Scale (115, 130)
		// gives 1.15 to 1.29.
		int markNumber = UnityEngine.Random.Range(1, 6);
		int scale = UnityEngine.Random.Range(iScaleMin, iScaleMax);
		float sc = scale/100.0f;
		if(sprite){
			sprite.spriteId = sprite.GetSpriteIdByName("black" + markNumber.ToString());
			sprite.transform.localScale = new Vector3(sc, sc, 1.0f);
		}
		// анимация
		if (spriteAnimate) {
			spriteAnimate.Stop ();
			spriteAnimate.spriteId = spriteAnimate.GetSpriteIdByName("black" + markNumber.ToString());
			spriteAnimate.transform.localScale = new Vector3(sc, sc, 1.0f);
		}

		// A random whole-degree rotation from 0 to 359 varies how the marks look.
		myTransform.eulerAngles		= new Vector3 (0.0f, 0.0f, UnityEngine.Random.Range(0, 360));

		// The fade time starts 20% above the fade length, so alpha starts at 1.2 before counting
		// down.
		timeStampSprite =  TIME_FADE_BLACK_DESTROY;
		timeStampSprite += TIME_FADE_BLACK_DESTROY*0.2f;
		if(sprite){
			sprite.color = new Color(1.0f, 1.0f, 1.0f, timeStampSprite/TIME_FADE_BLACK_DESTROY);
		}
		if (spriteAnimate) {
			spriteAnimate.color = new Color(1.0f, 1.0f, 1.0f, timeStampSprite/TIME_FADE_BLACK_DESTROY);
		}

		// пятна не мигают при Batching, оптимизация отрисовки Unity
		Transform[] items = gameObject.GetComponentsInChildren<Transform>();
		for (int i = 0; i < items.Length; i++) {
			items[i].gameObject.isStatic = true;
		}

		// Started by name, so the coroutine can also be stopped by name.
		StartCoroutine("SpriteFadeAnimate");
	}

	// назначем следы от крови
	public void setBloodDestroy(int iScaleMin, int iScaleMax) {
		myTransform.position =  new Vector3(myTransform.position.x, myTransform.position.y, Z_LAYER_BLOOD);
		// Picks "Soldier_destroy_blood01" to "04". The rest matches setBlackDestroy, except that
		// children are not marked static.
		int bloodNumber = UnityEngine.Random.Range(1, 5);
		int scale = UnityEngine.Random.Range(iScaleMin, iScaleMax);
		float sc = scale/100.0f;
		if(sprite){
			sprite.spriteId = sprite.GetSpriteIdByName("Soldier_destroy_blood0" + bloodNumber.ToString());
			sprite.transform.localScale = new Vector3(sc, sc, 1.0f);
		}
		if (spriteAnimate) {
			spriteAnimate.Stop();
			spriteAnimate.spriteId = spriteAnimate.GetSpriteIdByName("Soldier_destroy_blood0" + bloodNumber.ToString());
			spriteAnimate.transform.localScale = new Vector3(sc, sc, 1.0f);
		}
		
		myTransform.eulerAngles		= new Vector3 (0.0f, 0.0f, UnityEngine.Random.Range(0, 360));

		timeStampSprite =  TIME_FADE_BLACK_DESTROY;
		timeStampSprite += TIME_FADE_BLACK_DESTROY*0.2f;
		if(sprite){
			sprite.color = new Color(1.0f, 1.0f, 1.0f, timeStampSprite/TIME_FADE_BLACK_DESTROY);
		}
		if (spriteAnimate) {
			spriteAnimate.color = new Color(1.0f, 1.0f, 1.0f, timeStampSprite/TIME_FADE_BLACK_DESTROY);
		}
		StartCoroutine("SpriteFadeAnimate");
	}

	#region SubHealthUnitEnemy
	public void SubHealthUnitEnemy(float damage) {

		// Dead or removed units ignore damage. Negative damage heals, up to HealthFull. This
		// method never removes the unit; UnitEnemyUpdate does that when it sees low health.
		if(HealthCurrent <= EPSILON){
			return;
		}
		// юнит уже сдох, выход
		if(isRemove) {
			return;
		}
		HealthCurrent = HealthCurrent - damage;
		if(HealthCurrent > HealthFull){
			HealthCurrent = HealthFull;
		}
		// отразить на полоске
		if (HealthCurrent > EPSILON && progressBarHealth != null) {
			// The bar is updated only while the unit lives. Its time field is set to two seconds
			// from now.
			progressBarHealth.progress = HealthCurrent/HealthFull;
			progressBarHealth.time = Time.time + 2.0f;
			if (!progressBarHealth.gameObject.activeSelf) {
				progressBarHealth.gameObject.SetActive(true);
			}
			progressBarHealth.ShowProgress();
		}
	}
	#endregion

	public void flameTowerStop() {
		// Ends burning at once. Smoke is stopped only when the fire was still playing.
		flameTimeCounter = 0;
		if (particleFlame != null && particleFlame.isPlaying) {
			if (particleSmokeBlack != null && particleSmokeBlack.isPlaying) {
				particleSmokeBlack.Stop ();
			}
			particleFlame.Stop ();
		}
	}

}
