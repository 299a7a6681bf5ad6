// Effects and timers (AutoDestroy, FadeLight, NewBehaviourScript, 3, 4, 8, 17, 25, 31, 33, 38, 46, 47, 49, 56, 61, pojavljivanje, poskok, povecanje2).
using UnityEngine;
using Xunit;

/// <summary>
/// Tests short-lived effect scripts by adding each to a fresh object, running time, and reading
/// active state, transforms, light, material and emitter values. Make puts a required part on the
/// object alongside the script, so the script finds it.
/// </summary>
public class EffectTests : World
{
	static T Make<T>(string name, System.Type part) where T : Component
	{
		return (T)Host.Create(name, part, typeof(T)).GetComponent(typeof(T));
	}

	[Fact]
	public void TimersRemoveTheirObjectWhenTimeIsUpOrOnKraj()
	{
		var auto = Add<AutoDestroy>();
		auto.time = 0.5f;
		var eight = Add<NewBehaviourScript3>();
		var two = Add<NewBehaviourScript31>();
		MonoBehaviour told = Add<NewBehaviourScript33>(), told1 = Add<NewBehaviourScript38>();
		// At 0.4 seconds nothing is gone. kraj removes the two told scripts, and AutoDestroy's 0.5
		// seconds has passed by 0.6. NewBehaviourScript31 goes between 1.9 and 2.1 seconds,
		// NewBehaviourScript3 between 7.9 and 8.1.
		Host.Run(0.4f);
		Assert.True(auto && told && told1);
		told.SendMessage("kraj");
		told1.SendMessage("kraj");
		Host.Run(0.2f);
		Assert.False(auto || told || told1);
		Host.Run(1.3f);
		Assert.True(two);
		Host.Run(0.2f);
		Assert.False(two);
		Host.Run(5.8f);
		Assert.True(eight);
		Host.Run(0.2f);
		Assert.False(eight);
	}

	[Fact]
	public void WreckShowsItsBlastSinksSpinsStopsItsSmokeAndGoes()
	{
		var wreck = Add<NewBehaviourScript46>();
		wreck.a = 1;
		wreck.brod = Host.Create("hull").transform;
		wreck.eks2 = Host.Create("blast").transform;
		wreck.eks2.active = false;
		wreck.smok = Host.Create("smoke", typeof(ParticleEmitter));
		wreck.smok1 = Host.Create("smoke1", typeof(ParticleEmitter));
		wreck.smok.particleEmitter.maxEmission = wreck.smok1.particleEmitter.minEmission = 50;
		// The blast shows between 0.5 and 0.7 seconds, with y already at -3.5 and the hull rolled
		// 14. Emission is cut to zero between 3.5 and 3.7, and the object goes between 7.5 and
		// 7.7.
		Host.Run(0.5f);
		Assert.False(wreck.eks2.active);
		Host.Run(0.2f);
		Assert.True(wreck.eks2.active);
		Assert.Equal(-3.5f, wreck.transform.position.y, 0.01f);
		Assert.Equal(14, wreck.brod.eulerAngles.z, 0.01f);
		Host.Run(2.8f);
		Assert.Equal(50, wreck.smok.particleEmitter.maxEmission);
		Host.Run(0.2f);
		Assert.Equal(0, wreck.smok.particleEmitter.maxEmission + wreck.smok1.particleEmitter.minEmission);
		Host.Run(3.8f);
		Assert.True(wreck);
		Host.Run(0.2f);
		Assert.False(wreck);
	}

	[Fact]
	public void TankOutOfTheMainCameraViewGoesOnlyAfterItsFirstSecond()
	{
		Host.Create("cam", typeof(Camera)).tag = "MainCamera";
		var seen = Make<NewBehaviourScript47>("seen", typeof(Renderer));
		seen.transform.position = new Vector3(0, 0, 50);
		var behind = Make<NewBehaviourScript47>("behind", typeof(Renderer));
		behind.transform.position = new Vector3(0, 0, -50);
		// behind, at z=-50, is outside the main camera's view and goes between 0.9 and 1.1
		// seconds. seen goes within one frame once moved to x=500.
		Host.Run(0.9f);
		Assert.True(behind);
		Host.Run(0.2f);
		Assert.False(behind);
		Assert.True(seen);
		seen.transform.position = new Vector3(500, 0, 50);
		Host.Frame();
		Assert.False(seen);
	}

	[Fact]
	public void SwitchersHideShowTagAndChangeLayersOnTime()
	{
		var hider = Add<NewBehaviourScript17>();
		var shower = Add<NewBehaviourScript49>();
		shower.tenk = Host.Create("tank");
		shower.tenk.active = false;
		var gate = Make<NewBehaviourScript8>("gate", typeof(BoxCollider));
		gate.collider.enabled = false;
		// By 1.7 seconds hider is off and the tank still hidden. By 1.9 the tank shows and the
		// script's own object is tagged Enemy. The gate collider is enabled by 4.1, and promena
		// and promena1 set layers 9 and 8.
		Host.Run(1.7f);
		Assert.False(hider.gameObject.active);
		Assert.False(shower.tenk.active);
		Assert.Null(GameObject.FindGameObjectWithTag("Enemy"));
		Host.Run(0.2f);
		Assert.True(shower.tenk.active);
		Assert.Equal(shower.gameObject, GameObject.FindGameObjectWithTag("Enemy"));
		Assert.False(gate.collider.enabled);
		Host.Run(2.2f);
		Assert.True(gate.collider.enabled);
		gate.SendMessage("promena");
		Assert.Equal(9, gate.gameObject.layer);
		gate.SendMessage("promena1");
		Assert.Equal(8, gate.gameObject.layer);
	}

