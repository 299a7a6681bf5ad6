// Player stations (top, top1, toptenk, brod, brod1, tenk, brodokr, NewBehaviourScript23, 50).
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests guns, ships and the tank, driven by stick presses and udar or udari messages. Health and
/// heat bars are measured as drawn widths.
/// </summary>
public class StationTests : World
{
	/// <summary>
	/// Each unit of x or y moves the pointer 100 pixels from (100,100), so (0.5, 0) becomes (150,
	/// 100). Mouse button 0 is then held.
	/// </summary>
	static void Press(float x, float y)
	{
		Host.MousePosition = new Vector3(100 + 100 * x, 100 + 100 * y, 0);
		Host.Hold(0, true);
	}

	/// <summary>
	/// Counts only buttons, in the order they were drawn this frame, and clicks the centre of the
	/// nth.
	/// </summary>
	static void Pick(int n)
	{
		var r = Host.Drawn.Where(c => c.Kind == "Button").ElementAt(n).Rect;
		Host.Click(new Vector2(r.x + r.width / 2, r.y + r.height / 2));
	}

	/// <summary>
	/// Uses the last draw of the bar texture, so any earlier draw of it in the frame is ignored.
	/// </summary>
	static float Width(Texture bar) { return Host.Drawn.Last(c => c.Texture == bar).Rect.width; }

	/// <summary>
	/// dynamic lets one helper fill top, top1 and toptenk, which share these field names. Shells
	/// appear at the muzzle, placed at (0,1,2).
	/// </summary>
	static dynamic Gun(Type type)
	{
		dynamic gun = Host.Create(type.Name, type, typeof(AudioSource)).GetComponent(type);
		gun.metak = Fx("shell");
		gun.puska = Host.Create("muzzle").transform;
		gun.puska.position = new Vector3(0, 1, 2);
		gun.pucka = Stick();
		gun.tex = Blank("heat");
		return gun;
	}

	/// <summary>
	/// vatra starts inactive so the tests can see a hit switch it on.
	/// </summary>
	static brod1 Home()
	{
		var home = Add<brod1>("home");
		home.vatra = Host.Create("fire");
		home.vatra.active = false;
		return home;
	}

	/// <summary>
	/// spawn.a turns to 1 when a mission ends.
	/// </summary>
	static spawn Spawn()
	{
		Set("nivo", 9);
		var spawn = Add<spawn>("spawn");
		spawn.skin = Skin();
		return spawn;
	}

	[Theory]
	[InlineData(typeof(top))]
	[InlineData(typeof(top1))]
	[InlineData(typeof(toptenk))]
	public void GunFiresFromItsMuzzleEveryIspalaPlusFrekWhileTheFireStickIsHeld(Type type)
	{
		var gun = Gun(type);
		Host.Run(0.5f);
		// Without a press, no shell is fired even after half a second.
		Assert.Empty(Named("shell"));
		Press(0.5f, 0);
		Host.Run(0.04f);
		Assert.True(Named("shell").Single().transform.position == new Vector3(0, 1, 2));
		Assert.True(gun.audio.isPlaying);
		// Firing sets b to 1, and within 0.12 s it drops back to 0. About one second of holding
		// gives three shells. Once the button is released no more are fired and the sound stops.
		Assert.Equal(1, (int)gun.b);
		Host.Run(0.12f);
		Assert.Equal(0, (int)gun.b);
		Host.Run(0.88f);
		Assert.Equal(3, Named("shell").Length);
		Host.Hold(0, false);
		Host.Run(1);
		Assert.Equal(3, Named("shell").Length);
		Assert.False(gun.audio.isPlaying);
	}

