/*
 * A moving lightning projectile, launched from a tower, that strikes ground enemies in chains.
 * `Init` copies the tower's stats and wires up renderers, sound and spark emitters, so it must run
 * before the first `FixedUpdate`. Each fixed step counts down the projectile's life, picks a
 * ground target in its firing ring and zaps it. The zap also reaches up to `DamageCountTargets`
 * nearby ground units, and the power is split between them by weight. The projectile then moves
 * toward the target and is removed on contact or expiry, ending with an explosion. `TowerFire`
 * records arc endpoints in `FixedUpdate` and raises `isLightningStatus`; `Update` consumes that
 * flag by drawing jagged arcs with `lightningDraw`.
 */
using System;
using UnityEngine;

public class LightningBall : MonoBehaviour
{
	/// <summary>
	/// Tolerance added to the step length in the arrival test, and the minimum health a unit needs
	/// before `searchTowerTargetNearest` will pick it.
	/// </summary>
	private const float EPSILON = 0.0001f;
	private const float M_PI = 3.1415927f;
	private const float M_PI_2 = 1.5707964f;
	private const int UPGRADE_STATUS_FREE = 0;
	private const int UPGRADE_STATUS_BEGIN = 1;
	private const int UPGRADE_STATUS_PROCESS = 2;
	private const int TYPE_SEARCH_TARGET_DISTANCE = 1;
	private const int TYPE_SEARCH_TARGET_STRONG = 2;
	private const int TYPE_SEARCH_TARGET_WEAK = 3;
	private const float MAX_SPEED_ANGLE_STEP_TOWER_ROTATION = 5f;
	private const float STREAK_WIDTH_UNIT_DEFAULT = 10f;
	private const float TIME_WAIT_UPGRADE = 2f;
	private const int MAX_DAMAGE_COUNT_TARGETS = 4;
	private const int TIMEOUT_GAME_FRAME = 30;
	private const float TOWER_SPY_RADIUS_COEFF = 1.5f;
	private const int TIME_FLAME_NOT_FOUND_TARGET = 40;
	/// <summary>
	/// Segments per arc in `lightningDraw`. Because 64 is 2^6, six halving passes fill every one of
	/// its 65 offset indexes.
	/// </summary>
	private const int MAX_LENGTH_LIGHTNING = 64;
	private const int TOWER_TYPE_BASE = 100;
	private const int TOWER_MACHINE_GUN = 101;
	private const int TOWER_ROCKET_LAUNCHER = 102;
	private const int TOWER_NITROGEN = 103;
	private const int TOWER_LIGHTNING = 104;
	private const int TOWER_FLAMETHROWER = 105;
	private const int TOWER_HOWITZER = 106;
	private const int TOWER_LAZER = 107;
	private const int TOWER_TORNADO = 108;
	private const int UNIT_TYPE_1 = 1;
	private const int UNIT_TYPE_2 = 2;
	private const int UNIT_TYPE_3 = 3;
	private const int UNIT_TYPE_4 = 4;
	private const int UNIT_TYPE_5 = 5;
	private const int UNIT_TYPE_6 = 6;
	private const int UNIT_TYPE_7 = 7;
	private const int UNIT_TYPE_8 = 8;
	private const int UNIT_TYPE_9 = 9;
	private const int UNIT_TYPE_10 = 10;
	private const int UNIT_TYPE_AIR_1 = 11;
	private const int UNIT_TYPE_AIR_2 = 12;
	private const int UNIT_TYPE_AIR_3 = 13;
	private const int UNIT_TYPE_AIR_4 = 14;
	private const int UNIT_TYPE_AIR_5 = 15;
	private const int UNIT_TYPE_BOSS_1 = 16;
	private const int UNIT_TYPE_BOSS_2 = 17;
	private const int UNIT_TYPE_BOSS_3 = 18;
	private const int UNIT_TYPE_19 = 19;
	private const int UNIT_TYPE_20 = 20;
	private const int UNIT_TYPE_21 = 21;
	private const int UNIT_TYPE_22 = 22;
	private const int UNIT_TYPE_23 = 23;
	private const int UNIT_TYPE_24 = 24;
	private const float Z_LAYER_MAP = 0f;
	private const float Z_LAYER_BLOOD = 0f;
	private const float Z_LAYER_UNIT = -1f;
	private const float Z_LAYER_SPARKS = -2f;
	private const float Z_LAYER_TOWER_MOUNT = -2f;
	private const float Z_LAYER_TOWER = -3f;
	private const float Z_LAYER_TOWER_FLAMETHROWER_SMOKE = -4.2f;
	private const float Z_LAYER_TOWER_FLAMETHROWER = -4.5f;
	private const float Z_LAYER_LIGHTNING = -4f;
	private const float Z_LAYER_MAP_TREES = -5f;
	private const float Z_LAYER_RADAR = -6f;
	private const float Z_LAYER_UNIT_AIR_SHADOW = -6f;
	private const float Z_LAYER_UNIT_AIR = -7f;
	private const float Z_LAYER_WEAPON = -7f;
	private const float Z_LAYER_EXPLOSION = -8f;
	public gameEngine gEngine;
	/// <summary>
	/// Scratch settings that every `lightningDraw` call resets before using them.
	/// </summary>
	private int COUNT_NODES_POINT;
	private int COUNT_LEVEL_LIGHTNING;
	private int LENGTH_LIGHTNING;
	private int MAX_WIDTH_LIGHTNING;
	/// <summary>
	/// Range checks compare this against twice the distance, so the real reach is half this value.
	/// </summary>
	public float FireRadius;
	private int soundFXCounter;
	
