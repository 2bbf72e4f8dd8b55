using System;
using UnityEngine;

public class LightningBall : MonoBehaviour
{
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
	private int COUNT_NODES_POINT;
	private int COUNT_LEVEL_LIGHTNING;
	private int LENGTH_LIGHTNING;
	private int MAX_WIDTH_LIGHTNING;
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
	private int isLightningStatus;
	private Vector2[] lightningPoints;
	private int lightningPointsCount;
	public int UnitType;
	public Vector2 centerFloat;
	public Vector2 TargetCoordinateFloat;
	private float scalePoints;
	public UnitEnemy unitEnemyTarget;
	private Transform myTransform;
	private bool isRemove;
	private bool isDestroy;
	public bool isHoming;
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

	/// <summary>
	/// Prepares a freshly spawned ball from the tower that fired it; must run before the first
	/// FixedUpdate, which reads gEngine, sndFire and the line renderers.
	/// </summary>
	public void Init(Tower tower)
	{
		// Random.Range with ints excludes the upper bound, so the lifetime is 90, 120 or 150 fixed
		// steps.
		this.lifeTimer = 30 * UnityEngine.Random.Range(3, 6);
		this.isRemove = false;
		this.isDestroy = false;
		this.isHoming = true;
		this.unitEnemyTarget = null;
		GameObject gameObject = GameObject.FindGameObjectWithTag("Engine");
		if (gameObject != null)
		{
			this.gEngine = gameObject.GetComponent<gameEngine>();
		}
		// gEngine is dereferenced here even when no object tagged "Engine" was found, so that tag
		// must exist in the scene.
		this.scalePoints = this.gEngine.scalePoints;
		this.isLightningStatus = 0;
		LineRenderer[] componentsInChildren = base.GetComponentsInChildren<LineRenderer>();
		AudioSource[] components = base.GetComponents<AudioSource>();
		if (components != null && components.Length > 0)
		{
			// Play followed at once by Stop leaves the clip assigned but silent; TowerFire starts
			// the looping sound only once an arc actually hits something.
			this.sndFire = components[0];
			this.sndFire.clip = this.SOUND_TOWER_FIRE;
			this.sndFire.Play();
			this.sndFire.Stop();
			this.sndFire.loop = true;
		}
		// Needs at least six LineRenderer children. lineTrace1 holds side branches, and lineTrace2
		// to lineTrace6 hold the arcs for up to five targets, in child order.
		this.lineTrace1 = componentsInChildren[0];
		this.lineTrace2 = componentsInChildren[1];
		this.lineTrace3 = componentsInChildren[2];
		this.lineTrace4 = componentsInChildren[3];
		this.lineTrace5 = componentsInChildren[4];
		this.lineTrace6 = componentsInChildren[5];
		this.FireRadius = tower.FireRadius;
		this.FireRadiusInside = tower.FireRadiusInside;
		this.PowerFull = tower.PowerCurrent;
		this.PowerCurrent = this.PowerFull;
		this.DamageCountTargets = tower.DamageCountTargets;
		// Ten slots are five start/end pairs, one per arc, matching the five arc renderers.
		this.lightningPoints = new Vector2[10];
		this.lightningPointsCount = 0;
		this.Velosity = 4f;
		// centerFloat is in game points; dividing by scalePoints gives world units. The z of -7
		// keeps the ball on the weapon layer.
		this.myTransform.position = new Vector3(this.centerFloat.x / this.scalePoints, this.centerFloat.y / this.scalePoints, -7f);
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

	/// <summary>
	/// Draws in Update what FixedUpdate recorded. isLightningStatus 1 means a new set of points is
	/// waiting; it is drawn once and reset to 0 so TowerFire can record again.
	/// </summary>
	private void Update()
	{
		// After removal only the arcs are hidden; the object lives on until the delayed Destroy so
		// the explosion sound can finish.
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
		this.myTransform.position = new Vector3(this.centerFloat.x / this.scalePoints, this.centerFloat.y / this.scalePoints, -7f);
		if (this.isLightningStatus == 1)
		{
			this.isLightningStatus = 2;
			// lightningPointsCount is always even, two points per arc. Only the first arc passes a
			// branch depth of 2, so it alone can grow a side branch on lineTrace1.
			if (this.lightningPointsCount == 2)
			{
				this.lightningDraw(this.lightningPoints[0], this.lightningPoints[1], 1, 2, this.lineTrace2);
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
			this.isLightningStatus = 0;
		}
		else if (this.unitEnemyTarget == null)
		{
			this.lineTrace1.gameObject.SetActive(false);
			this.lineTrace2.gameObject.SetActive(false);
			this.lineTrace3.gameObject.SetActive(false);
			this.lineTrace4.gameObject.SetActive(false);
			this.lineTrace5.gameObject.SetActive(false);
			this.lineTrace6.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Clears a target that has been flagged for removal, so a dead enemy is never hit or chased.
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
	/// Moves Velosity points per fixed step toward the live target, or toward the last remembered
	/// position once the target is gone. If the ball already sits on that point, Normalize gives a
	/// zero vector and it stays put.
	/// </summary>
	private void updateWeaponCoordinate()
	{
		if (this.checkTarget())
		{
			this.TargetCoordinateFloat = this.unitEnemyTarget.centerFloat;
			Vector2 direction = this.TargetCoordinateFloat - this.centerFloat;
			direction.Normalize();
			Vector2 centerFloat = this.centerFloat + direction * this.Velosity;
			this.centerFloat = centerFloat;
		}
		else
		{
			Vector2 direction2 = this.TargetCoordinateFloat - this.centerFloat;
			direction2.Normalize();
			Vector2 centerFloat2 = this.centerFloat + direction2 * this.Velosity;
			this.centerFloat = centerFloat2;
		}
	}

	/// <summary>
	/// Decides whether the ball has arrived. Arrival deals the full PowerCurrent once and flags the
	/// ball for removal.
	/// </summary>
	private void checkWeaponTarget()
	{
		if (this.isRemove)
		{
			return;
		}
		if (this.checkTarget())
		{
			bool flag = false;
			if (this.isHoming)
			{
				float width = this.unitEnemyTarget.width;
				float height = this.unitEnemyTarget.height;
				// Hit radius is a third of the target's diagonal; for a 30 by 40 unit that is 50 /
				// 3, about 16.7 points.
				float num = Mathf.Sqrt(width * width + height * height) / 3f;
				float num2 = Vector2.Distance(this.unitEnemyTarget.centerFloat, this.centerFloat);
				if (num2 <= num)
				{
					flag = true;
				}
			}
			else if (this.checkR(this.centerFloat, this.TargetCoordinateFloat, this.Velosity + 0.0001f))
			{
				flag = true;
			}
			if (flag)
			{
				this.unitEnemyTarget.typeSourceUnit = 102;
				this.unitEnemyTarget.SendMessage("SubHealthUnitEnemy", this.PowerCurrent);
				this.isRemove = true;
				this.unitEnemyTarget = null;
			}
		}
		else
		{
			// Once the target is lost, homing stays off for the rest of this ball's life.
			this.isHoming = false;
			if (this.checkR(this.centerFloat, this.TargetCoordinateFloat, this.Velosity + 0.0001f))
			{
				this.isRemove = true;
				this.unitEnemyTarget = null;
			}
		}
	}

	/// <summary>
	/// Counts the lifetime down, fires arcs each step and moves the ball. When the timer reaches
	/// zero or the ball arrives, it explodes exactly once.
	/// </summary>
	private void FixedUpdate()
	{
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
			// The arc target is picked again every step from ground units only, so the arcs can
			// jump between enemies while the ball flies.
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
			this.updateWeaponCoordinate();
			this.checkWeaponTarget();
		}
		// isDestroy guards the one-time explosion, because isRemove stays true on every later
		// step.
		if (this.isRemove && !this.isDestroy)
		{
			this.isDestroy = true;
			this.disableSparksEffect();
			this.sndFire.Stop();
			Explosion.EXPLOSION_DATA eXPLOSION_DATA;
			eXPLOSION_DATA.position = this.centerFloat;
			eXPLOSION_DATA.typeOfUnit = 102;
			eXPLOSION_DATA.typeOfTower = 102;
			this.gEngine.explosion.SendMessage("setExplosionDestroy", eXPLOSION_DATA, SendMessageOptions.DontRequireReceiver);
			SoundExplosion componentInChildren = base.gameObject.GetComponentInChildren<SoundExplosion>();
			componentInChildren.isWeapon = true;
			if (this.gEngine.dataManager.isSound)
			{
				componentInChildren.SendMessage("playSoundExplosion", 102);
			}
			// The three-second delay lets the explosion sound play before the object is gone.
			UnityEngine.Object.Destroy(base.gameObject, 3f);
		}
	}

	/// <summary>
	/// Strikes the main target and up to DamageCountTargets nearby ground units, splitting
	/// PowerCurrent among them by weight. It records arc points only when the previous set has been
	/// drawn.
	/// </summary>
	private void TowerFire(UnitEnemy unitEnemy)
	{
		if (unitEnemy == null)
		{
			return;
		}
		// The arc end is jittered by -3 to +3 points on each axis so repeated strikes don't land
		// on the same pixel.
		Vector2 centerFloat = new Vector2(unitEnemy.centerFloat.x + (float)UnityEngine.Random.Range(-3, 4), unitEnemy.centerFloat.y + (float)UnityEngine.Random.Range(-3, 4));
		// Every emitter is stopped first, so slots no chained unit uses this step stay dark.
		this.disableSparksEffect();
		this.sparksEffect1.transform.position = new Vector3(centerFloat.x / this.scalePoints, centerFloat.y / this.scalePoints, -2f);
		this.sparksEffect1.emit = true;
		unitEnemy.typeSourceUnit = this.UnitType;
		int num = this.DamageCountTargets;
		int num2 = num;
		// With zero extra targets the loops still run up to index 1; the scan below stops right
		// away, so only the main target is hit.
		if (num == 0)
		{
			num2 = 1;
		}
		unitEnemy.weightCoefficientOfDamage = 1f;
		UnitEnemy unitEnemy2 = null;
		int num3 = 1;
		// Five slots are the main target plus at most four chained ones, so DamageCountTargets
		// must not exceed 4 or the loops go past the end.
		UnitEnemy[] array = new UnitEnemy[5];
		for (int i = 0; i <= num2; i++)
		{
			array[i] = null;
		}
		array[0] = unitEnemy;
		UnitEnemy[] arrayUnitEnemy = this.gEngine.arrayUnitEnemy;
		for (int j = 0; j < arrayUnitEnemy.Length; j++)
		{
			if (!(arrayUnitEnemy[j] == null))
			{
				unitEnemy2 = arrayUnitEnemy[j];
				if (num == 0)
				{
					break;
				}
				if (!(unitEnemy2 == unitEnemy))
				{
					if (!unitEnemy2.isRemove)
					{
						if (!unitEnemy2.isAir)
						{
							// The doubled distance is compared to FireRadius, so neighbours must
							// lie within FireRadius / 2 of the main target. That keeps their
							// weight between 0.5 and 1.
							if (this.checkFireRadiusUnitTargetEx(unitEnemy2.centerFloat, unitEnemy.centerFloat, this.FireRadius))
							{
								array[num3] = unitEnemy2;
								num3++;
								float num4 = Vector2.Distance(unitEnemy.centerFloat, unitEnemy2.centerFloat);
								// Weight falls off linearly with distance. With FireRadius 100 and
								// a neighbour 25 away, the weight is 0.75.
								unitEnemy2.weightCoefficientOfDamage = (this.FireRadius - num4) / this.FireRadius;
								num--;
							}
						}
					}
				}
			}
		}
		// Weights are normalised so the total damage equals PowerCurrent. Main weight 1 plus one
		// neighbour at 0.75 sums to 1.75, giving 57% and 43%.
		float num5 = 0f;
		for (int k = 0; k <= num2; k++)
		{
			if (array[k] == null)
			{
				break;
			}
			UnitEnemy unitEnemy3 = array[k];
			num5 += unitEnemy3.weightCoefficientOfDamage;
		}
		for (int l = 0; l <= num2; l++)
		{
			if (array[l] == null)
			{
				break;
			}
			UnitEnemy unitEnemy4 = array[l];
			unitEnemy4.weightCoefficientOfDamage /= num5;
		}
		unitEnemy.typeSourceUnit = this.UnitType;
		unitEnemy.SendMessage("SubHealthUnitEnemy", this.PowerCurrent * unitEnemy.weightCoefficientOfDamage);
		// num now counts arcs, starting with the one to the main target.
		num = 1;
		if (this.isLightningStatus == 0)
		{
			this.lightningPoints[0] = this.centerFloat;
			this.lightningPoints[1] = centerFloat;
		}
		for (int m = 1; m <= num2; m++)
		{
			if (array[m] == null)
			{
				break;
			}
			UnitEnemy unitEnemy5 = array[m];
			if (unitEnemy5 != unitEnemy)
			{
				centerFloat = new Vector2(unitEnemy5.centerFloat.x + (float)UnityEngine.Random.Range(-3, 4), unitEnemy5.centerFloat.y + (float)UnityEngine.Random.Range(-3, 4));
				Vector2 a = new Vector2(unitEnemy.centerFloat.x + (float)UnityEngine.Random.Range(-3, 4), unitEnemy.centerFloat.y + (float)UnityEngine.Random.Range(-3, 4));
				unitEnemy5.typeSourceUnit = this.UnitType;
				unitEnemy5.SendMessage("SubHealthUnitEnemy", this.PowerCurrent * unitEnemy5.weightCoefficientOfDamage);
				if (this.isLightningStatus == 0)
				{
					// Arc m starts at a jittered point on the main target, so the chained arcs fan
					// out from it rather than from the ball.
					this.lightningPoints[m * 2] = a;
					this.lightningPoints[m * 2 + 1] = centerFloat;
					num++;
				}
				// Spark emitter m+1 marks chained target m; sparksEffect1 marks the main target.
				switch (m)
				{
				case 1:
					this.sparksEffect2.transform.position = new Vector3(centerFloat.x / this.scalePoints, centerFloat.y / this.scalePoints, -2f);
					this.sparksEffect2.emit = true;
					break;
				case 2:
					this.sparksEffect3.transform.position = new Vector3(centerFloat.x / this.scalePoints, centerFloat.y / this.scalePoints, -2f);
					this.sparksEffect3.emit = true;
					break;
				case 3:
					this.sparksEffect4.transform.position = new Vector3(centerFloat.x / this.scalePoints, centerFloat.y / this.scalePoints, -2f);
					this.sparksEffect4.emit = true;
					break;
				case 4:
					this.sparksEffect5.transform.position = new Vector3(centerFloat.x / this.scalePoints, centerFloat.y / this.scalePoints, -2f);
					this.sparksEffect5.emit = true;
					break;
				}
			}
		}
		if (this.isLightningStatus == 0)
		{
			this.lightningPointsCount = num * 2;
			this.isLightningStatus = 1;
		}
		// Sound follows the settings flag every step, so muting takes effect even while the ball
		// is firing.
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
	/// Returns the nearest living unit of the requested kind inside the firing ring, or null. A
	/// unit is only weighed if its counterAir / controlPoints.Length ratio beats the best ratio
	/// seen so far, or if that best is exactly 1.
	/// </summary>
	public UnitEnemy searchTowerTargetNearest(bool isAir)
	{
		UnitEnemy[] array;
		if (isAir)
		{
			array = this.gEngine.arrayUnitEnemyAir;
		}
		else
		{
			array = this.gEngine.arrayUnitEnemy;
		}
		float num = 0f;
		float num2 = 0f;
		UnitEnemy result = null;
		for (int i = 0; i < array.Length; i++)
		{
			if (!(array[i] == null))
			{
				UnitEnemy unitEnemy = array[i];
				if (unitEnemy.isAir == isAir)
				{
					if (!unitEnemy.isRemove)
					{
						if (unitEnemy.HealthCurrent > 0.0001f)
						{
							if (this.checkFireRadiusUnitTarget(unitEnemy))
							{
								float num3 = (float)unitEnemy.counterAir / (float)unitEnemy.controlPoints.Length;
								if (num == 1f || num < num3)
								{
									num = num3;
									float num4 = Vector2.Distance(unitEnemy.centerFloat, this.centerFloat);
									// A best distance of 0 means "none yet", so the first
									// candidate always wins.
									if (num2 == 0f)
									{
										num2 = num4;
										result = unitEnemy;
									}
									if (num4 < num2)
									{
										num2 = num4;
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
	/// Doubles the distance before comparing, so both radii act as diameters. A unit must be
	/// outside FireRadiusInside and within FireRadius.
	/// </summary>
	private bool checkFireRadiusUnitTarget(UnitEnemy unitTarget)
	{
		float num = unitTarget.centerFloat.x - this.centerFloat.x;
		float num2 = unitTarget.centerFloat.y - this.centerFloat.y;
		float num3 = Mathf.Sqrt(num * num + num2 * num2);
		num3 *= 2f;
		return this.FireRadius >= num3 && this.FireRadiusInside < num3;
	}

	/// <summary>
	/// Builds a jagged line by midpoint displacement. Sixty-five offsets sit across the segment,
	/// and six halving passes fill the midpoints, each pass with jitter that halves. The renderer
	/// must accept 65 positions.
	/// </summary>
	private void lightningDraw(Vector2 startPoint, Vector2 endPoint, int levelEnclosure, int CountLightning, LineRenderer lineRender)
	{
		float num = endPoint.x - startPoint.x;
		float num2 = endPoint.y - startPoint.y;
		float num3 = Mathf.Sqrt(num * num + num2 * num2);
		this.COUNT_NODES_POINT = 1;
		this.COUNT_LEVEL_LIGHTNING = 6;
		this.LENGTH_LIGHTNING = 64;
		this.MAX_WIDTH_LIGHTNING = 40;
		if (num3 > 50f)
		{
			this.MAX_WIDTH_LIGHTNING = 20;
		}
		// Maximum sideways spread grows with arc length relative to half the fire radius. For a
		// length of 40 and FireRadius 200, it is 40 * 40 / 100 = 16 points.
		float num4 = num3 * (float)this.MAX_WIDTH_LIGHTNING / (this.FireRadius / 2f);
		int[] array = new int[65];
		for (int i = 0; i <= 64; i++)
		{
			array[i] = 0;
		}
		float num5 = num4 / Mathf.Pow(2f, (float)levelEnclosure);
		if (num5 < 1f)
		{
			num5 = 1f;
		}
		// Offset 0 stays 0, so the line leaves startPoint exactly. The far end gets a random
		// offset, so the bolt need not meet endPoint exactly.
		array[this.LENGTH_LIGHTNING] = UnityEngine.Random.Range(0, (int)num5) - (int)(num5 / 2f);
		for (int j = 0; j < this.COUNT_LEVEL_LIGHTNING; j++)
		{
			int num6 = (int)Mathf.Pow(2f, (float)j);
			for (int k = 0; k < num6; k++)
			{
				float num7 = (float)(k * (this.LENGTH_LIGHTNING / num6) + this.LENGTH_LIGHTNING / num6 / 2);
				int num8 = (int)num7;
				int num9 = k * (this.LENGTH_LIGHTNING / num6);
				int num10 = k * (this.LENGTH_LIGHTNING / num6) + this.LENGTH_LIGHTNING / num6;
				int num11 = (array[num9] + array[num10]) / 2;
				int num12 = (int)(num4 / (float)num6) + 1;
				array[num8] = UnityEngine.Random.Range(0, num12) - num12 / 2 + num11;
			}
		}
		float num13 = (endPoint.x - startPoint.x) / (float)this.LENGTH_LIGHTNING;
		float num14 = (endPoint.y - startPoint.y) / (float)this.LENGTH_LIGHTNING;
		// (num15, num16) is the segment step turned 90 degrees; offsets push the line sideways by
		// whole steps, not by fixed points.
		float num15 = -num14;
		float num16 = num13;
		int countLightning = CountLightning;
		// Branching recurses one level deeper each time and stops once levelEnclosure reaches
		// CountLightning. All branches draw into lineTrace1, so only the last one drawn stays
		// visible.
		if (levelEnclosure < countLightning)
		{
			int num17 = UnityEngine.Random.Range(0, this.COUNT_NODES_POINT) + 1;
			for (int l = 0; l < num17; l++)
			{
				// Branches start somewhere in the first three quarters of the bolt, so they never
				// sprout at its tip.
				int num18 = UnityEngine.Random.Range(0, this.LENGTH_LIGHTNING - this.LENGTH_LIGHTNING / 4);
				int x = (int)((float)num18 * num13 + (float)array[num18] * num15 + startPoint.x);
				int y = (int)((float)num18 * num14 + (float)array[num18] * num16 + startPoint.y);
				num5 = num4 / Mathf.Pow(2f, (float)levelEnclosure);
				// Spread is clamped to at least 2 so Random.Range gets a non-empty range.
				if (num5 < 2f)
				{
					num5 = 2f;
				}
				num5 = (float)UnityEngine.Random.Range(0, (int)num5) - num5 / 2f;
				int x2 = (int)(endPoint.x + num5 * num15);
				int y2 = (int)(endPoint.y + num5 * num16);
				this.lightningDraw(new Vector2((float)x, (float)y), new Vector2((float)x2, (float)y2), levelEnclosure + 1, countLightning, this.lineTrace1);
			}
		}
		float num19 = 0f;
		float num20 = 0f;
		// The first point sits at z -2 and the rest at -4, on the lightning layer.
		lineRender.SetPosition(0, new Vector3(startPoint.x / this.scalePoints, startPoint.y / this.scalePoints, -2f));
		for (int m = 0; m < this.LENGTH_LIGHTNING; m++)
		{
			num19 += num13;
			num20 += num14;
			float num21 = num19 + num15 * (float)array[m];
			float num22 = num20 + num16 * (float)array[m];
			Vector2 vector;
			vector.x = startPoint.x + num21;
			vector.y = startPoint.y + num22;
			lineRender.SetPosition(m + 1, new Vector3(vector.x / this.scalePoints, vector.y / this.scalePoints, -4f));
		}
	}

	private bool checkFireRadiusUnitTargetEx(Vector2 Target1, Vector2 Target2, float outRadius)
	{
		float num = Target1.x - Target2.x;
		float num2 = Target1.y - Target2.y;
		float num3 = Mathf.Sqrt(num * num + num2 * num2);
		num3 *= 2f;
		return outRadius >= num3;
	}

	private float getR(Vector2 point1, Vector2 point2)
	{
		float num = point1.x - point2.x;
		float num2 = point1.y - point2.y;
		return Mathf.Sqrt(num * num + num2 * num2);
	}

	private bool checkR(Vector2 point1, Vector2 point2, float r)
	{
		return this.getR(point1, point2) < r;
	}
}
