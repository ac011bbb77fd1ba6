// The tutorial (J5): the main menu's tutorial hero walks Tutorial_Room_001 and Tutorial_Room_002
// step by step, each step raising mind.tutorialGoal, to the exit and back to the main menu.
using System.Linq;
using UnityEngine;
using Xunit;

public class TutorialTests
{
	static void Press(float x, float z) { GameRun.Press(new Vector3(x, 0, z)); }

	// A run to a floor point (the arrow, the door, ...) and time to get there.
	static void Walk(float x, float z) { GameRun.RunTo(x, z, 4); }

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
		Engine.Frame();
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

	// Shoots (or casts at) the rat on each turn until it is gone.
	static void Fight(string key)
	{
		for (int i = 0; i < 40 && Rat() != null; i++)
		{
			Turn();
			Rat_script rat = Rat();
			if (rat == null) break;
			Press(rat.transform.position.x, rat.transform.position.z);
			Program.Command(key);
			Engine.Run(key == "key 4" ? 5 : 2);
		}
		Assert.Null(Rat());
	}

	// The arrow counts the hero's coming once, however long he stands in it: walked to before the
	// welcome is closed, it leaves the next instruction to show.
	[Fact]
	public void WalkingToTheArrowBeforeTheWelcomeIsClosedSkipsNoStep()
	{
		GameRun.Start();
		Engine.Run(10);
		Program.Command("send MainMenu TutorialPlayerStart");
		Engine.Run(5);
		Walk(0.689f, 12.132f);
		Program.Command("send Infofield InfoOK");
		Engine.Run(2);
		Assert.Equal(2, mind.tutorialGoal);
		Assert.Contains("InfoOK: button", GameRun.Show());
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
		Walk(0.689f, 12.132f);
		Ok(3);
		Program.Command("key 7");
		Assert.Equal(4, mind.tutorialGoal);
		Engine.Run(4);
		Ok(5);
		Walk(3.145f, 7.419f);
		Ok(7);
		Walk(7.15f, 11.559f);
		Until(8);
		Engine.Run(0.5f);
		Program.Command("send Doorfield LeaveDoor");
		Ok(10);
		Walk(5.07f, 7.6f);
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
		Engine.Run(3);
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
		Fight("key 2");
		Ok(25);
		Walk(7.15f, 11.559f);
		Engine.Run(2);
		Assert.Equal("Tutorial_Room_002", Engine.loadedLevelName);
		Ok(26);
		Walk(13.45f, 9.466f);
		Ok(28);
		Engine.Run(1);
		Press(Rat().transform.position.x, Rat().transform.position.z);
		Assert.Equal(29, mind.tutorialGoal);
		Program.Command("key 4");
		Assert.Equal(30, mind.tutorialGoal);
		Engine.Run(5);
		// The hero's mana is two spells; then the sword, as in the quests' fights.
		Turn();
		Press(Rat().transform.position.x, Rat().transform.position.z);
		Program.Command("key 4");
		Engine.Run(5);
		GameObject hero = GameObject.Find("warrior_prefab");
		for (int i = 0; i < 40 && Rat() != null; i++) CombatTests.Act(hero, Rat());
		Assert.Null(Rat());
		Until(31);
		Program.Command("send camera prefab InventoryButton");
		Engine.Run(1);
		Program.Command("send camera prefab InventoryButton");
		Assert.Equal(33, mind.tutorialGoal);
		// The book slides away.
		Engine.Run(1);
		Walk(13.235f, 3.852f);
		Ok(35);
		Program.Command("key 8");
		Assert.Equal(36, mind.tutorialGoal);
		Until(37);
		Engine.Run(2);
		Ok(38);
		// A trap not found cannot be disarmed: search again first, as the info says.
		for (int i = 0; i < 5 && mind.tutorialGoal == 38; i++)
		{
			Program.Command("key 9");
			if (mind.tutorialGoal == 38) { Program.Command("key 8"); Engine.Run(4); }
		}
		Assert.Equal(39, mind.tutorialGoal);
		Until(40);
		Engine.Run(2);
		Walk(13.477f, -1.502f);
		Ok(42);
		Program.Command("key 0");
		Until(43);
		Ok(44);
		Walk(11, -3);
		Engine.Run(5);
		Program.Command("send ExitField LeaveExit");
		Engine.Run(3);
		Assert.Equal("3_MainMenu", Engine.loadedLevelName);
		Assert.Equal(0, mind.tutorialGoal);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}
}
