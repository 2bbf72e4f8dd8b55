// Stand-in for Unity 4's static services (UnityEngine.dll): Time, Screen, Application, Input,
// PlayerPrefs, Debug, Resources, QualitySettings and the attributes and enums the scripts name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>60 frames per game second; deltaTime is scaled, and is the fixed step inside FixedUpdate.</summary>
	public static class Time
	{
		internal static float frameDelta = 1f / 60f;
		internal static bool inFixed;

		public static float timeScale = 1f;
		public static float fixedDeltaTime = 1f / 60f;
		public static float time { get; internal set; }
		public static float deltaTime { get { return inFixed ? fixedDeltaTime : frameDelta; } }
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static bool autorotateToLandscapeLeft { get; set; }
		public static bool autorotateToLandscapeRight { get; set; }
		public static bool autorotateToPortrait { get; set; }
		public static bool autorotateToPortraitUpsideDown { get; set; }
		public static ScreenOrientation orientation { get; set; }
		public static int sleepTimeout { get; set; }
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static string loadedLevelName { get { return Host.LoadedScene; } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.RequestLoad(name); }

		public static void OpenURL(string url)
		{
			Host.LastOpenedUrl = url;
			Host.Log("[open] " + url);
		}

		public static void Quit()
		{
			PlayerPrefs.Save();
			Host.QuitRequested = true;
			Host.Log("[quit]");
		}
	}

	public static class QualitySettings
	{
		static int level;
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Log("[log] " + message); }
		public static void Break() { Host.Log("[break]"); }
	}

	public enum KeyCode { None, Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public TouchPhase phase;
	}

	/// <summary>Reads what the host set for this frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition { get { return Host.input.mouse; } }
		public static int touchCount { get { return Host.input.touches.Length; } }

		public static bool GetKeyUp(KeyCode key) { return Host.input.keyUp == key; }
		/// <summary>
		/// Only button 0 is ever reported as pressed here, while Unity also reports the right and
		/// middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && Host.input.held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.input.down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Host.input.up; }
		public static Touch GetTouch(int index) { return Host.input.touches[index]; }

		// The pointer's movement this frame times the default axis sensitivity of 0.1.
		public static float GetAxis(string axisName)
		{
			// Any other axis name gives 0 in this stub, unlike Unity, which throws for an axis
			// that is not set up.
			if (axisName == "Mouse X") return Host.input.delta.x * 0.1f;
			if (axisName == "Mouse Y") return Host.input.delta.y * 0.1f;
			return 0f;
		}
	}

	/// <summary>A key/value file; Save writes it.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string[]> values = new Dictionary<string, string[]>();
		static string path;

		internal static void Open(string file)
		{
			path = file;
			values = new Dictionary<string, string[]>();
			if (file != null && File.Exists(file))
				values = JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(file));
		}

		internal static string FilePath { get { return path; } }

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }

		public static void SetInt(string key, int value) { values[key] = new[] { "i", value.ToString(CultureInfo.InvariantCulture) }; }
		public static void SetFloat(string key, float value) { values[key] = new[] { "f", value.ToString("R", CultureInfo.InvariantCulture) }; }
		public static void SetString(string key, string value) { values[key] = new[] { "s", value }; }

		public static int GetInt(string key, int defaultValue)
		{
			string[] v;
			return values.TryGetValue(key, out v) && v[0] == "i" ? int.Parse(v[1], CultureInfo.InvariantCulture) : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			string[] v;
			return values.TryGetValue(key, out v) && v[0] == "f" ? float.Parse(v[1], CultureInfo.InvariantCulture) : defaultValue;
		}

		public static string GetString(string key, string defaultValue)
		{
			string[] v;
			return values.TryGetValue(key, out v) && v[0] == "s" ? v[1] : defaultValue;
		}

		public static void Save()
		{
			if (path != null) File.WriteAllText(path, JsonSerializer.Serialize(values));
		}
	}

	/// <summary>
	/// Load here never gives null: any path yields a new 120-second AudioClip, whereas Unity
	/// returns null when nothing is found at the path.
	/// </summary>
	public static class Resources
	{
		/// <summary>Art and sound are not shipped: a blank clip named after the path.</summary>
		public static Object Load(string path) { return new AudioClip { name = path, length = 120f }; }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so adding a script marked with this attribute adds nothing else,
		/// unlike Unity, which adds the required component too.
		/// </summary>
		public RequireComponent(Type type) { }
	}
}
