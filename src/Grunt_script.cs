/*
 * Drives one grunt enemy. Awake copies its spawn settings out of the shared static `mind` fields.
 * On the first frame no other monster is loading, it loads its stat sheet through a loader object.
 * After that, each Update handles idle patrol between tagged waypoints, aggro when
 * `warrior_prefab` comes near, turn-based walking and attacking, incoming hits, and death. Nearly
 * all coordination with the player, other monsters and the UI goes through `mind` flags that this
 * script sets and clears, so the order of those writes within a frame matters. CombatDie spans
 * several frames: it scores the kill at once and destroys the object about two seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class Grunt_script : MonoBehaviour
{
	/// <summary>
	/// Copied from `mind` at spawn. It forms the tag "way"+objectNumber of this grunt's detour
	/// waypoint and is published as `mind.waypointnumber` whenever that waypoint must be moved or
	/// destroyed.
	/// </summary>
	public int objectNumber;
	/// <summary>
	/// Stays false until the stat sheet has been copied from `mind.monster_*`, so the load block in
	/// Update runs once per grunt.
	/// </summary>
	private bool sheetLoaded;
	public Transform gruntEffect;
	public Transform HitText;
	public Transform initiativeText;
	public Transform icon1;
	public Transform icon2;
	/// <summary>
	/// Height added to the grunt's position when placing hit text and order icons above it.
	/// </summary>
	public float HitText_above_additioner = 0.5f;
	/// <summary>
	/// Set once the grunt has switched to combat idle after combat starts, so that switch runs only
	/// once.
	/// </summary>
	public bool iAmAtCombatMode;
	/// <summary>
	/// True while this grunt is the player's selected target. It then writes its position into
	/// `mind.combatEnemyPosition` and receives hits.
	/// </summary>
	public bool meIsLocked;
	private grunt_animations script;
	private M_Turnindicator_script script2;
	private monster_healthbar script3;
	private Material_changer script4;
	/// <summary>
	/// Combat turn slot, 0 until the grunt first aggroes. Then it takes `mind.monstercount + 1` and
	/// indexes `mind.InAggro` and `mind.Agilities`, and is compared against `mind.monsterNow` to
	/// decide whose turn it is.
	/// </summary>
	public int monsterNumber;
	/// <summary>
	/// Selects the loader message and material in Update. Value 3 is the talking, larger variant
	/// whose death ends the level; value 4 also counts as a zombie kill.
	/// </summary>
	public int gruntType = 1;
	private GameObject aggroTarget;
	private GameObject loader;
	public float damp = 2f;
	public float speed = 0.5f;
	/// <summary>
	/// Extra reach added to every distance test, so range checks measure roughly from the grunt's
	/// edge rather than its centre.
	/// </summary>
	public float monstersizeadditioner = 0.6f;
	public GameObject monsterlootloader;
	/// <summary>
	/// Shared scratch distance. Idle patrol, Aggro, combat targeting and CombatWalk each overwrite
	/// it with a different measurement.
	/// </summary>
	public float dist;
	/// <summary>
	/// Distance to the target circle frozen at the start of a combat walk. CombatWalk compares the
	/// distance walked against it.
	/// </summary>
	public float real_dist;
	public Vector3 dist_target;
	public float distAttack;
	public float attacktimer;
	/// <summary>
	/// True once the grunt has aggroed. It disables idle patrol and keeps Aggro or combat logic
	/// running.
	/// </summary>
	public bool iSeeYou;
	/// <summary>
	/// Set by OnMouseDown. Update turns it into `meIsLocked` once no lock handoff is pending.
	/// </summary>
	public bool imTheNewMonster;
	public bool atWaypoint;
	public bool ownWaypoint1;
	public bool ownWaypoint2;
	public Vector3 waypointTarget;
	public Transform ThePoint;
	/// <summary>
	/// Look rotation toward the player, stored by Aggro. WayFinder uses the sign of its y component
	/// to choose a left or right detour when both sides are open.
	/// </summary>
	public Quaternion verify;
	/// <summary>
	/// Set after a stuck detour is abandoned. WayFinder tests it together with the idle flags.
	/// </summary>
	public bool waypointBlock;
	public GameObject TheIdleTarget1;
	public GameObject TheIdleTarget2;
	public GameObject TheIdleTarget3;
	public GameObject TheIdleTarget4;
	public float speaktimer;
	public bool attackSend;
	public bool walking;
	public bool attacking;
	public bool iDie;
	public bool diing;
	public float dieTimer;
	public float waittimer;
	public bool waiting;
	/// <summary>
	/// Stuck detection state: while counter is true, waitingTime is the deadline and dist_by_time
	/// the distance recorded when the timer started.
	/// </summary>
	public bool counter;
	public float waitingTime;
	public float dist_by_time;
	public float stuckTime = 2f;
	public bool message;
	public string Description;
	public int STR;
	public int DEX;
	public int CON;
	public int INT;
	public int AGI;
	public int LUC;
	public float UNITS;
	public int BLOCK;
	public int HP;
	/// <summary>
	/// Level scaling added to the sheet values in Update; kept so HP and AP can be derived from it.
	/// </summary>
	public int dynamicHP;
	public int AP;
	public int dynamicAP;
	public int WeaponBonus;
	public int EXPVAL;
	public int MINDAMAGE;
	public int MAXDAMAGE;
	public float AggroRange;
	public float MeleeRange;
	public float MagicRange;
	public float ProjectileRange;
	public int Gold;
	public int Silver;
	public int Copper;
	public int idleway1;
	public int idleway2;
	public int idleway3;
	public int idleway4;
	/// <summary>
	/// Number of idle waypoints, from 0 to 4. Patrol needs at least two; idleway1–4 hold the
	/// numbers appended to the "IdleWay" tag.
	/// </summary>
	public int idlewaypoints;
	public bool atIdleWaypoint;
	public bool startIdle;
	public bool nextIdle;
	public float idleTimer;
	public int IdleWaypointnumber;
	/// <summary>
	/// Random pause, 1 to 4 whole seconds, spent at each idle waypoint before picking the next one.
	/// </summary>
	public int idleWaittime;
	public int idleRandom;
	public GameObject TheIdleTarget;
	public Vector3 idle_target;
	/// <summary>
	/// Full HP after level scaling. It is sent to the health bar as the maximum and published as
	/// `mind.monster_MAXHP`.
	/// </summary>
	public int maxValue;
	/// <summary>
	/// Enabled only for type 3, making Speak run during combat.
	/// </summary>
	private bool iSpeak;
	public Transform LootSack;
	public AudioClip SackSound;
	public AudioClip speak1Sound;
	public AudioClip speak2Sound;
	public AudioClip speak3Sound;
	public float soundVolume = 1f;
	/// <summary>
	/// Player number whose string form prefixes every PlayerPrefs kill-counter key written in
	/// CombatDie.
	/// </summary>
	public int _PlayerName;
	public object test;
	/// <summary>
	/// Copies the per-spawn settings that the spawner left in `mind`, then zeroes them and clears
	/// `mind.instatiating`. Without the reset, the next grunt spawned could inherit this one's
	/// waypoint list.
	/// </summary>
	public virtual void Awake()
	{
		objectNumber = mind.objectNumber;
		gruntType = mind.gruntType;
		idlewaypoints = mind.waypointcount;
		idleway1 = mind.way1;
		idleway2 = mind.way2;
		idleway3 = mind.way3;
		idleway4 = mind.way4;
		mind.way1 = 0;
		mind.way2 = 0;
		mind.way3 = 0;
		mind.way4 = 0;
		mind.waypointcount = 0;
		mind.instatiating = false;
	}

	/// <summary>
	/// Caches the four child components that Update drives, and resolves up to four idle waypoints
	/// by tag. Only as many are looked up as `idlewaypoints` allows, so unused TheIdleTarget slots
	/// stay null.
	/// </summary>
	public virtual void Start()
	{
		_PlayerName = mind.playerNumber;
		script = (grunt_animations)GetComponentInChildren(typeof(grunt_animations));
		script2 = (M_Turnindicator_script)GetComponentInChildren(typeof(M_Turnindicator_script));
		script3 = (monster_healthbar)GetComponentInChildren(typeof(monster_healthbar));
		script4 = (Material_changer)GetComponentInChildren(typeof(Material_changer));
		startIdle = true;
		// A boss loot value asks the object named "specialLoader" to run "SpecialType"+n. The same
		// value is turned into a loot sack when a type 3 grunt dies.
		if (mind.bossMonsterLoot > 0)
		{
			monsterlootloader = GameObject.Find("specialLoader");
			monsterlootloader.SendMessage("SpecialType" + mind.bossMonsterLoot);
		}
		if (!mind.combatMode)
		{
			mind.monsteranimationEnd = false;
		}
		soundVolume = mind.sfx_volume;
		if (idlewaypoints > 0)
		{
			TheIdleTarget1 = GameObject.FindWithTag("IdleWay" + idleway1);
		}
		if (idlewaypoints > 1)
		{
			TheIdleTarget2 = GameObject.FindWithTag("IdleWay" + idleway2);
		}
		if (idlewaypoints > 2)
		{
			TheIdleTarget3 = GameObject.FindWithTag("IdleWay" + idleway3);
		}
		if (idlewaypoints > 3)
		{
			TheIdleTarget4 = GameObject.FindWithTag("IdleWay" + idleway4);
		}
	}

	public virtual void Update()
	{
		// Follows volume changes made elsewhere; the value is applied on the next played clip.
		if (mind.change_audio)
		{
			soundVolume = mind.sfx_volume;
		}
		// `mind.monsterIsLoading` is a lock. The loader writes this grunt's sheet into the shared
		// `mind.monster_*` fields, which are copied right below in the same frame. While another
		// grunt holds the lock, this one retries on later frames.
		if (!sheetLoaded && !mind.monsterIsLoading)
		{
			mind.monsterIsLoading = true;
			loader = GameObject.Find("monsterLoader");
			if (gruntType == 1)
			{
				loader.SendMessage("Normalgrunt");
				script4.UseMat1();
			}
			else if (gruntType == 2)
			{
				loader.SendMessage("Angrygrunt");
				script4.UseMat1();
			}
			else if (gruntType == 3)
			{
				iSpeak = true;
				loader.SendMessage("Gruntking");
				base.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
				script4.UseMat1();
			}
			else if (gruntType == 4)
			{
				loader.SendMessage("Zombiegrunt");
				script4.UseMat4();
			}
			else if (gruntType == 5)
			{
				loader.SendMessage("Insanegrunt");
				script4.UseMat1();
			}
			Description = mind.monster_Description;
			STR = mind.monster_STR;
			DEX = mind.monster_DEX;
			CON = mind.monster_CON;
			INT = mind.monster_INT;
			AGI = mind.monster_AGI;
			LUC = mind.monster_LUC;
			UNITS = mind.monster_UNITS;
			BLOCK = mind.monster_BLOCK;
			// Integer level scaling. With monster_HP 20 and playerLevel 3, dynamicHP = 60/5 = 12
			// and HP = 32, while AP gains 3-1 = 2. At small values the division truncates:
			// monster_HP 4 at level 1 adds 4/5 = 0.
			dynamicHP = mind.monster_HP * mind.playerLevel / 5;
			HP = mind.monster_HP + dynamicHP;
			dynamicAP = mind.playerLevel - 1;
			AP = mind.monster_AP + dynamicAP;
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
			// If no object has this name, aggroTarget stays null. Update then stops before the
			// aggro-range check, and Aggro, CombatAttack, CombatWalk and WayFinder do nothing.
			aggroTarget = GameObject.Find("warrior_prefab");
			sheetLoaded = true;
			mind.monsterIsLoading = false;
			script3.SetHP(HP);
			script3.SetMAX(HP);
			maxValue = HP;
		}
		// While `mind.setting_new_monsternumber` is set, each already-numbered grunt takes the
		// next number from `mind.monstercount` and re-registers its aggro and agility slots and
		// child scripts. This code does not clear the flag.
		if (mind.setting_new_monsternumber && monsterNumber > 0)
		{
			monsterNumber = mind.monstercount + 1;
			mind.monstercount++;
			mind.InAggro[monsterNumber] = true;
			mind.Agilities[monsterNumber] = AGI;
			script.SetNumber(monsterNumber);
			script2.SetNumber(monsterNumber);
		}
		// First frame of combat for an aggroed grunt: switch to combat idle and drop any detour
		// waypoint and idle patrol.
		if (mind.combatMode && !iAmAtCombatMode && !iDie && iSeeYou)
		{
			script.CombatIdle();
			iAmAtCombatMode = true;
			if (atWaypoint)
			{
				atWaypoint = false;
				mind.destroy_waypoint = true;
				mind.waypointnumber = objectNumber;
			}
			if (startIdle || nextIdle || atIdleWaypoint)
			{
				atIdleWaypoint = false;
				startIdle = false;
				nextIdle = false;
			}
		}
		if (mind.playerIsDead)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		if (iSpeak && iAmAtCombatMode)
		{
			Speak();
		}
		// The locked target reports its position, flattened to y 0.01, for the combat target
		// marker. tooFar compares the distance from `mind.targetcircle` to the player's melee
		// range; it is raised only in combat but cleared in any mode.
		if (meIsLocked && !mind.aMonsterAttacks)
		{
			mind.combatEnemyPosition = base.transform.position;
			mind.combatEnemyPosition.y = 0.01f;
			if (iSeeYou)
			{
				mind.enemyNumber = monsterNumber;
			}
			distAttack = Vector3.Distance(mind.targetcircle, base.transform.position);
			if (distAttack >= mind.playerMeleeRange)
			{
				if (mind.combatMode)
				{
					mind.tooFar = true;
				}
			}
			else
			{
				mind.tooFar = false;
			}
		}
		// Target-lock handoff. A click on a second grunt sets `mind.newMonsterIsLocked`; the old
		// target sees it below, unlocks and clears the flag. On that frame or the next, the
		// clicked grunt takes the lock.
		if (imTheNewMonster && !mind.newMonsterIsLocked)
		{
			meIsLocked = true;
			imTheNewMonster = false;
		}
		if (meIsLocked && mind.newMonsterIsLocked)
		{
			meIsLocked = false;
			mind.newMonsterIsLocked = false;
		}
		// Applies a hit reported through `mind` to the locked grunt. A hit also aggroes a grunt
		// that has not noticed the player yet, giving it a turn number if it has none.
		if (mind.monster_was_hit && mind.warriorToMonster && meIsLocked)
		{
			if (!mind.magic_now && !mind.combatClickDistance)
			{
				mind.combatMode = true;
			}
			if (!iSeeYou)
			{
				if (monsterNumber == 0)
				{
					monsterNumber = mind.monstercount + 1;
					mind.monstercount++;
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
			mind.hitTextposition = base.transform.position;
			mind.hitTextposition.y = base.transform.position.y + HitText_above_additioner;
			mind.hitTextshow = true;
			Vector3 effectPosition = base.transform.position;
			effectPosition.y += 0.4f;
			UnityEngine.Object.Instantiate(gruntEffect, effectPosition, Quaternion.identity);
			// Damage is read from `mind` and zeroed right after, so each hit is subtracted exactly
			// once. With HP 10 and monster_damage 4, HP becomes 6. HP is not clamped; a value at
			// or below 0 triggers death further down this Update.
			HP -= mind.monster_damage;
			AP -= mind.monster_AP_damage;
			STR -= mind.monster_STR_damage;
			DEX -= mind.monster_DEX_damage;
			AGI -= mind.monster_AGI_damage;
			if (AP < 0)
			{
				AP = 0;
			}
			if (AGI < 0)
			{
				AGI = 0;
			}
			if (STR < 0)
			{
				STR = 0;
			}
			if (DEX < 0)
			{
				DEX = 0;
			}
			print("grunt has still a HP of " + HP);
			mind.monster_damage = 0;
			mind.monster_AP_damage = 0;
			mind.monster_STR_damage = 0;
			mind.monster_DEX_damage = 0;
			mind.monster_AGI_damage = 0;
			script3.SetHP(HP);
			mind.warriorToMonster = false;
			mind.monster_was_hit = false;
			// Writes the reduced stats back into `mind` so other code reading `mind.monster_*`
			// sees this grunt's current values.
			mind.monster_BLOCK = BLOCK;
			mind.monster_HP = HP;
			mind.monster_AP = AP;
			mind.monster_DEX = DEX;
			mind.monster_AGI = AGI;
			mind.monster_STR = STR;
			mind.monster_MINDAMAGE = MINDAMAGE;
			mind.monster_MAXDAMAGE = MAXDAMAGE;
			mind.monster_MAXHP = maxValue;
		}
		// A blocked hit aggroes the grunt and shows the hit text, but changes no stats.
		if (mind.monster_has_blocked && mind.warriorToMonster && meIsLocked)
		{
			if (!mind.magic_now && !mind.combatClickDistance)
			{
				mind.combatMode = true;
			}
			if (!iSeeYou)
			{
				if (monsterNumber == 0)
				{
					monsterNumber = mind.monstercount + 1;
					mind.monstercount++;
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
			mind.hitTextposition = base.transform.position;
			mind.hitTextposition.y = base.transform.position.y + HitText_above_additioner;
			mind.hitTextshow = true;
			mind.warriorToMonster = false;
			mind.monster_has_blocked = false;
		}
		// Shows the turn-order icon above the grunt whose number matches. Type 3 uses icon1, all
		// others icon2, and the request flag is cleared.
		if (mind.showmonsterOrder && mind.monsterOrderNumber == monsterNumber)
		{
			mind.hitTextposition = base.transform.position;
			mind.hitTextposition.y = base.transform.position.y + HitText_above_additioner;
			if (gruntType == 3)
			{
				UnityEngine.Object.Instantiate(icon1, mind.hitTextposition, Quaternion.identity);
			}
			else
			{
				UnityEngine.Object.Instantiate(icon2, mind.hitTextposition, Quaternion.identity);
			}
			mind.showmonsterOrder = false;
		}
		// Once set, iDie stays true and CombatDie is called every frame until the object is
		// destroyed.
		if (HP <= 0)
		{
			iDie = true;
		}
		if (iDie)
		{
			CombatDie();
		}
		// During a spell on the locked grunt, its position is kept current as the spell's target.
		if (meIsLocked && mind.magic_now && !mind.elemental_attacking)
		{
			mind.combatEnemyPosition = base.transform.position;
			mind.combatEnemyPosition.y = 0.01f;
		}
		// Idle patrol runs only before aggro and with at least two waypoints. At the start the
		// grunt turns and walks toward idleway1, moving along its own forward axis while Slerp
		// steers it.
		if (!iSeeYou && idlewaypoints > 1)
		{
			if (!atIdleWaypoint && startIdle)
			{
				IdleWaypointnumber = idleway1;
				TheIdleTarget = GameObject.FindWithTag("IdleWay" + idleway1);
				idle_target = TheIdleTarget.transform.position;
				idle_target.y = base.transform.position.y;
				dist = Vector3.Distance(idle_target, base.transform.position);
				Quaternion rotate = Quaternion.LookRotation(idle_target - base.transform.position);
				base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotate, Time.deltaTime * damp);
				script.Walk();
			}
			// Arrival radius is 0.1 + monstersizeadditioner, 0.7 with the default of 0.6. Reaching
			// it starts a pause of 1–4 s, since the integer Random.Range excludes its upper bound.
			if (dist < 0.1f + monstersizeadditioner && (startIdle || nextIdle))
			{
				atIdleWaypoint = true;
				startIdle = false;
				nextIdle = false;
				script.Idle();
				idleTimer = Time.time;
				idleWaittime = UnityEngine.Random.Range(1, 5);
			}
			if (!(dist <= monstersizeadditioner) && (startIdle || nextIdle))
			{
				base.transform.Translate(Vector3.forward * speed * Time.deltaTime);
			}
			// After the pause, roll a waypoint from 1 to idlewaypoints and set nextIdle; the
			// branches below turn the roll into a target.
			if (atIdleWaypoint && !(idleTimer + idleWaittime >= Time.time))
			{
				atIdleWaypoint = false;
				idleRandom = UnityEngine.Random.Range(1, idlewaypoints + 1);
				nextIdle = true;
			}
			// A roll equal to the current waypoint moves on to a neighbour instead. With three
			// waypoints and the grunt at idleway2, a roll of 2 selects idleway3; with two it
			// selects idleway1. idleRandom is zeroed, so the target is picked once and later
			// frames only steer toward it.
			if (!atIdleWaypoint && nextIdle)
			{
				if (idleRandom == 1)
				{
					idleRandom = 0;
					if (IdleWaypointnumber != idleway1)
					{
						IdleWaypointnumber = idleway1;
						idle_target = TheIdleTarget1.transform.position;
					}
					else
					{
						IdleWaypointnumber = idleway2;
						idle_target = TheIdleTarget2.transform.position;
					}
				}
				if (idleRandom == 2)
				{
					idleRandom = 0;
					if (IdleWaypointnumber != idleway2)
					{
						IdleWaypointnumber = idleway2;
						idle_target = TheIdleTarget2.transform.position;
					}
					else if (idlewaypoints > 2)
					{
						IdleWaypointnumber = idleway3;
						idle_target = TheIdleTarget3.transform.position;
					}
					else
					{
						IdleWaypointnumber = idleway1;
						idle_target = TheIdleTarget1.transform.position;
					}
				}
				if (idleRandom == 3)
				{
					idleRandom = 0;
					if (IdleWaypointnumber != idleway3)
					{
						IdleWaypointnumber = idleway3;
						idle_target = TheIdleTarget3.transform.position;
					}
					else if (idlewaypoints > 3)
					{
						IdleWaypointnumber = idleway4;
						idle_target = TheIdleTarget4.transform.position;
					}
					else
					{
						IdleWaypointnumber = idleway2;
						idle_target = TheIdleTarget2.transform.position;
					}
				}
				if (idleRandom == 4)
				{
					idleRandom = 0;
					if (IdleWaypointnumber != idleway4)
					{
						IdleWaypointnumber = idleway4;
						idle_target = TheIdleTarget4.transform.position;
					}
					else
					{
						IdleWaypointnumber = idleway1;
						idle_target = TheIdleTarget1.transform.position;
					}
				}
				idle_target.y = base.transform.position.y;
				dist = Vector3.Distance(idle_target, base.transform.position);
				Quaternion rotate = Quaternion.LookRotation(idle_target - base.transform.position);
				// Turning toward a new idle target uses half the usual damping rate, so the turn
				// is slower.
				base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotate, Time.deltaTime * damp / 2f);
				script.Walk();
			}
		}
		// While aggroed but neither walking nor attacking, Aggro is started again every frame to
		// steer the grunt and, outside combat, move it.
		if (iSeeYou && !iDie && !walking && !attacking)
		{
			StartCoroutine(Aggro());
		}
		if (mind.combatMode && iSeeYou)
		{
			// The distance to the target circle is measured only between turns, so it stays fixed
			// while a move is in progress.
			if (!mind.turnInProgress)
			{
				dist_target = mind.targetcircle;
				dist_target.y = base.transform.position.y;
				dist = Vector3.Distance(dist_target, base.transform.position);
				real_dist = dist;
			}
			// Only the grunt whose number equals `mind.monsterNow` acts, and only while it has
			// turns left and the player is idle. It walks if farther than MeleeRange/2 +
			// monstersizeadditioner, otherwise it attacks. With MeleeRange 1 and the default size,
			// that threshold is 1.1.
			if (mind.monsterturn && !iDie && !mind.monster_dies && monsterNumber == mind.monsterNow)
			{
				if (mind.monsterturncount != 0 && !mind.turnInProgress)
				{
					print("mind.monsterturncount " + mind.monsterturncount);
					if (mind.animationIdle && !attacking && !mind.monsterToWarrior && !waiting && !mind.showturncount)
					{
						message = true;
						if (!(dist <= MeleeRange / 2f + monstersizeadditioner))
						{
							real_dist = dist;
							counter = false;
							mind.combatTargetNow = true;
							attacktimer = Time.time;
							mind.turnInProgress = true;
							mind.monsterstandshere = base.transform.position;
							walking = true;
							waiting = true;
							script.Walk();
							CombatWalk();
						}
						else
						{
							mind.turnInProgress = true;
							attacking = true;
							attacktimer = Time.time;
							CombatAttack();
							script.Attack();
						}
					}
				}
				if (mind.monsterturncount == 0)
				{
					mind.turnInProgress = false;
				}
			}
			// Walking and attacking each span many frames. These calls continue them until they
			// clear turnInProgress themselves.
			if (mind.turnInProgress && walking)
			{
				CombatWalk();
			}
			if (mind.turnInProgress && attacking)
			{
				CombatAttack();
			}
		}
		if (aggroTarget == null)
		{
			return;
		}
		Vector3 player = aggroTarget.transform.position;
		float distnow = Vector3.Distance(player, base.transform.position);
		// The grunt aggroes at half of AggroRange; with AggroRange 6 the player must come within 3
		// units.
		if (!(distnow > AggroRange / 2f) && !iSeeYou)
		{
			if (monsterNumber == 0)
			{
				monsterNumber = mind.monstercount + 1;
				mind.monstercount++;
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

	/// <summary>
	/// Runs its first frame synchronously when started. If the grunt is free, it may call
	/// WayFinder, then faces the player or, while detouring, its own "way"+objectNumber waypoint.
	/// </summary>
	public virtual System.Collections.IEnumerator Aggro()
	{
		Vector3 target = new Vector3();
		if (aggroTarget != null)
		{
			if (!walking && !attacking)
			{
				if ((!atWaypoint && mind.monsterturn && monsterNumber == mind.monsterNow) || (!mind.combatMode && !atWaypoint))
				{
					WayFinder();
				}
				target = aggroTarget.transform.position;
				verify = Quaternion.LookRotation(target - base.transform.position);
				if (atWaypoint && !mind.waypointset)
				{
					GameObject waytarget = GameObject.FindGameObjectWithTag("way" + objectNumber);
					target = waytarget.transform.position;
				}
				target.y = base.transform.position.y;
				Quaternion rotate = Quaternion.LookRotation(target - base.transform.position);
				base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotate, Time.deltaTime * damp);
			}
			// Outside combat the grunt closes in on its own. Reaching melee range with no detour
			// active starts combat, unless the player is attacking, healing, casting or
			// click-moving, and then pauses 0.3 s.
			if (!mind.combatMode && (!mind.elemental_attacking || !meIsLocked))
			{
				script.Walk();
				dist = Vector3.Distance(target, base.transform.position);
				if (dist < MeleeRange / 2 + monstersizeadditioner)
				{
					if (!atWaypoint)
					{
						if (!mind.animationAttack && !mind.healing_now && !mind.magic_now && !mind.combatClickDistance)
						{
							mind.combatMode = true;
						}
						if (mind.animationIdle)
						{
							mind.combatClickAttack = false;
							mind.combatClickDistance = false;
							mind.combatClickWalk = false;
							mind.combatClickMagic = false;
						}
						script.CombatIdle();
						yield return new WaitForSeconds(0.3f);
					}
					if (atWaypoint && !mind.waypointset)
					{
						atWaypoint = false;
						mind.waypointset = false;
						mind.destroy_waypoint = true;
						mind.waypointnumber = objectNumber;
					}
				}
				else
				{
					base.transform.Translate(Vector3.forward * speed * Time.deltaTime);
				}
				// Stuck check. When the timer starts it records dist and a deadline stuckTime
				// ahead, 2 s by default. Unless dist rises 0.25 above the recorded value before
				// the deadline, the grunt idles and drops its detour waypoint, setting
				// waypointBlock.
				if (!counter)
				{
					waitingTime = Time.time + stuckTime;
					counter = true;
					dist_by_time = dist;
				}
				if (dist >= dist_by_time + 0.25f)
				{
					counter = false;
				}
				if (!(waitingTime >= Time.time) && !(dist >= dist_by_time + 0.25f))
				{
					counter = false;
					script.CombatIdle();
					if (atWaypoint)
					{
						atWaypoint = false;
						mind.destroy_waypoint = true;
						mind.waypointnumber = objectNumber;
						waypointBlock = true;
					}
				}
			}
			if (!mind.combatMode && mind.elemental_attacking && meIsLocked)
			{
				script.CombatIdle();
			}
		}
	}

	/// <summary>
	/// Called on every frame of an attack turn. It publishes the grunt's attack stats into `mind`,
	/// flags that a monster is attacking and cancels any detour.
	/// </summary>
	public virtual void CombatAttack()
	{
		if (aggroTarget == null)
		{
			return;
		}
		if (message)
		{
			message = false;
		}
		mind.monster_LUC = LUC;
		mind.monster_STR = STR;
		mind.monster_DEX = DEX;
		mind.monster_AGI = AGI;
		mind.monster_AP = AP;
		mind.monster_WeaponBonus = WeaponBonus;
		mind.monster_BLOCK = BLOCK;
		mind.aMonsterAttacks = true;
		mind.combatEnemyPosition = base.transform.position;
		mind.combatEnemyPosition.y += 0.01f;
		if (atWaypoint)
		{
			atWaypoint = false;
			mind.destroy_waypoint = true;
			mind.waypointnumber = objectNumber;
		}
		// When `mind.monsterToWarrior` is raised during the attack, "EnemyAttack" is sent to the
		// player object. attackSend ensures this happens once per attack.
		if (mind.monsterToWarrior && attacking && !attackSend)
		{
			aggroTarget.SendMessage("EnemyAttack");
			attackSend = true;
			mind.monsterToWarrior = false;
		}
		// The turn step ends only when the attack animation has finished and the player is idle
		// again. One turn is then consumed and all attack flags are reset for the next one.
		if (mind.monsteranimationEnd && mind.animationIdle)
		{
			mind.turnInProgress = false;
			attacking = false;
			mind.monsterturncount--;
			mind.aMonsterAttacks = false;
			attackSend = false;
			mind.monsteranimationEnd = false;
			waiting = false;
		}
	}

	/// <summary>
	/// Performs one combat move over many frames, either toward the player or along a detour
	/// waypoint that WayFinder may have spawned.
	/// </summary>
	public virtual void CombatWalk()
	{
		GameObject waytarget = null;
		if (aggroTarget == null)
		{
			return;
		}
		if (!atWaypoint)
		{
			WayFinder();
		}
		if (message)
		{
			print("monster nr. " + monsterNumber + " walks");
			message = false;
		}
		if (!counter)
		{
			waitingTime = Time.time + stuckTime;
			counter = true;
			// Stuck deadline for the move. Without a detour, the recorded value is the distance
			// already covered from `mind.monsterstandshere`.
			dist_by_time = atWaypoint ? dist : Vector3.Distance(mind.monsterstandshere, base.transform.position);
		}
		if (dist > dist_by_time + 0.25f)
		{
			counter = false;
		}
		// Past the deadline without the measured distance rising 0.25 over the recorded value, the
		// move is abandoned and one turn is consumed.
		if (!(waitingTime >= Time.time) && !(dist >= dist_by_time + 0.25f))
		{
			mind.turnInProgress = false;
			walking = false;
			mind.monsterturncount--;
			script.CombatIdle();
			if (atWaypoint)
			{
				atWaypoint = false;
				mind.destroy_waypoint = true;
				mind.waypointnumber = objectNumber;
			}
		}
		if (!mind.turnInProgress)
		{
			waiting = false;
			return;
		}
		if (!atWaypoint)
		{
			dist = Vector3.Distance(mind.monsterstandshere, base.transform.position);
			Vector3 target = aggroTarget.transform.position;
			target.y = base.transform.position.y;
			Quaternion rotate = Quaternion.LookRotation(target - base.transform.position);
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotate, Time.deltaTime * damp);
			base.transform.Translate(Vector3.forward * speed * Time.deltaTime);
			// Far case. A target beyond UNITS/2 + MeleeRange/2 + size ends the move once more than
			// UNITS/2 has been walked. With UNITS 2, MeleeRange 1 and size 0.6, the threshold is
			// 2.1, and a target at 3 stops after about 1 unit.
			if (real_dist > UNITS / 2f + MeleeRange / 2f + monstersizeadditioner && dist > UNITS / 2f)
			{
				print("far");
				mind.turnInProgress = false;
				walking = false;
				mind.monsterturncount--;
				if (mind.monsterturncount == 0)
				{
					script.CombatIdle();
				}
			}
			// Middle case. With real_dist between 1.1 and 2.1 in that example, the move ends after
			// walking real_dist - 1.1. A real_dist of 1.6 gives 0.5.
			if (!(real_dist > UNITS / 2f + MeleeRange / 2f + monstersizeadditioner) && !(real_dist <= monstersizeadditioner + MeleeRange / 2f) && !(dist < real_dist - MeleeRange / 2f - monstersizeadditioner))
			{
				print("middle");
				mind.turnInProgress = false;
				walking = false;
				mind.monsterturncount--;
				if (mind.monsterturncount == 0)
				{
					script.CombatIdle();
				}
			}
			// Near case. With real_dist at most 1.1, real_dist - 1.1 is at most 0, so the move
			// ends on its first frame.
			if (!(real_dist > monstersizeadditioner + MeleeRange / 2f) && !(dist < real_dist - MeleeRange / 2f - monstersizeadditioner))
			{
				print("near");
				mind.turnInProgress = false;
				walking = false;
				mind.monsterturncount--;
				script.CombatIdle();
			}
		}
		else
		{
			// Detour branch. Steer to this grunt's own waypoint; coming within 0.5 of it ends the
			// move, consumes a turn and asks for the waypoint to be destroyed.
			if (!mind.waypointset)
			{
				waytarget = GameObject.FindGameObjectWithTag("way" + objectNumber);
				print("finde");
			}
			dist = Vector3.Distance(waytarget.transform.position, base.transform.position);
			Quaternion rotate = Quaternion.LookRotation(waytarget.transform.position - base.transform.position);
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotate, Time.deltaTime * damp);
			base.transform.Translate(Vector3.forward * speed * Time.deltaTime);
			if (!(dist >= 0.5f))
			{
				mind.turnInProgress = false;
				walking = false;
				mind.monsterturncount--;
				script.CombatIdle();
				atWaypoint = false;
				mind.destroy_waypoint = true;
				mind.waypointnumber = objectNumber;
			}
		}
		waiting = false;
	}

	/// <summary>
	/// The first call scores the kill and starts the death animation. Later calls return until two
	/// seconds after dieTimer, then finish and destroy the grunt.
	/// </summary>
	public virtual void CombatDie()
	{
		if (!diing)
		{
			print("you killed a grunt");
			mind.monsterNumber_dies = monsterNumber;
			print("monster number " + mind.monsterNumber_dies + " is dead");
			int value;
			// Kill counters are PlayerPrefs entries keyed by the player number plus a suffix, each
			// paired with an `achievements` counter. Magic kills count by `mind.pMagicType`;
			// otherwise the flags for the weapon in hand decide which counters rise.
			if (mind.elemental_attacking)
			{
				print("mit magie");
				if (mind.pMagicType == "Fire")
				{
					value = PlayerPrefs.GetInt(string.Concat(_PlayerName, " firekills"));
					value++;
					PlayerPrefs.SetInt(string.Concat(_PlayerName, " firekills"), value);
					achievements.fireIs++;
					print("firekill dazu");
				}
				if (mind.pMagicType == "Water")
				{
					value = PlayerPrefs.GetInt(string.Concat(_PlayerName, " waterkills"));
					value++;
					PlayerPrefs.SetInt(string.Concat(_PlayerName, " waterkills"), value);
					achievements.waterIs++;
				}
				if (mind.pMagicType == "Wind")
				{
					value = PlayerPrefs.GetInt(string.Concat(_PlayerName, " windkills"));
					value++;
					PlayerPrefs.SetInt(string.Concat(_PlayerName, " windkills"), value);
					achievements.airIs++;
				}
				if (mind.pMagicType == "Earth")
				{
					value = PlayerPrefs.GetInt(string.Concat(_PlayerName, " earthkills"));
					value++;
					PlayerPrefs.SetInt(string.Concat(_PlayerName, " earthkills"), value);
					achievements.earthIs++;
				}
			}
			else
			{
				if (mind.playerAtSword)
				{
					if (mind.pWeaponType == "Sword")
					{
						value = PlayerPrefs.GetInt(string.Concat(_PlayerName, " swordkills"));
						value++;
						PlayerPrefs.SetInt(string.Concat(_PlayerName, " swordkills"), value);
						achievements.swordIs++;
					}
					if (mind.pWeaponType == "Axe")
					{
						value = PlayerPrefs.GetInt(string.Concat(_PlayerName, " axekills"));
						value++;
						PlayerPrefs.SetInt(string.Concat(_PlayerName, " axekills"), value);
						achievements.axeIs++;
					}
					if (mind.pWeaponType == "Blunt")
					{
						value = PlayerPrefs.GetInt(string.Concat(_PlayerName, " bluntkills"));
						value++;
						PlayerPrefs.SetInt(string.Concat(_PlayerName, " bluntkills"), value);
						achievements.bluntIs++;
					}
				}
				if (mind.playerAtBow)
				{
					value = PlayerPrefs.GetInt(string.Concat(_PlayerName, " bowkills"));
					value++;
					PlayerPrefs.SetInt(string.Concat(_PlayerName, " bowkills"), value);
					achievements.bowIs++;
				}
				if (mind.playerAtXBow)
				{
					value = PlayerPrefs.GetInt(string.Concat(_PlayerName, " xbowkills"));
					value++;
					PlayerPrefs.SetInt(string.Concat(_PlayerName, " xbowkills"), value);
					achievements.xbowIs++;
				}
			}
			if (mind.playerActiveQuest == "Hunting1" || mind.playerActiveQuest == "Hunting2" || mind.playerActiveQuest == "Hunting3" || mind.playerActiveQuest == "Hunting4")
			{
				int huntingKills = PlayerPrefs.GetInt(_PlayerName + " huntingmonster");
				huntingKills++;
				PlayerPrefs.SetInt(_PlayerName + " huntingmonster", huntingKills);
				achievements.huntingIs++;
			}
			// Rewards are granted on the first frame. Setting monsterturncount to 0 ends any turn
			// still in progress.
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
		// Returns while the two-second death delay is still running.
		if (dieTimer + 2f >= Time.time || !diing)
		{
			return;
		}
		mind.monstercount--;
		iSeeYou = false;
		mind.monster_dies = false;
		mind.warriorToMonster = false;
		mind.monsterToWarrior = false;
		mind.cheatblocker = false;
		mind.playMoneysound = true;
		mind.monster_was_hit_sound = false;
		// This PlayerPrefs key counts every grunt kill; the zombie key below counts type 4 only.
		int gruntKills = PlayerPrefs.GetInt(_PlayerName + " monster6");
		gruntKills++;
		PlayerPrefs.SetInt(_PlayerName + " monster6", gruntKills);
		achievements.gruIs++;
		if (gruntType == 4)
		{
			int zombieKills = PlayerPrefs.GetInt(_PlayerName + " zombie");
			zombieKills++;
			PlayerPrefs.SetInt(_PlayerName + " zombie", zombieKills);
			achievements.zomIs++;
		}
		iDie = false;
		diing = false;
		mind.monsterNumberIsDead = objectNumber;
		// Unity destroys the object only after the current frame's updates, so the boss handling
		// below still runs and can read transform.position.
		UnityEngine.Object.Destroy(base.gameObject);
		if (gruntType != 3)
		{
			return;
		}
		// Killing a type 3 grunt completes the level and drops any pending boss loot as a sack at
		// its position, with a sound.
		mind.levelDone = true;
		mind.levelDoneText = true;
		mind.masterIsDead = true;
		if (mind.bossMonsterLoot > 0)
		{
			mind.item_number = mind.bossMonsterLoot;
			UnityEngine.Object.Instantiate(LootSack, base.transform.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(SackSound, base.transform.position, soundVolume);
			mind.bossMonsterLoot = 0;
		}
	}

	/// <summary>
	/// Clicking selects this grunt as target. If an enemy is already targeted, it requests the
	/// handoff in Update rather than taking the lock directly. The stats are published every time
	/// so the clicked grunt's values show.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (!meIsLocked && !mind.monster_dies && !mind.magic_now)
		{
			if (mind.enemyAtTarget)
			{
				mind.newMonsterIsLocked = true;
			}
			else
			{
				mind.enemyAtTarget = true;
			}
			imTheNewMonster = true;
		}
		mind.combatEnemyPosition = base.transform.position;
		mind.combatEnemyPosition.y = 0.01f;
		mind.monster_BLOCK = BLOCK;
		mind.monster_HP = HP;
		mind.monster_AP = AP;
		mind.monster_AGI = AGI;
		mind.monster_DEX = DEX;
		mind.monster_STR = STR;
		mind.monster_MINDAMAGE = MINDAMAGE;
		mind.monster_MAXDAMAGE = MAXDAMAGE;
		mind.monster_MAXHP = maxValue;
		mind.monster_Description = Description;
	}

	public virtual void OnMouseOver()
	{
	}

	/// <summary>
	/// Decides whether the grunt needs a detour and, if so, spawns ThePoint at its own pose with
	/// direction flags in `mind`. Sphere casts are made from 0.26 above its position.
	/// </summary>
	public virtual void WayFinder()
	{
		if (aggroTarget != null)
		{
			float waittime = 0f;
			bool wait = false;
			if (waypointBlock || atIdleWaypoint || nextIdle)
			{
				if (!wait)
				{
					waittime = Time.time;
					wait = true;
				}
				Vector3 player = aggroTarget.transform.position;
				player.y = base.transform.position.y;
				Quaternion rotate = Quaternion.LookRotation(player - base.transform.position);
				base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotate, Time.deltaTime * damp);
				if (!(waittime + 0.5f >= Time.time))
				{
					wait = false;
					waypointBlock = false;
					atIdleWaypoint = false;
					nextIdle = false;
				}
			}
			RaycastHit hit = default(RaycastHit);
			Vector3 point = aggroTarget.transform.position;
			point.y -= 0.4f;
			Vector3 targetheight = point - base.transform.position;
			Vector3 forward = base.transform.TransformDirection(Vector3.forward);
			Vector3 rightside = base.transform.TransformDirection(0.1f, 0f, 0f);
			Vector3 leftside = base.transform.TransformDirection(-0.1f, 0f, 0f);
			Vector3 rightside2 = base.transform.TransformDirection(0.3f, 0f, 0f);
			Vector3 leftside2 = base.transform.TransformDirection(-0.3f, 0f, 0f);
			bool right = true;
			bool left = true;
			Vector3 coneUp = base.transform.position;
			coneUp.y += 0.26f;
			// Line of sight is cast toward a point 0.4 below the player. If it hits the Player, a
			// TrapTrigger or the Floor first, no detour is made.
			if (Physics.SphereCast(coneUp, 0.25f, targetheight, out hit, 25f) || (mind.turnInProgress && !attacking && !attackSend))
			{
				if (hit.collider != null && (hit.collider.tag == "Player" || hit.collider.tag == "TrapTrigger" || hit.collider.tag == "Floor"))
				{
					return;
				}
			}
			// An obstacle within 0.8 ahead makes the side probes use their 0.3 vectors and sets
			// `mind.waydouble`.
			if (Physics.SphereCast(coneUp, 0.25f, forward, out hit, 0.8f))
			{
				if (hit.collider.tag != "Player")
				{
					rightside = rightside2;
					leftside = leftside2;
					mind.waydouble = true;
					print("double");
				}
			}
			// Only an obstacle within 1.2 ahead that is not the player leads to a detour. Each
			// side is probed, and a side counts as blocked when its cast hits something other than
			// the player.
			if (Physics.SphereCast(coneUp, 0.25f, forward, out hit, 1.2f))
			{
				if (hit.collider.tag != "Player")
				{
					print("da ist was im Weg + " + hit.collider);
					print(verify.y);
					if (Physics.SphereCast(coneUp, 0.25f, rightside, out hit, 0.8f))
					{
						if (hit.collider.tag != "Player")
						{
							right = false;
							print("rechts doof");
						}
					}
					if (Physics.SphereCast(coneUp, 0.25f, leftside, out hit, 0.8f))
					{
						if (hit.collider.tag != "Player")
						{
							left = false;
							print("links doof");
						}
					}
					// With both sides open, the sign of verify.y picks left or right. A single
					// open side is taken directly. With both blocked, the grunt backs off, using a
					// waypoint distance of 1.5 instead of 1.2.
					if (left)
					{
						if (right)
						{
							if (verify.y > 0f)
							{
								atWaypoint = true;
								ownWaypoint1 = true;
								mind.waypointnumber = objectNumber;
								mind.move_waypoint = true;
								mind.wayleft = true;
								mind.waypointset = true;
								mind.waypoint_dist = 1.2f;
								UnityEngine.Object.Instantiate(ThePoint, base.transform.position, base.transform.rotation);
								print("links");
							}
							else
							{
								atWaypoint = true;
								ownWaypoint1 = true;
								mind.waypointnumber = objectNumber;
								mind.move_waypoint = true;
								mind.wayleft = false;
								mind.waypointset = true;
								mind.waypoint_dist = 1.2f;
								UnityEngine.Object.Instantiate(ThePoint, base.transform.position, base.transform.rotation);
								print("rechts");
							}
						}
					}
					if (left && !right)
					{
						print("links_rum");
						atWaypoint = true;
						ownWaypoint1 = true;
						mind.waypointnumber = objectNumber;
						mind.move_waypoint = true;
						mind.wayleft = true;
						mind.waypointset = true;
						mind.waypoint_dist = 1.2f;
						UnityEngine.Object.Instantiate(ThePoint, base.transform.position, base.transform.rotation);
					}
					if (right && !left)
					{
						print("rechts_rum");
						atWaypoint = true;
						ownWaypoint1 = true;
						mind.waypointnumber = objectNumber;
						mind.move_waypoint = true;
						mind.wayleft = false;
						mind.waypointset = true;
						mind.waypoint_dist = 1.2f;
						UnityEngine.Object.Instantiate(ThePoint, base.transform.position, base.transform.rotation);
					}
					if (!right && !left)
					{
						print("zur�ck");
						atWaypoint = true;
						ownWaypoint1 = true;
						mind.waypointnumber = objectNumber;
						mind.move_waypoint = true;
						mind.wayleft = false;
						mind.waypointset = true;
						mind.waypoint_dist = 1.5f;
						mind.wayback = true;
						UnityEngine.Object.Instantiate(ThePoint, base.transform.position, base.transform.rotation);
					}
					right = true;
					left = true;
				}
			}
		}
	}

	/// <summary>
	/// While called, plays one of the three speech clips at random (Range 1 to 3), at most once
	/// every 15 seconds.
	/// </summary>
	public virtual void Speak()
	{
		if (!(speaktimer + 15f >= Time.time))
		{
			speaktimer = Time.time;
			int speakRoll = UnityEngine.Random.Range(1, 4);
			if (speakRoll == 1)
			{
				AudioSource.PlayClipAtPoint(speak1Sound, base.transform.position, soundVolume);
			}
			if (speakRoll == 2)
			{
				AudioSource.PlayClipAtPoint(speak2Sound, base.transform.position, soundVolume);
			}
			if (speakRoll == 3)
			{
				AudioSource.PlayClipAtPoint(speak3Sound, base.transform.position, soundVolume);
			}
		}
	}

	public virtual void Main()
	{
	}
}
