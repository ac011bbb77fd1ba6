// The scene table's quest-end part: the in-quest GUI of each room (which takes the hero back to the
// map, or through initialize after his death), the quest-solved text in the rooms where a quest can
// end (the last room of each quest, every room of the mushroom hunt) and the twenty mushrooms.
using System.Linq;
using UnityEngine;

public static partial class SceneTable
{
	static void QuestEndScenes()
	{
		foreach (string room in Engine.Scenes.Keys.Where(k => k.Contains("_Room_") || k.StartsWith("Hunting_")).ToArray())
			Engine.Scenes[room] += IngameGUI;
		foreach (string p in new[] { "R", "F", "G" })
			Engine.Scenes[p + "_Room_003"] += QuestSolved;
		// Mushroom patches near the spawn points: 6 + 7 + 7, each within reach (Units 2) of the
		// patch's middle.
		Engine.Scenes["M_Room_001"] += () => { QuestSolved(); Mushrooms(1, 6, -4, -3); };
		Engine.Scenes["M_Room_002"] += () => { QuestSolved(); Mushrooms(2, 7, -3, -3); };
		Engine.Scenes["M_Room_003"] += () => { QuestSolved(); Mushrooms(3, 7, -3, -3); };
		// The exit prompt's second button: stay in the room.
		Engine.Scenes["initialize"] += () =>
		{
			GameObject stay = Object("StayExit", typeof(UIButton));
			stay.GetComponent<UIButton>().Text = "StayExit";
			stay.transform.parent = GameObject.Find("ExitField").transform;
			stay.transform.localPosition = Vector3.zero;
		};
	}

	// IngameGUI_script belongs to the room, not to the kept camera: its way back to the map, its
	// death reset and its way to the menu wait (1 s, 0.4 s, 0.5 s) after setting the active quest to
	// Town, ALLDIE or GUIDIE, on which the camera's dont_destroy removes the camera at once. A room
	// object lives until the level it loads. BackToTown finds the saver among its own components.
	static void IngameGUI()
	{
		Object("IngameGUI", typeof(IngameGUI_script), typeof(Load_and_Save));
	}

	// Quest_solved_script reads the quest's text from its last room's data (room 3 for each quest).
	static void QuestSolved()
	{
		Object("Quest_solved", typeof(Quest_solved_script)).GetComponent<Quest_solved_script>().RoomNumber = 3;
	}

	// A ring of mushrooms round (x, z), numbered 1..count in the room.
	static void Mushrooms(int room, int count, float x, float z)
	{
		for (int n = 1; n <= count; n++)
		{
			double a = 2 * System.Math.PI * n / count;
			GameObject go = Object("mushroom" + n, typeof(mushroom_script), typeof(SphereCollider));
			go.transform.position = new Vector3(x + 1.2f * (float)System.Math.Cos(a), 0.2f, z + 1.2f * (float)System.Math.Sin(a));
			go.GetComponent<SphereCollider>().radius = 0.2f;
			go.GetComponent<SphereCollider>().isTrigger = true;
			mushroom_script m = go.GetComponent<mushroom_script>();
			m.itemNumber = 1321;
			m.RoomNumber = room;
			m.MushroomNumber = n;
		}
	}
}
