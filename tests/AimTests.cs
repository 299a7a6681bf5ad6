// Aiming and flight controls (okrettopa, okrettopa1, okrettopa2, okret, okret1, avionnisan,
// NewBehaviourScript51, NewBehaviourScript105, Joystick).
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the aiming and flight scripts by building small scenes through Host, pressing the mouse,
/// setting tilt and platform, running time, and then checking rotations, layers, labels and logged
/// errors. The helpers work together: Target builds a tagged box on layer 8, which a gun with mask
/// 1 &lt;&lt; 8 can hit. Off measures how far a transform's forward axis points from an object, and
/// Plane assembles an okret with its child transforms and skin. Each test sets Host state before
/// Run or Frame, so the order of setup and stepping decides what the scripts see.
/// </summary>
public class AimTests : World
{
	/// <summary>
	/// Holds mouse button 0 at the given screen point; tests that need a release call Hold(0,
	/// false) themselves.
	/// </summary>
	static void Press(float x, float y)
	{
		Host.MousePosition = new Vector3(x, y, 0);
		Host.Hold(0, true);
	}

	/// <summary>
	/// Layer 8 is what the guns' masks select. Tests read a move to layer 9 as a dimmed target and
	/// a return to 8 as undimmed. The 20-unit box gives the aim ray room to hit the target at 100
	/// units.
	/// </summary>
	static GameObject Target(float x, float z, string tag = "meta")
	{
		var t = Host.Create("target", typeof(BoxCollider), typeof(NewBehaviourScript8));
		t.tag = tag;
		t.layer = 8;
		t.GetComponent<BoxCollider>().size = new Vector3(20, 20, 20);
		t.transform.position = new Vector3(x, 0, z);
		return t;
	}

	/// <summary>
	/// Angle in degrees between the forward axis and the direction to the object, so 0 means aimed
	/// straight at it.
	/// </summary>
	static float Off(Transform from, GameObject to) { return Vector3.Angle(from.forward, to.transform.position - from.position); }

	static void Near(float expected, float actual, float tol = 0.5f) { Assert.InRange(actual, expected - tol, expected + tol); }

	/// <summary>
	/// The "udalj" object is made only when none exists, so a second Plane call in the same test
	/// reuses the first one's. Radar and avio start inactive so tests can see when the script
	/// switches them on.
	/// </summary>
	static okret Plane(Vector3 at, float yaw = 0)
	{
		if (!GameObject.FindGameObjectWithTag("udalj")) Host.Create("home").tag = "udalj";
		var p = Host.Create("plane", typeof(AudioSource), typeof(BoxCollider), typeof(Rigidbody), typeof(okret)).GetComponent<okret>();
		p.transform.position = at;
		p.transform.eulerAngles = new Vector3(0, yaw, 0);
		p.d = Host.Create("model").transform;
		p.d.parent = p.transform;
		p.radra = Host.Create("radar").transform;
		p.avio = Host.Create("avio").transform;
		p.radra.active = p.avio.active = false;
		p.tar = "Player";
		p.gSkin = Skin("loop");
		return p;
	}

	[Fact]
	public void StickTurnsTheGunAndAMetaOnTheAimRayPullsItAndDimsTheOthers()
	{
		var stick = Stick();
		var gun = Add<okrettopa>("gun");
		gun.rotateJoystick = stick;
		gun.mask = 1 << 8;
		// A yaw of -4 starts the gun off a's direction, so passing the later 1-degree check needs
		// the stick to turn it.
		gun.transform.eulerAngles = new Vector3(0, -4, 0);
		GameObject a = Target(0, 100), b = Target(-300, 100);
		Press(102, 100);
		Host.Run(1);
		Assert.True(Off(gun.transform, a) < 1);
		// a, on the aim ray, keeps layer 8 while b drops to 9. One frame after the press is
		// released, b is back on 8.
		Assert.Equal(new[] { 8, 9 }, new[] { a.layer, b.layer });
		Host.Hold(0, false);
		Host.Frame();
		Assert.Equal(8, b.layer);
	}

