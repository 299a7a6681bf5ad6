// Enemy aircraft (avion, aviondorni, avionmersesmit, avionstuka, avionstuka1, avionv1, avionwulf, NewBehaviourScript6).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the enemy aircraft scripts against a scene the constructor builds for every test. The
/// scene has a player and a spawn object that record the messages they get, a joystick tagged
/// "okret", the "cilj" and "ciljvisoki" points at height 25, our own plane, a life counter and five
/// prefabs. Plane creates an enemy with collider, rigidbody and child parts, adds the script, and
/// fills its public fields by reflection, skipping names the type lacks, so one helper serves all
/// eight types. Tests then send udar or collision messages, run time, and compare the recorded
/// messages, object counts by name and script fields.
/// </summary>
public class AircraftTests : World
{
	/// <summary>
	/// Records each message it receives as text, in arrival order. Tests compare whole lists, so an
	/// extra or missing message fails them.
	/// </summary>
	public class Got : MonoBehaviour
	{
		public readonly List<string> heard = new List<string>();
		/// <summary>
		/// Taking object lets any argument type arrive and be printed, such as the int 20 that
		/// gives "udar 20".
		/// </summary>
		void udar(object v) { heard.Add("udar " + v); }
		void brojac() { heard.Add("brojac"); }
		void pogodak(int n) { heard.Add("pogodak " + n); }
	}

	/// <summary>
	/// The eight types feed every Types theory and the tests that build one plane per type. Adding
	/// one changes the expected counts of 8 wrecks, 7 brojac messages and 9 wreck1.
	/// </summary>
	static readonly Type[] all = { typeof(avion), typeof(aviondorni), typeof(avionmersesmit), typeof(avionstuka),
		typeof(avionstuka1), typeof(avionv1), typeof(avionwulf), typeof(NewBehaviourScript6) };
	public static IEnumerable<object[]> Types => all.Select(t => new object[] { t });
	Got player, spawner;
	Joystick stick;
	NewBehaviourScript23 ours;
	NewBehaviourScript52 life;
	Transform target, high;
	GameObject wreck, wreck1, bomb, shot, torpedo;

	/// <summary>
	/// The Stalingrad test also passes Build to Host.Scene, so the scene it loads gets the same
	/// objects.
	/// </summary>
	public AircraftTests() { Build(); }

