/*
 * Plays the game's scripted sequences (level starts, boss fights, shows, endings, dialogues and
 * HUD pauses) in scenes built through SceneTest, advancing the clock with Run and checking each
 * step from outside. Each test wires a manager or trigger with short delays, then asserts which
 * objects are on, which animator flags are set, where the camera points, what PlayerPrefs and
 * Steam achievements hold and which level is loaded. Times are counted from the test's start, and
 * many checks sit just before or just after a configured delay so that a step firing early or late
 * fails. Tests with a second case empty the scene with Engine.Clear first.
 */
using Steamworks;
using UnityEngine;
using Xunit;

public class FlowTests : SceneTest
{
	/// <summary>
	/// True only when the Steam query succeeds and also reports the achievement as set; a failed
	/// query reads as locked.
	/// </summary>
	static bool Unlocked(string achievement) => SteamUserStats.GetAchievement(achievement, out bool done) && done;

	[Fact]
	public void J29_LevelStarterRunsTheMothWaves()
	{
		Floor(0, -1);
		var boy = Boy(-10, 0);
		var starter = Add<LevelStarter>(Box("LevelStarter", 0, 0));
		// LevelGM goes on the object in starter.gm, which Add created switched off; the first
		// assertion shows it stays off until the boy arrives.
		var gm = Add<LevelGM>(starter.gm);
		(gm.ativaMoth1, gm.ativaMoth2, gm.ativaMoth3, gm.ativaMoth4, gm.ativaMoth5, gm.ativaMoth6, gm.ativaMoth7) = (0.5f, 5, 5, 5, 5, 5, 5);
		var moth = Add<MothUp>(Box("Moth", 0, -2.5f));
		(moth.velocidade, moth.desativar) = (2, 1.5f);
		moth.gameObject.SetActive(false);
		gm.moth1 = moth.gameObject;
		// An untagged object overlaps the starter from the first frame, and the check at 0.1 s
		// shows it does not start the level.
		Box("Outro", 0, 0);
		Run(0.1f);
		Assert.False(starter.gm.activeSelf || starter.music.isPlaying);
		boy.transform.position = new Vector3(0, 0, 0);
		Run(0.4f);
		Assert.True(starter.music.isPlaying && starter.gm.activeSelf && starter.cam.target == starter.novoTarget);
		// 0.4 s after the boy arrives the moth is still off, and by 0.7 s it is on, bracketing the
		// 0.5 s ativaMoth1 delay.
		Assert.False(moth.gameObject.activeSelf);
		Run(0.3f);
		Assert.True(moth.gameObject.activeSelf && Anim(moth.spriteMoth).GetBool("entrou"));
		Run(0.7f);
		Assert.True(Y(moth) > -2 && moth.deathZone.activeSelf);
		Run(0.8f);
		Assert.False(moth.gameObject.activeSelf || gm.moth2.activeSelf);
		// The position is recorded to show that the switched-off moth no longer moves.
		float y = Y(moth);
		Run(1);
		Assert.False(moth.gameObject.activeSelf);
		Assert.Equal(y, Y(moth));
	}

	[Fact]
	public void J30_CameraFollowsUntilTheEnd()
	{
		Floor(0, -1);
		var boy = Boy(0, 0);
		var end = Add<TerminaLevel>(Box("TerminaLevel", 5, 0));
		end.cam.target = boy.transform;
		end.novoTarget.position = new Vector3(20, 3, 0);
		Box("Outro", 5, 0);
		// At about 15 units a second (see J01), the boy, spanning x ± 0.5, touches the trigger
		// spanning 4.5 to 5.5 once his x reaches 4, near 0.27 s, between the checks at 0.2 s and
		// 0.3 s.
		Input.SetAxis("Horizontal", 1);
		Run(0.2f);
		Assert.Equal(X(boy), X(end.cam), 1);
		Assert.True(end.cam.target == boy.transform);
		Run(0.1f);
		Assert.True(end.cam.target == end.novoTarget);
		Run(0.1f);
		Assert.Equal(20, X(end.cam));
		// A destroyed object compares equal to null, so this shows that TerminaLevel removed
		// itself after the handover.
		Assert.True(end == null);
	}