	[Fact]
	public void StickPushedMostlySidewaysSlowsTheGunsPitchToASixth()
	{
		var gun = Add<okrettopa>("gun");
		gun.rotateJoystick = Stick();
		Press(190, 110);
		Host.Run(0.1f);
		// The expected value is exact: yaw speed 50 and pitch 25 divided by 6.
		Assert.Equal(new Vector2(50, 25 / 6f), gun.rotationSpeed);
	}

	[Fact]
	public void Okrettopa1StopsOnTheTargetAndNextFrameEasesBackAndUndimsAll()
	{
		var stick = Stick();
		var gun = Add<okrettopa1>("gun");
		gun.rotateJoystick = stick;
		gun.mask = 1 << 8;
		GameObject a = Target(0, 100), b = Target(-300, 100);
		Press(150, 100);
		Host.Frame();
		float turned = gun.transform.eulerAngles.y;
		// One frame turns the gun by a small positive yaw, between 0.1 and 0.5 degrees.
		Assert.InRange(turned, 0.1f, 0.5f);
		Assert.Equal(9, b.layer);
		// While a target is under the aim, rotationSpeed.x is 0. On the next frame it is back to
		// 100, b is undimmed and the yaw has eased toward 0 without reaching it.
		Assert.Equal(0, gun.rotationSpeed.x);
		Host.Frame();
		Assert.InRange(gun.transform.eulerAngles.y, 0.01f, turned - 0.01f);
		Assert.Equal(8, b.layer);
		Assert.Equal(100, gun.rotationSpeed.x);
	}

	[Fact]
	public void Okrettopa2YawsItselfPitchesTheBarrelAndBanksThePlane()
	{
		var stick = Stick();
		var gun = Add<okrettopa2>("gun");
		gun.rotateJoystick = stick;
		gun.cev = Host.Create("barrel").transform;
		gun.cev.parent = gun.transform;
		gun.avion = true;
		gun.avio = Host.Create("plane").transform;
		Press(150, 150);
		Host.Frame();
		// After one frame pressed at (150,150), the gun yaws 0.5 degrees and does not pitch. The
		// barrel pitches -0.25 degrees, shown as 359.75 because euler angles wrap into 0..360.
		// avio banks 2.8 degrees because avion is true.
		Near(0.5f, gun.transform.eulerAngles.y, 0.01f);
		Near(0, gun.transform.eulerAngles.x, 0.01f);
		Near(359.75f, gun.cev.localEulerAngles.x, 0.01f);
		Near(2.8f, gun.avio.localEulerAngles.z, 0.01f);
	}

	[Fact]
	public void AfterThreeSecondsTiltPitchesRollsAndYawsThePlaneOnTheIPhone()
	{
		var p = Plane(Vector3.zero);
		Host.Platform = RuntimePlatform.IPhonePlayer;
		Host.Acceleration = new Vector3(0.3f, -0.5f, 0);
		// Up to 2.9 seconds nothing turns and avio stays off, even with tilt applied. By 4.4
		// seconds avio and radra are both on.
		Host.Run(2.9f);
		Assert.True(p.d.eulerAngles == Vector3.zero && !p.avio.gameObject.active);
		Host.Run(1.5f);
		Assert.True(p.avio.gameObject.active && p.radra.gameObject.active);
		Assert.Equal("Player", p.d.tag);
		// Tilt (0.3, -0.5) gives the model about 64 degrees of pitch and 309 (that is, -51) of
		// roll, an engine pitch near 0.57, and a yaw between 150 and 180.
		Near(64, p.d.eulerAngles.x);
		Near(309, p.d.eulerAngles.z);
		Near(0.57f, p.audio.pitch, 0.01f);
		Assert.InRange(p.transform.eulerAngles.y, 150, 180);
	}

	[Fact]
	public void TiltStaysWithinItsLimitsAndDoesNothingOffTheIPhone()
	{
		// "0CONTROLES" is stored before the plane is built, and the tilt is the extreme (-1, 1).
		// Off the iPhone, even 4 seconds leave every angle at zero.
		Set("0CONTROLES", 7);
		var p = Plane(Vector3.zero);
		Host.Acceleration = new Vector3(-1, 1, 0);
		Host.Run(4);
		Assert.True(p.transform.eulerAngles == Vector3.zero && p.d.eulerAngles == Vector3.zero);
		Host.Platform = RuntimePlatform.IPhonePlayer;
		Host.Run(1);
		// The extreme tilt stops at about 85 degrees of pitch and 70 of roll, the limits in the
		// test name.
		Near(85, p.d.eulerAngles.x);
		Near(70, p.d.eulerAngles.z);
		Near(0.596f, p.audio.pitch, 0.01f);
	}

