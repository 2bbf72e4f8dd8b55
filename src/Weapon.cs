/*
 * A tower's projectile: the firing code sets centerFloat, TargetCoordinateFloat and optionally
 * unitEnemyTarget, then calls Init, which reads them to aim the sprite, choose sounds and set up
 * flight for the tower type. Each Update moves centerFloat through updateWeaponCoordinate. On
 * arrival, checkWeaponTarget applies direct and splash damage to gEngine.arrayUnitEnemy and sets
 * isRemove. The next update runs removeWeapon once, which spawns explosions, plays the impact
 * sound, may leave a fading scorch sprite, and schedules Destroy. Positions are kept in game units
 * and divided by gEngine.scalePoints for transforms. Sound slots are counted in gEngine counters:
 * raised when a clip starts and released in OnDestroy.
 */
using UnityEngine;
using System.Collections;


public class Weapon : MonoBehaviour
{

    #region INIT WEAPONS

    /// <summary>
    /// Used in GetAngel to treat a near-zero x component as vertical, and added to the arrival
    /// tolerance in checkWeaponTarget.
    /// </summary>
    private const float  EPSILON     = 0.0001f;
	private const float M_PI        =3.14159265f;
    private const float M_PI_2 	    =1.570796327f;


    
    
    /// <summary>
    /// Tower type codes compared with typeSourceUnit to pick size, sounds, flight curve, shadow and
    /// explosion; codes without their own case use Init's default branch.
    /// </summary>
    private const int   TOWER_TYPE_BASE         = 100;
    private const int   TOWER_MACHINE_GUN       = 101;
    private const int   TOWER_ROCKET_LAUNCHER   = 102;
    private const int   TOWER_NITROGEN          = 103;
    private const int   TOWER_LIGHTNING         = 104;
    private const int   TOWER_FLAMETHROWER      = 105;
    private const int   TOWER_HOWITZER          = 106;
    private const int   TOWER_LAZER             = 107;
    private const int   TOWER_TORNADO           = 108;
    private const int   TOWER_BOMBER            = 109;

    public  gameEngine      gEngine;

    /// <summary>
    /// Z depths for draw order; this class places the sprite, flame and gun flash on Z_LAYER_WEAPON
    /// and the smoke on Z_LAYER_UNIT_AIR_SHADOW.
    /// </summary>
    private const float Z_LAYER_MAP                 = 0.0f;
    private const float Z_LAYER_BLOOD               = 0.0f;
    private const float Z_LAYER_UNIT                = -1.0f;
    private const float Z_LAYER_SPARKS              = -2.0f;
    private const float Z_LAYER_TOWER_MOUNT         = -2.0f;
    private const float Z_LAYER_TOWER_FLAMETHROWER  = -3.0f;
    private const float Z_LAYER_TOWER               = -4.0f;
    private const float Z_LAYER_MAP_TREES           = -5.0f;
    private const float Z_LAYER_UNIT_AIR_SHADOW     = -6.0f;
    private const float Z_LAYER_UNIT_AIR            = -7.0f;
    private const float Z_LAYER_WEAPON              = -7.0f;
    private const float Z_LAYER_EXPLOSION           = -8.0f;

    /// <summary>
    /// Set to 14 by 35 in every Init branch; used only for the shadow offset radius in Update.
    /// </summary>
    private float width;
    private float height;
    /// <summary>
    /// Remaining fade time of the scorch sprite, counted down by SpriteFadeAnimate.
    /// </summary>
    private float timeStampSprite;
    /// <summary>
    /// When true, the target point follows unitEnemyTarget each frame and a hit is judged by
    /// closeness to that unit; only the rocket launcher starts homing, and it is cleared once the
    /// target is gone.
    /// </summary>
    private bool isHoming;

    /// <summary>
    /// Position in game units; must be set before Init, which records it as the launch point.
    /// </summary>
    public Vector2 centerFloat;
    public Vector2 TargetCoordinateFloat;
    private float direction;

    /// <summary>
    /// Holds units per second until the first update, then the per-frame step (VelosityMax times
    /// deltaTime), which checkWeaponTarget also uses as the arrival tolerance.
    /// </summary>
    public float Velosity;
    /// <summary>
    /// Splash radius in game units; zero turns off splash damage, and setTowerRadius draws its ring
    /// from it.
    /// </summary>
    private float FireRadius;
	private int TargetIndex;
    public float Power;
    /// <summary>
    /// Distance at which splash damage falls to zero.
    /// </summary>
    private float PowerRadius;

    public tk2dSprite sprite;

    /// <summary>
    /// isRemove marks the hit as resolved and stops movement and sprite syncing; isDestroy is set
    /// by removeWeapon so the teardown runs once.
    /// </summary>
    public bool isRemove;
    public bool isDestroy;

    private int typeSourceUnit;

    /// <summary>
    /// Copied from gEngine in Init; every transform position is a game-unit value divided by it.
    /// </summary>
    private float scalePoints;

    /// <summary>
    /// Assigned by the firing code before Init; checkTarget clears it when the enemy is removed,
    /// and it is cleared after impact.
    /// </summary>
    public UnitEnemy unitEnemyTarget;