	private int DamageCountTargets;
	private float PowerFull;
	public float PowerCurrent;
	private float FireRadiusInside;
	private float Velosity;
	public AudioClip SOUND_TOWER_FIRE;
	private AudioSource sndFire;
	public LineRenderer lineTrace1;
	public LineRenderer lineTrace2;
	public LineRenderer lineTrace3;
	public LineRenderer lineTrace4;
	public LineRenderer lineTrace5;
	public LineRenderer lineTrace6;
	/// <summary>
	/// Handshake between steps: 0 lets `TowerFire` record new points, 1 means points wait for
	/// `Update`, 2 holds only while `Update` is drawing them.
	/// </summary>
	private int isLightningStatus;
	/// <summary>
	/// Start/end pairs for up to five arcs. Pair 0 runs from the projectile to the main target;
	/// pair m runs from the main target to chained unit m.
	/// </summary>
	private Vector2[] lightningPoints;
	/// <summary>
	/// Number of valid entries in `lightningPoints`; it is twice the arc count, so 2, 4, 6, 8 or
	/// 10.
	/// </summary>
	private int lightningPointsCount;
	public int UnitType;
	/// <summary>
	/// Position in game units; the transform gets it divided by `scalePoints`.
	/// </summary>
	public Vector2 centerFloat;
	/// <summary>
	/// Last known target point, kept after the target is lost so the projectile keeps flying there.
	/// </summary>
	public Vector2 TargetCoordinateFloat;
	private float scalePoints;
	public UnitEnemy unitEnemyTarget;
	private Transform myTransform;
	/// <summary>
	/// `isRemove` ends all behaviour; `isDestroy` makes the teardown in `FixedUpdate` run only
	/// once.
	/// </summary>
	private bool isRemove;
	private bool isDestroy;
	public bool isHoming;
	/// <summary>
	/// Fixed steps left before the projectile removes itself.
	/// </summary>
	private int lifeTimer;
	public GameObject SparksEffect1Object;
	public GameObject SparksEffect2Object;
	public GameObject SparksEffect3Object;
	public GameObject SparksEffect4Object;
	public GameObject SparksEffect5Object;
	public ParticleEmitter sparksEffect1;
	public ParticleEmitter sparksEffect2;
	public ParticleEmitter sparksEffect3;
	public ParticleEmitter sparksEffect4;
	public ParticleEmitter sparksEffect5;

	private void Awake()
	{
		this.myTransform = base.transform;
	}

