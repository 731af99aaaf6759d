/*
 * Drives the boy, Feddy and the lever chain through simulated input and frame steps, checking
 * positions, flags and animator parameters. The movement checks rest on the boy's speed of about
 * 15 units a second and the floor top at y -0.5. The lever tests teleport the boy and press Jump
 * to pull. The last test plays the final stab through to the next level, the save and ACH_18.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
	[Fact]
	public void J01_BoyWalksJumpsAndLands()
	{
		Floor(0, -1);
		var boy = Boy(0, 0);
		var body = boy.GetComponent<Rigidbody2D>();
		Input.SetAxis("Horizontal", 1);
		Run(1);
		// One second at horizontal 1 moves the boy 15 units, checked to one decimal.
		Assert.Equal(15, X(boy), 1);
		Input.SetAxis("Horizontal", 0);
		Input.Press("Jump");
		Run(0.5f);
		Assert.True(Y(boy) > 5);
		// A second press while airborne must add no jump: one frame later the upward speed stays
		// below 16.
		Input.Press("Jump");
		Run(1 / 60f);
		Assert.True(body.velocity.y < 16, "no jump in the air");
		Run(4);
		Assert.Equal(0, Y(boy), 3);

		// In a cutscene, input on both axes is ignored, and the boy stays at x 15 on the ground.
		boy.onCutscene = true;
		Input.SetAxis("Horizontal", -1);
		Input.Press("Jump");
		Run(0.5f);
		Assert.Equal(15, X(boy), 1);
		Assert.Equal(0, Y(boy), 3);
	}

	[Fact]
	public void J04_LeverChainPullsInOrder()
	{
		Floor(0, -1);
		var boy = Boy(0, 0);
		var a1 = Add<Alavanca>(Box("Alavanca", 5, 0, h: 4));
		var a2 = Add<Alavanca2>(Box("Alavanca2", 10, 0, h: 4));
		var a3 = Add<Alavanca3>(Box("Alavanca3", 15, 0, h: 4));
		var a4 = Add<Alavanca4>(Box("Alavanca4", 20, 0, h: 4));
		var a5 = Add<Alavanca5>(Box("Alavanca5", 25, 0, h: 4));
		var a6 = Add<Alavanca6>(Box("Alavanca6", 30, 0, h: 4));
		(a1.alavanca2, a2.alavanca3, a3.alavanca4, a4.alavanca5, a5.alavanca6) = (a2, a3, a4, a5, a6);
		void Pull(float x)
		{
			boy.transform.position = new Vector3(x, 0, 0);
			Run(0.1f);
			Input.Press("Jump");
			Run(0.1f);
		}

		// Pulling the third lever first only shows its button: the fourth is not made ready and
		// the pull animation does not play.
		Pull(15);
		Assert.True(a3.botao.activeSelf);
		Assert.False(a4.ok);
		Assert.False(Anim(a3.alavanca).GetBool("moveu"));

		Pull(5);
		Pull(10);
		Pull(15);
		Pull(20);
		Pull(25);
		Assert.True(a2.ok && a3.ok && a4.ok && a5.ok && a6.ok);
		Assert.False(a6.botao.activeSelf);
		Pull(30);
		Assert.True(Anim(a6.alavanca).GetBool("moveu") && Anim(a6.barra).GetBool("ok"));
		Run(2);
		Assert.False(a6.botao.activeSelf);
	}

	[Fact]
	public void J02_LadderClimbs()
	{
		Floor(0, -1);
		var boy = Boy(0, 0);
		var feddy = Body<Feddy>("Feddy", -10, 0);
		// The ladder spans y -0.5 to 4.5 at x 3, and an untagged plain object overlapping it
		// leaves both onLadder flags false.
		Add<Ladder>(Box("Ladder", 3, 2, 1, 5));
		var other = Box("Outro", 3, 0);
		Run(0.1f);
		Assert.False(boy.onLadder || feddy.onLadder);

		Input.SetAxis("Horizontal", 1);
		Run(0.2f);
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 1);
		Run(0.1f);
		Assert.True(boy.onLadder);
		Assert.Equal(0, boy.GetComponent<Rigidbody2D>().gravityScale);
		Assert.True(Y(boy) > 1);
		Input.SetAxis("Horizontal", 1);
		Run(0.2f);
		Assert.False(boy.onLadder);

		feddy.transform.position = new Vector3(3, 0, 0);
		Run(1);
		Assert.True(feddy.onLadder);
		Assert.Equal(3, Y(feddy), 1);
	}

	[Fact]
	public void J03_FeddyFollowsItsTriggers()
	{
		Floor(0, -1);
		var feddy = Body<Feddy>("Feddy", 0, 0);
		(feddy.velocidade, feddy.upForce, feddy.onLadder) = (5, 6, true);
		Add<FeddyDireita>(Box("FeddyDireita", 0, 3));
		Add<FeddyPulo>(Box("FeddyPulo", 5, 0)).feddy = feddy;
		Add<FeddyPara>(Box("FeddyPara", 14, 0));
		Box("Outro", 5, 0);
		Run(0.1f);
		Assert.False(feddy.jump);
		Run(1.1f);
		Assert.True(feddy.direita && !feddy.onLadder);
		Assert.Equal(-2, feddy.transform.localScale.x);
		Run(0.5f);
		Assert.True(feddy.jump && Y(feddy) > 0.3f);
		Run(1.2f);
		Assert.False(feddy.jump);
		Run(2);
		Assert.False(feddy.direita);
		// FeddyPara spans x 13.5 to 14.5, so Feddy, half a unit wide on each side, stops with its
		// centre near 13.
		Assert.Equal(13, X(feddy), 0);
		Assert.Equal(2, feddy.transform.localScale.x);
		feddy.fadeOut = true;
		Run(0.1f);
		Assert.True(Anim(feddy.spritePlayer).GetBool("fadeOut"));
	}

	[Fact]
	public void J05_BoyFinalStabsAndEndsTheGame()
	{
		var boy = Add<BoyFinal>(Box("Boy", 0, 0, tag: "Player"));
		(boy.velocidade, boy.proximaFase, boy.levelTag) = (10, 7, "final");
		boy.conversa.SetActive(true);
		Box("Outro", 2, 0);
		Box("Papai", 5, 0);
		Input.SetAxis("Horizontal", 1);
		// At speed 10, the boy touches Papai, spanning 4.5 to 5.5, once his x reaches 4, at 0.4 s;
		// he passes Outro at x 2 without the scene starting.
		Run(0.2f);
		Assert.False(boy.onCutscene);
		Run(0.3f);
		Assert.True(boy.onCutscene && boy.botao.activeSelf && !boy.conversa.activeSelf);
		Assert.Equal(0, boy.velocidade);
		Input.Press("Jump");
		Run(1.9f);
		Assert.True(Anim(boy.boyAnimado).GetBool("stab"));
		Assert.Equal(0, Application.loadedLevel);
		Run(0.2f);
		Assert.Equal(7, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("final"));
		Steamworks.SteamUserStats.GetAchievement("ACH_18", out bool unlocked);
		Assert.True(unlocked);
	}
}
