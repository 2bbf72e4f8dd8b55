// Saving a match and continuing it; survival days.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks that a saved match comes back on Continue and that starting afresh discards it, and that
/// in survival mode a won day unlocks the next and a saved day continues. A match is built up
/// through scripted taps, its towers, enemies and engine counters are snapshotted, and the same
/// values are compared after saving and continuing. Each reload waits through RunUntilLoaded before
/// the snapshot is compared.
/// </summary>
public class SaveTests : GameTest
{
	void RunUntilLoaded(string scene)
	{
		// Steps one frame at a time, for at most 300 frames, until the wanted scene is loaded and
		// some gameEngine reports isInitEngine; if that never happens it stops silently and the
		// caller's assertions fail instead.
		for (int i = 0; i < 300 && !(Host.LoadedScene == scene && Host.Find<gameEngine>().Any(e => e.isInitEngine)); i++) Host.RunFrames(1);
	}

	[Fact]
	public void SaveExitAndContinueBringTheMatchBack()
	{
		PlayLevel(1);
		string first = TapNearRoute(110f, 200f);
		Run("click Button_MachineGun", first, "click Button_Lazer", TapNearRoute(110f, 200f), "wait 2.1");
		Run(first, "click Button_Upgrade", "click Button_Strong", "click Button_Wave", "wait 12");
		// Towers are ordered by UnitType and enemies by x position, so the lists can be compared
		// after reload whatever order Host.Find returns them in; removed enemies are left out.
		var towers = Host.Find<Tower>().Select(t => (t.UnitType, t.UpgradeStage, t.centerFloat, t.typeSearchTarget)).OrderBy(t => t.UnitType).ToList();
		var units = Host.Find<UnitEnemy>().Where(u => !u.isRemove).Select(u => (u.centerFloat, u.HealthCurrent)).OrderBy(u => u.centerFloat.x).ToList();
		gameEngine saved = Engine;
		var state = (saved.Money, saved.Health, saved.scores, saved.currentWave);
		int time = saved.gameTime;
		Assert.True(units.Count > 0 && towers[0].UpgradeStage == 1 && saved.isStartNextWave);
		// The highest unitNumber so far counts how many units of the wave were already sent before
		// saving.
		int sent = Host.Find<UnitEnemy>().Max(u => u.unitNumber);

		Run("click Button_Options", "click ButtonGameSave", "wait 1");
		Assert.Equal("LevelScene", Host.LoadedScene);
		// The Continue label is white once a save exists.
		Assert.Equal(Color.white, Label("labelContinue").color);
		Run("click Button_ContinueGame");
		RunUntilLoaded("Level1");
		Assert.Equal(towers, Host.Find<Tower>().Select(t => (t.UnitType, t.UpgradeStage, t.centerFloat, t.typeSearchTarget)).OrderBy(t => t.UnitType).ToList());
		var back = Host.Find<UnitEnemy>().Select(u => (u.centerFloat, u.HealthCurrent)).OrderBy(u => u.centerFloat.x).ToList();
		Assert.Equal(units.Count, back.Count);
		for (int i = 0; i < units.Count; i++)
		{
			// Positions may drift by under 5 units across the reload, but health must match
			// exactly.
			Assert.True(Vector2.Distance(units[i].centerFloat, back[i].centerFloat) < 5f);
			Assert.Equal(units[i].HealthCurrent, back[i].HealthCurrent);
		}
		Assert.Equal(state, (Engine.Money, Engine.Health, Engine.scores, Engine.currentWave));
		// Game time may move on by at most one after continuing.
		Assert.InRange(Engine.gameTime, time, time + 1);
		// the wave goes on where it was saved: no unit of it is sent twice
		LevelData levelData = Engine.GetComponent<LevelData>();
		// Sums UnitCount over each path whose GetTheWavesPath(0, r) is 1, reading entries until
		// the UnitType sentinel -1.
		int wave = 0;
		for (int r = 0; r < levelData.CountPathLevel; r++)
			for (int i = 0; levelData.GetTheWavesPath(0, r) == 1 && levelData.arrayWaves[r].UnitType[i] != -1; i++) wave += levelData.arrayWaves[r].UnitCount[i];
		while (Engine.isStartNextWave) Run("wait 0.1");
		// For example, with 6 units sent, 4 alive at save and a highest number of 8 once the wave
		// finishes, the wave must hold 6 + 8 - 4 = 10 units.
		Assert.Equal(wave, sent + Host.Find<UnitEnemy>().Max(u => u.unitNumber) - units.Count);

		Run("click Button_Options", "click ButtonExitGame", "wait 1", "click Button_PlayGame");
		RunUntilLoaded("Level1");
		Assert.Empty(Host.Find<Tower>());
		// A new game must start from StartCash with no towers, so the save is not reused.
		Assert.Equal(Engine.GetComponent<LevelData>().StartCash, Engine.Money);
	}