	public void Init(Tower tower)
	{
		// Integer `Random.Range` excludes its maximum, so this gives 90, 120 or 150 fixed steps.
		this.lifeTimer = 30 * UnityEngine.Random.Range(3, 6);
		this.isRemove = false;
		this.isDestroy = false;
		this.isHoming = true;
		this.unitEnemyTarget = null;
		GameObject engineObject = GameObject.FindGameObjectWithTag("Engine");
		if (engineObject != null)
		{
			this.gEngine = engineObject.GetComponent<gameEngine>();
		}
		// Reads `gEngine`, so the object tagged "Engine" has to carry a `gameEngine` for this to
		// work.
		this.scalePoints = this.gEngine.scalePoints;
		this.isLightningStatus = 0;
		LineRenderer[] lineRenders = base.GetComponentsInChildren<LineRenderer>();
		AudioSource[] sounds = base.GetComponents<AudioSource>();
		// `Play` immediately followed by `Stop` leaves the clip loaded and silent; `TowerFire`
		// starts it later, and looping keeps it sounding while zapping goes on.
		if (sounds != null && sounds.Length > 0)
		{
			this.sndFire = sounds[0];
			this.sndFire.clip = this.SOUND_TOWER_FIRE;
			this.sndFire.Play();
			this.sndFire.Stop();
			this.sndFire.loop = true;
		}
		// Needs at least six child `LineRenderer`s. `lineTrace1` receives branches; the other five
		// hold one arc each.
		this.lineTrace1 = lineRenders[0];
		this.lineTrace2 = lineRenders[1];
		this.lineTrace3 = lineRenders[2];
		this.lineTrace4 = lineRenders[3];
		this.lineTrace5 = lineRenders[4];
		this.lineTrace6 = lineRenders[5];
		this.FireRadius = tower.FireRadius;
		this.FireRadiusInside = tower.FireRadiusInside;
		this.PowerFull = tower.PowerCurrent;
		this.PowerCurrent = this.PowerFull;
		this.DamageCountTargets = tower.DamageCountTargets;
		// Ten slots match the five-entry `targets` array in `TowerFire`: the main target plus four
		// chained units.
		this.lightningPoints = new Vector2[10];
		this.lightningPointsCount = 0;
		// Game units moved per fixed step.
		this.Velosity = 4f;
		// `centerFloat` is read here, so the caller sets the spawn point before calling `Init`.
		this.myTransform.position = new Vector3(this.centerFloat.x / this.scalePoints, this.centerFloat.y / this.scalePoints, Z_LAYER_WEAPON);
		// Emitters stay null when their objects are unassigned; `disableSparksEffect` checks each
		// one for null.
		if (this.SparksEffect1Object != null)
		{
			this.sparksEffect1 = this.SparksEffect1Object.GetComponent<ParticleEmitter>();
		}
		if (this.SparksEffect2Object != null)
		{
			this.sparksEffect2 = this.SparksEffect2Object.GetComponent<ParticleEmitter>();
		}
		if (this.SparksEffect3Object != null)
		{
			this.sparksEffect3 = this.SparksEffect3Object.GetComponent<ParticleEmitter>();
		}
		if (this.SparksEffect4Object != null)
		{
			this.sparksEffect4 = this.SparksEffect4Object.GetComponent<ParticleEmitter>();
		}
		if (this.SparksEffect5Object != null)
		{
			this.sparksEffect5 = this.SparksEffect5Object.GetComponent<ParticleEmitter>();
		}
	}

	private void disableSparksEffect()
	{
		if (this.sparksEffect1 != null)
		{
			this.sparksEffect1.emit = false;
		}
		if (this.sparksEffect2 != null)
		{
			this.sparksEffect2.emit = false;
		}
		if (this.sparksEffect3 != null)
		{
			this.sparksEffect3.emit = false;
		}
		if (this.sparksEffect4 != null)
		{
			this.sparksEffect4.emit = false;
		}
		if (this.sparksEffect5 != null)
		{
			this.sparksEffect5.emit = false;
		}
	}