	[Fact]
	public void J31_BossExitLoadsTheNextPart()
	{
		Floor(0, -1);
		var boy = Boy(0, 0);
		var exit = Add<PassaFaseBoss>(Box("PassaFaseBoss", 3, 0));
		(exit.boy, exit.duraçãoAtivaAnimação, exit.duraçãoBlack, exit.duraçãoPassar) = (boy, 0.5f, 1, 1.5f);
		(exit.velocidadeMoth, exit.proximaParte) = (2, 4);
		Box("Outro", 3, 0);
		// The boy touches the exit at x 3 once his own x reaches 2, near 0.13 s, hence the miss at
		// 0.1 s and the hit by 0.3 s.
		Input.SetAxis("Horizontal", 1);
		Run(0.1f);
		Assert.False(exit.tempoAtivo);
		Run(0.2f);
		float x = X(boy);
		Assert.True(boy.velocidade == 0 && boy.upForce == 0 && exit.cam.target == exit.novoTarget);
		Run(0.5f);
		Assert.Equal(x, X(boy));
		Assert.True(exit.demonMoth.transform.position.y > 0 && Anim(exit.spriteMoth).GetBool("entrou"));
		// The checks at 0.8 s and 1.2 s bracket 1.13 s, which is duraçãoBlack of 1 s counted from
		// contact near 0.13 s; duraçãoPassar's 1.63 s likewise falls before the load check at 1.7
		// s.
		Assert.False(exit.blackScreen.activeSelf);
		Run(0.4f);
		Assert.True(exit.blackScreen.activeSelf);
		Run(0.5f);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void J32_BossTriggerPlaysTheCutscene()
	{
		Floor(0, -1);
		var boy = Boy(0, 0);
		var trigger = Add<TriggerBoss>(Box("TriggerBoss", 3, 0));
		(trigger.player, trigger.mamaeAnima, trigger.blackScreen, trigger.passaFase, trigger.proximaFase) = (boy, 0.5f, 1, 1.5f, 6);
		Box("Outro", 3, 0);
		Input.SetAxis("Horizontal", 1);
		Run(0.1f);
		Assert.False(trigger.iniciar);
		Run(0.2f);
		// Here the boy is held by onCutscene, which J01 shows makes him ignore input, rather than
		// by zeroed speed as in J31.
		Assert.True(trigger.hud.activeSelf && boy.onCutscene && trigger.music.activeSelf && trigger.camm.target == trigger.novoTarget);
		Run(0.5f);
		Assert.True(Anim(trigger.mamae).GetBool("shake"));
		Run(0.5f);
		Assert.True(trigger.blackFadeIn.activeSelf && !trigger.hud.activeSelf);
		Run(0.5f);
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void J33_ThirdBossEndsOrReloads()
	{
		var boy = Boy(0, 0);
		var gm = Add<MBoss3G>(new GameObject("MBoss3G"));
		(gm.player, gm.blackScreen, gm.passaFase, gm.proximaFase, gm.levelTag) = (boy, 1, 2, 9, "boss3");
		// With no trigger, the checks at 0.9 s and 1.1 s bracket blackScreen of 1 s counted from
		// the first frame; the achievement follows the same edge.
		Run(0.9f);
		Assert.False(gm.blackFadeIn.activeSelf || Unlocked("ACH_8"));
		Run(0.2f);
		Assert.True(gm.blackFadeIn.activeSelf && PlayerPrefs.GetInt("boss3") == 1 && Unlocked("ACH_8"));
		Run(1);
		Assert.Equal(9, Application.loadedLevel);

		Engine.Clear();
		boy = Boy(0, 0);
		gm = Add<MBoss3G>(new GameObject("MBoss3G"));
		(gm.player, gm.blackScreen, gm.passaFase) = (boy, 10, 10);
		boy.dead = true;
		Run(1.9f);
		Assert.False(boy == null);
		Run(0.2f);
		Assert.True(boy == null && Application.loadedLevel == 0);
	}

	[Fact]
	public void J34_BoxesKillTheFinalBoss()
	{
		Floor(0, -1, 60);
		var boy = Boy(0, 0);
		var boss = Add<FinalBoss>(new GameObject("FinalBoss"));
		(boss.atk1, boss.atk1False, boss.atk2, boss.atk2False, boss.atk3, boss.atk3False) = (1, 1.5f, 5, 6, 5, 6);
		(boss.levelTag, boss.proximaFase) = ("final boss", 11);
		var gm = Add<BossCameraGM>(new GameObject("BossCameraGM"));
		(gm.voltaTarget, gm.screamOff) = (0.5f, 1);
		gm.cam.target = gm.mainTarget;
		var boxes = new CaixaTrigger[3];
		for (int i = 0; i < 3; i++)
		{
			boxes[i] = Add<CaixaTrigger>(Box("CaixaTrigger", 10 * i + 10, 0, 2, 4));
			(boxes[i].finalBoss, boxes[i].cam, boxes[i].dadTarget, boxes[i].bossScream) = (boss, gm.cam, gm.dadTarget, gm.bossScream);
		}
		// Teleports the boy into box i, lets the trigger register for 0.1 s, then presses Jump and
		// waits another 0.1 s: 0.2 s in all.
		void Pull(int i)
		{
			boy.transform.position = new Vector3(10 * i + 10, 0, 0);
			Run(0.1f);
			Input.Press("Jump");
			Run(0.1f);
		}

		// With the boy at x 0 and the first box spanning 9 to 11, this press advances nothing, and
		// stage2 is still false at 1.1 s.
		Input.Press("Jump");
		Run(1.1f);
		Assert.False(boss.stage2);
		Assert.True(boss.attack && boss.bossAtk.activeSelf && Anim(boss.papaiAnimado).GetBool("attack"));
		Run(0.5f);
		Assert.False(boss.bossAtk.activeSelf);
		Pull(0);
		Assert.True(boss.stage2 && gm.cam.target == gm.dadTarget && gm.bossScream.activeSelf && !boxes[0].enabled);
		Assert.True(Anim(boss.olhos).GetBool("desaparece 1"));
		Run(0.5f);
		// voltaTarget of 0.5 s returns the camera to mainTarget; screamOff of 1 s ends the scream
		// 0.5 s later.
		Assert.True(gm.cam.target == gm.mainTarget);
		Run(0.5f);
		Assert.False(gm.bossScream.activeSelf);
		Pull(1);
		Assert.True(boss.stage3 && !boss.dead && Anim(boss.olhos).GetBool("desaparece 2"));
		Run(1);
		Pull(2);
		Assert.True(boss.dead && boxes[2].blackScreen.activeSelf && Anim(boss.papaiAnimado).GetBool("NO3"));
		// 4.8 s after the killing pull the "final boss" key is still 0; by 5 s it is 1 and level
		// 11 is loaded.
		Run(4.8f);
		Assert.Equal(0, PlayerPrefs.GetInt("final boss"));
		Run(0.2f);
		Assert.True(PlayerPrefs.GetInt("final boss") == 1 && Application.loadedLevel == 11);
	}

	[Fact]
	public void J35_FeddyShowIsBooed()
	{
		var gm = Add<GmFeddy1>(new GameObject("GmFeddy1"));
		(gm.começaTudo, gm.feddyPara, gm.mudaCamera, gm.passaFase, gm.proximaFase) = (0.5f, 1, 1.5f, 2, 3);
		// The clock counts from the first frame: the checks at 0.6, 1.1, 1.6 and 2.1 s each fall
		// 0.1 s after começaTudo, feddyPara, mudaCamera and passaFase, and the load is seen by 3.1
		// s.
		Run(0.6f);
		Assert.True(gm.conversa.activeSelf && Anim(gm.feddy).GetBool("talk") && Anim(gm.feddy).GetBool("stage1"));
		Run(0.5f);
		Assert.False(Anim(gm.feddy).GetBool("talk") || gm.vaia);
		Run(0.5f);
		Assert.True(gm.cam.target == gm.target2 && gm.sfx.activeSelf && Anim(gm.platéia9).GetBool("shake"));
		Run(0.5f);
		Assert.True(gm.blackScreen.activeSelf);
		Run(1);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void J36_ThreeStageShow()
	{
		GmFeddy2 Show()
		{
			Engine.Clear();
			Boy(0, 0);
			var gm = Add<GmFeddy2>(new GameObject("GmFeddy2"));
			(gm.fala1, gm.paraFala1, gm.ativaPalhaço1, gm.desativaPalhaço1, gm.ativaBailarinas1, gm.desativaBailarinas1) = (0.1f, 0.5f, 0.5f, 1, 1, 1.5f);
			(gm.ativaArmadilhas1, gm.desativaArmadilhas1, gm.triste1, gm.pequeno1, gm.feddyStage2) = (1.5f, 2, 2, 2.5f, 3);
			(gm.paraFala2, gm.ativaPalhaço2, gm.desativaPalhaço2, gm.ativaPalhaço3, gm.desativaPalhaço3) = (0.5f, 0.5f, 1, 0.5f, 1);
			(gm.ativaBailarinas2, gm.desativaBailarinas2, gm.ativaBailarinas3, gm.desativaBailarinas3) = (1, 1.5f, 1, 1.5f);
			(gm.ativaArmadilhas2, gm.desativaArmadilhas2, gm.triste2, gm.pequeno2, gm.feddyStage3) = (1.5f, 2, 2, 2.5f, 3);
			(gm.paraFala3, gm.ativaPalhaço4, gm.desativaPalhaço4, gm.ativaPalhaço5, gm.desativaPalhaço5) = (0.5f, 0.5f, 1, 0.5f, 1);
			(gm.ativaBailarinas4, gm.desativaBailarinas4, gm.ativaBailarinas5, gm.desativaBailarinas5) = (1, 1.5f, 1, 1.5f);
			(gm.ativaArmadilhas3, gm.desativaArmadilhas3, gm.triste3, gm.passaFase, gm.proximaFase) = (1.5f, 2, 2, 2.5f, 8);
			return gm;
		}
		var show = Show();
		Animator feddy = null;
		// Each lap runs 0.3 + 5 × 0.5 + 0.2 = 3.0 s, matching the 3 s set for feddyStage2 and
		// feddyStage3, so each lap checks the same points of its own stage.
		for (int stage = 1; stage <= 3; stage++)
		{
			Run(0.3f);
			feddy = Anim(show.feddy);
			Assert.True(show.feddyTalk && show.canvas1.activeSelf && feddy.GetBool("talk") && feddy.GetBool("stage" + stage));
			Run(0.5f);
			Assert.True(show.palhaço1.activeSelf && show.palhaço3.activeSelf && !show.feddyTalk);
			Run(0.5f);
			Assert.True(show.bailarina1.activeSelf && show.bailarina4.activeSelf && !show.palhaço1.activeSelf);
			Run(0.5f);
			Assert.True(show.palhaços.activeSelf && !show.bailarina1.activeSelf);
			Run(0.5f);
			Assert.True(show.vaia && show.booSFX.activeSelf && Anim(show.platéia1).GetBool("shake") && !show.palhaços.activeSelf);
			Run(0.5f);
			if (stage < 3) Assert.True(feddy.GetBool("small" + stage));
			Run(0.2f);
		}
		Assert.True(feddy.GetBool("sad3") && show.blackScreen.activeSelf);
		Run(1);
		Assert.Equal(8, Application.loadedLevel);

		show = Show();
		Run(1);
		// Second run: the boy dies 1 s into the show, which then switches cheer and cheerSFX on
		// within 0.1 s.
		Object.FindObjectOfType<Boy>().dead = true;
		Run(0.1f);
		Assert.True(show.cheer && show.cheerSFX.activeSelf);
		Run(2);
		Assert.True(show == null && Application.loadedLevel == 0);
	}

	[Fact]
	public void J37_FeddyDies()
	{
		// The checks at 0.6, 1.1 and 1.6 s each fall 0.1 s after ativaConversa, feddyMorre and
		// passaFase.
		var gm = Add<GmFeddy3>(new GameObject("GmFeddy3"));
		(gm.ativaConversa, gm.feddyMorre, gm.passaFase, gm.proximaFase, gm.levelTag) = (0.5f, 1, 1.5f, 13, "feddy3");
		Run(0.6f);
		Assert.True(gm.conversa.activeSelf && !Anim(gm.feddy).GetBool("die"));
		Run(0.5f);
		Assert.True(Anim(gm.feddy).GetBool("die") && !Unlocked("ACH_12"));
		Run(0.5f);
		Assert.True(gm.blackScreen.activeSelf && PlayerPrefs.GetInt("feddy3") == 1 && Unlocked("ACH_12"));
		Run(1);
		Assert.Equal(13, Application.loadedLevel);
	}

	[Fact]
	public void J38_FinalScreensAndCredits()
	{
		var ending = Add<GMfinalCutscene>(new GameObject("GMfinalCutscene"));
		(ending.desativaScreen1, ending.passaFase, ending.proximaFase) = (0.5f, 1, 2);
		// screen1 is switched on by hand because Add creates every GameObject reference switched
		// off; the next check shows desativaScreen1 turning it off.
		ending.screen1.SetActive(true);
		Run(0.6f);
		Assert.True(!ending.screen1.activeSelf && ending.screen2.activeSelf && ending.music.activeSelf && !ending.screen3.activeSelf);
		Run(0.5f);
		Assert.True(ending.screen3.activeSelf);
		Run(1);
		Assert.Equal(2, Application.loadedLevel);

		var title = Add<GMfinalCutscene1>(new GameObject("GMfinalCutscene1"));
		(title.conversaDesaparece, title.camSobe, title.nomeAparece, title.passaFase, title.proximaFase) = (0.5f, 1, 1.5f, 2, 3);
		Run(0.6f);
		Assert.True(Anim(title.conversa).GetBool("start") && !Anim(title.camAnimada).GetBool("go"));
		Run(0.5f);
		Assert.True(Anim(title.camAnimada).GetBool("go") && !title.nomeJogo.activeSelf);
		Run(0.5f);
		Assert.True(title.nomeJogo.activeSelf);
		Run(0.5f);
		Assert.Equal(3, Application.loadedLevel);

		var credits = Add<CreditosGM>(new GameObject("CreditosGM"));
		(credits.passaFase, credits.proximaFase) = (1, 0);
		Run(0.9f);
		Assert.True(credits != null);
		Run(0.2f);
		Assert.True(credits == null && Application.loadedLevel == 0);
	}

	[Fact]
	public void J39_DialoguesEnd()
	{
		var boy = Boy(0, 0);
		boy.onCutscene = true;
		var talk = Add<Conversa>(new GameObject("Conversa"));
		talk.duraçãoDesativar = 1;
		var feddy = Body<Feddy>("Feddy", 5, 0);
		var last = Add<ConversaDesativarFeddy>(new GameObject("ConversaDesativarFeddy"));
		(last.feddy, last.duraçãoDesativarFeddy, last.duraçãoDesativarFeddy2, last.duraçãoDesativar) = (feddy, 1.5f, 2, 3);
		Run(0.9f);
		Assert.True(boy.onCutscene && talk.gameObject.activeSelf);
		Run(0.2f);
		Assert.False(boy.onCutscene || talk.gameObject.activeSelf);
		// The flag is set again because Conversa has just cleared it; without this, the final
		// check could not show ConversaDesativarFeddy clearing it at its own 3 s.
		boy.onCutscene = true;
		Run(0.5f);
		Assert.True(feddy.fadeOut && Anim(feddy.spritePlayer).GetBool("fadeOut"));
		Run(0.5f);
		// At 2.1 s, past duraçãoDesativarFeddy2, the Feddy component is gone while its GameObject
		// remains and the boy is still held.
		Assert.True(feddy.GetComponent<Feddy>() == null && feddy.gameObject != null && boy.onCutscene);
		Run(1);
		Assert.False(boy.onCutscene || last.gameObject.activeSelf);
	}

	[Fact]
	public void J40_HudPausesThePlayer()
	{
		Floor(0, -1);
		var boy = Boy(0, 0);
		var pause = Add<HUDactivation>(Box("HUDactivation", 3, 0));
		pause.boy = boy;
		// OtherContinue goes on the HUD object that Add made for HUDactivation, so it sits on the
		// object that the pause shows and hides.
		var resume = Add<OtherContinue>(pause.HUD);
		(resume.Hud, resume.boy, resume.trigger) = (pause.HUD, boy, pause.gameObject);
		Input.Press("Jump");
		Run(0.1f);
		Assert.False(pause.HUD.activeSelf);
		Run(4);
		Input.SetAxis("Horizontal", 1);
		Run(0.2f);
		Assert.True(pause.HUD.activeSelf && boy.velocidade == 0 && boy.upForce == 0);
		Input.Press("Jump");
		Run(0.1f);
		Assert.False(pause.HUD.activeSelf);
		// Jump resumes play: speed and jump force go back to 15 and 17, and the pause trigger has
		// been destroyed.
		Assert.True(boy.velocidade == 15 && boy.upForce == 17 && pause == null);
	}

	[Fact]
	public void J41_ContinueOpensTheDialogue()
	{
		var button = Add<ContinueButton>(new GameObject("ContinueButton"));
		// Parenting under the Hud, which Add created switched off, leaves the button inactive in
		// the hierarchy until the Hud is shown.
		button.transform.parent = button.Hud.transform;
		button.trigger.SetActive(true);
		Input.Press("Jump");
		Run(0.1f);
		Assert.False(button.conversa.activeSelf);
		button.Hud.SetActive(true);
		Run(0.1f);
		button.Continue();
		Run(0.1f);
		Assert.True(!button.Hud.activeSelf && button.conversa.activeSelf && button.phrases1.activeSelf);
		Assert.True(button.trigger == null && button == null);
	}

	[Fact]
	public void J42_FeddyHudHoldsThePlayer()
	{
		Floor(0, -1);
		var boy = Boy(0, 0);
		var hud = Add<FeddyHUD>(Box("FeddyHUD", 3, 0));
		(hud.boy, hud.duraçãoDesativarFeddy) = (boy, 1);
		hud.feddy.SetActive(true);
		hud.conversa.SetActive(true);
		var release = Add<CutsceneDisabler>(new GameObject("CutsceneDisabler"));
		(release.hud, release.boy) = (hud.feddyHud, boy);
		Box("Outro", 3, 0);
		Run(0.1f);
		Assert.False(hud.time);
		Input.SetAxis("Horizontal", 1);
		Run(0.2f);
		Assert.True(hud.feddyHud.activeSelf && boy.onCutscene && !hud.conversa.activeSelf);
		Run(0.6f);
		Assert.True(hud.feddy.activeSelf && boy.onCutscene);
		Run(0.4f);
		// Feddy is on at 0.9 s and off by 1.3 s, bracketing duraçãoDesativarFeddy of 1 s counted
		// from contact near 0.13 s.
		Assert.False(hud.feddy.activeSelf);
		hud.feddyHud.SetActive(false);
		Run(0.2f);
		Assert.True(!boy.onCutscene && hud == null);
	}
}
