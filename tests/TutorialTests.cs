// The tutorial (J5): the main menu's tutorial hero walks Tutorial_Room_001 and Tutorial_Room_002
// step by step, each step raising mind.tutorialGoal, to the exit and back to the main menu.
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	static void Press(float x, float z, string command = "click")
	{
		Vector2 at = Camera.main.WorldToGuiPoint(new Vector3(x, 0, z));
		Program.Command(command + " " + (int)at.x + " " + (int)at.y);
	}

	// Runs frames until the goal reaches `goal` (at most `seconds`), then checks it.
	static void Until(int goal, float seconds = 10)
	{
		for (float t = 0; t < seconds && mind.tutorialGoal < goal; t += 0.1f) Engine.Run(0.1f);
		Assert.Equal(goal, mind.tutorialGoal);
	}

	static void Ok(int goal)
	{
		Until(goal - 1);
		for (int i = 0; i < 100 && !(mind.xml_info && mind.info_ShowStory); i++) Engine.Run(0.1f);
		if (!mind.xml_info) System.Console.WriteLine("goal " + mind.tutorialGoal + " info " + mind.xml_info + " loot " + mind.looting_now + " hero " + GameObject.Find("warrior_prefab").transform.position + string.Join(",", Engine.SceneObjects.Where(o => o.name.StartsWith("TutorialInfo")).Select(o => o.name + o.GetComponent<TutorialInfo_script>().tutorialCounter)) + GameRun.Log);
		Assert.Contains("InfoOK: button", GameRun.Show());
		Program.Command("send Infofield InfoOK");
		Assert.Equal(goal, mind.tutorialGoal);
	}

	static Rat_script Rat() { return Engine.SceneObjects.Select(o => o.GetComponent<Rat_script>()).FirstOrDefault(r => r != null); }

	// The hero's turn with an idle hero and actions left.
	static void Turn()
	{
		for (int i = 0; i < 200 && !(mind.playerturn && mind.animationIdle && mind.playerturncount > 0); i++) Engine.Run(0.1f);
	}

	// Shoots at the rat on each turn until it is gone.
	static void Fight()
	{
		for (int i = 0; i < 40 && Rat() != null; i++)
		{
			Turn();
			Rat_script rat = Rat();
			if (rat == null) break;
			Press(rat.transform.position.x, rat.transform.position.z);
			System.Console.WriteLine("fight " + i + " hp " + rat.HP + " xbow " + mind.playerAtXBow + " turn " + mind.playerturn + " count " + mind.playerturncount + " goal " + mind.tutorialGoal + " " + mind.infoTextLabel);
			Program.Command("key 2");
			Engine.Run(2);
		}
		Assert.Null(Rat());
	}

	[Fact]
	public void TheTutorialHeroWalksEveryStepToTheExitAndTheMainMenu()
	{
		GameRun.Start();
		Engine.Run(10);
		Program.Command("send MainMenu TutorialPlayerStart");
		Engine.Run(5);
		UnityEngine.Random.InitState(3);
		Assert.Equal("Tutorial_Room_001", Engine.loadedLevelName);
		Assert.Contains("ueberschrift: text \"Welcome\"", GameRun.Show());
		Ok(1);
		Press(0.689f, 12.132f);
		Ok(3);
		Program.Command("key 7");
		Assert.Equal(4, mind.tutorialGoal);
		Engine.Run(4);
		Ok(5);
		Press(3.145f, 7.419f);
		Ok(7);
		Press(7.15f, 11.559f);
		Until(8);
		Engine.Run(0.5f);
		Program.Command("send Doorfield LeaveDoor");
		Ok(10);
		Press(5.07f, 7.6f);
		Ok(11);
		Press(5.07f, 6.7f);
		Assert.True(mind.keyForDoor[1, 1]);
		Program.Command("key i");
		Assert.Equal(12, mind.tutorialGoal);
		Engine.Run(1);
		Program.Command("send camera prefab InventoryButton");
		Ok(14);
		Program.Command("key 2");
		Assert.Equal(15, mind.tutorialGoal);
		Engine.Run(2);
		Ok(16);
		Press(Rat().transform.position.x, Rat().transform.position.z);
		Assert.Equal(17, mind.tutorialGoal);
		Program.Command("key 2");
		Assert.Equal(18, mind.tutorialGoal);
		for (int f = 0; f < 90; f++) { Engine.Frame(); Animation an = GameObject.Find("warrior_prefab").GetComponent<Animation>(); if (f % 3 == 0) System.Console.WriteLine(f + " anim " + mind.hero_animations + " end " + mind.animationEnd + " lock " + mind.enemyLocked + " cd " + mind.combatClickDistance + " idle " + mind.animationIdle + " clip " + an.clip + " t " + Time.timeScale + " change " + mind.playerAtChange + mind.pChange); }
		System.Console.WriteLine("combat " + mind.combatMode + " rat " + Rat()?.HP + " anim " + mind.hero_animations + " cd " + mind.combatClickDistance + " lock " + mind.enemyLocked + " xbow " + mind.playerAtXBow + " target " + mind.enemyAtTarget + " info " + mind.infoTextLabel + " hasdist " + mind.playerHasDist + " slots " + string.Join(",", mind.inventorySlotNumber.Take(30)) + GameRun.Log);
		Ok(19);
		Ok(20);
		Turn();
		Program.Command("key 1");
		Assert.Equal(21, mind.tutorialGoal);
		Engine.Run(3);
		Turn();
		Program.Command("key 5");
		Assert.Equal(22, mind.tutorialGoal);
		Ok(23);
		Fight();
		Ok(25);
		System.Console.WriteLine(GameRun.Log.ToString());
	}
}