    #endregion

	#region FLAMETHROWER

    public ParticleSystem particleFlame;

    public ParticleSystem particleSmoke;
    public ParticleSystem particleFireGun;
    /// <summary>
    /// Offsets that trail the flame and smoke behind the sprite, recalculated on each move by
    /// setDirectionPosition.
    /// </summary>
    private Vector3 flameThrowerPosition;
    private Vector3 smokeThrowerPosition;

    #endregion

	#region SOUNDS

    /// <summary>
    /// One clip is picked at random per shot, so each array needs at least one clip while sound is
    /// on.
    /// </summary>
    public AudioClip[] RocketLaunch;
    public AudioClip[] TornadoLaunch;
    public AudioClip[] Howitzer;

	public AudioClip     Bomber;
    /// <summary>
    /// Filled only when the object has exactly two AudioSource components: the first plays the
    /// launch, the second the impact.
    /// </summary>
    private AudioSource sndFXFire;
    private AudioSource sndFXExplosion;


    #endregion

    #region INIT WEAPONS

    public float durationSprite;
    public float durationFadeSprite;
	/// <summary>
	/// Destroy delay: the longest of the child particle start lifetimes and the launch and impact
	/// clip lengths.
	/// </summary>
	private float MaxEnergyParticle;

    private bool isEnableAbility;

	/// <summary>
	/// Launch point and launch-to-target distance; together with centerFloat they give flight
	/// progress as a 0..1 ratio for the speed curve and shadow.
	/// </summary>
	private Vector2 centerFloatTower;
	/// <summary>
	/// Speed per second, kept because Velosity is overwritten with a per-frame step.
	/// </summary>
	private float VelosityMax;
	private float distanceTargetConst;

	public LineRenderer radarLine;
	/// <summary>
	/// Copied from the target in Init; it changes only the rocket shadow.
	/// </summary>
	private bool isAirTarget;

	/// <summary>
	/// Written each move with the speed-curve factor, and overwritten by the rocket branch of
	/// Update; the tornado shadow scales by it.
	/// </summary>
	private float kDistanceOld;

