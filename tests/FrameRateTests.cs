// The frame-rate screens (rezolucija, f, NewBehaviourScript28).
using UnityEngine;
using Xunit;

public class FrameRateTests : World
{
	/// <summary>
	/// Sixteen frames of 1/32 s give 32 fps. The screen is set to 614 by 460, and the map loads
	/// between 4.9 and 5.1 s.
	/// </summary>
	[Fact]
	public void RezolucijaShowsTheMeanRateAndLoadsTheMapAfterFiveSeconds()
	{
		var fps = Host.Create("fps", typeof(GUIText), typeof(rezolucija)).GetComponent<GUIText>();
		Host.Run(0.5f, 0.03125f);
		Assert.Equal("32.00   0", fps.text);
		Assert.Equal(new[] { "0.00", "fps  614" }, Labels);
		Assert.Equal(new[] { 614, 460 }, new[] { Screen.width, Screen.height });
		Host.Run(4.4f);
		Assert.Empty(Host.LoadedLevels);
		Host.Run(0.2f);
		Assert.Equal(new[] { "mapa" }, Host.LoadedLevels);
	}

	/// <summary>
	/// The 1/16 s frames of the first half second read 16.00, and the 1/32 s frames of the next
	/// read 32.00. A mean over the whole second would be about 26.67, so only the latest half
	/// counts.
	/// </summary>
	[Fact]
	public void FShowsTheMeanRateOfEachHalfSecond()
	{
		var fps = Host.Create("fps", typeof(GUIText), typeof(f)).GetComponent<GUIText>();
		Host.Run(0.5f, 0.0625f);
		Assert.Equal("16.00", fps.text);
		Host.Run(0.5f, 0.03125f);
		Assert.Equal("32.00", fps.text);
	}

	/// <summary>
	/// 0.0625 s frames are 16 fps, which leaves quality 5 and a material other than mat. 0.125 s
	/// frames are 8 fps, below sixteen, which brings quality 0, mat on the renderer and an empty
	/// text.
	/// </summary>
	[Fact]
	public void FInModeOneSwapsItsMaterialAndDropsQualityOnlyBelowSixteenFps()
	{
		var fps = Host.Create("fps", typeof(GUIText), typeof(Renderer), typeof(f)).GetComponent<f>();
		fps.a = 1;
		fps.mat = new Material();
		Host.Run(0.5f, 0.0625f);
		Assert.Equal(5, Host.QualityLevel);
		Assert.NotSame(fps.mat, fps.renderer.material);
		Host.Run(0.5f, 0.125f);
		Assert.Equal(0, Host.QualityLevel);
		Assert.Same(fps.mat, fps.renderer.material);
		Assert.Equal("", fps.guiText.text);
	}

	/// <summary>
	/// 26.67 is (4 × 16 + 8 × 32) / 12, the mean over four frames at 16 fps and eight at 32 fps. It
	/// is not 24, the midpoint of the two rates.
	/// </summary>
	[Fact]
	public void Script28LabelsTheMeanOfTheFrameRates()
	{
		Add<NewBehaviourScript28>();
		Host.Run(0.25f, 0.0625f);
		Host.Run(0.25f, 0.03125f);
		Assert.Equal(new[] { "26.67" }, Labels);
	}

	/// <summary>
	/// The single frame with timeScale 0 must change neither reading, so both still show 16.00
	/// after the 16 fps frames around it.
	/// </summary>
	[Fact]
	public void APausedFrameLeavesTheRatesOf28AndRezolucijaAsTheyWere()
	{
		var meter = Add<NewBehaviourScript28>();
		var fps = Host.Create("fps", typeof(GUIText), typeof(rezolucija)).GetComponent<GUIText>();
		Host.Run(0.25f, 0.0625f);
		Time.timeScale = 0;
		Host.Frame();
		Time.timeScale = 1;
		Host.Run(0.25f, 0.0625f);
		Assert.Equal("16.00", meter.a);
		Assert.Equal("16.00   0", fps.text);
	}
}
