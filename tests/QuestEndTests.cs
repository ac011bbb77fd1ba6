// The end of a quest (J20, J21): completion and its text, the way back to the map, death and respawn.
using System.Linq;
using UnityEngine;
using Xunit;

public class QuestEndTests
{
	// From the first room through the door, past the locked door with its key, into the last room.
	static void ToLastRoom()
	{
		GameRun.RunTo(7, 0, 10);
		Program.Command("send Doorfield LeaveDoor");
		GameRun.RunTo(1, -3, 4);
		GameRun.Press(new Vector3(0, 0, -4));
		GameRun.RunTo(7, 0, 8);
	}

	// Walks into the room's mushroom patch and clicks each mushroom.
	static void PickMushrooms(float x, float z)
	{
		GameRun.RunTo(x, z, 4);
		foreach (GameObject m in Engine.SceneObjects.Where(o => o.name.StartsWith("mushroom")).ToArray())
		{
			GameRun.Press(new Vector3(m.transform.position.x, 0, m.transform.position.z));
			Engine.Run(0.2f);
		}
	}

	[Fact]
	public void TheTwentiethMushroomSolvesTheQuestWithThePictureThenTheTextFromItsData()
	{
		QuestRoomTests.EnterQuietQuest("Mushrooms");
		PickMushrooms(-4, -3);
		Assert.Equal(6, mind.mushrooms);
		Assert.Contains(1321, mind.inventorySlotNumber);
		GameRun.RunTo(7, 0, 10);
		PickMushrooms(-3, -3);
		Assert.False(mind.levelDone);
		Program.Command("send Doorfield LeaveDoor");
		GameRun.RunTo(1, -3, 4);
		GameRun.Press(new Vector3(0, 0, -4));
		GameRun.RunTo(7, 0, 8);
		Assert.Equal("M_Room_003", Engine.loadedLevelName);
		PickMushrooms(-3, -3);
		Assert.True(mind.levelDone && mind.masterIsDead);
		Assert.Equal(0, mind.mushrooms);
		// The picture while the sound plays, then the quest's title and body; the count is saved.
		string show = GameRun.Show();
		Assert.Contains("[leveldoneTexture]", show);
		Assert.DoesNotContain("LevelDoneOK", show);
		Engine.Run(1.5f);
		show = GameRun.Show();
		Assert.DoesNotContain("[leveldoneTexture]", show);
		Assert.Contains("ueberschrift: text \"The Cave Is Cleansed\"", show);
		Assert.Contains("meldetext: text \"The glow fades", show);
		Assert.Equal(1, PlayerPrefs.GetInt("1 Quest4"));
		Program.Command("send Infofield_questsolved LevelDoneOK");
		Assert.DoesNotContain("LevelDoneOK", GameRun.Show());
		Assert.Equal(1, PlayerPrefs.GetInt("1 Quest4"));
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void ABossDeathCountsTheQuestAndTheExitSavesAndOpensTheNextPin()
	{
		CombatTests.KillTheQueen();
		Engine.Run(1.5f);
		Assert.Contains("ueberschrift: text \"The Cellar Is Quiet\"", GameRun.Show());
		Program.Command("send Infofield_questsolved LevelDoneOK");
		CombatTests.KillTheRest();
		GameRun.RunTo(6, -4, 9);
		Assert.Contains("LeaveExit: button", GameRun.Show());
		Program.Command("send ExitField LeaveExit");
		Engine.Run(2);
		Assert.Equal("Map", Engine.loadedLevelName);
		Assert.Equal("Town", PlayerPrefs.GetString("1 ActiveQuest"));
		Assert.Equal("nix", PlayerPrefs.GetString("1 LastQuest"));
		Assert.Equal(1, PlayerPrefs.GetInt("1 Quest1"));
		string show = GameRun.Show();
		Assert.Contains("clickable Encounter1", show);
		Assert.Null(GameObject.Find("camera prefab"));
		Assert.Null(GameObject.Find("warrior_prefab"));
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void StayingClosesTheExitPromptAndLeavingAnUnsolvedQuestMarksItOnTheMap()
	{
		QuestRoomTests.EnterQuietQuest("Goblins");
		ToLastRoom();
		GameRun.RunTo(6, -4, 9);
		Program.Command("send ExitField StayExit");
		Engine.Run(2);
		Assert.DoesNotContain("LeaveExit", GameRun.Show());
		Assert.Equal("G_Room_003", Engine.loadedLevelName);
		// Out of the exit and back in: the prompt again, and leaving saves the quest as the last one.
		GameRun.RunTo(3, -4, 3);
		GameRun.RunTo(6, -4, 3);
		Program.Command("send ExitField LeaveExit");
		Engine.Run(2);
		Assert.Equal("Map", Engine.loadedLevelName);
		Assert.Equal("Goblins", PlayerPrefs.GetString("1 LastQuest"));
		// The key is taken out of the bag on the way out; the quest's things stay in the quest.
		Assert.DoesNotContain(1304, mind.inventorySlotNumber);
		Assert.Equal(0, PlayerPrefs.GetInt("1 Quest3"));
		Vector3 here = GameObject.Find("MAP_Here_Sign").transform.position;
		Assert.Equal(-2.51f, here.x, 2);
		Assert.Equal(0.609f, here.z, 2);
	}

	[Fact]
	public void TheHuntingGroundsExitGoesStraightToTheMap()
	{
		QuestRoomTests.EnterQuietQuest("Hunting1");
		Assert.Equal("Hunting_001", Engine.loadedLevelName);
		GameRun.RunTo(7, 0, 10);
		Assert.Equal("Map", Engine.loadedLevelName);
		Assert.Equal("Town", mind.playerActiveQuest);
		Assert.Null(GameObject.Find("camera prefab"));
		Assert.Single(Engine.SceneObjects, o => o.tag == "MainCamera");
	}

	[Fact]
	public void ADeadHeroIsBroughtBackToTheQuestsFirstRoomWithFullHitPointsAndTheRoomAsHeLeftIt()
	{
		QuestRoomTests.EnterQuietQuest("Rat_Problem");
		GameRun.RunTo(-5, 4, 3);
		Program.Command("send Infofield InfoOK");
		// A blow as action_script.EnemyAttack deals it: the hit points he has left.
		mind.playerHitpointsSubstraktor += mind.playerHitpoints;
		Engine.Run(1);
		Assert.True(mind.playerIsDead);
		Assert.Equal(10, mind.hero_animations);
		Assert.DoesNotContain("OKButton", GameRun.Show());
		Engine.Run(1.5f);
		Assert.Contains("OKButton: button", GameRun.Show());
		Program.Command("send DieWindow OKButton");
		Engine.Run(3);
		string log = GameRun.Log.ToString();
		Assert.Contains("== scene initialize\n== scene R_Room_001", log.Substring(log.LastIndexOf("== scene R_Room_001") - 40).Replace("\r", ""));
		Assert.Equal("Rat_Problem", PlayerPrefs.GetString("1 LastQuest"));
		Assert.Equal(0, mind.playerHitpointsSubstraktor);
		Assert.False(mind.playerIsDead);
		Assert.NotNull(GameObject.Find("warrior_prefab"));
		Assert.DoesNotContain("OKButton", GameRun.Show());
		Assert.DoesNotContain("Info_01", GameRun.Show());
		Assert.DoesNotContain("Exception", log);
	}
}