    /// <summary>
    /// Must run after the position, target point and target are assigned and while sprite is set.
    /// It copies tower stats, aims the sprite, and runs the per-type setup for sound and size.
    /// </summary>
    public void Init(gameEngine engine,

		int tower_UnitType,
        
        bool  tower_isEnableAbility,
        float tower_WeaponVelosity,
		float tower_FireRadiusWeapon,
		float tower_FireRadius,
        float tower_PowerCurrent,
		float tower_PowerRadius 
         )
	{
        // Angle step between ring vertices in setTowerRadius.
        phase_step = 0.017501910585112737883218075454981f;
        gEngine       = engine;
        explosion = gEngine.GetComponent<Explosion>();
		shadowVector = gEngine.shadowVector;
		scalePoints = gEngine.scalePoints;

		// If no target was assigned yet, isAirTarget stays false.
		if(unitEnemyTarget!=null)
		{
			isAirTarget =unitEnemyTarget.isAir;
		}

        isEnableAbility = tower_isEnableAbility;

        typeSourceUnit = tower_UnitType ;

        Velosity 		= tower_WeaponVelosity;
		VelosityMax 	= Velosity;

        isRemove 		= false;
        isDestroy		= false;
		FireRadius      = tower_FireRadiusWeapon;

        direction 		= 0.0f;
        Power 			= tower_PowerCurrent;
        PowerRadius 	= tower_PowerRadius;

        
		
        // Placed at once so the sprite is not drawn at its prefab position for a frame.
        sprite.transform.position = new Vector3(centerFloat.x / scalePoints, centerFloat.y / scalePoints, Z_LAYER_WEAPON );

        // With smoke graphics off, the smoke system is destroyed and nulled. Later null checks
        // then skip it, and setDirectionPosition stops updating the flame offset.
        if (!gEngine.dataManager.GFX_Smoke)
        {
            Destroy(particleSmoke);
            particleSmoke = null;
        }
		

		centerFloatTower = centerFloat;
		// Distance is fixed at launch; homing changes the target point but not this denominator.
		distanceTargetConst = Vector2.Distance(TargetCoordinateFloat, centerFloatTower);

        Vector2 tmp = TargetCoordinateFloat - centerFloat;

        direction = GetAngel(tmp.x, tmp.y);
        // Radians to degrees plus 180, the same formula used in Update and removeWeapon so all
        // orientations match.
        sprite.transform.eulerAngles = new Vector3(0.0f, 0.0f, direction * 57.29578f + 180.0f);
        
        
		
	
	// The howitzer muzzle flash sits 70 game units from the shell along the firing line. With the
	// target due right and scalePoints 100, it is offset by (0.7, 0) and rotated like the shell.
	if(typeSourceUnit == TOWER_HOWITZER)
	{
	
	if(particleFireGun!=null)
	{
	
		Vector2 tmpFireGun = TargetCoordinateFloat - centerFloatTower;
		tmpFireGun.Normalize();
		tmpFireGun *= 70.0f/scalePoints;
		

		Vector2 tmpTowerFireGun = (TargetCoordinateFloat - centerFloatTower);
			
		particleFireGun.transform.position = new Vector3(
		this.sprite.transform.position.x + tmpFireGun.x, 
		this.sprite.transform.position.y + tmpFireGun.y, 
		Z_LAYER_WEAPON );
		

		particleFireGun.transform.eulerAngles = new Vector3(0.0f, 0.0f,
		 GetAngel(tmpTowerFireGun.x, tmpTowerFireGun.y) * 57.29578f + 180.0f);
	}
	
	}


        // Reset so the flame and smoke start at the sprite centre until the first move computes an
        // offset.
        flameThrowerPosition = new Vector3(0.0f,0.0f,0.0f);
        smokeThrowerPosition = new Vector3(0.0f,0.0f,0.0f);
		
		
		
		
		AudioSource[] snd = GetComponents<AudioSource>();

        if (snd.Length == 2)
        {

            sndFXFire		= snd[0];
			sndFXExplosion	= snd[1];

		}

        switch (typeSourceUnit)
        {
			case TOWER_ROCKET_LAUNCHER :
                if (particleFlame != null)
                {
                    particleFlame.Play();
                }
                if (particleSmoke != null)
                {
                    particleSmoke.Play();
                }

                width 	= 14;
                height 	= 35;

                isHoming = true;

                
            
                
			
		// The clip is assigned even when the cap is reached, but it only plays while
		// gEngine.counterSoundFireWeapon is below the maximum. isPlayFireWeapon records the slot
		// so OnDestroy gives it back.
		if(gEngine.dataManager.isSound)
		{
		
			sndFXFire.clip = RocketLaunch[Random.Range(0,RocketLaunch.Length)];

			if(gEngine.counterSoundFireWeapon < gEngine.maxCounterSoundFireWeapon)
			{
			gEngine.counterSoundFireWeapon++;
			isPlayFireWeapon = true;
			sndFXFire.Play();	
			}

		}

                break;
            case TOWER_TORNADO:
                if (particleFlame != null)
                {
                    particleFlame.Play();
                }
                if (particleSmoke != null)
                {
                    particleSmoke.Play();
                }

                width   = 14;
                height  = 35;

                isHoming = false;
                
                if(gEngine.dataManager.isSound)
                {
                
                    sndFXFire.clip = TornadoLaunch[Random.Range(0, TornadoLaunch.Length)];

                    if(gEngine.counterSoundFireWeapon < gEngine.maxCounterSoundFireWeapon)
                    {
                    gEngine.counterSoundFireWeapon++;
			        isPlayFireWeapon = true;
			        sndFXFire.Play();	
                    }
                }


                // Ability-enabled tornado shots are tinted red.
                if (isEnableAbility)
                {
                    sprite.color = new Color(0.9f,0.3f ,0.3f );
                }


                break;

            case TOWER_BOMBER:
                
             
                isHoming = false;
				width   = 14;
                height  = 35;
                
                if(gEngine.dataManager.isSound)
                {
                
                    // The bomber clip is also stopped on impact in removeWeapon.
                    sndFXFire.clip = Bomber;

                    if(gEngine.counterSoundFireWeapon < gEngine.maxCounterSoundFireWeapon)
                    {
                    gEngine.counterSoundFireWeapon++;
			        isPlayFireWeapon = true;
			        sndFXFire.Play();	
                    }
                }

                break;

			case TOWER_HOWITZER :
                
            
               	width 	= 14;
                height 	= 35;
                
                isHoming = false;
                
			
		if(gEngine.dataManager.isSound)
		{
		
			sndFXFire.clip = Howitzer[Random.Range(0,Howitzer.Length)];

			if(gEngine.counterSoundFireWeapon < gEngine.maxCounterSoundFireWeapon)
			{
			gEngine.counterSoundFireWeapon++;
			isPlayFireWeapon = true;
			sndFXFire.Play();	
			}


		}

                break;
            default:
                
            
                width 	= 14;
                height 	= 35;
                isHoming = false;
                break;
        }
		
	}

    /// <summary>
    /// Sets both ends of the range ring to one colour.
    /// </summary>
    public void setTowerRadiusColor(Color color)
    {
        if (radarLine != null)
        {
            radarLine.SetColors(color, color);
        }


    }

    /// <summary>
    /// Builds the range ring as a LineRenderer strip of 361 vertices. The stroke is half the radius
    /// wide, and the centre line is pulled in by half the stroke, so the outer edge sits at
    /// FireRadius. For example, FireRadius 200 and scalePoints 100 give width 1, r 1.5, and a band
    /// from 1.0 to 2.0.
    /// </summary>
    public void setTowerRadius()
    {
        if (radarLine!=null)
        {
            float angle = 2*M_PI;
            float width = FireRadius / scalePoints / 2.0f;
            radarLine.SetWidth(width, width);

            Vector3 pos;

            int count = 359;

            float r = FireRadius / scalePoints;
            r -= width / 2.0f;

            float phase = phase_step;

            // The loop runs from i 0 to 360. The angle drops by phase_step each vertex, and from
            // the vertex at 359 onward the step is divided by 1.7.
            for (int i = 0; i <= count + 1; i++)
            {
                if (i == count)
                {
                    phase /= 1.7f;
                }
                angle -= phase;
                pos.x = r * Mathf.Cos(angle);
                pos.y = r * Mathf.Sin(angle);
                pos.z = 0;

                // The vertex count grows by one each iteration before that vertex is written.
                radarLine.SetVertexCount(i + 1);
                radarLine.SetPosition(i, pos);
            }


        }
    }