	[Fact]
	public void AutopilotTakesOverPast50000AndLetsGoUnder48000()
	{
		var p = Plane(Vector3.zero);
		var enemy = Host.Create("enemy");
		enemy.tag = "amerika";
		// The enemy is 60000 units out on x. After 3.5 seconds the label shows and the plane has
		// yawed into the 1..89 quadrant toward it.
		enemy.transform.position = new Vector3(60000, 0, 0);
		Host.Run(3.5f);
		Assert.Contains("AUTO PILOT", Labels);
		Assert.InRange(p.transform.eulerAngles.y, 1, 89);
		// 49000 lies between the two thresholds, so the autopilot stays on. 47000 is under 48000
		// and turns it off. This band keeps a plane hovering near one distance from toggling every
		// frame.
		enemy.transform.position = new Vector3(49000, 0, 0);
		Host.Frame();
		Assert.Contains("AUTO PILOT", Labels);
		enemy.transform.position = new Vector3(47000, 0, 0);
		Host.Frame();
		Assert.DoesNotContain("AUTO PILOT", Labels);
	}

	[Fact]
	public void PastThirtySevenThousandFromHomeThePlaneTurnsBack()
	{
		// far starts 40000 units out on x, facing +x with yaw 90, and must end facing back along
		// -x. near, at 36000 on z, keeps facing +z unchanged.
		var far = Plane(new Vector3(40000, 0, 0), 90);
		var near = Plane(new Vector3(0, 0, 36000));
		Host.Run(8);
		Assert.True(far.transform.forward.x < -0.9f);
		Assert.True(near.transform.forward == Vector3.forward);
	}

	[Fact]
	public void LoopButtonLoopsForHalfASecondAndACollisionTumblesForDogSeconds()
	{
		var p = Plane(Vector3.zero);
		Host.Platform = RuntimePlatform.IPhonePlayer;
		Host.Acceleration = new Vector3(0, -0.7f, 0);
		Host.Run(3.1f);
		Assert.True(Host.Click("loop"));
		Host.Run(0.6f);
		// After the half-second loop the plane is pitched to about 325, that is -35 degrees,
		// within 2.
		Near(325, p.transform.eulerAngles.x, 2);
		// The rock collider gives the plane a collision. The rotation then moves more than 10
		// degrees within 0.2 seconds, and 1.4 seconds later it changes by under 0.01 degrees over
		// half a second.
		Host.Create("rock", typeof(BoxCollider));
		var before = p.transform.rotation;
		Host.Run(0.2f);
		Assert.True(Quaternion.Angle(before, p.transform.rotation) > 10);
		Host.Run(1.4f);
		before = p.transform.rotation;
		Host.Run(0.5f);
		Assert.True(Quaternion.Angle(before, p.transform.rotation) < 0.01f);
	}

	[Fact]
	public void Okret1TiltsFromTheFirstFrameOnTheIPhoneOnly()
	{
		var p = Host.Create("plane", typeof(AudioSource), typeof(okret1)).GetComponent<okret1>();
		p.d = Host.Create("model").transform;
		Host.Acceleration = new Vector3(0.3f, -0.5f, 0);
		Host.Frame();
		// Off the iPhone one frame leaves the model level. No three-second wait applies to okret1,
		// so one second on the iPhone already gives 68 pitch, 309 roll and 132 yaw.
		Assert.True(p.d.eulerAngles == Vector3.zero);
		Host.Platform = RuntimePlatform.IPhonePlayer;
		Host.Run(1);
		Near(68, p.d.eulerAngles.x);
		Near(309, p.d.eulerAngles.z);
		Near(132, p.transform.eulerAngles.y);
	}

