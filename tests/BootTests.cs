using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void StartScriptAwakeClearsCombatFlags()
	{
		GameRun.Fresh();
		mind.ALLDIE = true;
		mind.playerAtBow = true;
		new GameObject("init").AddComponent<Start_script>();
		Assert.False(mind.ALLDIE);
		Assert.False(mind.playerAtBow);
		Assert.True(mind.playerAtSword);
	}
}
