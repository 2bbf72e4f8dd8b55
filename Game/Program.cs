// The start: plays Unity's part. It loads the first scene, then reads typed commands, one a line,
// and runs the frame loop for them (see README).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string prefs = "playerprefs.json";
		for (int i = 0; i + 1 < args.Length; i++)
			if (args[i] == "--prefs") prefs = args[i + 1];
		Start(prefs);
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
			if (!Execute(line)) break;
		return 0;
	}

	/// <summary>A fresh run: the PlayerPrefs file, the scenes, and the first scene on screen.</summary>
	public static void Start(string prefsPath)
	{
		Host.Reset(prefsPath);
		Scenes.Register();
		Host.LoadScene("LanguageScene");
		Host.RunFrames(1);
	}

	/// <summary>Runs one typed command; false on quit.</summary>
	public static bool Execute(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		switch (words[0])
		{
			case "click":
				if (words.Length < 2 || !Host.Click(words[1])) Host.Output.WriteLine("no active button " + (words.Length < 2 ? "" : words[1]));
				Host.RunFrames(1);
				break;
			case "key":
				if (words.Length > 1 && words[1] == "escape") Host.Key(KeyCode.Escape);
				else Host.Output.WriteLine("keys: escape");
				break;
			case "tap":
				Host.Tap(Number(words, 1), Number(words, 2));
				break;
			case "drag":
				Host.Drag(Number(words, 1), Number(words, 2), Number(words, 3));
				break;
			case "touches":
				Host.Touches((int)Number(words, 1));
				break;
			case "wait":
				Host.RunSeconds(Number(words, 1));
				break;
			case "show":
				foreach (tk2dTextMesh label in Host.Labels())
					Host.Output.WriteLine(label.name + ": " + label.text + (label.color == Color.white ? "" : "  " + label.color));
				break;
			case "quit":
				PlayerPrefs.Save();
				return false;
			default:
				Host.Output.WriteLine("commands: click NAME, key escape, tap X Y, drag X Y DX, touches N, wait SECONDS, show, quit");
				break;
		}
		return !Host.QuitRequested;
	}

	static float Number(string[] words, int i)
	{
		float v;
		return words.Length > i && float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0f;
	}
}
