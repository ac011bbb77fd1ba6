/*
 * Runs one scorpion enemy. At spawn it copies its setup from the shared static `mind` fields, then
 * on its first free frame it has the "monsterLoader" object fill mind's monster_* fields and
 * copies them into its own stat sheet. Each frame, Update reacts to flags that other scripts set
 * on mind (hits, blocks, lock-on, turn order) and picks one of three behaviours: wandering between
 * tagged idle waypoints, chasing the player through the Aggro coroutine outside combat, or
 * turn-based acting through CombatAttack and CombatWalk. WayFinder sphere-casts toward the player
 * and, when the path is blocked, spawns a detour waypoint and raises mind flags for it. CombatDie
 * pays out rewards, counts kills in PlayerPrefs and destroys the object three seconds after death.
 */
using Boo.Lang.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The stat fields from Description to Copper are overwritten from mind's monster_* values when the
/// sheet loads, so values set in the Inspector for them do not last.
/// </summary>
[Serializable]
public class Scorpion_script : MonoBehaviour
{
	/// <summary>
	/// Copied from mind in Awake. It forms the "way" tag of this monster's own detour waypoint and
	/// is written to mind.waypointnumber whenever that waypoint must be destroyed.
	/// </summary>
	public int objectNumber;
	/// <summary>
	/// Stays false until Update has copied the loaded stats. mind.monsterIsLoading acts as a lock,
	/// so only one monster loads per frame.
	/// </summary>
	private bool sheetLoaded;
	public Transform ScorpionEffect;
	public Transform HitText;
	public Transform initiativeText;
	public Transform icon1;
	public Transform icon2;
	public Transform icon3;
	/// <summary>
	/// Height added above the monster's position for hit text and turn-order icons.
	/// </summary>
	public float HitText_above_additioner = 0.5f;
	public bool iAmAtCombatMode;
	public bool meIsLocked;
	private scorpion_animations script;
	private M_Turnindicator_script script2;
	private monster_healthbar script3;
	private Material_changer script4;
	/// <summary>
	/// Combat slot number; 0 means not yet registered. On aggro it becomes mind.monstercount + 1,
	/// indexes mind.InAggro and mind.Agilities, and is compared with mind.monsterNow to find whose
	/// turn it is.
	/// </summary>
	public int monsterNumber;
	/// <summary>
	/// Values 1–5 choose the loader message and material. Type 3 is scaled by 1.5 and ends the
	/// level on death, and type 4 also counts zombie kills.
	/// </summary>
	public int scorpionType = 1;
	/// <summary>
	/// Found by name only after the sheet loads. While it is null, Aggro, CombatAttack, CombatWalk,
	/// WayFinder and the proximity check do nothing.
	/// </summary>
	private GameObject aggroTarget;
	private GameObject loader;
	/// <summary>
	/// Rotation Slerp factor per second; higher values turn faster.
	/// </summary>
	public float damp = 2f;
	public float speed = 0.5f;
	/// <summary>
	/// Added to every arrival and reach threshold to allow for the body size.
	/// </summary>
	public float monstersizeadditioner = 0.6f;
	public GameObject monsterlootloader;
	/// <summary>
	/// Reused for different distances: to the idle target, to the chase target, or, inside
	/// CombatWalk, distance walked since the turn began.
	/// </summary>
	public float dist;
	/// <summary>
	/// Distance to the combat target circle captured between turns; CombatWalk sizes the move from
	/// this snapshot.
	/// </summary>
	public float real_dist;
	public Vector3 dist_target;
	public float distAttack;
	public float attacktimer;
	/// <summary>
	/// True once the monster has aggroed; it switches off idle wandering and switches on chasing
	/// and combat turns.
	/// </summary>
	public bool iSeeYou;
	/// <summary>
	/// Set by a click; Update turns it into meIsLocked once no lock handoff is pending.
	/// </summary>
	public bool imTheNewMonster;
	/// <summary>
	/// True while the monster steers toward its spawned "way"+objectNumber object instead of the
	/// player.
	/// </summary>
	public bool atWaypoint;
	public bool ownWaypoint1;
	public bool ownWaypoint2;
	public Vector3 waypointTarget;
	public Transform ThePoint;
	/// <summary>
	/// Look rotation toward the player taken in Aggro; the sign of its y component picks the detour
	/// side in WayFinder when both sides are free.
	/// </summary>
	public Quaternion verify;
	/// <summary>
	/// Set when a detour ended because the monster got stuck.
	/// </summary>
	public bool waypointBlock;
	public GameObject TheIdleTarget1;
	public GameObject TheIdleTarget2;
	public GameObject TheIdleTarget3;
	public GameObject TheIdleTarget4;
	public bool attackSend;
	public bool walking;
	public bool attacking;
	public bool iDie;
	public bool diing;
	public float dieTimer;
	public float waittimer;
	/// <summary>
	/// Set at the start of a walk turn and cleared at the end of each CombatWalk call; the turn
	/// gate in Update refuses a new action while it is set.
	/// </summary>
	public bool waiting;
	/// <summary>
	/// True while a stuck-detection window is open, starting at waitingTime - stuckTime and using
	/// dist_by_time as its baseline.
	/// </summary>
	public bool counter;
	public float waitingTime;
	public float dist_by_time;
	/// <summary>
	/// Length in seconds of each stuck-detection window.
	/// </summary>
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
	/// Walk allowance per combat turn; a long walk stops after UNITS / 2.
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
	/// Number of idle waypoints (up to four). Wandering runs only when there are at least two.
	/// </summary>
	public int idlewaypoints;
	public bool atIdleWaypoint;
	public bool startIdle;
	public bool nextIdle;
	public float idleTimer;
	public int IdleWaypointnumber;
	/// <summary>
	/// Seconds to rest at an idle waypoint; Random.Range(1, 5) on ints gives 1 to 4.
	/// </summary>
	public int idleWaittime;
	/// <summary>
	/// Index rolled from 1 to idlewaypoints; it is reset to 0 once used, so the choice happens only
	/// once per leg.
	/// </summary>
	public int idleRandom;
	public GameObject TheIdleTarget;
	public Vector3 idle_target;
	/// <summary>
	/// HP right after loading, kept as the maximum for the health bar and mind.monster_MAXHP.
	/// </summary>
	public int maxValue;
	public Transform LootSack;
	public AudioClip SackSound;
	public float soundVolume = 1f;
	public int _PlayerName;
	public object test;

