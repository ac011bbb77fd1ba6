// Quest rooms (J10-J13): entering a quest, walking by floor clicks, doors and keys, info points.
using System.Linq;
using UnityEngine;
using Xunit;

public class QuestRoomTests
{
	// A new hero in slot 1 (the main menu's NewPlayerStart, which routes him to the Map), then what a
	// map pin does: the quest saved as active, camera_changer's flags and the load of initialize.
	// `onMap` runs on the Map, before the quest (what the shop writes to the hero's slot).
	public static GameObject EnterQuest(string quest, System.Action onMap = null)
	{
		GameRun.Start();
		Engine.Run(10);
		mainmenu menu = GameObject.Find("MainMenu").GetComponent<mainmenu>();
		menu.Slot1Clicked();
		mind.playerName = "Tess";
		mind.playerHitpoints = 30;
		menu.NewPlayerStart();
		Engine.Run(4);
		onMap?.Invoke();
		mind.playerActiveQuest = quest;
		PlayerPrefs.SetString("1 ActiveQuest", quest);
		mind.changeScene = mind.questStart = mind.gameLoaded = mind.ALLDIE = true;
		Engine.Run(0.5f);
		Application.LoadLevel("initialize");
		Engine.Run(3);
		return GameObject.Find("warrior_prefab");
	}

	// The quest's monsters stay away (dead, their respawn far off), so that walks are not fights.
	public static GameObject EnterQuietQuest(string quest)
	{
		GameObject hero = EnterQuest(quest);
		NoMonsters();
		return hero;
	}

	internal static void NoMonsters()
	{
		for (int r = 0; r < 21; r++)
			for (int m = 0; m < 21; m++) { Room_mind.room_monster[r, m] = false; Room_mind.room_monster_respawn[r, m] = float.MaxValue; }
		foreach (GameObject go in Engine.SceneObjects.Where(o => o.GetComponents<MonoBehaviour>().Any(c => c.GetType().GetMethod("CombatDie") != null)))
			Object.Destroy(go);
	}

	static float Flat(Vector3 a, float x, float z) { return Vector3.Distance(new Vector3(a.x, 0, a.z), new Vector3(x, 0, z)); }

	[Fact]
	public void EnteringAQuestPlacesTheReloadedHeroAtTheSpawnPointWithHisGear()
	{
		GameObject hero = EnterQuest("Rat_Problem");
		Assert.Equal("R_Room_001", Engine.loadedLevelName);
		Assert.True(Flat(hero.transform.position, -6, 0) < 0.05f);
		Assert.Equal(400, mind.inventorySlotNumber[19]);
		Assert.Equal(1100, mind.inventorySlotNumber[15]);
		Assert.Equal(1000, mind.inventorySlotNumber[16]);
		Assert.Equal(500, mind.inventorySlotNumber[23]);
		Assert.Equal(1220, mind.magicSlotNumber[1]);
		Assert.False(mind.playerItemLoad || mind.playerManaLoad);
		Assert.False(Camera.main.GetComponent<ScreenFader>().faded);
		string show = GameRun.Show();
		Assert.Contains("clickable floor", show);
		Assert.Contains("trigger Door_01", show);
		Assert.Contains("trigger Info_01", show);
		Assert.DoesNotContain("Exception", GameRun.Log.ToString());
	}

	[Fact]
	public void AFloorClickWalksTheHeroThereAndADoubleClickRuns()
	{
		GameObject hero = EnterQuest("Rat_Problem");
		Program.Command("click 312 484");
		Engine.Run(0.5f);
		Assert.Equal(2, mind.hero_animations);
		Engine.Run(6);
		Assert.True(Flat(hero.transform.position, -4, -2) < 0.3f);
		Assert.Equal(1, mind.hero_animations);
		GameRun.RunTo(-6, 2, 0.5f);
		Assert.Equal(3, mind.hero_animations);
	}

	[Fact]
	public void AnInfoPointShowsItsTextAndPlaysItsClipOnce()
	{
		GameObject hero = EnterQuietQuest("Rat_Problem");
		GameRun.RunTo(-5, 4, 3);
		string show = GameRun.Show();
		Assert.Contains("ueberschrift: text \"The Cellar Stairs\"", show);
		Assert.Contains("meldetext: text \"Damp steps lead down", show);
		AudioSource voice = GameObject.Find("IngameGUI").GetComponent<AudioSource>();
		Assert.Equal("info_01", voice.clip.name);
		Program.Command("send Infofield InfoOK");
		Assert.DoesNotContain("ueberschrift", GameRun.Show());
		// Through the door (round the wall) and back: the room's info point is gone, and the hero
		// comes in at the spawn point for the room he left.
		GameRun.RunTo(7, 0, 10);
		Assert.Equal("R_Room_002", Engine.loadedLevelName);
		GameRun.RunTo(-7, 0, 5);
		Assert.Equal("R_Room_001", Engine.loadedLevelName);
		Assert.True(Flat(hero.transform.position, 5, 0) < 0.05f);
		Assert.DoesNotContain("Info_01", GameRun.Show());
	}

	[Fact]
	public void ADoorBehindAWallIsReachedByWaypointsAndLoadsTheRoomItsDataNames()
	{
		GameObject hero = EnterQuietQuest("FamilyCrypt");
		GameRun.RunTo(7, 0, 0.5f);
		Assert.True(mind.atPlayerWaypoint);
		Assert.NotNull(Player_script.startWaypoint);
		Engine.Run(8);
		Assert.Equal("F_Room_002", Engine.loadedLevelName);
		Assert.True(Flat(hero.transform.position, -5, 0) < 0.05f);
	}

	[Fact]
	public void ALockedDoorStaysShutWithoutItsKeyAndOpensWithIt()
	{
		GameObject hero = EnterQuietQuest("Goblins");
		GameRun.RunTo(7, 0, 10);
		GameRun.RunTo(7, 0, 8);
		Assert.Equal("G_Room_002", Engine.loadedLevelName);
		Assert.Contains("LeaveDoor: button", GameRun.Show());
		Program.Command("send Doorfield LeaveDoor");
		Assert.DoesNotContain("LeaveDoor", GameRun.Show());
		// Out of reach the key stays; next to it a click takes it.
		Program.Command("click 512 584");
		Assert.False(mind.keyForDoor[2, 2]);
		GameRun.RunTo(1, -3, 4);
		Program.Command("click 512 584");
		Assert.True(mind.keyForDoor[2, 2]);
		GameRun.RunTo(7, 0, 6);
		Assert.Equal("G_Room_003", Engine.loadedLevelName);
		Assert.True(Flat(hero.transform.position, -5, 0) < 0.05f);
	}
}
