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
		var o = new System.Text.StringBuilder();
		GameObject hero = GameObject.Find("warrior_prefab");
		o.AppendLine("hero " + hero.transform.position + " start " + mind.player_start_position);
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(262, 768 - 184, 0));
		o.AppendLine("cam " + Camera.main.name + " ray " + ray.origin + " floorhit " + GameObject.Find("floor").GetComponent<Collider>().Raycast(ray, out RaycastHit h, 100) + " " + h.point);
		Program.Command("click 262 184");
		for (int i = 0; i < 12; i++) { Engine.Run(1); o.AppendLine("t " + hero.transform.position + " tc " + mind.targetcircle + " cs " + mind.changeScene + " nc " + mind.new_click + " idle " + mind.animationIdle + " sw " + mind.playerAtSword + " anim " + mind.hero_animations + " info " + mind.xml_info + " " + mind.info_Title); }
		o.AppendLine(GameRun.Show());
		Program.Command("send Infofield InfoOK");
		Program.Command("click 862 384");
		Program.Command("click 862 384");
		for (int i = 0; i < 12; i++) { Engine.Run(1); o.AppendLine("t " + hero.transform.position + " wp " + mind.atPlayerWaypoint + " " + Player_script.startWaypoint + " " + Player_script.targetWaypoint+ " " + Engine.loadedLevelName); }
		Program.Command("click 862 384");
		Engine.Run(12);
		o.AppendLine("locked: " + Engine.loadedLevelName + " " + hero.transform.position + GameRun.Show());
		Program.Command("send Doorfield LeaveDoor");
		Program.Command("click 512 534");
		Engine.Run(10);
		o.AppendLine("near key: " + hero.transform.position);
		Program.Command("click 512 584");
		Engine.Run(1);
		o.AppendLine("key " + mind.keyForDoor[2,2]);
		Program.Command("click 862 384");
		Engine.Run(12);
		o.AppendLine(GameRun.Show());
		System.IO.File.WriteAllText("/tmp/scratch/log.txt", GameRun.Log.ToString() + "\n----\n" + o);
	}
}
