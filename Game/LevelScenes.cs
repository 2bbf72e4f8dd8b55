// The game scenes Level1 … Level31, built in code (see Scenes.cs): the Engine object with the
// map's levelN, the field camera, the panel camera with the panel objects AutoResizePanel finds,
// and the prefabs of the towers, units, weapons and effects with the fields their scripts use.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Sets how many Level scenes are registered ("Level1" to "Level31"). It also sizes every
	/// per-level array on the map screen, and Register copies it into
	/// DataManager.CURRENT_COUNT_LEVELS_IN_GAME.
	/// </summary>
	public const int COUNT_LEVELS = 31;

	/// <summary>
	/// Kept in the order of tower types 101 to 108. PanelButton turns each name into a handler on
	/// the engine, for example "Button_Howitzer" into ButtonClick_Howitzer.
	/// </summary>
	static readonly string[] towerButtons = { "Button_MachineGun", "Button_RocketLauncher", "Button_Nitrogen", "Button_Lightning",
		"Button_Flamethrower", "Button_Howitzer", "Button_Lazer", "Button_Tornado" };
	/// <summary>
	/// Names come in three spellings ("Button_X", "ButtonX", "X_Button"). PanelButton reduces all
	/// three to ButtonClick_X, so "ButtonGameSave" reaches ButtonClick_GameSave and "Music_Button"
	/// reaches ButtonClick_Music.
	/// </summary>
	static readonly string[] panelButtons = { "Button_Bomber", "Button_Nearest", "Button_Sale", "Button_Strong", "Button_Upgrade",
		"Button_Weak", "Button_Activate", "Button_Options", "Button_Pause", "Button_Speed", "Button_Wave",
		"ButtonExitGame", "ButtonGameSave", "ButtonRestartLevel", "ButtonResumeGame", "Music_Button", "Sound_Button" };
	static readonly string[] panelSprites = { "PlateInfo", "Plate", "progressUpgradeBorder", "downBorder", "UpPanel" };
	/// <summary>
	/// gameEngine looks each label up by name with GameObject.Find the first time it sets it. Every
	/// name it passes to setLabel needs an object here; otherwise Find returns null and the
	/// GetComponent call on it throws.
	/// </summary>
	static readonly string[] panelLabels = { "label_Bomber", "labelTowerInfo", "labelTowerName", "labelNearest", "labelSale",
		"labelStrong", "labelUpgrade", "labelWeak", "labelActivate", "Label_Time", "labelExitGame", "labelExitGameSave",
		"labelRestartLevel", "labelResumeGame", "labelMusic", "labelSound", "label_Speed", "label_Flamethrower", "label_Howitzer",
		"label_Lazer", "label_Lightning", "label_MachineGun", "label_Nitrogen", "label_RocketLauncher", "label_Tornado",
		"Label_Health", "Label_Info", "Label_Money", "Label_Wave" };

	/// <summary>
	/// These prefabs are built once in RegisterLevels and shared by every Level scene that
	/// GameScene builds later.
	/// </summary>
	static GameObject[] towerPrefabs;
	static GameObject[] unitPrefabs;
	static GameObject weaponPrefab;
	static GameObject radarLinePrefab;
	static GameObject smokePrefab;
	static GameObject blastSpritePrefab;
	static GameObject blastParticlePrefab;

	/// <summary>
	/// Builds the weapon, effect, tower and unit prefabs before registering the scenes, because
	/// each GameScene call hands these static fields to the engine. It runs from Register after the
	/// DataManager, fade and language prefabs exist.
	/// </summary>
	static void RegisterLevels()
	{
		weaponPrefab = Asset("Weapon");
		Weapon weapon = weaponPrefab.AddComponent<Weapon>();
		weaponPrefab.AddComponent<AudioSource>();
		weaponPrefab.AddComponent<AudioSource>();
		weapon.sprite = Sprite("sprite", weaponPrefab.transform);
		weapon.particleFlame = Particles("flame", weaponPrefab.transform);
		weapon.particleSmoke = Particles("smoke", weaponPrefab.transform);
		weapon.particleFireGun = Particles("fireGun", weaponPrefab.transform);
		weapon.spriteShadow = Sprite("shadow", weaponPrefab.transform);
		// The shadow's GameObject is stored separately from its sprite component.
		weapon.spriteShadowObject = weapon.spriteShadow.gameObject;
		// The radar line is a child object carrying a LineRenderer, not a component on the weapon
		// root.
		weapon.radarLine = Obj("radarLine", weaponPrefab.transform).AddComponent<LineRenderer>();
		// Each of these sound fields is an array, and each gets a one-clip array.
		weapon.RocketLaunch = new[] { Clip("RocketLaunch") };
		weapon.TornadoLaunch = new[] { Clip("TornadoLaunch") };
		weapon.Howitzer = new[] { Clip("Howitzer") };
		weapon.Bomber = Clip("Bomber");

		radarLinePrefab = Asset("RadarLineTower");
		radarLinePrefab.AddComponent<LineRenderer>();

		GameObject radarEffectPrefab = Asset("RadarEffect");
		RadarEffect radar = radarEffectPrefab.AddComponent<RadarEffect>();
		radar.psRune = Particles("psRune", radarEffectPrefab.transform);
		radar.psRuneSpin = Particles("psRuneSpin", radarEffectPrefab.transform);
		radar.psCircus = Particles("psCircus", radarEffectPrefab.transform);

		smokePrefab = Asset("Explosion_SMOKE");
		smokePrefab.AddComponent<tk2dSprite>();
		SpriteEffect smoke = smokePrefab.AddComponent<SpriteEffect>();
		smoke.imageName = "smoke";
		smoke.duration = 1f;
		smoke.durationFade = 1f;

		blastSpritePrefab = Asset("Explosion_SPRITE");
		blastSpritePrefab.AddComponent<tk2dAnimatedSprite>();
		SpriteAnimateEffect blast = blastSpritePrefab.AddComponent<SpriteAnimateEffect>();
		blast.imageName = "explosion";
		blast.animateName = "EXPLOSION";
		blast.isAnimate = true;

		blastParticlePrefab = Asset("Explosion_PARTICLE");
		// With looping off, the blast plays once; Explosion destroys its copy after the system's
		// start lifetime.
		blastParticlePrefab.AddComponent<ParticleSystem>().loop = false;

		// Index i holds tower type 101 + i, matching gameEngine's TowerPrefab[towerType - 101].
		// For example, the Howitzer (106) is at index 5 and is named "Tower_106".
		towerPrefabs = new GameObject[8];
		for (int i = 0; i < towerPrefabs.Length; i++)
		{
			int type = 101 + i;
			GameObject prefab = Asset("Tower_" + type);
			Tower tower = prefab.AddComponent<Tower>();
			prefab.AddComponent<AudioSource>();
			prefab.AddComponent<AudioSource>();
			tower.weaponPrefab = weaponPrefab;
			tower.RadarEffectPrefab = radarEffectPrefab;
			tower.SOUND_TOWER_FIRE = Clip("TowerFire");
			// the sprite carries the tower's button: a tap on the tower's footprint selects it
			tower.sprite = Sprite("sprite", prefab.transform);
			// The collider is 4 by 4 world units, which is 128 by 128 game units at the engine's
			// scale of 32.
			tower.sprite.gameObject.AddComponent<BoxCollider>().size = new Vector3(4f, 4f, 1f);
			tower.spriteMount = Sprite("spriteMount", prefab.transform);
			tower.spriteShadowObject1 = Sprite("shadow1", prefab.transform).gameObject;
			tower.spriteShadowObject2 = Sprite("shadow2", prefab.transform).gameObject;
			tower.labelUpgradeStatus = Label("labelUpgradeStatus", prefab.transform);
			// Six trace lines are added as children named lineTrace1 to lineTrace6; no field here
			// keeps them.
			for (int n = 1; n <= 6; n++) Obj("lineTrace" + n, prefab.transform).AddComponent<LineRenderer>();
			// Only types 103 (Nitrogen) and 105 (Flamethrower) get the flame and flame-smoke
			// particle children.
			if (type == 103 || type == 105)
			{
				tower.particleFlamethrower = Particles("flame", prefab.transform);
				tower.particleFlamethrowerSmoke = Particles("flameSmoke", prefab.transform);
			}
			tower.flareEffect1 = Particles("flare1", prefab.transform);
			tower.flareEffect2 = Particles("flare2", prefab.transform);
			tower.flareEffect3 = Particles("flare3", prefab.transform);
			tower.flareEffect4 = Particles("flare4", prefab.transform);
			tower.flareEffect5 = Particles("flare5", prefab.transform);
			tower.glowEffect = Particles("glow", prefab.transform);
			towerPrefabs[i] = prefab;
		}

		// A single health-bar prefab and a single effect prefab are shared by all 30 unit prefabs.
		// The effect's fire and smoke children are not stored in any field.
		GameObject healthBarPrefab = Asset("ProgressBarHealth");
		healthBarPrefab.AddComponent<ProgressBarHealth>().sprite = Sprite("bar", healthBarPrefab.transform);
		GameObject unitEffectPrefab = Asset("UnitEnemyEffect");
		Particles("fire", unitEffectPrefab.transform);
		Particles("smoke", unitEffectPrefab.transform);
		// Index i holds unit type i + 1, matching gameEngine's UnitEnemyPrefab[unitType - 1]. For
		// example, type 10 is at index 9 as "Unit_10".
		unitPrefabs = new GameObject[30];
		for (int i = 0; i < unitPrefabs.Length; i++)
		{
			GameObject prefab = Asset("Unit_" + (i + 1));
			UnitEnemy unit = prefab.AddComponent<UnitEnemy>();
			// The move clip is set on the unit's only AudioSource.
			prefab.AddComponent<AudioSource>().clip = Clip("UnitMove");
			unit.ProgressBarHealthPrefab = healthBarPrefab;
			unit.particleUnitEnemyEffectPrefab = unitEffectPrefab;
			unit.spriteObject = Sprite("sprite", prefab.transform).gameObject;
			unit.spriteShadowObject = Sprite("shadow", prefab.transform).gameObject;
			unitPrefabs[i] = prefab;
		}

		Host.RegisterScene("LoadSceneEmpty", () => Obj("LoadSceneEmpty").AddComponent<LoadSceneEmpty>());
		for (int n = 1; n <= COUNT_LEVELS; n++)
		{
			// The copy gives each lambda its own level. A for-loop variable is shared by all
			// iterations, so capturing n directly would make every scene build level 32, its value
			// after the loop.
			int level = n;
			Host.RegisterScene("Level" + level, () => GameScene(level));
		}
	}

	/// <summary>
	/// Builds one Level scene: the field camera, the panel camera with its panels, then the Engine
	/// object with its scripts and prefabs, then the buttons aimed at it.
	/// </summary>
	static void GameScene(int level)
	{
		// The two AudioSources become the engine's towerFx (index 0) and voiceFx (index 1). The
		// position (32, 24) is the middle of the 64 by 48 world-unit field, which is 2048 by 1536
		// game units divided by 32.
		MainCamera(2).transform.position = new Vector3(32f, 24f, -10f);

		// The panel camera looks at the panels, away from the field.
		GameObject panel = Obj("PanelCamera", null, 1000f, 0f, -10f);
		// gameEngine.Start finds this camera by the tag.
		panel.tag = "PanelCamera";
		panel.AddComponent<Camera>().orthographicSize = 10f;
		for (int i = 0; i < 3; i++) panel.AddComponent<AudioSource>();
		panel.AddComponent<Soundtracks>();
		panel.AddComponent<AutoResizePanel>();
		Transform ui = panel.transform;

		foreach (string name in panelSprites) Sprite(name, ui);
		// RightBackground, SettingPanel and progressUpgrade are found by these exact names in
		// gameEngine.Start.
		Sprite("RightBackground", ui).gameObject.AddComponent<RightPanel>();
		Sprite("SettingPanel", ui).gameObject.AddComponent<SettingPanel>();
		tk2dSprite progress = Sprite("progressUpgrade", ui);
		progress.gameObject.AddComponent<ProgressBar>().sprite = progress;
		foreach (string name in panelLabels) Label(name, ui);
		// These two labels go with the ButtonGetMoney and ButtonGetHealth buttons made at the end,
		// which have no target.
		Label("labelGetMoney", ui);
		Label("labelGetHealth", ui);
		// The colliders sit in panel-camera space: bottom at y -9.1, top at y 8.9, right at x 9.9.
		// The right one counts as a panel touch only while a tower is selected.
		Obj("ColliderDownPanel", ui, 0f, -9.1f).AddComponent<BoxCollider>();
		Obj("ColliderUpPanel", ui, 0f, 8.9f).AddComponent<BoxCollider>();
		Obj("ColliderRightPanel", ui, 9.9f, 0f).AddComponent<BoxCollider>();

		// Built last, so the panels are set up before the engine starts.
		GameObject engineObject = Obj("Engine");
		// Callers find the engine object by this tag.
		engineObject.tag = "Engine";
		gameEngine engine = engineObject.AddComponent<gameEngine>();
		engine.FadeCameraPrefab = fadePrefab;
		engine.DataManagerPrefab = dataManagerPrefab;
		engine.LanguageDataPrefab = languagePrefabs;
		engine.TowerPrefab = towerPrefabs;
		engine.UnitEnemyPrefab = unitPrefabs;
		engine.BomberPrefab = weaponPrefab;
		engine.RadarLineTowerPrefab = radarLinePrefab;
		engine.SOUND_UPGRADE_WAVE = Clip("UpgradeWave");
		engine.SOUND_RICOCHET1 = Clip("Ricochet1");
		engine.SOUND_RICOCHET2 = Clip("Ricochet2");
		engine.SOUND_RICOCHET3 = Clip("Ricochet3");
		// LevelData goes on first because gameEngine.Start reads it with GetComponent<LevelData>
		// and calls InitUnitEnemyData and LoadLevel on it.
		engineObject.AddComponent<LevelData>();
		// The map script is found by its class name, for example "level5" for level 5. GetType
		// returns null for a name it does not know, and the next line then fails.
		Type levelType = typeof(LevelData).Assembly.GetType("level" + level);
		// The generic AddComponent<T> is called through reflection because the type is known only
		// at run time.
		Component levelScript = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(levelType).Invoke(engineObject, null);
		levelType.GetField("bytesGrid").SetValue(levelScript, new TextAsset(new byte[0]));
		Explosion explosion = engineObject.AddComponent<Explosion>();
		explosion.Explosion_SMOKE_Prefab = smokePrefab;
		explosion.Explosion_SPRITE_Prefab = blastSpritePrefab;
		explosion.Explosion_PARTICLE_Prefab = blastParticlePrefab;
		SoundExplosion sounds = engineObject.AddComponent<SoundExplosion>();
		// Every public instance field declared on SoundExplosion gets a one-clip array named after
		// the field. SetValue throws if such a field is not an AudioClip array.
		foreach (FieldInfo f in typeof(SoundExplosion).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			f.SetValue(sounds, new[] { Clip(f.Name) });

		// Button_X calls ButtonClick_X, ButtonX ButtonClick_X and X_Button ButtonClick_X.
		foreach (string name in towerButtons) PanelButton(name, engineObject, ui);
		foreach (string name in panelButtons) PanelButton(name, engineObject, ui);
		// A null target gives the button an empty message name (see PanelButton).
		PanelButton("ButtonGetMoney", null, ui);
		PanelButton("ButtonGetHealth", null, ui);
	}

	static void PanelButton(string name, GameObject engine, Transform ui)
	{
		// The order of the replacements matters. Removing "_Button" first turns "Music_Button"
		// into "Music"; removing "Button" first would leave "Music_". "Button_Wave" becomes
		// "Wave", and "ButtonExitGame" becomes "ExitGame".
		string handler = name.Replace("_Button", "").Replace("Button_", "").Replace("Button", "");
		tk2dButton button = Button(name, engine, engine == null ? "" : "ButtonClick_" + handler, ui);
		button.gameObject.AddComponent<tk2dSprite>();
	}

	static ParticleSystem Particles(string name, Transform parent) { return Obj(name, parent).AddComponent<ParticleSystem>(); }

	/// <summary>A blank placeholder clip: the sounds are not shipped.</summary>
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
}
