// Shared set-up: every test plays the game through the start with its own PlayerPrefs file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected readonly string prefs = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".json");
	protected readonly StringWriter log = new StringWriter();

	/// <summary>Starts the game (again: a restart keeps the PlayerPrefs file).</summary>
	protected void Start()
	{
		Host.Output = log;
		Program.Start(prefs);
	}

	protected void Run(params string[] commands)
	{
		foreach (string c in commands) Program.Execute(c);
	}

	protected static DataManager Data { get { return GameObject.FindGameObjectWithTag("DataManager").GetComponent<DataManager>(); } }

	protected static tk2dTextMesh Label(string name) { return Host.Labels().FirstOrDefault(l => l.name == name); }

	protected static T Find<T>(string name) where T : class { return GameObject.Find(name)?.GetComponent<T>(); }

	/// <summary>A first start through to the main menu in that language (0 EN, 1 RU, 2 DE, 3 FR).</summary>
	protected void StartToMenu(int language = 0)
	{
		Start();
		Run("click Button_LanguageSelect_" + Scenes.Languages[language], "click Button_Continue", "wait 6");
		Assert.Equal("MenuScene", Host.LoadedScene);
	}

	protected static gameEngine Engine { get { return GameObject.FindGameObjectWithTag("Engine").GetComponent<gameEngine>(); } }

	/// <summary>Through the menu and the level map to the game scene of that level.</summary>
	protected void PlayLevel(int level, int language = 0)
	{
		StartToMenu(language);
		Data.currentlevel = level;
		Data.levelState[level - 1] = 1;
		Run("click Button_StartGame", "wait 3", "click Button_PlayGame", "wait 2");
		Assert.Equal("Level" + level, Host.LoadedScene);
	}

	/// <summary>
	/// A tap on the field (screen pixels map to game units times two) whose distance to the
	/// nearest ground route lies between min and max game units, away from other towers.
	/// </summary>
	protected static string TapNearRoute(float min, float max)
	{
		LevelData levelData = Engine.GetComponent<LevelData>();
		for (int y = 100; y < 680; y += 10)
			for (int x = 40; x < 980; x += 10)
			{
				Vector2 p = new Vector2(x * 2, y * 2);
				float d = float.MaxValue;
				for (int r = 1; r < levelData.CountPathLevel; r++)
					for (int lane = 0; lane < 4; lane++)
						foreach (Vector2 q in levelData.PathMap[r, lane].PointsPath) d = Math.Min(d, Vector2.Distance(p, q));
				if (d >= min && d <= max && Host.Find<Tower>().All(t => Vector2.Distance(t.centerFloat, p) > 200f))
					return "tap " + x + " " + y;
			}
		return null;
	}

	public void Dispose()
	{
		Assert.Empty(Host.Errors);
		File.Delete(prefs);
		File.Delete(prefs + ".cloud");
	}
}
