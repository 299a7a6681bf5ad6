// Followers and movers (SmoothFollow1, NewBehaviourScript14, 16, 19, 27, 34, 41, 43, 44, 55, obilazak, spustanje).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds objects through Host, advances simulated time with Host.Frame (one frame) or
/// Host.Run (a span of seconds), and then checks positions, angles, parents, health values and the
/// errors Host logged.
/// </summary>
public class MoverTests : World
{
	/// <summary>
	/// The tag string is used as the object's name as well, and the object is placed only after
	/// Host.Create has returned.
	/// </summary>
	static GameObject Tagged(string tag, Vector3 position, params System.Type[] parts)
	{
		var go = Host.Create(tag, parts);
		go.tag = tag;
		go.transform.position = position;
		return go;
	}

	/// <summary>
	/// Every object made here gets a BoxCollider, so tests can resize it through collider. With
	/// trigger set, the collider reports overlaps instead of blocking bodies.
	/// </summary>
	static T Make<T>(Vector3 position, bool trigger = false) where T : Component
	{
		var go = Host.Create(typeof(T).Name, typeof(BoxCollider), typeof(T));
		go.transform.position = position;
		go.collider.isTrigger = trigger;
		return (T)go.GetComponent(typeof(T));
	}

	/// <summary>
	/// Returns the angle in degrees, from 0 to 180, between the looker's forward and the direction
	/// to the target. A value of 0 means the looker is aimed straight at the target.
	/// </summary>
	static float Off(Component looker, GameObject target)
	{
		return Vector3.Angle(looker.transform.forward, target.transform.position - looker.transform.position);
	}

	[Fact]
	public void CameraSettlesBehindItsTargetLookingAtItAndKeepsUp()
	{
		var ship = Host.Create("ship").transform;
		// A yaw of 90 turns the ship to face +x, so behind it means toward -x. That is why the
		// check below expects x under -1, z near 0, and a height above the starting 5.
		ship.eulerAngles = new Vector3(0, 90, 0);
		var cam = Add<SmoothFollow1>();
		cam.target = ship;
		cam.transform.position = new Vector3(0, 5, -10);
		Host.Run(3);
		var p = cam.transform.position;
		Assert.True(p.x < -1 && Mathf.Abs(p.z) < 0.01f && p.y > 5, p.ToString());
		Assert.Equal(0, Off(cam, ship.gameObject), 0.01f);
		// Once the ship jumps 100 units along x, a single frame must move the camera by the same
		// 100. This shows it keeps its offset with no lag on that axis.
		ship.position = new Vector3(100, 0, 0);
		Host.Frame();
		Assert.Equal(p.x + 100, cam.transform.position.x, 0.01f);
	}

