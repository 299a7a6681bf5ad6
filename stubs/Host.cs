// The host: not a Unity API. It does the Unity engine's part for the tests and the example: it
// holds the world, builds scenes in code, runs the frames (Awake, Start, FixedUpdate and physics,
// Update, coroutines, LateUpdate, OnGUI, then deferred Destroy and LoadLevel), takes the input and
// keeps what the scripts drew and what Application was asked to do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>One control drawn by OnGUI this frame, in GUI coordinates (y from the top).</summary>
	public sealed class DrawnControl
	{
		public string Kind, Text, Style;
		public int FontSize;
		public Rect Rect;
		public Texture Texture;
		internal Rect? Window;
		public override string ToString() { return Kind + " " + Rect + " " + (Text ?? Texture?.name); }
	}

	public static class Host
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static double now;
		internal static int frame;
		static double fixedTime;
		internal static bool quit;

		public static readonly List<DrawnControl> Drawn = new List<DrawnControl>();
		public static readonly List<string> LoadedLevels = new List<string>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static readonly List<string> Logs = new List<string>();
		public static readonly List<string> Errors = new List<string>();
		public static bool Quit { get { return quit; } }
		public static int QualityLevel = 5;
		public static bool ActivityIndicator;
		/// <summary>The file PlayerPrefs keeps its keys in; the PLAYERPREFS variable sets the default.</summary>
		public static string PrefsPath = Environment.GetEnvironmentVariable("PLAYERPREFS")
			?? Path.Combine(Path.GetTempPath(), "playerprefs.txt");

		/// <summary>An empty world at time 0, with no input, records or scene builders.</summary>
		public static void Reset()
		{
			foreach (var go in all.ToList()) Kill(go);
			all.Clear();
			doomed.Clear();
			Physics.Reset();
			builders.Clear();
			now = fixedTime = 0;
			frame = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Screen.SetResolution(1024, 768, false);
			Screen.lockCursor = false;
			Screen.sleepTimeout = 0;
			Array.Clear(Input.held);
			Array.Clear(Input.before);
			Input.keys.Clear();
			Input.keysBefore.Clear();
			Input.click = false;
			Input.mousePosition = Input.acceleration = Vector3.zero;
			Application.platform = RuntimePlatform.WindowsPlayer;
			Application.loadedLevelName = "";
			Application.pending = null;
			RenderSettings.skybox = null;
			GUI.skin = null;
			GUI.builtIn = new GUISkin { name = "default" };
			GUI.windows = new Rect[0];
			Drawn.Clear();
			LoadedLevels.Clear();
			OpenedUrls.Clear();
			Logs.Clear();
			Errors.Clear();
			quit = ActivityIndicator = false;
			QualityLevel = 5;
		}

		public static void Seed(int seed) { Random.rng = new System.Random(seed); }

		/// <summary>A new object in the scene, with the given components added in order (each one's
		/// Awake runs as it is added).</summary>
		public static GameObject Create(string name, params Type[] components)
		{
			var go = new GameObject(name);
			all.Add(go);
			foreach (var t in components) go.AddComponent(t);
			return go;
		}

		/// <summary>Marks an object as a prefab asset: out of the scene, neither updated, found nor hit.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.asset = true;
			return go;
		}

		internal static bool InScene(GameObject go) { return !go.transform.root.gameObject.asset && !go.destroyed; }
		internal static IEnumerable<GameObject> Live() { return all.Where(g => g.active && InScene(g)); }

		public static void Scene(string name, Action build) { builders[name] = build; }

		/// <summary>Loads a scene now, as at the end of a frame: the old scene goes, but the prefabs
		/// and what was kept with DontDestroyOnLoad.</summary>
		public static void Load(string name)
		{
			foreach (var go in all.Where(g => g.transform.parent == null && !g.kept && !g.asset).ToList()) Kill(go);
			Application.loadedLevelName = name;
			LoadedLevels.Add(name);
			Build(name);
		}

		internal static void Build(string name)
		{
			if (builders.TryGetValue(name, out var build)) build();
		}

		// ---- input ----
		public static Vector3 MousePosition { set { Input.mousePosition = value; } }
		public static Vector3 Acceleration { set { Input.acceleration = value; } }
		public static RuntimePlatform Platform { set { Application.platform = value; } }
		public static void Hold(int button, bool down) { Input.held[button] = down; }
		public static void Key(string name, bool down) { if (down) Input.keys.Add(name); else Input.keys.Remove(name); }

		/// <summary>Presses and releases the left button at a GUI point (y from the top) over one frame.</summary>
		public static void Click(Vector2 guiPoint)
		{
			Input.mousePosition = new Vector3(guiPoint.x, Screen.height - guiPoint.y, 0);
			Input.click = true;
			Frame();
		}

		/// <summary>Clicks the middle of the button drawn last frame with this text; false if none was.</summary>
		public static bool Click(string text)
		{
			var b = Drawn.LastOrDefault(c => c.Kind.EndsWith("Button") && c.Text == text);
			if (b == null) return false;
			Click(new Vector2(b.Rect.x + b.Rect.width / 2, b.Rect.y + b.Rect.height / 2));
			return true;
		}

		// ---- frames ----
		public static void Run(float seconds, float dt = 0.02f)
		{
			for (int i = (int)Math.Round(seconds / dt); i > 0; i--) Frame(dt);
		}

		public static void Frame(float dt = 0.02f)
		{
			frame++;
			float delta = dt * Time.timeScale;
			now += delta;
			Starts();
			while (fixedTime + 0.02f <= now + 1e-9)
			{
				fixedTime += 0.02f;
				Time.deltaTime = 0.02f;
				Call("FixedUpdate");
				Physics.Step(0.02f);
				Starts();
			}
			Time.deltaTime = delta;
			Call("Update");
			foreach (var mb in Scripts())
				foreach (var co in mb.routines.ToList())
					if (co.Ready && mb.go.active && !mb.destroyed) co.Step();
			foreach (var mb in Scripts()) mb.routines.RemoveAll(c => c.done);
			Call("LateUpdate");
			GUI.windows = Drawn.Where(c => c.Kind == "Window").Select(c => c.Rect).ToArray();
			Drawn.Clear();
			foreach (var mb in Scripts().Where(s => s.enabled && s.started))
			{
				GUI.Begin();
				Invoke(mb, "OnGUI");
			}
			foreach (var d in doomed.Where(d => d.at <= now + 1e-9).ToList())
			{
				doomed.Remove(d);
				Kill(d.obj);
			}
			if (Application.pending != null)
			{
				var level = Application.pending;
				Application.pending = null;
				Load(level);
			}
			Input.EndFrame();
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			return Live().ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList())
				.Where(s => !s.destroyed && s.go.active);
		}

		static void Starts()
		{
			foreach (var mb in Scripts().Where(s => s.enabled && !s.started))
			{
				mb.started = true;
				if (Invoke(mb, "Start") is IEnumerator routine) mb.StartCoroutine(routine);
			}
		}

		static void Call(string message)
		{
			foreach (var mb in Scripts().Where(s => s.enabled && s.started)) Invoke(mb, message);
		}

		static object Invoke(MonoBehaviour mb, string name)
		{
			var m = Method(mb.GetType(), name);
			return m == null ? null : Call(mb, m, m.GetParameters().Length == 0 ? null : new object[m.GetParameters().Length]);
		}

		/// <summary>The script's own method of that name, of any access, taking at most one value.</summary>
		internal static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var m)) return m;
			for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			return methods[(type, name)] = m;
		}

		/// <summary>Calls a script's method; an exception is logged, as Unity does, and the frame goes on.</summary>
		internal static object Call(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try { return m.Invoke(mb, args); }
			catch (TargetInvocationException e) { Error(mb, e.InnerException); }
			catch (ArgumentException e) { Error(mb, e); }
			return null;
		}

		internal static void Error(MonoBehaviour mb, Exception e)
		{
			Errors.Add(mb.GetType().Name + ": " + e.GetType().Name + ": " + e.Message);
		}

		// ---- object lifetime ----
		internal static void Added(Component c)
		{
			if (c is MonoBehaviour mb && c.go.active && InScene(c.go)) Awake(mb);
		}

		static void Awake(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			Invoke(mb, "Awake");
		}

		/// <summary>Wakes the scripts that became active below go and stops the routines of those that did not.</summary>
		internal static void ActiveChanged(GameObject go)
		{
			if (!InScene(go)) return;
			foreach (var c in go.components.ToList())
				if (c is MonoBehaviour mb)
				{
					if (go.active) Awake(mb);
					else Stop(mb);
				}
			foreach (var child in go.transform.children.ToList()) ActiveChanged(child.go);
		}

		static void Stop(MonoBehaviour mb)
		{
			foreach (var co in mb.routines) co.done = true;
			mb.routines.Clear();
		}

		internal static void Destroy(Object obj, float t)
		{
			if (!obj) return;
			var go = obj as GameObject ?? (obj as Component)?.go;
			if (go != null && !InScene(go)) Debug.LogError("Destroying assets is not permitted to avoid data loss.");
			else doomed.Add((obj, now + t));
		}

		static void Kill(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (var child in go.transform.children.ToList()) Kill(child.go);
				go.transform.parent?.children.Remove(go.transform);
				go.destroyed = true;
				foreach (var c in go.components.ToList()) Kill(c);
				all.Remove(go);
			}
			else if (obj is Component c)
			{
				if (c is Transform && !c.go.destroyed) return;
				if (c is MonoBehaviour mb) Stop(mb);
				if (!c.go.destroyed) c.go.components.Remove(c);
			}
			obj.destroyed = true;
		}

		/// <summary>Clones the whole object of the original, fields copied and references inside it
		/// pointed at the clone's own parts; returns the clone of what was given.</summary>
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			var source = original as GameObject ?? (original as Component)?.go;
			if (source == null) return original;
			var map = new Dictionary<Object, Object>();
			var root = Clone(source, map);
			foreach (var pair in map.ToList())
				if (pair.Key is Component from) Copy(from, (Component)pair.Value, map);
			var tr = root.transform;
			tr.lpos = position ?? source.transform.position;
			tr.lrot = rotation ?? source.transform.rotation;
			foreach (var go in map.Values.OfType<GameObject>()) all.Add(go);
			foreach (var go in map.Values.OfType<GameObject>().Where(g => g.active))
				foreach (var mb in go.components.OfType<MonoBehaviour>().ToList()) Awake(mb);
			return map[original];
		}

		static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (var c in source.components.Skip(1))
				map[c] = go.Add((Component)Activator.CreateInstance(c.GetType(), true));
			foreach (var child in source.transform.children)
			{
				Clone(child.go, map).transform.Attach(go.transform);
			}
			return go;
		}

		static readonly Type[] engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

		static void Copy(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Transform ft)
			{
				var tt = (Transform)to;
				tt.lpos = ft.lpos;
				tt.lrot = ft.lrot;
				tt.lscale = ft.lscale;
				return;
			}
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
			for (var t = from.GetType(); !engineBases.Contains(t); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly && f.FieldType.IsClass && f.FieldType != typeof(string)) continue;
					f.SetValue(to, Map(f.GetValue(from), map));
				}
		}

		static object Map(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out var c) ? c : o;
			if (value is Array a)
			{
				var copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Map(a.GetValue(i), map), i);
				return copy;
			}
			return value;
		}
	}
}
