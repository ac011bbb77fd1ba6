// The scene table's tutorial part (J5): Tutorial_Room_001 and the room its door leads to, laid out
// round the fixed spots the tutorial scripts use (tutorial_arrow_script's arrow spots, the key's spot
// of TutorialKey_script, the barriers' line of TutorialBarriere_script), so that each step of
// mind.tutorialGoal happens where the hero stands when it is reached.
// Room 1: the welcome, the arrow, a loot spot, the locked door, its key, the first rat (shot at,
// then fought). Room 2: a corridor with two barriers, the second rat (released at goal 27), a trap,
// a chest and the exit.
using System;
using UnityEngine;

public static partial class SceneTable
{
	static void TutorialScenes()
	{
		Engine.Scenes["Tutorial_Room_001"] = () =>
		{
			Room((0, 2, 9.5f));
			Area(4, 5.75f, 12, 16.5f);
			TutorialArrow();
			// The infos by counter; those of the fight and of the steps between need no spot and
			// cover the whole room, the key's info waits at the key (clicks on the floor stop at 11).
			int n = 1;
			foreach (int goal in new[] { 0, 2, 4, 6, 9, 13, 15, 18, 19, 22, 24 })
				TutorialInfo(1, n++, goal, 4, 5.75f, 12, 16.5f);
			TutorialInfo(1, n, 10, 5.07f, 6.7f, 2.5f, 2.5f);
			LootSpot(1, 1, 0.689f, 12.132f);
			Door(1, 1, 7.15f, 11.559f);
			Key(1, 1, 1304, 5.07f, 6.7f).AddComponent<TutorialKey_script>();
			Object("helping arrow", typeof(Tutorial_Helping_Arrow_script));
		};
		Monsters("Tutorial_Room_001", (typeof(Rat_instantiate), 1, 1, 1, 5, -1));
		Engine.Scenes["Tutorial_Room_002"] = () =>
		{
			Room((1, 12, 10.8f));
			Area(13.5f, 3.75f, 7, 15.5f);
			TutorialArrow();
			// Room 2's infos show as soon as their counter is reached, without a trigger.
			int n = 1;
			foreach (int goal in new[] { 25, 27, 34, 37, 41, 43 })
				TutorialInfo(2, n++, goal, 0, 0, 0, 0);
			Barrier(1, 7);
			Barrier(2, 1.2f);
			Trap(2, 1, 12.45f, 4.4f, "rocks", 4, 4);
			Chest(2, 1, 13.5f, -2.1f, 5, 1300);
			Exit(11, -3);
			Object("helping arrow", typeof(Tutorial_Helping_Arrow_script));
		};
		Monsters("Tutorial_Room_002", (typeof(Rat_instantiate), 2, 2, 1, 13.5f, 2));
	}

	// The room's floor (its middle and size) and the kept camera over it.
	static void Area(float x, float z, float sizeX, float sizeZ)
	{
		GameObject floor = GameObject.Find("floor");
		floor.transform.position = new Vector3(x, -0.05f, z);
		floor.GetComponent<BoxCollider>().size = new Vector3(sizeX, 0.1f, sizeZ);
		GameObject.Find("camera prefab").transform.position = new Vector3(x, 10, z);
	}

	// The arrow places itself by the goal; while parked (-4, 12.132) it is off both floors.
	static void TutorialArrow() { Trigger("arrow", -4, 12.132f, typeof(tutorial_arrow_script)); }

	// A tutorial info: it shows when mind.tutorialGoal reaches its counter, in room 1 while the hero
	// stands in its box.
	static GameObject TutorialInfo(int room, int info, int counter, float x, float z, float sizeX, float sizeZ)
	{
		GameObject go = Object("TutorialInfo_" + info.ToString("00"), typeof(TutorialInfo_script));
		go.transform.position = new Vector3(x, 0.5f, z);
		TutorialInfo_script t = go.GetComponent<TutorialInfo_script>();
		t.RoomNumber = room;
		t.InfoNumber = info;
		t.tutorialCounter = counter;
		if (sizeX > 0)
		{
			BoxCollider box = go.AddComponent<BoxCollider>();
			box.size = new Vector3(sizeX, 1, sizeZ);
			box.isTrigger = true;
			go.layer = 2;
		}
		return go;
	}

	// A barrier across the corridor at z; the script moves it aside (x 22) at its goal.
	static GameObject Barrier(int number, float z)
	{
		GameObject go = Object("barriere" + number, typeof(TutorialBarriere_script), typeof(BoxCollider));
		go.transform.position = new Vector3(13.57f, 0.5f, z);
		go.GetComponent<BoxCollider>().size = new Vector3(7, 1, 0.5f);
		go.GetComponent<TutorialBarriere_script>().barriereNummer = number;
		return go;
	}
}
