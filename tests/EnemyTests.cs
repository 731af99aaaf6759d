using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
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
		Run(0.5f);
		Assert.True(moth.left && !moth.right);
		Assert.True(X(moth) < 3.5f);
		Run(1);
		Assert.True(moth.right && !moth.left);
		Assert.True(Y(destroy) < -100);
		Run(0.45f);
		Assert.True(moth.left && X(moth) > 6);
	}
}