    #endregion

	#region WEAPON    

	/// <summary>
	/// Moves the projectile one frame toward its target point, then checks for impact.
	/// </summary>
	private void updateWeaponCoordinate()
	{
		       if(isRemove)
               {

                    return;
               }
     	       
		      
		   	      
			    // checkTarget also nulls a removed target. The shell then flies on to the last
			    // recorded target point instead of homing.
			    if(!checkTarget())
                  {

                      isHoming = false;
                  }
                  
                  
		    	       		      
		   if(isHoming)
		     {
		   
                TargetCoordinateFloat =unitEnemyTarget.centerFloat;
		
              }

		              // MoveTowards takes a per-frame distance, so the per-second speed is scaled
		              // by deltaTime.
		              Velosity = VelosityMax * Time.deltaTime;

					// Progress p is mapped to t = 1.9p - 0.95 and tmp1 = sqrt(1 - t squared), a
					// half-circle arc. It is about 0.31 at launch, 1 at halfway and about 0.31 at
					// arrival, so tornado and bomber shots are slow at both ends and fastest
					// mid-flight.
					float	kDistance = Vector2.Distance(centerFloat, centerFloatTower);
					float   tmp      = kDistance / distanceTargetConst;

                    tmp *= 1.9f;
                    tmp -= 0.95f;
                    
                    float tmp1 = Mathf.Sqrt(1.0f - tmp * tmp);
                        if ((typeSourceUnit == TOWER_TORNADO)||(typeSourceUnit == TOWER_BOMBER))
                        {
                            Velosity = VelosityMax * tmp1 * Time.deltaTime;
                                
                        }

                        // The bomber overwrites the factor with 1.5 - p, which falls from 1.5 to
                        // 0.5. This value goes only into kDistanceOld, since its speed was already
                        // set above.
                        if (typeSourceUnit == TOWER_BOMBER)
                        {
                            tmp1 = 1.5f - kDistance / distanceTargetConst;
                        }

                    kDistanceOld = tmp1;

                // Heading is recalculated before moving so the sprite faces a homing target as it
                // moves.
                Vector2 tmpDir = TargetCoordinateFloat - centerFloat;
                direction = GetAngel(tmpDir.x, tmpDir.y);
                
                 
                
                setDirectionPosition(centerFloat, TargetCoordinateFloat);

                // MoveTowards never overshoots, so the final step lands exactly on the target
                // point.
                centerFloat = Vector2.MoveTowards(centerFloat, TargetCoordinateFloat, Velosity);

               

               checkWeaponTarget();
	}


    private float getR(Vector2 point1, Vector2 point2)
    {
        float a, b;

        a = point1.x - point2.x;
        b = point1.y - point2.y;

        return Mathf.Sqrt(a * a + b * b);
    }

