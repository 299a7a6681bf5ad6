// The letter-game menu and the back button (NewBehaviourScript32, NewBehaviourScript54).
using UnityEngine;
using Xunit;

public class MenuTests : World
{
	/// <summary>
	/// opet resets slovo from 4 to 0, quit sets the quit flag without loading a scene, and play
	/// loads arapin.
	/// </summary>
	[Fact]
	public void OpetClearsTheLetterQuitQuitsAndPlayLoadsTheLesson()
	{
		Set("slovo", 4);
		Add<NewBehaviourScript32>().skin = new GUISkin();
		Host.Frame();
		Assert.True(Host.Click("opet"));
		Assert.Equal(0, Get("slovo"));
		Assert.False(Host.Quit);
		Assert.True(Host.Click("quit"));
		Assert.True(Host.Quit);
		Assert.Empty(Host.LoadedLevels);
		Assert.True(Host.Click("play"));
		Assert.Equal(new[] { "arapin" }, Host.LoadedLevels);
	}

	/// <summary>
	/// The BACK button loads mapa.
	/// </summary>
	[Fact]
	public void BackLoadsTheMap()
	{
		Add<NewBehaviourScript54>().skin = new GUISkin();
		Host.Frame();
		Assert.True(Host.Click("BACK"));
		Assert.Equal(new[] { "mapa" }, Host.LoadedLevels);
	}
}
