/// <summary>
/// Holds a snapshot of a running game as one serializable object: arrays of per-tower and per-unit
/// records, plus global health, money, score, timing counters, level and wave state, and bomber
/// settings. Positions and targets are split into separate float fields per axis. Each field is a
/// number, bool, string, array or nested struct built only from these.
/// </summary>
[System.Serializable]
public class GAMESTATEDATA{

	/// <summary>
	/// Nested types need their own Serializable attribute, because the outer class's attribute does
	/// not extend to them. A serializer that checks the attribute would refuse a TOWER_DATA without
	/// this line.
	/// </summary>
	[System.Serializable]
	public struct TOWER_DATA{
		public int UpgradeStage;
		public float centerFloat_x;
		public float centerFloat_y;
		public float position_x;
		public float position_y;
		public float position_z;
		public int UnitType;
		public int counterUpdateProgress;
		public int isUpgrade;
		public int maxUpdateProgress;
		public bool isBusy;
		public bool isRotate;
		public int countTimer;
		public float direction;
		public float angleTower;
		public float spriteAngleTower;
		public int FireCounter;
		public int currentPipe;
		public string labelUpgradeStatusText;
		public int typeSearchTarget;
		
		public int MaxCounterAbilityProgress;
		public int counterAbilityProgress;
		public int MaxCounterAbility;
		public int counterAbility;	
		public bool isEnableAbility;
		public int FireInterval_SAVE;
		public int TimeIceFlame_SAVE;
		public float PowerCurrent__SAVE;
	}
	/// <summary>
	/// Holds one record per tower and stays null until assigned. The elements are structs, so
	/// reading one gives a copy, and changes must be written back through the array index to take
	/// effect.
	/// </summary>
	public TOWER_DATA[] TowerData;

	[System.Serializable]
	public struct UNIT_DATA{
		public float centerFloat_x;
		public float centerFloat_y;
		public float position_x;
		public float position_y;
		public float position_z;
		public int UnitType;
		public bool isAnimated;
		public string imageName;
		public int flameTimeCounter;
		public int flameTime;
		public float flameTimeDamage;
		public int delayCounter;
		public float delayFactorCurrent;
		
		public float Velosity;
		public int counterAir;
		public float TargetCoordinateFloat_x;
		public float TargetCoordinateFloat_y;
		public float MaxVelosity;
		public int selectedPath;
		public int selectedPathRandom;
		public bool isAir;
		public int typeSourceUnit;
		public float direction;
		public float HealthCurrent;
		public float HealthFull;
	}
	/// <summary>
	/// Holds unit records, which are null until assigned and copied by value on read, as with
	/// TowerData.
	/// </summary>
	public UNIT_DATA[] UnitData;

	[System.Serializable]
	public struct WEAPON_DATA{
		public float centerFloat_x;
		public float centerFloat_y;
		public float position_x;
		public float position_y;
		public float position_z;
		public int UnitType;
		public bool isAnimated;
		public string imageName;
		public int flameTimeCounter;
		public int delayCounter;
		public float delayFactorCurrent;
		
		public float Velosity;
		public int counterAir;
		public float TargetCoordinateFloat_x;
		public float TargetCoordinateFloat_y;
		public float MaxVelosity;
		public int selectedPath;
		public int selectedPathRandom;
		public bool isAir;
		public int typeSourceUnit;
		public float direction;
	}

	public float gameSpeedFloat;
	public int Health;
	public int Money;
	public int Score;
	public int gameGlobalTime;
	public int gameTime;
	public int gameCounter;
	/// <summary>
	/// The sizes of these three int arrays are set by whatever code fills them, and nothing in this
	/// class ties the lengths together.
	/// </summary>
	public int[] currentIndex;
	public int[] routeUnitCounter;
	public int[] gameTimeCounter;
	public int currentLevel;
	public int currentWave;
	public float levelDifficultyValue;
	public bool isFirstWave;
	public bool isStartNextWave;
	public bool gameLoopBusy;
	public int statusButtonWave;
	public string sCurrentWave;
	public string sInfo;
	
	public int currentBomberCounter;
	public int UpgradeLevel;
	public float BOMBER_PowerMax;
	public float BOMBER_PowerCurrent;
	public float BOMBER_FireRadius;
	public float BOMBER_FireRadiusWeapon;

}