	private void Update()
	{
		// After removal the object lingers until its delayed destroy; the arcs are hidden on every
		// frame of that wait.
		if (this.isRemove)
		{
			this.lineTrace1.gameObject.SetActive(false);
			this.lineTrace2.gameObject.SetActive(false);
			this.lineTrace3.gameObject.SetActive(false);
			this.lineTrace4.gameObject.SetActive(false);
			this.lineTrace5.gameObject.SetActive(false);
			this.lineTrace6.gameObject.SetActive(false);
			return;
		}
		this.myTransform.position = new Vector3(this.centerFloat.x / this.scalePoints, this.centerFloat.y / this.scalePoints, Z_LAYER_WEAPON);
		// Draws only points that `TowerFire` flagged. Drawing happens here, once per frame, rather
		// than in every fixed step.
		if (this.isLightningStatus == 1)
		{
			this.isLightningStatus = 2;
			if (this.lightningPointsCount == 2)
			{
				// Passing level 1 with a count of 2 gives the main arc one branch, drawn into
				// `lineTrace1`. Chained arcs pass 1 and 1, so they never branch.
				this.lightningDraw(this.lightningPoints[0], this.lightningPoints[1], 1, 2, this.lineTrace2);
				// `lineTrace1` is shown in every case because it always holds the main arc's
				// branch.
				this.lineTrace1.gameObject.SetActive(true);
				this.lineTrace2.gameObject.SetActive(true);
				this.lineTrace3.gameObject.SetActive(false);
				this.lineTrace4.gameObject.SetActive(false);
				this.lineTrace5.gameObject.SetActive(false);
				this.lineTrace6.gameObject.SetActive(false);
			}
			if (this.lightningPointsCount == 4)
			{
				this.lightningDraw(this.lightningPoints[0], this.lightningPoints[1], 1, 2, this.lineTrace2);
				this.lightningDraw(this.lightningPoints[2], this.lightningPoints[3], 1, 1, this.lineTrace3);
				this.lineTrace1.gameObject.SetActive(true);
				this.lineTrace2.gameObject.SetActive(true);
				this.lineTrace3.gameObject.SetActive(true);
				this.lineTrace4.gameObject.SetActive(false);
				this.lineTrace5.gameObject.SetActive(false);
				this.lineTrace6.gameObject.SetActive(false);
			}
			if (this.lightningPointsCount == 6)
			{
				this.lightningDraw(this.lightningPoints[0], this.lightningPoints[1], 1, 2, this.lineTrace2);
				this.lightningDraw(this.lightningPoints[2], this.lightningPoints[3], 1, 1, this.lineTrace3);
				this.lightningDraw(this.lightningPoints[4], this.lightningPoints[5], 1, 1, this.lineTrace4);
				this.lineTrace1.gameObject.SetActive(true);
				this.lineTrace2.gameObject.SetActive(true);
				this.lineTrace3.gameObject.SetActive(true);
				this.lineTrace4.gameObject.SetActive(true);
				this.lineTrace5.gameObject.SetActive(false);
				this.lineTrace6.gameObject.SetActive(false);
			}
			if (this.lightningPointsCount == 8)
			{
				this.lightningDraw(this.lightningPoints[0], this.lightningPoints[1], 1, 2, this.lineTrace2);
				this.lightningDraw(this.lightningPoints[2], this.lightningPoints[3], 1, 1, this.lineTrace3);
				this.lightningDraw(this.lightningPoints[4], this.lightningPoints[5], 1, 1, this.lineTrace4);
				this.lightningDraw(this.lightningPoints[6], this.lightningPoints[7], 1, 1, this.lineTrace5);
				this.lineTrace1.gameObject.SetActive(true);
				this.lineTrace2.gameObject.SetActive(true);
				this.lineTrace3.gameObject.SetActive(true);
				this.lineTrace4.gameObject.SetActive(true);
				this.lineTrace5.gameObject.SetActive(true);
				this.lineTrace6.gameObject.SetActive(false);
			}
			if (this.lightningPointsCount == 10)
			{
				this.lightningDraw(this.lightningPoints[0], this.lightningPoints[1], 1, 2, this.lineTrace2);
				this.lightningDraw(this.lightningPoints[2], this.lightningPoints[3], 1, 1, this.lineTrace3);
				this.lightningDraw(this.lightningPoints[4], this.lightningPoints[5], 1, 1, this.lineTrace4);
				this.lightningDraw(this.lightningPoints[6], this.lightningPoints[7], 1, 1, this.lineTrace5);
				this.lightningDraw(this.lightningPoints[8], this.lightningPoints[9], 1, 1, this.lineTrace6);
				this.lineTrace1.gameObject.SetActive(true);
				this.lineTrace2.gameObject.SetActive(true);
				this.lineTrace3.gameObject.SetActive(true);
				this.lineTrace4.gameObject.SetActive(true);
				this.lineTrace5.gameObject.SetActive(true);
				this.lineTrace6.gameObject.SetActive(true);
			}
			// Reset so the next `TowerFire` may record fresh points.
			this.isLightningStatus = 0;
		}
		else if (this.unitEnemyTarget == null)
		{
			// With no pending points and no target, the arcs are hidden. With a target, they keep
			// showing the last drawn shape.
			this.lineTrace1.gameObject.SetActive(false);
			this.lineTrace2.gameObject.SetActive(false);
			this.lineTrace3.gameObject.SetActive(false);
			this.lineTrace4.gameObject.SetActive(false);
			this.lineTrace5.gameObject.SetActive(false);
			this.lineTrace6.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Besides answering, this drops the reference once the unit is flagged removed, so callers
	/// fall back to `TargetCoordinateFloat`.
	/// </summary>
	private bool checkTarget()
	{
		if (this.unitEnemyTarget == null)
		{
			return false;
		}
		if (this.unitEnemyTarget.isRemove)
		{
			this.unitEnemyTarget = null;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Moves `Velosity` units straight toward a live target, or toward the last stored coordinate.
	/// Example: from (0,0) toward (30,40) the direction is (0.6,0.8), so the new center is
	/// (2.4,3.2).
	/// </summary>
	private void updateWeaponCoordinate()
	{
		if (this.checkTarget())
		{
			this.TargetCoordinateFloat = this.unitEnemyTarget.centerFloat;
			Vector2 direction = this.TargetCoordinateFloat - this.centerFloat;
			direction.Normalize();
			this.centerFloat = this.centerFloat + direction * this.Velosity;
		}
		else
		{
			Vector2 direction = this.TargetCoordinateFloat - this.centerFloat;
			direction.Normalize();
			this.centerFloat = this.centerFloat + direction * this.Velosity;
		}
	}

	private void checkWeaponTarget()
	{
		if (this.isRemove)
		{
			return;
		}
		if (this.checkTarget())
		{
			bool isHit = false;
			// Homing hits count inside a third of the target's diagonal; otherwise a hit means
			// being within one step of the stored coordinate.
			if (this.isHoming)
			{
				float width = this.unitEnemyTarget.width;
				float height = this.unitEnemyTarget.height;
				// Example: width 30 and height 40 give a diagonal of 50, so a hit needs a distance
				// of 16.67 or less.
				float hitDistance = Mathf.Sqrt(width * width + height * height) / 3f;
				float distance = Vector2.Distance(this.unitEnemyTarget.centerFloat, this.centerFloat);
				if (distance <= hitDistance)
				{
					isHit = true;
				}
			}
			else if (this.checkR(this.centerFloat, this.TargetCoordinateFloat, this.Velosity + EPSILON))
			{
				isHit = true;
			}
			if (isHit)
			{
				// Impact deals the full `PowerCurrent`, on top of the lightning damage, and tags
				// the source as `TOWER_ROCKET_LAUNCHER`.
				this.unitEnemyTarget.typeSourceUnit = TOWER_ROCKET_LAUNCHER;
				this.unitEnemyTarget.SendMessage("SubHealthUnitEnemy", this.PowerCurrent);
				this.isRemove = true;
				this.unitEnemyTarget = null;
			}
		}
		else
		{
			// Only `Init` sets `isHoming` back to true, so from here on hits use the one-step
			// distance test.
			this.isHoming = false;
			// Reaching the last known point with no target ends the projectile without any damage.
			if (this.checkR(this.centerFloat, this.TargetCoordinateFloat, this.Velosity + EPSILON))
			{
				this.isRemove = true;
				this.unitEnemyTarget = null;
			}
		}
	}

	private void FixedUpdate()
	{
		// The countdown reaches 0 and then marks the projectile for removal on that same step.
		if (this.lifeTimer != 0)
		{
			this.lifeTimer--;
		}
		else
		{
			this.isRemove = true;
		}
		if (!this.isRemove)
		{
			// The target is searched again each step, so it can switch to whichever ground unit
			// the search now prefers.
			this.unitEnemyTarget = this.searchTowerTargetNearest(false);
			if (this.unitEnemyTarget != null)
			{
				this.TowerFire(this.unitEnemyTarget);
			}
			else
			{
				this.disableSparksEffect();
				this.sndFire.Stop();
			}
			// Moving before the hit test means the test uses this step's new position.
			this.updateWeaponCoordinate();
			this.checkWeaponTarget();
		}
		// Runs once: stops effects, spawns the explosion, plays its sound and schedules
		// destruction.
		if (this.isRemove && !this.isDestroy)
		{
			this.isDestroy = true;
			this.disableSparksEffect();
			this.sndFire.Stop();
			Explosion.EXPLOSION_DATA explosionData;
			explosionData.position = this.centerFloat;
			explosionData.typeOfUnit = TOWER_ROCKET_LAUNCHER;
			explosionData.typeOfTower = TOWER_ROCKET_LAUNCHER;
			this.gEngine.explosion.SendMessage("setExplosionDestroy", explosionData, SendMessageOptions.DontRequireReceiver);
			// Expects a child with `SoundExplosion`; `isWeapon` is set even when sound is off.
			SoundExplosion soundExplosion = base.gameObject.GetComponentInChildren<SoundExplosion>();
			soundExplosion.isWeapon = true;
			if (this.gEngine.dataManager.isSound)
			{
				soundExplosion.SendMessage("playSoundExplosion", TOWER_ROCKET_LAUNCHER);
			}
			// The 3-second delay leaves time for the explosion sound; meanwhile `Update` keeps the
			// arcs hidden and `FixedUpdate` skips all work.
			UnityEngine.Object.Destroy(base.gameObject, 3f);
		}
	}

	/// <summary>
	/// Damages the main target and chained ground units, splitting `PowerCurrent` by normalized
	/// weights, and records arc points if `Update` has consumed the previous ones.
	/// </summary>
	private void TowerFire(UnitEnemy unitEnemy)
	{
		if (unitEnemy == null)
		{
			return;
		}
		// Integer `Random.Range(-3, 4)` adds -3 to 3 units of jitter on each axis, so repeated
		// strikes land on slightly different points.
		Vector2 hitPoint = new Vector2(unitEnemy.centerFloat.x + UnityEngine.Random.Range(-3, 4), unitEnemy.centerFloat.y + UnityEngine.Random.Range(-3, 4));
		// Every emitter is stopped first, so slots no chained unit uses this step stay dark.
		this.disableSparksEffect();
		this.sparksEffect1.transform.position = new Vector3(hitPoint.x / this.scalePoints, hitPoint.y / this.scalePoints, Z_LAYER_SPARKS);
		this.sparksEffect1.emit = true;
		unitEnemy.typeSourceUnit = this.UnitType;
		// `lightningCount` counts chain slots still free, and `lastSlot` is the highest `targets`
		// index scanned. With 0 targets the chain loop breaks at once, but `lastSlot` is 1.
		int lightningCount = this.DamageCountTargets;
		int lastSlot = lightningCount;
		if (lightningCount == 0)
		{
			lastSlot = 1;
		}
		unitEnemy.weightCoefficientOfDamage = 1f;
		UnitEnemy unitEnemyLightning = null;
		int nextSlot = 1;
		UnitEnemy[] targets = new UnitEnemy[5];
		for (int i = 0; i <= lastSlot; i++)
		{
			targets[i] = null;
		}
		targets[0] = unitEnemy;
		UnitEnemy[] arrayUnitEnemy = this.gEngine.arrayUnitEnemy;
		// Chained units are taken in array order, not by distance. They must be live, on the
		// ground, distinct from the main target and within `FireRadius`/2 of it.
		for (int j = 0; j < arrayUnitEnemy.Length; j++)
		{
			if (!(arrayUnitEnemy[j] == null))
			{
				unitEnemyLightning = arrayUnitEnemy[j];
				if (lightningCount == 0)
				{
					break;
				}
				if (!(unitEnemyLightning == unitEnemy))
				{
					if (!unitEnemyLightning.isRemove)
					{
						if (!unitEnemyLightning.isAir)
						{
							if (this.checkFireRadiusUnitTargetEx(unitEnemyLightning.centerFloat, unitEnemy.centerFloat, this.FireRadius))
							{
								targets[nextSlot] = unitEnemyLightning;
								nextSlot++;
								float distance = Vector2.Distance(unitEnemy.centerFloat, unitEnemyLightning.centerFloat);
								// The weight falls from 1 at the main target to 0.5 at the edge.
								// Example: `FireRadius` 100 and a distance of 20 give 0.8.
								unitEnemyLightning.weightCoefficientOfDamage = (this.FireRadius - distance) / this.FireRadius;
								lightningCount--;
							}
						}
					}
				}
			}
		}
		// Weights are normalized to sum to 1. Example: main 1 and chained 0.8 sum to 1.8, giving
		// 0.556 and 0.444 of `PowerCurrent`.
		float weightSum = 0f;
		for (int k = 0; k <= lastSlot; k++)
		{
			if (targets[k] == null)
			{
				break;
			}
			UnitEnemy target = targets[k];
			weightSum += target.weightCoefficientOfDamage;
		}
		for (int l = 0; l <= lastSlot; l++)
		{
			if (targets[l] == null)
			{
				break;
			}
			UnitEnemy target = targets[l];
			target.weightCoefficientOfDamage /= weightSum;
		}
		unitEnemy.typeSourceUnit = this.UnitType;
		unitEnemy.SendMessage("SubHealthUnitEnemy", this.PowerCurrent * unitEnemy.weightCoefficientOfDamage);
		// lightningCount now counts arcs, starting with the one to the main target.
		lightningCount = 1;
		// Points are only overwritten while status is 0, so an undrawn set is never clobbered.
		if (this.isLightningStatus == 0)
		{
			this.lightningPoints[0] = this.centerFloat;
			this.lightningPoints[1] = hitPoint;
		}
		for (int m = 1; m <= lastSlot; m++)
		{
			if (targets[m] == null)
			{
				break;
			}
			UnitEnemy target = targets[m];
			if (target != unitEnemy)
			{
				hitPoint = new Vector2(target.centerFloat.x + UnityEngine.Random.Range(-3, 4), target.centerFloat.y + UnityEngine.Random.Range(-3, 4));
				// Chained arcs start from a jittered point on the main target, so they fan out
				// from it.
				Vector2 arcStart = new Vector2(unitEnemy.centerFloat.x + UnityEngine.Random.Range(-3, 4), unitEnemy.centerFloat.y + UnityEngine.Random.Range(-3, 4));
				target.typeSourceUnit = this.UnitType;
				target.SendMessage("SubHealthUnitEnemy", this.PowerCurrent * target.weightCoefficientOfDamage);
				if (this.isLightningStatus == 0)
				{
					this.lightningPoints[m * 2] = arcStart;
					this.lightningPoints[m * 2 + 1] = hitPoint;
					lightningCount++;
				}
				// Spark slot m+1 marks chained unit m, and slot 1 marks the main target.
				switch (m)
				{
				case 1:
					this.sparksEffect2.transform.position = new Vector3(hitPoint.x / this.scalePoints, hitPoint.y / this.scalePoints, Z_LAYER_SPARKS);
					this.sparksEffect2.emit = true;
					break;
				case 2:
					this.sparksEffect3.transform.position = new Vector3(hitPoint.x / this.scalePoints, hitPoint.y / this.scalePoints, Z_LAYER_SPARKS);
					this.sparksEffect3.emit = true;
					break;
				case 3:
					this.sparksEffect4.transform.position = new Vector3(hitPoint.x / this.scalePoints, hitPoint.y / this.scalePoints, Z_LAYER_SPARKS);
					this.sparksEffect4.emit = true;
					break;
				case 4:
					this.sparksEffect5.transform.position = new Vector3(hitPoint.x / this.scalePoints, hitPoint.y / this.scalePoints, Z_LAYER_SPARKS);
					this.sparksEffect5.emit = true;
					break;
				}
			}
		}
		if (this.isLightningStatus == 0)
		{
			// Example: a main target plus two chained units gives `lightningCount` 3, which is 6
			// points drawn by `Update`.
			this.lightningPointsCount = lightningCount * 2;
			this.isLightningStatus = 1;
		}
		// The looped fire sound follows the game's sound setting on every zap.
		if (!this.sndFire.isPlaying && this.gEngine.dataManager.isSound)
		{
			this.sndFire.Play();
		}
		if (!this.gEngine.dataManager.isSound)
		{
			this.sndFire.Stop();
		}
	}

	/// <summary>
	/// Scans ground or air units alive in the firing ring and ranks them by path progress and
	/// distance. Returns null if none qualify.
	/// </summary>
	public UnitEnemy searchTowerTargetNearest(bool isAir)
	{
		UnitEnemy[] units;
		if (isAir)
		{
			units = this.gEngine.arrayUnitEnemyAir;
		}
		else
		{
			units = this.gEngine.arrayUnitEnemy;
		}
		float bestProgress = 0f;
		float bestDistance = 0f;
		UnitEnemy result = null;
		for (int i = 0; i < units.Length; i++)
		{
			if (!(units[i] == null))
			{
				UnitEnemy unitEnemy = units[i];
				if (unitEnemy.isAir == isAir)
				{
					if (!unitEnemy.isRemove)
					{
						if (unitEnemy.HealthCurrent > EPSILON)
						{
							if (this.checkFireRadiusUnitTarget(unitEnemy))
							{
								// Progress is the fraction of the control points passed.
								float progress = (float)unitEnemy.counterAir / (float)unitEnemy.controlPoints.Length;
								// A unit is considered only if it beats the best progress so far,
								// and it becomes the result only if it is the first considered or
								// closer. Example: A (0.2, distance 30) is chosen. B (0.5, 40)
								// raises the bar but stays unchosen. C (0.3, 10) is then skipped.
								if (bestProgress == 1f || bestProgress < progress)
								{
									bestProgress = progress;
									float distance = Vector2.Distance(unitEnemy.centerFloat, this.centerFloat);
									if (bestDistance == 0f)
									{
										bestDistance = distance;
										result = unitEnemy;
									}
									if (distance < bestDistance)
									{
										bestDistance = distance;
										result = unitEnemy;
									}
								}
							}
						}
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Accepts distances d with `FireRadiusInside` &lt; 2d ≤ `FireRadius`. Example: radii 120 and
	/// 20 give 10 &lt; d ≤ 60.
	/// </summary>
	private bool checkFireRadiusUnitTarget(UnitEnemy unitTarget)
	{
		float dx = unitTarget.centerFloat.x - this.centerFloat.x;
		float dy = unitTarget.centerFloat.y - this.centerFloat.y;
		float distance = Mathf.Sqrt(dx * dx + dy * dy);
		distance *= 2f;
		return this.FireRadius >= distance && this.FireRadiusInside < distance;
	}

	/// <summary>
	/// Builds a jagged line by midpoint displacement of 65 sideways offsets, may recurse once for a
	/// branch, then writes 65 vertices to `lineRender`.
	/// </summary>
	private void lightningDraw(Vector2 startPoint, Vector2 endPoint, int levelEnclosure, int CountLightning, LineRenderer lineRender)
	{
		float dx = endPoint.x - startPoint.x;
		float dy = endPoint.y - startPoint.y;
		float length = Mathf.Sqrt(dx * dx + dy * dy);
		this.COUNT_NODES_POINT = 1;
		this.COUNT_LEVEL_LIGHTNING = 6;
		this.LENGTH_LIGHTNING = MAX_LENGTH_LIGHTNING;
		this.MAX_WIDTH_LIGHTNING = 40;
		// Example: a length of 30 with `FireRadius` 120 gives `maxWidth` = 30·40/60 = 20. Above 50
		// units the factor drops to 20.
		if (length > 50f)
		{
			this.MAX_WIDTH_LIGHTNING = 20;
		}
		float maxWidth = length * this.MAX_WIDTH_LIGHTNING / (this.FireRadius / 2f);
		int[] offsets = new int[65];
		for (int i = 0; i <= MAX_LENGTH_LIGHTNING; i++)
		{
			offsets[i] = 0;
		}
		// Each recursion level halves the jitter, with at least 1.
		float width = maxWidth / Mathf.Pow(2f, levelEnclosure);
		if (width < 1f)
		{
			width = 1f;
		}
		// The start offset stays 0 and the end offset is random, so the line's far end wobbles
		// before the middle is filled.
		offsets[this.LENGTH_LIGHTNING] = UnityEngine.Random.Range(0, (int)width) - (int)(width / 2f);
		for (int j = 0; j < this.COUNT_LEVEL_LIGHTNING; j++)
		{
			int segments = (int)Mathf.Pow(2f, j);
			for (int k = 0; k < segments; k++)
			{
				// Pass j splits the line into 2^j parts. Example: j=0 sets index 32 from indexes 0
				// and 64; j=1 sets 16 and 48.
				float middle = k * (this.LENGTH_LIGHTNING / segments) + this.LENGTH_LIGHTNING / segments / 2;
				int middleIndex = (int)middle;
				int leftIndex = k * (this.LENGTH_LIGHTNING / segments);
				int rightIndex = k * (this.LENGTH_LIGHTNING / segments) + this.LENGTH_LIGHTNING / segments;
				int average = (offsets[leftIndex] + offsets[rightIndex]) / 2;
				// Spread halves each pass, so fine detail is smaller than the overall bend; the +1
				// keeps it at least 1.
				int spread = (int)(maxWidth / segments) + 1;
				offsets[middleIndex] = UnityEngine.Random.Range(0, spread) - spread / 2 + average;
			}
		}
		float stepX = (endPoint.x - startPoint.x) / this.LENGTH_LIGHTNING;
		float stepY = (endPoint.y - startPoint.y) / this.LENGTH_LIGHTNING;
		// (normalX, normalY) is the segment step turned 90 degrees; offsets push the line sideways
		// by whole steps, not by fixed points.
		float normalX = -stepY;
		float normalY = stepX;
		if (levelEnclosure < CountLightning)
		{
			// `COUNT_NODES_POINT` is 1, so this is always one branch.
			int branches = UnityEngine.Random.Range(0, this.COUNT_NODES_POINT) + 1;
			for (int l = 0; l < branches; l++)
			{
				// A branch starts at a node in 0..47, in the first three quarters of the line, at
				// its displaced position truncated to integers.
				int branchNode = UnityEngine.Random.Range(0, this.LENGTH_LIGHTNING - this.LENGTH_LIGHTNING / 4);
				int x = (int)(branchNode * stepX + offsets[branchNode] * normalX + startPoint.x);
				int y = (int)(branchNode * stepY + offsets[branchNode] * normalY + startPoint.y);
				width = maxWidth / Mathf.Pow(2f, levelEnclosure);
				if (width < 2f)
				{
					width = 2f;
				}
				// The branch ends near `endPoint`, pushed sideways by a random multiple of the
				// step normal.
				width = UnityEngine.Random.Range(0, (int)width) - width / 2f;
				int x2 = (int)(endPoint.x + width * normalX);
				int y2 = (int)(endPoint.y + width * normalY);
				this.lightningDraw(new Vector2(x, y), new Vector2(x2, y2), levelEnclosure + 1, CountLightning, this.lineTrace1);
			}
		}
		float alongX = 0f;
		float alongY = 0f;
		// The first vertex is at z -2, while the rest use `Z_LAYER_LIGHTNING`.
		lineRender.SetPosition(0, new Vector3(startPoint.x / this.scalePoints, startPoint.y / this.scalePoints, -2f));
		for (int m = 0; m < this.LENGTH_LIGHTNING; m++)
		{
			alongX += stepX;
			alongY += stepY;
			// Vertex m+1 takes `offsets[m]`, so the last vertex lands on `endPoint` shifted by
			// `offsets[63]`.
			float nodeX = alongX + normalX * offsets[m];
			float nodeY = alongY + normalY * offsets[m];
			Vector2 point;
			point.x = startPoint.x + nodeX;
			point.y = startPoint.y + nodeY;
			lineRender.SetPosition(m + 1, new Vector3(point.x / this.scalePoints, point.y / this.scalePoints, Z_LAYER_LIGHTNING));
		}
	}

	/// <summary>
	/// True when the points are within `outRadius`/2 of each other, since the distance is doubled
	/// first.
	/// </summary>
	private bool checkFireRadiusUnitTargetEx(Vector2 Target1, Vector2 Target2, float outRadius)
	{
		float dx = Target1.x - Target2.x;
		float dy = Target1.y - Target2.y;
		float distance = Mathf.Sqrt(dx * dx + dy * dy);
		distance *= 2f;
		return outRadius >= distance;
	}

	private float getR(Vector2 point1, Vector2 point2)
	{
		float dx = point1.x - point2.x;
		float dy = point1.y - point2.y;
		return Mathf.Sqrt(dx * dx + dy * dy);
	}

	/// <summary>
	/// Strict comparison: a distance exactly equal to r is not a hit.
	/// </summary>
	private bool checkR(Vector2 point1, Vector2 point2, float r)
	{
		return this.getR(point1, point2) < r;
	}
}