    private bool checkR(Vector2 point1, Vector2 point2, float r)
    {
        float tmp = getR(point1, point2);

        if (tmp < r)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Resolves impact. Homing shots hit when close to the live target; all others hit on reaching
    /// the target point. On impact it applies direct and splash damage and sets isRemove.
    /// </summary>
    private void checkWeaponTarget()
    {
        if(!isRemove)
        {
            // This local flag only marks an impact in this frame; it is separate from the
            // isDestroy field that removeWeapon uses.
            bool isDestroy = false;
            
           
            if(isHoming)
               {
               
               
               
               if(checkTarget())
                {
                     
                     float width_sqr  = unitEnemyTarget.width;
                	 float height_sqr = unitEnemyTarget.height;
                  
                  // Hit distance is a third of the target's box diagonal. A 30 by 40 unit gives a
                  // diagonal of 50, so the hit distance is about 16.7 units.
                  float distanceBetweenTarger = Mathf.Sqrt(width_sqr * width_sqr + height_sqr * height_sqr) / 3.0f;
                  
               float distanceX = Vector2.Distance(unitEnemyTarget.centerFloat, centerFloat);
					 
					 if(distanceX<=distanceBetweenTarger)
					 {
					   
					 centerFloat = TargetCoordinateFloat;
					 
					 isDestroy = true;
                	 }
               
                }
               
               else
               {
                  
                   // The target disappeared mid-flight, so the arrival test below takes over.
                   isHoming = false;
               }
               
               
               
               }
               
        
            
                // The shot counts as arrived within one frame's step plus EPSILON.
                if ((!isHoming)&&checkR(centerFloat, TargetCoordinateFloat, Velosity + EPSILON))
                {
                    centerFloat = TargetCoordinateFloat;
                    isDestroy = true;
                }

                if (isDestroy)
                {
                    // Direct damage is applied only if the shot was still homing and the target is
                    // still alive. weaponPowerWarning on the enemy is reduced by the same Power.
                    if(isHoming)
                    {
                        if(checkTarget())
                        {
                        unitEnemyTarget.typeSourceUnit = typeSourceUnit;

                        unitEnemyTarget.weaponPowerWarning -= Power;
                        unitEnemyTarget.SendMessage("SubHealthUnitEnemy", Power);
                        }

                    }

	                   		   
                   
         
                    
                    if (FireRadius != 0)
                    {
                    
                        UnitEnemy unit = null;

                        for (var i = 0; i < gEngine.arrayUnitEnemy.Length; i++)
                        {
                            if (gEngine.arrayUnitEnemy[i] == null)
                            {
                                continue;
                            }

                            unit = gEngine.arrayUnitEnemy[i];

                            if (!unit.isRemove)
                            {
                                float POWER = Power;
                                float FireRadiusTMP = FireRadius;

                                // An ability-enabled tornado triples both splash radius and power.
                                // It still uses PowerRadius for falloff, so damage stays zero
                                // beyond PowerRadius.
                                if ((isEnableAbility) && (typeSourceUnit == TOWER_TORNADO))
                                {
                                    FireRadiusTMP *= 3;
                                    POWER *= 3;
                                }

                                // checkR is a strict less-than, so a unit exactly at the radius
                                // takes no splash.
                                if (checkR(centerFloat, unit.centerFloat, FireRadiusTMP))
                                {
                                    float POWER_CURENT;

                                    float tmp = Vector2.Distance(centerFloat, unit.centerFloat);

                                    // Linear falloff from the blast centre, down to 0 at
                                    // PowerRadius. With Power 100 and PowerRadius 50, an enemy 20
                                    // away takes 100 * (50 - 20) / 50 = 60. The homed target is
                                    // also in this loop, so it can take both direct and splash
                                    // damage.
                                    POWER_CURENT = POWER * Mathf.Max(PowerRadius - tmp, 0f) / PowerRadius;

                                    unit.typeSourceUnit = typeSourceUnit;
                                    unit.SendMessage("SubHealthUnitEnemy", POWER_CURENT);
                                }
                            }
                        }
                    }

                    // removeWeapon runs on the next WeaponUpdate, not in this frame.
                    isRemove = true;
                    unitEnemyTarget = null;
                    
                }
            
        }

    }

	#endregion

	#region UPDATE


    /// <summary>
    /// Nothing moves or tears down while the game is paused or the options screen is open.
    /// </summary>
    void WeaponUpdate()
    {
        if ((!gEngine.isPause) && (!gEngine.isOptions))
        {
            if (!isRemove)
            {
                updateWeaponCoordinate();
            }
            else
            {
                if (!isDestroy)
                {
                    removeWeapon();
                }
            }
        }
    }

    void Update()
    {
		// Fixed freeze time on high cpu load
        if (Time.deltaTime != 0.0f && Time.deltaTime <= 1.0f)
        {
            WeaponUpdate();
        }

        // The sprite, shadow and particles follow centerFloat only while the shot is in flight;
        // removeWeapon places them one last time.
        if(!isRemove)
		{
               sprite.transform.eulerAngles = new Vector3(0.0f, 0.0f, direction * 57.29578f + 180.0f);
			   
			   
               sprite.transform.position = new Vector3(centerFloat.x / scalePoints, centerFloat.y / scalePoints, Z_LAYER_WEAPON );
          
              
                    if (spriteShadowObject != null)
                    {

                // The base shadow offset is the sprite diagonal, sqrt(14 squared + 35 squared),
                // about 37.7 units; each type scales it below.
                float R = Mathf.Sqrt(width * width + height * height);
                switch (typeSourceUnit)
                {
					case TOWER_ROCKET_LAUNCHER :
				
						// Rocket: tmp is the fraction of the flight remaining. Against air targets
						// the offset is divided by it, growing as the rocket closes in, and
						// clamped at 0.35 while kDistanceOld is nonzero, giving at most about 12.6
						// / 0.35 = 35.9. Against ground targets the offset is multiplied by it and
						// shrinks to zero at impact.
						float   kDistance = Vector2.Distance(centerFloat, centerFloatTower);

						float   tmp      = 1.0f - kDistance / distanceTargetConst;
						
						R /= 3.0f;
						
				if(isAirTarget)
				{
				    if(tmp<0.35f)
					{
					
				        if(kDistanceOld!=0.0f)
				    {
					   tmp =0.35f ;
				    }
					}
			
			
			        R/=tmp;
				}
				  else
				  {
				  R*=tmp;
				  }
					
					
					kDistanceOld  = tmp;
					break;

                    case TOWER_TORNADO:
                        
                            // Tornado: the offset follows the mid-flight peak of the speed curve
                            // stored in kDistanceOld.
                            if(kDistanceOld != 0.0f)
                            {
                                R *= kDistanceOld; 
                            }

                        break;

                    case TOWER_BOMBER:


                        // Bomber: the offset shrinks linearly to zero as the bomb reaches its
                        // target.
                        float kDistance1 = Vector2.Distance(centerFloat, centerFloatTower);
                        float tmp1 = 1.0f - kDistance1 / distanceTargetConst;

                        R *= tmp1;
                        
                        break;


                    
                    default:
                        
                        // Other types keep a small fixed offset of about 5.4 units.
                        R /= 7.0f;
                        break;
                }

                        spriteShadowObject.transform.eulerAngles = new Vector3(0.0f, 0.0f, direction * 57.29578f + 180.0f);




                        // The y term is subtracted, so shadowVector is applied with its y
                        // mirrored; the shadow keeps its own z.
                        spriteShadowObject.transform.position = 
                            new Vector3(
                                sprite.transform.position.x  + shadowVector.x * R / scalePoints,
                                sprite.transform.position.y  - shadowVector.y * R / scalePoints,
                                spriteShadowObject.transform.position.z
                                );


                    }

                    // The smoke and flame trail behind the sprite by offsets that point toward the
                    // target, which is why they are subtracted.
                    if (particleSmoke != null)
                    {
                        particleSmoke.transform.position = new Vector3(
                            sprite.transform.position.x - smokeThrowerPosition.x,
                            sprite.transform.position.y - smokeThrowerPosition.y,
                            Z_LAYER_UNIT_AIR_SHADOW
                            );

                        particleSmoke.transform.eulerAngles = sprite.transform.eulerAngles;
                    }

                    if (particleFlame != null)
                    {
                        particleFlame.transform.position = new Vector3(
                            sprite.transform.position.x - flameThrowerPosition.x,
                            sprite.transform.position.y - flameThrowerPosition.y,
                            Z_LAYER_WEAPON
                            );

                        particleFlame.transform.eulerAngles = sprite.transform.eulerAngles;
                    }
            
		}
	}

       /// <summary>
       /// Recalculates the trail offsets along the current heading: 20 game units for the flame and
       /// 40 for the smoke. It does nothing when smoke is disabled, so the flame then stays at the
       /// sprite centre.
       /// </summary>
       private void setDirectionPosition(Vector2 centerPosition, Vector2 targetPosition)
       {
           if (particleSmoke != null)
           {
               Vector2 tmpDir = targetPosition - centerPosition;
               tmpDir.Normalize();


               flameThrowerPosition = tmpDir * (20.0f/scalePoints);
               smokeThrowerPosition = tmpDir * (40.0f/scalePoints);
           }
       }



       /// <summary>
       /// One-time teardown after impact. It places the sprite, stops particles, fires explosions
       /// and the impact sound, leaves a scorch mark for some types, and schedules destruction late
       /// enough for particles and clips to finish.
       /// </summary>
       private void removeWeapon()
       {
               if (!isDestroy)
               {
                   isDestroy = true;

                   sprite.transform.eulerAngles = new Vector3(0.0f, 0.0f, direction * 57.29578f + 180.0f);
                   sprite.transform.position = new Vector3(
                       centerFloat.x / scalePoints, 
                       centerFloat.y / scalePoints, 
                       Z_LAYER_WEAPON );
                   




                   // Trails are moved onto the impact point so their remaining particles do not
                   // hang behind it.
                   if (particleSmoke != null)
                   {
                       particleSmoke.transform.position = sprite.transform.position;

                   }

                   if (particleFlame != null)
                   {
                       particleFlame.transform.position = sprite.transform.position;

                   }


                   
				   if(typeSourceUnit == TOWER_BOMBER)
                   {
				   
                   sndFXFire.Stop();
                   
                   }
                   

				explosion.setExplosionDestroy(centerFloat, 
                    typeSourceUnit,  // сорсер юнит тайп 
                    typeSourceUnit); // тауэр тайп

				
				if(isEnableAbility)
				{
				
				 // Ability tornado: Random.Range with ints excludes the max, so 3 to 5 extra
				 // blasts are placed evenly around a ring of radius 80 to 100, each jittered by up
				 // to 40 units. With rnd 4 the angles are 0, 90, 180 and 270 degrees.
				 if(typeSourceUnit == TOWER_TORNADO)
				{
				
				float angel = 0.0f;
				
				
				float x,y ;
				
				float R = 80.0f;
				
				
				int rnd = Random.Range(3,6);
				for(int i=0;i<rnd;i++)
				{
				
				x = Random.Range(-40.0f, 40.0f) +  centerFloat.x + (R + UnityEngine.Random.Range(0.0f,20.0f)) * Mathf.Cos(angel);
				y = Random.Range(-40.0f, 40.0f) +  centerFloat.y + (R + UnityEngine.Random.Range(0.0f,20.0f))* Mathf.Sin(angel);
				
				
				explosion.setExplosionDestroy(new Vector4(x,y), TOWER_TORNADO, TOWER_TORNADO);	
				
				angel+=(2*M_PI/rnd);
				
				}
                    
				
				
				}

				
				}

				
				// Stopping the particles first and taking the longest lifetime, then the longest
				// clip, sets how long the object must live.
				MaxEnergyParticle =	setAutoDestructParticle();
				
				if(sndFXFire.clip!=null)
				{
                if (MaxEnergyParticle < sndFXFire.clip.length)
					{
                    MaxEnergyParticle = sndFXFire.clip.length;
					}
				}

                SoundExplosion soundExplosion = gEngine.GetComponent<SoundExplosion>();
                
				// The impact sound shares a capped slot count with other shots. Types without a
				// case keep whatever clip the source already had, and nothing plays if that is
				// null.
				if((gEngine.dataManager.isSound)&&(sndFXExplosion!=null)) 
				 {	 
                      
					  if( soundExplosion!=null)
					  {
					      
					  if(gEngine.counterSoundExplosionWeapon < gEngine.maxCounterSoundExplosionWeapon)
						 {	
						    switch (typeSourceUnit)
                            {
                                case TOWER_BOMBER:
                                   sndFXExplosion.clip = soundExplosion.SOUND_EXPLOSION_BOMB[Random.Range(0, soundExplosion.SOUND_EXPLOSION_BOMB.Length)];
                                break;

                                case TOWER_TORNADO:
                                   sndFXExplosion.clip = soundExplosion.SOUND_EXPLOSION_TORNADO[Random.Range(0, soundExplosion.SOUND_EXPLOSION_TORNADO.Length)];

                                break;

                                case TOWER_ROCKET_LAUNCHER:
                                    sndFXExplosion.clip = soundExplosion.SOUND_EXPLOSION_ROCKET_LAUNCHER[Random.Range(0, soundExplosion.SOUND_EXPLOSION_ROCKET_LAUNCHER.Length)];

                                break;

                                case TOWER_HOWITZER:
                                    sndFXExplosion.clip = soundExplosion.SOUND_EXPLOSION_HOWITZER[Random.Range(0, soundExplosion.SOUND_EXPLOSION_HOWITZER.Length)];

                                break;
                            }
						    
						  
						   if(sndFXExplosion.clip!=null)
						   {
						   if (MaxEnergyParticle < sndFXExplosion.clip.length)
							{
								MaxEnergyParticle = sndFXExplosion.clip.length;
							}
							sndFXExplosion.Play();
						   isPlayExplosionWeapon = true;
						     gEngine.counterSoundExplosionWeapon++;
						   }
						   
						   
						   
						   
						    
						 }
					  
					  }
				 }
					
				 
				   
				   // Howitzer, tornado and bomber shells turn their sprite into a scorch mark. The
				   // fade starts 2.2 s after impact and reaches zero alpha about 1.8 s later. The
				   // shadow goes at once, and the object is removed after 3.8 s plus the particle
				   // or clip time.
				   if(typeSourceUnit == TOWER_HOWITZER)
                    {     
                    setBlackDestroy(120,130);
					 
					Destroy(base.gameObject, 3.7f  + MaxEnergyParticle + 0.1f);
					
					Destroy(spriteShadowObject);
                    
                    }

                   else  if(typeSourceUnit == TOWER_TORNADO)
                    {                   
                    setBlackDestroy(120,130);
					
					Destroy(base.gameObject, 3.7f  + MaxEnergyParticle + 0.1f);
                    
					Destroy(spriteShadowObject);
					
                    }
                    
                   else if(typeSourceUnit == TOWER_BOMBER)
                    {
                                   
                    setBlackDestroy(140,160);
					 
					Destroy(base.gameObject, 3.7f  + MaxEnergyParticle + 0.1f);
					
					
					
					Destroy(spriteShadowObject);
                    }

                   
                    
                   else if(typeSourceUnit == TOWER_ROCKET_LAUNCHER)
                   {
				  // Rockets leave no scorch; the sprite is removed at once and the rest of the
				  // object once particles and sounds end.
				  Destroy(base.gameObject, MaxEnergyParticle + 0.1f);
				  Destroy(spriteShadowObject);
				  
			      Destroy(sprite.gameObject);
                   }
				
				
               }
       }



       /// <summary>
       /// Releases the sound slots this shot took, so the shared counters stay balanced however the
       /// object is destroyed.
       /// </summary>
       void OnDestroy()
       {
           if (isPlayFireWeapon)
           {
               gEngine.counterSoundFireWeapon--;
           }

           if (isPlayExplosionWeapon)
           {
               gEngine.counterSoundExplosionWeapon--;
           }
       }



       #endregion

       #region MY METHODS

       /// <summary>
       /// Covers particle systems on this object and its children. It stops each one and returns
       /// the longest start lifetime, or 0 when there are none.
       /// </summary>
       private float setAutoDestructParticle()
       {
           float tmp = 0;

           ParticleSystem[] rackParticles = GetComponentsInChildren<ParticleSystem>();

           if (rackParticles != null)
           {

               for (var i = 0; i < rackParticles.Length; i++)
               {
                   if (tmp < rackParticles[i].startLifetime)
                   {
                       tmp = rackParticles[i].startLifetime;
                   }


                   rackParticles[i].Stop();
               }
           }

           return tmp;
       }

        /// <summary>
        /// Has a side effect: a target marked removed is cleared here, so later checks see null.
        /// </summary>
        private bool checkTarget()
        {
            if (unitEnemyTarget == null)
               {
                   return false;
               }
            
            if (unitEnemyTarget.isRemove)
               {
                
                unitEnemyTarget = null;
                   return false;
               }

            return true;

        }


       public float absf(float a)
       {
           if(a < 0.0f)
           {
               return -a;
           }

           return a;
       }

       /// <summary>
       /// Returns the heading in radians of the vector (ax, ay), offset so the sprite formula gives
       /// 0 degrees for straight up. For (0, 1): negated to (0, -1), vertical branch gives -pi/2,
       /// minus pi/2 gives -pi, and the sprite rotation is 0. For (1, 0): the result is pi/2, a
       /// sprite rotation of 270.
       /// </summary>
       public float GetAngel(float ax, float ay)
       {
           ax = -ax;
           ay = -ay;

       	float kat;
       	if(absf(ax) > EPSILON)
       	{
       		kat = ay/ax;
       		kat = Mathf.Atan(kat);

       		if(ax<0.0f)
       		{
       			kat += M_PI;
       		}
       	}
       	else
       	{
       		if(ay > 0.0f)
       		{
       			kat = M_PI_2;
       		}else
       		{
       			kat = -M_PI_2;
       		}
       	}
       	kat -= M_PI_2;

       	return kat;
       }

       /// <summary>
       /// True when the distance between the points is at most half of outRadius, because the
       /// distance is doubled before the comparison.
       /// </summary>
       private bool checkFireRadiusUnitTargetEx(Vector2 Target1, Vector2 Target2, float outRadius)
       {
       

       float x = Target1.x - Target2.x;
       float y = Target1.y - Target2.y;
                   
                   
       float distanceBetweenTarger = Mathf.Sqrt(x*x + y*y);
               
               distanceBetweenTarger *= 2;
               
        		 if(outRadius >= distanceBetweenTarger)
          		 {
        		    return true;
        		 }
        		 
        		 return false;
        	    
       }

       #endregion

       #region BLACK DESTROY


       private const float TIME_FADE_BLACK_DESTROY = 1.5f;
       private const float TIME_BLACK_DESTROY = 2.2f;
       
       
       /// <summary>
       /// Waits TIME_BLACK_DESTROY, then lowers the alpha every 1/30 s until timeStampSprite goes
       /// negative. The loop has no exit and ends when the object is destroyed.
       /// </summary>
       System.Collections.IEnumerator SpriteFadeAnimate()
       {

           yield return new WaitForSeconds(TIME_BLACK_DESTROY);

           while (true)
           {
               if (sprite && timeStampSprite >= 0.0f)
               {
                   sprite.color = new Color(1.0f, 1.0f, 1.0f, timeStampSprite/TIME_FADE_BLACK_DESTROY);
                   timeStampSprite -= 0.03333333f;
               }

               yield return new WaitForSeconds(0.03333333f);
           }
       }

       /// <summary>
       /// Swaps the sprite for a random "black1" to "black5" frame at z 0. The scale is iScaleMin
       /// to iScaleMax-1 percent, so 120 and 130 give 1.20 to 1.29, and the rotation is random. It
       /// marks the hierarchy static and starts the fade.
       /// </summary>
       public void setBlackDestroy(int iScaleMin, int iScaleMax)
       {

           if (!sprite)
           {
               return;
           }


           sprite.transform.position = new Vector3(sprite.transform.position.x, sprite.transform.position.y, 0.0f);

           var r = Random.Range(1, 6);



           int scale = Random.Range(iScaleMin, iScaleMax);

           float size = scale / 100.0f;
           

           sprite.spriteId = sprite.GetSpriteIdByName("black" + r.ToString());
           

           sprite.transform.localScale = new Vector3(size, size, 1.0f);

           sprite.transform.eulerAngles = new Vector3(0.0f, 0.0f, Random.Range(0, 360));


           timeStampSprite = TIME_FADE_BLACK_DESTROY;
           
           // The extra 0.3 s starts the alpha at 1.8 / 1.5 = 1.2, so the mark stays fully visible
           // for the first 0.3 s of the fade.
           timeStampSprite +=0.3f;

           sprite.color = new Color(1.0f, 1.0f, 1.0f, timeStampSprite/TIME_FADE_BLACK_DESTROY);

           


           Transform[] children = gameObject.GetComponentsInChildren<Transform>();


           for (int i = 0; i < children.Length; i++)
           {
               children[i].gameObject.isStatic = true;
           }

           StartCoroutine("SpriteFadeAnimate" );
           
       }

       #endregion

    #region CONST
    
    private const int MAX_COUNT_TARGETS =5;
    private const float   PHASE_COUNT_SEGMENTS	  = 359.0f;
	
	/// <summary>
	/// Set in Init before setTowerRadius can use it.
	/// </summary>
	private float phase_step;

	/// <summary>
	/// Copied from gEngine in Init; shadow direction, scaled by each type's offset radius.
	/// </summary>
	private Vector2 shadowVector;

	public GameObject spriteShadowObject;
	public tk2dSprite spriteShadow;

	private const float PHASE_VELOSITY       = 100.0f;



    /// <summary>
    /// Set only when this shot actually took a sound slot, so OnDestroy decrements only what it
    /// incremented.
    /// </summary>
    private  bool isPlayFireWeapon;
    private  bool isPlayExplosionWeapon;


	#endregion

	#region OTHER VARIABLES

	/// <summary>
	/// Explosion component on the engine object, looked up in Init and used for every impact blast.
	/// </summary>
	private Explosion explosion;


    #endregion
}
