// The scenes of the game, built in code in place of Unity's scene files: only the objects, tags,
// components and inspector values that the scripts look up, named as the scripts name them, and
// a button object for each ButtonClick_* handler.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Position i means the same language everywhere: languagePrefabs[i], the text file
	/// lang/&lt;code&gt;.txt read by Texts(i), and DataManager.languageDataIndex as used by the
	/// engine.
	/// </summary>
	public static readonly string[] Languages = { "EN", "RU", "DE", "FR" };

	/// <summary>
	/// These prefabs are built once in Register and handed to every scene script that needs them.
	/// </summary>
	static GameObject dataManagerPrefab;
	static GameObject fadePrefab;
	static GameObject[] languagePrefabs;

	/// <summary>Builds the prefabs and registers every scene with the host.</summary>
	public static void Register()
	{
		dataManagerPrefab = Asset("DataManager");
		// gameEngine.Start first looks for an existing object with this tag and instantiates this
		// prefab only when none is found.
		dataManagerPrefab.tag = "DataManager";
		dataManagerPrefab.AddComponent<DataManager>().CURRENT_COUNT_LEVELS_IN_GAME = COUNT_LEVELS;

		fadePrefab = Asset("FadeCameraLoadScene");
		fadePrefab.AddComponent<FadeCameraLoadScene>();
		// The fade prefab gets a child named "Plane" carrying a Renderer.
		Obj("Plane", fadePrefab.transform).AddComponent<Renderer>();

		// Each language prefab carries four language components, each filled from the same text
		// file by field name.
		languagePrefabs = new GameObject[Languages.Length];
		for (int i = 0; i < Languages.Length; i++)
		{
			GameObject language = Asset("LanguageData_" + Languages[i]);
			Fill(language.AddComponent<MenuSceneLanguage>(), i);
			Fill(language.AddComponent<LevelSceneLanguage>(), i);
			Fill(language.AddComponent<GameSceneLanguage>(), i);
			Fill(language.AddComponent<LoadSceneLanguage>(), i);
			languagePrefabs[i] = language;
		}

		// RegisterLevels runs last and builds the tower, unit and effect prefabs that the Level
		// scenes pick up when they are loaded.
		Host.RegisterScene("LanguageScene", LanguageScene);
		Host.RegisterScene("SplashScene", SplashScene);
		Host.RegisterScene("MenuScene", MenuScene);
		RegisterMaps();
		RegisterLevels();
	}

	// ------------------------------------------------------------------ scenes

	static void LanguageScene()
	{
		// The splash and language screens use a main camera without AudioSources.
		MainCamera(0);
		LanguageScene scene = Obj("LanguageScene").AddComponent<LanguageScene>();
		scene.FadeCameraPrefab = fadePrefab;
		scene.DataManagerPrefab = dataManagerPrefab;
		// Fill runs once per language in order, so a field named in several files keeps the text
		// of the last one (FR). A field named in only one file keeps that file's text.
		for (int i = 0; i < Languages.Length; i++) Fill(scene, i);
		// Labels has to run before the next lines, because it creates labelEN, buttonLabel and the
		// other text-mesh fields they write to.
		Labels(scene, scene.transform);
		scene.labelEN.text = "English";
		scene.labelRU.text = "Русский";
		scene.labelDE.text = "Deutsch";
		scene.labelFR.text = "Français";
		scene.buttonLabel.text = "Continue";
		// The Continue label starts at half alpha.
		scene.buttonLabel.color = new Color(1f, 1f, 1f, 0.5f);
		Buttons(scene, scene.transform);
		// Buttons has just created "Button_Continue" from the ButtonClick_Continue handler, so
		// Find can locate it.
		scene.continueButton = GameObject.Find("Button_Continue").GetComponent<tk2dButton>();
	}

	static void SplashScene()
	{
		MainCamera(0);
		SplashScene scene = Obj("SplashScene").AddComponent<SplashScene>();
		scene.FadeCameraPrefab = fadePrefab;
		scene.DataManagerPrefab = dataManagerPrefab;
		scene.bg = Sprite("BG", null);
	}

	static void MenuScene()
	{
		MenuCamera();
		MenuScene scene = Obj("MenuScene").AddComponent<MenuScene>();
		scene.FadeCameraPrefab = fadePrefab;
		scene.DataManagerPrefab = dataManagerPrefab;
		scene.LanguageDataPrefab = languagePrefabs;
		scene.bg = Sprite("BG", null);
		scene.spriteButtonDZ3 = Sprite("Button_DZ3_Sprite", scene.transform);
		Sprite("Ring", scene.transform);
		Obj("PlateRing", scene.transform);
		GameObject about = Obj("About", null, 0, 0, 1f);
		about.tag = "About";

		// The three panels wait below the menu, which slides down while one slides up.
		Transform options = Obj("OptionsMenu", null, 0, -18f).transform;
		// The OptionsMenu, OptionsGFX and OptionsCloud panels all start 18 units below the origin.
		Transform gfx = Obj("OptionsGFX", null, 0, -18f).transform;
		Transform cloud = Obj("OptionsCloud", null, 0, -18f).transform;
		// The keys are label field names and ButtonClick_* method names. Labels looks a key up by
		// field name and Buttons by method name, and Place falls back to the scene object for any
		// name that is missing.
		Dictionary<string, Transform> panels = new Dictionary<string, Transform>();
		foreach (string name in new[] { "labelBack", "labelMusic", "labelSound", "labelQuality", "labelEffectSlowMode", "labelGPS", "labelLang", "labelOptionsGFX",
			"ButtonClick_Back", "ButtonClick_Music", "ButtonClick_Sound", "ButtonClick_Quality", "ButtonClick_Effects", "ButtonClick_GPS", "ButtonClick_Lang", "ButtonClick_Options_GFX" })
			panels[name] = options;
		foreach (string name in new[] { "label_GFX_Smoke", "label_GFX_LeavesParticle", "label_GFX_ExplosionSprites", "label_GFX_ExplosionParticle", "labelBackGFX",
			"ButtonClick_Smoke", "ButtonClick_LeavesParticle", "ButtonClick_ExplosionSprites", "ButtonClick_ExplosionParticle", "ButtonClick_GFX_Back" })
			panels[name] = gfx;
		foreach (string name in new[] { "labelCloudLoad", "labelCloudSave", "labelBackCloud", "ButtonClick_CloudLoad", "ButtonClick_CloudSave", "ButtonClick_Cloud_Back" })
			panels[name] = cloud;
		foreach (string name in new[] { "labelBuyGame", "labelProgramming", "labelProgrammingAutor", "labelArt", "labelArtAutor", "labelSoundFx", "labelMusicFx", "labelIssues" })
			panels[name] = about.transform;

		Labels(scene, scene.transform, panels);
		Buttons(scene, scene.transform, panels);
		// This runs after Buttons, which is what created "Button_Buy".
		GameObject.Find("Button_Buy").name = "Buy_Button";
		scene.ButtonCloud = GameObject.Find("Button_Cloud");
		// The cloud label is moved under the cloud button, so it moves with that button.
		scene.labelCloud.transform.parent = scene.ButtonCloud.transform;
	}

	// ------------------------------------------------------------------ building blocks

	static GameObject Asset(string name) { return Host.MakeAsset(new GameObject(name)); }

	/// <summary>
	/// With a null parent the object is at the root, and its local position is its world position.
	/// </summary>
	static GameObject Obj(string name, Transform parent = null, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static tk2dSprite Sprite(string name, Transform parent) { return Obj(name, parent).AddComponent<tk2dSprite>(); }

	static tk2dTextMesh Label(string name, Transform parent, string text = "")
	{
		tk2dTextMesh label = Obj(name, parent).AddComponent<tk2dTextMesh>();
		label.text = text;
		return label;
	}

	/// <summary>The camera tagged MainCamera, with that many audio sources.</summary>
	static Camera MainCamera(int audioSources)
	{
		// Every main camera is placed 10 units toward the viewer (z -10) and tagged MainCamera, so
		// Camera.main finds it.
		GameObject go = Obj("Main Camera", null, 0, 0, -10f);
		go.tag = "MainCamera";
		Camera camera = go.AddComponent<Camera>();
		for (int i = 0; i < audioSources; i++) go.AddComponent<AudioSource>();
		return camera;
	}

	/// <summary>The main camera with the menu music looping on its second audio source.</summary>
	static void MenuCamera()
	{
		// Index 1 is the second AudioSource added by MainCamera(2); GetComponents returns them in
		// the order they were added. The "as" cast yields null if the loaded asset is not an
		// AudioClip.
		AudioSource music = MainCamera(2).GetComponents<AudioSource>()[1];
		music.loop = true;
		music.clip = Resources.Load("Music/menu") as AudioClip;
	}

	/// <summary>A label object for every text mesh field the script leaves empty, named after the field.</summary>
	static void Labels(MonoBehaviour script, Transform parent, Dictionary<string, Transform> places = null)
	{
		// Only exact tk2dTextMesh fields that are still null get a label. A field the scene
		// already set is left alone, and array fields are skipped.
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (f.FieldType == typeof(tk2dTextMesh) && f.GetValue(script) == null)
				f.SetValue(script, Label(f.Name, Place(places, f.Name, parent)));
	}

	/// <summary>A button object "Button_X" for every ButtonClick_X handler, aimed at the script.</summary>
	static void Buttons(MonoBehaviour script, Transform parent, Dictionary<string, Transform> places = null)
	{
		// DeclaredOnly skips handlers inherited from base classes, while NonPublic includes
		// private ones. For example, ButtonClick_Back yields "Button_Back", aimed at the script's
		// object with the message "ButtonClick_Back".
		foreach (MethodInfo m in script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			if (m.Name.StartsWith("ButtonClick_"))
				Button("Button_" + m.Name.Substring("ButtonClick_".Length), script.gameObject, m.Name, Place(places, m.Name, parent));
	}

	/// <summary>
	/// Returns the mapped transform for the name, or the given parent when there is no map or the
	/// name is not in it.
	/// </summary>
	static Transform Place(Dictionary<string, Transform> places, string name, Transform parent)
	{
		Transform place;
		return places != null && places.TryGetValue(name, out place) ? place : parent;
	}

	/// <summary>
	/// The BoxCollider keeps its default size.
	/// </summary>
	static tk2dButton Button(string name, GameObject target, string message, Transform parent)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<BoxCollider>();
		tk2dButton button = go.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		return button;
	}

	// ------------------------------------------------------------------ texts

	static readonly Dictionary<int, Dictionary<string, string>> texts = new Dictionary<int, Dictionary<string, string>>();

	/// <summary>The texts of one language, from its data file beside the program (field=text).</summary>
	public static Dictionary<string, string> Texts(int language)
	{
		// Each language's file is read at most once; later calls return the cached map.
		Dictionary<string, string> map;
		if (texts.TryGetValue(language, out map)) return map;
		map = new Dictionary<string, string>();
		// ReadAllLines throws if the file is missing beside the program.
		foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "lang", Languages[language] + ".txt")))
		{
			// The split is at the first '=', so the text may itself contain '='. A line like
			// "csLABEL_PLAY=Play" stores "Play" under csLABEL_PLAY. Lines with no '=' or starting
			// with '=' are skipped, and a repeated key keeps its later text.
			int eq = line.IndexOf('=');
			if (eq > 0) map[line.Substring(0, eq)] = line.Substring(eq + 1);
		}
		texts[language] = map;
		return map;
	}

	/// <summary>Sets every string field of the component that the language's file names.</summary>
	static void Fill(MonoBehaviour component, int language)
	{
		// Only string fields whose names appear in the file are set; every other field keeps its
		// value.
		Dictionary<string, string> map = Texts(language);
		foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			string text;
			if (f.FieldType == typeof(string) && map.TryGetValue(f.Name, out text)) f.SetValue(component, text);
		}
	}
}
