/*
 * Holds the game scene's voice clips and display strings as public fields. Unity serializes them,
 * so values set in the inspector replace these English defaults. The class has no methods, so
 * other components must read these fields directly.
 */
using UnityEngine;

public class GameSceneLanguage : MonoBehaviour
{
	/// <summary>
	/// The clip fields have no default and stay null until a clip is assigned in the inspector. Any
	/// code that plays them therefore depends on that assignment.
	/// </summary>
	public AudioClip VOICE_NEXT_WAVE;

	public AudioClip VOICE_NEAREST_TARGET;

	public AudioClip VOICE_STRONG_TARGET;

	public AudioClip VOICE_WEAK_TARGET;

	public AudioClip VOICE_UPDATE;

	public AudioClip VOICE_SALE;

	public AudioClip VOICE_UPDATE_COMPLETE;

	public AudioClip VOICE_CONSTRUCTION_COMPLETE;

	public AudioClip VOICE_HELLFIRE;

	public AudioClip VOICE_BOMBER_POWER_ACCESS;

	public string csHELLFIRE = "HELLFIRE";

	public string csSELL = "Sell";

	public string csUPGRADE = "Upgrade";

	public string csPOWER = "Power";

	public string csFIRE_RANGE = "Fire range";

	/// <summary>
	/// csPOWER and csFIRE_RANGE name a stat, while the versions ending in 2 carry the Upgrade
	/// wording for the same stat.
	/// </summary>
	public string csPOWER2 = "Upgrade power";

	public string csFIRE_RANGE2 = "Upgrade  Fire range";

	public string csUPGRADE_TIME = "Upgrade time";

	public string csUPGRADE_FULL = "Upgrade full";

	public string csMUSIC_ON = "Music ON";

	public string csMUSIC_OFF = "Music OFF";

	public string csSOUND_ON = "Sound ON";

	public string csSOUND_OFF = "Sound OFF";

	public string csHIGH_SCORE = "HighScore";

	public string csHEALTH = "Health";

	public string csWAVE = "Wave";

	/// <summary>
	/// csAIR_RAID_N and csWAVES contain no number, so any count must be supplied apart from them.
	/// csAIR_RAID_1 is a complete phrase for the single-wave case.
	/// </summary>
	public string csAIR_RAID_N = "AIR raid in";

	public string csWAVES = "waves";

	public string csAIR_RAID_1 = "AIR raid in 1 wave";

	/// <summary>
	/// csNEXT_WAVE_N_SEC and csSECONDS follow the same split, with csNEXT_WAVE_1_SEC covering one
	/// second as a full phrase.
	/// </summary>
	public string csNEXT_WAVE_N_SEC = "Next wave in";

	public string csSECONDS = "seconds";

	public string csNEXT_WAVE_1_SEC = "Next wave in 1 second";

	public string csTOWER_MACHINE_GUN = "Minigun";

	public string csTOWER_LAZER = "Lazer";

	public string csTOWER_ROCKET_LAUNCHER = "Rocket Launcher";

	public string csTOWER_NITROGEN = "Liquid Nitrogen";

	public string csTOWER_LIGHTNING = "Lightning bolt";

	public string csTOWER_FLAMETHROWER = "Flamethrower";

	public string csTOWER_HOWITZER = "Mortar";

	public string csTOWER_TORNADO = "Tornado X";

	public string csBOMBER_POWER = "AIR BOMBER POWER UP";

	public string csBOMBER_POWER_ACCESS = "ACCESS AIR BOMBER";

	/// <summary>
	/// These are labels for the three targeting modes, matching the nearest, strongest and weakest
	/// voice clips above.
	/// </summary>
	public string csLABEL_NEAREST = "Attack nearest";

	public string csLABEL_STRONG = "Attack strongest";

	public string csLABEL_WEAK = "Attack weakest";

	public string csLABEL_EXIT_GAME = "Exit";

	public string csLABEL_SAVE_GAME = "Save Game";

	public string csLABEL_RESTART_LEVEL = "Restart Level";

	public string csLABEL_RESUME_GAME = "Resume Gamel";

	public string csLABEL_GET_MONEY = "Get Money";

	public string csLABEL_GET_HEALTH = "Get Health";

	/// <summary>
	/// The tower info strings default to the same text as the tower names, but they are separate
	/// fields, so each can be changed without affecting the name.
	/// </summary>
	public string csTOWER_INFO_MACHINE_GUN = "Minigun";

	public string csTOWER_INFO_LAZER = "Lazer";

	public string csTOWER_INFO_ROCKET_LAUNCHER = "Rocket Launcher";

	public string csTOWER_INFO_NITROGEN = "Liquid Nitrogen";

	public string csTOWER_INFO_LIGHTNING = "Lightning bolt";

	public string csTOWER_INFO_FLAMETHROWER = "Flamethrower";

	public string csTOWER_INFO_HOWITZER = "Mortar";

	public string csTOWER_INFO_TORNADO = "Tornado X";
}
