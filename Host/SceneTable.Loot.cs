// The scene table's loot part (J14-J16): each quest room's loot spot, traps and chest, the drop
// spots that follow the hero (ep's loot_positioner1..4) with the prefabs they spawn by item number,
// and the hero's search and hit clips. The drop prefabs (LootSack, SpecialLootSack, the ground
// items) are public builders, for whatever else drops loot.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class SceneTable
{
	static void LootScenes()
	{
		Engine.Scenes["initialize"] += () => { DropSpots(); SearchClips(GameObject.Find("warrior_prefab")); };
		foreach (string prefix in new[] { "R", "F", "G", "M" })
		{
			// Room 1: a loot spot, an easier trap of spikes to find and disarm, a trap of bolts to walk onto,
			// and a chest with a purse. Rooms 2 and 3: a loot spot and a trap of rocks or ivy.
			Engine.Scenes[prefix + "_Room_001"] += () =>
			{
				LootSpot(1, 1, -6, -3);
				Trap(1, 1, -3, -5, "spikes", 10, 10);
				Trap(1, 2, 4, -5, "bolts");
				Chest(1, 1, 5, 4, 10, 1300);
			};
			Engine.Scenes[prefix + "_Room_002"] += () =>
			{
				LootSpot(2, 1, -5, -4);
				Trap(2, 1, -2, -4, "rocks");
			};
			Engine.Scenes[prefix + "_Room_003"] += () =>
			{
				LootSpot(3, 1, -5, -4);
				Trap(3, 1, 3, 4, "ivy");
			};
		}
	}

	// A loot spot: the trigger that offers the search, its roll read from <Quest>/Room_NNN/XML/Loot_NN.
	public static GameObject LootSpot(int room, int loot, float x, float z)
	{
		GameObject go = Trigger("Loot_" + loot.ToString("00"), x, z, typeof(Loot_script));
		Loot_script l = go.GetComponent<Loot_script>();
		l.RoomNumber = room;
		l.LootNumber = loot;
		return go;
	}

	// A hidden trap: a small plate on the floor (stepping within 0.7 of its middle sets it off) with
	// the prefabs of the kind it fires, and the rolls that find and disarm it.
	public static GameObject Trap(int room, int trap, float x, float z, string kind, int find = 15, int disable = 15)
	{
		GameObject go = Object("trap_" + trap.ToString("00"), typeof(trap_script), typeof(Renderer), typeof(BoxCollider));
		go.transform.position = new Vector3(x, 0.1f, z);
		go.layer = 2;
		BoxCollider box = go.GetComponent<BoxCollider>();
		box.size = new Vector3(0.4f, 0.2f, 0.4f);
		box.isTrigger = true;
		trap_script t = go.GetComponent<trap_script>();
		t.roomNumber = room;
		t.trapNumber = trap;
		t.trapFindValue = find;
		t.trapDisableValue = disable;
		t.rocks = kind == "rocks";
		t.spikes = kind == "spikes";
		t.bolts = kind == "bolts";
		t.ivy = kind == "ivy";
		t.trapPrefab = RocksPrefab(go.transform);
		t.spikePrefab = SpikesPrefab(go.transform);
		t.ivyPrefab = IvyPrefab(go.transform);
		t.bolts_leftPrefab = BoltPrefab(typeof(trap_bolt_left_master_script), go.transform);
		t.bolts_rightPrefab = BoltPrefab(typeof(trap_bolt_right_master_script), go.transform);
		return go;
	}

	// Falling rocks: spawned 3 above the trap, their trigger reaches down to the floor (no gravity here).
	public static Transform RocksPrefab(Transform under)
	{
		GameObject go = Object("trap_rocks", typeof(trap_rock_master_script), typeof(BoxCollider));
		BoxCollider box = go.GetComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(1, 3, 1);
		box.center = new Vector3(0, -2, 0);
		return MakePrefab(go, under);
	}

	// Spikes rise 0.2 out of the floor; ivy rises 0.5 from below it.
	public static Transform SpikesPrefab(Transform under) { return TrapPart("trap_spikes", typeof(trap_spikes_master_script), 1, under); }
	public static Transform IvyPrefab(Transform under) { return TrapPart("trap_ivy", typeof(trap_ivy_master_script), 1.2f, under); }

	// A bolt, spawned 10 to one side, flies 20 across the trap (iTween).
	public static Transform BoltPrefab(Type master, Transform under) { return TrapPart("trap_bolt", master, 0.3f, under); }

	static Transform TrapPart(string name, Type master, float radius, Transform under)
	{
		GameObject go = Object(name, master, typeof(SphereCollider));
		go.GetComponent<SphereCollider>().radius = radius;
		go.GetComponent<SphereCollider>().isTrigger = true;
		return MakePrefab(go, under);
	}

	// A chest: the trigger that offers the lock, its lid (chest_animation, a child) and the item it drops.
	public static GameObject Chest(int room, int chest, float x, float z, int value, int item)
	{
		GameObject go = Trigger("chest_" + chest.ToString("00"), x, z, typeof(chest_script));
		chest_script c = go.GetComponent<chest_script>();
		c.roomNumber = room;
		c.chestNumber = chest;
		c.chestValue = value;
		c.chestItem = item;
		GameObject lid = Object("chest_animation", typeof(chest_animation));
		lid.transform.parent = go.transform;
		lid.transform.localPosition = new Vector3(0, 0.3f, 0);
		return go;
	}

	// The drop spots, children of ep (which follows the hero): 1.2 around him, each a small trigger
	// that anything inside marks taken, with one shared set of drop prefabs kept under ep.
	static void DropSpots()
	{
		GameObject ep = GameObject.Find("ep");
		var prefabs = new Dictionary<string, Transform>
		{
			["LootSack"] = LootSack(ep.transform),
			["SpecialLootSack"] = SpecialLootSack(ep.transform),
			["key_prefab"] = KeyPrefab(ep.transform),
		};
		// The ground items by prefab name (sword_prefab, sword2_prefab, ...), of the book's item
		// families: the item number that the data gives that prefab (club2 and staff2 name none).
		foreach (var (family, script, items) in ItemPrefabs)
			for (int n = 1; n <= 2; n++)
			{
				string field = family + (n == 1 ? "" : "2") + "_prefab";
				prefabs[field] = GroundItem(field, script, items[Math.Min(n, items.Length) - 1], ep.transform);
			}
		Vector3[] at = { new Vector3(1.2f, 0, 0), new Vector3(-1.2f, 0, 0), new Vector3(0, 0, 1.2f), new Vector3(0, 0, -1.2f) };
		for (int n = 1; n <= 4; n++)
		{
			GameObject spot = GameObject.Find("loot_positioner" + n);
			spot.transform.localPosition = at[n - 1];
			spot.layer = 2;
			SphereCollider s = spot.AddComponent<SphereCollider>();
			s.radius = 0.3f;
			s.isTrigger = true;
			Component script = spot.GetComponent(typeof(LootDropSpots).Assembly.GetType("loot_positioner" + n));
			foreach (var p in prefabs) script.GetType().GetField(p.Key).SetValue(script, p.Value);
		}
	}

	// A sack of loot (items below 399): takes mind.item_number when it appears, a click within reach
	// puts it into the inventory.
	public static Transform LootSack(Transform under) { return Pickup("LootSack", typeof(LootSack_script), under); }

	// A sack of a special item (above 1299).
	public static Transform SpecialLootSack(Transform under) { return Pickup("SpecialLootSack", typeof(SpecialLootSack_script), under); }

	// A dropped key: takes its item, room and door from mind (mind.specialitemOut).
	public static Transform KeyPrefab(Transform under) { return Pickup("key", typeof(Key_script), under); }

	// A weapon or armour on the ground (sword_script, shield_script, ...), the item number in its type field.
	public static Transform GroundItem(string name, Type script, int type, Transform under)
	{
		Transform t = Pickup(name, script, under);
		Component c = t.gameObject.GetComponent(script);
		foreach (var f in script.GetFields())
			if (f.FieldType == typeof(int) && f.Name.EndsWith("Type")) f.SetValue(c, type);
		return t;
	}

	static Transform Pickup(string name, Type script, Transform under)
	{
		GameObject go = Object(name, script, typeof(SphereCollider));
		go.GetComponent<SphereCollider>().radius = 0.3f;
		go.GetComponent<SphereCollider>().isTrigger = true;
		return MakePrefab(go, under);
	}

	// A prefab with its blank references as its own children, kept under `under` (a kept object's
	// prefab must outlive the room).
	public static Transform MakePrefab(GameObject go, Transform under)
	{
		Fill(new List<GameObject> { go }, go.transform);
		if (under != null) { go.transform.parent = under; go.transform.localPosition = Vector3.zero; }
		return Engine.Prefab(go).transform;
	}

	// The search clips end (AnimationEnd) a second after the roll (action_script rolls 2.5 s in);
	// the hit clips end the trap's hit.
	static void SearchClips(GameObject hero)
	{
		Animation a = hero.GetComponent<Animation>();
		foreach (string clip in new[] { "sw_search_funct", "x_search_funct", "bow_search_funct", "2ha_search_funct", "sta_search_funct" })
			a.AddClip(clip, 3.5f, (3.4f, "AnimationEnd"));
		foreach (string clip in new[] { "sw_hit_fast_sound", "xbow_hit_fast_sound", "bow_hit_fast_sound", "2ha_hit_sound", "sta_hit_sound" })
			a.AddClip(clip, 0.7f, (0.65f, "AnimationEnd"));
	}
}
