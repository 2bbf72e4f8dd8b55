// Playing a level: waves, building, kills, base damage, losing, winning and the music.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test plays from a fresh PlayerPrefs file, and Engine and Data are looked up by tag on every
/// access. The game is driven only through Run commands, so every wait advances game time before
/// the next assertion.
/// </summary>
public class GameSceneTests : GameTest
{
	/// <summary>
	/// Index i builds tower type 101 + i, so MachineGun is 101, Flamethrower 105 and Tornado 108;
	/// tests below pick towers by those numbers.
	/// </summary>
	static readonly string[] towerButtons = { "MachineGun", "RocketLauncher", "Nitrogen", "Lightning", "Flamethrower", "Howitzer", "Lazer", "Tornado" };

	[Fact]
	public void LevelOpensAndWavesRunAlongTheirRoutes()
	{
		PlayLevel(1);
		LevelData levelData = Engine.GetComponent<LevelData>();
		Assert.Equal(levelData.StartCash.ToString(), Label("Label_Money").text);
		Assert.Equal("Health 20", Label("Label_Health").text);
		Assert.Equal("Wave 0/30", Label("Label_Wave").text);
		// Five seconds pass without an enemy, so the first wave waits for Button_Wave.
		Run("wait 5");
		Assert.Empty(Host.Find<UnitEnemy>());

		// Each TapNearRoute call skips spots within 200 game units of a built tower, so all six
		// machine guns land on different spots.
		for (int i = 0; i < 6; i++) Run("click Button_MachineGun", TapNearRoute(110f, 200f));
		Run("click Button_Wave", "wait 3");
		Assert.Equal("Wave 1/30", Label("Label_Wave").text);
		UnitEnemy unit = Host.Find<UnitEnemy>().First();
		// arrayWaves is indexed by route, and the first unit out matches the first entry of route
		// 1's table.
		Assert.Equal(levelData.arrayWaves[1].UnitType[0], unit.UnitType);
		Vector2 start = unit.centerFloat;
		Run("wait 2");
		Assert.NotEqual(start, unit.centerFloat);

		// the next wave comes on its own after a countdown
		for (int i = 0; i < 120 && Engine.currentWave == 1; i++) Run("wait 1");
		// The loop above allows up to 120 one-second waits for the countdown to start wave 2 with
		// no click.
		Assert.Equal(2, Engine.currentWave);
		Run("click Button_Wave", "click Button_Wave", "wait 10");
		// Wave index 3 is active on route 0. That route is the air route: the next check needs
		// every unit on selectedPath 0 to be air, and every air unit to be on it.
		Assert.Equal(1, levelData.GetTheWavesPath(3, 0));
		Assert.Contains(Host.Find<UnitEnemy>(), u => u.isAir);
		Assert.All(Host.Find<UnitEnemy>(), u => Assert.Equal(u.isAir, u.selectedPath == 0));
	}