	[Fact]
	public void AvionnisanLooksAtAHitWithinItsAngleKeepsStillBeyondAndLevelsOnAMiss()
	{
		var aim = Add<avionnisan>("aim");
		aim.avio = Host.Create("avio").transform;
		aim.mask = 1 << 8;
		var t = Target(3, 100);
		Host.Frame();
		// A target 3 units off the axis at 100 units is within the angle, so aim turns straight at
		// it.
		Assert.True(Off(aim.transform, t) < 0.01f);
		var look = aim.transform.rotation;
		// Widened to 200 and moved to x=80, the target lies beyond the angle, so the rotation
		// stays where it was.
		t.GetComponent<BoxCollider>().size = new Vector3(200, 20, 20);
		t.transform.position = new Vector3(80, 0, 100);
		Host.Frame();
		Assert.True(Quaternion.Angle(look, aim.transform.rotation) < 0.01f);
		// Layer 9 is outside mask 1 << 8, so the ray misses and the local rotation resets to zero.
		t.layer = 9;
		Host.Frame();
		Assert.True(aim.transform.localEulerAngles == Vector3.zero);
	}

	[Fact]
	public void Script51AimsAtTheFirstMetaWithinItsAngleResetsWithoutAndLogsShortArrays()
	{
		var aim = Add<NewBehaviourScript51>("aim");
		aim.avio = Host.Create("avio").transform;
		// Two slots each. The third target added later overflows them, and the error is logged
		// with the script's name as prefix while the test goes on.
		aim.rotation1 = new Quaternion[2];
		aim.ugao = new int[2];
		// The target at x=100 is outside the angle, so the one at x=5 is the one aimed at.
		Target(100, 100);
		var near = Target(5, 100);
		Host.Frame();
		Assert.True(Off(aim.transform, near) < 0.01f);
		near.transform.position = new Vector3(-100, 0, 100);
		Host.Frame();
		Assert.True(aim.transform.localEulerAngles == Vector3.zero);
		Target(0, 50);
		Host.Frame();
		Assert.Contains(Host.Errors, e => e.StartsWith("NewBehaviourScript51: IndexOutOfRange"));
	}

	[Fact]
	public void Script105ShowsOneMarkerPerTargetItHasMarkersForAndHidesTheRest()
	{
		var markers = Add<NewBehaviourScript105>("markers");
		// Four markers, all started inactive. Each later step compares which are active against
		// the live "amerika" targets.
		markers.meta = Enumerable.Range(0, 4).Select(i => Host.Create("marker")).ToArray();
		foreach (var m in markers.meta) m.active = false;
		var enemies = Enumerable.Range(0, 3).Select(i => Target(100 * i - 100, 500, "amerika")).ToList();
		Host.Frame();
		Assert.Equal(new[] { true, true, true, false }, markers.meta.Select(m => m.active));
		Assert.True(Off(markers.meta[2].transform, enemies[2]) < 0.01f);
		Object.Destroy(enemies[2]);
		// Each destroy or spawn gets 0.04 seconds for the markers to follow.
		Host.Run(0.04f);
		Assert.Equal(new[] { true, true, false, false }, markers.meta.Select(m => m.active));
		enemies.AddRange(new[] { Target(0, 800, "amerika"), Target(0, 900, "amerika"), Target(0, 1000, "amerika") });
		Host.Run(0.04f);
		// Live targets are enemies 0, 1, 3, 4 and 5, since enemies[2] was destroyed: broj counts
		// all 5, and the 4 markers are all shown.
		Assert.Equal(5, markers.broj);
		Assert.All(markers.meta, m => Assert.True(m.active));
		// Skip(1) also covers the already destroyed enemies[2], leaving only enemies[0] and one
		// active marker.
		foreach (var e in enemies.Skip(1)) Object.Destroy(e);
		Host.Run(0.04f);
		Assert.Equal(new[] { true, false, false, false }, markers.meta.Select(m => m.active));
		Object.Destroy(enemies[0]);
		Host.Run(0.04f);
		Assert.All(markers.meta, m => Assert.False(m.active));
		// Having more targets than markers logged nothing.
		Assert.Empty(Host.Errors);
	}
}
