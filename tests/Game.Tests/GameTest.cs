// Shared set-up: every test plays the game through the start with its own PlayerPrefs file.
using System;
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

	public void Dispose()
	{
		Assert.Empty(Host.Errors);
		File.Delete(prefs);
		File.Delete(prefs + ".cloud");
	}
}
