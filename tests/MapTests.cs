// The region map (NewBehaviourScript40).
using System.Linq;
using UnityEngine;
using Xunit;

public class MapTests : World
{
	NewBehaviourScript40 map;
	/// <summary>
	/// Offers 0 to 3 go to kupoafr, kuporus, kuponor and kupopac in that order.
	/// </summary>
	readonly GameObject[] offers = new GameObject[4];

	/// <summary>
	/// Five markers at scale 0.2, five region textures and four hidden offers. One frame runs
	/// before the tests read the prefs.
	/// </summary>
	void Open()
	{
		map = Add<NewBehaviourScript40>("mapa");
		map.tacke = Enumerable.Range(0, 5).Select(i =>
		{
			var marker = Host.Create("marker" + i, typeof(Renderer)).transform;
			marker.localScale = new Vector3(0.2f, 0.2f, 0.2f);
			return marker;
		}).ToArray();
		map.skin = Skin("best");
		map.plus = new Texture[5];
		map.text = Enumerable.Range(0, 5).Select(i => (Texture)Blank("region" + i)).ToArray();
		map.katano = Blank("open");
		map.katanz = Blank("locked");
		for (int i = 0; i < 4; i++)
		{
			offers[i] = Host.Create("offer" + i);
			offers[i].active = false;
		}
		map.kupoafr = offers[0];
		map.kuporus = offers[1];
		map.kuponor = offers[2];
		map.kupopac = offers[3];
		Host.Frame();
	}

	/// <summary>
	/// A fresh profile gets regija, rate and biranje of 1. The Britain button loads pocetak between
	/// 1.9 and 2.1 s.
	/// </summary>
	[Fact]
	public void FreshProfileStartsAtBritainAndItsButtonLoadsTheLevelSelectTwoSecondsLater()
	{
		Open();
		Assert.Equal(1, Get("regija"));
		Assert.Equal(1, Get("rate"));
		Assert.Equal(1, Get("biranje"));
		Assert.True(Host.Click("Britain"));
		Host.Run(1.9f);
		Assert.Empty(Host.LoadedLevels);
		Host.Run(0.2f);
		Assert.Equal(new[] { "pocetak" }, Host.LoadedLevels);
	}

	/// <summary>
	/// Locked Africa shows Lock at once, activates the first offer by 0.2 s and clears Lock by 1.1
	/// s. No level loads.
	/// </summary>
	[Fact]
	public void LockedAfricaShowsLockForASecondAndOpensItsOffer()
	{
		Open();
		Host.Click("Africa");
		Host.Frame();
		Assert.Contains("Lock", Labels);
		Assert.False(offers[0].active);
		Host.Run(0.2f);
		Assert.True(offers[0].active);
		Host.Run(0.9f);
		Assert.DoesNotContain("Lock", Labels);
		Host.Run(2);
		Assert.Empty(Host.LoadedLevels);
	}

	/// <summary>
	/// The Purchase button drawn over the map takes the click and sets rate to 2. Meanwhile
	/// offers[2] stays hidden and no level loads.
	/// </summary>
	[Fact]
	public void PurchaseInTheOfferOverTheMapTakesTheClickFromTheRegionButtonUnderIt()
	{
		Open();
		offers[0].AddComponent<kupiafr>().skin = Skin();
		Host.Click("Africa");
		Host.Run(0.3f);
		Assert.True(Host.Click("Purchase"));
		Assert.Equal(2, Get("rate"));
		Host.Run(2);
		Assert.False(offers[2].active);
		Assert.Empty(Host.LoadedLevels);
	}

	[Fact]
	public void UnlockedAfricaLoadsItsLevelSelect()
	{
		Set("regija", 2);
		Open();
		Host.Click("Africa");
		Host.Run(2.1f);
		Assert.Equal(new[] { "pocetak1" }, Host.LoadedLevels);
		Assert.False(offers[0].active);
	}

	/// <summary>
	/// With regija 3 the current marker is tacke[2], whose scale must dip below 0.02 and rise above
	/// 0.19 over 50 frames. tacke[0] glows green, tacke[1] has green 1, and tacke[4] has emission
	/// red 0.2.
	/// </summary>
	[Fact]
	public void CurrentMarkerPulsesRedAndUnlockedOnesTurnGreen()
	{
		Set("regija", 3);
		Open();
		var current = map.tacke[2];
		float least = 1, most = 0;
		for (int i = 0; i < 50; i++)
		{
			Host.Frame();
			least = System.Math.Min(least, current.localScale.x);
			most = System.Math.Max(most, current.localScale.x);
		}
		Assert.True(least < 0.02f && most > 0.19f);
		Assert.Equal(Color.red, current.renderer.material.colors["_Emission"]);
		Assert.Equal(Color.green, map.tacke[0].renderer.material.colors["_Emission"]);
		Assert.Equal(1, map.tacke[1].renderer.material.color.g);
		Assert.Equal(0.2f, map.tacke[4].renderer.material.colors["_Emission"].r);
	}
}
