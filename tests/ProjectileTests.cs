// Projectiles (NewBehaviourScript1, 2, 9, 20, 21, 22, 26, Misa).
using UnityEngine;
using Xunit;

/// <summary>
/// Each projectile is run for a set span of time, then checked by position, by which objects still
/// exist, and by the effects it spawned.
/// </summary>
public class ProjectileTests : World
{
	static GameObject Box(string tag, Vector3 at, Vector3 size)
	{
		var b = Host.Create(tag, typeof(BoxCollider));
		b.tag = tag;
		b.transform.position = at;
		b.GetComponent<BoxCollider>().size = size;
		return b;
	}

	/// <summary>
	/// Passes when actual lies within tol of expected, inclusive at both ends.
	/// </summary>
	static void Near(float expected, float actual, float tol = 0.1f) { Assert.InRange(actual, expected - tol, expected + tol); }

	[Fact]
	public void BulletFliesAt200AndIsGoneAfterTwoSeconds()
	{
		var b = Add<NewBehaviourScript1>("bullet");
		// A yaw of 90 points forward along +x, so 200 units in one second shows up in x. The
		// bullet still exists at 1.9 s and is gone by 2.1 s.
		b.transform.eulerAngles = new Vector3(0, 90, 0);
		Host.Run(1);
		Near(200, b.transform.position.x);
		Host.Run(0.9f);
		Assert.NotEmpty(Named("bullet"));
		Host.Run(0.2f);
		Assert.Empty(Named("bullet"));
	}

	[Fact]
	public void Script22FliesAlongItsForwardAt180()
	{
		var b = Add<NewBehaviourScript22>();
		b.transform.eulerAngles = new Vector3(0, 90, 0);
		Host.Run(1);
		Near(180, b.transform.position.x);
	}

	[Fact]
	public void BombSinksAndDriftsForwardWhileSpinning()
	{
		var b = Add<NewBehaviourScript2>();
		b.bom = Host.Create("shell").transform;
		Host.Run(1);
		// One second of falling leaves the bomb at y -60 and z 50, with bom turned 15 degrees
		// about x.
		Near(-60, b.transform.position.y);
		Near(50, b.transform.position.z);
		Near(15, b.bom.eulerAngles.x);
	}

	[Fact]
	public void Script26MovesOnlyWhileTheButtonIsHeldAndGoesBelowGround()
	{
		var b = Add<NewBehaviourScript26>("diver");
		b.transform.position = new Vector3(0, 1, 0);
		// A pitch of 90 points forward straight down. Without the button held, y stays at 1.
		b.transform.eulerAngles = new Vector3(90, 0, 0);
		Host.Run(0.1f);
		Near(1, b.transform.position.y, 0.001f);
		Host.Hold(0, true);
		Host.Run(0.1f);
		// Held for 0.1 s, the diver drops 0.5. Another 0.12 s at that rate brings it to about
		// -0.1, below ground, and it is removed.
		Near(0.5f, b.transform.position.y, 0.001f);
		Host.Run(0.12f);
		Assert.Empty(Named("diver"));
	}

	[Fact]
	public void TorpedoSplashesOnWaterAndExplodesOnAnythingElse()
	{
		Transform splash = Fx("splash"), boom = Fx("boom");
		// The water box's top is at -11 + 1 = -10, and the ship's near face is at 15 - 1 = 14.
		Box("voda", new Vector3(0, -11, 0), new Vector3(100, 2, 100));
		Box("brod", new Vector3(1000, 0, 15), new Vector3(10, 10, 2));
		foreach (var x in new[] { 0, 1000 })
		{
			var t = Add<NewBehaviourScript9>("torpedo");
			t.vodoskok = splash;
			t.eksploz = boom;
			t.transform.position = new Vector3(x, 0, 0);
			// The torpedo at x 0 is pitched 60 degrees down toward the water. The one at 1000 runs
			// level toward the ship.
			t.transform.eulerAngles = new Vector3(x == 0 ? 60 : 0, 0, 0);
		}
		Host.Frame();
		Assert.Empty(Named("torpedo"));
		// In one frame both torpedoes are gone. The splash lies on the water top at -10 and the
		// blast on the ship face at 14, both with identity rotation.
		Near(-10, Assert.Single(Named("splash")).transform.position.y);
		Near(14, Assert.Single(Named("boom")).transform.position.z);
		Assert.Equal(Quaternion.identity, Named("splash")[0].transform.rotation);
		Assert.Equal(Quaternion.identity, Named("boom")[0].transform.rotation);
	}

