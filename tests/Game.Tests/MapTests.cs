// The level map, the survival day strip and the upgrade screen.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test reaches the level map from a fresh PlayerPrefs file, then checks labels, sprite names
/// and loaded scenes.
/// </summary>
public class MapTests : GameTest
{
	/// <summary>A first start to the level map; with PlayerPrefs keys, written then restarted.</summary>
	void StartToMap(params (string key, int value)[] keys)
	{
		StartToMenu();
		foreach ((string key, int value) in keys) PlayerPrefs.SetInt(key, value);
		// The keys are saved and the game restarted, so they are read at start; the 6-second wait
		// reaches the menu again, as later starts skip the language screen.
		if (keys.Length > 0)
		{
			PlayerPrefs.Save();
			Start();
			Run("wait 6");
		}
		Run("click Button_StartGame", "wait 2");
		Assert.Equal("LevelScene", Host.LoadedScene);
	}

	/// <summary>
	/// Reads the name through the sprite stub's table of ids to names.
	/// </summary>
	static string SpriteName(string name) { return Find<tk2dSprite>(name).spriteName; }

	[Fact]
	public void DraggingTheDayStripAndTheMapMovesOneStep()
	{
		StartToMap(("lvlsrv0", 3));
		Run("click Button_Survival", "wait 1");
		// Each drag moves one day, whether it is 100 or 150 pixels: day 1 goes to 2, then 3, then
		// back to 2 and 1.
		foreach ((string dx, int day) in new[] { ("-150", 2), ("-100", 3), ("150", 2), ("100", 1) })
		{
			Run("drag 512 384 " + dx, "wait 2");
			Assert.Equal(day, Data.currentSurvivalLevel[0]);
		}
		Run("click Button_ExitGame", "wait 1", "drag 512 384 -150", "wait 1");
		Assert.Equal(2, Data.currentlevel);
		// A -150 drag on the map moves to level 2 and leaves the map's x at -15.
		Assert.Equal(-15f, Find<Transform>("LevelScene").localPosition.x);
	}

	[Fact]
	public void LockedLevelRefusesPlayAndSurvivalUntilFourTouches()
	{
		StartToMap(("clvl", 5));
		// With clvl 5 the map shows level 5, which starts locked.
		Assert.Equal("lock_icon", SpriteName("MapBorder05"));
		Run("click Button_PlayGame", "click Button_Survival", "wait 1");
		Assert.Equal("LevelScene", Host.LoadedScene);
		// Neither button loaded anything, since LoadSceneEmpty is logged only on the way into a
		// level.
		Assert.DoesNotContain("LoadSceneEmpty", log.ToString());

		// Four touches unlock the level: levelState[4] becomes 1 and the lock sprite goes.
		Run("touches 4");
		Assert.Equal(1, Data.levelState[4]);
		Assert.Equal("map_border", SpriteName("MapBorder05"));
		Run("click Button_Survival", "wait 1");
		Assert.Equal("SurvivalScene", Host.LoadedScene);
	}

	[Fact]
	public void DifficultiesShowTheirFinishedLevels()
	{
		// E0 keys are Easy level 1 and H1 keys are Hard level 2. The asserts show 117000 as 1:5:0
		// and 1800 as 0:1:0, award 3 as gold and award 1 as blood.
		StartToMap(("lScE0", 1500), ("lHeE0", 18), ("gTimeE0", 117000), ("lAwE0", 3), ("lScH1", 700), ("lHeH1", 5), ("gTimeH1", 1800), ("lAwH1", 1));
		// Info labels appear only after a difficulty is chosen, and only for levels finished at
		// that difficulty.
		Assert.Null(Label("labelInfo01"));
		Run("click Button_Easy");
		Assert.Equal(Data.DifficultyEasy, Data.levelDifficultyValue);
		Assert.Equal(Color.white, Label("labelEasy").color);
		Assert.Equal("Score: 1500\nHealth: 18\nTime: 1:5:0", Label("labelInfo01").text);
		Assert.Equal("win_map_gold", SpriteName("AwardEasy01"));
		Assert.Null(Label("labelInfo02"));

		Run("click Button_Hard");
		Assert.Null(Label("labelInfo01"));
		Assert.Equal("Score: 700\nHealth: 5\nTime: 0:1:0", Label("labelInfo02").text);
		Assert.Equal("win_map_blood", SpriteName("AwardHard02"));
		// The Medium award sprite is absent while Hard is shown.
		Assert.Null(GameObject.Find("AwardMedium02"));
	}

	[Fact]
	public void ContinueNeedsASavedMatch()
	{
		StartToMap();
		// Without a saved match the caption is greyed and the button loads nothing.
		Assert.NotEqual(Color.white, Label("labelContinue").color);
		Run("click Button_ContinueGame", "wait 1");
		Assert.DoesNotContain("LoadSceneEmpty", log.ToString());

		PlayerPrefs.SetString("_medium_1PD_1", "match");
		// Choosing Medium again re-reads the saved-match key, which whitens the caption.
		Run("click Button_Medium");
		Assert.Equal(Color.white, Label("labelContinue").color);
		Run("click Button_ContinueGame");
		// The key is removed after the click but before the wait, and the level still loads in
		// save-state mode.
		PlayerPrefs.DeleteKey("_medium_1PD_1");
		Run("wait 1");
		Assert.True(Data.isSaveStateEnable);
		Assert.Equal("Level1", Host.LoadedScene);
	}

