// Enemy guns, ships and tanks (neprijatelj, neprijateljtenk, NewBehaviourScript18, 52, 15, brodpucanje, 57, 12).
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : World
{
	/// <summary>
	/// The player ship shared by the tests. Player must run before any test reads it, and each call
	/// replaces it with a new object.
	/// </summary>
	brod1 player;

	/// <summary>
	/// Puts the player at (0, 0, z). The tests then change its range only by moving it along z.
	/// </summary>
	void Player(float z)
	{
		player = Add<brod1>("player");
		player.tag = "Player";
		player.eksploz = 1;
		player.vatra = Host.Create("fire");
		player.transform.position = new Vector3(0, 0, z);
	}


	/// <summary>
	/// Builds an enemy ship with a companion NewBehaviourScript52, a Rigidbody, a hidden smoke
	/// object and a debris effect. Tests read the health reported to NewBehaviourScript52 and the
	/// Rigidbody's kinematic flag, so both must be present.
	/// </summary>
	static NewBehaviourScript18 Ship()
	{
		var ship = Add<NewBehaviourScript18>("ship");
		ship.gameObject.AddComponent<NewBehaviourScript52>();
		ship.gameObject.AddComponent<Rigidbody>();
		ship.brod = ship.transform;
		ship.dim = Host.Create("smoke");
		ship.dim.active = false;
		ship.raspad = Fx("debris");
		ship.vremk = 0.5f;
		return ship;
	}

	/// <summary>
	/// With the player at 800, no shell appears. At 600 one shell appears at height 300 with x
	/// nonzero, |x| at most 125 and z equal to 600 + x, so the scatter lies on a diagonal. A second
	/// shell follows between 0.9 and 1.1 s. At 400 the shell lands exactly over the player and
	/// takes 20 of its 100 health.
	/// </summary>
	[Fact]
	public void GunShellsFromAbovePlayerInRangeOncePerFrekScatteredOnlyBeyondUdaljkraj()
	{
		Player(800);
		var gun = Add<neprijatelj>("gun");
		gun.gran = Fx("shell");
		gun.pucanj = Fx("flash");
		gun.eksp = Fx("boom");
		Host.Frame();
		Assert.Empty(Named("shell"));
		player.transform.position = new Vector3(0, 0, 600);
		Host.Frame();
		var shell = Named("shell").Single().transform.position;
		Assert.Single(Named("flash"));
		Assert.Equal(300, shell.y);
		Assert.True(shell.x != 0 && Math.Abs(shell.z - 600 - shell.x) < 1e-3 && Math.Abs(shell.x) <= 125);
		Host.Run(0.9f);
		Assert.Single(Named("shell"));
		Host.Run(0.2f);
		Assert.Equal(2, Named("shell").Length);
		Assert.Equal(100, player.zivot);
		player.transform.position = new Vector3(0, 0, 400);
		Host.Run(3);
		Assert.True(Named("shell").Last().transform.position == new Vector3(0, 300, 400));
		Assert.Equal(80, player.zivot);
		Assert.Single(Named("boom"));
	}

	/// <summary>
	/// The tank's second shell, after 1.5 s, is created at (0, 420, 300), straight above the player
	/// at z 300, and the player's health stays 100.
	/// </summary>
	[Fact]
	public void TankGunDropsItsShellFromUdaljkrajOverThePlayerAndNeverHitsDirectly()
	{
		Player(300);
		var gun = Add<neprijateljtenk>("tank");
		gun.gran = Fx("shell");
		gun.pucanj = Fx("flash");
		Host.Run(1.5f);
		Assert.Equal(2, Named("shell").Length);
		Assert.True(Named("shell")[1].transform.position == new Vector3(0, 420, 300));
		Assert.Equal(100, player.zivot);
	}

	/// <summary>
	/// With nivo 9, the ship is kinematic on its first frame and released by 0.98 s at (0, -38,
	/// 15). Its health starts at 520, since 300 damage leaves 220 here and 10 leaves 510 in the
	/// armoured test. After hits totalling 620, player.pogodak reads 4 and spawn.pogoda 1. With brz
	/// 0 the ship still exists at 0.4 s, is gone by 0.6 s, and its debris appears where it stopped.
	/// </summary>
	[Fact]
	public void ShipAdvancesReportsItsHealthSmokesAndAtZeroScoresOnceAndSinksIntoDebris()
	{
		Player(0);
		Set("nivo", 9);
		var spawn = Add<spawn>("spawn");
		spawn.skin = Skin();
		var ship = Ship();
		Host.Frame();
		Assert.True(ship.rigidbody.isKinematic);
		Host.Run(0.98f);
		Assert.False(ship.rigidbody.isKinematic);
		Assert.True(ship.transform.position == new Vector3(0, -38, 15));
		// 520 − 300 = 220 is the value the companion must report, and this first hit must also
		// switch the smoke on.
		ship.SendMessage("udar", 300);
		Assert.Equal(220, ship.GetComponent<NewBehaviourScript52>().zivot);
		Assert.True(ship.dim.active);
		ship.SendMessage("udar", 220);
		ship.SendMessage("udar", 100);
		Assert.Equal(4, player.pogodak);
		Assert.Equal(1, spawn.pogoda);
		ship.brz = 0;
		var at = ship.transform.position;
		Host.Run(0.4f);
		Assert.True(ship);
		Host.Run(0.2f);
		Assert.False(ship);
		Assert.True(Named("debris").Single().transform.position == at);
	}

	/// <summary>
	/// The first hit lands with no eko-tagged objects and the second with two. After 0.7 s, health
	/// is 100 − 10 − 10 = 80 and no blast exists. A third eko object makes the next hit produce
	/// three blasts, and no error may be logged.
	/// </summary>
	[Fact]
	public void PlayerShipHitWithFewerThanThreeEkoSpotsTakesTheDamageWithoutBlasts()
	{
		Player(0);
		player.eksploz = 0;
		player.ekek = Fx("blast");
		player.SendMessage("udar", 10);
		for (int i = 0; i < 2; i++) Host.Create("eko").tag = "eko";
		player.SendMessage("udar", 10);
		Host.Run(0.7f);
		Assert.Equal(80, player.zivot);
		Assert.Empty(Named("blast"));
		Host.Create("eko").tag = "eko";
		player.SendMessage("udar", 10);
		Host.Run(0.7f);
		Assert.Equal(3, Named("blast").Length);
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// With destr false, the first hit holds the ship still for the next second and disables the
	/// neprijatelj on its cev object. The ship's own health goes from 520 to 510.
	/// </summary>
	[Fact]
	public void ArmouredShipStopsAndSilencesItsGunOnTheFirstHit()
	{
		Player(5000);
		var ship = Ship();
		ship.destr = false;
		ship.cev = Add<neprijatelj>("gun").gameObject;
		Host.Frame();
		ship.SendMessage("udar", 10);
		var at = ship.transform.position;
		Host.Run(1);
		Assert.Equal(at, ship.transform.position);
		Assert.False(ship.cev.GetComponent<neprijatelj>().enabled);
		Assert.Equal(510, ship.zivot);
	}

	/// <summary>
	/// For a ship at (0, 0, 100) in front of the camera, the drawn rectangle is (537, 359, 129, 5).
	/// After 210 damage its width is 52. With the ship moved behind the camera to z −100, nothing
	/// is drawn.
	/// </summary>
	[Fact]
	public void HealthBarFollowsTheShipsReportsOverItWhileItIsVisible()
	{
		var cam = Add<NewBehaviourScript15>("camera");
		cam.gameObject.AddComponent<Camera>();
		cam.tag = "MainCamera";
		var ship = Ship();
		ship.tag = "brod";
		ship.gameObject.AddComponent<Renderer>();
		ship.vis = ship.brz = 0;
		ship.transform.position = new Vector3(0, 0, 100);
		Host.Frame();
		Assert.Equal(new Rect(537, 359, 129, 5), Host.Drawn.Single().Rect);
		ship.SendMessage("udar", 210);
		Host.Frame();
		Assert.Equal(52, Host.Drawn.Single().Rect.width);
		ship.transform.position = new Vector3(0, 0, -100);
		Host.Frame();
		Assert.Empty(Host.Drawn);
	}

	/// <summary>The player, a plane at (500, 50, 0) and the ship's AA gun, aimed away from it.</summary>
	NewBehaviourScript23 PlaneAndAA()
	{
		Player(0);
		var plane = Add<NewBehaviourScript23>("plane");
		plane.gameObject.AddComponent<AudioSource>();
		plane.tag = "avion";
		plane.transform.position = new Vector3(500, 50, 0);
		Add<brodpucanje>("aa").metak = Fx("tracer");
		return plane;
	}

	/// <summary>
	/// There is no tracer by 0.9 s and some by 1.3 s. Two seconds later, the health the player has
	/// lost must equal the lives the plane has lost out of 20.
	/// </summary>
	[Fact]
	public void ShipAATurnsToThePlaneFiresWithin20DegreesAndHitsWithin4()
	{
		var plane = PlaneAndAA();
		Host.Run(0.9f);
		Assert.Empty(Named("tracer"));
		Host.Run(0.4f);
		Assert.NotEmpty(Named("tracer"));
		Assert.Equal(100, player.zivot);
		Host.Run(2);
		Assert.True(player.zivot < 100 && plane.zivoti == 20 - (100 - player.zivot));
	}

	/// <summary>
	/// Downing the plane with 20 damage must leave no tracers over the next 10 s and the player at
	/// 80. Any logged errors must be MissingReferenceExceptions from brodpucanje, and an empty log
	/// also passes.
	/// </summary>
	[Fact]
	public void ShipAAStopsOnceItsPlaneIsDown()
	{
		var plane = PlaneAndAA();
		plane.dimi = Host.Create("smoke").transform;
		plane.raspad1 = Fx("wreck");
		plane.brod = player.transform;
		Host.Frame();
		plane.SendMessage("udari", 20f);
		Host.Run(10);
		Assert.False(plane);
		Assert.Empty(Named("tracer"));
		Assert.Equal(80, player.zivot);
		Assert.All(Host.Errors, e => Assert.StartsWith("brodpucanje: MissingReferenceException", e));
	}

	/// <summary>
	/// (0, 71, 500) is just above 70. (0, 70, 2500) is about 2501 from the origin. (300, 70, 2300)
	/// is at 70 and about 2321 away, the one spot inside both limits. So exactly one tracer is
	/// expected across the three frames.
	/// </summary>
	[Fact]
	public void ShipAAHoldsFireAtAPlaneAbove70OrFromBeyond2500()
	{
		Player(0);
		var plane = Host.Create("plane");
		plane.tag = "avion";
		var aa = Add<brodpucanje>("aa");
		aa.metak = Fx("tracer");
		foreach (var at in new[] { new Vector3(0, 71, 500), new Vector3(0, 70, 2500), new Vector3(300, 70, 2300) })
		{
			plane.transform.position = at;
			Host.Frame();
		}
		Assert.Single(Named("tracer"));
	}

	/// <summary>
	/// At 100 the player is outside the mine's udalj and at 99 inside, so the limit lies between
	/// them. The single boom takes 40 health.
	/// </summary>
	[Fact]
	public void MineBlowsUpOnceWhenThePlayerComesWithinUdalj()
	{
		Player(100);
		var mine = Add<NewBehaviourScript57>("mine");
		mine.eksp = Fx("boom");
		Host.Frame();
		Assert.Empty(Named("boom"));
		player.transform.position = new Vector3(0, 0, 99);
		Host.Run(1);
		Assert.Single(Named("boom"));
		Assert.Equal(60, player.zivot);
	}

	/// <summary>
	/// The first round appears on the first frame at the gun's position, and no more appear by 0.16
	/// s. Over 10 s, gaps of 0.2 to 1 s give 10 to 50 more rounds, hence the range 10 to 51
	/// including the first.
	/// </summary>
	[Fact]
	public void AutoGunFiresAtOnceThenEvery02To1Seconds()
	{
		var gun = Add<NewBehaviourScript12>("auto");
		gun.meci = Fx("round");
		gun.transform.position = new Vector3(1, 2, 3);
		Host.Frame();
		Assert.Equal(gun.transform.position, Named("round").Single().transform.position);
		Host.Run(0.16f);
		Assert.Single(Named("round"));
		Host.Run(10);
		Assert.InRange(Named("round").Length, 10, 51);
	}

	/// <summary>
	/// With no player object, the gun's error is logged first and the ship's errors are logged too.
	/// Even after 600 damage, the ship still exists and has moved past z 14.
	/// </summary>
	[Fact]
	public void GunAndShipWithoutAPlayerLogTheirErrorsAndTheShipSailsOn()
	{
		Add<neprijatelj>("gun");
		var ship = Ship();
		Host.Frame();
		ship.SendMessage("udar", 600);
		Host.Run(1);
		Assert.Contains("neprijatelj: NullReferenceException", Host.Errors.First());
		Assert.Contains(Host.Errors, e => e.StartsWith("NewBehaviourScript18: NullReferenceException"));
		Assert.True(ship && ship.transform.position.z > 14);
	}
}
