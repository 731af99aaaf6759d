/*
 * Checks traps and moving platforms against the boy, DevilBoy and DryBoy in scenes built through
 * SceneTest and stepped with Run. Several tests walk the boy right from x 0 at about 15 units a
 * second, so a trigger at x 3 is touched once his x reaches 2, near 0.13 s, and checks at 0.1 s
 * and 0.2 s fall on either side of that. Deaths are followed to the boy's destruction about 2 s
 * later. Other cases follow timed delays, parenting on carrying platforms and looping animator
 * flags.
 */
using UnityEngine;
using Xunit;

public class TrapTests : SceneTest
{
	/// <summary>
	/// Horizontal input stays at 1 after this returns, so the boy walks from the first frame of
	/// Run.
	/// </summary>
	static Boy WalkingBoy()
	{
		Floor(0, -1);
		var boy = Boy(0, 0);
		Input.SetAxis("Horizontal", 1);
		return boy;
	}

	[Fact]
	public void J06_SpikesKillAndReload()
	{
		var boy = WalkingBoy();
		Add<Spikes>(Box("Spikes", 3, 0));
		Box("Outro", 3, 0);
		Run(0.1f);
		Assert.False(boy.dead);
		Run(0.1f);
		Assert.True(boy.dead);
		// The boy still exists at 1.9 s and is destroyed by 2.1 s, about 2 s after his death near
		// 0.13 s.
		Run(1.8f);
		Assert.False(boy == null);
		Run(0.2f);
		Assert.True(boy == null);

		// Second case: GmW5 alone destroys a boy whose dead flag is set directly, within 2.1 s.
		Engine.Clear();
		boy = Boy(0, 0);
		new GameObject("GM").AddComponent<GmW5>();
		Run(0.1f);
		boy.dead = true;
		Run(2.1f);
		Assert.True(boy == null);
	}

	[Fact]
	public void J07_SawKillsBoyOrDevilBoy()
	{
		var boy = Boy(0, 0);
		// The saw at x 3 is 20 tall, spanning y -10 to 10, so it reaches both the boy's height and
		// DevilBoy's at y 5.
		Add<AsylumSaw>(Box("AsylumSaw", 3, 0, 1, 20));
		var devil = Add<DevilBoy>(Box("DevilBoy", 0, 5, tag: "DevilBoy"));
		devil.direita = true;
		Run(0.2f);
		Assert.True(devil.dead && Anim(devil.devilAnimado).GetBool("dead"));
		Assert.False(devil.GetComponent<BoxCollider2D>().enabled);
		Assert.False(boy.dead);
		Floor(0, -1);
		Input.SetAxis("Horizontal", 1);
		Run(0.2f);
		Assert.True(boy.dead);
		Run(2);
		Assert.True(boy == null);
	}

	[Fact]
	public void J08_JawTrapBites()
	{
		var boy = Boy(0, 0);
		Floor(0, -1);
		var dry = Add<DryBoy>(Box("DryBoy", 0, 5, tag: "DryBoy"));
		dry.esquerda = true;
		var jaw = Add<JawTrap>(Box("JawTrap", -3, 5));
		jaw.dryBoy = dry;
		var bite = Add<JawTrap>(Box("JawTrap", 3, 0));
		Box("Outro", 3, 0);
		Run(1);
		// DryBoy, walking left from x 0, meets the jaw at x -3 within 1 s, while the second jaw
		// stays inactive.
		Assert.True(dry == null && jaw.sound.isPlaying && !bite.ativo);
		Input.SetAxis("Horizontal", 1);
		Run(1.2f);
		Assert.True(jaw == null);
		Assert.True(bite.sound.isPlaying && bite.killZone.activeSelf && Anim(bite.spritePlayer).GetBool("bite"));
		Run(1);
		Assert.True(boy == null);
	}

	[Fact]
	public void J09_MandibleAttacksAfterItsTime()
	{
		var boy = WalkingBoy();
		var trap = Add<ArmadilhaMandibula>(Box("Armadilha", 3, 0));
		trap.tempoParaCair = 0.5f;
		Box("Outro", 3, 0);
		Run(0.1f);
		Assert.False(trap.ativou);
		Run(0.5f);
		Assert.True(trap.ativou);
		Assert.False(Anim(trap.armadilha).GetBool("attack"));
		Run(0.2f);
		Assert.True(Anim(trap.armadilha).GetBool("attack"));
		Run(0.5f);
		Assert.True(trap == null);
	}