	[Fact]
	public void EveryTowerBuildsThenHitsUnitsByItsOwnKind()
	{
		// One pair of minimum and maximum distances per button, in game units, in towerButtons
		// order. For example, Tornado is placed 380 to 560 units from the nearest ground route.
		float[][] range = { new[] { 110f, 200f }, new[] { 110f, 250f }, new[] { 110f, 160f }, new[] { 110f, 200f },
			new[] { 110f, 160f }, new[] { 220f, 330f }, new[] { 110f, 250f }, new[] { 380f, 560f } };
		PlayLevel(1);
		for (int i = 0; i < towerButtons.Length; i++)
		{
			int type = 101 + i;
			// Reloading Level1 before each tower after the first is what lets Single() below find
			// only the tower just built.
			if (i > 0) Host.LoadScene("Level1");
			Run("wait 1");
			int money = Engine.Money;
			string tap = TapNearRoute(range[i][0], range[i][1]);
			Run("click Button_" + towerButtons[i], tap);
			Tower tower = Host.Find<Tower>().Single();
			Assert.Equal(type, tower.UnitType);
			Assert.Equal(money - tower.getPrice(), Engine.Money);
			// Just after placement the stage is -1, and 2.1 seconds later it is 0.
			Assert.Equal(-1, tower.UpgradeStage);
			Run("wait 2.1");
			Assert.Equal(0, tower.UpgradeStage);
			if (type == 108)
			{
				// an upgrade keeps the splash power of the whole burst
				float splash = tower.PowerRadius;
				Engine.Money = 10000;
				// The same tap lands on the tower again before Button_Upgrade, and 4.1 seconds
				// pass before the splash radius is compared.
				Run(tap, "click Button_Upgrade", "wait 4.1");
				Assert.True(tower.PowerRadius > splash);
			}

			Run("click Button_Wave");
			// nitrogen freezes, the others leave their kind on the unit they hurt
			System.Func<UnitEnemy, bool> isHit = u => type == 103 ? u.delayFactorCurrent < 1f : u.typeSourceUnit == type && u.HealthCurrent < u.HealthFull;
			// Polls every half second, 120 times at most, which is 60 game seconds.
			for (int t = 0; t < 120 && !Host.Find<UnitEnemy>().Any(isHit); t++) Run("wait 0.5");
			Assert.True(Host.Find<UnitEnemy>().Any(isHit), towerButtons[i] + " hits");
			if (type == 105)
			{
				// a unit beside the burning target burns by the splash, with the burn damage too
				UnitEnemy target = Host.Find<UnitEnemy>().First(u => u.flameTimeCounter != 0 && !u.isRemove);
				// A live unit that is not burning yet; the next three lines put it on the burning
				// target's position, destination and air counter.
				UnitEnemy beside = Host.Find<UnitEnemy>().First(u => u.flameTimeCounter == 0 && !u.isRemove);
				beside.centerFloat = target.centerFloat;
				beside.TargetCoordinateFloat = target.TargetCoordinateFloat;
				beside.counterAir = target.counterAir;
				Run("wait 0.2");
				Assert.NotEqual(0, beside.flameTimeCounter);
				// The burn damage copied onto the neighbour equals the tower's PowerBurn.
				Assert.Equal(tower.PowerBurn, beside.flameTimeDamage);
			}
		}
	}

	[Fact]
	public void TowersAreNotBuiltOnARouteOnATowerOrWithoutMoney()
	{
		PlayLevel(1);
		// Point 200 of route 1, lane 0, in game units; it is halved below because screen pixels
		// map to game units times two.
		Vector2 road = Engine.GetComponent<LevelData>().PathMap[1, 0].PointsPath[200];
		Run("click Button_MachineGun", "tap " + (int)(road.x / 2) + " " + (int)(road.y / 2));
		Assert.Empty(Host.Find<Tower>());

		string spot = TapNearRoute(110f, 200f);
		// The same spot is tapped twice, so the Lazer is refused because the MachineGun already
		// stands there.
		Run("click Button_MachineGun", spot, "click Button_Lazer", spot);
		Assert.Single(Host.Find<Tower>());

		Engine.Money = 10;
		Run("click Button_MachineGun", TapNearRoute(110f, 200f));
		Assert.Single(Host.Find<Tower>());
		// With 10 money no tower is built and nothing is deducted.
		Assert.Equal(10, Engine.Money);
	}

