// Managing towers, the bomber and the in-game controls.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives towers, the bomber and the in-game controls through scripted clicks and taps on level 1
/// and checks the engine state and labels each step leaves behind. Each test builds its own machine
/// gun through BuildMachineGun when it needs one and reuses the returned tap to select that tower
/// again.
/// </summary>
public class TowerControlTests : GameTest
{
	/// <summary>A machine gun built beside the route of level 1; returns the tap that built it.</summary>
	Tower BuildMachineGun(out string tap)
	{
		// The 2.1 second wait lets the building finish; the newest tower is taken to be the last
		// one Host.Find returns.
		tap = TapNearRoute(110f, 200f);
		Run("click Button_MachineGun", tap, "wait 2.1");
		return Host.Find<Tower>().Last();
	}

	[Fact]
	public void SelectUpgradeAndSellATower()
	{
		PlayLevel(1);
		string tap;
		Tower tower = BuildMachineGun(out tap);
		Run(tap);
		Assert.True(tower.isShowRadius);
		Assert.Equal(Scenes.Texts(0)["csTOWER_MACHINE_GUN"], Label("labelTowerName").text);
		Assert.Equal("Upgrade 20", Label("labelUpgrade").text);
		Assert.Contains("Fire range 240", Label("labelTowerInfo").text);

		int money = Engine.Money;
		// The second click is ignored while the first upgrade runs, so only one charge of 20 is
		// taken.
		Run("click Button_Upgrade", "click Button_Upgrade");
		Assert.Equal(money - 20, Engine.Money);
		// The first upgrade needs about 4 seconds; afterwards the next upgrade costs 40.
		Run("wait 4.1");
		Assert.Equal(1, tower.UpgradeStage);
		Assert.Equal("Upgrade 40", Label("labelUpgrade").text);

		// Tapping away from the tower clears the selection, which selectNumberTower reports as 0.
		Run("tap 512 650");
		Assert.Equal(0, Engine.selectNumberTower);
		Assert.False(tower.isShowRadius);

		Run(tap, "click Button_Sale", "wait 2");
		// Selling refunds 28, so money ends at the starting amount minus 20 plus 28.
		Assert.Equal(money - 20 + 28, Engine.Money);
		Assert.Empty(Host.Find<Tower>());
		Assert.Equal(0, Engine.selectNumberTower);
	}

	[Fact]
	public void TargetingAndAbilityWithItsRecharge()
	{
		PlayLevel(1);
		string tap;
		Tower tower = BuildMachineGun(out tap);
		Run(tap, "click Button_Strong");
		// Strong targeting sets typeSearchTarget to 2 and Weak to 3; only the chosen label is
		// white.
		Assert.Equal(2, tower.typeSearchTarget);
		Assert.Equal(Color.white, Label("labelStrong").color);
		Assert.NotEqual(Color.white, Label("labelNearest").color);
		Run("click Button_Weak");
		Assert.Equal(3, tower.typeSearchTarget);

		Run("click Button_Upgrade", "wait 4.1", "click Button_Activate");
		// Right after the upgrade the ability is not yet charged, so Activate does nothing; 101
		// seconds into a wave charges it.
		Assert.False(tower.isEnableAbility);
		Run("click Button_Wave", "wait 101");
		Assert.Equal(Color.white, Label("labelActivate").color);
		float power = tower.PowerCurrent;
		Run("click Button_Activate");
		Assert.True(tower.isEnableAbility);
		// The ability multiplies the tower's power by 4 while it runs.
		Assert.Equal(power * 4, tower.PowerCurrent);
		// no upgrade while the ability runs
		int money = Engine.Money;
		Assert.NotEqual(Color.white, Label("labelUpgrade").color);
		Run("click Button_Upgrade");
		Assert.Equal(0, tower.isUpgrade);
		// Money is compared with >= because enemies killed meanwhile may add to it; the point is
		// that no upgrade charge was taken.
		Assert.True(Engine.Money >= money);
		Run("wait 7");
		Assert.False(tower.isEnableAbility);
		Assert.Equal(power, tower.PowerCurrent);
		// After 7 seconds the ability ends, power returns to its earlier value and the recharge
		// counter starts again.
		Assert.True(tower.counterAbilityProgress > 0);
		Assert.NotEqual(Color.white, Label("labelActivate").color);
		// The second upgrade takes about 8 seconds and raises power above the base value.
		Run("click Button_Upgrade", "wait 8.1");
		Assert.Equal(2, tower.UpgradeStage);
		Assert.True(tower.PowerCurrent > power);
	}

