// Settings and small scripts (NewBehaviourScript10, 60, 7, 24, 42, 11, quit, window, JSUseExample).
using UnityEngine;
using Xunit;

/// <summary>
/// Each small script is checked through a single observable effect recorded by Host: quality,
/// screen mode, insets, loaded scenes, quit, logs or errors.
/// </summary>
public class SettingsTests : World
{
	[Fact]
	public void Script10SetsQualityTwo()
	{
		Add<NewBehaviourScript10>();
		Host.Frame();
		Assert.Equal(2, Host.QualityLevel);
	}

	[Fact]
	public void Script60GoesFullScreenAt120By50()
	{
		Add<NewBehaviourScript60>();
		Host.Frame();
		Assert.Equal((120, 50, true), (Screen.width, Screen.height, Screen.fullScreen));
	}

	[Fact]
	public void Scripts7And24InsetTheirTexturesFromTheScreenSizeAndAMissingTextureIsLogged()
	{
		// At 1500×1000, script 7 covers the right half, from x 750 with width 750, and its height
		// is 1000 - 150 = 850. Script 24 gets a 200-pixel square inset 39 from the corner.
		Screen.SetResolution(1500, 1000, false);
		var half = Host.Create("half", typeof(GUITexture), typeof(NewBehaviourScript7)).GetComponent<GUITexture>();
		var corner = Host.Create("corner", typeof(GUITexture), typeof(NewBehaviourScript24)).GetComponent<GUITexture>();
		Assert.Equal(new Rect(750, 0, 750, 850), half.pixelInset);
		Assert.Equal(new Rect(39, 39, 200, 200), corner.pixelInset);
		// Without a GUITexture, script 7 throws as soon as it is created. Host logs the exception
		// before any frame runs.
		Host.Create("bare", typeof(NewBehaviourScript7));
		Assert.Equal(new[] { "NewBehaviourScript7: NullReferenceException: Object reference not set to an instance of an object." }, Host.Errors);
		Host.Frame();
	}

	[Fact]
	public void Script42AddsTheSpeedSceneWithoutUnloading()
	{
		// The additive load builds the scene's speed object, keeps level, and records nothing in
		// LoadedLevels.
		Host.Scene("ubrzanje", () => Host.Create("speed"));
		Add<NewBehaviourScript42>("level");
		Host.Frame();
		Assert.Single(Named("speed"));
		Assert.Single(Named("level"));
		Assert.Empty(Host.LoadedLevels);
	}

	[Fact]
	public void Script11IsKeptThroughALoadLevel()
	{
		Host.Scene("next", () => Host.Create("fresh"));
		var kept = Add<NewBehaviourScript11>();
		Host.Create("old");
		Host.Frame();
		// After one frame, kept holds gg and n as asserted.
		Assert.Equal(("Horld!", 12), (kept.gg, kept.n));
		// The load removes old and builds fresh, but kept still exists.
		Host.Load("next");
		Assert.True(kept);
		Assert.Empty(Named("old"));
		Assert.Single(Named("fresh"));
	}

	[Fact]
	public void HomeKeyQuits()
	{
		Add<quit>();
		Host.Frame();
		// Quit stays false until the home key is down during a frame.
		Assert.False(Host.Quit);
		Host.Key("home", true);
		Host.Frame();
		Assert.True(Host.Quit);
	}

	[Fact]
	public void WindowButtonPrints()
	{
		Add<window>();
		Host.Frame();
		Assert.True(Host.Click("Hello World"));
		Assert.Equal(new[] { "Got a click" }, Host.Logs);
	}

	[Fact]
	public void ConnectIsAnsweredByThePlayService()
	{
		// The connect message reaches PlayService on the same object, which logs the event.
		Host.Create("play", typeof(JSUseExample), typeof(PlayService));
		Host.Frame();
		Assert.True(Host.Click("Connect"));
		Assert.Equal(new[] { "Player Connected Event received" }, Host.Logs);
	}

	[Fact]
	public void ConnectWithoutThePlayServiceLogsAnErrorAndGoesOn()
	{
		Add<JSUseExample>();
		Host.Frame();
		Assert.True(Host.Click("Connect"));
		// With no receiver, the failed send is only logged as an error. The Connect button is
		// still drawn on the next frame.
		Assert.Equal(new[] { "SendMessage ConnectToPlaySertivce has no receiver!" }, Host.Errors);
		Host.Frame();
		Assert.Equal(new[] { "Connect" }, Buttons);
	}
}
