// Stand-in for the Unity 4 player loop (UnityEngine.dll): the host-facing side used by the start
// (Game/) and by the tests, never by the game's scripts. It keeps the scene's objects, builds
// scenes from registered builders, runs frames at 60 per game second, feeds input and delivers
// messages, coroutines and deferred destroys the way the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		enum Phase { Outside, Start, Fixed, Update, Late, End }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<MonoBehaviour> awakeQueue = new List<MonoBehaviour>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly List<KeyValuePair<float, Action>> posted = new List<KeyValuePair<float, Action>>();
		static Phase phase = Phase.Outside;
		static bool building;
		static string pendingScene;
		static long frameCount;
		static long fixedSteps;
		static float fixedAccumulator;

		/// <summary>Where the engine's log lines and the game's prints go.</summary>
		public static TextWriter Output = Console.Out;
		/// <summary>Exceptions thrown by scripts: logged and kept, as the engine logs and goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static bool QuitRequested { get; internal set; }
		public static string LoadedScene { get; private set; }
		public static string LastOpenedUrl { get; internal set; }
		/// <summary>Unscaled seconds since the run began (frames / 60).</summary>
		public static float RealTime { get { return frameCount / 60f; } }

		internal static InputState input = new InputState();
		static readonly Queue<InputState> inputQueue = new Queue<InputState>();

		/// <summary>Clears every object, scene, input and clock: a fresh run (tests call it).</summary>
		public static void Reset(string prefsPath, int seed = 1)
		{
			objects.Clear(); coroutines.Clear(); awakeQueue.Clear(); destroyQueue.Clear();
			scenes.Clear(); posted.Clear(); inputQueue.Clear(); Errors.Clear();
			changed = true;
			input = new InputState();
			phase = Phase.Outside; building = false; pendingScene = null;
			frameCount = 0; fixedSteps = 0; fixedAccumulator = 0f;
			QuitRequested = false; LoadedScene = null; LastOpenedUrl = null;
			Time.timeScale = 1f; Time.time = 0f; Time.inFixed = false;
			Random.InitState(seed);
			PlayerPrefs.Open(prefsPath);
			GooglePlayGames.PlayGamesPlatform.Reset();
		}

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		public static void LoadScene(string name)
		{
			Action build;
			if (!scenes.TryGetValue(name, out build)) { Log("Level '" + name + "' couldn't be loaded."); return; }
			foreach (GameObject go in objects.ToList())
				if (!go.destroyed && !go.isAsset && !go.transform.root.gameObject.dontDestroy && go.transform.parent == null)
					DestroyNow(go);
			Sweep();
			LoadedScene = name;
			Log("[scene] " + name);
			building = true;
			try { build(); }
			finally { building = false; }
			List<MonoBehaviour> queued = awakeQueue.ToList();
			awakeQueue.Clear();
			foreach (MonoBehaviour mb in queued)
				if (!mb.destroyed && mb.gameObject.activeInHierarchy) Awake(mb);
		}

		internal static void RequestLoad(string name)
		{
			if (phase == Phase.Outside && frameCount == 0) LoadScene(name);
			else pendingScene = name;
		}

		/// <summary>Schedules an action after some game seconds: the stand-ins' callbacks use it.</summary>
		internal static void Post(float seconds, Action action) { posted.Add(new KeyValuePair<float, Action>(Time.time + seconds, action)); }

		// ------------------------------------------------------------------ the frame loop

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count && !QuitRequested; i++) Frame();
		}

		public static void RunSeconds(float seconds) { RunFrames((int)Math.Round(seconds * 60f)); }

		/// <summary>
		/// Every frame lasts exactly timeScale/60 game seconds here, unlike Unity, whose frame time
		/// follows the wall clock; at timeScale 2 the step is 1/30, and Time.time gains that much
		/// on each frame.
		/// </summary>
		public static void Frame()
		{
			frameCount++;
			input = inputQueue.Count > 0 ? inputQueue.Dequeue() : input.Held();
			float dt = Time.timeScale / 60f;
			Time.time += dt;
			Time.frameDelta = dt;

			phase = Phase.Start;
			Behaviours();
			foreach (MonoBehaviour mb in loopLists[3])
				if (!mb.started && Live(mb)) { mb.started = true; Call(mb, "Start"); }

			phase = Phase.Fixed;
			fixedAccumulator += dt;
			// Fixed steps are driven by the scaled frame step rather than by Unity's wall-clock
			// catch-up, so with the default fixedDeltaTime of 1/60 their count per frame follows
			// timeScale alone. At timeScale 1 there is exactly one step, at 2 there are two, at
			// 0.5 there is one every second frame, and at 0 there are none. The 1E-06 slack keeps
			// float rounding from skipping a step.
			while (fixedAccumulator >= Time.fixedDeltaTime - 1E-06f)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				fixedSteps++;
				Time.inFixed = true;
				foreach (MonoBehaviour mb in loopLists[0])
					if (mb.started && Live(mb)) Call(mb, 0);
				Resume(c => c.wait is WaitForFixedUpdate && c.due <= fixedSteps);
				Time.inFixed = false;
			}

			phase = Phase.Update;
			foreach (MonoBehaviour mb in loopLists[1])
				if (mb.started && Live(mb)) Call(mb, 1);
			Resume(c => (c.wait == null && c.waitingFor == null && c.due <= frameCount)
				|| (c.wait is WaitForSeconds && Time.time >= c.dueTime)
				|| (c.waitingFor != null && c.waitingFor.done));
			foreach (KeyValuePair<float, Action> p in posted.Where(p => p.Key <= Time.time).ToList())
			{
				posted.Remove(p);
				Guard(p.Value);
			}

			phase = Phase.Late;
			foreach (MonoBehaviour mb in loopLists[2])
				if (mb.started && Live(mb)) Call(mb, 2);

			phase = Phase.End;
			Resume(c => c.wait is WaitForEndOfFrame && c.due <= frameCount);
			foreach (KeyValuePair<Object, float> d in destroyQueue.Where(d => d.Value <= Time.time).ToList())
			{
				destroyQueue.Remove(d);
				DestroyNow(d.Key);
			}
			Sweep();
			phase = Phase.Outside;
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				LoadScene(name);
			}
		}

		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.awoken && mb.gameObject.activeInHierarchy; }

		static readonly string[] loopMethods = { "FixedUpdate", "Update", "LateUpdate" };
		static readonly List<MonoBehaviour>[] loopLists = { new List<MonoBehaviour>(), new List<MonoBehaviour>(), new List<MonoBehaviour>(), new List<MonoBehaviour>() };
		static bool changed = true;

		/// <summary>
		/// The scene's behaviours having FixedUpdate, Update or LateUpdate (lists 0 to 2), and all of
		/// them (list 3), in object and component order; rebuilt when the scene changed.
		/// </summary>
		static void Behaviours()
		{
			if (!changed) return;
			changed = false;
			foreach (List<MonoBehaviour> list in loopLists) list.Clear();
			foreach (GameObject go in objects)
				if (!go.destroyed && !go.isAsset)
					foreach (Component c in go.components)
						if (c is MonoBehaviour mb)
						{
							Bind(mb);
							for (int i = 0; i < loopMethods.Length; i++)
								if (mb.loop[i] != null) loopLists[i].Add(mb);
							loopLists[3].Add(mb);
						}
		}

		static void Bind(MonoBehaviour mb)
		{
			if (mb.loop != null) return;
			mb.loop = new Action[loopMethods.Length];
			for (int i = 0; i < loopMethods.Length; i++)
			{
				MethodInfo m = FindMethod(mb.GetType(), loopMethods[i], 0);
				if (m != null && m.ReturnType == typeof(void) && m.GetParameters().Length == 0)
					mb.loop[i] = (Action)Delegate.CreateDelegate(typeof(Action), mb, m);
				else if (m != null)
					mb.loop[i] = () => Call(mb, m.Name);
			}
		}

		/// <summary>Calls the behaviour's FixedUpdate (0), Update (1) or LateUpdate (2).</summary>
		static void Call(MonoBehaviour mb, int which)
		{
			try { mb.loop[which](); }
			catch (Exception e) { Error(e); }
		}

		internal static IEnumerable<GameObject> SceneObjects()
		{
			for (int i = 0; i < objects.Count; i++)
				if (!objects[i].destroyed && !objects[i].isAsset) yield return objects[i];
		}

		static void Sweep() { objects.RemoveAll(go => go.destroyed); coroutines.RemoveAll(c => c.done); }

		// ------------------------------------------------------------------ objects

		internal static void Register(GameObject go)
		{
			objects.Add(go);
			changed = true;
		}

		/// <summary>Marks an object as an asset (a prefab): never in the scene, only cloned.</summary>
		public static GameObject MakeAsset(GameObject go)
		{
			go.asset = true;
			go.RefreshAsset();
			changed = true;
			return go;
		}

		internal static void Added(Component c)
		{
			changed = true;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || c.gameObject.isAsset) return;
			if (building) awakeQueue.Add(mb);
			else if (c.gameObject.activeInHierarchy) Awake(mb);
		}

		internal static void ActiveChanged(GameObject go)
		{
			if (go.isAsset) return;
			if (go.activeInHierarchy && !building)
			{
				foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>())
					if (!mb.awoken) Awake(mb);
			}
			else if (!go.activeInHierarchy)
			{
				foreach (Coroutine c in coroutines)
					if (!c.owner.gameObject.activeInHierarchy) c.done = true;
			}
		}

		internal static void ParentChanged(GameObject go)
		{
			changed = true;
			ActiveChanged(go);
		}

		/// <summary>
		/// Only Awake is sent here. OnEnable and OnDisable are never called, unlike Unity, which
		/// sends OnEnable after Awake and on each later enable or activation, and sends OnDisable
		/// on each disable or deactivation.
		/// </summary>
		static void Awake(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Call(mb, "Awake");
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (ReferenceEquals(obj, null)) return;
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			changed = true;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToList())
					if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
				if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
				foreach (Coroutine c in coroutines) if (c.owner.gameObject == go || c.owner.destroyed) c.done = true;
				return;
			}
			Component comp = obj as Component;
			if (comp != null)
			{
				if (comp is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
				comp.destroyed = true;
				comp.gameObject.components.Remove(comp);
				foreach (Coroutine c in coroutines) if (c.owner == comp) c.done = true;
				return;
			}
			obj.destroyed = true;
		}

		internal static Object Instantiate(Object original, Vector3? position)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject clone = CloneTree(source, null, map);
			foreach (KeyValuePair<object, object> pair in map)
				if (pair.Value is Component c && !(c is Transform)) CopyFields((Component)pair.Key, c, map);
			clone.name = source.name + "(Clone)";
			if (position.HasValue) clone.transform.position = position.Value;
			foreach (MonoBehaviour mb in map.Values.OfType<MonoBehaviour>().ToList())
			{
				if (building) awakeQueue.Add(mb);
				else if (mb.gameObject.activeInHierarchy) Awake(mb);
			}
			object result;
			map.TryGetValue(original, out result);
			return (Object)result;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag; go.active = source.active; go.isStatic = source.isStatic;
			map[source] = go;
			map[source.transform] = go.transform;
			Transform t = go.transform;
			if (parent != null) { t.parentTransform = parent; parent.children.Add(t); }
			t.localPosition = source.transform.localPosition;
			t.localEulerAngles = source.transform.localEulerAngles;
			t.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				go.AddInternal(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, t, map);
			return go;
		}

		/// <summary>
		/// Copies a component's fields to its clone as serialization would: values, arrays and lists
		/// are copied, and references to objects inside the original point to the matching clones.
		/// Other reference types keep what the clone's own initializers made.
		/// </summary>
		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			// Unlike Unity, which clones only serialized fields (public ones or those marked
			// SerializeField), this copies every non-readonly instance field, private ones
			// included. A private field changed at run time on the original therefore carries over
			// to the clone.
			for (Type type = from.GetType(); type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour); type = type.BaseType)
			{
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly) continue;
					object v = f.GetValue(from);
					if (v == null || v is string || f.FieldType.IsValueType) f.SetValue(to, v);
					else if (v is Object) f.SetValue(to, Remap(v, map));
					else if (v is Array a)
					{
						Array copy = (Array)a.Clone();
						if (!a.GetType().GetElementType().IsValueType)
							for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
						f.SetValue(to, copy);
					}
					else if (v is IList list && f.FieldType.IsGenericType)
					{
						IList copy = (IList)Activator.CreateInstance(f.FieldType);
						foreach (object item in list) copy.Add(Remap(item, map));
						f.SetValue(to, copy);
					}
				}
			}
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
		}

		static object Remap(object v, Dictionary<object, object> map)
		{
			object r;
			return v != null && map.TryGetValue(v, out r) ? r : v;
		}

		// ------------------------------------------------------------------ messages and coroutines

		internal static MethodInfo FindMethod(Type type, string name, int maxParams)
		{
			var key = (type, name, maxParams);
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= maxParams);
				if (m != null) break;
			}
			methods[key] = m;
			return m;
		}

		static void Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, 0);
			if (m == null) return;
			try
			{
				object r = m.Invoke(mb, null);
				if (r is IEnumerator e) StartCoroutine(mb, e);
			}
			catch (TargetInvocationException e) { Error(e.InnerException ?? e); }
		}

		static void Guard(Action action)
		{
			try { action(); }
			catch (TargetInvocationException e) { Error(e.InnerException ?? e); }
			catch (Exception e) { Error(e); }
		}

		internal static void Error(Exception e)
		{
			Errors.Add(e);
			Log(e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
		}

		internal static void Log(string line) { Output.WriteLine(line); }

		internal static void SendMessage(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = false;
			if (go.activeInHierarchy)
			{
				foreach (Component c in go.components.ToList())
				{
					if (!(c is MonoBehaviour) || c.destroyed) continue;
					MethodInfo best = null;
					for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour) && best == null; t = t.BaseType)
					{
						foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							if (m.Name != name) continue;
							ParameterInfo[] ps = m.GetParameters();
							if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) { best = m; break; }
							if (ps.Length == 0 && best == null) best = m;
						}
					}
					if (best == null) continue;
					received = true;
					object[] args = best.GetParameters().Length == 1 ? new object[] { value } : null;
					Guard(() =>
					{
						object r = best.Invoke(c, args);
						if (r is IEnumerator e) StartCoroutine((MonoBehaviour)c, e);
					});
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Log("SendMessage " + name + " has no receiver!");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			co.waitingFor = null;
			co.wait = null;
			bool more = false;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Error(e); }
			if (!more) { co.done = true; return; }
			object cur = co.routine.Current;
			if (cur is WaitForSeconds ws) { co.wait = ws; co.dueTime = Time.time + ws.seconds; }
			else if (cur is WaitForEndOfFrame) { co.wait = cur; co.due = phase == Phase.Outside || phase == Phase.End ? frameCount + 1 : frameCount; }
			else if (cur is WaitForFixedUpdate) { co.wait = cur; co.due = fixedSteps + 1; }
			else if (cur is Coroutine inner) co.waitingFor = inner;
			else if (cur is IEnumerator nested) co.waitingFor = StartCoroutine(co.owner, nested);
			else co.due = frameCount + 1;
		}

		static void Resume(Func<Coroutine, bool> ready)
		{
			int count = coroutines.Count;
			for (int i = 0; i < count; i++)
			{
				Coroutine co = coroutines[i];
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
				if (ready(co)) Step(co);
			}
		}

		// ------------------------------------------------------------------ what the start and tests drive

		/// <summary>Presses the button on the active object of that name, as a tap on it would.</summary>
		public static bool Click(string name)
		{
			GameObject go = GameObject.Find(name);
			tk2dButton button = go == null ? null : go.GetComponent<tk2dButton>();
			if (button == null || !button.enabled) return false;
			button.Fire();
			return true;
		}

		/// <summary>Queues a short press at screen pixel (x, y): down on one frame, up on the next.</summary>
		public static void Tap(float x, float y)
		{
			Vector3 p = new Vector3(x, y, 0);
			inputQueue.Enqueue(new InputState { mouse = p, held = true, down = true });
			inputQueue.Enqueue(new InputState { mouse = p, up = true });
			RunFrames(2);
		}

		/// <summary>Presses at (x, y), moves dx pixels over 10 frames and releases.</summary>
		public static void Drag(float x, float y, float dx)
		{
			const int steps = 10;
			inputQueue.Enqueue(new InputState { mouse = new Vector3(x, y, 0), held = true, down = true });
			for (int i = 1; i <= steps; i++)
				inputQueue.Enqueue(new InputState { mouse = new Vector3(x + dx * i / steps, y, 0), held = true, delta = new Vector2(dx / steps, 0) });
			inputQueue.Enqueue(new InputState { mouse = new Vector3(x + dx, y, 0), up = true });
			RunFrames(steps + 2);
		}

		/// <summary>One frame on which that key goes up.</summary>
		public static void Key(KeyCode key)
		{
			inputQueue.Enqueue(new InputState { keyUp = key });
			RunFrames(1);
		}

		/// <summary>Puts that many fingers down at once at the screen centre, then lifts them.</summary>
		public static void Touches(int count)
		{
			Touch[] touches = new Touch[count];
			for (int i = 0; i < count; i++)
				touches[i] = new Touch { fingerId = i, phase = TouchPhase.Began, position = new Vector2(Screen.width / 2, Screen.height / 2) };
			inputQueue.Enqueue(new InputState { touches = touches });
			RunFrames(2);
		}

		/// <summary>Every component of that type on an active scene object.</summary>
		public static List<T> Find<T>() where T : class
		{
			List<T> list = new List<T>();
			foreach (GameObject go in SceneObjects())
				if (go.activeInHierarchy) list.AddRange(go.GetComponents<T>());
			return list;
		}

		/// <summary>Every active text label, in scene order.</summary>
		public static List<tk2dTextMesh> Labels()
		{
			List<tk2dTextMesh> list = new List<tk2dTextMesh>();
			foreach (GameObject go in SceneObjects())
				if (go.activeInHierarchy) list.AddRange(go.GetComponents<tk2dTextMesh>());
			return list;
		}
	}

	internal class InputState
	{
		public Vector3 mouse;
		public bool held, down, up;
		public Vector2 delta;
		public KeyCode keyUp = KeyCode.None;
		public Touch[] touches = new Touch[0];

		public InputState Held() { return new InputState { mouse = mouse, held = held }; }
	}
}
