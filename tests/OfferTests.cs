// The purchase offers (kupiafr, kupinor, kupipac, kupirus); no billing: nothing is bought.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Offers are checked by what they draw, what they store in prefs and which message reaches Shop.
/// Shop only records message names, so nothing is bought.
/// </summary>
public class OfferTests : World
{
	/// <summary>
	/// Shop sits on the same object as the offer, so a message the offer sends by name lands in
	/// got.
	/// </summary>
	class Shop : MonoBehaviour
	{
		internal readonly List<string> got = new List<string>();
		void ful() { got.Add("ful"); }
		void normand() { got.Add("normand"); }
		void pacifi() { got.Add("pacifi"); }
		void russi() { got.Add("russi"); }
	}

	/// <summary>
	/// Sets rate to 1, which the offer needs in order to show. skin is set through reflection
	/// because the four offer types share only the field name. One frame then draws the GUI.
	/// </summary>
	static Shop Offer(Type type, int regija)
	{
		Set("rate", 1);
		Set("regija", regija);
		var go = Host.Create("offer", typeof(Shop), type);
		type.GetField("skin").SetValue(go.GetComponent(type), new GUISkin());
		Host.Frame();
		return go.GetComponent<Shop>();
	}

	[Theory]
	[InlineData(typeof(kupiafr), 5, "full game", "ful")]
	[InlineData(typeof(kupinor), 4, "Normandy", "normand")]
	[InlineData(typeof(kupipac), 5, "Pacific", "pacifi")]
	[InlineData(typeof(kupirus), 3, "Russia", "russi")]
	public void PurchaseSendsItsMessageBuysNothingAndClosesTheOffer(Type type, int bound, string title, string message)
	{
		// A regija one below the bound lets the offer show. Purchase sets rate to 2 and leaves
		// regija as it was.
		var shop = Offer(type, bound - 1);
		Assert.Contains(Host.Drawn, c => c.Kind == "Window" && c.Text == title);
		Assert.True(Host.Click("Purchase"));
		Assert.Equal(new[] { message }, shop.got);
		Assert.Equal(2, Get("rate"));
		Assert.Equal(bound - 1, Get("regija"));
		Host.Frame();
		Assert.Empty(Host.Drawn);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(typeof(kupiafr), 5, "not now")]
	[InlineData(typeof(kupinor), 4, "no")]
	[InlineData(typeof(kupipac), 5, "no")]
	[InlineData(typeof(kupirus), 3, "no")]
	public void OfferIsHiddenFromItsBoundAndItsOtherButtonAlsoStoresRateTwo(Type type, int bound, string no)
	{
		// At the bound itself, nothing is drawn.
		Offer(type, bound);
		Assert.Empty(Host.Drawn);
		var shop = Offer(type, bound - 1);
		Assert.True(Host.Click(no));
		Assert.Equal(2, Get("rate"));
		Assert.Empty(shop.got);
		Host.Frame();
		Assert.Empty(Host.Drawn);
	}
}