	[Fact]
	public void HeatBarDrainsWhileFiringRecoversIdleUpTo10AndAHitCosts10WithThreeEffects()
	{
		top gun = Gun(typeof(top));
		Host.Frame();
		Press(0.5f, 0);
		Host.Run(12);
		// After 12 s of firing, the bar shows about 8 in units of 1024/60 pixels.
		Assert.InRange(Width(gun.tex), 7.9f * 1024 / 60, 8.1f * 1024 / 60);
		Host.Hold(0, false);
		Host.Run(1);
		// Left idle, usijanje climbs about 1 per second, then stops at 10.
		Assert.InRange(gun.usijanje, 8.9f, 9.1f);
		Host.Run(2);
		Assert.InRange(gun.usijanje, 10, 10.05f);
		gun.ekek = Fx("spark");
		gun.ek = gun.ek1 = Host.Create("deck").transform;
		gun.ek2 = Host.Create("stern").transform;
		gun.ek2.position = new Vector3(5, 0, 0);
		// A udar of 20 leaves zivot at 90. Sparks then appear one at a time, and the third lands
		// at ek2.
		gun.SendMessage("udar", 20);
		Assert.Equal(90, gun.zivot);
		Host.Run(0.1f);
		Assert.Single(Named("spark"));
		Host.Run(0.2f);
		Assert.Equal(2, Named("spark").Length);
		Host.Run(0.4f);
		Assert.Equal(gun.ek2.position, Named("spark")[2].transform.position);
	}

	[Fact]
	public void StationPickerSwitchesToTheChosenStationAndCloses()
	{
		var ship = Add<brod>("ship");
		ship.ahe = Blank("picker");
		var stations = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			stations[i] = ((top)Gun(typeof(top))).gameObject;
			stations[i].active = false;
		}
		ship.toppramac = stations[0];
		ship.topkrma = stations[1];
		ship.toplevi = stations[2];
		ship.topdesni = stations[3];
		ship.kabina = Host.Create("cabin");
		// Setting a to 1 opens the picker on the next frame.
		ship.a = 1;
		Host.Frame();
		// Button 0 enables the first station and hides the cabin. The picker and its ahe texture
		// are gone on the next frame.
		Pick(0);
		Assert.Equal(new[] { true, false, false, false }, stations.Select(s => s.active));
		Assert.False(ship.kabina.active);
		Host.Frame();
		Assert.DoesNotContain(Host.Drawn, c => c.Kind == "Button" || c.Texture == ship.ahe);
		ship.a = 1;
		Host.Frame();
		// Button 4 enables the fourth station, and button 2 brings back the cabin with every
		// station off.
		Pick(4);
		Assert.Equal(new[] { false, false, false, true }, stations.Select(s => s.active));
		ship.a = 1;
		Host.Frame();
		Pick(2);
		Assert.True(ship.kabina.active && stations.All(s => !s.active));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ShipHitCostsTheDamageSetsItAlightAndShowsThreeBlastsOnItsDeck()
	{
		var ship = Add<brod>("ship");
		ship.tex = Blank("health");
		ship.vatra = Host.Create("fire");
		ship.vatra.active = false;
		ship.ekek = Fx("blast");
		for (int i = 0; i < 3; i++) Host.Create("eko").tag = "eko";
		ship.SendMessage("udar", 20);
		Host.Run(0.7f);
		Assert.Equal(80, ship.zivot);
		Assert.True(ship.vatra.active);
		Assert.Equal(3, Named("blast").Length);
		// The bar is zivot/100 of 1024, so 80 gives 0.8 × 1024. One blast appears for each of the
		// three eko objects.
		Assert.Equal(0.8f * 1024, Width(ship.tex));
	}

	[Fact]
	public void StationShipAtZeroHealthEndsTheMissionOnceAndHoldsItsBarAtZero()
	{
		var spawn = Spawn();
		var ship = Add<brod>("ship");
		ship.tex = Blank("health");
		ship.vatra = Host.Create("fire");
		ship.ekek = Fx("blast");
		for (int i = 0; i < 3; i++) Host.Create("eko").tag = "eko";
		// 120 overshoots the health, and zivot is held at 0 rather than going negative. The second
		// hit must not end the mission again: medalja stays 1, time stays at 0.1 and spawn.a at 1.
		ship.SendMessage("udar", 120);
		Host.Run(1);
		ship.SendMessage("udar", 20);
		Host.Run(1);
		Assert.Equal(0, ship.zivot);
		Assert.Equal(0, Width(ship.tex));
		Assert.Equal(0.1f, Time.timeScale);
		Assert.Equal(1, spawn.a);
		Assert.Equal(1, Get("medalja"));
	}