	[Fact]
	public void J10_HoleAndSkullBreak()
	{
		WalkingBoy();
		var hole = Add<HoleTrap>(Box("HoleTrap", 3, 0));
		var skull = Add<Cranio>(Box("Cranio", 6, 0));
		// cranioDestroy starts on so that its later destruction can be seen; the checks at 1.2 s
		// and 1.5 s bracket its removal.
		skull.cranioDestroy.SetActive(true);
		Box("Outro", 6, 0);
		Run(0.2f);
		Assert.True(Anim(hole.spriteTrap).GetBool("fall"));
		Assert.False(Anim(skull.cranio).GetBool("destroy"));
		Run(0.2f);
		Assert.True(Anim(skull.cranio).GetBool("destroy"));
		Run(0.8f);
		Assert.True(hole == null && skull.cranioDestroy != null);
		Run(0.3f);
		Assert.True(skull.cranioDestroy == null);
	}

	[Fact]
	public void J11_ButtonsAndActivators()
	{
		WalkingBoy();
		var kill = Add<KillZoneActivator>(Box("KillZoneActivator", 2, 0));
		var button = Add<SpikesTrapButton>(Box("SpikesTrapButton", 4, 0));
		button.botãoNormal.SetActive(true);
		var trap = button.armadilhaEspinhos;
		trap.SetActive(true);
		trap.transform.position = new Vector3(4, 10, 0);
		// A kinematic body does not fall under gravity, so the trap holds at y 10 until the button
		// acts; by 0.4 s it is below 9.9.
		trap.AddComponent<Rigidbody2D>().isKinematic = true;
		var activator = Add<ObjectActivator>(Box("ObjectActivator", 6, 0));
		Box("Outro", 2, 0);
		// The triggers at x 2, 4 and 6 are touched at boy x 1, 3 and 5, near 0.07, 0.2 and 0.33 s;
		// 0.05 s is 3 frames, before the first.
		Run(0.05f);
		Assert.False(kill.killZone.activeSelf);
		Run(0.35f);
		Assert.True(kill.killZone.activeSelf && button.botãoPressionado.activeSelf && !button.botãoNormal.activeSelf);
		Assert.True(trap.transform.position.y < 9.9f);
		Assert.True(activator.music.isPlaying && activator.objectActive.activeSelf);
		Run(0.1f);
		Assert.True(activator == null);
	}

	[Fact]
	public void J12_RockFallsWithSound()
	{
		var boy = Boy(-5, 0);
		var rock = Add<Rock>(Box("Rock", 3, 10, solid: true));
		rock.gameObject.AddComponent<Rigidbody2D>();
		rock.paraSfx = 0.5f;
		Add<RockTrigger>(Box("RockTrigger", 3, 0)).rock = rock.gameObject;
		Box("Outro", 3, 0);
		Run(0.5f);
		Assert.Equal(10, Y(rock));
		Assert.False(rock.sfx.activeSelf);
		boy.transform.position = new Vector3(3, 0, 0);
		Run(0.2f);
		Assert.True(Y(rock) < 10 && rock.sfx.activeSelf);
		Run(0.5f);
		Assert.False(rock.sfx.activeSelf);
	}

	[Fact]
	public void J13_PlatformsFallAndFreeze()
	{
		var boy = Boy(0, 0);
		Floor(0, -1);
		var fall = Add<PlatformFall>(Box("PlatformFall", 0, 0));
		var piece = Box("Piso", 2, 0, solid: true).AddComponent<PisoKinematicFalse>();
		piece.gameObject.AddComponent<Rigidbody2D>();
		var drop = Body<PlataformaCai>("Plataforma", 10, 3);
		drop.duraçãoCair = 0.5f;
		// A solid untagged block touches the falling platform, and the platform is still at y 3 at
		// 0.2 s.
		Box("Outro", 11, 3, solid: true);
		Run(0.2f);
		Assert.True(fall.sfx.isPlaying && Anim(fall.plataforma).GetBool("fall"));
		Assert.Equal(3, Y(drop));
		Input.SetAxis("Horizontal", 1);
		Run(0.1f);
		Assert.True(piece.GetComponent<Rigidbody2D>().isKinematic);
		Input.SetAxis("Horizontal", 0);
		// Placed with his feet 0.2 above the platform's top at 3.5, the boy lands on it; it holds
		// at 0.6 s and has dropped by 1.0 s, with duraçãoCair 0.5.
		boy.transform.position = new Vector3(10, 4.2f, 0);
		Run(0.6f);
		Assert.Equal(3, Y(drop));
		Run(0.4f);
		Assert.True(Y(drop) < 3);
	}

