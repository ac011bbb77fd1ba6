/*
 * Runs one goblin enemy. On spawn it takes its type and patrol waypoint numbers from static fields
 * on mind and resets them there. On its first free frame it asks a loader object to fill mind's
 * monster_* fields and copies them into its own stat sheet, scaling HP and AP by player level.
 * Each frame Update handles patrol between tagged idle waypoints, aggro by distance or by being
 * hit, damage posted in mind, and, in combat mode, its own turn when mind.monsterNow matches its
 * number. Aggro, CombatWalk and CombatAttack coordinate with the player through flags in mind such
 * as turnInProgress and monsterturncount. WayFinder sphere-casts for obstacles and spawns a detour
 * waypoint, and CombatDie records kills, pays rewards and destroys the object two seconds after
 * death.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class Goblin_script : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Copied from mind in Awake. It names this goblin's detour waypoint by the tag
	/// "way"+objectNumber and is reported through mind.waypointnumber and mind.monsterNumberIsDead.
	/// </summary>
	public int objectNumber;

	/// <summary>
	/// Set once the stat sheet has been copied from mind. Together with mind.monsterIsLoading, this
	/// lets only one goblin at a time use the shared monster_* fields while loading.
	/// </summary>
	private bool sheetLoaded;

	public UnityEngine.Transform goblinEffect;

	public UnityEngine.Transform HitText;

	public UnityEngine.Transform initiativeText;

	public UnityEngine.Transform icon1;

	public UnityEngine.Transform icon2;

	/// <summary>
	/// Height added to the goblin's y when placing hit text and turn-order icons above it.
	/// </summary>
	public float HitText_above_additioner = 0.5f;

	/// <summary>
	/// Makes the switch to combat idle happen only on the first frame of combat mode in which this
	/// goblin is aggroed.
	/// </summary>
	public bool iAmAtCombatMode;

	/// <summary>
	/// True while this goblin is the player's selected target. Only a locked goblin applies damage
	/// posted in mind and publishes its position to mind.
	/// </summary>
	public bool meIsLocked;

	/// <summary>
	/// These four child components are found with GetComponentInChildren in Start; Update and the
	/// combat methods call them for animation, turn number, health bar and material.
	/// </summary>
	private goblin_animations script;

	private M_Turnindicator_script script2;

	private monster_healthbar script3;

	private Material_changer script4;

	/// <summary>
	/// Combat slot number, where 0 means not yet registered. It is assigned as mind.monstercount +
	/// 1, used as the index into mind.InAggro and mind.Agilities, and compared with mind.monsterNow
	/// to decide whose turn it is.
	/// </summary>
	public int monsterNumber;

	/// <summary>
	/// Values 1 to 5 choose the loader message and material in Update. Type 3 is scaled to 1.2 and
	/// ends the level on death. Type 4 shows icon2 and also counts as a zombie kill. Any other
	/// value sends no loader message.
	/// </summary>
	public int goblinType = 1;

	private UnityEngine.GameObject aggroTarget;

	private UnityEngine.GameObject loader;

	/// <summary>
	/// Slerp rate used for turning; the idle patrol turns at half this rate.
	/// </summary>
	public float damp = 2f;

	public float speed = 0.5f;

	/// <summary>
	/// Margin added to range checks because distances are measured from the goblin's centre. For
	/// example, with MeleeRange 2 the goblin attacks inside 2/2 + 0.6 = 1.6 units.
	/// </summary>
	public float monstersizeadditioner = 0.6f;

	public UnityEngine.GameObject monsterlootloader;

	/// <summary>
	/// Shared distance whose meaning depends on the branch that last wrote it. It can hold the
	/// distance to the idle waypoint, to mind.targetcircle at turn start, to the walk's start
	/// point, or to the detour waypoint.
	/// </summary>
	public float dist;

	/// <summary>
	/// Distance to mind.targetcircle taken when a turn starts. It stays fixed during the walk so
	/// CombatWalk can pick how far to go.
	/// </summary>
	public float real_dist;

	public UnityEngine.Vector3 dist_target;

	public float distAttack;

	public float attacktimer;

	/// <summary>
	/// True once aggroed. It stops idle patrol and makes Update start Aggro again each frame while
	/// the goblin is neither walking nor attacking.
	/// </summary>
	public bool iSeeYou;

	public bool imTheNewMonster;

	/// <summary>
	/// True while the goblin is heading for a detour waypoint it spawned in WayFinder. Each exit
	/// from this state sets mind.destroy_waypoint with objectNumber so that waypoint can be
	/// removed.
	/// </summary>
	public bool atWaypoint;

	public bool ownWaypoint1;

	public bool ownWaypoint2;

	public UnityEngine.Vector3 waypointTarget;

	public UnityEngine.Transform ThePoint;

	public UnityEngine.Quaternion verify;

	/// <summary>
	/// Set when stuck detection gives up on a detour. WayFinder turns the goblin toward the player
	/// while this, atIdleWaypoint or nextIdle is set.
	/// </summary>
	public bool waypointBlock;

	public UnityEngine.GameObject TheIdleTarget1;

	public UnityEngine.GameObject TheIdleTarget2;

	public UnityEngine.GameObject TheIdleTarget3;

	public UnityEngine.GameObject TheIdleTarget4;

	public bool attackSend;

	public bool walking;

	public bool attacking;

	public bool iDie;

	public bool diing;

	/// <summary>
	/// Time.time when dying began; CombatDie finishes two seconds later.
	/// </summary>
	public float dieTimer;

	public float waittimer;

	public bool waiting;

	public bool counter;

	/// <summary>
	/// waitingTime, dist_by_time and stuckTime form a stuck check. A window of stuckTime seconds
	/// starts with dist_by_time as the baseline, and it ends the move if dist has not grown by 0.25
	/// over that baseline when the window expires.
	/// </summary>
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

	/// <summary>
	/// Movement allowance per combat turn. In the far case, CombatWalk stops after the goblin has
	/// covered UNITS/2.
	/// </summary>
	public float UNITS;

	public int BLOCK;

	public int HP;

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
	/// Number of patrol points, 0 to 4, whose tag numbers are held in idleway1 to idleway4. Patrol
	/// only runs with two or more points.
	/// </summary>
	public int idlewaypoints;

	public bool atIdleWaypoint;

	public bool startIdle;

	public bool nextIdle;

	public float idleTimer;

	/// <summary>
	/// Tag number of the current patrol target. It is used so a new leg does not pick the same
	/// point again.
	/// </summary>
	public int IdleWaypointnumber;

	public int idleWaittime;

	public int idleRandom;

	public UnityEngine.GameObject TheIdleTarget;

	public UnityEngine.Vector3 idle_target;

	/// <summary>
	/// HP right after loading. It is kept as the maximum for the health bar and for
	/// mind.monster_MAXHP.
	/// </summary>
	public int maxValue;

	public UnityEngine.Transform LootSack;

	public UnityEngine.AudioClip SackSound;

	public float soundVolume = 1f;

	/// <summary>
	/// Player number from mind, used as the prefix of every PlayerPrefs kill key.
	/// </summary>
	public int _PlayerName;

	public object test;

	/// <summary>
	/// Awake runs as soon as the goblin is instantiated. It takes the spawn parameters the spawner
	/// left in mind, then resets the waypoint ones to 0 and clears mind.instatiating so they do not
	/// carry into the next spawn.
	/// </summary>
	public virtual void Awake()
	{
		objectNumber = mind.objectNumber;
		goblinType = mind.goblinType;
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
	/// Finds the child components, starts patrol and, when a boss loot number is set, sends
	/// "SpecialType"+number to the object named specialLoader. Patrol points are looked up by the
	/// tag "IdleWay"+number, but only as many as idlewaypoints counts.
	/// </summary>
	public virtual void Start()
	{
		_PlayerName = mind.playerNumber;
		script = (goblin_animations)GetComponentInChildren(typeof(goblin_animations));
		script2 = (M_Turnindicator_script)GetComponentInChildren(typeof(M_Turnindicator_script));
		script3 = (monster_healthbar)GetComponentInChildren(typeof(monster_healthbar));
		script4 = (Material_changer)GetComponentInChildren(typeof(Material_changer));
		startIdle = true;
		if (mind.bossMonsterLoot > 0)
		{
			monsterlootloader = UnityEngine.GameObject.Find("specialLoader");
			monsterlootloader.SendMessage("SpecialType" + mind.bossMonsterLoot);
		}

		// Outside combat this clears mind.monsteranimationEnd, so CombatAttack does not see a
		// value left over from an earlier fight.
		if (!mind.combatMode)
			mind.monsteranimationEnd = false;
		soundVolume = mind.sfx_volume;
		if (idlewaypoints > 0)
			TheIdleTarget1 = UnityEngine.GameObject.FindWithTag("IdleWay" + idleway1);
		if (idlewaypoints > 1)
			TheIdleTarget2 = UnityEngine.GameObject.FindWithTag("IdleWay" + idleway2);
		if (idlewaypoints > 2)
			TheIdleTarget3 = UnityEngine.GameObject.FindWithTag("IdleWay" + idleway3);
		if (idlewaypoints > 3)
			TheIdleTarget4 = UnityEngine.GameObject.FindWithTag("IdleWay" + idleway4);
	}

	/// <summary>
	/// Steps run in a fixed order each frame: load, renumber, enter combat, targeting, hits, death,
	/// patrol, turn handling, and finally the proximity aggro check.
	/// </summary>
	public virtual void Update()
	{
		if (mind.change_audio)
			soundVolume = mind.sfx_volume;
		// mind.monsterIsLoading acts as a lock around the shared monster_* fields. SendMessage
		// runs the loader's method at once, so the fields read below already hold this type's
		// values, and the lock is released in the same frame.
		if (!sheetLoaded && !mind.monsterIsLoading)
		{
			mind.monsterIsLoading = true;
			loader = UnityEngine.GameObject.Find("monsterLoader");
			if (goblinType == 1)
			{
				loader.SendMessage("Normalgoblin");
				script4.UseMat1();
			}
			else
			{
				if (goblinType == 2)
				{
					loader.SendMessage("Angrygoblin");
					script4.UseMat1();
				}
				else
				{
					if (goblinType == 3)
					{
						loader.SendMessage("Goblinking");
						transform.localScale = new UnityEngine.Vector3(1.2f, 1.2f, 1.2f);
						script4.UseMat1();
					}
					else
					{
						if (goblinType == 4)
						{
							loader.SendMessage("Zombiegoblin");
							script4.UseMat4();
						}
						else
						{
							if (goblinType == 5)
							{
								loader.SendMessage("Insanegoblin");
								script4.UseMat1();
							}
						}
					}
				}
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
			// Integer arithmetic. With monster_HP 20 and playerLevel 3, dynamicHP = 60/5 = 12, so
			// HP = 32, and AP gains playerLevel - 1 = 2.
			dynamicHP = (mind.monster_HP * mind.playerLevel) / 5;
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
			// The player object is found by name. If it is absent, aggroTarget stays null and
			// Aggro, CombatAttack, CombatWalk and WayFinder do nothing.
			aggroTarget = UnityEngine.GameObject.Find("warrior_prefab");
			sheetLoaded = true;
			mind.monsterIsLoading = false;
			script3.SetHP(HP);
			script3.SetMAX(HP);
			maxValue = HP;
		}

		// While mind.setting_new_monsternumber is set, each goblin that already has a number takes
		// the next one after mind.monstercount and re-registers its InAggro and Agilities entries.
		if (mind.setting_new_monsternumber && monsterNumber > 0)
		{
			monsterNumber = mind.monstercount + 1;
			mind.monstercount++;
			mind.InAggro[monsterNumber] = true;
			mind.Agilities[monsterNumber] = AGI;
			script.SetNumber(monsterNumber);
			script2.SetNumber(monsterNumber);
		}

		// First frame of combat for an aggroed, living goblin: it switches to combat idle, gives
		// up any detour waypoint and ends its patrol state.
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

		// When the player dies, every goblin removes itself.
		if (mind.playerIsDead)
			UnityEngine.Object.Destroy(gameObject);

		// While this goblin is targeted and no monster is attacking, it publishes its position,
		// raised by 0.01, and sets mind.tooFar by comparing its distance from the target circle
		// with the player's melee range. Outside combat mode a far distance leaves tooFar
		// unchanged.
		if (meIsLocked && !mind.aMonsterAttacks)
		{
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y += 0.01f;
			if (iSeeYou)
				mind.enemyNumber = monsterNumber;
			distAttack = UnityEngine.Vector3.Distance(mind.targetcircle, transform.position);
			if (distAttack < mind.playerMeleeRange)
				mind.tooFar = false;
			else if (mind.combatMode)
				mind.tooFar = true;
		}

		// OnMouseDown raises imTheNewMonster, and the lock only takes hold once
		// mind.newMonsterIsLocked is clear.
		if (imTheNewMonster && !mind.newMonsterIsLocked)
		{
			meIsLocked = true;
			imTheNewMonster = false;
		}

		// When another goblin is clicked while this one is locked, this goblin releases its lock
		// and clears the flag, so the clicked goblin locks on a later frame.
		if (meIsLocked && mind.newMonsterIsLocked)
		{
			meIsLocked = false;
			mind.newMonsterIsLocked = false;
		}

		// Damage posted in mind's monster_*_damage fields, flagged by monster_was_hit and
		// warriorToMonster, is applied only by the locked goblin.
		if (mind.monster_was_hit && mind.warriorToMonster && meIsLocked)
		{
			if (!mind.magic_now && !mind.combatClickDistance)
				mind.combatMode = true;
			// Being hit while unaware aggroes the goblin, registering a combat number first if it
			// has none.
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
			mind.hitTextposition = transform.position;
			mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
			mind.hitTextshow = true;
			UnityEngine.Vector3 hitStonePosition = transform.position;
			hitStonePosition.y += 0.4f;
			UnityEngine.Object.Instantiate(goblinEffect, hitStonePosition, UnityEngine.Quaternion.identity);
			// HP may drop below zero, which the death check below catches. AP, AGI, STR and DEX
			// are clamped at 0, so AP 3 taking 5 ends at 0.
			HP -= mind.monster_damage;
			AP -= mind.monster_AP_damage;
			STR -= mind.monster_STR_damage;
			DEX -= mind.monster_DEX_damage;
			AGI -= mind.monster_AGI_damage;
			if (AP < 0)
				AP = 0;
			if (AGI < 0)
				AGI = 0;
			if (STR < 0)
				STR = 0;
			if (DEX < 0)
				DEX = 0;
			// The damage fields are zeroed so the same hit is not applied again on the next frame.
			mind.monster_damage = 0;
			mind.monster_AP_damage = 0;
			mind.monster_STR_damage = 0;
			mind.monster_DEX_damage = 0;
			mind.monster_AGI_damage = 0;
			script3.SetHP(HP);
			mind.warriorToMonster = false;
			mind.monster_was_hit = false;
			// Writes the updated sheet back to mind's monster_* fields so they reflect this goblin
			// after the hit.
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

		// A blocked hit aggroes the goblin and shows hit text, but it changes no stats.
		if (mind.monster_has_blocked && mind.warriorToMonster && meIsLocked)
		{
			if (!mind.magic_now && !mind.combatClickDistance)
				mind.combatMode = true;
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

			mind.hitTextposition = transform.position;
			mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
			mind.hitTextshow = true;
			mind.warriorToMonster = false;
			mind.monster_has_blocked = false;
		}

		// Shows the turn-order icon above the goblin whose number matches mind.monsterOrderNumber.
		// Type 4 uses icon2, and the request is consumed.
		if (mind.showmonsterOrder && mind.monsterOrderNumber == monsterNumber)
		{
			mind.hitTextposition = transform.position;
			mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
			if (goblinType == 4)
				UnityEngine.Object.Instantiate(icon2, mind.hitTextposition, UnityEngine.Quaternion.identity);
			else
				UnityEngine.Object.Instantiate(icon1, mind.hitTextposition, UnityEngine.Quaternion.identity);
			mind.showmonsterOrder = false;
		}

		// CombatDie is called every frame once iDie is set, until its second phase destroys the
		// object.
		if (HP <= 0)
			iDie = true;
		if (iDie)
			CombatDie();
		// While the player casts non-elemental magic, the locked goblin keeps its position
		// published.
		if (meIsLocked && mind.magic_now && !mind.elemental_attacking)
		{
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y += 0.01f;
		}

		// Patrol runs only while the goblin is unaware and has at least two points. The first leg
		// heads for idleway1, and the target's y is flattened to the goblin's height so turning
		// stays horizontal.
		if (!iSeeYou && idlewaypoints > 1)
		{
			if (!atIdleWaypoint && startIdle)
			{
				IdleWaypointnumber = idleway1;
				TheIdleTarget = UnityEngine.GameObject.FindWithTag("IdleWay" + idleway1);
				idle_target = TheIdleTarget.transform.position;
				idle_target.y = transform.position.y;
				dist = UnityEngine.Vector3.Distance(idle_target, transform.position);
				UnityEngine.Quaternion rotate1 = UnityEngine.Quaternion.LookRotation(idle_target - transform.position);
				transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotate1, UnityEngine.Time.deltaTime * damp);
				script.Walk();
			}

			// Arrival is any distance under 0.1 + monstersizeadditioner. The goblin then idles for
			// Random.Range(1, 5) seconds, which is 1 to 4 because the integer maximum is
			// exclusive.
			if (dist < (0.1f + monstersizeadditioner))
			{
				if (startIdle || nextIdle)
				{
					atIdleWaypoint = true;
					startIdle = false;
					nextIdle = false;
					script.Idle();
					idleTimer = UnityEngine.Time.time;
					idleWaittime = UnityEngine.Random.Range(1, 5);
				}
			}

			// Movement is always along the goblin's own forward axis, so it curves toward the
			// target as the Slerp turns it.
			if (dist > monstersizeadditioner)
			{
				if (startIdle || nextIdle)
					transform.Translate(UnityEngine.Vector3.forward * speed * UnityEngine.Time.deltaTime);
			}

			// After the wait, a random point index from 1 to idlewaypoints is drawn; with 3 points
			// that is 1, 2 or 3.
			if (atIdleWaypoint && (idleTimer + idleWaittime) < UnityEngine.Time.time)
			{
				atIdleWaypoint = false;
				idleRandom = UnityEngine.Random.Range(1, (idlewaypoints + 1));
				nextIdle = true;
			}

			// If the drawn point is the current one, the next point is taken instead, wrapping to
			// the first. For example, at idleway2 with 2 points, drawing 2 goes to idleway1.
			// idleRandom is reset to 0, so later frames keep the chosen idle_target.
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
					else
					{
						if (idlewaypoints > 2)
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
				}

				if (idleRandom == 3)
				{
					idleRandom = 0;
					if (IdleWaypointnumber != idleway3)
					{
						IdleWaypointnumber = idleway3;
						idle_target = TheIdleTarget3.transform.position;
					}
					else
					{
						if (idlewaypoints > 3)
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

				idle_target.y = transform.position.y;
				dist = UnityEngine.Vector3.Distance(idle_target, transform.position);
				UnityEngine.Quaternion rotate2 = UnityEngine.Quaternion.LookRotation(idle_target - transform.position);
				transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotate2, UnityEngine.Time.deltaTime * (damp / 2));
				script.Walk();
			}
		}

		// Aggro is a coroutine that runs at once up to its first yield. This means its steering
		// and movement take effect in this same frame, and it is started again every frame while
		// the goblin is idle and aggroed.
		if (iSeeYou && !iDie && !walking && !attacking)
			StartCoroutine(Aggro());
		if (mind.combatMode && iSeeYou)
		{
			// The distance to the target circle is refreshed only between turns, so real_dist
			// keeps the value that was true when the turn started.
			if (!mind.turnInProgress)
			{
				dist_target = mind.targetcircle;
				dist_target.y = transform.position.y;
				dist = UnityEngine.Vector3.Distance(dist_target, transform.position);
				real_dist = dist;
			}

			// This goblin acts only when mind.monsterNow is its number. A new action starts only
			// with turns left, no turn running, the player idle, and no pending attack or
			// turn-count display.
			if (mind.monsterturn && !iDie && !mind.monster_dies && monsterNumber == mind.monsterNow)
			{
				if (mind.monsterturncount != 0 && !mind.turnInProgress && mind.animationIdle && !attacking && !mind.monsterToWarrior && !waiting && !mind.showturncount)
				{
					message = true;
					// If the goblin is outside half MeleeRange plus the margin it walks, otherwise
					// it attacks. With MeleeRange 2 and margin 0.6, a distance of 1.4 attacks and
					// 3 walks.
					if (dist > ((MeleeRange / 2) + monstersizeadditioner))
					{
						real_dist = dist;
						counter = false;
						mind.combatTargetNow = true;
						attacktimer = UnityEngine.Time.time;
						mind.turnInProgress = true;
						// The start point is stored so CombatWalk can measure how far the goblin
						// has moved during this turn.
						mind.monsterstandshere = transform.position;
						walking = true;
						waiting = true;
						script.Walk();
						CombatWalk();
					}
					else
					{
						mind.turnInProgress = true;
						attacking = true;
						attacktimer = UnityEngine.Time.time;
						CombatAttack();
						script.Attack();
					}
				}

				if (mind.monsterturncount == 0)
					mind.turnInProgress = false;
			}

			// An ongoing walk or attack is continued every frame until its method clears
			// turnInProgress.
			if (mind.turnInProgress && walking)
				CombatWalk();
			if (mind.turnInProgress && attacking)
				CombatAttack();
		}

		// Proximity aggro happens within half of AggroRange, so AggroRange 10 means 5 units.
		if (aggroTarget != null)
		{
			UnityEngine.Vector3 targetPosition = aggroTarget.transform.position;
			float targetDistance = UnityEngine.Vector3.Distance(targetPosition, transform.position);
			if (targetDistance <= (AggroRange / 2))
			{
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
					}

					script.CombatIdle();
					startIdle = false;
					nextIdle = false;
					atIdleWaypoint = false;
					StartCoroutine(Aggro());
					iSeeYou = true;
				}
			}
		}
	}

	/// <summary>
	/// Steers toward the player, or toward the detour waypoint. Out of combat it also walks forward
	/// until inside melee reach and then starts combat mode. In combat only the steering runs, and
	/// WayFinder is called only on this goblin's turn.
	/// </summary>
	public virtual System.Collections.IEnumerator Aggro()
	{
		UnityEngine.Vector3 target = default(UnityEngine.Vector3);
		if (aggroTarget != null)
		{
			if (!walking && !attacking)
			{
				if ((!atWaypoint && mind.monsterturn && monsterNumber == mind.monsterNow) || (!mind.combatMode && !atWaypoint))
					WayFinder();
				target = aggroTarget.transform.position;
				// verify holds the rotation toward the player before a detour target replaces it.
				// WayFinder uses the sign of its y component to choose a side.
				verify = UnityEngine.Quaternion.LookRotation(target - transform.position);
				if (atWaypoint && !mind.waypointset)
				{
					UnityEngine.GameObject waytarget = UnityEngine.GameObject.FindGameObjectWithTag("way" + objectNumber);
					target = waytarget.transform.position;
				}

				target.y = transform.position.y;
				UnityEngine.Quaternion rotate = UnityEngine.Quaternion.LookRotation(target - transform.position);
				transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotate, UnityEngine.Time.deltaTime * damp);
			}

			if (!mind.combatMode)
			{
				// A locked goblin does not move while an elemental attack is under way; the block
				// further down keeps it in combat idle instead.
				if (!mind.elemental_attacking || !meIsLocked)
				{
					script.Walk();
					dist = UnityEngine.Vector3.Distance(target, transform.position);
					if (dist < ((MeleeRange / 2) + monstersizeadditioner))
					{
						if (!atWaypoint)
						{
							// Combat starts only if the player is not attacking, healing or
							// casting. The player's click-command flags are cleared once the
							// player's animation is idle.
							if (!mind.animationAttack && !mind.healing_now && !mind.magic_now && !mind.combatClickDistance)
								mind.combatMode = true;
							if (mind.animationIdle)
							{
								mind.combatClickAttack = false;
								mind.combatClickDistance = false;
								mind.combatClickWalk = false;
								mind.combatClickMagic = false;
							}

							script.CombatIdle();
							// The rest of this coroutine resumes 0.3 seconds later.
							yield return new UnityEngine.WaitForSeconds(0.3f);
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
						transform.Translate(UnityEngine.Vector3.forward * speed * UnityEngine.Time.deltaTime);
					}

					// Stuck check for free movement. If the distance has not risen 0.25 above the
					// baseline when the window expires, the goblin goes idle, drops any detour and
					// sets waypointBlock.
					if (!counter)
					{
						waitingTime = UnityEngine.Time.time + stuckTime;
						counter = true;
						dist_by_time = dist;
					}

					if (dist >= (dist_by_time + 0.25f))
						counter = false;
					if ((waitingTime < UnityEngine.Time.time) && (dist < (dist_by_time + 0.25f)))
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
			}

			if (!mind.combatMode && mind.elemental_attacking && meIsLocked)
			{
				script.CombatIdle();
			}
		}
	}

	/// <summary>
	/// Runs every frame of an attack action. It publishes the attack stats to mind and sends
	/// EnemyAttack to the player once, when mind.monsterToWarrior appears, with attackSend guarding
	/// against a repeat. The action ends when the monster animation has ended and the player is
	/// idle, which uses up one turn.
	/// </summary>
	public virtual void CombatAttack()
	{
		if (aggroTarget != null)
		{
			if (message)
			{
				// message makes this log line print once per action; Update sets it when an action
				// starts.
				UnityEngine.MonoBehaviour.print("monster nr. " + monsterNumber + " attacks");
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
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y += 0.01f;
			if (atWaypoint)
			{
				atWaypoint = false;
				mind.destroy_waypoint = true;
				mind.waypointnumber = objectNumber;
			}

			if (mind.monsterToWarrior && attacking && !attackSend)
			{
				aggroTarget.SendMessage("EnemyAttack");
				attackSend = true;
				mind.monsterToWarrior = false;
			}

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
	}

	/// <summary>
	/// Runs every frame of a walk action. The walk ends when the goblin is stuck, when it has
	/// covered the distance its range band allows, or when it reaches the detour waypoint. Each
	/// ending clears turnInProgress and uses up one turn.
	/// </summary>
	public virtual void CombatWalk()
	{
		if (aggroTarget != null)
		{
			if (!atWaypoint)
				WayFinder();
			if (message)
			{
				UnityEngine.MonoBehaviour.print("monster nr. " + monsterNumber + " walks");
				message = false;
			}

			if (!counter)
			{
				waitingTime = UnityEngine.Time.time + stuckTime;
				counter = true;
				// The baseline is the current dist while detouring; otherwise it is the distance
				// already covered from the start point.
				dist_by_time = atWaypoint ? dist : UnityEngine.Vector3.Distance(mind.monsterstandshere, transform.position);
			}

			if (dist > (dist_by_time + 0.25f))
				counter = false;
			if ((waitingTime < UnityEngine.Time.time) && (dist < (dist_by_time + 0.25f)))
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

			if (mind.turnInProgress)
			{
				if (!atWaypoint)
				{
					dist = UnityEngine.Vector3.Distance(mind.monsterstandshere, transform.position);
					UnityEngine.Vector3 targetPosition = aggroTarget.transform.position;
					targetPosition.y = transform.position.y;
					UnityEngine.Quaternion rotate = UnityEngine.Quaternion.LookRotation(targetPosition - transform.position);
					transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotate, UnityEngine.Time.deltaTime * damp);
					transform.Translate(UnityEngine.Vector3.forward * speed * UnityEngine.Time.deltaTime);
					// Far band: when real_dist is above UNITS/2 + MeleeRange/2 + margin, the walk
					// stops after UNITS/2. With UNITS 4, MeleeRange 2 and margin 0.6, that means
					// real_dist above 3.6, stopping after 2 units.
					if (real_dist > (((UNITS / 2) + (MeleeRange / 2)) + monstersizeadditioner) && dist > (UNITS / 2))
					{
						UnityEngine.MonoBehaviour.print("far");
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						if (mind.monsterturncount == 0)
							script.CombatIdle();
					}

					// Middle band: the walk stops once it has covered real_dist minus half
					// MeleeRange minus the margin. With the same values, real_dist 3 stops after
					// 1.4 units.
					if ((real_dist <= (((UNITS / 2) + (MeleeRange / 2)) + monstersizeadditioner)) && (real_dist > (monstersizeadditioner + (MeleeRange / 2))) && dist >= real_dist - (MeleeRange / 2) - monstersizeadditioner)
					{
						UnityEngine.MonoBehaviour.print("middle");
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						if (mind.monsterturncount == 0)
							script.CombatIdle();
					}

					// Near band: the required distance is zero or less, so the walk ends on the
					// first check, always returning to combat idle.
					if ((real_dist <= (monstersizeadditioner + (MeleeRange / 2))) && dist >= real_dist - (MeleeRange / 2) - monstersizeadditioner)
					{
						UnityEngine.MonoBehaviour.print("near");
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						script.CombatIdle();
					}
				}
				else
				{
					// Detour leg: the goblin heads for the object tagged "way"+objectNumber.
					// Coming within 0.5 of it ends the turn and requests the waypoint's removal.
					UnityEngine.GameObject waypointObject = null;
					if (!mind.waypointset)
					{
						waypointObject = UnityEngine.GameObject.FindGameObjectWithTag("way" + objectNumber);
						UnityEngine.MonoBehaviour.print("finde");
					}

					dist = UnityEngine.Vector3.Distance(waypointObject.transform.position, transform.position);
					UnityEngine.Quaternion rotate = UnityEngine.Quaternion.LookRotation(waypointObject.transform.position - transform.position);
					transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotate, UnityEngine.Time.deltaTime * damp);
					transform.Translate(UnityEngine.Vector3.forward * speed * UnityEngine.Time.deltaTime);
					if (dist < 0.5f)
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
			}

			// waiting is part of Update's start condition, so clearing it lets the next action
			// begin once the current one ends.
			waiting = false;
		}
	}

	/// <summary>
	/// Works in two phases. The first call records kill stats, pays rewards, plays the death
	/// animation and releases the player's target. Two seconds later the second phase frees the
	/// combat slot, clears the combat flags, records the goblin kill and destroys the object.
	/// </summary>
	public virtual void CombatDie()
	{
		if (!diing)
		{
			UnityEngine.MonoBehaviour.print("you killed a goblin");
			mind.monsterNumber_dies = monsterNumber;
			UnityEngine.MonoBehaviour.print("monster number " + mind.monsterNumber_dies + " is dead");
			int serverkills;
			// The kill is counted by magic element for elemental attacks, otherwise by weapon.
			// PlayerPrefs keys are the player number followed by the name, so player 2's sword
			// kill updates "2 swordkills", and a missing key reads as 0.
			if (mind.elemental_attacking)
			{
				if (mind.pMagicType == "Fire")
				{
					serverkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " firekills");
					serverkills++;
					UnityEngine.PlayerPrefs.SetInt(_PlayerName + " firekills", serverkills);
					achievements.fireIs++;
				}

				if (mind.pMagicType == "Water")
				{
					serverkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " waterkills");
					serverkills++;
					UnityEngine.PlayerPrefs.SetInt(_PlayerName + " waterkills", serverkills);
					achievements.waterIs++;
				}

				if (mind.pMagicType == "Wind")
				{
					serverkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " windkills");
					serverkills++;
					UnityEngine.PlayerPrefs.SetInt(_PlayerName + " windkills", serverkills);
					achievements.airIs++;
				}

				if (mind.pMagicType == "Earth")
				{
					serverkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " earthkills");
					serverkills++;
					UnityEngine.PlayerPrefs.SetInt(_PlayerName + " earthkills", serverkills);
					achievements.earthIs++;
				}
			}
			else
			{
				if (mind.playerAtSword)
				{
					if (mind.pWeaponType == "Sword")
					{
						serverkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " swordkills");
						serverkills++;
						UnityEngine.PlayerPrefs.SetInt(_PlayerName + " swordkills", serverkills);
						achievements.swordIs++;
					}

					if (mind.pWeaponType == "Axe")
					{
						serverkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " axekills");
						serverkills++;
						UnityEngine.PlayerPrefs.SetInt(_PlayerName + " axekills", serverkills);
						achievements.axeIs++;
					}

					if (mind.pWeaponType == "Blunt")
					{
						serverkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " bluntkills");
						serverkills++;
						UnityEngine.PlayerPrefs.SetInt(_PlayerName + " bluntkills", serverkills);
						achievements.bluntIs++;
					}
				}

				if (mind.playerAtBow)
				{
					serverkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " bowkills");
					serverkills++;
					UnityEngine.PlayerPrefs.SetInt(_PlayerName + " bowkills", serverkills);
					achievements.bowIs++;
				}

				if (mind.playerAtXBow)
				{
					serverkills = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " xbowkills");
					serverkills++;
					UnityEngine.PlayerPrefs.SetInt(_PlayerName + " xbowkills", serverkills);
					achievements.xbowIs++;
				}
			}

			// Each of the four hunting quests adds the kill to the shared hunting counter.
			if ((((mind.playerActiveQuest == "Hunting1" || mind.playerActiveQuest == "Hunting2") || mind.playerActiveQuest == "Hunting3") || mind.playerActiveQuest == "Hunting4"))
			{
				int huntingKills = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " huntingmonster");
				huntingKills++;
				UnityEngine.PlayerPrefs.SetInt(_PlayerName + " huntingmonster", huntingKills);
				achievements.huntingIs++;
			}

			mind.monster_dies = true;
			mind.playerExperiencePoints += EXPVAL;
			mind.playerGold += Gold;
			mind.playerSilver += Silver;
			mind.playerCopper += Copper;
			// Zeroing the turn count stops any further monster actions in this round.
			mind.monsterturncount = 0;
			diing = true;
			script.Die();
			dieTimer = UnityEngine.Time.time;
			mind.nextCreature = true;
			mind.enemyAtTarget = false;
			mind.enemyLocked = false;
		}

		if ((dieTimer + 2f) < UnityEngine.Time.time && diing)
		{
			mind.monstercount--;
			iSeeYou = false;
			mind.monster_dies = false;
			mind.warriorToMonster = false;
			mind.monsterToWarrior = false;
			mind.cheatblocker = false;
			mind.playMoneysound = true;
			mind.monster_was_hit_sound = false;
			int goblinKills = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " monster5");
			goblinKills++;
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster5", goblinKills);
			achievements.gobIs++;
			if (goblinType == 4)
			{
				int zombiekills = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " zombie");
				zombiekills++;
				UnityEngine.PlayerPrefs.SetInt(_PlayerName + " zombie", zombiekills);
				achievements.zomIs++;
			}

			iDie = false;
			diing = false;
			mind.monsterNumberIsDead = objectNumber;
			// Destroy takes effect at the end of the frame, so the boss code below still runs and
			// uses this transform's position.
			UnityEngine.Object.Destroy(gameObject);
			if (goblinType == 3)
			{
				mind.levelDone = true;
				mind.levelDoneText = true;
				mind.masterIsDead = true;
				// The loot item number is placed in mind.item_number before the sack is spawned.
				// bossMonsterLoot is then reset so the loot drops only once.
				if (mind.bossMonsterLoot > 0)
				{
					mind.item_number = mind.bossMonsterLoot;
					UnityEngine.Object.Instantiate(LootSack, transform.position, UnityEngine.Quaternion.identity);
					UnityEngine.AudioSource.PlayClipAtPoint(SackSound, transform.position, soundVolume);
					mind.bossMonsterLoot = 0;
				}
			}
		}
	}

	/// <summary>
	/// A click on an unlocked goblin requests a lock. If no target exists it sets enemyAtTarget; if
	/// one does, it sets newMonsterIsLocked so the current target releases first, as handled in
	/// Update. Every click publishes this goblin's position and sheet to mind.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (!meIsLocked)
		{
			if (!mind.monster_dies && !mind.magic_now)
			{
				if (mind.enemyAtTarget)
					mind.newMonsterIsLocked = true;
				else
					mind.enemyAtTarget = true;
				imTheNewMonster = true;
			}
		}

		mind.combatEnemyPosition = transform.position;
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
	/// Obstacle avoidance with sphere casts of radius 0.1, starting 0.2 above the goblin. It can
	/// return early, and it places a detour waypoint when something blocks the way ahead.
	/// </summary>
	public virtual void WayFinder()
	{
		if (aggroTarget != null)
		{
			float stuckTime = default(float);
			bool LookOnce = default(bool);
			// While any of these three flags is set, the goblin turns toward the player before the
			// probes below run.
			if (waypointBlock || atIdleWaypoint || nextIdle)
			{
				if (!LookOnce)
				{
					stuckTime = UnityEngine.Time.time;
					LookOnce = true;
				}

				UnityEngine.Vector3 targetPosition = aggroTarget.transform.position;
				targetPosition.y = transform.position.y;
				UnityEngine.Quaternion rotate = UnityEngine.Quaternion.LookRotation(targetPosition - transform.position);
				transform.rotation = UnityEngine.Quaternion.Slerp(transform.rotation, rotate, UnityEngine.Time.deltaTime * damp);
				if ((stuckTime + 0.5f) < UnityEngine.Time.time)
				{
					LookOnce = false;
					waypointBlock = false;
					atIdleWaypoint = false;
					nextIdle = false;
				}
			}

			UnityEngine.RaycastHit rayhit = default(UnityEngine.RaycastHit);
			UnityEngine.Vector3 target = aggroTarget.transform.position;
			// The cast toward the player aims 0.4 below the player's position and reaches 25
			// units. It returns early only when that cast hit a collider tagged Player or
			// TrapTrigger; in that case no detour is made.
			target.y = target.y - 0.4f;
			UnityEngine.Vector3 TestForward = target - transform.position;
			UnityEngine.Vector3 TestFront = transform.TransformDirection(UnityEngine.Vector3.forward);
			UnityEngine.Vector3 TestRight1 = transform.TransformDirection(0.1f, 0, 0);
			UnityEngine.Vector3 TestLeft1 = transform.TransformDirection(-0.1f, 0, 0);
			UnityEngine.Vector3 TestRight2 = transform.TransformDirection(0.3f, 0, 0);
			UnityEngine.Vector3 TestLeft2 = transform.TransformDirection(-0.3f, 0, 0);
			bool right = true;
			bool left = true;
			UnityEngine.Vector3 raypos = transform.position;
			raypos.y = raypos.y + 0.2f;
			UnityEngine.Vector3 raypos2 = raypos;
			UnityEngine.Vector3 raypos3 = raypos;
			if (UnityEngine.Physics.SphereCast(raypos, 0.1f, TestForward, out rayhit, 25f) || mind.turnInProgress && !attacking && !attackSend)
			{
				if (rayhit.collider != null && (rayhit.collider.tag == "Player" || rayhit.collider.tag == "TrapTrigger"))
					return;
			}

			// An obstacle within 0.8 ahead widens the side probes from 0.1 to 0.3 along the
			// goblin's local x axis and sets mind.waydouble.
			if (UnityEngine.Physics.SphereCast(raypos, 0.1f, TestFront, out rayhit, 0.8f) && rayhit.collider.tag != "Player")
			{
				TestRight1 = TestRight2;
				TestLeft1 = TestLeft2;
				mind.waydouble = true;
				UnityEngine.MonoBehaviour.print("double");
			}

			// An obstacle within 1.2 ahead triggers the side probes, each 0.8 long. If both sides
			// are free the side is chosen by the sign of verify.y, with positive going left. If
			// one side is free that side is taken. If neither is free the goblin goes back, with a
			// waypoint distance of 1.5. Each case spawns ThePoint at the goblin and raises mind's
			// waypoint flags.
			if (UnityEngine.Physics.SphereCast(raypos, 0.1f, TestFront, out rayhit, 1.2f) && rayhit.collider.tag != "Player")
			{
				UnityEngine.MonoBehaviour.print("da ist was im Weg + " + rayhit.collider);
				UnityEngine.MonoBehaviour.print(verify.y);
				if (UnityEngine.Physics.SphereCast(raypos, 0.1f, TestRight1, out rayhit, 0.8f) && rayhit.collider.tag != "Player")
				{
					right = false;
					UnityEngine.MonoBehaviour.print("rechts doof");
				}

				if (UnityEngine.Physics.SphereCast(raypos, 0.1f, TestLeft1, out rayhit, 0.8f) && rayhit.collider.tag != "Player")
				{
					left = false;
					UnityEngine.MonoBehaviour.print("links doof");
				}

				if (left)
				{
					if (right)
					{
						if (verify.y > 0)
						{
							atWaypoint = true;
							ownWaypoint1 = true;
							mind.waypointnumber = objectNumber;
							mind.move_waypoint = true;
							mind.wayleft = true;
							mind.waypointset = true;
							mind.waypoint_dist = 1.2f;
							UnityEngine.Object.Instantiate(ThePoint, transform.position, transform.rotation);
							UnityEngine.MonoBehaviour.print("links");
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
							UnityEngine.Object.Instantiate(ThePoint, transform.position, transform.rotation);
							UnityEngine.MonoBehaviour.print("rechts");
						}
					}
				}

				if (left && !right)
				{
					UnityEngine.MonoBehaviour.print("links_rum");
					atWaypoint = true;
					ownWaypoint1 = true;
					mind.waypointnumber = objectNumber;
					mind.move_waypoint = true;
					mind.wayleft = true;
					mind.waypointset = true;
					mind.waypoint_dist = 1.2f;
					UnityEngine.Object.Instantiate(ThePoint, transform.position, transform.rotation);
				}

				if (right && !left)
				{
					UnityEngine.MonoBehaviour.print("rechts_rum");
					atWaypoint = true;
					ownWaypoint1 = true;
					mind.waypointnumber = objectNumber;
					mind.move_waypoint = true;
					mind.wayleft = false;
					mind.waypointset = true;
					mind.waypoint_dist = 1.2f;
					UnityEngine.Object.Instantiate(ThePoint, transform.position, transform.rotation);
				}

				if (!left && !right)
				{
					UnityEngine.MonoBehaviour.print("zur�ck");
					atWaypoint = true;
					ownWaypoint1 = true;
					mind.waypointnumber = objectNumber;
					mind.move_waypoint = true;
					mind.wayleft = false;
					mind.waypointset = true;
					mind.waypoint_dist = 1.5f;
					mind.wayback = true;
					UnityEngine.Object.Instantiate(ThePoint, transform.position, transform.rotation);
				}

				right = true;
				left = true;
			}
		}
	}

	public virtual void Main()
	{
	}
}