	void Build()
	{
		player = Add<Got>("player");
		player.tag = "Player";
		spawner = Add<Got>("spawn");
		stick = Add<Joystick>("joystick");
		stick.tag = "okret";
		// This 200x200 inset at the origin is where the kill test's press at (150,150) lands.
		stick.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 200, 200);
		target = Host.Create("cilj").transform;
		// Both points sit at height 25. Tests expect planes that fly level to hold y=25, and
		// wrecks to land 60 below the point struck.
		target.position = new Vector3(0, 25, 0);
		high = Host.Create("ciljvisoki").transform;
		high.position = new Vector3(200, 25, 0);
		ours = Host.Create("our plane", typeof(AudioSource), typeof(NewBehaviourScript23)).GetComponent<NewBehaviourScript23>();
		ours.tag = "avion";
		// Our plane sits on cilj, so shots aimed at cilj reach it and its zivoti counts them.
		ours.transform.position = target.position;
		ours.brod = player.transform;
		life = Add<NewBehaviourScript52>("life");
		wreck = Prefab("wreck");
		wreck1 = Prefab("wreck1");
		bomb = Prefab("bomb");
		shot = Prefab("shot");
		torpedo = Prefab("torpedo");
	}

	GameObject Part(GameObject plane, string name)
	{
		var part = Host.Create(name);
		part.transform.parent = plane.transform;
		part.transform.localPosition = Vector3.zero;
		return part;
	}

	MonoBehaviour Plane(Type type, float x, float z, float yaw = 0)
	{
		var p = Host.Create(type.Name, typeof(BoxCollider), typeof(Rigidbody));
		p.tag = "Enemy";
		p.transform.position = new Vector3(x, 0, z);
		p.transform.eulerAngles = new Vector3(0, yaw, 0);
		((BoxCollider)p.collider).size = new Vector3(10, 4, 10);
		GameObject smoke = Part(p, "smoke"), model = Part(p, "model"), cam = Part(p, "cam");
		// Smoke and camera start inactive so tests can see when a script turns them on.
		smoke.active = cam.active = false;
		var s = (MonoBehaviour)p.AddComponent(type);
		// GetField returns null for a field the type lacks, and ?. then skips the set. "avion" and
		// "ado" both get the model, and "ciljanje" gets the plane itself.
		foreach (var (f, v) in new (string, object)[] { ("dim", smoke), ("raspad", wreck.transform), ("raspad1", wreck1.transform),
			("avion", model.transform), ("ado", model.transform), ("cam", cam.transform), ("bomba", bomb.transform),
			("metak", shot.transform), ("ciljanje", p.transform), ("broz", life.transform), ("torp", Part(p, "torp")), ("torped", torpedo.transform) })
			type.GetField(f)?.SetValue(s, v);
		return s;
	}

	/// <summary>
	/// z comes before x, so Plane&lt;T&gt;(-300, 0, 200) places the plane at x=200, z=-300 with yaw
	/// 0.
	/// </summary>
	T Plane<T>(float z, float yaw = 0, float x = 0) where T : MonoBehaviour { return (T)Plane(typeof(T), x, z, yaw); }

	/// <summary>
	/// A name the type lacks makes GetField return null, and the GetValue call then throws.
	/// </summary>
	static T F<T>(object script, string field) { return (T)script.GetType().GetField(field).GetValue(script); }

	/// <summary>
	/// Points the plane straight at the transform, so the test does not depend on the script's own
	/// turning.
	/// </summary>
	static void Aim(Component plane, Transform at) { plane.transform.rotation = Quaternion.LookRotation(at.position - plane.transform.position); }

	[Fact]
	public void AvionStartsAtItsHeightHomesOnTheTargetHurtsThePlayerAndLeavesAWreck()
	{
		// The plane spawns 300 short of cilj at yaw 40 and first snaps to height 25. It strikes
		// between 4 and 8 seconds: the player hears one "udar 20", the plane is gone and one
		// wreck1 is left.
		var p = Plane<avion>(-300, 40);
		Host.Frame();
		Assert.Equal(25, p.transform.position.y);
		Host.Run(4);
		Assert.Empty(player.heard);
		Host.Run(4);
		Assert.Equal(new[] { "udar 20" }, player.heard);
		Assert.False(p);
		Assert.Single(Named("wreck1"));
	}

	[Fact]
	public void AvionBackFromWanderingHomesOnItsTargetAgainNotOnTheZeroObject()
	{
		var p = Plane<avion>(-300);
		var zero = Host.Create("zero");
		zero.tag = "zero";
		zero.transform.position = new Vector3(0, 25, -300);
		Host.Frame();
		// This forces samolet off with dd = 1. One frame later samolet is set again and targ is
		// cilj, not the "zero" object placed on the plane's path at z=-300.
		p.samolet = false;
		p.dd = 1;
		Host.Frame();
		Assert.True(p.samolet);
		Assert.Same(target, p.targ);
		Host.Run(8);
		Assert.Equal(new[] { "udar 20" }, player.heard);
		Assert.True((Named("wreck1").Single().transform.position - target.position).magnitude < 30);
	}

	[Theory]
	[InlineData(typeof(aviondorni), -300)]
	[InlineData(typeof(avionstuka), -1000)]
	[InlineData(typeof(avionstuka1), -1000)]
	[InlineData(typeof(avionv1), -1000)]
	[InlineData(typeof(avionwulf), -1000)]
	public void OtherPlanesBackFromWanderingHomeOnCiljAgain(Type type, float zeroZ)
	{
		var p = Plane(type, 0, -300);
		var zero = Host.Create("zero");
		zero.tag = "zero";
		zero.transform.position = new Vector3(0, 25, zeroZ);
		Host.Frame();
		// Fields are reached by reflection because the theory only has the Type.
		type.GetField("samolet").SetValue(p, false);
		type.GetField("dd").SetValue(p, 1);
		Host.Frame();
		Assert.True(F<bool>(p, "samolet"));
		Assert.Same(target, F<Transform>(p, "targ"));
	}

	[Theory]
	[MemberData(nameof(Types))]
	public void APlaneKilledTwiceInOneFrameReportsOneKillAndLeavesOneWreck(Type type)
	{
		var p = Plane(type, 0, -3000);
		var q = Plane(type, 100, -3000);
		Host.Frame();
		// p gets two lethal hits and q a hit plus a collision, all in one frame. Each plane must
		// still give one wreck, one brojac to the player and one "pogodak 1" to spawn.
		p.SendMessage("udar", 10);
		p.SendMessage("udar", 10);
		q.SendMessage("udar", 10);
		q.SendMessage("OnCollisionEnter");
		Host.Frame();
		Assert.False(p || q);
		Assert.Equal(2, Named("wreck").Length);
		Assert.Empty(Named("wreck1"));
		Assert.Equal(new[] { "brojac", "brojac" }, player.heard);
		Assert.Equal(new[] { "pogodak 1", "pogodak 1" }, spawner.heard);
	}

	[Fact]
	public void BomberDropsFourBombsOncePastZMinus100ThenHurtsThePlayer()
	{
		// Starting at z=-50 facing -z with yaw 180, the bomber passes z=-100 within a frame's
		// travel, no further than -101.5. The loop below steps single frames until the first bomb
		// exists.
		var p = Plane<aviondorni>(-50, 180);
		var cam = F<Transform>(p, "cam").gameObject;
		Host.Frame();
		Assert.Equal(25, p.transform.position.y);
		while (Named("bomb").Length == 0) Host.Frame();
		Assert.InRange(p.transform.position.z, -101.5f, -100);
		Assert.True(cam.active);
		// By 1.3 seconds after the first bomb there are four bombs and no hit yet. 0.4 seconds
		// later the player hears "udar 20" and the camera is off, and 3 more seconds add no bombs.
		Host.Run(1.3f);
		Assert.Equal(4, Named("bomb").Length);
		Assert.Empty(player.heard);
		Host.Run(0.4f);
		Assert.Equal(new[] { "udar 20" }, player.heard);
		Assert.False(cam.active);
		Host.Run(3);
		Assert.Equal(4, Named("bomb").Length);
	}

	[Fact]
	public void FighterFiresFromWithin900UnitsAndItsShotsWearDownThePlayersPlane()
	{
		var p = Plane<avionmersesmit>(-960);
		Host.Frame();
		// This type starts somewhere in -25..74 rather than at the fixed 25 of avion and the
		// bomber.
		Assert.InRange(p.transform.position.y, -25, 74);
		Host.Run(1);
		Assert.Empty(Named("shot"));
		Host.Run(1);
		int shots = Named("shot").Length;
		// Between 1 and 2 seconds it comes within 900 units and fires 2 to 4 shots. Each shot
		// removes one from our plane's zivoti, which starts at 20.
		Assert.InRange(shots, 2, 4);
		Assert.Equal(20 - shots, ours.zivoti);
	}

	[Fact]
	public void FighterHoldsFireBeyond20DegreesOr900UnitsAndHurtsThePlayerOnlyWithin4()
	{
		var p = Plane<avionmersesmit>(-1000);
		// With damping 0 the heading set by Turn, an offset from the line to cilj, stays in place
		// while the frames run.
		p.damping = 0;
		Host.Frame();
		p.transform.position = new Vector3(0, 25, -500);
		void Turn(float yaw) { p.transform.rotation = Quaternion.LookRotation(target.position - p.transform.position) * Quaternion.Euler(0, yaw, 0); }
		// At 25 degrees nothing fires in 0.5 seconds. At 10 one shot fires, zivoti drops to 19 and
		// the player hears nothing. Head-on at 500 units the player hears "udar 1". At 1000 units
		// no third shot comes.
		Turn(25);
		Host.Run(0.5f);
		Assert.Empty(Named("shot"));
		Turn(10);
		Host.Frame();
		Assert.Single(Named("shot"));
		Assert.Equal(19, ours.zivoti);
		Assert.Empty(player.heard);
		Turn(25);
		Host.Run(0.4f);
		Turn(0);
		Host.Frame();
		Assert.Equal(new[] { "udar 1" }, player.heard);
		p.transform.position = new Vector3(0, 25, -1000);
		Turn(0);
		Host.Run(0.5f);
		Assert.Equal(2, Named("shot").Length);
	}

	[Fact]
	public void DiveBomberStrikesOnceBelowItsTargetAndFliesOnLeavingItsCamera()
	{
		var p = Plane<avionstuka>(-300);
		var cam = F<Transform>(p, "cam");
		Host.Frame();
		Assert.InRange(p.transform.position.y, -25, 74);
		// Aimed at cilj, it strikes once within 5 seconds and leaves wreck1 exactly 60 below cilj.
		// The camera is detached but on, and the plane itself survives.
		Aim(p, target);
		Host.Run(5);
		Assert.Equal(new[] { "udar 20" }, player.heard);
		Assert.Equal(target.position - new Vector3(0, 60, 0), Named("wreck1").Single().transform.position);
		Assert.True(cam.gameObject.active);
		Assert.Null(cam.parent);
		Assert.True(p);
	}

	[Theory]
	[InlineData(typeof(avionstuka), "cilj")]
	[InlineData(typeof(avionwulf), "ciljvisoki")]
	public void DiveBomberSpawnedOffCourseTurnsToItsTargetAndStrikes(Type type, string cilj)
	{
		var aim = GameObject.Find(cilj).transform;
		var p = Plane(type, aim.position.x, -300, 40);
		// Spawned at yaw 40 with no Aim call, the plane must turn to the named point by itself
		// before the strike.
		type.GetField("cilj").SetValue(p, cilj);
		Host.Run(8);
		Assert.Equal(new[] { "udar 20" }, player.heard);
		Assert.Equal(aim.position - new Vector3(0, 60, 0), Named("wreck1").Single().transform.position);
	}

	[Fact]
	public void Stuka1HomesOnAnotherTargetAndVanishesThereWithoutAWreck()
	{
		var p = Plane<avionstuka1>(-300, -40);
		// Set on ciljvisoki at yaw -40, it strikes once and is gone with no wreck1.
		p.cilj = "ciljvisoki";
		Host.Frame();
		Assert.InRange(p.transform.position.y, -25, 74);
		Host.Run(8);
		Assert.Equal(new[] { "udar 20" }, player.heard);
		Assert.False(p);
		Assert.Empty(Named("wreck1"));
	}

	[Fact]
	public void FlyingBombHidesItsModelOnTheTargetAndStrikesOnce()
	{
		var p = Plane<avionv1>(-300);
		p.brz = 100;
		Host.Frame();
		Assert.InRange(p.transform.position.y, -25, 74);
		Aim(p, target);
		Host.Run(4);
		Assert.Equal(new[] { "udar 20" }, player.heard);
		// On the strike the model is hidden, the camera detached and wreck1 placed 60 below cilj.
		Assert.False(F<Transform>(p, "avion").gameObject.active);
		Assert.Null(F<Transform>(p, "cam").parent);
		Assert.Equal(target.position - new Vector3(0, 60, 0), Named("wreck1").Single().transform.position);
	}

	[Fact]
	public void WulfStrikesOnlyTheHighTarget()
	{
		var p = Plane<avionwulf>(-300, 0, 200);
		p.cilj = "ciljvisoki";
		// other keeps the default cilj and is aimed at it, yet only the plane aimed at ciljvisoki
		// strikes. That gives one udar and one wreck1 below high, while other's camera stays
		// attached.
		var other = Plane<avionwulf>(-300);
		Host.Frame();
		Assert.InRange(p.transform.position.y, -25, 74);
		Aim(p, high);
		Aim(other, target);
		Host.Run(6);
		Assert.Equal(new[] { "udar 20" }, player.heard);
		Assert.Equal(high.position - new Vector3(0, 60, 0), Named("wreck1").Single().transform.position);
		Assert.Null(F<Transform>(p, "cam").parent);
		Assert.NotNull(F<Transform>(other, "cam").parent);
	}

	[Fact]
	public void TorpedoPlaneDropsOneTorpedoWithin1700AndTurnsAway()
	{
		var p = Plane<NewBehaviourScript6>(-2000);
		p.brz = 200;
		Host.Frame();
		Assert.Equal(25, p.transform.position.y);
		// No torpedo in the first second. By two seconds one has dropped, the torp part is off and
		// the plane is tagged "zero". Six more seconds add no torpedo, the plane points away from
		// cilj and the player is never hit.
		Host.Run(1);
		Assert.Empty(Named("torpedo"));
		Host.Run(1);
		Assert.Single(Named("torpedo"));
		Assert.False(p.torp.active);
		Assert.Equal("zero", p.tag);
		Host.Run(6);
		Assert.Single(Named("torpedo"));
		Assert.True(Vector3.Dot(p.transform.forward, target.position - p.transform.position) < 0);
		Assert.Empty(player.heard);
	}

	[Fact]
	public void DamageShowsSmokeAndTheKillLeavesAWreckAndReportsToPlayerJoystickAndSpawn()
	{
		// One plane per type, 100 apart at z=-3000, each with zivot 30, then hit for 5, 10 and 15.
		var planes = all.Select((t, i) => Plane(t, i * 100, -3000)).ToList();
		foreach (var p in planes) p.GetType().GetField("zivot").SetValue(p, 30);
		Host.MousePosition = new Vector3(150, 150, 0);
		foreach (var p in planes)
		{
			var smoke = F<GameObject>(p, "dim");
			p.SendMessage("udar", 5);
			// Only avionwulf shows smoke after the first 5 damage. Every type shows it after 15.
			Assert.Equal(p is avionwulf, smoke.active);
			p.SendMessage("udar", 10);
			Assert.True(smoke.active);
			// Releasing and re-pressing at (150,150) gives the joystick position 0.5. The killing
			// hit then resets it to 0.
			Host.Hold(0, false);
			Host.Frame();
			Host.Hold(0, true);
			Host.Frame();
			Assert.Equal(0.5f, stick.position.x);
			p.SendMessage("udar", 15);
			Assert.Equal(0, stick.position.x);
			// The plane still exists right after the killing SendMessage and is gone after the
			// next frame.
			Assert.True(p);
			Host.Frame();
			Assert.False(p);
		}
		Assert.Equal(0, life.zivot);
		Assert.Equal(8, Named("wreck").Length);
		Assert.Equal(Enumerable.Repeat("brojac", 8), player.heard);
		Assert.Equal(Enumerable.Repeat("pogodak 1", 8), spawner.heard);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ABulletsCollisionKillsButEnemiesThatIgnoreEachOtherMeetSafely()
	{
		var planes = all.Select((t, i) => Plane(t, i * 100, -3000)).ToList();
		var spared = Plane<avion>(-3000, 0, -100);
		// Besides spared with colider off, NewBehaviourScript6 is also expected to survive its
		// bullet.
		spared.colider = false;
		planes.Add(spared);
		GameObject[] fighters = { Plane<avionmersesmit>(-3000, 0, 2000).gameObject, Plane<avionmersesmit>(-3000, 0, 3000).gameObject };
		var pair = new[] { Plane<avion>(-3000, 0, 4000).gameObject, Plane<avion>(-3000, 0, 5000).gameObject };
		Host.Frame();
		foreach (var p in planes)
		{
			var bullet = Host.Create("bullet", typeof(BoxCollider), typeof(Rigidbody), typeof(NewBehaviourScript1));
			// Each bullet starts 15 units behind its plane, facing the same way, so it flies into
			// it.
			bullet.transform.position = p.transform.position - p.transform.forward * 15;
			bullet.transform.rotation = p.transform.rotation;
		}
		// Two fighters and two avions are overlapped: the fighters survive and the avion pair does
		// not.
		fighters[1].transform.position = fighters[0].transform.position;
		pair[1].transform.position = pair[0].transform.position;
		Host.Run(0.3f);
		Assert.Equal(new[] { typeof(NewBehaviourScript6), typeof(avion) }, planes.Where(p => p).Select(p => p.GetType()));
		// 9 wreck1 is 7 planes killed by bullets plus the 2 of the avion pair. The 7 brojac
		// messages come from the bullet kills only.
		Assert.Equal(9, Named("wreck1").Length);
		Assert.Equal(new[] { "brojac", "pogodak 1" }, new[] { player.heard, spawner.heard }.Select(h => h.Distinct().Single()));
		Assert.Equal(7, player.heard.Count);
		Assert.True(fighters[0] && fighters[1]);
		Assert.False(pair[0] || pair[1]);
	}

	[Fact]
	public void OnTheStalingradAirLevelFastPlanesStartNear1500AndDiveFasterFromLevel5()
	{
		// nivo 5 is set before the scene loads, and nivo 4 before the later stuka, which then gets
		// the slower brz of 140..160.
		Set("nivo", 5);
		Host.Scene("stalingrad avion", Build);
		Host.Load("stalingrad avion");
		var fast = new MonoBehaviour[] { Plane<avionstuka>(-3000), Plane<avionwulf>(-3000, 0, 100), Plane<avionmersesmit>(-3000, 0, 200) };
		var v1 = Plane<avionv1>(-3000, 0, 300);
		Host.Frame();
		Set("nivo", 4);
		var slow = Plane<avionstuka>(-3000, 0, 400);
		Host.Frame();
		// The fast three start in 1450..1549, v1 keeps the low -25..74 band, and the fast stuka
		// and wulf get brz 200..230.
		foreach (var p in fast) Assert.InRange(p.transform.position.y, 1450, 1549);
		Assert.InRange(v1.transform.position.y, -25, 74);
		Assert.InRange(((avionstuka)fast[0]).brz, 200, 230);
		Assert.InRange(((avionwulf)fast[1]).brz, 200, 230);
		Assert.InRange(slow.brz, 140, 160);
	}

	[Fact]
	public void AMissingTargetOrJoystickIsLoggedAndTheFrameGoesOn()
	{
		var lost = Plane<avion>(-3000);
		lost.cilj = "nowhere";
		var p = Plane<avionstuka1>(-3000, 0, 100);
		// A missing cilj and a retagged joystick make lookups fail. avion logs 6 errors in 0.1
		// seconds while frames keep running.
		stick.tag = "Untagged";
		Host.Run(0.1f);
		Assert.Equal(6, Host.Errors.Count(e => e.StartsWith("avion: NullReferenceException")));
		// avionstuka1 still moves past z=-2996 despite its failures.
		Assert.True(p.transform.position.z > -2996);
		p.SendMessage("udar", 10);
		Host.Frame();
		Assert.Contains(Host.Errors, e => e.StartsWith("avionstuka1: NullReferenceException"));
		Assert.False(p);
		Assert.Single(Named("wreck"));
		// The kill still leaves a wreck and sends brojac, but spawn hears nothing.
		Assert.Equal(new[] { "brojac" }, player.heard);
		Assert.Empty(spawner.heard);
	}
}
