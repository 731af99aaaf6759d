/*
 * Builds a small scene in each test through the SceneTest helpers, sets an enemy's speed and
 * timing fields, runs the engine for set stretches and asserts on positions, flags and animator
 * bools along the way. A test sets an enemy going by moving the Boy's transform onto a trigger
 * box. The asserts before that move check that nothing happens early; the later ones check what
 * follows. Times given below are the Run durations summed from the start of the test.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
	class Probe : MonoBehaviour
	{
		/// <summary>
		/// Static and shared by every Probe, so its test zeroes it before running.
		/// </summary>
		public static int started;
		void Start() => started++;
	}

	[Fact]
	public void J18_ScarecrowsWalkAndJump()
	{
		Floor(0, -1, 80);
		var boy = Boy(-30, 0);
		var first = Body<Espantalho1>("Espantalho1", 0, 0);
		var second = Body<Espantalho1>("Espantalho1", 20, 0);
		foreach (var e in new[] { first, second }) (e.velocidade, e.forçaPulo, e.para) = (3, 6, 1);
		Add<Espantalho1Trigger>(Box("Espantalho1Trigger", 5, 0)).espantalho = first;
		var back = Add<Espantalho3Trigger>(Box("Espantalho3Trigger", 25, 0));
		(back.espantalho, back.pula) = (second, 0.5f);
		Box("Outro", 5, 0);
		// The Boy starts at -30, off both triggers, so this first step checks that the first
		// scarecrow stays put until he is moved onto its trigger at 5.
		Run(0.1f);
		Assert.False(first.esquerda);
		boy.transform.position = new Vector3(5, 0, 0);
		Run(0.3f);
		Assert.True(X(first) < 0 && Y(first) > 0.3f);
		Run(1.5f);
		Assert.Equal(0, first.velocidade);

		boy.transform.position = new Vector3(25, 0, 0);
		Run(0.3f);
		Assert.True(second.direita && X(second) > 20.5f);
		Assert.Equal(-1, second.transform.localScale.x);
		Run(0.4f);
		Assert.True(second.esquerda && !second.direita && Y(second) > 0.3f);
		Run(2);
		Assert.Equal(0, second.velocidade);
	}

	[Fact]
	public void J19_ScarecrowRunsUntilItsTime()
	{
		Floor(0, -1);
		var boy = Boy(10, 0);
		var scarecrow = Body<Espantalho2>("Espantalho2", 0, 0);
		scarecrow.velocidade = 4;
		var trigger = Add<Espantalho2Trigger>(Box("Espantalho2Trigger", 5, 0));
		(trigger.esp, trigger.para) = (scarecrow, 0.5f);
		Box("Outro", 5, 0);
		Run(0.2f);
		Assert.Equal(0, X(scarecrow));
		boy.transform.position = new Vector3(5, 0, 0);
		Run(0.3f);
		Assert.True(scarecrow.esquerda && Anim(trigger.espantalho).GetBool("corre"));
		Run(0.3f);
		float stop = X(scarecrow);
		// At precision 0 both sides are rounded to whole numbers, so any stop from -2.5 to -1.5
		// passes; 2 is velocidade 4 times para 0.5.
		Assert.Equal(-2, stop, 0);
		Run(0.5f);
		Assert.Equal(stop, X(scarecrow));
	}

	[Fact]
	public void J20_BallerinaTurnsAndBites()
	{
		var dancer = Add<Bailarina>(new GameObject("Bailarina"));
		(dancer.esquerda, dancer.mudaDireção, dancer.ataca, dancer.paraAtk) = (true, 1, 2.5f, 3);
		// Checks fall at 0.5, 1.5, 2.6, 2.8 and 3.1 s against mudaDireção 1, ataca 2.5 and paraAtk
		// 3: turned right after 1, biting and still from 2.6 to 2.8, moving and no longer biting
		// at 3.1.
		Run(0.5f);
		Assert.Equal(-5, X(dancer), 0);
		Run(1);
		Assert.True(dancer.direita && X(dancer) > -9);
		Run(1.1f);
		float x = X(dancer);
		Assert.True(Anim(dancer.bailarina).GetBool("mordeu"));
		Run(0.2f);
		Assert.Equal(x, X(dancer));
		Run(0.3f);
		Assert.False(Anim(dancer.bailarina).GetBool("mordeu"));
		Assert.NotEqual(x, X(dancer));
	}

	[Fact]
	public void J21_MayanWarriorHops()
	{
		Floor(0, -1);
		var warrior = Body<MayanWarrior>("MayanWarrior", 0, 0);
		(warrior.esquerda, warrior.upForce, warrior.tempoPula) = (true, 4, 1);
		Box("DireitaMaya", -4, 0, 1, 10);
		Box("EsquerdaMaya", 4, 0, 1, 10);
		Box("Outro", -2, 0, 1, 10);
		// tempoPula 1 lies between the 0.9 s and 1.1 s checks: the warrior must not have moved by
		// the first, and by the second it must have hopped left with its sfx playing.
		Run(0.9f);
		Assert.Equal(0, X(warrior));
		Run(0.2f);
		Assert.True(Y(warrior) > 0 && X(warrior) < 0 && warrior.sfx.isPlaying);
		Run(0.8f);
		Assert.True(warrior.direita && !warrior.esquerda);
		Assert.Equal(-3, X(warrior), 0);
		Run(0.6f);
		Assert.True(warrior.esquerda);
		Assert.Equal(3, X(warrior), 0);
	}

	[Fact]
	public void J22_NursePatrolsThenAttacks()
	{
		var boy = Boy(-10, 0);
		var nurse = Add<Nurse>(new GameObject("Nurse"));
		(nurse.andaDireita, nurse.para1, nurse.andaEsquerda, nurse.para2) = (0.2f, 1.2f, 1.2f, 2.2f);
		(nurse.facasCaem, nurse.morre) = (0.5f, 1);
		Add<TriggerNurse>(Box("TriggerNurse", 0, 0)).enfermeira = nurse;
		Box("Outro", 0, 0);
		// The nurse walks right at 0.5 s and left at 1.5 s. The Boy reaches the trigger at 1.5 s
		// and the attack is on at 1.6 s. Knives fall by 2.1 s and it is dead by 2.6 s, with its x
		// held from the attack on.
		Run(0.5f);
		Assert.True(X(nurse) > 1 && nurse.direita && !nurse.attack);
		Run(1);
		Assert.True(nurse.esquerda && X(nurse) < 4.5f);
		boy.transform.position = new Vector3(0, 0, 0);
		Run(0.1f);
		float x = X(nurse);
		Assert.True(nurse.attack && Anim(nurse.enfermeira).GetBool("attack"));
		Run(0.5f);
		Assert.True(Anim(nurse.facas).GetBool("fall") && !nurse.dead);
		Run(0.5f);
		Assert.True(nurse.dead && Anim(nurse.coração).GetBool("para"));
		Assert.Equal(x, X(nurse));
	}

	[Fact]
	public void J23_WheelmanHoldsThePatrolToAttack()
	{
		var boy = Boy(-10, 0);
		var wheelman = Add<Wheelman>(new GameObject("Wheelman"));
		(wheelman.para1, wheelman.andaEsquerda, wheelman.para2, wheelman.saiDoAtk) = (1, 1, 2, 0.5f);
		Add<WheelTrigger>(Box("WheelTrigger", 0, 0)).wheelman = wheelman;
		Box("Outro", 0, 0);
		// The Boy enters at 0.5 s and leaves at 0.9 s; the wheelman's x holds during the attack,
		// and by 1.2 s the attack is over and it has moved past that x.
		Run(0.5f);
		Assert.True(X(wheelman) > 2 && !wheelman.attack);
		boy.transform.position = new Vector3(0, 0, 0);
		Run(0.1f);
		float x = X(wheelman);
		Run(0.3f);
		Assert.True(wheelman.attack && Anim(wheelman.wheel).GetBool("attack"));
		Assert.Equal(x, X(wheelman));
		boy.transform.position = new Vector3(-10, 0, 0);
		Run(0.3f);
		Assert.False(wheelman.attack);
		Assert.True(X(wheelman) > x);
	}

	[Fact]
	public void J24_PatientRunsBetweenItsMarkers()
	{
		var patient = Add<Patient1>(Box("Patient1", 0, 0));
		(patient.direita, patient.ataca, patient.corre) = (true, 2, 0.5f);
		Box("Esquerda Patient 1", 5, 0);
		Box("Direita Patient 1", -5, 0);
		Box("Outro", 2, 0);
		// The flags swap by 0.3 s and again by 0.7 s between the boxes at 5 and -5; at 2.1 s, past
		// ataca 2, it attacks and holds its x, and by 2.7 s it is moving again.
		Run(0.15f);
		Assert.True(patient.direita && X(patient) > 2);
		Run(0.15f);
		Assert.True(patient.esquerda && !patient.direita);
		Run(0.4f);
		Assert.True(patient.direita);
		Run(1.4f);
		float x = X(patient);
		Assert.True(patient.ataque && Anim(patient.paciente).GetBool("attack"));
		Run(0.3f);
		Assert.Equal(x, X(patient));
		Run(0.3f);
		Assert.NotEqual(x, X(patient));
	}

	[Fact]
	public void J25_BoyTurnsIntoTheDevil()
	{
		var boy = Boy(-10, 0);
		var gm = Add<DevilGM>(new GameObject("DevilGM"));
		gm.ativa = 1;
		gm.menino.SetActive(true);
		var devil = Add<DevilBoy>(Box("DevilBoy", 0, 5, tag: "DevilBoy"));
		devil.direita = true;
		devil.gameObject.SetActive(false);
		gm.devilBoy = devil.gameObject;
		Add<DevilTrigger>(Box("DevilTrigger", 0, 0)).gm = gm;
		Box("Outro", 0, 0);
		// With ativa 1 and the Boy on the trigger from 0.1 s, menino is still shown and the devil
		// hidden at 1.0 s, and menino is hidden by 1.2 s.
		Run(0.1f);
		Assert.False(gm.começa);
		boy.transform.position = new Vector3(0, 0, 0);
		Run(0.9f);
		Assert.True(gm.menino.activeSelf && !devil.gameObject.activeSelf);
		Run(0.2f);
		Assert.False(gm.menino.activeSelf);
		float x = X(devil);
		Run(1);
		Assert.Equal(x + 15, X(devil), 0);
	}

	[Fact]
	public void J26_MothTurnsAtItsEdges()
	{
		var moth = Box("DemonMoth", 0, 0, tag: "Demon Moth").AddComponent<DemonMoth>();
		moth.velocidade = 10;
		moth.right = true;
		Add<DireitaMoth>(Box("DireitaMoth", -4, 0)).demonMoth = moth;
		var destroy = Add<EsquerdaDestroy>(Box("EsquerdaDestroy", 4, 0));
		destroy.demonMoth = moth;
		destroy.veloZero = 1;
		Add<EsquerdaMoth>(Box("EsquerdaMoth", 8, 0)).demonMoth = moth;
		Box("Outro", -4, 0);
		// Moving right at velocidade 10, the moth turns left at the box at 4. By 1.5 s it has
		// turned right again and that box has dropped below -100. By 1.95 s it is heading left
		// past 6.
		Run(0.5f);
		Assert.True(moth.left && !moth.right);
		Assert.True(X(moth) < 3.5f);
		Run(1);
		Assert.True(moth.right && !moth.left);
		Assert.True(Y(destroy) < -100);
		Run(0.45f);
		Assert.True(moth.left && X(moth) > 6);

		// Clear empties the scene, so the second half holds only the moth and one EsquerdaDestroy
		// box, with veloZero 0.5.
		Engine.Clear();
		moth = Box("DemonMoth", 0, 0, tag: "Demon Moth").AddComponent<DemonMoth>();
		(moth.velocidade, moth.right) = (10, true);
		destroy = Add<EsquerdaDestroy>(Box("EsquerdaDestroy", 10, 0));
		(destroy.demonMoth, destroy.veloZero) = (moth, 0.5f);
		Run(1.5f);
		Assert.True(moth.left && Y(destroy) < -100);
	}

	[Fact]
	public void J27_CrabBossChaseEnds()
	{
		Floor(0, -1, 80);
		var boy = Boy(-10, 0);
		var start = Add<IniciaBoss2>(Box("IniciaBoss2", -5, 0));
		var crab = Add<CrabBoss>(Box("CrabBoss", 0, 5, solid: true));
		(crab.rapido, crab.zerarTempo, crab.morreu, crab.velocidade) = (1, 3, 1, 6);
		crab.cam = start.cam;
		(crab.paredeInvisivel, crab.pedrinhas) = (new GameObject("Parede"), new GameObject("Pedrinhas"));
		var statue = Box("Estátua", 8, 5, solid: true);
		statue.AddComponent<Animator>();
		crab.estatua = statue.transform;
		Box("fim", 20, 5);
		var target = start.novoTarget.gameObject.AddComponent<NovoTarget>();
		target.velocidade = 2;
		(start.boss, start.targetNovo) = (crab, target);
		var end = Add<TerminaBoss>(Box("TerminaBoss", 30, 0));
		end.cam = start.cam;
		Box("Outro", -5, 0);
		Run(0.1f);
		Assert.False(crab.direita || start.music.isPlaying);
		boy.transform.position = new Vector3(-5, 0, 0);
		Run(0.5f);
		Assert.True(start.music.isPlaying && start.cam.target == start.novoTarget);
		Assert.Equal(3, X(crab), 0);
		Assert.Equal(1, Y(start.cam), 0);
		Run(0.6f);
		Assert.Equal(7, X(crab), 0);
		Assert.True(Anim(crab.estatua).GetBool("voou") && !statue.GetComponent<BoxCollider2D>().enabled);
		Run(1.4f);
		Assert.True(crab.baixo && crab.pedrinhas.activeSelf && Y(crab) < 5);
		Run(1);
		Assert.True(start.cam.target == crab.novoTarget);
		Run(1);
		// crab == null holds once the crab is destroyed, because the engine's == treats a
		// destroyed object as null; its fields can still be read, and the objects they hold
		// compare null for the same reason.
		Assert.True(crab == null && crab.paredeInvisivel == null && crab.pedrinhas == null);
		boy.transform.position = new Vector3(30, 0, 0);
		Run(0.1f);
		Assert.True(start.cam.target == end.novoTarget);
	}

	[Fact]
	public void J28_SpawnersCopyAndCopiesGo()
	{
		var prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		var chico = new GameObject("Chico");
		chico.transform.parent = prefabs.transform;
		chico.AddComponent<AutoDestroy>();
		chico.AddComponent<Probe>();
		var spawner = Add<Spawner>(new GameObject("Spawner"));
		(spawner.objeto, spawner.tempoSpawnar) = (chico, 1);
		var chicoSpawner = Add<ChicoSpawner>(new GameObject("ChicoSpawner"));
		(chicoSpawner.Chico, chicoSpawner.spawnarChico) = (chico, 0.6f);
		chicoSpawner.transform.position = new Vector3(5, 0, 0);
		// Chico sits under an inactive parent, so its own Probe never starts. Instantiate gives
		// each copy no parent and Chico's own active flag, so only copies start and are counted.
		Probe.started = 0;
		Run(1.3f);
		Assert.Equal(3, Probe.started);
		spawner.enabled = chicoSpawner.enabled = false;
		Run(2.9f);
		// With both spawners off, the first copy found at 4.2 s stands at the ChicoSpawner's x of
		// 5, and by 4.4 s no copy is found.
		Assert.Equal(5, X(Object.FindObjectOfType<AutoDestroy>()));
		Run(0.2f);
		Assert.True(Object.FindObjectOfType<AutoDestroy>() == null);
	}
}
