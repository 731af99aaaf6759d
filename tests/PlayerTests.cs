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
		Assert.Equal(15, X(boy), 1);
		Input.SetAxis("Horizontal", 0);
		Input.Press("Jump");
		Run(0.5f);
		Assert.True(Y(boy) > 5);
		Input.Press("Jump");
		Run(1 / 60f);
		Assert.True(body.velocity.y < 16, "no jump in the air");
		Run(4);
		Assert.Equal(0, Y(boy), 3);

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
}