	[Fact]
	public void J14_PlatformsCarryThePlayer()
	{
		var boy = Boy(0, 0);
		var ride = Box("PlataformaRotatoria", 0, -1, solid: true).AddComponent<PlataformaRotatoria>();
		var other = Box("Outro", -0.9f, 0, solid: true);
		var coffin = Box("Caixao", 20, -1, solid: true).AddComponent<Caixao>();
		(coffin.velocidade, coffin.destroyTime) = (5, 3);
		Run(0.1f);
		Assert.True(boy.transform.parent == ride.transform);
		Assert.True(other.transform.parent == null);
		// Translating the platform by 3 carries the parented boy to x 3.
		ride.transform.Translate(Vector3.right * 3);
		Assert.Equal(3, X(boy), 2);

		boy.transform.position = new Vector3(20, 0, 0);
		Run(0.1f);
		Assert.True(boy.transform.parent == coffin.transform);
		// At velocidade 5 the coffin rises from -1 to 4 in a second, which puts the boy, a unit
		// above its centre, at y 5.
		coffin.cima = true;
		Run(1);
		Assert.Equal(5, Y(boy), 0);
		Input.SetAxis("Horizontal", 1);
		Run(0.3f);
		Assert.True(boy.transform.parent == null);
		Run(1.6f);
		Assert.True(coffin == null && boy != null);

		// Second case: the 1 s destroyTime runs out with the boy aboard. Destroying a GameObject
		// destroys its children, so his survival with a null parent shows he was detached first.
		Engine.Clear();
		boy = Boy(0, 0);
		coffin = Box("Caixao", 0, -1, solid: true).AddComponent<Caixao>();
		(coffin.velocidade, coffin.destroyTime, coffin.cima) = (5, 1, true);
		Run(1.1f);
		Assert.True(coffin == null && boy != null && boy.transform.parent == null);
	}

	[Fact]
	public void J15_GhostVaseRisesAndSinks()
	{
		var boy = Boy(10, 0);
		Floor(10, -1, 2);
		var vase = Add<VasoFantasma>(Box("VasoFantasma", 0, -1, solid: true));
		(vase.minBaixo, vase.maxAlto) = (-1, 2);
		Box("Outro", -1, -1, solid: true);
		Run(0.5f);
		Assert.Equal(-1, Y(vase));
		// Standing on the vase raises it, with its sound on, to between 2 and 2.1 (maxAlto 2)
		// within 0.9 s; the sound is off at the top.
		boy.transform.position = new Vector3(0, 0, 0);
		Run(0.3f);
		Assert.True(Y(vase) > -0.5f && vase.sound.activeSelf);
		Run(0.6f);
		Assert.InRange(Y(vase), 2, 2.1f);
		Assert.False(vase.sound.activeSelf);
		Input.SetAxis("Horizontal", 1);
		Run(1);
		Assert.InRange(Y(vase), -1.1f, -1);
	}

	[Fact]
	public void J16_SkeletonHammersWhileThePlayerIsIn()
	{
		WalkingBoy();
		var skeleton = Add<EsqueletoMartelo>(Box("EsqueletoMartelo", 3, 0));
		// With volta of 0.5 s, the attack continues 0.3 s after the boy walks out and has stopped
		// by 0.8 s.
		skeleton.volta = 0.5f;
		Box("Outro", 3, 0);
		Run(0.05f);
		Assert.False(Anim(skeleton.esqueletoanimado).GetBool("attack"));
		Run(0.15f);
		Input.SetAxis("Horizontal", 0);
		Run(1);
		Assert.True(Anim(skeleton.esqueletoanimado).GetBool("attack"));
		Input.SetAxis("Horizontal", 1);
		Run(0.3f);
		Assert.True(Anim(skeleton.esqueletoanimado).GetBool("attack"));
		Run(0.5f);
		Assert.False(Anim(skeleton.esqueletoanimado).GetBool("attack"));
	}

	[Fact]
	public void J17_ClockWakesTheGroundInALoop()
	{
		// With atacar 1 and voltar 2, the clock wakes by 1.5 s, terra1's attack clears by 2.5 s,
		// and terra2 attacks again by 3.5 s, so the cycle repeats.
		var clock = Add<RelogioMal>(new GameObject("RelogioMal"));
		(clock.atacar, clock.voltar) = (1, 2);
		Run(0.5f);
		Assert.False(Anim(clock.relogio).GetBool("awake"));
		Run(1);
		Assert.True(Anim(clock.relogio).GetBool("awake") && Anim(clock.terra1).GetBool("attack") && Anim(clock.terra2).GetBool("attack"));
		Run(1);
		Assert.False(Anim(clock.terra1).GetBool("attack"));
		Run(1);
		Assert.True(Anim(clock.terra2).GetBool("attack"));
	}
}