	/// <summary>
	/// Awake runs during Instantiate, so the spawner's per-monster values are read before another
	/// spawn can change them. Clearing them keeps the next monster from inheriting this one's
	/// waypoints.
	/// </summary>
	public virtual void Awake()
	{
		objectNumber = mind.objectNumber;
		scorpionType = mind.scorpionType;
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
	/// Caches the child animation, turn-indicator, health-bar and material scripts that Update and
	/// the combat methods call later.
	/// </summary>
	public virtual void Start()
	{
		_PlayerName = mind.playerNumber;
		script = (scorpion_animations)GetComponentInChildren(typeof(scorpion_animations));
		script2 = (M_Turnindicator_script)GetComponentInChildren(typeof(M_Turnindicator_script));
		script3 = (monster_healthbar)GetComponentInChildren(typeof(monster_healthbar));
		script4 = (Material_changer)GetComponentInChildren(typeof(Material_changer));
		startIdle = true;
		if (mind.bossMonsterLoot > 0)
		{
			monsterlootloader = GameObject.Find("specialLoader");
			// The message name is built by appending the number. For example, bossMonsterLoot 7
			// sends "SpecialType7".
			monsterlootloader.SendMessage(RuntimeServices.op_Addition("SpecialType", mind.bossMonsterLoot));
		}
		if (!mind.combatMode)
		{
			mind.monsteranimationEnd = false;
		}
		soundVolume = mind.sfx_volume;
		// Only the first idlewaypoints targets are looked up and the rest stay null. The selection
		// code in Update checks idlewaypoints before it uses TheIdleTarget3 or TheIdleTarget4.
		if (idlewaypoints > 0)
		{
			TheIdleTarget1 = GameObject.FindWithTag(RuntimeServices.op_Addition("IdleWay", idleway1));
		}
		if (idlewaypoints > 1)
		{
			TheIdleTarget2 = GameObject.FindWithTag(RuntimeServices.op_Addition("IdleWay", idleway2));
		}
		if (idlewaypoints > 2)
		{
			TheIdleTarget3 = GameObject.FindWithTag(RuntimeServices.op_Addition("IdleWay", idleway3));
		}
		if (idlewaypoints > 3)
		{
			TheIdleTarget4 = GameObject.FindWithTag(RuntimeServices.op_Addition("IdleWay", idleway4));
		}
	}

	/// <summary>
	/// The steps run in order: stat load, renumbering, entering combat, lock handoff, taking hits
	/// and blocks, icons, death, idle wandering, chasing, combat turns, and finally proximity
	/// aggro. Later steps read flags set by earlier ones in the same frame.
	/// </summary>
	public virtual void Update()
	{
		if (mind.change_audio)
		{
			soundVolume = mind.sfx_volume;
		}
		if (!sheetLoaded)
		{
			// The loader writes into shared monster_* fields. The lock is taken and released
			// within this block, so stats from another monster's load cannot mix in.
			if (!mind.monsterIsLoading)
			{
				mind.monsterIsLoading = true;
				loader = GameObject.Find("monsterLoader");
				// Each type sends a different loader message. A type outside 1–5 sends none and
				// copies whatever monster_* values are already there.
				if (scorpionType == 1)
				{
					loader.SendMessage("Normalscorpion");
					script4.UseMat1();
				}
				else if (scorpionType == 2)
				{
					loader.SendMessage("Desertscorpion");
					script4.UseMat2();
				}
				else if (scorpionType == 3)
				{
					loader.SendMessage("Scorpionqueen");
					transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
					script4.UseMat1();
				}
				else if (scorpionType == 4)
				{
					loader.SendMessage("Zombiescorpion");
					script4.UseMat3();
				}
				else if (scorpionType == 5)
				{
					loader.SendMessage("Poisonscorpion");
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
				// Scales with player level using integer maths. For example, monster_HP 20 at
				// playerLevel 3 gives dynamicHP 60 / 5 = 12 and HP 32, and AP gains 3 - 1 = 2.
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
				aggroTarget = GameObject.Find("warrior_prefab");
				sheetLoaded = true;
				mind.monsterIsLoading = false;
				script3.SetHP(HP);
				script3.SetMAX(HP);
				maxValue = HP;
			}
		}
		// While mind.setting_new_monsternumber is set, each already-numbered monster takes the
		// next free slot and re-registers its aggro and agility there.
		if (mind.setting_new_monsternumber)
		{
			if (monsterNumber > 0)
			{
				monsterNumber = mind.monstercount + 1;
				mind.monstercount++;
				mind.InAggro[monsterNumber] = true;
				mind.Agilities[monsterNumber] = AGI;
				script.SetNumber(monsterNumber);
				script2.SetNumber(monsterNumber);
			}
		}
		if (mind.combatMode && !iAmAtCombatMode && !iDie && iSeeYou)
		{
			script.CombatIdle();
			iAmAtCombatMode = true;
			// Leaving a detour: setting destroy_waypoint together with this object's number
			// releases its waypoint.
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
			UnityEngine.Object.Destroy(gameObject);
		}
		// While this monster is the locked target and no monster is attacking, it publishes its
		// position as the combat target. tooFar is raised only in combat mode but is cleared in
		// any mode.
		if (meIsLocked && !mind.aMonsterAttacks)
		{
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01f;
			if (iSeeYou)
			{
				mind.enemyNumber = monsterNumber;
			}
			distAttack = Vector3.Distance(mind.targetcircle, transform.position);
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
		// Lock handoff. With monster A locked, a click on B sets B.imTheNewMonster and
		// mind.newMonsterIsLocked. A sees the flag, unlocks and clears it, and on a later frame B
		// takes the lock. Update order between A and B does not change the result.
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
		// Only the locked monster uses the hit. The damage amounts in mind are applied once and
		// then zeroed, and the updated stats are written back to mind.
		if (mind.monster_was_hit && mind.warriorToMonster && meIsLocked)
		{
			if (!mind.magic_now && !mind.combatClickDistance)
			{
				mind.combatMode = true;
			}
			// A first hit on an unaware monster aggroes it the same way the proximity check does,
			// taking a slot only if it has none.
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
				StartCoroutine_Auto(Aggro());
			}
			mind.monster_was_hit_sound = true;
			mind.hitTextposition = transform.position;
			mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
			mind.hitTextshow = true;
			Vector3 effectPosition = transform.position;
			effectPosition.y = effectPosition.y + 0.2f;
			UnityEngine.Object.Instantiate(ScorpionEffect, effectPosition, Quaternion.identity);
			// HP may go below zero; only AP, AGI, STR and DEX are clamped at 0. HP <= 0 is handled
			// by the death check below.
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
			mind.monster_damage = 0;
			mind.monster_AP_damage = 0;
			mind.monster_STR_damage = 0;
			mind.monster_DEX_damage = 0;
			mind.monster_AGI_damage = 0;
			script3.SetHP(HP);
			mind.warriorToMonster = false;
			mind.monster_was_hit = false;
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
		// A blocked hit aggroes and shows hit text like a hit, but applies no damage and spawns no
		// effect.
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
				StartCoroutine_Auto(Aggro());
			}
			mind.hitTextposition = transform.position;
			mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
			mind.hitTextshow = true;
			mind.warriorToMonster = false;
			mind.monster_has_blocked = false;
		}
		// Shows this monster's turn-order icon: icon2 for type 2, icon1 for all others. The
		// monster whose number matches clears the request.
		if (mind.showmonsterOrder && mind.monsterOrderNumber == monsterNumber)
		{
			mind.hitTextposition = transform.position;
			mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
			if (scorpionType == 2)
			{
				UnityEngine.Object.Instantiate(icon2, mind.hitTextposition, Quaternion.identity);
			}
			else
			{
				UnityEngine.Object.Instantiate(icon1, mind.hitTextposition, Quaternion.identity);
			}
			mind.showmonsterOrder = false;
		}
		// Once HP reaches zero, CombatDie runs every frame until the object is destroyed.
		if (HP <= 0)
		{
			iDie = true;
		}
		if (iDie)
		{
			CombatDie();
		}
		if (meIsLocked && mind.magic_now && !mind.elemental_attacking)
		{
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01f;
		}
		// Idle wandering: the first leg always heads to idleway1, which is looked up by tag each
		// frame until arrival.
		if (!iSeeYou && idlewaypoints > 1)
		{
			if (!atIdleWaypoint && startIdle)
			{
				IdleWaypointnumber = idleway1;
				TheIdleTarget = GameObject.FindWithTag(RuntimeServices.op_Addition("IdleWay", idleway1));
				idle_target = TheIdleTarget.transform.position;
				idle_target.y = transform.position.y;
				dist = Vector3.Distance(idle_target, transform.position);
				Quaternion to = Quaternion.LookRotation(idle_target - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, to, Time.deltaTime * damp);
				script.Walk();
			}
			// Arrival radius is 0.1 + monstersizeadditioner; with 0.6 that is 0.7. On arrival the
			// monster rests for idleWaittime seconds.
			if (dist < 0.1f + monstersizeadditioner)
			{
				if (startIdle || nextIdle)
				{
					atIdleWaypoint = true;
					startIdle = false;
					nextIdle = false;
					script.Idle();
					idleTimer = Time.time;
					idleWaittime = UnityEngine.Random.Range(1, 5);
				}
			}
			// Forward movement continues while farther than monstersizeadditioner alone, and it
			// uses the dist last computed in the start or next-leg steering.
			if (!(dist <= monstersizeadditioner))
			{
				if (startIdle || nextIdle)
				{
					transform.Translate(Vector3.forward * speed * Time.deltaTime);
				}
			}
			// When the rest ends, a random waypoint index is rolled and the next leg starts.
			if (atIdleWaypoint && !(idleTimer + idleWaittime >= Time.time))
			{
				atIdleWaypoint = false;
				idleRandom = UnityEngine.Random.Range(1, idlewaypoints + 1);
				nextIdle = true;
			}
			// If the rolled waypoint is the current one, the next one is used instead, wrapping to
			// the first. For example, with three points while at idleway2, a roll of 2 picks
			// idleway3. On later frames only the steering below runs toward the stored
			// idle_target.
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
				idle_target.y = transform.position.y;
				dist = Vector3.Distance(idle_target, transform.position);
				Quaternion to = Quaternion.LookRotation(idle_target - transform.position);
				// Half the usual damp, so turns between idle legs are slower.
				transform.rotation = Quaternion.Slerp(transform.rotation, to, Time.deltaTime * damp / 2);
				script.Walk();
			}
		}
		// While aggroed and not busy with a walk or attack, a new Aggro coroutine starts every
		// frame.
		if (iSeeYou)
		{
			if (!iDie)
			{
				if (!walking)
				{
					if (!attacking)
					{
						StartCoroutine_Auto(Aggro());
					}
				}
			}
		}
		if (mind.combatMode)
		{
			if (iSeeYou)
			{
				// The distance to the target circle is sampled only between turns, so a running
				// turn keeps the snapshot from when it began.
				if (!mind.turnInProgress)
				{
					dist_target = mind.targetcircle;
					dist_target.y = transform.position.y;
					dist = Vector3.Distance(dist_target, transform.position);
					real_dist = dist;
				}
				// A monster acts only when its number is mind.monsterNow, turns remain, nothing is
				// in progress, the idle animation is showing, no attack or walk is pending and the
				// turn-count display is hidden.
				if (mind.monsterturn && !iDie)
				{
					if (!mind.monster_dies)
					{
						if (monsterNumber == mind.monsterNow)
						{
							if (mind.monsterturncount != 0)
							{
								if (!mind.turnInProgress)
								{
									if (mind.animationIdle)
									{
										if (!attacking)
										{
											if (!mind.monsterToWarrior)
											{
												if (!waiting)
												{
													if (!mind.showturncount)
													{
														message = true;
														// Within reach it attacks, otherwise it walks. For
														// example, MeleeRange 1 with size 0.6 gives a reach
														// of 1.1.
														if (dist <= MeleeRange / 2 + monstersizeadditioner)
														{
															mind.turnInProgress = true;
															attacking = true;
															attacktimer = Time.time;
															CombatAttack();
															script.Attack();
														}
														else
														{
															real_dist = dist;
															counter = false;
															mind.combatTargetNow = true;
															attacktimer = Time.time;
															mind.turnInProgress = true;
															// The start position lets CombatWalk measure how far
															// this turn's walk has gone.
															mind.monsterstandshere = transform.position;
															walking = true;
															waiting = true;
															script.Walk();
															CombatWalk();
														}
													}
												}
											}
										}
									}
								}
							}
							// With no turns left, the monster releases the turn for others.
							if (mind.monsterturncount == 0)
							{
								mind.turnInProgress = false;
							}
						}
					}
				}
				// Walks and attacks span many frames; these calls advance them until they clear
				// turnInProgress.
				if (mind.turnInProgress)
				{
					if (walking)
					{
						CombatWalk();
					}
				}
				if (mind.turnInProgress)
				{
					if (attacking)
					{
						CombatAttack();
					}
				}
			}
		}
		if (aggroTarget != null)
		{
			Vector3 player = aggroTarget.transform.position;
			float distnow = Vector3.Distance(player, transform.position);
			// Aggro begins within half of AggroRange. For example, AggroRange 6 means 3 units.
			if (!(distnow > AggroRange / 2f))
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
					StartCoroutine_Auto(Aggro());
					iSeeYou = true;
				}
			}
		}
	}

	/// <summary>
	/// Mostly finishes in one frame. It turns toward the player or the detour waypoint and, outside
	/// combat, walks forward until within reach, then sets combat mode. A timed window checks for
	/// the monster standing still.
	/// </summary>
	public virtual IEnumerator Aggro()
	{
		Vector3 target = default(Vector3);
		if (aggroTarget != null)
		{
			if (!walking)
			{
				if (!attacking)
				{
					// Looks for a detour only on its own combat turn, or outside combat, and never
					// while already detouring.
					if ((!atWaypoint && mind.monsterturn && monsterNumber == mind.monsterNow) || (!mind.combatMode && !atWaypoint))
					{
						WayFinder();
					}
					target = aggroTarget.transform.position;
					// verify is taken toward the player before the target may be replaced by the
					// waypoint, so WayFinder always sees the player's direction.
					verify = Quaternion.LookRotation(target - transform.position);
					if (atWaypoint && !mind.waypointset)
					{
						GameObject waytarget = GameObject.FindGameObjectWithTag(RuntimeServices.op_Addition("way", objectNumber));
						target = waytarget.transform.position;
					}
					target.y = transform.position.y;
					Quaternion rotation = Quaternion.LookRotation(target - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damp);
				}
			}
			if (!mind.combatMode)
			{
				// Stands still while an elemental attack is running on this monster as the locked
				// target.
				if (!mind.elemental_attacking || !meIsLocked)
				{
					script.Walk();
					dist = Vector3.Distance(target, transform.position);
					if (dist >= MeleeRange / 2 + monstersizeadditioner)
					{
						transform.Translate(Vector3.forward * speed * Time.deltaTime);
					}
					else
					{
						if (!atWaypoint)
						{
							if (!mind.animationAttack)
							{
								if (!mind.healing_now)
								{
									if (!mind.magic_now)
									{
										if (!mind.combatClickDistance)
										{
											// Combat starts automatically on reaching the player,
											// unless the player is mid-attack animation, healing,
											// casting or using a ranged click.
											mind.combatMode = true;
										}
									}
								}
							}
							if (mind.animationIdle)
							{
								mind.combatClickAttack = false;
								mind.combatClickDistance = false;
								mind.combatClickWalk = false;
								mind.combatClickMagic = false;
							}
							script.CombatIdle();
							// Only this path suspends, for 0.3 seconds, before the waypoint check
							// below.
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
					// A window of stuckTime seconds opens with the current distance as baseline.
					// Rising 0.25 or more above the baseline restarts it. A window that ends
					// without that rise plays combat idle and, if detouring, drops the waypoint
					// and sets waypointBlock.
					if (!counter)
					{
						waitingTime = Time.time + stuckTime;
						counter = true;
						dist_by_time = dist;
					}
					if (!(dist < dist_by_time + 0.25f))
					{
						counter = false;
					}
					if (!(waitingTime >= Time.time))
					{
						if (!(dist >= dist_by_time + 0.25f))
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
			}
			if (!mind.combatMode)
			{
				if (mind.elemental_attacking && meIsLocked)
				{
					script.CombatIdle();
				}
			}
		}
	}

	/// <summary>
	/// Called once when the attack turn starts and then every frame while attacking. It publishes
	/// the attacker's stats to mind and holds aMonsterAttacks until the attack animation finishes.
	/// </summary>
	public virtual void CombatAttack()
	{
		if (aggroTarget != null)
		{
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
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01f;
			if (atWaypoint)
			{
				atWaypoint = false;
				mind.destroy_waypoint = true;
				mind.waypointnumber = objectNumber;
			}
			if (mind.monsterToWarrior)
			{
				if (attacking)
				{
					// attackSend makes sure EnemyAttack is sent only once per attack, and only
					// after other code sets mind.monsterToWarrior.
					if (!attackSend)
					{
						aggroTarget.SendMessage("EnemyAttack");
						attackSend = true;
						mind.monsterToWarrior = false;
					}
				}
			}
			// The turn ends only after the attack animation has ended and the idle animation is
			// back; then one turn is used and every attack flag is reset.
			if (!mind.monsteranimationEnd)
			{
				return;
			}
			if (mind.animationIdle)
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
	/// Advances a walk turn by one frame, either straight toward the player or toward the detour
	/// waypoint, and ends the turn when the allowance is used, reach is gained or the monster is
	/// stuck.
	/// </summary>
	public virtual void CombatWalk()
	{
		if (aggroTarget != null)
		{
			if (!atWaypoint)
			{
				WayFinder();
			}
			if (message)
			{
				message = false;
			}
			// Here dist is the distance walked, or the distance to the waypoint when detouring.
			// Walking 0.25 past the baseline restarts the window; a window of stuckTime seconds
			// without that progress ends the turn.
			if (!counter)
			{
				waitingTime = Time.time + stuckTime;
				counter = true;
				dist_by_time = atWaypoint ? dist : Vector3.Distance(mind.monsterstandshere, transform.position);
			}
			if (!(dist <= dist_by_time + 0.25f))
			{
				counter = false;
			}
			if (!(waitingTime >= Time.time))
			{
				if (!(dist >= dist_by_time + 0.25f))
				{
					mind.turnInProgress = false;
					walking = false;
					mind.monsterturncount--;
					script.Idle();
					if (atWaypoint)
					{
						atWaypoint = false;
						mind.destroy_waypoint = true;
						mind.waypointnumber = objectNumber;
					}
				}
			}
			if (!mind.turnInProgress)
			{
				return;
			}
			if (!atWaypoint)
			{
				dist = Vector3.Distance(mind.monsterstandshere, transform.position);
				Vector3 player = aggroTarget.transform.position;
				player.y = transform.position.y;
				Quaternion to = Quaternion.LookRotation(player - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, to, Time.deltaTime * damp);
				transform.Translate(Vector3.forward * speed * Time.deltaTime);
				// A target farther than a full move (UNITS/2 + MeleeRange/2 + size) stops the walk
				// after UNITS/2. For example, UNITS 4, MeleeRange 1, size 0.6 gives 3.1; with
				// real_dist 5 the walk stops after 2 units.
				if (!(real_dist <= UNITS / 2 + MeleeRange / 2 + monstersizeadditioner) && !(dist <= UNITS / 2))
				{
					mind.turnInProgress = false;
					walking = false;
					mind.monsterturncount--;
					if (mind.monsterturncount == 0)
					{
						script.CombatIdle();
					}
				}
				// A target within a full move but outside reach stops the walk when reach is
				// gained. For example, real_dist 2.5 stops after 2.5 - 0.5 - 0.6 = 1.4 units
				// walked.
				if (!(real_dist > UNITS / 2 + MeleeRange / 2 + monstersizeadditioner) && !(real_dist <= monstersizeadditioner + MeleeRange / 2))
				{
					if (!(dist < real_dist - MeleeRange / 2 - monstersizeadditioner))
					{
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						if (mind.monsterturncount == 0)
						{
							script.CombatIdle();
						}
					}
				}
				// Already within reach: the required walk is zero or negative, so the turn ends on
				// the first frame.
				if (!(real_dist > monstersizeadditioner + MeleeRange / 2))
				{
					if (!(dist < real_dist - MeleeRange / 2 - monstersizeadditioner))
					{
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						script.CombatIdle();
					}
				}
			}
			else
			{
				GameObject wayObject = null;
				if (!mind.waypointset)
				{
					wayObject = GameObject.FindGameObjectWithTag(RuntimeServices.op_Addition("way", objectNumber));
				}
				dist = Vector3.Distance(wayObject.transform.position, transform.position);
				Quaternion to = Quaternion.LookRotation(wayObject.transform.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, to, Time.deltaTime * damp);
				transform.Translate(Vector3.forward * speed * Time.deltaTime);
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
	}

	/// <summary>
	/// The first call pays out and starts the death animation; diing stops it from running again.
	/// Calls about three seconds later free the combat slot, count the kill and destroy the object.
	/// </summary>
	public virtual void CombatDie()
	{
		if (!diing)
		{
			mind.monsterNumber_dies = monsterNumber;
			int count = default(int);
			if (mind.elemental_attacking)
			{
				if (mind.pMagicType == "Fire")
				{
					// Keys are the player number followed by a suffix. For example, player 2 with
					// fire magic increments "2 firekills".
					count = PlayerPrefs.GetInt(RuntimeServices.op_Addition(_PlayerName, " firekills"));
					count++;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition(_PlayerName, " firekills"), count);
					achievements.fireIs++;
				}
				if (mind.pMagicType == "Water")
				{
					count = PlayerPrefs.GetInt(RuntimeServices.op_Addition(_PlayerName, " waterkills"));
					count++;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition(_PlayerName, " waterkills"), count);
					achievements.waterIs++;
				}
				if (mind.pMagicType == "Wind")
				{
					count = PlayerPrefs.GetInt(RuntimeServices.op_Addition(_PlayerName, " windkills"));
					count++;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition(_PlayerName, " windkills"), count);
					achievements.airIs++;
				}
				if (mind.pMagicType == "Earth")
				{
					count = PlayerPrefs.GetInt(RuntimeServices.op_Addition(_PlayerName, " earthkills"));
					count++;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition(_PlayerName, " earthkills"), count);
					achievements.earthIs++;
				}
			}
			else
			{
				if (mind.playerAtSword)
				{
					if (mind.pWeaponType == "Sword")
					{
						count = PlayerPrefs.GetInt(RuntimeServices.op_Addition(_PlayerName, " swordkills"));
						count++;
						PlayerPrefs.SetInt(RuntimeServices.op_Addition(_PlayerName, " swordkills"), count);
						achievements.swordIs++;
					}
					if (mind.pWeaponType == "Axe")
					{
						count = PlayerPrefs.GetInt(RuntimeServices.op_Addition(_PlayerName, " axekills"));
						count++;
						PlayerPrefs.SetInt(RuntimeServices.op_Addition(_PlayerName, " axekills"), count);
						achievements.axeIs++;
					}
					if (mind.pWeaponType == "Blunt")
					{
						count = PlayerPrefs.GetInt(RuntimeServices.op_Addition(_PlayerName, " bluntkills"));
						count++;
						PlayerPrefs.SetInt(RuntimeServices.op_Addition(_PlayerName, " bluntkills"), count);
						achievements.bluntIs++;
					}
				}
				if (mind.playerAtBow)
				{
					count = PlayerPrefs.GetInt(RuntimeServices.op_Addition(_PlayerName, " bowkills"));
					count++;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition(_PlayerName, " bowkills"), count);
					achievements.bowIs++;
				}
				if (mind.playerAtXBow)
				{
					count = PlayerPrefs.GetInt(RuntimeServices.op_Addition(_PlayerName, " xbowkills"));
					count++;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition(_PlayerName, " xbowkills"), count);
					achievements.xbowIs++;
				}
			}
			if (mind.playerActiveQuest == "Hunting1" || mind.playerActiveQuest == "Hunting2" || mind.playerActiveQuest == "Hunting3" || mind.playerActiveQuest == "Hunting4")
			{
				int huntingKills = PlayerPrefs.GetInt(RuntimeServices.op_Addition(_PlayerName, " huntingmonster"));
				huntingKills++;
				PlayerPrefs.SetInt(RuntimeServices.op_Addition(_PlayerName, " huntingmonster"), huntingKills);
				achievements.huntingIs++;
			}
			mind.monster_dies = true;
			mind.playerExperiencePoints += EXPVAL;
			mind.playerGold += Gold;
			mind.playerSilver += Silver;
			mind.playerCopper += Copper;
			// Zeroing the turn count stops any further monster actions this round.
			mind.monsterturncount = 0;
			diing = true;
			script.Die();
			dieTimer = Time.time;
			mind.nextCreature = true;
			mind.enemyAtTarget = false;
			mind.enemyLocked = false;
		}
		// Runs once, on the first call after dieTimer + 3 seconds has passed.
		if (!(dieTimer + 3f >= Time.time))
		{
			if (diing)
			{
				mind.monstercount--;
				iSeeYou = false;
				mind.monster_dies = false;
				mind.warriorToMonster = false;
				mind.monsterToWarrior = false;
				mind.cheatblocker = false;
				mind.playMoneysound = true;
				mind.monster_was_hit_sound = false;
				int scorpionKills = PlayerPrefs.GetInt(RuntimeServices.op_Addition(_PlayerName, " monster3"));
				scorpionKills++;
				PlayerPrefs.SetInt(RuntimeServices.op_Addition(_PlayerName, " monster3"), scorpionKills);
				achievements.scoIs++;
				if (scorpionType == 4)
				{
					int zombieKills = PlayerPrefs.GetInt(RuntimeServices.op_Addition(_PlayerName, " zombie"));
					zombieKills++;
					PlayerPrefs.SetInt(RuntimeServices.op_Addition(_PlayerName, " zombie"), zombieKills);
					achievements.zomIs++;
				}
				iDie = false;
				diing = false;
				mind.monsterNumberIsDead = objectNumber;
				// Destroy takes effect at the end of the frame, so the boss handling below can
				// still use transform.
				UnityEngine.Object.Destroy(gameObject);
				if (scorpionType == 3)
				{
					mind.levelDone = true;
					mind.levelDoneText = true;
					mind.masterIsDead = true;
					if (mind.bossMonsterLoot > 0)
					{
						mind.item_number = mind.bossMonsterLoot;
						// The boss loot sack appears where the queen died, with mind.item_number
						// set to the pending loot before spawning.
						UnityEngine.Object.Instantiate(LootSack, transform.position, Quaternion.identity);
						AudioSource.PlayClipAtPoint(SackSound, transform.position, soundVolume);
						mind.bossMonsterLoot = 0;
					}
				}
			}
		}
	}

	/// <summary>
	/// Clicking an unlocked monster while no monster is dying and no spell is active makes it the
	/// target, or requests a handoff if another is already targeted. The stat publish below runs on
	/// every click, so the UI shows this monster either way.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (!meIsLocked)
		{
			if (!mind.monster_dies)
			{
				if (!mind.magic_now)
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
			}
		}
		mind.combatEnemyPosition = transform.position;
		mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01f;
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
	/// Checks for a clear path to the player. If blocked ahead, it probes both sides and spawns one
	/// detour waypoint, telling mind which side or backward to go.
	/// </summary>
	public virtual void WayFinder()
	{
		if (aggroTarget != null)
		{
			float waittime = default(float);
			bool wait = default(bool);
			// While a detour was blocked or idle wandering is active, the monster first turns
			// toward the player.
			if (waypointBlock || atIdleWaypoint || nextIdle)
			{
				if (!wait)
				{
					waittime = Time.time;
					wait = true;
				}
				Vector3 player = aggroTarget.transform.position;
				player.y = transform.position.y;
				Quaternion to = Quaternion.LookRotation(player - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, to, Time.deltaTime * damp);
				if (!(waittime + 0.5f >= Time.time))
				{
					wait = false;
					waypointBlock = false;
					atIdleWaypoint = false;
					nextIdle = false;
				}
			}
			// Casts start 0.2 above the monster's feet and aim 0.4 below the player's position.
			RaycastHit hit = default(RaycastHit);
			Vector3 point = aggroTarget.transform.position;
			point.y = point.y - 0.4f;
			Vector3 targetheight = point - transform.position;
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			Vector3 rightside = transform.TransformDirection(0.1f, 0f, 0f);
			Vector3 leftside = transform.TransformDirection(-0.1f, 0f, 0f);
			Vector3 rightside2 = transform.TransformDirection(0.3f, 0f, 0f);
			Vector3 leftside2 = transform.TransformDirection(-0.3f, 0f, 0f);
			bool right = true;
			bool left = true;
			Vector3 coneUp = transform.position;
			coneUp.y = coneUp.y + 0.2f;
			// A sphere cast of radius 0.15, up to 25 units toward the player. If the first
			// collider hit is the Player or a TrapTrigger, no detour is needed.
			if (UnityEngine.Physics.SphereCast(coneUp, 0.15f, targetheight, out hit, 25f) || (mind.turnInProgress && !attacking && !attackSend))
			{
				if (hit.collider != null && (hit.collider.tag == "Player" || hit.collider.tag == "TrapTrigger"))
				{
					return;
				}
			}
			// An obstacle within 0.8 ahead widens the side probes from 0.1 to 0.3 and sets
			// mind.waydouble.
			if (UnityEngine.Physics.SphereCast(coneUp, 0.15f, forward, out hit, 0.8f) && hit.collider.tag != "Player")
			{
				rightside = rightside2;
				leftside = leftside2;
				mind.waydouble = true;
			}
			// An obstacle within 1.2 ahead starts a detour. The side probes reach 0.8, and the
			// four left/right cases below are exclusive, so one waypoint spawns.
			if (UnityEngine.Physics.SphereCast(coneUp, 0.15f, forward, out hit, 1.2f) && hit.collider.tag != "Player")
			{
				if (UnityEngine.Physics.SphereCast(coneUp, 0.15f, rightside, out hit, 0.8f) && hit.collider.tag != "Player")
				{
					right = false;
				}
				if (UnityEngine.Physics.SphereCast(coneUp, 0.15f, leftside, out hit, 0.8f) && hit.collider.tag != "Player")
				{
					left = false;
				}
				if (left)
				{
					if (right)
					{
						// With both sides free, a positive verify.y sends the detour left,
						// otherwise right.
						if (!(verify.y <= 0f))
						{
							atWaypoint = true;
							ownWaypoint1 = true;
							mind.waypointnumber = objectNumber;
							mind.move_waypoint = true;
							mind.wayleft = true;
							mind.waypointset = true;
							mind.waypoint_dist = 1.2f;
							UnityEngine.Object.Instantiate(ThePoint, transform.position, transform.rotation);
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
						}
					}
				}
				if (left)
				{
					if (!right)
					{
						atWaypoint = true;
						ownWaypoint1 = true;
						mind.waypointnumber = objectNumber;
						mind.move_waypoint = true;
						mind.wayleft = true;
						mind.waypointset = true;
						mind.waypoint_dist = 1.2f;
						UnityEngine.Object.Instantiate(ThePoint, transform.position, transform.rotation);
					}
				}
				if (right)
				{
					if (!left)
					{
						atWaypoint = true;
						ownWaypoint1 = true;
						mind.waypointnumber = objectNumber;
						mind.move_waypoint = true;
						mind.wayleft = false;
						mind.waypointset = true;
						mind.waypoint_dist = 1.2f;
						UnityEngine.Object.Instantiate(ThePoint, transform.position, transform.rotation);
					}
				}
				// With both sides blocked, the detour goes backward with a longer distance of 1.5.
				if (!right)
				{
					if (!left)
					{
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
				}
			}
		}
	}

	/// <summary>
	/// Waits 0.1 seconds and ends without changing any state.
	/// </summary>
	public virtual IEnumerator Main()
	{
		yield return new WaitForSeconds(0.1f);
	}
}
