using UnityEngine;
using System;
using System.Security.Cryptography;

/// <summary>
/// Public fields are what gets serialized, so renaming or retyping one can drop that value from
/// older saves.
/// </summary>
[System.Serializable]
public class GAMEDATA{
	
	//gameData
	public bool isAllOpenLevels;
	public float levelDifficultyValue;
	public bool isMusic;
	public bool isSound;
	public bool isHD;
	public int currentlevel;
	/// <summary>
	/// Per-level arrays are not sized here and are null on a new instance until assigned.
	/// </summary>
	public int[] levelState; // store unlocked(1)  and locked(0) values;
	public int[] levelScoreEasy; // this stores scores of each level
	public int[] levelScoreMedium; // this stores scores of each level
	public int[] levelScoreHard; // this stores scores of each level
	public int[] levelHealthEasy; // this stores scores of each level health
	public int[] levelHealthMedium; // this stores scores of each level health
	public int[] levelHealthHard; // this stores scores of each level health
	//this stores award earned in each level
	public int[] levelAwardEasy;
	public int[] levelAwardMedium;
	public int[] levelAwardHard;
	public int Points;
	public int Stars;
	public int languageDataIndex; // this stores user's selected language
	//gameTime store time taken to complete a level
	public int[] gameTimeEasy;
	public int[] gameTimeMedium;
	public int[] gameTimeHard;

	//this part of gameData stores runes earned by killing cratures
	
	public int[] RuneTypeRocketLauncher; // total count of rune earned for rocketLauncher in each level
	public int[] RuneTypeFlameThrower; // total count of rune earned for flameThrower in each level
	public int[] RuneTypeHowitzer; // total count of rune earned for Howitzer in each level
	public int[] RuneTypeLighnting; // total count of rune earned for Lighnting in each level
	public int[] RuneTypeMachineGun; // total count of rune earned for MachineGun in each level
	public int[] RuneTypeNitrogen; // total count of rune earned for Nitrogen in each level
    /// <summary>
    /// total count of rune earned for Lazer in each level
    /// </summary>
    public int[] RuneTypeLazer;
}