	[Fact]
	public void SpinnersTurnAtTheirRatesAndPoskokRisesThenOnlySpinsThenStops()
	{
		var prop = Add<NewBehaviourScript25>();
		var wheel = Add<NewBehaviourScript61>();
		var hop = Add<poskok>();
		Host.Run(0.1f);
		// In 0.1 seconds the prop turns 24 degrees (240 per second) and the wheel 72 (720 per
		// second). poskok rises to about 12 and rolls 46 by 2 seconds, then keeps its height while
		// rolling to about 70 by 4.
		Assert.Equal(24, prop.transform.localEulerAngles.z, 0.01f);
		Assert.Equal(72, wheel.transform.localEulerAngles.y, 0.01f);
		Host.Run(1.9f);
		float y = hop.transform.position.y;
		Assert.InRange(y, 11.8f, 12.3f);
		Assert.Equal(46, hop.transform.eulerAngles.z, 0.5f);
		Host.Run(2);
		Assert.Equal(y, hop.transform.position.y);
		Assert.InRange(hop.transform.eulerAngles.z, 69, 71);
	}

	[Fact]
	public void FadersDimLightAndAlphaShowAndScrollOnTime()
	{
		var lamp = Make<FadeLight>("lamp", typeof(Light));
		lamp.delay = 1;
		lamp.fadeTime = 2;
		var flash = Make<FadeLight>("flash", typeof(Light));
		var dark = Add<FadeLight>();
		var smoke = Make<NewBehaviourScript4>("smoke", typeof(Renderer));
		var energy = smoke.gameObject.AddComponent<ParticleEmitter>();
		energy.minEnergy = 2;
		energy.maxEnergy = 3;
		var ghost = Make<pojavljivanje>("ghost", typeof(Renderer));
		ghost.vrem = 1;
		ghost.renderer.material.color = new Color(1, 1, 1, 0);
		var water = Make<NewBehaviourScript>("water", typeof(Renderer));
		Host.Run(0.9f);
		// dark, added with no Light, loses its FadeLight but keeps its object. Until its 1-second
		// delay ends, lamp stays at 1, while flash is already at 0.1.
		Assert.False(dark);
		Assert.True(dark.gameObject);
		Assert.Equal(1, lamp.light.intensity);
		Assert.Equal(0.1f, flash.light.intensity, 0.001f);
		Assert.Equal(0, ghost.renderer.material.color.a);
		Assert.Equal("Transparent/Diffuse", ghost.renderer.material.shader.name);
		Host.Run(0.6f);
		// At 1.5 seconds lamp is half a second into its 2-second fade: 1 - 0.5 / 2 = 0.75.
		Assert.Equal(0.75f, lamp.light.intensity, 0.02f);
		Assert.InRange(ghost.renderer.material.color.a, 0.3f, 0.5f);
		Host.Run(0.7f);
		Assert.Equal("Diffuse", ghost.renderer.material.shader.name);
		Host.Run(1.7f);
		Assert.InRange(lamp.light.intensity, -0.02f, 0);
		Assert.Equal(1, smoke.renderer.material.color.a);
		Assert.Equal(3, energy.maxEnergy);
		Host.Run(2.1f);
		// By 5.3 seconds the emitter energies are 0.98 of 2 and 3, and water's _Detail offset is
		// 1.5.
		Assert.Equal(1.96f, energy.minEnergy, 0.001f);
		Assert.Equal(2.94f, energy.maxEnergy, 0.001f);
		Assert.InRange(smoke.renderer.material.color.a, 0.1f, 0.2f);
		Assert.Equal(1.5f, water.renderer.material.offsets["_Detail"].x, 0.001f);
	}

	[Fact]
	public void ScaleIsKeptFromShrinkingOnXAndTaggedObjectsGrowWithDistance()
	{
		var hold = Host.Create("hold");
		hold.transform.localScale = new Vector3(2, 2, 2);
		hold.AddComponent<NewBehaviourScript56>();
		var zoom = Add<povecanje2>();
		zoom.avion = "avion";
		zoom.raspad = "raspad";
		var plane = Host.Create("plane");
		plane.tag = "avion";
		plane.transform.position = new Vector3(0, 0, 100);
		var bit = Host.Create("bit");
		bit.tag = "raspad";
		bit.transform.position = new Vector3(0, 0.5f, 0);
		// y shrinking to 1.5 brings the scale back to (2,2,2). Shrinking y alone with x still 2 is
		// kept as set.
		hold.transform.localScale = new Vector3(1, 1.5f, 1);
		Host.Frame();
		Assert.Equal(new Vector3(2, 2, 2), hold.transform.localScale);
		hold.transform.localScale = new Vector3(2, 1, 2);
		Host.Frame();
		Assert.Equal(new Vector3(2, 1, 2), hold.transform.localScale);
		// The plane at z=100 gets a z scale of 5.248, while the bit at 0.5 stays at 1.
		Assert.Equal(5.248f, plane.transform.localScale.z, 0.001f);
		Assert.Equal(new Vector3(1, 1, 1), bit.transform.localScale);
	}
}