	[Fact]
	public void PlaySavesStopsTheMusicAndLoadsTheLevel()
	{
		StartToMap();
		AudioSource music = Camera.main.GetComponents<AudioSource>()[1];
		Assert.True(music.isPlaying);
		Run("click Button_Easy", "click Button_PlayGame", "wait 1");
		Assert.False(music.isPlaying);
		// The chosen difficulty is stored as a float under lDV when Play is pressed.
		Assert.Equal(Data.DifficultyEasy, PlayerPrefs.GetFloat("lDV", 0f));
		Assert.False(Data.isSaveStateEnable || Data.isSurvivalMode);
		Assert.Contains("[scene] LoadSceneEmpty", log.ToString());
		Assert.Equal("Level1", Host.LoadedScene);
	}

	[Fact]
	public void BackAndEscapeLeaveTheDayStripAndTheMap()
	{
		StartToMap();
		// Escape and Button_ExitGame both take the day strip back to the map; on the map both lead
		// to the menu.
		Run("click Button_Survival", "wait 1", "key escape", "wait 1");
		Assert.Equal("LevelScene", Host.LoadedScene);
		Run("click Button_Survival", "wait 1", "click Button_ExitGame", "wait 1");
		Assert.Equal("LevelScene", Host.LoadedScene);
		Run("key escape", "wait 1");
		Assert.Equal("MenuScene", Host.LoadedScene);
		Run("click Button_StartGame", "wait 2", "click Button_ExitGame", "wait 1");
		Assert.Equal("MenuScene", Host.LoadedScene);
	}

	[Fact]
	public void LeaderboardsAndAchievementsShowWhatPlayGamesHolds()
	{
		StartToMap();
		// With these arguments the log names MEDIUM and level 01, and the score 1500 appears in
		// the leaderboard line.
		Data.DM_SubmitScore(1, 1, 1500, 0, 0);
		Data.DM_UnlockAchivements(1, 1);
		Run("click Button_Leaderboards", "click Button_Achievements");
		Assert.Contains("[leaderboard] LEADERBOARD_MEDIUM_01: 1500", log.ToString());
		Assert.Contains("[achievements] ACHIEVEMENT_MEDIUM_01 100%", log.ToString());
	}

	[Fact]
	public void SurvivalShowsDayOneAndPlaysInSurvivalMode()
	{
		// Day 1's stored result for level 1; award 2 is shown as silver below.
		StartToMap(("lvlsrvSc0_0", 900), ("lvlsrvHl0_0", 12), ("lvlsrvgTm0_0", 1800), ("lvlsrvAw0_0", 2));
		Run("click Button_Survival", "wait 1");
		Assert.Equal("SurvivalScene", Host.LoadedScene);
		// The strip holds a single map.
		Assert.Single(Find<SurvivalScene>("SurvivalScene").SurvivalMaps);
		Assert.Equal("Day 1", Label("labelDay").text);
		Assert.Equal("Level 1", Label("labelLevelName").text);
		Assert.Equal("Score: 900\nHealth: 12\nTime: 0:1:0", Label("labelInfo").text);
		Assert.Equal("win_map_silver", SpriteName("AwardSurvival"));

		Run("click Button_PlayGame", "wait 1");
		Assert.True(Data.isSurvivalMode);
		Assert.Equal("Level1", Host.LoadedScene);
	}

	[Fact]
	public void UpgradeTakesItsPriceOnceAndOutlivesARestart()
	{
		StartToMap();
		Run("click Button_UpgradeScene", "wait 1");
		Assert.Equal("UpgradeScene", Host.LoadedScene);
		// A fresh start has 10 points, and the first RocketLauncher upgrade costs exactly that.
		Assert.Equal("Current points 10", Label("labelPoints").text);
		Assert.Equal("10", Label("TowerRocketLauncher_LabelUpgradeType1").text);
		// The second click finds 0 points, so the price is taken once.
		Run("click Button_TowerRocketLauncher_UpgradeType1", "click Button_TowerRocketLauncher_UpgradeType1");
		Assert.Equal("Current points 0", Label("labelPoints").text);
		Assert.Equal(1, Data.RuneTypeRocketLauncher[0]);
		Assert.Equal("tower2_icon_active", SpriteName("TowerRocketLauncher_UpgradeType1"));

		Run("click Button_Back", "wait 1");
		Assert.Equal("LevelScene", Host.LoadedScene);
		Start();
		Run("wait 6");
		Assert.Equal(0, Data.Points);
		Assert.Equal(1, Data.RuneTypeRocketLauncher[0]);
		Run("click Button_StartGame", "wait 2", "click Button_UpgradeScene", "wait 1");
		// The bought upgrade shows no price, and the next one shows 100.
		Assert.Equal("", Label("TowerRocketLauncher_LabelUpgradeType1").text);
		Assert.Equal("100", Label("TowerRocketLauncher_LabelUpgradeType2").text);
	}

	[Fact]
	public void UpgradeNeedsEnoughPoints()
	{
		// 9 points is one below the 10 needed, so both points and rune stay unchanged.
		StartToMap(("pnts", 9));
		Run("click Button_UpgradeScene", "wait 1", "click Button_TowerRocketLauncher_UpgradeType1");
		Assert.Equal(9, Data.Points);
		Assert.Equal(0, Data.RuneTypeRocketLauncher[0]);
	}
}
