// The scene table's combat part: the hero's combat clips and their events, what action_script
// instantiates (initiative icon, elementals, heal effects), the hit text, and the monsters: each
// kind's prefab (its script, the <x>_animations child with the clips it plays and their events, the
// turn indicator, health bar, material changer and collider), the spawners that place them in the
// quest rooms and the hunting grounds.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static partial class SceneTable
{
	// A monster kind: its script, animation script and spawner, the spawner's type field, the clips
	// its animation script plays (idle, combat idle, walk, attack, die, hit) and the names on its
	// initiative icons (icon1, icon2 ..., as its script picks them by type).
	class Kind
	{
		public string name;
		public Type script, anims, spawner;
		public string typeField;
		public string[] clips;
		public string[] icons;
	}

	static readonly Kind[] Kinds =
	{
		K("rat", typeof(Rat_script), typeof(rat_animations), typeof(Rat_instantiate), "RatType",
			new[] { "idle_w_sound", "combat_idle_w_sound", "walk_w_sound", "attack_fast_w_sound", "die_w_sound", "hit_w_sound" }, "Rat", "Insane Rat", "Rat Queen", "Zombie Rat"),
		K("spider", typeof(Spider_script), typeof(spider_animations), typeof(Spider_instantiate), "SpiderType",
			new[] { "widow_idle", "widow_idle", "widow_walk", "widow_attack_fast", "widow_die", "widow_hit" }, "Spider", "Poison Spider", "Spider Queen", "Zombie Spider"),
		K("scorpion", typeof(Scorpion_script), typeof(scorpion_animations), typeof(Scorpion_instantiate), "ScorpionType",
			new[] { "scorpion_idle", "scorpion_idle", "scorpion_walk", "scorpion_attack", "scorpion_die", "scorpion_hit" }, "Scorpion", "Desert Scorpion"),
		K("mummy", typeof(Mummy_script), typeof(mummy_animations), typeof(Mummy_instantiate), "MummyType",
			new[] { "mummy_idle", "mummy_combat_idle", "mummy_walk", "mummy_attack", "mummy_die", "mummy_hit" }, "Mummy", "Dusty Mummy", "Mummy King"),
		K("goblin", typeof(Goblin_script), typeof(goblin_animations), typeof(Goblin_instantiate), "goblinType",
			new[] { "goblin_idle", "goblin_combat_idle", "goblin_walk", "goblin_attack_fast", "goblin_die", "goblin_hit" }, "Goblin", "Zombie Goblin"),
		K("grunt", typeof(Grunt_script), typeof(grunt_animations), typeof(Grunt_instantiate), "gruntType",
			new[] { "grunt_idle", "grunt_idle", "grunt_walk", "grunt_attack", "grunt_die", "grunt_block" }, "Grunt King", "Grunt"),
		K("zombie", typeof(Zombie_script), typeof(zombie_animations), typeof(Zombie_instantiate), "ZombieType",
			new[] { "zombie_idle", "zombie_combat_idle", "zombie_walk_fast", "zombie_attack_fast", "zombie_die", "zombie_hit" }, "Zombie", "Dusty Zombie", "Zombie Zombie"),
		K("grub", typeof(Grub_script), typeof(grub_animations), typeof(Grub_instantiate), "grubType",
			new[] { "grub_idle", "grub_idle", "grub_walk", "grub_attack_fast", "grub_die", "grub_hit" }, "Grub"),
		K("spitter", typeof(Spitter_script), typeof(spitter_animations), typeof(Spitter_instantiate), "SpitterType",
			new[] { "spitter_idle", "spitter_idle", "spitter_walk", "spitter_attack", "spitter_die", "spitter_hit" }, "Spitter", "Angry Spitter"),
	};

	static Kind K(string name, Type script, Type anims, Type spawner, string typeField, string[] clips, params string[] icons)
	{
		return new Kind { name = name, script = script, anims = anims, spawner = spawner, typeField = typeField, clips = clips, icons = icons };
	}

	static Kind KindOf(Type spawner) { return Kinds.First(k => k.spawner == spawner); }

	static void CombatScenes()
	{
		Engine.Scenes["initialize"] += CombatKit;
		// The quests' monsters (spawner, room, monster number, type, x, z); type 3 is the boss.
		Monsters("R_Room_001", (typeof(Rat_instantiate), 1, 1, 1, 4, -4), (typeof(Rat_instantiate), 1, 2, 2, 4, 4));
		Monsters("R_Room_002", (typeof(Rat_instantiate), 2, 1, 1, 0, 0), (typeof(Rat_instantiate), 2, 2, 5, 4, -2));
		Monsters("R_Room_003", (typeof(Rat_instantiate), 3, 1, 3, 3, 3), (typeof(Rat_instantiate), 3, 2, 1, 2, -2));
		Monsters("F_Room_001", (typeof(Scorpion_instantiate), 1, 1, 1, 4, -4));
		Monsters("F_Room_002", (typeof(Spider_instantiate), 2, 1, 1, 0, 0), (typeof(Mummy_instantiate), 2, 2, 1, 4, -2));
		Monsters("F_Room_003", (typeof(Spider_instantiate), 3, 1, 3, 3, 3), (typeof(Mummy_instantiate), 3, 2, 1, 2, -2));
		Monsters("G_Room_001", (typeof(Goblin_instantiate), 1, 1, 1, 4, -4));
		Monsters("G_Room_002", (typeof(Goblin_instantiate), 2, 1, 1, 0, 0), (typeof(Grunt_instantiate), 2, 2, 1, 4, -2));
		Monsters("G_Room_003", (typeof(Goblin_instantiate), 3, 1, 3, 3, 3), (typeof(Grunt_instantiate), 3, 2, 1, 2, -2));
		Monsters("M_Room_001", (typeof(Spitter_instantiate), 1, 1, 1, 4, -4));
		Monsters("M_Room_002", (typeof(Spitter_instantiate), 2, 1, 1, 0, 0), (typeof(Zombie_instantiate), 2, 2, 1, 4, -2));
		Monsters("M_Room_003", (typeof(Grub_instantiate), 3, 1, 1, 3, 3), (typeof(Zombie_instantiate), 3, 2, 1, 2, -2));
		for (int i = 1; i <= 3; i++) Engine.Scenes["Hunting_00" + i] += HuntingMonsters;
	}

	// A room's monsters: each spawner (the room's own, made by the quest part, where it has one of
	// that number) gets its monster's prefab, its type and the spawn poof.
	static void Monsters(string room, params (Type spawner, int room, int monster, int type, float x, float z)[] monsters)
	{
		Engine.Scenes[room] += () =>
		{
			foreach (var m in monsters)
			{
				Kind kind = KindOf(m.spawner);
				Component s = Engine.SceneObjects.Select(o => o.GetComponent(m.spawner))
					.FirstOrDefault(c => c != null && (int)m.spawner.GetField("MonsterNumber").GetValue(c) == m.monster);
				if (s == null) s = Spawner(m.spawner, m.room, m.monster, m.x, m.z).GetComponent(m.spawner);
				m.spawner.GetField(kind.name + "_prefab").SetValue(s, MonsterPrefab(kind));
				m.spawner.GetField("SpawnPoof_prefab").SetValue(s, Poof());
				m.spawner.GetField(kind.typeField).SetValue(s, m.type);
			}
		};
	}

	// A hunting ground's spawner: every kind's prefab and the two idle points its monsters walk between.
	static void HuntingMonsters()
	{
		Hunting_Monster_instantiate h = GameObject.Find("Hunting_Monster_instantiate").GetComponent<Hunting_Monster_instantiate>();
		foreach (Kind kind in Kinds)
			typeof(Hunting_Monster_instantiate).GetField(kind.name + "_prefab").SetValue(h, MonsterPrefab(kind));
		h.SpawnPoof_prefab = Poof();
		h.howManyWaypoints = 2;
		h.way1 = 1;
		h.way2 = 2;
		Mark("IdleWay1", 1, 0);
		Mark("IdleWay2", 5, 0);
	}

	// A monster: its script and collider (a click on it targets it), the <x>_animations child with
	// its clips, the turn indicator, the health bar, the body whose material changes with the type;
	// the hit effect, the initiative icons (one per look), the detour point and the loot sack.
	static Transform MonsterPrefab(Kind kind)
	{
		GameObject m = Object(kind.name, kind.script, typeof(SphereCollider));
		m.GetComponent<SphereCollider>().radius = 0.4f;
		GameObject anims = Child(m, kind.name + "_animations", kind.anims, typeof(Animation));
		MonsterClips(anims.GetComponent<Animation>(), kind);
		if (kind.anims == typeof(spitter_animations))
		{
			spitter_animations sa = anims.GetComponent<spitter_animations>();
			sa.spit_point = Child(m, "spit_point").transform;
			sa.spit_point.localPosition = new Vector3(0, 0.3f, 0.4f);
			sa.spit = Prefab("spit", typeof(spit_script));
		}
		Child(m, "turnindicator", typeof(M_Turnindicator_script), typeof(Renderer));
		Child(m, "healthbar", typeof(monster_healthbar), typeof(Renderer));
		Child(m, "body", typeof(Material_changer), typeof(Renderer));
		if (kind.script == typeof(Mummy_script)) Child(m, "amulett", typeof(amulett_script));
		foreach (var f in kind.script.GetFields().Where(f => f.Name.EndsWith("Effect")))
			f.SetValue(m.GetComponent(kind.script), Prefab(kind.name + "_hit", typeof(destroy_at_time)));
		for (int i = 0; i < kind.icons.Length; i++)
			Set(m, kind.script, "icon" + (i + 1), Icon(kind.name + "_icon", kind.icons[i]));
		Set(m, kind.script, "ThePoint", Prefab("monsterwaypoint", typeof(monsterwaypoint_script)));
		// A boss drops its special item (the spawner's bossMonsterLoot, where the scene sets one) in a special loot sack.
		Set(m, kind.script, "LootSack", SpecialLootSack(null));
		return MakePrefab(m, null);
	}

	static void Set(GameObject go, Type script, string field, object value)
	{
		System.Reflection.FieldInfo f = script.GetField(field);
		if (f != null) f.SetValue(go.GetComponent(script), value);
	}

	static GameObject Child(GameObject parent, string name, params Type[] scripts)
	{
		GameObject go = Object(name, scripts);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	// A prefab with its scripts' blank references as its own children.
	static Transform Prefab(string name, params Type[] scripts) { return MakePrefab(Object(name, scripts), null); }

	static Transform Poof() { return Prefab("SpawnPoof", typeof(SpawnPoof_FX_Object_script)); }

	// An initiative icon: an EZ button whose text names the creature; initiative_placement puts it
	// in the order list under platz1.
	static Transform Icon(string name, string text)
	{
		GameObject go = Object(name, typeof(UIButton), typeof(initiative_placement));
		go.GetComponent<UIButton>().Text = text;
		go.GetComponent<initiative_placement>().meSelf = go.GetComponent<UIButton>();
		return Engine.Prefab(go).transform;
	}

	// The monster clips and the messages they carry: the idle sound, the steps, the strike (HitNow)
	// and the end of the attack (AnimationEnd, which ends the monster's action), the death sounds,
	// and on being hit the re-arming of the hit sound (WaitALittleBit) and the way back to combat idle.
	static void MonsterClips(Animation a, Kind kind)
	{
		string[] c = kind.clips;
		a.AddClip(c[0], 2, (1f, "IdleSound"));
		if (c[1] != c[0]) a.AddClip(c[1], 1);
		if (kind.anims == typeof(zombie_animations)) a.AddClip(c[2], 0.8f, (0.2f, "WalkSound1"), (0.6f, "WalkSound2"));
		else a.AddClip(c[2], 0.8f, (0.3f, "WalkSound"));
		a.AddClip(c[3], 1, (0.2f, "AttackSound"), (0.5f, "HitNow"), (1f, "AnimationEnd"));
		if (kind.anims == typeof(goblin_animations) || kind.anims == typeof(grunt_animations))
			a.AddClip(c[4], 1, (0.1f, "dieSound"), (0.8f, "dieFallSound"));
		else a.AddClip(c[4], 1, (0.1f, "dieSound"));
		// The hit clip's end brings the monster back to combat idle, which clears the hit. The grunt's
		// (its block clip) carries nothing: it returns by its own timer, which each re-armed hit restarts.
		if (kind.anims == typeof(grunt_animations)) a.AddClip(c[5], 0.6f);
		else a.AddClip(c[5], 0.6f, (0.05f, "WaitALittleBit"), (0.6f, "CombatIdle"));
	}

	// What the quest adds to initialize for combat: the hero's clip events, what action_script
	// instantiates, and the hit text that follows mind.hitTextposition.
	static void CombatKit()
	{
		GameObject hero = GameObject.Find("warrior_prefab");
		HeroClips(hero.GetComponent<Animation>());
		action_script act = hero.GetComponent<action_script>();
		act.icon1 = Under(hero, Icon("hero_icon", "Hero"));
		act.FireElemental_prefab = Under(hero, Elemental("FireElemental", 1200, Prefab("fireFX", typeof(fire2_FX_Object_script))));
		act.WaterElemental_prefab = Under(hero, Elemental("WaterElemental", 1205, Under(hero, WaterFX())));
		act.EarthElemental_prefab = Under(hero, Elemental("EarthElemental", 1210, Prefab("earthFX", typeof(earth1_master))));
		act.WindElemental_prefab = Under(hero, Elemental("WindElemental", 1215, Prefab("windFX", typeof(Whirl_of_fire_FX_Object_script))));
		act.HealEffect = Under(hero, Prefab("HealEffect", typeof(Heal_FX_Object_script)));
		act.HealEffect2 = Under(hero, Prefab("HealEffect2", typeof(Heal_FX2_Object_script)));
		GameObject text = Child(GameObject.Find("Hittext_lookat"), "hittext", typeof(Hit_Text_script), typeof(TextMesh), typeof(Renderer));
		text.GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0);
	}

	// A prefab kept with the hero (a child of a kept object stays across rooms).
	static Transform Under(GameObject keeper, Transform prefab)
	{
		prefab.parent = keeper.transform;
		return prefab;
	}

	// An elemental: its first clip plays by itself and starts its walk (Walk); the walk's end starts
	// the attack (Attack), whose strike spawns the element's effect at the target (AttackSend).
	static Transform Elemental(string name, int number, Transform fx)
	{
		GameObject go = Object(name, typeof(Elemental_Animations), typeof(Animation), typeof(destroy_at_time));
		Elemental_Animations e = go.GetComponent<Elemental_Animations>();
		e.myNumber = number;
		foreach (string f in new[] { "fireFX", "waterFX", "earthFX", "windFX" })
			for (int i = 1; i <= 5; i++) typeof(Elemental_Animations).GetField(f + i).SetValue(e, fx);
		go.GetComponent<destroy_at_time>().killTime = 2.5f;
		Animation a = go.GetComponent<Animation>();
		a.playAutomatically = true;
		a.AddClip("summon", 0.1f, (0f, "Walk"));
		for (int i = 1; i <= 5; i++)
		{
			a.AddClip("fire_walk" + i, 1.5f, (1.5f, "Attack"));
			a.AddClip("fire_attack" + i, 1, (0.5f, "AttackSend"));
		}
		Fill(new List<GameObject> { go }, go.transform);
		return Engine.Prefab(go).transform;
	}

	// The water effect: the sphere that grows and bursts (it ends the elemental's attack) under its master.
	static Transform WaterFX()
	{
		GameObject go = Object("waterFX", typeof(watersphere_master));
		GameObject sphere = Child(go, "watersphere", typeof(watersphere));
		Fill(new List<GameObject> { go, sphere }, go.transform);
		return Engine.Prefab(go).transform;
	}

	// The hero's combat clips: the strike (HitNow) and end (AnimationEnd) of each attack and shot,
	// the end of casting, of blocking and of being hit, and their sounds.
	static void HeroClips(Animation a)
	{
		foreach (var (clip, sound) in new[] { ("sw_attack1_fast_sound", "Attack1Sound"), ("sw_attack2_fast_sound", "Attack2Sound"), ("2ha_attack_sound", "HammerSound"),
			("sta_attack1_sound", "StaffSound"), ("sta_attack2_sound", "Staff2Sound"), ("x_shot_sound", "ShotSound"), ("bow_shot_sound", "Shot2Sound") })
			a.AddClip(clip, 1, (0.3f, sound), (0.6f, "HitNow"), (1f, "AnimationEnd"));
		foreach (string clip in new[] { "sw_magic_funct", "x_magic_funct", "bow_magic_funct", "2ha_magic_funct", "sta_magic_funct" })
			a.AddClip(clip, 1.5f, (1.5f, "AnimationEnd"));
		foreach (string clip in new[] { "sw_block_fast_sound", "xbow_block_fast_sound", "bow_block_fast_sound", "2ha_block_sound", "sta_block_sound" })
			a.AddClip(clip, 0.8f, (0.1f, "BlockSound"), (0.8f, "AnimationEnd"));
		foreach (string clip in new[] { "sw_hit_fast_sound", "xbow_hit_fast_sound", "bow_hit_fast_sound", "2ha_hit_sound", "sta_hit_sound" })
			a.AddClip(clip, 0.8f, (0.1f, "GotHitSound"), (0.8f, "AnimationEnd"));
		foreach (string clip in new[] { "sw_die_sound", "x_die_sound", "bow_die_sound", "2ha_die_sound", "sta_die_sound" })
			a.AddClip(clip, 1.5f, (0.2f, "DieSound"));
	}
}