	[Fact]
	public void ShellPicksSplashExplosionOrExplosionAndTwentyDamageToThePlayer()
	{
		Transform splash = Fx("splash"), boom = Fx("boom");
		// The water top is at -49.5. tle lies along +x, and the Player box lies along +z with its
		// near face at 45.
		Box("voda", new Vector3(0, -50, 0), new Vector3(10, 1, 10));
		Box("tle", new Vector3(50, 0, 0), new Vector3(10, 10, 10));
		var player = Box("Player", new Vector3(0, 0, 50), new Vector3(10, 10, 10)).AddComponent<brod1>();
		player.vatra = Host.Create("fire");
		player.vatra.active = false;
		player.eksploz = 1;
		// The four shells head down, toward +x, toward +z and up.
		foreach (var e in new[] { new Vector3(90, 0, 0), new Vector3(0, 90, 0), Vector3.zero, new Vector3(-90, 0, 0) })
		{
			var s = Add<NewBehaviourScript20>("shell");
			s.vodoskok = splash;
			s.eksp = boom;
			s.transform.eulerAngles = e;
		}
		Host.Run(0.1f);
		// After 0.1 s all four shells are still flying and the player is untouched.
		Assert.Equal(4, Named("shell").Length);
		Assert.Equal(100, player.zivot);
		Host.Run(0.2f);
		Assert.Empty(Named("shell"));
		// By 0.3 s every shell is gone. This leaves one splash, two blasts and none for the upward
		// shell. The player hit costs 20, taking zivot from 100 to 80, and sets vatra active.
		Near(-49.5f, Assert.Single(Named("splash")).transform.position.y);
		Assert.Equal(2, Named("boom").Length);
		Assert.Equal(80, player.zivot);
		Assert.True(player.vatra.active);
	}

	[Fact]
	public void DroppedTorpedoBecomesSplashAndTorpedoBelowMinus33()
	{
		var d = Add<NewBehaviourScript21>("drop");
		d.vodoskok = Fx("splash");
		d.torp = Fx("torp");
		d.transform.eulerAngles = new Vector3(0, 90, 0);
		// The torpedo is not released before 0.8 s. By 0.9 s the drop has become one splash plus a
		// torpedo between y -34 and -33 that keeps the drop's 90 degree yaw.
		Host.Run(0.8f);
		Assert.Empty(Named("torp"));
		Host.Run(0.1f);
		Assert.Empty(Named("drop"));
		Assert.Single(Named("splash"));
		var torp = Assert.Single(Named("torp")).transform;
		Assert.InRange(torp.position.y, -34, -33);
		Near(90, torp.eulerAngles.y);
	}

	[Fact]
	public void MouseMoverKillsZabicaWithin24AndFiresOnClick()
	{
		var m = Add<Misa>("mover");
		// At brz 10, one second of holding the right button moves the mover about 10 along +z.
		m.brz = 10;
		m.exp = Fx("boom");
		m.metak = Fx("bullet");
		foreach (var z in new[] { 30, 100 })
		{
			var frog = Host.Create("frog", typeof(NewBehaviourScript33));
			frog.tag = "zabica";
			frog.transform.position = new Vector3(0, 0, z);
		}
		// With no button held for 0.5 s, both frogs survive.
		Host.Run(0.5f);
		Assert.Equal(2, Named("frog").Length);
		Host.Hold(1, true);
		Host.Run(1);
		Host.Hold(1, false);
		// Only the frog at z 30 comes within 24 of the moving mover. It dies with one blast, and
		// no bullet is fired.
		Assert.Equal(100, Assert.Single(Named("frog")).transform.position.z);
		Assert.Single(Named("boom"));
		Assert.Empty(Named("bullet"));
		// A click fires a bullet from the mover's current spot, about z 10.
		Host.Click(new Vector2(0, 0));
		Near(10, Assert.Single(Named("bullet")).transform.position.z);
	}
}
