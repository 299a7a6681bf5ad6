// The rate prompt (rate), after a download from tests/Web.cs's local server.
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the rate prompt's gates, its two buttons and the prefs it writes.
/// </summary>
public class RateTests : World
{
	/// <summary>
	/// The defaults nivo 3, rating 0, rate 1 and regija 1 pass every gate. The loop waits up to 500
	/// × 10 ms, about 5 s, for the real download coroutine to finish, then runs one more frame so
	/// the window can draw.
	/// </summary>
	void Open(int nivo = 3, int rating = 0, int rateValue = 1, int regija = 1)
	{
		Set("nivo", nivo);
		Set("rating", rating);
		Set("rate", rateValue);
		Set("regija", regija);
		var prompt = Add<rate>();
		prompt.skin = new GUISkin();
		Host.Frame();
		for (int i = 0; i < 500 && prompt.routines.Count > 0; i++)
		{
			Thread.Sleep(10);
			Host.Frame();
		}
		Host.Frame();
	}

	[Theory]
	[InlineData(1, 2)]
	[InlineData(3, 3)]
	public void YesRatesRaisesTheRegionToAfricaAndOpensTheStore(int regija, int after)
	{
		// Yes raises regija 1 to 2 but leaves 3 as it is. It also stores rating 2 and rate 2 and
		// opens exactly one store address.
		Open(regija: regija);
		Assert.Contains(Host.Drawn, c => c.Kind == "Window" && c.Text == "Rate");
		Assert.True(Host.Click("yes"));
		Assert.Equal((2, after, 2), (Get("rating"), Get("regija"), Get("rate")));
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.bellebex.ww2full" }, Host.OpenedUrls);
		Host.Frame();
		Assert.Empty(Host.Drawn);
	}

	[Fact]
	public void NoOnlyStoresRateTwo()
	{
		Open();
		Assert.True(Host.Click("no"));
		Assert.Equal((0, 1, 2), (Get("rating"), Get("regija"), Get("rate")));
		Assert.Empty(Host.OpenedUrls);
		Host.Frame();
		Assert.Empty(Host.Drawn);
	}

	/// <summary>
	/// Each row breaks one gate: a failed download, nivo 2, rating 2 or rate 2.
	/// </summary>
	[Theory]
	[InlineData(true, 3, 0, 1)]
	[InlineData(false, 2, 0, 1)]
	[InlineData(false, 3, 2, 1)]
	[InlineData(false, 3, 0, 2)]
	public void NothingShowsAfterAFailedDownloadOrOutsideTheGates(bool fail, int nivo, int rating, int rateValue)
	{
		Web.Fail = fail;
		Open(nivo, rating, rateValue);
		Assert.Empty(Host.Drawn);
	}
}
