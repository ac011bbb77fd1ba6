// The scene table's quest part: initialize, which routes the hero and holds what a quest keeps
// across its rooms (the hero, the camera with the in-quest screens, markers, loaders, music), and
// the rooms. A room is built from small helpers (Room, Door, Info, Key, ...); other parts add
// objects to a room with Engine.Scenes[name] += ... .
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static partial class SceneTable
{
	static void QuestScenes()
	{
		Engine.Scenes["initialize"] = Initialize;
		QuestRooms("R", typeof(Rat_instantiate));
		QuestRooms("F", typeof(Spider_instantiate));
		QuestRooms("G", typeof(Goblin_instantiate));
		QuestRooms("M", typeof(Spitter_instantiate));
		for (int i = 1; i <= 3; i++) Engine.Scenes["Hunting_00" + i] = HuntingGround;
	}

	// What the code keeps across a quest (DontDestroyOnLoad, torn down on mind.ALLDIE) is made
	// here. Room_mind wipes the room state of a new quest before the first room's scripts start.
	static void Initialize()
	{
		CameraPrefab();
		Object("LevelLoader", typeof(LevelLoader_script), typeof(Start_script), typeof(kill_alldie));
		Object("Room_mind", typeof(Room_mind));
		GameObject hero = Hero();
		Markers(hero);
		Loaders();
		Object("gamemusic", typeof(gamemusic));
		Object("combatgamemusic", typeof(combatgamemusic));
	}

	// The main camera of the quest, a top-down view over the rooms, with the in-quest screens:
	// the IMGUI scripts on it, each EZ GUI panel a child (shown at x = 0, parked at x = -600).
	// Load_and_Save sits on the camera itself: Inventory_GUI_script looks for it in the camera's
	// children (which includes the camera), DieWindow_script sends SaveHero to it.
	public static GameObject CameraPrefab()
	{
		GameObject cam = Object("camera prefab", typeof(Camera), typeof(ScreenFader), typeof(dont_destroy),
			typeof(Inventory_GUI_script), typeof(Load_and_Save), typeof(PauseMenu), typeof(achievements));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 10, 0);
		// Not a GUI-only object (iAMGUI): PauseMenu on it raises GUIDIE and loads the main menu half a
		// second later, so the camera must outlive GUIDIE (ALLDIE removes it).
		Inventory_GUI_script inv = cam.GetComponent<Inventory_GUI_script>();
		for (int n = 3; n <= 30; n++) typeof(Inventory_GUI_script).GetField("level" + n).SetValue(inv, 150 * n * (n - 1));
		Part(cam, "platz1", 0);
		Part(cam, "fadeIN", 0, typeof(fadeIN_controller_script));
		Part(cam, "actionbar", 0, typeof(catch_buttons));
		Part(cam, "actionText", 0, typeof(actionText_script));
		Part(cam, "criticalHitText", 0, typeof(Critical_Hit_Text_script));
		Panel(cam, "Infofield", typeof(Infofield_script), "InfoOK");
		Panel(cam, "Infofield_questsolved", typeof(Infofield_qustesolved_script), "LevelDoneOK");
		Panel(cam, "Doorfield", typeof(Doorfield_script), "LeaveDoor");
		Panel(cam, "ExitField", typeof(ExitField_script), "LeaveExit");
		Panel(cam, "DieWindow", typeof(DieWindow_script), "OKButton");
		Book(cam);
		Fill(new List<GameObject> { cam }, cam.transform);
		return cam;
	}

	// An EZ GUI panel: its script's controls are its children, and a button named after the method
	// it calls (`send <panel> <method>` is that button's click).
	static GameObject Panel(GameObject cam, string name, Type script, string button)
	{
		GameObject panel = Part(cam, name, -600, script);
		GameObject b = Object(button, typeof(UIButton));
		b.GetComponent<UIButton>().Text = button;
		b.transform.parent = panel.transform;
		b.transform.localPosition = Vector3.zero;
		return panel;
	}

	// A child object of a kept object, with its scripts' blank references as its own children.
	static GameObject Part(GameObject parent, string name, float x, params Type[] scripts)
	{
		GameObject go = Object(name, scripts);
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, 0, 0);
		Fill(new List<GameObject> { go }, go.transform);
		return go;
	}

	// The hero: a sphere tagged Player, a Rigidbody and the Animation whose clips heroanimations
	// plays (the walk and run clips carry the footstep events), with the positioners the equipped
	// items attach to.
	public static GameObject Hero()
	{
		GameObject hero = Object("warrior_prefab", typeof(Player_script), typeof(action_script), typeof(heroanimations), typeof(Player_trigger_script),
			typeof(Rigidbody), typeof(Animation), typeof(SphereCollider));
		hero.tag = "Player";
		hero.GetComponent<SphereCollider>().radius = 0.5f;
		Animation a = hero.GetComponent<Animation>();
		foreach (string clip in new[] { "sw_walk_fast_sound", "x_walk_sound", "bow_walk_sound", "2ha_walk_sound", "sta_walk_sound", "sw_run_sound", "xbow_run_sound", "bow_run_sound", "2ha_run", "sta_run" })
			a.AddClip(clip, 0.8f, (0.2f, "WalkSound1"), (0.6f, "WalkSound2"));
		foreach (string p in new[] { "right_hand_positioner", "left_hand_positioner", "helmet_positioner", "armor_positioner" })
			Part(hero, p, 0);
		Fill(new List<GameObject> { hero }, hero.transform);
		return hero;
	}

	// The combat markers (kept until mind.ALLDIE), the signs over the hero's head (his children) and
	// the loot drop spots (ep, following the hero).
	static void Markers(GameObject hero)
	{
		foreach (Type t in new[] { typeof(position_cross_script), typeof(position_distance_attack_script), typeof(position_magic_attack_script),
			typeof(position_melee_attack_script), typeof(position_monstercircle_script), typeof(combat_walk_target), typeof(range_move_script), typeof(Hittext_lookat) })
		{
			GameObject marker = Object(t.Name, t, typeof(Renderer));
			Fill(new List<GameObject> { marker }, marker.transform);
		}
		foreach (Type t in new[] { typeof(Overhead_Questionmark_script), typeof(Overhead_TrapDanger_script), typeof(P_Turnindicator_script), typeof(P_LevelUpSign_script) })
			Part(hero, t.Name, 0, t, typeof(Renderer)).transform.localPosition = new Vector3(0, 1.2f, 0);
		GameObject spots = Object("ep", typeof(LootDropSpots));
		LootDropSpots e = spots.GetComponent<LootDropSpots>();
		e.mytarget = hero;
		e.position1 = Part(spots, "loot_positioner1", 0, typeof(loot_positioner1));
		e.position2 = Part(spots, "loot_positioner2", 0, typeof(loot_positioner2));
		e.position3 = Part(spots, "loot_positioner3", 0, typeof(loot_positioner3));
		e.position4 = Part(spots, "loot_positioner4", 0, typeof(loot_positioner4));
	}

	// The item and monster loaders, found by name (all_Loaders keeps them until mind.ALLDIE).
	static void Loaders()
	{
		GameObject all = Object("all_Loaders", typeof(all_Loaders));
		Part(all, "swordLoader", 0, typeof(Sword_xml_script));
		Part(all, "bowLoader", 0, typeof(Bow_xml_script));
		Part(all, "hammerLoader", 0, typeof(Hammer_xml_script));
		Part(all, "helmetLoader", 0, typeof(Helmet_xml_script));
		Part(all, "armorLoader", 0, typeof(Armor_xml_script));
		Part(all, "shieldLoader", 0, typeof(Shield_xml_script));
		Part(all, "xbowLoader", 0, typeof(XBow_xml_script));
		Part(all, "staffLoader", 0, typeof(Staff_xml_script));
		Part(all, "magicLoader", 0, typeof(Magic_xml_script));
		Part(all, "specialLoader", 0, typeof(Special_xml_script));
		Part(all, "monsterLoader", 0, typeof(Rats_xml_script), typeof(Spiders_xml_script), typeof(Spitters_xml_script), typeof(Scorpions_xml_script),
			typeof(Mummys_xml_script), typeof(Zombies_xml_script), typeof(Goblins_xml_script), typeof(Grunts_xml_script), typeof(Grubs_xml_script));
	}

	// Each quest: room 1 (info point, a wall the hero walks round, a door to room 2), room 2 (the
	// door back, a locked door to room 3 and its key, the quest's monster spawner) and room 3 (the
	// door back and the exit). Spawn points are named after the room the hero comes from.
	static void QuestRooms(string prefix, Type spawner)
	{
		Engine.Scenes[prefix + "_Room_001"] = () =>
		{
			Room((0, -6, 0), (2, 5, 0));
			Info(1, 1, -5, 4);
			Door(1, 1, 7, 0);
			Wall(0, 0, 1, 4);
			Waypoints((-2, 3), (2, 3), (2, -3), (-2, -3));
		};
		Engine.Scenes[prefix + "_Room_002"] = () =>
		{
			Room((1, -5, 0), (3, 5, 0));
			Info(2, 1, -3, 3);
			Door(2, 1, -7, 0);
			Door(2, 2, 7, 0);
			Key(2, 2, 1304, 0, -4);
			Spawner(spawner, 2, 1, 3, 4);
		};
		Engine.Scenes[prefix + "_Room_003"] = () =>
		{
			Room((2, -5, 0));
			Info(3, 1, 0, 3);
			Door(3, 1, -7, 0);
			Exit(6, -4);
		};
	}

	// A hunting ground: one spawn point, the ground's monster spawner and the exit to the map.
	static void HuntingGround()
	{
		Room((0, -6, 0));
		Object("Hunting_Monster_instantiate", typeof(Hunting_Monster_instantiate)).transform.position = new Vector3(3, 0.45f, 0);
		Trigger("exit", 7, 0, typeof(HuntingExit_script));
	}

	// The room itself: the floor (16 by 12, its top at y = 0), Room_mind, the walk target's marker
	// and the spawn points (from: the room the hero comes from, 0 from initialize).
	public static void Room(params (int from, float x, float z)[] spawns)
	{
		GameObject floor = Object("floor", typeof(floor_script), typeof(BoxCollider));
		floor.transform.position = new Vector3(0, -0.05f, 0);
		floor.GetComponent<BoxCollider>().size = new Vector3(16, 0.1f, 12);
		Object("Room_mind", typeof(Room_mind));
		Object("targetcircle", typeof(position_circle_script), typeof(Renderer));
		foreach (var s in spawns)
			Object("PlayerSpawn" + s.from, typeof(Player_spawn_script)).transform.position = new Vector3(s.x, 0.45f, s.z);
	}

	// A trigger the hero walks into, on the Ignore Raycast layer so that clicks reach the floor.
	public static GameObject Trigger(string name, float x, float z, params Type[] scripts)
	{
		GameObject go = Object(name, scripts);
		go.transform.position = new Vector3(x, 0.5f, z);
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(1.5f, 1, 1.5f);
		box.isTrigger = true;
		go.layer = 2;
		return go;
	}

	public static GameObject Door(int room, int door, float x, float z)
	{
		GameObject go = Trigger("Door_" + door.ToString("00"), x, z, typeof(Door_script));
		go.tag = "Door";
		Door_script d = go.GetComponent<Door_script>();
		d.RoomNumber = room;
		d.DoorNumber = door;
		return go;
	}

	public static GameObject Info(int room, int info, float x, float z)
	{
		GameObject go = Trigger("Info_" + info.ToString("00"), x, z, typeof(Info_script));
		go.tag = "InfoTrigger";
		Info_script i = go.GetComponent<Info_script>();
		i.RoomNumber = room;
		i.InfoNumber = info;
		return go;
	}

	// A key on the floor, picked up by a click within reach; item: its special item number.
	public static GameObject Key(int room, int door, int item, float x, float z)
	{
		GameObject go = Object("Key_" + door.ToString("00"), typeof(Key_script), typeof(SphereCollider));
		go.transform.position = new Vector3(x, 0.2f, z);
		go.GetComponent<SphereCollider>().isTrigger = true;
		Key_script k = go.GetComponent<Key_script>();
		k.RoomNumber = room;
		k.DoorNumber = door;
		k.itemNumber = item;
		return go;
	}

	public static GameObject Exit(float x, float z) { return Trigger("Exit", x, z, typeof(Exit_script)); }

	// A solid block on the floor that the hero walks round.
	public static GameObject Wall(float x, float z, float sizeX, float sizeZ)
	{
		GameObject go = Object("wall", typeof(BoxCollider));
		go.transform.position = new Vector3(x, 0.5f, z);
		go.GetComponent<BoxCollider>().size = new Vector3(sizeX, 1, sizeZ);
		return go;
	}

	// The hero's waypoints, each linked to its neighbours in a ring.
	public static void Waypoints(params (float x, float z)[] points)
	{
		Waypoint[] ways = points.Select((p, i) =>
		{
			GameObject go = Object("Playerwaypoint" + i, typeof(Waypoint), typeof(Playerwaypoint));
			go.transform.position = new Vector3(p.x, 0.45f, p.z);
			Playerwaypoint w = go.GetComponent<Playerwaypoint>();
			w.myNumber = i;
			w.nextNumber = (i + 1) % points.Length;
			w.beforeNumber = (i + points.Length - 1) % points.Length;
			return go.GetComponent<Waypoint>();
		}).ToArray();
		for (int i = 0; i < ways.Length; i++)
			ways[i].links = new[] { ways[(i + 1) % ways.Length], ways[(i + ways.Length - 1) % ways.Length] };
	}

	// A monster spawner (its room, its monster number) with the two idle waypoints its monster
	// walks between (tags IdleWay<2n-1>, IdleWay<2n>) and its combat waypoint (tag way<n>).
	public static GameObject Spawner(Type type, int room, int monster, float x, float z)
	{
		GameObject go = Object(type.Name, type);
		go.transform.position = new Vector3(x, 0.45f, z);
		foreach (var (field, value) in new[] { ("RoomNumber", room), ("MonsterNumber", monster), ("howManyWaypoints", 2), ("way1", 2 * monster - 1), ("way2", 2 * monster) })
			type.GetField(field)?.SetValue(go.GetComponent(type), value);
		Mark("IdleWay" + (2 * monster - 1), x - 2, z);
		Mark("IdleWay" + 2 * monster, x + 2, z);
		Mark("way" + monster, x, z - 1);
		return go;
	}

	// An empty object tagged (and named) as the scripts look it up.
	static GameObject Mark(string tag, float x, float z)
	{
		GameObject go = Object(tag);
		go.tag = tag;
		go.transform.position = new Vector3(x, 0.45f, z);
		return go;
	}
}
