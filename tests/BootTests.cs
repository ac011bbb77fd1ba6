/*
 * Checks that Start_script's Awake resets the combat flags, and that the boot runs through the
 * logo and start screens into the main menu with the item table loaded.
 */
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
		// AddComponent wakes the script at once, so its Awake has run before the asserts.
		new GameObject("init").AddComponent<Start_script>();
		Assert.False(mind.ALLDIE);
		Assert.False(mind.playerAtBow);
		Assert.True(mind.playerAtSword);
	}
}

public class StartTests
{
	[Fact]
	public void BootRunsFromFirstLogoToMainMenuWithItemTable()
	{
		GameRun.Start();
		Assert.Equal(SceneTable.FirstScene, Engine.loadedLevelName);
		Engine.Run(10);
		string log = GameRun.Log.ToString();
		Assert.True(log.IndexOf("== scene 2_3d_attack_logo") < log.IndexOf("== scene Startscreen"));
		Assert.Contains("== scene 3_MainMenu", log);
		Assert.Equal("3_MainMenu", Engine.loadedLevelName);
		Assert.False(string.IsNullOrEmpty(mind.item_name[1]));
		Assert.False(string.IsNullOrEmpty(mind.item_gold[366]));
		string show = GameRun.Show();
		Assert.Contains("loadButton2: button \"Empty\"", show);
	}
}