	[Fact]
	public void ShipAtZeroHealthEndsTheMissionOnceAndAHitWithoutEkoObjectsStillCounts()
	{
		var spawn = Spawn();
		var home = Home();
		// Without eko objects the hit still takes 60, from 100 to 40, and logs no error.
		home.SendMessage("udar", 60);
		Assert.Empty(Host.Errors);
		Assert.Equal(40, home.zivot);
		Assert.True(home.vatra.active);
		home.eksploz = 1;
		// Setting eksploz alone does not end the mission, and time stays at 1.
		Host.Frame();
		Assert.Equal(1, Time.timeScale);
		// The second 60 brings zivot to 0, and only then does the mission end.
		home.SendMessage("udar", 60);
		Host.Run(1);
		Assert.Equal(0, home.zivot);
		Assert.Equal(0.1f, Time.timeScale);
		Assert.Equal(1, spawn.a);
		Assert.Equal(1, Get("medalja"));
		Assert.Empty(Host.Errors);
	}

	static tenk Tank()
	{
		var stick = Stick();
		var tank = Add<tenk>("tank");
		tank.rotateJoystick = stick;
		tank.dim = Host.Create("exhaust", typeof(ParticleEmitter)).transform;
		tank.gusenice = Host.Create("tracks", typeof(Renderer));
		tank.kupola = Host.Create("turret");
		return tank;
	}

	[Fact]
	public void TankDrivesWithTheStickSmokingAndScrollingItsTracksAndDiesOnAHit()
	{
		// On Android the stick drives the tank.
		Host.Platform = RuntimePlatform.Android;
		var spawn = Spawn();
		var tank = Tank();
		Press(0, 0.5f);
		Host.Run(1);
		// A half-forward stick covers 60 in one second, and half-back reverses at the same rate. A
		// push of 0.1 does not move the tank and turns the exhaust emission to 0.
		Assert.Equal(60, tank.transform.position.z, 3);
		Assert.Equal(80, tank.dim.particleEmitter.maxEmission);
		Assert.Equal(new Vector2(0, 0.1f * Time.time), tank.gusenice.renderer.material.offsets["_BumpMap"]);
		Press(0, -0.5f);
		Host.Run(0.5f);
		Assert.Equal(30, tank.transform.position.z, 3);
		Press(0, 0.1f);
		Host.Run(0.5f);
		Assert.Equal(30, tank.transform.position.z, 3);
		Assert.Equal(0, tank.dim.particleEmitter.minEmission);
		// The hit slows time to 0.1 and ends the mission. pocetak loads between 5.8 and 6.2 s
		// afterward.
		tank.SendMessage("udar");
		Assert.Equal(0.1f, Time.timeScale);
		Assert.Equal(1, spawn.a);
		Host.Run(5.8f);
		Assert.Empty(Host.LoadedLevels);
		Host.Run(0.4f);
		Assert.Equal(new[] { "pocetak" }, Host.LoadedLevels);
	}

	[Fact]
	public void OnDesktopTheTankDrivesOnlyForwardOnTheRightButtonOrStickAndHoldsWhileAPlaneIsUp()
	{
		var tank = Tank();
		Press(0, -0.5f);
		Host.Run(0.5f);
		Host.Hold(0, false);
		Host.Hold(1, true);
		Host.Run(0.5f);
		// Off Android, the backward stick and then the right button leave the tank at 60 with no
		// reverse. Once an avion-tagged object exists, the tank holds still.
		Assert.Equal(60, tank.transform.position.z, 3);
		Host.Create("plane").tag = "avion";
		Host.Run(0.5f);
		Assert.Equal(60, tank.transform.position.z, 3);
	}

	[Fact]
	public void ShipSteersWithTheStick()
	{
		var stick = Stick();
		var ship = Add<brodokr>("ship");
		ship.rotateJoystick = stick;
		Press(0, 0.5f);
		Host.Run(1);
		// Half stick forward for 1 s covers 12.5, and half stick right for 1 s yaws 25 degrees.
		Assert.Equal(12.5f, ship.transform.position.z, 3);
		Press(0.5f, 0);
		Host.Run(1);
		Assert.Equal(25, ship.transform.eulerAngles.y, 3);
	}

	NewBehaviourScript23 Plane(float x, brod1 home)
	{
		var plane = Add<NewBehaviourScript23>("plane");
		plane.gameObject.AddComponent<AudioSource>();
		plane.transform.position = new Vector3(x, 0, 0);
		// The mask sees only layer 8, which is where Box places every target.
		plane.mask = 1 << 8;
		plane.voda = Fx("splash");
		plane.eks = Fx("blast");
		plane.brod = home.transform;
		return plane;
	}

