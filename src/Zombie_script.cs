/*
 * Drives one zombie enemy through spawning, wandering, aggro, turn-based combat and death,
 * coordinating almost entirely through shared mind fields. Awake copies the spawn settings out of
 * mind and clears them. Update loads the stat sheet through the monsterLoader object once no other
 * monster is loading, then each frame does several things: it handles player selection, hits and
 * blocks, walks between idle waypoints, starts aggro when warrior_prefab comes within half of
 * AggroRange, and in combat mode runs CombatWalk or CombatAttack on this zombie's turn until one
 * of them decrements mind.monsterturncount. WayFinder sphere-casts ahead and spawns a ThePoint
 * object to steer around obstacles. CombatDie pays out rewards and updates PlayerPrefs kill
 * counters on its first call, then destroys the object three seconds later.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using System;
using System.Collections.Generic;
using Boo.Lang;

/// <summary>
/// One instance per spawned zombie; most of its public fields are runtime state rather than
/// designer settings, since Awake, Start and the sheet load overwrite them.
/// </summary>
[Serializable()]
public class Zombie_script : MonoBehaviour
{
	/// <summary>
	/// Copied from mind in Awake; builds the "way"+objectNumber tag of this zombie's own waypoint
	/// and is reported as mind.waypointnumber when that waypoint must be destroyed, and as
	/// mind.monsterNumberIsDead on death.
	/// </summary>
	public int objectNumber;
	/// <summary>
	/// Set once the stat sheet has been copied, so the load block in Update runs exactly once per
	/// zombie.
	/// </summary>
	bool sheetLoaded;
	
	public Transform ZombieEffect;
	public Transform HitText;
	public Transform initiativeText;
	public Transform icon1;
	public Transform icon2;
	public Transform icon3;
	
	/// <summary>
	/// Height above the zombie's position where hit text and order icons appear.
	/// </summary>
	public float HitText_above_additioner = 1.5f;

	/// <summary>
	/// Set the first time combat mode begins while this zombie is aggroed; Speak only runs after
	/// that.
	/// </summary>
	public bool iAmAtCombatMode;
	/// <summary>
	/// True while this zombie is the player's selected target; only then does it publish its
	/// position and accept hit or block flags from mind.
	/// </summary>
	public bool meIsLocked;
	// ref zombie_animations script
	zombie_animations script;
	/// <summary>
	/// Child components found in Start: script and script2 receive monsterNumber, script3 shows HP,
	/// and script4 picks a material by zombieType.
	/// </summary>
	M_Turnindicator_script script2;
	monster_healthbar script3;
	Material_changer script4;
	/// <summary>
	/// Zero until a number is assigned; it then indexes mind.InAggro and mind.Agilities and is
	/// compared with mind.monsterNow to decide whose turn it is.
	/// </summary>
	public int monsterNumber;

	/// <summary>
	/// Values 1 to 5 choose the sheet message, material and order icon; type 3 also speaks, is
	/// scaled up and ends the level when it dies.
	/// </summary>
	public int zombieType = 1;
	// works as goal for aggro
	GameObject aggroTarget;

	GameObject loader;

	amulett_script amulett;
	
	/// <summary>
	/// Multiplies Time.deltaTime as the Slerp factor, so with damp 1 at 60 fps each frame turns
	/// about 1/60 of the remaining angle.
	/// </summary>
	public float damp = 1;	// damping for moving creatures
	public float speed = 0.5f;
	/// <summary>
	/// Added to distance thresholds so the zombie stops at its body's edge; for example, idle
	/// arrival happens within 0.1 + 0.6 = 0.7.
	/// </summary>
	public float monstersizeadditioner = 0.6f;

	public GameObject monsterlootloader;
	
	/// <summary>
	/// Reused for several distances: to the idle target while wandering, to the aggro target in
	/// Aggro, to mind.targetcircle at the start of a combat turn, and to the start point while
	/// CombatWalk runs.
	/// </summary>
	public float dist;
	/// <summary>
	/// Distance to the target circle, frozen while a turn is in progress; CombatWalk compares it
	/// with the distance walked to decide when to stop.
	/// </summary>
	public float real_dist;
	public Vector3 dist_target;
	public float distAttack;
	public float attacktimer;
	
	/// <summary>
	/// Aggro state: once true, idle wandering stops and Update keeps restarting Aggro.
	/// </summary>
	public bool iSeeYou;
	/// <summary>
	/// Set by OnMouseDown and turned into meIsLocked by Update once mind.newMonsterIsLocked is
	/// false.
	/// </summary>
	public bool imTheNewMonster;
	/// <summary>
	/// True while steering to a ThePoint waypoint created by WayFinder; it is always cleared
	/// together with mind.destroy_waypoint and mind.waypointnumber so that the waypoint is
	/// released.
	/// </summary>
	public bool atWaypoint;
	public bool ownWaypoint1;
	public bool ownWaypoint2;
	
	public Vector3 waypointTarget;
	public Transform ThePoint;
	/// <summary>
	/// Rotation toward the aggro target computed in Aggro; WayFinder reads its y component to
	/// choose a side when both sides are free.
	/// </summary>
	public Quaternion verify;
	
	/// <summary>
	/// Set when the stuck check in Aggro gives up on a waypoint, so that WayFinder turns toward the
	/// target first.
	/// </summary>
	public bool waypointBlock;
	
	/// <summary>
	/// Time of the last Speak clip; it starts at 0, so the first call can play immediately.
	/// </summary>
	public float speaktimer;
	
	//Idle Target
	public GameObject TheIdleTarget1;
	public GameObject TheIdleTarget2;
	public GameObject TheIdleTarget3;
	public GameObject TheIdleTarget4;
	
	// Variables for combat mode
	public bool attackSend;
	/// <summary>
	/// walking and attacking mark the current turn action; while either is true, Update does not
	/// restart Aggro and keeps calling the matching combat method.
	/// </summary>
	public bool walking;
	public bool attacking;
	public bool iDie;
	/// <summary>
	/// Set on the first CombatDie call so that rewards and counters are applied once; dieTimer
	/// stores the moment of death for the 3 second delay.
	/// </summary>
	public bool diing;
	public float dieTimer;
	public float waittimer;
	/// <summary>
	/// Set when a combat walk starts and cleared by CombatWalk or CombatAttack; while set, Update
	/// starts no new action.
	/// </summary>
	public bool waiting;
	/// <summary>
	/// counter, waitingTime, dist_by_time and stuckTime form a stuck window: a snapshot of dist is
	/// taken, and if dist has not grown by 0.25 before waitingTime, the action is abandoned.
	/// </summary>
	public bool counter;
	public float waitingTime;
	public float dist_by_time;
	public float stuckTime = 2f;
	/// <summary>
	/// Makes the next CombatWalk or CombatAttack print its log line once.
	/// </summary>
	public bool message;
	
	//Monsters Data
	public string Description;
	public int STR;
	public int DEX;
	public int CON;
	public int INT;
	public int AGI;
	public int LUC;
	/// <summary>
	/// Walking budget per turn; CombatWalk stops a far walk once the distance walked exceeds
	/// UNITS/2.
	/// </summary>
	public float UNITS;
	public int BLOCK;
	public int HP;
	/// <summary>
	/// Level scaling added to the sheet values when the sheet is loaded.
	/// </summary>
	public int dynamicHP;
	public int AP;
	public int dynamicAP;
	public int WeaponBonus;
	public int EXPVAL;
	public int MINDAMAGE;
	public int MAXDAMAGE;
	/// <summary>
	/// Aggro starts when the target is within AggroRange/2, not AggroRange.
	/// </summary>
	public float AggroRange;
	public float MeleeRange;
	public float MagicRange;
	public float ProjectileRange;
	public int Gold;
	public int Silver;
	public int Copper;
	
	//Idle Waypoints
	public int idleway1;
	public int idleway2;
	public int idleway3;
	public int idleway4;
	public int idlewaypoints;
	public bool atIdleWaypoint;
	public bool startIdle;
	public bool nextIdle;
	public float idleTimer;
	/// <summary>
	/// Tag number of the idle waypoint currently being walked to, used to avoid picking the same
	/// one twice in a row.
	/// </summary>
	public int IdleWaypointnumber;
	public int idleWaittime;
	/// <summary>
	/// Rolled in the range 1 to idlewaypoints after an idle wait, then reset to 0 once it has
	/// chosen the next target.
	/// </summary>
	public int idleRandom;
	public GameObject TheIdleTarget;
	public Vector3 idle_target;
	
	/// <summary>
	/// HP right after the sheet load, sent as mind.monster_MAXHP for the health display.
	/// </summary>
	public int maxValue;
	
	/// <summary>
	/// Only set for zombieType 3.
	/// </summary>
	bool iSpeak;
	public AudioClip speak1Sound;
	public AudioClip speak2Sound;
	public AudioClip speak3Sound;
	public AudioClip speak4Sound;
	public AudioClip speak5Sound;
	public Transform LootSack;
	public AudioClip SackSound;
	public float soundVolume = 1f;
	/// <summary>
	/// Player number used as the prefix of PlayerPrefs kill keys, for example "3 zombie".
	/// </summary>
	public int _PlayerName;
	public object test;

	public virtual void Awake()
	{
		// Copies the spawn parameters that the spawner left in mind for this instance.
		objectNumber = mind.objectNumber;
		zombieType = mind.zombieType;
		idlewaypoints = mind.waypointcount;
		print("idlewaypoints " + idlewaypoints + " ZombieType "+zombieType);
		idleway1 = mind.way1;
		idleway2 = mind.way2;
		idleway3 = mind.way3;
		idleway4 = mind.way4;
		// Clearing the shared fields after copying means a later spawn that does not set them gets
		// no idle waypoints instead of inheriting these.
		mind.way1 = 0;
		mind.way2 = 0;
		mind.way3 = 0;
		mind.way4 = 0;
		mind.waypointcount = 0;
		mind.instatiating = false;
	}

	public virtual void Start ()
	{	// find all scripts
		// Child scripts are looked up once here; Update calls into them without null checks, so
		// the prefab must contain all four.
		_PlayerName = mind.playerNumber;
		script = (zombie_animations)GetComponentInChildren(typeof(zombie_animations));
		script2 = (M_Turnindicator_script)GetComponentInChildren(typeof(M_Turnindicator_script));
		script3 = (monster_healthbar)GetComponentInChildren(typeof(monster_healthbar));
		script4 = (Material_changer)GetComponentInChildren(typeof(Material_changer));
		startIdle = true;
		
			// Boss loot is announced by message name, so a value of 2 sends "SpecialType2" to the
			// specialLoader object.
			if (mind.bossMonsterLoot > 0) {
			monsterlootloader = GameObject.Find("specialLoader");
			monsterlootloader.SendMessage("SpecialType" + mind.bossMonsterLoot);
		}

		if (!mind.combatMode) mind.monsteranimationEnd = false;
		soundVolume = mind.sfx_volume;
		// Idle targets are found by tag "IdleWay"+number, only as many as idlewaypoints, so with 2
		// waypoints TheIdleTarget3 and TheIdleTarget4 stay null.
		if (idlewaypoints > 0) TheIdleTarget1 = GameObject.FindWithTag("IdleWay"+idleway1);		
		if (idlewaypoints > 1) TheIdleTarget2 = GameObject.FindWithTag("IdleWay"+idleway2);		
		if (idlewaypoints > 2) TheIdleTarget3 = GameObject.FindWithTag("IdleWay"+idleway3);		
		if (idlewaypoints > 3) TheIdleTarget4 = GameObject.FindWithTag("IdleWay"+idleway4);		
	} 

	public virtual void Update ()
	{
		if (mind.change_audio) soundVolume = mind.sfx_volume;
		// Zombiesheet laden
		if (!sheetLoaded && !mind.monsterIsLoading) {
			// mind.monsterIsLoading works as a one-at-a-time lock; SendMessage runs the loader
			// synchronously, so the shared monster_ fields are copied below before the lock is
			// released, and other zombies wait for a later frame.
			mind.monsterIsLoading = true;
			// If zombieType is outside 1 to 5, no sheet message is sent, and the copy below takes
			// whatever monster_ values mind already holds.
			loader = GameObject.Find("monsterLoader");
			
			//Zombiesheets laden und Einzel-Monster Werte zuweisen
			if (zombieType == 1)
			{loader.SendMessage("Normalzombie");
				script4.UseMat1();}

			if (zombieType == 2)
			{loader.SendMessage("Dustyzombie");
				script4.UseMat3();}
			
			if (zombieType == 3)
			{iSpeak = true;
				loader.SendMessage("Zombieking");
				transform.localScale = new Vector3(1.1f,1.1f,1.1f);
				script4.UseMat1();}

			if (zombieType == 4)
			{loader.SendMessage("Zombiezombie");
				script4.UseMat2();}
			
			if (zombieType == 5)
			{loader.SendMessage("Evilzombie");
				script4.UseMat3();}
			
			Description = mind.monster_Description;
			STR = mind.monster_STR;
			DEX = mind.monster_DEX;
			CON = mind.monster_CON;
			INT = mind.monster_INT;
			AGI = mind.monster_AGI;
			LUC = mind.monster_LUC;
			UNITS = mind.monster_UNITS;
			BLOCK = mind.monster_BLOCK;
			// Integer scaling example: monster_HP 20 and playerLevel 7 give 20*7/5 = 28, so HP is
			// 48, and AP gains 7-1 = 6.
			dynamicHP = mind.monster_HP*mind.playerLevel/5;
			HP = mind.monster_HP + dynamicHP;				// dynamisch entwickelndes Monster
			dynamicAP = mind.playerLevel-1;
			AP = mind.monster_AP+dynamicAP;						// dynamisch entwickelndes Monster
			WeaponBonus = mind.monster_WeaponBonus;
			EXPVAL = mind.monster_EXPVAL;
			MINDAMAGE = mind.monster_MINDAMAGE;
			MAXDAMAGE = mind.monster_MAXDAMAGE;
			AggroRange = mind.monster_AggroRange;
			MeleeRange = mind.monster_MeleeRange;
			MagicRange = mind.monster_MagicRange;
			ProjectileRange = mind.monster_ProjectileRange;
			Gold = mind.monster_Gold;
			Silver = mind.monster_Silver;
			Copper = mind.monster_Copper;
			
			// If no object is named warrior_prefab, aggroTarget stays null and aggro, attacking,
			// walking and WayFinder all do nothing.
			aggroTarget = GameObject.Find("warrior_prefab");
			sheetLoaded = true;
			mind.monsterIsLoading = false;
			// The health bar gets both current and maximum HP, so it starts full.
			script3.SetHP (HP);
			script3.SetMAX (HP);
			maxValue = HP;
		}
		
		// assign monster number
		if (mind.setting_new_monsternumber && monsterNumber > 0) {
			// Takes the next slot: with monstercount 2 the zombie becomes number 3 and the count
			// becomes 3, then it registers its aggro flag and agility under that number.
			monsterNumber = mind.monstercount+1;
			mind.monstercount ++;
			mind.InAggro[monsterNumber] = true;
			mind.Agilities[monsterNumber] = AGI;
			script.SetNumber(monsterNumber);
			script2.SetNumber(monsterNumber);
		}
		
		//enter combat mode with zombie in aggro area
		if (mind.combatMode && !iAmAtCombatMode && !iDie && iSeeYou) {
			// Runs once per combat entry; any waypoint this zombie owned is released by number,
			// and the idle flags are cleared so the idle walk stops.
			script.CombatIdle();
			iAmAtCombatMode = true;
			if (atWaypoint){atWaypoint=false;mind.destroy_waypoint=true;mind.waypointnumber=objectNumber;}
			if (startIdle || nextIdle || atIdleWaypoint)
			{atIdleWaypoint = false;startIdle=false;nextIdle=false;}
		}
		
		// destroy "zombieslive" if playerIsDead
		if (mind.playerIsDead) Destroy(gameObject);

		// Speak throttles itself, so calling it every frame is expected.
		if (iSpeak && iAmAtCombatMode) Speak();
		
		// get values from monster controller script
		if (meIsLocked && !mind.aMonsterAttacks) {
			// The position is raised 0.01 so the combat marker sits just above the ground; tooFar
			// is set only in combat mode, when the target circle is beyond the player's melee
			// range.
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01f;
			if (iSeeYou)mind.enemyNumber = monsterNumber;
			distAttack = Vector3.Distance(mind.targetcircle, transform.position);
			if (distAttack < mind.playerMeleeRange) {mind.tooFar=false;}
			else if (mind.combatMode) {mind.tooFar=true;}
		}
		// Target handoff: if another monster was already targeted, OnMouseDown sets
		// mind.newMonsterIsLocked, which unlocks the current zombie and clears the flag, and the
		// newly clicked zombie then locks on a later frame.
		if (imTheNewMonster && !mind.newMonsterIsLocked) {meIsLocked= true;imTheNewMonster=false;}
		if (meIsLocked && mind.newMonsterIsLocked)
		{meIsLocked = false;
			mind.newMonsterIsLocked = false;}
		
		// zombie wurde vom Helden verletzt
		if (mind.monster_was_hit && mind.warriorToMonster && meIsLocked) {
			// A hit only applies to the locked zombie, and only while mind.warriorToMonster is
			// set; combat mode starts unless magic or a distance click is in progress.
			if (!mind.magic_now && !mind.combatClickDistance) mind.combatMode = true;
			if (!iSeeYou) {	//nicht im Combatmode
				// A zombie hit before it noticed the player gets a number and aggroes immediately,
				// following the same steps as the AggroRange trigger.
				if (monsterNumber==0) {
					monsterNumber = mind.monstercount+1;
					mind.monstercount ++;
					mind.InAggro[monsterNumber] = true;
					mind.Agilities[monsterNumber] = AGI;
					script.SetNumber(monsterNumber);
					script2.SetNumber(monsterNumber);
					mind.enemyNumber = monsterNumber;
				}
				script.CombatIdle();
				startIdle = false;
				nextIdle = false;
				atIdleWaypoint = false;
				iSeeYou = true;
				StartCoroutine(Aggro());
			}
			mind.monster_was_hit_sound = true;
			mind.hitTextposition = transform.position;
			mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
			mind.hitTextshow = true;

			// The hit effect is spawned 0.3 above the zombie's pivot.
			Vector3 ZombieEffectposition = transform.position;
			ZombieEffectposition.y = ZombieEffectposition.y + 0.3f;
			Instantiate(ZombieEffect, ZombieEffectposition, Quaternion.identity);

			// HP may go negative; only the other stats are clamped at 0, and HP <= 0 is handled by
			// the death check further down.
			HP =	HP-mind.monster_damage;
			AP = 	AP-mind.monster_AP_damage;
			STR = 	STR-mind.monster_STR_damage;
			DEX = 	DEX-mind.monster_DEX_damage;
			AGI = 	AGI-mind.monster_AGI_damage;
			if (AP < 0) AP = 0;
			if (AGI < 0) AGI = 0;
			if (STR < 0) STR = 0;
			if (DEX < 0) DEX = 0;
			print("zombie has still a HP of "+HP);
			// Zeroing the shared damage fields makes each hit apply once, even though the flags
			// are read every frame.
			mind.monster_damage = 0;
			mind.monster_AP_damage = 0;
			mind.monster_STR_damage = 0;
			mind.monster_DEX_damage = 0;
			mind.monster_AGI_damage = 0;
			script3.SetHP (HP);
			mind.warriorToMonster = false;
			mind.monster_was_hit = false;
			
			// update data monster controller
			mind.monster_BLOCK = BLOCK;
			// Writes the reduced stats back to mind so the target display matches this zombie.
			mind.monster_HP = HP;
			mind.monster_AP = AP;
			mind.monster_DEX = DEX;
			mind.monster_AGI = AGI;
			mind.monster_STR = STR;
			mind.monster_MINDAMAGE = MINDAMAGE;
			mind.monster_MAXDAMAGE = MAXDAMAGE;
			mind.monster_MAXHP= maxValue;
		}
		
		//Zombie hat geblockt
		if (mind.monster_has_blocked && mind.warriorToMonster && meIsLocked){
			// A block follows the same aggro steps as a hit, but applies no damage, spawns no
			// effect and sets no hit sound; it only shows the hit text.
			if (!mind.magic_now && !mind.combatClickDistance) mind.combatMode = true;
			if (!iSeeYou) {	//nicht im Combatmode
				if (monsterNumber==0) {
					monsterNumber = mind.monstercount+1;
					mind.monstercount ++;
					mind.InAggro[monsterNumber] = true;
					mind.Agilities[monsterNumber] = AGI;
					script.SetNumber(monsterNumber);
					script2.SetNumber(monsterNumber);
					mind.enemyNumber = monsterNumber;
				}
				
				script.CombatIdle();
				startIdle = false;
				nextIdle = false;
				atIdleWaypoint = false;
				iSeeYou = true;
				StartCoroutine(Aggro());
			}
			
			mind.hitTextposition = transform.position;
			mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
			mind.hitTextshow = true;
			mind.warriorToMonster = false;
			mind.monster_has_blocked = false;
		}
		
		// Shows the turn-order icon above the zombie whose number matches, once per request: types
		// 1 and 3 use icon1, types 2 and 5 use icon2, and type 4 uses icon3.
		if (mind.showmonsterOrder && mind.monsterOrderNumber == monsterNumber) {
			mind.hitTextposition = transform.position;
			mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
			if (zombieType == 1 || zombieType == 3) Instantiate(icon1, mind.hitTextposition, Quaternion.identity);
			if (zombieType == 2 || zombieType == 5) Instantiate(icon2, mind.hitTextposition, Quaternion.identity);
			if (zombieType == 4) Instantiate(icon3, mind.hitTextposition, Quaternion.identity);
			mind.showmonsterOrder = false;
		}
		
		// CombatDie runs every frame from here on until it destroys the object.
		if (HP <= 0) iDie = true;
		if (iDie) CombatDie();
		
		// keep the target position while locked during magic
		if (meIsLocked && mind.magic_now && !mind.elemental_attacking)
		{mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01f;}
		
		// walk between idle waypoints
		if (!iSeeYou && idlewaypoints > 1) {
				// Idle wandering needs at least two waypoints; the first leg heads to idleway1,
				// whose object is looked up by tag again on every frame of that leg.
				if (!atIdleWaypoint && startIdle) {
					IdleWaypointnumber = idleway1;
					TheIdleTarget = GameObject.FindWithTag("IdleWay"+idleway1);
					idle_target = TheIdleTarget.transform.position;
					idle_target.y = transform.position.y;
					dist = Vector3.Distance(idle_target, transform.position);
					Quaternion rotate = Quaternion.LookRotation(idle_target - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
					script.Walk();
				}
				// On arrival the zombie idles for a whole number of seconds from 1 to 4, since the
				// integer Random.Range excludes its maximum.
				if (dist < 0.1f+monstersizeadditioner)
				{if (startIdle || nextIdle) {atIdleWaypoint = true;startIdle=false;nextIdle=false;script.Idle();idleTimer=Time.time;idleWaittime = UnityEngine.Random.Range(1, 5);}}
				// Forward steps continue while dist is above monstersizeadditioner, so between 0.6
				// and 0.7 the zombie both arrives and takes a last step.
				if (dist > monstersizeadditioner){if (startIdle || nextIdle) transform.Translate(Vector3.forward*speed*Time.deltaTime);}
				// After the wait, a waypoint index from 1 to idlewaypoints is rolled.
				if (atIdleWaypoint && idleTimer+idleWaittime < Time.time) {
					atIdleWaypoint = false;idleRandom = UnityEngine.Random.Range(1, idlewaypoints+1);
					nextIdle = true;					
				}
				// The rolled index is used unless it names the current waypoint, in which case a
				// neighbour is chosen: with 3 waypoints, rolling 2 while at idleway2 goes to
				// idleway3, and with 2 waypoints it goes to idleway1; turning here uses half the
				// damping.
				if (!atIdleWaypoint && nextIdle) {
					if (idleRandom == 1) {idleRandom=0; if (IdleWaypointnumber != idleway1){IdleWaypointnumber = idleway1;idle_target = TheIdleTarget1.transform.position;}else{IdleWaypointnumber = idleway2;idle_target = TheIdleTarget2.transform.position;}}
					if (idleRandom == 2) {idleRandom=0; if (IdleWaypointnumber != idleway2){IdleWaypointnumber = idleway2;idle_target = TheIdleTarget2.transform.position;}else if(idlewaypoints>2){IdleWaypointnumber = idleway3;idle_target = TheIdleTarget3.transform.position;}else{IdleWaypointnumber = idleway1;idle_target = TheIdleTarget1.transform.position;}}
					if (idleRandom == 3) {idleRandom=0; if (IdleWaypointnumber != idleway3){IdleWaypointnumber = idleway3;idle_target = TheIdleTarget3.transform.position;}else if(idlewaypoints>3){IdleWaypointnumber = idleway4;idle_target = TheIdleTarget4.transform.position;}else{IdleWaypointnumber = idleway2;idle_target = TheIdleTarget2.transform.position;}}
					if (idleRandom == 4) {idleRandom=0; if (IdleWaypointnumber != idleway4){IdleWaypointnumber = idleway4;idle_target = TheIdleTarget4.transform.position;}else{IdleWaypointnumber = idleway1;idle_target = TheIdleTarget1.transform.position;}}
					idle_target.y = transform.position.y;
					dist = Vector3.Distance(idle_target, transform.position);
					Quaternion rotate = Quaternion.LookRotation(idle_target - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp/2);
					script.Walk();
				}
		}
		
		// Aggro runs one step per start and only yields in its melee branch, so restarting it each
		// frame is what keeps the zombie chasing.
		if (iSeeYou && !iDie && !walking && !attacking) StartCoroutine(Aggro());

		// Turn-based combat for aggroed zombies: the turn order comes from mind.monsterNow and
		// mind.monsterturncount, and each action ends by decrementing the count.
		if (mind.combatMode && iSeeYou)
			{
			// nur wenn mind.turnInProgress nicht begonnen hat
			if (!mind.turnInProgress)
			{
				// Measured only between turns, so dist and real_dist keep the distance from the
				// start of the turn while the action runs.
				dist_target = mind.targetcircle;
				dist_target.y = transform.position.y;
				dist = Vector3.Distance(dist_target, transform.position);
				real_dist = dist;
			}
			
			// Only the zombie whose number equals mind.monsterNow acts, and only if neither it nor
			// another monster is dying.
			if (mind.monsterturn && !iDie && !mind.monster_dies && monsterNumber==mind.monsterNow)
			{
				// wird ausgefÃ¼hrt solange mind.monsterturncount im elemental_analyzer_script nicht heruntergezÃ¤hlt wird
				if (mind.monsterturncount != 0 && !mind.turnInProgress)
				{
					print ("mind.monsterturncount "+mind.monsterturncount);
					// jeder aufgerufene Zombie setzt "imTurn" auf false, die animationIdle Abfrage sorgt dafÃ¼r
					// dass die Animationszyklen nicht unterbrochen werden
					if (mind.animationIdle && !attacking && !mind.monsterToWarrior && !waiting && !mind.showturncount)
					{
						// A new action starts only when the player is idle and no attack, wait or
						// turn-count display is pending.
						message = true;
						// walks to mind.targetcircle MeleeRange/2
						if (dist > MeleeRange/2 + monstersizeadditioner)
						{
							// Walks when farther than MeleeRange/2 plus body size; with MeleeRange
							// 1 and monstersizeadditioner 0.6, that means beyond 1.1, otherwise it
							// attacks.
							real_dist = dist;
							counter = false;
							mind.combatTargetNow = true;
							attacktimer = Time.time;
							// monsterstandshere records the start point that CombatWalk measures
							// the walked distance from.
							mind.turnInProgress = true;
							mind.monsterstandshere = transform.position;
							walking = true;
							waiting = true;
							script.Walk();						
							CombatWalk();	// could be called from animations
						}
						else // attacks if target is below MeleeRange/2
						{
							mind.turnInProgress = true;
							attacking = true;
							attacktimer = Time.time;
							CombatAttack();		// starts attack animation
							script.Attack();
						}
					}
				}
				// When the count reaches 0, the turn flag is released so the next round can begin.
				if (mind.monsterturncount == 0) mind.turnInProgress = false;
			}
			
			// ends attack animation and mind.turnInProgress=false after "CombatAttack()"
			if (mind.turnInProgress && walking) CombatWalk();
			// Keeps the current action running every frame until it clears walking or attacking.
			if (mind.turnInProgress && attacking) CombatAttack();

		}
		
		//aggroTarget is the object, the zombie runs to
		if (aggroTarget != null) {
			// Example: with AggroRange 8, the zombie aggroes once the target is within 4 units.
			Vector3 target = aggroTarget.transform.position;
			float aggroRangeCheck = Vector3.Distance(target, transform.position);
			
			// if aggroTarget near in AggroRange start Aggro method
			if (aggroRangeCheck <= AggroRange/2 && !iSeeYou)
			{
				// assign monster number
				if (monsterNumber == 0) {
					monsterNumber = mind.monstercount+1;
					mind.monstercount ++;
					mind.InAggro[monsterNumber] = true;
					mind.Agilities[monsterNumber] = AGI;
					script.SetNumber(monsterNumber);
					script2.SetNumber(monsterNumber);
				}
				script.CombatIdle();
				startIdle = false;
				nextIdle = false;
				atIdleWaypoint = false;
				StartCoroutine(Aggro());
				iSeeYou = true;
			}
		}
	}	// end Update-method here
	
	//Method to combat hero, starts forward-movement and attacks when near
	public virtual IEnumerator Aggro () {
		// target stays the zero vector when walking or attacking, because only the branch below
		// assigns it.
		Vector3 target= new Vector3();
		if (aggroTarget != null) {
			// targeting for locomotion animation
			if (!walking && !attacking) {
				//WayFinder to make zombie run around obstacles
				if (!atWaypoint && (mind.monsterturn && monsterNumber==mind.monsterNow || !mind.combatMode && !atWaypoint)) {WayFinder();}
				target = aggroTarget.transform.position;
				verify = Quaternion.LookRotation(target - transform.position);
				// While a waypoint is active and mind.waypointset is false, the zombie steers to
				// its own waypoint, found by tag, instead of the player.
				if (atWaypoint && !mind.waypointset) {
					GameObject waytarget = GameObject.FindGameObjectWithTag("way"+objectNumber);
					target = waytarget.transform.position;
				}
				target.y = transform.position.y;
				Quaternion rotate = Quaternion.LookRotation(target - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
			}
			
			// can't Aggro if mind is in mind.combatMode or elemental_analyzer_script is attacking
			if (!mind.combatMode) if (!mind.elemental_attacking || !meIsLocked) {
				script.Walk();
				dist = Vector3.Distance(target, transform.position);
				// Attack
				if (dist < MeleeRange/2 + monstersizeadditioner)
				{
					// Reaching melee range starts combat mode unless the player is attacking,
					// healing, casting or distance-clicking, and it clears the player's pending
					// click flags when the player is idle.
					if (!atWaypoint)
					{
						if (!mind.animationAttack && !mind.healing_now && !mind.magic_now &&!mind.combatClickDistance)mind.combatMode = true;
						if (mind.animationIdle) {
							mind.combatClickAttack = false;
							mind.combatClickDistance = false;
							mind.combatClickWalk = false;
							mind.combatClickMagic = false;
						}
						script.CombatIdle();
						yield return new WaitForSeconds(0.3f);
					}
					// Reaching melee range while on a waypoint releases that waypoint.
					if (atWaypoint && !mind.waypointset){atWaypoint=false;mind.waypointset=false;mind.destroy_waypoint=true;mind.waypointnumber=objectNumber;}
				}
				// Walk
				else transform.Translate(Vector3.forward*speed*Time.deltaTime);
				
				// Stuck window: dist is snapshotted and the window restarts only if dist grows by
				// 0.25 or more; otherwise, after stuckTime seconds, the zombie idles, drops any
				// waypoint and sets waypointBlock.
				if (!counter) {waitingTime = Time.time + stuckTime;counter = true;dist_by_time = dist;}
				if (dist >= dist_by_time + 0.25f) counter = false;
				if (waitingTime < Time.time && dist < dist_by_time + 0.25f)
				{
					counter = false;
					script.CombatIdle();
					if (atWaypoint) {atWaypoint = false;mind.destroy_waypoint=true;mind.waypointnumber=objectNumber;waypointBlock=true;}
				}
			}
			
			// While locked under an elemental attack outside combat, the zombie just stands in
			// combat idle.
			if (!mind.combatMode && mind.elemental_attacking && meIsLocked) script.CombatIdle();
		}
	}	//end Aggro-method
	
	public virtual void CombatAttack()
	{
		// Called every frame while attacking; the stats are published so the warrior side can
		// resolve the attack.
		if (aggroTarget != null) {
			if (message) {print("monster nr. " + monsterNumber + " attacks");message=false;}
			//transform signal to zombie with values to warrior
			
			mind.monster_LUC = LUC;
			mind.monster_STR = STR;
			mind.monster_DEX = DEX;
			mind.monster_AGI = AGI;
			mind.monster_AP = AP;
			mind.monster_WeaponBonus = WeaponBonus;
			mind.monster_BLOCK = BLOCK;

			// While aMonsterAttacks is set, Update stops publishing the locked target's position.
			mind.aMonsterAttacks = true;
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01f;
			// destroy waypoint if coming from one
			if (atWaypoint) {atWaypoint= false;mind.destroy_waypoint=true;mind.waypointnumber=objectNumber;}
			// The EnemyAttack message goes to the aggro target once, when mind.monsterToWarrior is
			// set, and consumes that flag.
			if (mind.monsterToWarrior && attacking && !attackSend) {
				aggroTarget.SendMessage ("EnemyAttack");
				attackSend = true;
				mind.monsterToWarrior = false;
			}
			
			// mind.monsteranimationEnd is false when animation begins, true after animation(aniclipnumber)
			if (mind.monsteranimationEnd && mind.animationIdle)
			{
				// mind.turnInProgress now false for the next calling of elemental_analyzer_script
				mind.turnInProgress = false;
				// The attack ends only when the animation has finished and the player is idle; the
				// turn count is then decremented so the next monster can act.
				attacking = false;
				mind.monsterturncount--;
				mind.aMonsterAttacks = false;
				attackSend = false;
				//ends the animation
				mind.monsteranimationEnd = false;
				// zombie has finished attacking, so no need to wait
				waiting = false;
			}
		}
	}	//end CombatAttack-method

	// decides, if zombie walks to MeleeRange/2 or WalkRange or UNITS 
	public virtual void CombatWalk()
	{
		if (aggroTarget != null)
		{
			//WayFinder to make zombie run around obstacles
			if (!atWaypoint) {WayFinder();}
			if (message) {
				print("monster nr. " + monsterNumber + " walks");
				message=false;}
			
			// Stuck check. It snapshots the distance walked, and the window restarts only when dist has grown by
			// 0.25 or more. If 2 seconds (stuckTime) pass without that, the turn ends. The check
			// reads dist from the previous frame, before it is recomputed below.
			if (!counter) {waitingTime = Time.time + stuckTime;counter = true;dist_by_time = atWaypoint ? dist : Vector3.Distance(mind.monsterstandshere, transform.position);}
			// Resetting the window here needs dist to have grown by more than 0.25 since the
			// snapshot.
			if (dist > dist_by_time + 0.25f) counter = false;
			if (waitingTime < Time.time && dist < dist_by_time + 0.25f)
			{
				// A stuck walk still uses up this zombie's action, by decrementing the turn count.
				mind.turnInProgress = false;
				walking = false;
				mind.monsterturncount--;
				script.Idle();
				if (atWaypoint) {atWaypoint = false;mind.destroy_waypoint=true;mind.waypointnumber=objectNumber;}
			}
			
			if (mind.turnInProgress)
			{
				if (!atWaypoint)
				{
					// From here on, dist means the distance walked from the turn's start point
					// rather than the distance to the target.
					dist = Vector3.Distance (mind.monsterstandshere, transform.position);

					Vector3 target = aggroTarget.transform.position;
					target.y = transform.position.y;					
					Quaternion rotate = Quaternion.LookRotation(target - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
					transform.Translate(Vector3.forward*speed*Time.deltaTime);
					
					// far
					if (real_dist > UNITS/2 + MeleeRange/2 + monstersizeadditioner && dist > UNITS/2)
					{
						// Far case example: with UNITS 4, MeleeRange 1 and monstersizeadditioner
						// 0.6, a target beyond 3.1 makes the zombie stop after walking more than
						// 2.
						print ("far");
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						// Combat idle starts here only for the last action of the round.
						if (mind.monsterturncount == 0) script.CombatIdle();
					}
					// middle
					if (real_dist <= UNITS/2 + MeleeRange/2 + monstersizeadditioner
						&& real_dist > monstersizeadditioner + MeleeRange/2 &&
						dist >= real_dist - MeleeRange/2 - monstersizeadditioner)
					{
						// Middle case: the zombie stops after walking real_dist minus 1.1 with the
						// example values, so a target at 2.5 stops it after 1.4.
						print ("middle");
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						if (mind.monsterturncount == 0) script.CombatIdle();
					}
					// near
					if (real_dist <= monstersizeadditioner + MeleeRange/2 &&
						dist >= real_dist - MeleeRange/2 - monstersizeadditioner)
					{
						// Near case: the zombie goes straight to combat idle, because it is
						// already inside melee reach.
						print ("near");
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						script.CombatIdle();
					} 
				}
				else{	// walk to waypoint
					// Waypoint leg: the zombie walks to its own waypoint, and arriving within 0.5
					// ends the turn and releases the waypoint.
					GameObject waypointtarget = null;
					if (!mind.waypointset){
						waypointtarget = GameObject.FindGameObjectWithTag("way"+objectNumber);
						print ("finde");
					}
					dist = Vector3.Distance(waypointtarget.transform.position, transform.position);
					Quaternion rotate = Quaternion.LookRotation(waypointtarget.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
					transform.Translate(Vector3.forward*speed*Time.deltaTime);
					if (dist < 0.5f)
					{
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						script.CombatIdle();
						atWaypoint = false;
						mind.destroy_waypoint=true;
						mind.waypointnumber=objectNumber;
					}
				}
			}
						
		// Cleared on every call, so a waiting flag set when a walk starts lasts only until the
		// first CombatWalk.
		waiting = false;
		}	// end if aggroTarget is not null
	} 	// end CombatWalk-method

// executed when monster is dying
public virtual void CombatDie()
	{
		// First call only: it records the death, credits the kill counters and rewards, and starts
		// the death animation.
		if (!diing) {
			print ("you killed a zombie");
			mind.monsterNumber_dies = monsterNumber;
			print ("monster number "+mind.monsterNumber_dies+" is dead");
			// A missing PlayerPrefs key reads as 0, so each counter starts from 1 the first time;
			// magic kills are credited by element, other kills by the weapon flags.
			if (mind.elemental_attacking) {
				print ("mit magie");
				if (mind.pMagicType == "Fire") 
				{ int _firekills = UnityEngine.PlayerPrefs.GetInt(_PlayerName+" firekills");
					_firekills ++;
					UnityEngine.PlayerPrefs.SetInt(_PlayerName+" firekills", _firekills);  // Anzahl Kills Typ Feuer Spieler 1 erhöhen
					achievements.fireIs++;
					print ("firekill dazu");
				}
				if (mind.pMagicType == "Water") 
				{ int _waterkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName+" waterkills");
					_waterkills ++;
					UnityEngine.PlayerPrefs.SetInt(_PlayerName+" waterkills", _waterkills);  // Anzahl Kills Typ Wasser Spieler 1 erhöhen
					achievements.waterIs++;
				}
				if (mind.pMagicType == "Wind") 
				{ int _windkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName+" windkills");
					_windkills ++;
					UnityEngine.PlayerPrefs.SetInt(_PlayerName+" windkills", _windkills);  // Anzahl Kills Typ Wind Spieler 1 erhöhen
					achievements.airIs++;}
				if (mind.pMagicType == "Earth") 
				{ int _earthkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName+" earthkills");
					_earthkills ++;
					UnityEngine.PlayerPrefs.SetInt(_PlayerName+" earthkills", _earthkills);  // Anzahl Kills Typ Erde Spieler 1 erhöhen
					achievements.earthIs++;	}
			}
			else {
				if (mind.playerAtSword) {
					if (mind.pWeaponType == "Sword") 
					{ int _swordkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName+" swordkills");
						_swordkills ++;
						UnityEngine.PlayerPrefs.SetInt(_PlayerName+" swordkills", _swordkills);  // Anzahl Kills Typ Schwertspezi Spieler 1 erhöhen
						achievements.swordIs++;}
					if (mind.pWeaponType == "Axe") 
					{ int _axekills = UnityEngine.PlayerPrefs.GetInt(_PlayerName+" axekills");
						_axekills ++;
						UnityEngine.PlayerPrefs.SetInt(_PlayerName+" axekills", _axekills);  // Anzahl Kills Typ Axtspezi Spieler 1 erhöhen
						achievements.axeIs++;}
					if (mind.pWeaponType == "Blunt") 
					{ int _bluntkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName+" bluntkills");
						_bluntkills ++;
						UnityEngine.PlayerPrefs.SetInt(_PlayerName+" bluntkills", _bluntkills);  // Anzahl Kills Typ Hammerspezi Spieler 1 erhöhen
						achievements.bluntIs++;}
				}
				if (mind.playerAtBow) 
				{ int _bowkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName+" bowkills");
					_bowkills ++;
					UnityEngine.PlayerPrefs.SetInt(_PlayerName+" bowkills", _bowkills);  // Anzahl Kills Typ Bogenspezi Spieler 1 erhöhen
					achievements.bowIs++;}
				if (mind.playerAtXBow) 
				{ int _xbowkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName+" xbowkills");
					_xbowkills ++;
					UnityEngine.PlayerPrefs.SetInt(_PlayerName+" xbowkills", _xbowkills);  // Anzahl Kills Typ Bogenspezi Spieler 1 erhöhen
					achievements.xbowIs++;}
			}
			// Any of the four hunting quests counts this kill.
			if (mind.playerActiveQuest == "Hunting1" || mind.playerActiveQuest == "Hunting2" || mind.playerActiveQuest == "Hunting3" || mind.playerActiveQuest == "Hunting4") {
				int huntn = UnityEngine.PlayerPrefs.GetInt (_PlayerName+" huntingmonster");
				huntn +=1;
				UnityEngine.PlayerPrefs.SetInt (_PlayerName+" huntingmonster", huntn);  // Anzahl Kills Typ Zombie Spieler 1 erhöhen
				achievements.huntingIs++;
			}
			// Rewards are added once; setting monsterturncount to 0 ends the current turn
			// sequence.
			mind.monster_dies = true;
			mind.playerExperiencePoints += EXPVAL;
			mind.playerGold += Gold;
			mind.playerSilver += Silver;
			mind.playerCopper += Copper;
			mind.monsterturncount = 0;
			diing = true;
			script.Die();
			dieTimer = Time.time;
			mind.nextCreature = true;
			mind.enemyAtTarget = false;
			mind.enemyLocked = false;
		}

		// Three seconds after death the zombie unregisters, clears the shared combat flags, counts
		// a zombie kill and is destroyed.
		if (dieTimer + 3.0f < Time.time && diing) {
			//Object is destroying
			mind.monstercount --;
			iSeeYou = false;
			mind.monster_dies = false;
			mind.warriorToMonster = false;
			mind.cheatblocker = false;
			mind.monsterToWarrior = false;
			mind.playMoneysound = true;			
			mind.monster_was_hit_sound = false;
			int _zombiekills = UnityEngine.PlayerPrefs.GetInt(_PlayerName+" zombie");
			_zombiekills ++;
			UnityEngine.PlayerPrefs.SetInt(_PlayerName+" zombie", _zombiekills);  // Anzahl Kills Typ Zombie Spieler 1 erhöhen
			achievements.zomIs++;
					iDie = false;
					diing=false;
					mind.monsterNumberIsDead = objectNumber;
					// Destroy takes effect after the current frame, so the boss handling below
					// still runs and can use the transform.
					Destroy(this.gameObject);
					// A type 3 death completes the level, and drops a loot sack with a sound if
					// boss loot is pending.
					if (zombieType == 3) {
						mind.levelDone = true;
						mind.levelDoneText = true;
						mind.masterIsDead = true;
						if (mind.bossMonsterLoot > 0)
						{
						mind.item_number = mind.bossMonsterLoot;
						Instantiate(LootSack, transform.position,Quaternion.identity);
						AudioSource.PlayClipAtPoint(SackSound, transform.position,soundVolume);
						mind.bossMonsterLoot = 0;
						}
					}
		}		
	}	//end CombatDie-method

	public virtual void OnMouseDown()
	{
		// A click outside death and magic marks this zombie for locking; if a target already
		// exists, the current one is asked to unlock first.
		if (!meIsLocked && !mind.monster_dies && !mind.magic_now) {
			if (mind.enemyAtTarget) mind.newMonsterIsLocked = true;
			else mind.enemyAtTarget = true;
		
		imTheNewMonster = true;
		
		}
		// The position is published regardless of the lock test, with y set to 0.01 absolutely
		// rather than relative to the zombie.
		mind.combatEnemyPosition = transform.position;
		mind.combatEnemyPosition.y = 0.01f;
			// Stats are copied to mind so the target display shows this zombie.
			mind.monster_BLOCK = BLOCK;
			mind.monster_HP = HP;
			mind.monster_AP = AP;
			mind.monster_AGI = AGI;
			mind.monster_DEX = DEX;
			mind.monster_STR = STR;
			mind.monster_MINDAMAGE = MINDAMAGE;
			mind.monster_MAXDAMAGE = MAXDAMAGE;
			mind.monster_MAXHP= maxValue;
			mind.monster_Description = Description;
	}	// end OnMouseDown-method
	
	public virtual void OnMouseOver()
	{
	}
	
	public virtual void WayFinder()
	{
		if (aggroTarget != null) {
			float waittimer = 0;
			bool waymessage = false;
			// After idling or being blocked, the zombie first turns toward the target.
			if (waypointBlock || atIdleWaypoint || nextIdle)
			{
				if (!waymessage){waittimer = Time.time; waymessage = true;}
				Vector3 target = aggroTarget.transform.position;
				target.y = transform.position.y;			
				Quaternion rotate = Quaternion.LookRotation(target - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
				if (waittimer+0.5f < Time.time){waymessage = false;waypointBlock = false;atIdleWaypoint = false;nextIdle=false;}			
			}
			// Obstacle probing uses sphere casts of radius 0.13 from 0.15 above the feet, forward
			// and to the local right and left.
			RaycastHit hit = new RaycastHit();
			Vector3 middle = aggroTarget.transform.position;
			middle.y = middle.y + 0.2f;							
			Vector3 fwd = middle - transform.position;
			Vector3 dir = transform.TransformDirection(Vector3.forward);
			Vector3 dir2 = transform.TransformDirection(0.1f, 0, 0);
			Vector3 dir3 = transform.TransformDirection(-0.1f, 0, 0);
			Vector3 dir4 = transform.TransformDirection(0.3f, 0, 0);
			Vector3 dir5 = transform.TransformDirection(-0.3f, 0, 0);
			bool way_to_step_right = true;
			bool way_to_step_left = true;
			Vector3 waypos = transform.position;
			waypos.y = waypos.y + 0.15f;		
			// Exits with no waypoint when a cast toward the target, up to 25 units, first meets a
			// collider tagged Player or TrapTrigger.
			if (Physics.SphereCast(waypos, 0.13f,fwd, out hit, 25f) || mind.turnInProgress && !attacking && !attackSend)if (hit.collider != null && (hit.collider.tag == "Player" || hit.collider.tag == "TrapTrigger")) return;
			// Anything other than the player within 1 unit ahead sets mind.waydouble and switches
			// to the wider side probes.
			if (Physics.SphereCast(waypos, 0.13f,dir, out hit, 1f) && hit.collider.tag != "Player") {
				dir2 = dir4;
				dir3 = dir5;
	
				mind.waydouble = true;
				print ("double");
			}
			
			// Side probes, each 0.8 long, are taken only when something other than the player is
			// within 1.5 units ahead.
			if (Physics.SphereCast(waypos, 0.13f,dir, out hit, 1.5f) && hit.collider.tag != "Player") {
				
				print ("da ist was im Weg + " + hit.collider);
				
				print (verify.y);
				
				if (Physics.SphereCast(waypos, 0.13f,dir2, out hit, 0.8f) && hit.collider.tag != "Player") {
					way_to_step_right = false;
					print ("rechts doof");
				}
				if (Physics.SphereCast(waypos, 0.13f,dir3, out hit, 0.8f) && hit.collider.tag != "Player") {
					way_to_step_left = false;
					print ("links doof");
				}
				// With both sides free, the sign of verify.y picks the side: above 0 places the
				// point with wayleft true, otherwise false; the point is spawned at the zombie's
				// own pose.
				if (way_to_step_left) {
					if (way_to_step_right)
						if (verify.y > 0f) {
						atWaypoint= true;
						ownWaypoint1 = true;
						mind.waypointnumber = objectNumber;
						mind.move_waypoint = true;
						mind.wayleft = true;
						mind.waypointset = true;
						mind.waypoint_dist = 1.2f;
  					Instantiate(ThePoint, transform.position, transform.rotation);
							print ("links");
						} else {
						atWaypoint= true;
						ownWaypoint1 = true;
						mind.waypointnumber = objectNumber;
						mind.move_waypoint = true;
						mind.wayleft = false;
						mind.waypointset = true;
						mind.waypoint_dist = 1.2f;
  					Instantiate(ThePoint, transform.position, transform.rotation);
							print ("rechts");
						}
  				}
  				// Only the left is free, so the waypoint is placed with wayleft true.
  				if (way_to_step_left && !way_to_step_right) {
					print ("links_rum");
					atWaypoint= true;
					ownWaypoint1 = true;
					mind.waypointnumber = objectNumber;
					mind.move_waypoint = true;
					mind.wayleft = true;
					mind.waypointset = true;
					mind.waypoint_dist = 1.2f;
					Instantiate(ThePoint, transform.position, transform.rotation);
						}
					// Only the right is free, so wayleft is false.
					if (way_to_step_right && !way_to_step_left) {
						print ("rechts_rum");
						atWaypoint= true;
						ownWaypoint1 = true;
						mind.waypointnumber = objectNumber;
						mind.move_waypoint = true;
						mind.wayleft = false;
						mind.waypointset = true;
						mind.waypoint_dist = 1.2f;
					Instantiate(ThePoint, transform.position, transform.rotation);
						}
					// Both sides are blocked, so mind.wayback is set, with a longer waypoint_dist
					// of 1.5.
					if (!way_to_step_left && !way_to_step_right) {
						print ("zurÃ¼ck");
						atWaypoint= true;
						ownWaypoint1 = true;
						mind.waypointnumber = objectNumber;
						mind.move_waypoint = true;
						mind.wayleft = false;
						mind.waypointset = true;
						mind.waypoint_dist = 1.5f;
						mind.wayback = true;
	
		Instantiate(ThePoint, transform.position, transform.rotation);
						
						
						}


  			}
		}
	}	// end WayFinder-method
		
	public virtual void Speak()
	{
		// Plays at most one clip every 15 seconds; the integer Random.Range(1, 6) yields 1 to 5,
		// one value per clip.
		if (speaktimer + 15.0f < Time.time){
		speaktimer = Time.time;
		int sound = UnityEngine.Random.Range(1, 6);
		if (sound == 1) AudioSource.PlayClipAtPoint(speak1Sound, transform.position,soundVolume);
		if (sound == 2) AudioSource.PlayClipAtPoint(speak2Sound, transform.position,soundVolume);
		if (sound == 3) AudioSource.PlayClipAtPoint(speak3Sound, transform.position,soundVolume);
		if (sound == 4) AudioSource.PlayClipAtPoint(speak4Sound, transform.position,soundVolume);
		if (sound == 5) AudioSource.PlayClipAtPoint(speak5Sound, transform.position,soundVolume);
		}
	}	// end Speak-method
	
	/// <summary>
	/// Waits 0.1 seconds and then ends, with no other effect.
	/// </summary>
	public virtual IEnumerator Main () {
		yield return new WaitForSeconds(0.1f);	
	}
	
}
