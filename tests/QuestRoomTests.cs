// Quest rooms (J10-J13): entering a quest, walking by floor clicks, doors and keys, info points.
using System.Linq;
using UnityEngine;
using Xunit;

public class QuestRoomTests
{
	// A new hero in slot 1 (the main menu's NewPlayerStart), then the quest chosen as a map pin
	// does it: the quest saved as active, then camera_changer's flags and the load of initialize.
	public static void EnterQuest(string quest)
	{
		GameRun.Start();
		Engine.Run(10);
		mainmenu menu = GameObject.Find("MainMenu").GetComponent<mainmenu>();
		menu.Slot1Clicked();
		mind.playerName = "Tess";
		mind.playerHitpoints = 30;
		menu.NewPlayerStart();
		Engine.Run(4);
		mind.playerActiveQuest = quest;
		PlayerPrefs.SetString("1 ActiveQuest", quest);
		mind.changeScene = mind.questStart = mind.gameLoaded = mind.ALLDIE = true;
		Engine.Run(0.5f);
		Application.LoadLevel("initialize");
		Engine.Run(3);
	}

	[Fact]
	public void Scratch()
	{
		EnterQuest("Rat_Problem");
		System.IO.File.WriteAllText("/tmp/scratch/log.txt", GameRun.Log.ToString() + "\n----\n" + GameRun.Show());
	}
}