	/// <summary>
	/// Each box has the default unit size, so its near face lies 0.5 before its z.
	/// </summary>
	static GameObject Box(string tag, float x, float z)
	{
		var box = Host.Create(tag, typeof(BoxCollider));
		box.tag = tag;
		box.layer = 8;
		box.transform.position = new Vector3(x, 0, z);
		return box;
	}

	[Fact]
	public void PlanesForwardRayHitsWaterGroundOrAnEnemyForThreeHundredWithin20()
	{
		var home = Home();
		home.eksploz = 1;
		var planes = new[] { Plane(0, home), Plane(10, home), Plane(20, home), Plane(30, home) };
		Box("voda", 0, 15);
		var enemy = Box("Enemy", 10, 15).AddComponent<NewBehaviourScript18>();
		enemy.vis = enemy.brz = 0;
		enemy.dim = Host.Create("smoke");
		Box("Untagged", 20, 15);
		// The first three targets have their near face at 14.5, within 20 of the planes. The
		// fourth's face is at 20.5, beyond reach, so only the plane at x 30 survives.
		Box("Untagged", 30, 21);
		Host.Frame();
		Assert.Equal(new[] { false, false, false, true }, planes.Select(p => (bool)p));
		Assert.True(Named("splash").Single().transform.position == new Vector3(0, 0, 14.5f));
		Assert.Equal(new[] { 10f, 20f }, Named("blast").Select(b => b.transform.position.x));
		Assert.Equal(220, enemy.zivot);
		// Each downed plane costs home 20, so three of them take it from 100 to 40.
		Assert.Equal(40, home.zivot);
	}

	[Fact]
	public void PlaneHealthBarFallsWithUdariItSmokesBelow10AndWrecksAtZero()
	{
		var home = Home();
		home.eksploz = 1;
		var plane = Plane(0, home);
		plane.tex = Blank("health");
		plane.mtk = new AudioClip();
		plane.dimi = Host.Create("smoke").transform;
		plane.dimi.active = false;
		plane.raspad1 = Fx("wreck");
		Host.Frame();
		// The bar is 1024 × value / 100. It starts at 20, which gives 0.2 × 1024.
		Assert.Equal(0.2f * 1024, Width(plane.tex));
		// 11 brings the value to 9, below 10, which turns on the smoke and plays mtk.
		plane.SendMessage("udari", 11f);
		Host.Frame();
		Assert.Equal(9 * 1024 / 100f, Width(plane.tex));
		Assert.True(plane.dimi.active && plane.audio.isPlaying && plane.audio.clip == plane.mtk);
		// The last 9 brings it to 0. The plane is replaced by one wreck, time slows to 0.2, and
		// home loses 20.
		plane.SendMessage("udari", 9f);
		Host.Frame();
		Assert.False(plane);
		Assert.Single(Named("wreck"));
		Assert.Equal(0.2f, Time.timeScale);
		Assert.Equal(80, home.zivot);
	}

	[Fact]
	public void ViewButtonTogglesGunAndTankViewsAndItsGunsEaseBackLevel()
	{
		var view = Add<NewBehaviourScript50>("view");
		view.skin = Skin("top", "tenk");
		Transform Pitched(string name)
		{
			var t = Host.Create(name).transform;
			t.localEulerAngles = new Vector3(30, 0, 0);
			return t;
		}
		view.mitraljez = Pitched("gun");
		view.mitraljez1 = Pitched("gun1");
		view.top = Pitched("top");
		view.camer = Pitched("camera");
		Host.Frame();
		// One button is drawn, and its style names the current view. Each pick switches to the
		// other style.
		Assert.Equal("top", Host.Drawn.Single().Style);
		Pick(0);
		Host.Frame();
		Assert.Equal("tenk", Host.Drawn.Single().Style);
		// Over 10 s the guns return to within 0.1 degrees of level, while top and camera only need
		// to be within 3.
		Host.Run(10);
		Assert.True(Quaternion.Angle(view.mitraljez.localRotation, Quaternion.identity) < 0.1f);
		Assert.True(Quaternion.Angle(view.mitraljez1.localRotation, Quaternion.identity) < 0.1f);
		Assert.True(Quaternion.Angle(view.top.localRotation, Quaternion.identity) < 3);
		Assert.True(Quaternion.Angle(view.camer.localRotation, Quaternion.identity) < 3);
		Pick(0);
		Host.Frame();
		Assert.Equal("top", Host.Drawn.Single().Style);
	}
}
