// The level map, survival and upgrade screens, built in code (see Scenes.cs).
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	static GameObject survivalMapPrefab;

	static void RegisterMaps()
	{
		// A day card of the survival strip: its tk2dButton's collider is what a drag must start on.
		survivalMapPrefab = Asset("SurvivalMap");
		SurvivalMap card = survivalMapPrefab.AddComponent<SurvivalMap>();
		card.mapIconSprite = Sprite("MapIcon", card.transform);
		card.levelsIconSprite = Sprite("MapBorder", card.transform);
		card.levelsAwardSpriteSurvival = Sprite("AwardSurvival", card.transform);
		card.labelLevelName = Label("labelLevelName", card.transform);
		card.labelDay = Label("labelDay", card.transform);
		card.labelInfo = Label("labelInfo", card.transform);
		card.LevelImageList = survivalMapPrefab.AddComponent<tk2dButton>();
		survivalMapPrefab.AddComponent<BoxCollider>().size = new Vector3(14f, 9f, 1f);

		Host.RegisterScene("LevelScene", LevelScene);
		Host.RegisterScene("SurvivalScene", SurvivalScene);
		Host.RegisterScene("SurvivalSceneEmpty", SurvivalSceneEmpty);
		Host.RegisterScene("UpgradeScene", UpgradeScene);
	}

	// The carousel glides after a drag and slows by this much a frame before it snaps to an icon.
	const float CAROUSEL_SLOW_DOWN = 0.1f;
	// The day strip takes a drag without the map's screen-width factor and its cards are 17 apart,
	// so it slows faster to stop at the next day.
	const float STRIP_SLOW_DOWN = 0.3f;

	static void LevelScene()
	{
		MenuCamera();
		Sprite("BG", null);
		// The scrolling object needs a parent: icon offsets are measured from it.
		LevelScene scene = Obj("LevelScene", Obj("LevelMap").transform).AddComponent<LevelScene>();
		scene.FadeCameraPrefab = fadePrefab;
		scene.DataManagerPrefab = dataManagerPrefab;
		scene.LanguageDataPrefab = languagePrefabs;
		scene.Acceleration = CAROUSEL_SLOW_DOWN;

		// The 31 icons Level01 … Level31: Start lays them out 15 apart and the awards on each.
		scene.mapBorderObjects = new GameObject[COUNT_LEVELS];
		scene.levelsAwardEasy = new GameObject[COUNT_LEVELS];
		scene.levelsAwardMedium = new GameObject[COUNT_LEVELS];
		scene.levelsAwardHard = new GameObject[COUNT_LEVELS];
		scene.labelLevelName = new tk2dTextMesh[COUNT_LEVELS];
		scene.labelInfo = new tk2dTextMesh[COUNT_LEVELS];
		scene.LeaderBoardObjects = new GameObject[COUNT_LEVELS];
		scene.LevelImageList = new tk2dButton[COUNT_LEVELS];
		for (int i = 0; i < COUNT_LEVELS; i++)
		{
			string n = (i + 1).ToString("00");
			GameObject icon = Obj("Level" + n, scene.transform);
			icon.AddComponent<BoxCollider>().size = new Vector3(12f, 9f, 1f);
			scene.LevelImageList[i] = icon.AddComponent<tk2dButton>();
			scene.mapBorderObjects[i] = Sprite("MapBorder" + n, icon.transform).gameObject;
			scene.levelsAwardEasy[i] = Sprite("AwardEasy" + n, icon.transform).gameObject;
			scene.levelsAwardMedium[i] = Sprite("AwardMedium" + n, icon.transform).gameObject;
			scene.levelsAwardHard[i] = Sprite("AwardHard" + n, icon.transform).gameObject;
			scene.labelLevelName[i] = Label("labelLevelName" + n, icon.transform);
			// The stats show only while their leaderboard panel is shown: for a level finished at
			// the chosen difficulty.
			scene.LeaderBoardObjects[i] = Obj("LeaderBoard" + n, icon.transform);
			scene.labelInfo[i] = Label("labelInfo" + n, scene.LeaderBoardObjects[i].transform);
		}

		scene.DownButtons = Obj("DownButtons");
		Transform down = scene.DownButtons.transform;
		scene.labelObjectEasy = Label("labelEasy", down).gameObject;
		scene.labelObjectMedium = Label("labelMedium", down).gameObject;
		scene.labelObjectHard = Label("labelHard", down).gameObject;
		scene.labelObjectSurvival = Label("labelSurvival", down).gameObject;
		scene.labelObjectContinue = Label("labelContinue", down).gameObject;
		scene.labelObjectPlay = Label("labelPlay", down).gameObject;
		scene.labelObjectBack = Label("labelBack", down).gameObject;
		Buttons(scene, down);
		scene.Achievements_Button = GameObject.Find("Button_Achievements");
		scene.LeaderBoard_Button = GameObject.Find("Button_Leaderboards");
		Label("labelAchievements", scene.Achievements_Button.transform);
		Label("labelLeaderboards", scene.LeaderBoard_Button.transform);
	}

	static void SurvivalScene()
	{
		MenuCamera();
		Sprite("BG", null);
		SurvivalScene scene = Obj("SurvivalScene", Obj("SurvivalMaps").transform).AddComponent<SurvivalScene>();
		scene.FadeCameraPrefab = fadePrefab;
		scene.DataManagerPrefab = dataManagerPrefab;
		scene.LanguageDataPrefab = languagePrefabs;
		scene.SurvivalMapPrefab = survivalMapPrefab;
		scene.Acceleration = STRIP_SLOW_DOWN;
		// Below the cards, so a press on a card does not land on a button.
		scene.DownButtons = Obj("DownButtons", null, 0, -7.5f);
		Labels(scene, scene.DownButtons.transform);
		Buttons(scene, scene.DownButtons.transform);
		scene.Achievements_Button = GameObject.Find("Button_Achievements");
		scene.LeaderBoard_Button = GameObject.Find("Button_Leaderboards");
	}

	static void SurvivalSceneEmpty() { Obj("SurvivalSceneEmpty").AddComponent<SurvivalSceneEmpty>(); }

	static void UpgradeScene()
	{
		UpgradeScene scene = Obj("UpgradeScene").AddComponent<UpgradeScene>();
		scene.DataManagerPrefab = dataManagerPrefab;
		// Points for upgrade types 1, 2 and 3 of each tower.
		scene.PriceTowerMachineGun = new[] { 30, 60, 90 };
		scene.PriceTowerRocketLauncher = new[] { 10, 100, 150 };
		scene.PriceTowerNitrogen = new[] { 40, 80, 120 };
		scene.PriceTowerLighnting = new[] { 70, 140, 210 };
		scene.PriceTowerFlameThrower = new[] { 60, 120, 180 };
		scene.PriceTowerHowitzer = new[] { 80, 160, 240 };
		// A price label per upgrade type, named after its array: TowerHowitzer_LabelUpgradeType1 …
		foreach (FieldInfo f in typeof(UpgradeScene).GetFields())
			if (f.FieldType == typeof(tk2dTextMesh[]))
				f.SetValue(scene, Enumerable.Range(1, 3).Select(i => Label(f.Name + i, scene.transform)).ToArray());
		scene.TowerRocketLauncher_UpgradeType = Enumerable.Range(1, 3).Select(i => Sprite("TowerRocketLauncher_UpgradeType" + i, scene.transform)).ToArray();
		Labels(scene, scene.transform);
		Buttons(scene, scene.transform);
	}
}
