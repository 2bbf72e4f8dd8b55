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
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return true;
		switch (w[0])
		{
			case "click":
				if (w.Length < 2 || !Host.Click(w[1])) Host.Output.WriteLine("no active button " + (w.Length < 2 ? "" : w[1]));
				Host.RunFrames(1);
				break;
			case "key":
				if (w.Length > 1 && w[1] == "escape") Host.Key(KeyCode.Escape);
				else Host.Output.WriteLine("keys: escape");
				break;
			case "tap":
				Host.Tap(Number(w, 1), Number(w, 2));
				break;
			case "drag":
				Host.Drag(Number(w, 1), Number(w, 2), Number(w, 3));
				break;
			case "touches":
				Host.Touches((int)Number(w, 1));
				break;
			case "wait":
				Host.RunSeconds(Number(w, 1));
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

	static float Number(string[] w, int i)
	{
		float v;
		return w.Length > i && float.TryParse(w[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0f;
	}
}
