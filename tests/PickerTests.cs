// The control picker (biranjeokr) between tilt (okret1) and touch (okrettopa).
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the picker that enables either okret1 or okrettopa, and the biranje pref that stores the
/// choice.
/// </summary>
public class PickerTests : World
{
	GameObject player;

	void Open()
	{
		player = Host.Create("player", typeof(okret1), typeof(okrettopa));
		// okrettopa is given a joystick before the first frame runs.
		player.GetComponent<okrettopa>().rotateJoystick = Add<Joystick>();
		player.AddComponent<biranjeokr>().skin = Skin("tilt", "touch");
		Host.Frame();
	}

	/// <summary>
	/// Choice 2 enables only okret1 and choice 3 only okrettopa. Either way the choice is stored in
	/// biranje and time runs at full speed again.
	/// </summary>
	void Controls(int choice)
	{
		Assert.Equal(choice == 2, player.GetComponent<okret1>().enabled);
		Assert.Equal(choice == 3, player.GetComponent<okrettopa>().enabled);
		Assert.Equal(choice, Get("biranje"));
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData("tilt", 2)]
	[InlineData("touch", 3)]
	public void UnsetChoiceNearlyStopsTimeUntilAControlIsPicked(string button, int choice)
	{
		// A biranje of 1 counts as unset. The picker then slows time to 0.001 and offers both
		// buttons until one is clicked.
		Set("biranje", 1);
		Open();
		Assert.Equal(0.001f, Time.timeScale);
		Assert.Equal(new[] { "tilt", "touch" }, Buttons);
		Assert.True(Host.Click(button));
		Controls(choice);
		Host.Frame();
		Assert.Empty(Buttons);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	public void StoredChoiceAppliesAtStartWithNoPicker(int choice)
	{
		Set("biranje", choice);
		Open();
		Controls(choice);
		Assert.Empty(Buttons);
	}
}
