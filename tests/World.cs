// What every test starts from: a reset world with its own PlayerPrefs file, and the helpers that
// build a scene's objects in code, as Unity would load them.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");

	protected World()
	{
		Web.Start();
		Host.Reset();
		Host.PrefsPath = prefs;
		Host.Seed(7);
	}

	public void Dispose() { File.Delete(prefs); }

	/// <summary>A new scene object carrying a T.</summary>
	protected static T Add<T>(string name = null) where T : Component, new()
	{
		return Host.Create(name ?? typeof(T).Name).AddComponent<T>();
	}

	/// <summary>An object that is not in the scene: what Instantiate clones.</summary>
	protected static GameObject Prefab(string name, params Type[] components)
	{
		var go = Host.Prefab(Host.Create(name));
		foreach (var t in components) go.AddComponent(t);
		return go;
	}

	protected static Transform Fx(string name) { return Prefab(name).transform; }

	/// <summary>An on-screen joystick over the screen's bottom-left 200x200 pixels.</summary>
	protected static Joystick Stick()
	{
		var stick = Add<Joystick>("stick");
		stick.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 200, 200);
		return stick;
	}

	protected static GUISkin Skin(params string[] styles)
	{
		return new GUISkin { customStyles = styles.Select(s => new GUIStyle { name = s }).ToArray() };
	}

	protected static Texture2D Blank(string name = "blank")
	{
		return new Texture2D(1, 1) { name = name };
	}

	protected static string[] Labels
	{
		get { return Host.Drawn.Where(c => c.Kind == "Label").Select(c => c.Text).ToArray(); }
	}

	protected static string[] Buttons
	{
		get { return Host.Drawn.Where(c => c.Kind.EndsWith("Button")).Select(c => c.Text).ToArray(); }
	}

	protected static void Set(string key, int value) { PlayerPrefs.SetInt(key, value); }
	protected static int Get(string key) { return PlayerPrefs.GetInt(key); }

	/// <summary>Every object in the scene of that name, clones included.</summary>
	protected static GameObject[] Named(string name)
	{
		return Host.all.Where(g => (g.name == name || g.name.StartsWith(name + "(Clone)")) && Host.InScene(g)).ToArray();
	}
}