	[Fact]
	public void SurvivalDayWonOpensTheNextDayAndASavedDayContinues()
	{
		StartToMenu();
		Run("click Button_StartGame", "wait 3", "click Button_Survival", "wait 2");
		Assert.Equal("SurvivalScene", Host.LoadedScene);
		Run("click Button_PlayGame");
		RunUntilLoaded("Level1");
		Assert.True(Data.isSurvivalMode);
		// Survival starts with more money than the level's StartCash.
		Assert.True(Engine.Money > Engine.GetComponent<LevelData>().StartCash);

		string[] kinds = { "Howitzer", "Lazer", "MachineGun", "RocketLauncher", "Lightning" };
		string[] taps = new string[26];
		// Twenty-six towers cycle through the five kinds by i % 5, so taps 0, 5, 10 and so on all
		// build howitzers; each tap is kept for the upgrades.
		for (int i = 0; i < taps.Length; i++) Run("click Button_" + kinds[i % kinds.Length], taps[i] = TapNearRoute(110f, 200f));
		// two upgrades each, all towers upgrading at once
		Run("wait 2.1");
		foreach (string tap in taps) Run(tap, "click Button_Upgrade");
		Run("wait 4.1");
		foreach (string tap in taps) Run(tap, "click Button_Upgrade");
		Run("wait 8.1");
		Run("click Button_Speed");
		// Up to 1000 steps: the next wave is called whenever fewer than 30 have started and none
		// is starting, otherwise it waits; the loop ends once the level scene is left.
		for (int t = 0; t < 1000 && Host.LoadedScene == "Level1"; t++)
			Run(Engine.currentWave < 30 && !Engine.isStartNextWave ? "click Button_Wave" : "wait 2");
		Run("wait 1");
		Assert.Equal("SurvivalScene", Host.LoadedScene);
		// Winning day 1 raises maxLevelSurvival[0] to 2, which shows both days in the list.
		Assert.Equal(2, Data.maxLevelSurvival[0]);
		Assert.Equal(new[] { "Day 1", "Day 2" }, Host.Labels().Where(l => l.name == "labelDay").Select(l => l.text));
		Assert.StartsWith("Score: " + Data.levelScoreSurvival[0][0], Host.Labels().First(l => l.name == "labelInfo").text);

		Run("click Button_PlayGame");
		RunUntilLoaded("Level1");
		Run("click Button_Wave", "wait 5", "click Button_Options", "click ButtonGameSave", "wait 1");
		Assert.Equal("SurvivalScene", Host.LoadedScene);
		Assert.True(Data.checkSaveStateDataEx(1));
		Run("click Button_ContinueGame");
		RunUntilLoaded("Level1");
		Assert.Equal(1, Engine.currentWave);
		Assert.True(Data.isSurvivalMode);
	}

	[Fact]
	public void ASurvivalScoreOnTheLastMapIsReported()
	{
		StartToMenu();
		// The submitted score of 500 must reach the leaderboard output captured in log.
		Data.DM_SubmitScore(31, 3, 500, 0, 20);
		GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI("");
		Assert.Contains("[leaderboard] : 500", log.ToString());
	}
}