	[Fact]
	public void CameraStaysWhereItWasOnceItsTargetIsGone()
	{
		var ship = Host.Create("ship");
		ship.transform.eulerAngles = new Vector3(0, 90, 0);
		var cam = Add<SmoothFollow1>();
		cam.target = ship.transform;
		// Running one frame first lets the destroy take effect before p is recorded. After that,
		// the camera must neither move nor log anything while its target reference is dead.
		Object.Destroy(ship);
		Host.Frame();
		var p = cam.transform.position;
		Host.Run(1);
		Assert.True(cam.transform.position == p);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void LookersFaceTheirTagAndKeepTheirFacingWhenItIsGone()
	{
		var enemy = Tagged("Enemy", new Vector3(10, 0, 0));
		var plane = Tagged("avion", new Vector3(0, 10, 10));
		var player = Tagged("Player", new Vector3(0, 0, -10));
		// From the checks below: the gun aims at Enemy, the flak aims at avion, and the guard
		// turns toward Player.
		var gun = Add<NewBehaviourScript14>();
		var flak = Add<NewBehaviourScript41>();
		var guard = Add<NewBehaviourScript27>();
		Host.Frame();
		Assert.Equal(0, Off(gun, enemy), 0.01f);
		Assert.Equal(0, Off(flak, plane), 0.01f);
		// The guard turns gradually. After one frame it is still 172 to 173 degrees off, and three
		// seconds bring it under half a degree.
		Assert.InRange(Off(guard, player), 172, 173);
		Host.Run(3);
		Assert.True(Off(guard, player) < 0.5f);
		Object.Destroy(enemy);
		Object.Destroy(plane);
		Host.Run(0.1f);
		// Facings stay where they were last aimed. Enemy at (10,0,0) gave a yaw of 90. The plane
		// at (0,10,10) is 45 degrees up, which Unity reports as an x angle of 315.
		Assert.Equal(90, gun.transform.eulerAngles.y, 0.01f);
		Assert.Equal(315, flak.transform.eulerAngles.x, 0.01f);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TopCopierAndMessengerFindTheirTagsOrLogTheMissingOne()
	{
		Tagged("Enemy", Vector3.zero);
		Add<NewBehaviourScript19>();
		var hull = Add<NewBehaviourScript16>();
		hull.transform.position = new Vector3(0, 3, 0);
		// With no top-tagged object yet, script 19's message finds no receiver and script 16
		// throws. Host logs both errors in that order.
		Host.Frame();
		Assert.Equal(2, Host.Errors.Count);
		Assert.Equal("SendMessage opaopa has no receiver!", Host.Errors[0]);
		Assert.StartsWith("NewBehaviourScript16: NullReferenceException", Host.Errors[1]);
		// The hull copies the top's x and z but keeps its own y of 3. It takes only the 40 degree
		// yaw and drops the 10 degree pitch.
		Tagged("top", new Vector3(5, 0, 7)).transform.eulerAngles = new Vector3(10, 40, 0);
		Host.Frame();
		Assert.Equal(new Vector3(5, 3, 7), hull.transform.position);
		Assert.True(hull.transform.eulerAngles == new Vector3(0, 40, 0));
	}

	[Fact]
	public void LetterPartGoesUnderSlovkoThenAfterASecondUnderCent()
	{
		var letter = Host.Create("slovko").transform;
		letter.position = new Vector3(1, 0, 0);
		var centre = Host.Create("cent").transform;
		centre.position = new Vector3(0, 2, 0);
		var part = Add<NewBehaviourScript34>();
		part.transform.position = new Vector3(3, 3, 3);
		// At 0.9 s the part hangs under slovko. After 1.1 s it has moved under cent. Its world
		// position stays (3,3,3) through both reparentings.
		Host.Run(0.9f);
		Assert.Equal(letter, part.transform.parent);
		Host.Run(0.2f);
		Assert.Equal(centre, part.transform.parent);
		Assert.True(part.transform.position == new Vector3(3, 3, 3));
	}

	[Fact]
	public void WandererPicksNewTurnsAndTurnsOnlyFarFromThePlayer()
	{
		Tagged("Player", Vector3.zero);
		var far = Add<NewBehaviourScript55>();
		far.transform.position = new Vector3(0, 0, 1000);
		var near = Add<NewBehaviourScript55>();
		near.transform.position = new Vector3(0, 0, 500);
		var picks = new HashSet<float>();
		// okr is sampled over 1000 frames. More than five distinct values must appear, all in the
		// range -50 inclusive to 50 exclusive.
		for (int i = 0; i < 1000; i++)
		{
			Host.Frame();
			picks.Add(far.okr);
		}
		Assert.True(picks.Count > 5 && picks.All(o => o >= -50 && o < 50));
		Assert.NotEqual(0, far.transform.eulerAngles.y, 1);
		// The near wanderer sits 500 from Player and never turns, while the one at 1000 does. The
		// distance cutoff lies between these two.
		Assert.Equal(0, near.transform.eulerAngles.y);
	}

	[Fact]
	public void PlaneTurnsWhileItsRayIsBlockedOnTheMaskedLayer()
	{
		var plane = Add<obilazak>();
		plane.obi = plane.transform;
		plane.mask = 1 << 8;
		var hill = Host.Create("hill", typeof(BoxCollider));
		// While the hill is on the default layer, the layer 8 mask ignores it and the plane keeps
		// a yaw of 0.
		hill.transform.position = new Vector3(0, 0, 100);
		((BoxCollider)hill.collider).size = new Vector3(10, 10, 10);
		Host.Run(0.5f);
		Assert.Equal(0, plane.transform.eulerAngles.y);
		hill.layer = 8;
		Host.Run(1);
		float yaw = plane.transform.eulerAngles.y;
		// The box's near face is at z 95 with a half-width of 5. Seen from the origin, the ray
		// clears its corner at atan(5/95), about 3.0 degrees, so turning stops just past 3 and
		// then holds.
		Assert.InRange(yaw, 3, 3.7f);
		Host.Run(1);
		Assert.Equal(yaw, plane.transform.eulerAngles.y);
	}

	[Fact]
	public void DropSettlesFiveAboveTheGroundAndOneFallenBelowViskHurtsThePlayer()
	{
		var ground = Host.Create("ground", typeof(BoxCollider));
		// The ground is 1 high and centred at -0.5, so its top is at y 0.
		ground.transform.position = new Vector3(0, -0.5f, 0);
		((BoxCollider)ground.collider).size = new Vector3(100, 1, 100);
		var tank = Tagged("Player", Vector3.zero, typeof(tenk)).GetComponent<tenk>();
		tank.enabled = false;
		tank.zivot = 1000;
		var drop = Make<spustanje>(new Vector3(0, 50, 0));
		// This drop starts at y -300 and costs the player 250 within 0.1 s, taking zivot from 1000
		// to 750. It is then deactivated so it can do no further damage.
		var lost = Make<spustanje>(new Vector3(200, -300, 0));
		Host.Run(0.1f);
		Assert.Equal(750, tank.zivot);
		lost.gameObject.active = false;
		Host.Run(0.1f);
		// Five above the ground top gives y 5. By then drop.a has become 1, while the inactive one
		// stays at 0.
		Assert.Equal(5, drop.transform.position.y, 0.001f);
		Assert.Equal(1, drop.a);
		Assert.Equal(0, lost.a);
		var box = (BoxCollider)drop.collider;
		Host.Run(4.6f);
		Assert.Equal(2, drop.a);
		float settled = box.center.y;
		// After a further 4.6 s, a reaches 2 and the box centre settles between 1.55 and 1.65. It
		// then stays fixed, and the player takes no more damage.
		Assert.InRange(settled, 1.55f, 1.65f);
		Host.Run(1);
		Assert.Equal(settled, box.center.y);
		Assert.Equal(750, tank.zivot);
	}

	[Fact]
	public void DropStandsUprightOnASlope()
	{
		var ground = Host.Create("ground", typeof(BoxCollider));
		ground.transform.eulerAngles = new Vector3(0, 0, 30);
		((BoxCollider)ground.collider).size = new Vector3(100, 1, 100);
		var drop = Make<spustanje>(new Vector3(0, 50, 0));
		Host.Run(0.2f);
		Assert.Equal(1, drop.a);
		// A 30 degree roll on the ground tilts its up axis. The drop's up must match it within 0.1
		// degrees.
		Assert.InRange(Vector3.Angle(drop.transform.rotation * Vector3.up, ground.transform.rotation * Vector3.up), 0, 0.1f);
	}

	[Fact]
	public void TriggersLiftRigidbodiesButTheBulletAndAimTheBarrelOrResetIt()
	{
		// The lift trigger is a 20-unit cube at the origin, so the crate and the shell both start
		// inside it.
		var lift = Make<NewBehaviourScript43>(Vector3.zero, true);
		((BoxCollider)lift.collider).size = new Vector3(20, 20, 20);
		var crate = Host.Create("crate", typeof(BoxCollider), typeof(Rigidbody));
		var shell = Host.Create("shell", typeof(BoxCollider), typeof(Rigidbody));
		lift.bullet = shell.transform;
		var gun = Make<NewBehaviourScript44>(new Vector3(100, 0, 0), true);
		((BoxCollider)gun.collider).size = new Vector3(40, 40, 40);
		gun.cev = Host.Create("barrel").transform;
		gun.cev.parent = gun.transform;
		var plane = Host.Create("plane", typeof(BoxCollider), typeof(Rigidbody));
		plane.transform.position = new Vector3(100, 10, 10);
		Host.Run(0.5f);
		// Only the crate gets lifted, reaching an upward speed of 9 to 10. The shell is the lift's
		// bullet and keeps zero velocity.
		Assert.InRange(crate.rigidbody.velocity.y, 9, 10);
		Assert.Equal(Vector3.zero, shell.rigidbody.velocity);
		// The plane at (100,10,10) is inside the gun's 40-unit trigger, so a turns to 1 and the
		// barrel aims straight at it.
		Assert.Equal(1, gun.a);
		Assert.Equal(0, Off(gun.cev, plane), 0.01f);
		// With the plane's own collider off, only the colliding wing under it is left. One frame
		// later a is 2 and the barrel's local angles are back to zero.
		plane.collider.enabled = false;
		var wing = Host.Create("wing", typeof(BoxCollider)).transform;
		wing.parent = plane.transform;
		wing.localPosition = Vector3.zero;
		Host.Frame();
		Assert.Equal(2, gun.a);
		Assert.True(gun.cev.localEulerAngles == Vector3.zero);
	}
}
