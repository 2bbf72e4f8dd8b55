// Every map loads: LevelData with each levelN, as the game scene's Engine object carries them.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Builds each level's Engine object by hand instead of loading its scene, so all 31 levels are
/// checked in one start.
/// </summary>
public class LevelDataTests : GameTest
{
	[Fact]
	public void EveryLevelLoadsItsRoutesAndWaves()
	{
		Start();
		for (int n = 1; n <= 31; n++)
		{
			GameObject engine = new GameObject("Engine");
			// gameEngine gets its dataManager before LevelData loads anything.
			engine.AddComponent<gameEngine>().dataManager = Data;
			LevelData levelData = engine.AddComponent<LevelData>();
			Type type = typeof(LevelData).Assembly.GetType("level" + n);
			// The level class is only known at run time, so AddComponent<T> is called through
			// reflection.
			Component level = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(engine, null);
			// An empty TextAsset as bytesGrid, so loading runs with no grid bytes.
			type.GetField("bytesGrid").SetValue(level, new TextAsset(new byte[0]));

			levelData.InitUnitEnemyData();
			levelData.LoadLevel();

			// Route 0 plus at least one ground route.
			Assert.True(levelData.CountPathLevel > 1, "level " + n);
			for (int r = 0; r < levelData.CountPathLevel; r++)
			{
				for (int lane = 0; lane < 4; lane++)
					Assert.True(levelData.PathMap[r, lane].PointsPath.Length > 1, "level " + n + " route " + r);
				LevelData.THE_WAVES waves = levelData.arrayWaves[r];
				Assert.Equal(waves.UnitType.Length, waves.UnitCount.Length);
				// Each wave ends with a -1 in UnitType, so the count of -1 entries equals the
				// number of waves on the route.
				Assert.Equal(waves.WAVES.Length, waves.UnitType.Count(t => t == -1));
				Assert.Equal(-1, waves.UnitInterval[waves.UnitInterval.Length - 1]);
				int active = 0;
				for (int w = 0; w < levelData.countWaves; w++) active += levelData.GetTheWavesPath(w, r);
				// Summing GetTheWavesPath over all waves gives the route's WAVES length, one entry
				// per wave active on it.
				Assert.Equal(waves.WAVES.Length, active);
			}
			// countWaves is one past the last valid wave index.
			Assert.Throws<IndexOutOfRangeException>(() => levelData.GetTheWavesPath(levelData.countWaves, 0));
		}
	}
}
