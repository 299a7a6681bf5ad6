// The start: does Unity's part for the game's opening. It builds the scenes "mapa" and "pocetak"
// in code, loads the map, clicks Britain, lets the briefing type, clicks play, and prints each
// scene load and the labels and buttons drawn.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

static class Program
{
	static Texture2D Blank(string name) { return new Texture2D(1, 1) { name = name }; }

	static void Main()
	{
		// A prefs file of the run's own in the temp folder, deleted first so the run starts with
		// no saved keys; File.Delete does nothing when the file is absent.
		Host.PrefsPath = Path.Combine(Path.GetTempPath(), "ww2-play-prefs.txt");
		File.Delete(Host.PrefsPath);
		var skin = new GUISkin { customStyles = new[] { new GUIStyle { name = "best" } } };

		Host.Scene("mapa", () =>
		{
			var map = Host.Create("mapa").AddComponent<NewBehaviourScript40>();
			map.tacke = Enumerable.Range(0, 5).Select(i => Host.Create("region" + i, typeof(Renderer)).transform).ToArray();
			map.skin = skin;
			map.plus = new Texture[5];
			map.text = Enumerable.Range(0, 5).Select(i => (Texture)Blank("map" + i)).ToArray();
			map.katano = Blank("open");
			map.katanz = Blank("locked");
			GameObject Offer(Type script)
			{
				var offer = Host.Create(script.Name, script);
				// While inactive, Live leaves these objects out, so they get no Update or OnGUI
				// until something sets them active.
				offer.active = false;
				((dynamic)offer.GetComponent(script)).skin = skin;
				return offer;
			}
			map.kupoafr = Offer(typeof(kupiafr));
			map.kuporus = Offer(typeof(kupirus));
			map.kuponor = Offer(typeof(kupinor));
			map.kupopac = Offer(typeof(kupipac));
		});
		Host.Scene("pocetak", () =>
		{
			var screen = Host.Create("pocetak", typeof(pocetak), typeof(kucanje), typeof(AudioSource));
			screen.GetComponent<pocetak>().skin = skin;
			screen.GetComponent<kucanje>().skin = skin;
		});

		Host.Load("mapa");
		// One frame runs Start and OnGUI, which fills Host.Drawn, and Click("Britain") looks for
		// its button there.
		Host.Frame();
		Show();
		Host.Click("Britain");
		while (Application.loadedLevelName != "pocetak") Host.Frame();
		var briefing = GameObject.Find("pocetak").GetComponent<kucanje>();
		do Host.Frame(); while (briefing.a < briefing.duz);
		Host.Frame();
		Show();
		Host.Click("play");
		Host.Frame();
		Show();
	}

	/// <summary>
	/// Counts the LoadedLevels entries Show has already printed, so each call prints only the loads
	/// since the last one.
	/// </summary>
	static int shown;

	static void Show()
	{
		foreach (var level in Host.LoadedLevels.Skip(shown)) Console.WriteLine("Scene loaded: " + level);
		shown = Host.LoadedLevels.Count;
		foreach (var c in Host.Drawn.Where(c => c.Kind == "Label" || c.Kind == "Button"))
			Console.WriteLine("  " + c.Kind + ": " + c.Text);
	}
}