	[Fact]
	public void KillsPayVehiclesDropInfantryAndEscapesCostHealth()
	{
		PlayLevel(10);
		Run("click Button_Wave");
		// Types 4 and 5 are the vehicles; this waits up to 30 seconds for three of them.
		for (int t = 0; t < 60 && Host.Find<UnitEnemy>().Count(u => u.UnitType == 4 || u.UnitType == 5) < 3; t++) Run("wait 0.5");
		int money = Engine.Money, score = Engine.scores, dropped = 0;
		// ToList fixes the set of vehicles before the kills add infantry to the scene.
		foreach (UnitEnemy vehicle in Host.Find<UnitEnemy>().Where(u => u.UnitType == 4 || u.UnitType == 5).ToList())
		{
			int before = Host.Find<UnitEnemy>().Count;
			// 1e6 damage kills a vehicle whatever its health.
			vehicle.SubHealthUnitEnemy(1e6f);
			Run("wait 0.1");
			// Counts live units of type 3 or lower within 20 units of the dead vehicle; the sum
			// over all vehicles only has to be above zero.
			dropped += Host.Find<UnitEnemy>().Count(u => u.UnitType <= 3 && Vector2.Distance(u.centerFloat, vehicle.centerFloat) < 20f && !u.isRemove);
		}
		Assert.True(Engine.Money > money && Engine.scores > score);
		Assert.True(dropped > 0);

		// No towers are built, so units escape, and this waits up to 300 seconds for health to
		// drop below 20.
		for (int t = 0; t < 300 && Engine.Health == 20; t++) Run("wait 1");
		Assert.True(Engine.Health < 20);
	}

	[Fact]
	public void LosingReturnsToTheMapWithNothingStored()
	{
		PlayLevel(4);
		// With no towers the level is lost; this clicks Button_Wave each second, up to 900 times.
		for (int t = 0; t < 900 && Host.LoadedScene == "Level4"; t++) Run("click Button_Wave", "wait 1");
		Assert.Equal("LevelScene", Host.LoadedScene);
		// levelScoreMedium[3] is level 4's score, while levelState[4] is level 5, which stays
		// locked.
		Assert.Equal(0, Data.levelScoreMedium[3]);
		Assert.Equal(0, Data.levelState[4]);
	}

	[Fact]
	public void WinningStoresTheResultUnlocksTheNextLevelAndReportsIt()
	{
		StartToMenu();
		// Difficulty and level are set in DataManager before the level map opens, so the run is
		// stored under Easy.
		Data.levelDifficultyValue = Data.DifficultyEasy;
		Data.currentlevel = 4;
		Run("click Button_StartGame", "wait 3", "click Button_PlayGame", "wait 2");
		string[] kinds = { "MachineGun", "Lazer", "Howitzer", "RocketLauncher", "Lightning" };
		// 25 towers of five kinds in turn, each on a fresh spot near a route.
		for (int i = 0; i < 25; i++) Run("click Button_" + kinds[i % kinds.Length], TapNearRoute(110f, 200f));
		Run("click Button_Speed");
		for (int t = 0; t < 1000 && Host.LoadedScene == "Level4"; t++)
			Run(Engine.currentWave < 30 && !Engine.isStartNextWave ? "click Button_Wave" : "wait 2");
		Assert.Equal("LevelScene", Host.LoadedScene);
		Assert.True(Data.levelScoreEasy[3] > 0);
		Assert.InRange(Data.levelAwardEasy[3], 1, 3);
		Assert.Equal(1, Data.levelState[4]);
		// The unlock is written to PlayerPrefs under the key for index 4.
		Assert.Equal(1, PlayerPrefs.GetInt("lSt4", 0));
		Data.DM_ShowLeaderboard(4, 0);
		// The leaderboard id carries the difficulty and a two-digit level number, and the logged
		// score is the stored one.
		Assert.Contains("[leaderboard] LEADERBOARD_EASY_04: " + Data.levelScoreEasy[3], log.ToString());
		Data.DM_ShowAchievements(4, 0);
		Assert.Contains("ACHIEVEMENT_EASY_04 100%", log.ToString());
		Run("click Button_Easy");
		Assert.StartsWith("Score: " + Data.levelScoreEasy[3], Label("labelInfo04").text);
	}

	[Fact]
	public void TheSoundtrackPlaysOnlyWithMusicOn()
	{
		PlayLevel(1);
		// In the game scene the soundtrack is the third AudioSource on the PanelCamera object; in
		// the menu and the map it is the second one on the main camera.
		AudioSource music = GameObject.FindGameObjectWithTag("PanelCamera").GetComponents<AudioSource>()[2];
		Assert.True(music.isPlaying);
		Run("click Button_Options", "click Music_Button", "wait 1");
		Assert.False(music.isPlaying);
	}
}