	[Fact]
	public void TheBomberChargesThenBombsTheTappedSpot()
	{
		PlayLevel(1);
		string tap;
		BuildMachineGun(out tap);
		Run("click Button_Bomber", "click Button_Wave", "wait 30");
		// The bomber charges to 50% after 30 seconds of the wave and is ready after 60.
		Assert.Equal(Scenes.Texts(0)["csBOMBER_POWER"] + " 50%", Label("label_Bomber").text);
		Run("wait 30");
		Assert.Equal(Scenes.Texts(0)["csBOMBER_POWER_ACCESS"], Label("label_Bomber").text);
		UnitEnemy unit = Host.Find<UnitEnemy>().First(u => !u.isRemove);
		// The enemy's position is halved to give the tap coordinates that land on it.
		Run("click Button_Bomber", "tap " + (int)(unit.centerFloat.x / 2) + " " + (int)(unit.centerFloat.y / 2), "wait 3");
		Assert.Contains(Host.Find<UnitEnemy>(), u => u.typeSourceUnit == 109);
		// After the bombing the label shows a charge percentage again.
		Assert.StartsWith(Scenes.Texts(0)["csBOMBER_POWER"] + " ", Label("label_Bomber").text);
	}

	[Fact]
	public void PauseSpeedAndNextWave()
	{
		PlayLevel(1);
		Run("click Button_Wave", "wait 3");
		UnitEnemy unit = Host.Find<UnitEnemy>().First();
		Vector2 at = unit.centerFloat;
		Run("click Button_Pause", "wait 2");
		// Pause freezes movement; the second click resumes it.
		Assert.Equal(at, unit.centerFloat);
		Run("click Button_Pause", "wait 1");
		Assert.NotEqual(at, unit.centerFloat);

		Run("click Button_Speed");
		Assert.Equal(2f, Time.timeScale);
		Assert.Equal("x2", Label("label_Speed").text);
		Run("click Button_Speed");
		Assert.Equal(1f, Time.timeScale);

		Run("click Button_Wave");
		// Calling the next wave while one runs raises currentWave from 1 to 2.
		Assert.Equal(2, Engine.currentWave);
	}

	[Fact]
	public void OptionsPanelResumesRestartsExitsAndTogglesSound()
	{
		PlayLevel(1);
		string tap;
		BuildMachineGun(out tap);
		Run("click Button_Wave", "wait 3", "click Button_Options");
		UnitEnemy unit = Host.Find<UnitEnemy>().First();
		Vector2 at = unit.centerFloat;
		Run("wait 2");
		// Opening the options panel also stops movement until ButtonResumeGame.
		Assert.Equal(at, unit.centerFloat);
		Run("click Music_Button", "click Sound_Button");
		Assert.False(Data.isMusic || Data.isSound);
		Assert.Equal(Scenes.Texts(0)["csMUSIC_OFF"], Label("labelMusic").text);
		Assert.Equal(Scenes.Texts(0)["csSOUND_OFF"], Label("labelSound").text);
		Run("click ButtonResumeGame", "wait 1");
		Assert.NotEqual(at, unit.centerFloat);

		Run("click Button_Options", "click ButtonRestartLevel", "wait 1");
		Assert.Equal("Level1", Host.LoadedScene);
		Assert.Empty(Host.Find<Tower>());
		Assert.Equal(0, Engine.currentWave);

		Run("click Button_Wave", "wait 5", "click Button_Options", "click ButtonExitGame", "wait 1");
		Assert.Equal("LevelScene", Host.LoadedScene);
		Assert.Equal(0, Data.levelScoreMedium[0]);
		// Exiting without saving records no score for the level and leaves no save.
		Assert.False(Data.checkSaveStateData());
	}
}
