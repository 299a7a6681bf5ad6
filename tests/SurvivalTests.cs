// The survival score screens (pocetakafr16, pocetakeng16, pocetaknorm16, pocetakpaci16, pocetakstal16).
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SurvivalTests : World
{
	/// <summary>
	/// Draws are matched to these textures by reference, so each test instance makes its own.
	/// </summary>
	readonly Texture2D gold = Blank("gold"), overlay = Blank("overlay");

	/// <summary>
	/// dynamic lets one helper fill the five screen types, which share these field names.
	/// </summary>
	void Open(Type type)
	{
		dynamic s = Host.Create(type.Name, type).GetComponent(type);
		s.skin = Skin();
		s.zlato = gold;
		s.ts = overlay;
		Host.Frame();
	}

	static int Count(Texture t) { return Host.Drawn.Count(c => c.Texture == t); }

	[Theory]
	[InlineData(typeof(pocetakafr16), "hsafrm hsafra hsafrt", "pustinja1|pustinja avion|pustinjatenk")]
	[InlineData(typeof(pocetakeng16), "hsengm hsenga", "mitraljez|engleskaavion")]
	[InlineData(typeof(pocetaknorm16), "hsnorm hsnora hsnort", "normandi|normandy avion|normandytenk")]
	[InlineData(typeof(pocetakpaci16), "hspacm hspaca", "pacikic|pacificavion")]
	[InlineData(typeof(pocetakstal16), "hsstam hsstaa hsstat", "stalingrad1|stalingrad avion|stalingradtenk")]
	public void ABeatenBestShowsTheOverlayForTwoSecondsAndEachWeaponLoadsItsScene(Type type, string keys, string scenes)
	{
		// Each key holds a weapon's score, and key + "1" holds the copy the screen compares it
		// with. With both at 40 there is no new best and no overlay, zlato 3 draws three gold
		// textures, and there is one button per weapon plus back.
		var last = keys.Split(' ');
		var weapons = new[] { "Gun", "Plane", "Tank" }.Take(last.Length).ToArray();
		foreach (var k in last)
		{
			Set(k, 40);
			Set(k + "1", 40);
		}
		Set("zlato", 3);
		Open(type);
		Assert.Equal(0, Count(overlay));
		Assert.Equal(3, Count(gold));
		Assert.Equal(weapons.Append("back"), Buttons);
		Host.Click("back");
		for (int i = 0; i < last.Length; i++)
		{
			// Raising a score to 41 + i beats the stored 40. Open copies it into key + "1" and
			// labels it, and the overlay shows at 1.9 s but is gone by 2.1 s.
			Set(last[i], 41 + i);
			Open(type);
			Assert.Equal(41 + i, Get(last[i] + "1"));
			Assert.Contains("Top score " + weapons[i].ToLower() + " " + (41 + i), Labels);
			Host.Run(1.9f);
			Assert.Equal(1, Count(overlay));
			Host.Run(0.2f);
			Assert.Equal(0, Count(overlay));
			Host.Click(weapons[i]);
			// Each weapon click stores its 1-based index in oruzje.
			Assert.Equal(i + 1, Get("oruzje"));
		}
		// back loaded mapa first, and each weapon click then loaded its own scene, in order.
		Assert.Equal(scenes.Split('|').Prepend("mapa"), Host.LoadedLevels);
	}
}
