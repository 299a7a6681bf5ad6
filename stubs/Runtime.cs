// Stand-in for Unity's runtime services (UnityEngine.Time, Screen, Input, Application, PlayerPrefs,
// QualitySettings, RenderSettings, Handheld, Debug), its coroutine types and the attributes the
// scripts carry. The Host class sets what the engine would set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum RuntimePlatform { WindowsPlayer, IPhonePlayer, Android }
	public static class SleepTimeout { public const int NeverSleep = -1; }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A running routine: resumed by the Host after Update once what it waits on is over.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		object wait;
		double until;
		int frame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; this.routine = routine; }

		internal bool Ready
		{
			get
			{
				if (done || frame >= Host.frame) return false;
				if (wait is WaitForSeconds) return Host.now >= until;
				if (wait is WWW www) return www.isDone;
				if (wait is Coroutine co) return co.done;
				return true;
			}
		}

		internal void Step()
		{
			bool more;
			try { more = routine.MoveNext(); }
			catch (Exception e) { Host.Error(owner, e); more = false; }
			if (!more) { done = true; return; }
			wait = routine.Current;
			frame = Host.frame;
			if (wait is WaitForSeconds w) until = Host.now + w.seconds;
		}
	}

	public static class Time
	{
		public static float time { get { return (float)Host.now; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1024;
		public static int height { get; internal set; } = 768;
		internal static bool fullScreen;
		public static bool lockCursor;
		public static int sleepTimeout;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class Input
	{
		internal static readonly bool[] held = new bool[3], before = new bool[3];
		internal static readonly HashSet<string> keys = new HashSet<string>(), keysBefore = new HashSet<string>();
		internal static bool click;

		public static Vector3 mousePosition { get; internal set; }
		public static Vector3 acceleration { get; internal set; }
		public static bool GetMouseButton(int button) { return held[button] || button == 0 && click; }
		public static bool GetMouseButtonDown(int button) { return GetMouseButton(button) && !before[button]; }
		public static bool GetKeyDown(string name) { return keys.Contains(name) && !keysBefore.Contains(name); }

		internal static void EndFrame()
		{
			for (int b = 0; b < 3; b++) before[b] = held[b];
			click = false;
			keysBefore.Clear();
			keysBefore.UnionWith(keys);
		}
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.WindowsPlayer;
		public static string loadedLevelName { get; internal set; } = "";
		internal static string pending;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { pending = name; }
		public static void LoadLevelAdditive(string name) { Host.Build(name); }
		public static void Quit() { Host.quit = true; }
		public static void OpenURL(string url) { Host.OpenedUrls.Add(url); }
	}

	/// <summary>Keys kept in a text file, one "key=value" a line, at Host.PrefsPath.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints;
		static string loadedFrom;

		static Dictionary<string, int> Ints
		{
			get
			{
				if (ints == null || loadedFrom != Host.PrefsPath)
				{
					loadedFrom = Host.PrefsPath;
					ints = File.Exists(loadedFrom)
						? File.ReadAllLines(loadedFrom).Select(l => l.Split('=')).Where(p => p.Length == 2)
							.ToDictionary(p => p[0], p => int.Parse(p[1]))
						: new Dictionary<string, int>();
				}
				return ints;
			}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Ints.TryGetValue(key, out var v) ? v : defaultValue; }

		public static void SetInt(string key, int value)
		{
			if (Ints.TryGetValue(key, out var old) && old == value) return;
			ints[key] = value;
			// Each change rewrites the whole file at once, unlike Unity, which holds changes in
			// memory until PlayerPrefs.Save or quit.
			File.WriteAllLines(loadedFrom, ints.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { Host.QualityLevel = index; }
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class Handheld
	{
		public static void StartActivityIndicator() { Host.ActivityIndicator = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Logs.Add(message?.ToString() ?? "Null"); }
		/// <summary>
		/// Internal here, so the game's scripts cannot call it, unlike Unity's public
		/// Debug.LogError.
		/// </summary>
		internal static void LogError(object message) { Host.Errors.Add(message?.ToString()); }
	}
}
