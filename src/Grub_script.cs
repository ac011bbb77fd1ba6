/*
 * Drives one grub enemy in a turn-based Unity game. It takes its spawn values and stats from
 * static fields on mind and wanders between tagged idle waypoints. It turns hostile when the
 * player comes within half its AggroRange or hits it while it is the selected target, then chases,
 * and in combat mode it walks or attacks only on its own monster turn. Almost all coordination
 * goes through shared static flags on mind: other code sets flags such as monster_was_hit or
 * monsterturn, Update polls them every frame, and the grub writes back damage, attack requests,
 * turn-count decrements and kill rewards. Aggro, CombatWalk, CombatAttack and CombatDie are
 * re-entered frame by frame rather than looping, and WayFinder spawns a ThePoint detour marker
 * when sphere casts find an obstacle ahead.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Grub_script : MonoBehaviour
{
	/// <summary>
	/// Copied from mind in Awake; it forms this grub's combat waypoint tag "way"+objectNumber and
	/// is reported through mind.waypointnumber and mind.monsterNumberIsDead.
	/// </summary>
	public int objectNumber = 0;
	/// <summary>
	/// Stays false until Update has pulled this grub's stats from the monster loader, which limits
	/// that load to one pass.
	/// </summary>
	private bool sheetLoaded = false;
	public Transform GrubEffect;
	public Transform HitText;
	public Transform initiativeText;
	public Transform icon1;
	/// <summary>
	/// Height added to the grub's position for the hit text and the turn-order icon.
	/// </summary>
	public float HitText_above_additioner = 0.5f;
	/// <summary>
	/// Set the first time combat mode starts while this grub is aggroed, so the switch to the
	/// combat idle animation and the dropping of waypoint and idle state happen once.
	/// </summary>
	public bool iAmAtCombatMode = false;
	/// <summary>
	/// True while this grub is the player's selected target. Only a locked grub applies the hit and
	/// block flags and publishes mind.combatEnemyPosition.
	/// </summary>
	public bool meIsLocked = false;
	/// <summary>
	/// The four child components are looked up in Start and used from the first Update on.
	/// </summary>
	private grub_animations script;
	private M_Turnindicator_script script2;
	private monster_healthbar script3;
	private Material_changer script4;
	/// <summary>
	/// Stays 0 until the grub aggroes, then takes mind.monstercount + 1. It indexes mind.InAggro
	/// and mind.Agilities and is compared with mind.monsterNow to decide whose turn it is.
	/// </summary>
	public int monsterNumber = 0;
	/// <summary>
	/// Values 1 to 5 pick the loader message and material. Type 3 is scaled to 1.5 and ends the
	/// level on death, and type 4 also counts zombie kills.
	/// </summary>
	public int grubType = 1;
	/// <summary>
	/// Found by the name "warrior_prefab" when the stats load. While it is null, Aggro,
	/// CombatAttack, CombatWalk and WayFinder do nothing.
	/// </summary>
	private GameObject aggroTarget;
	private GameObject loader;
	public float damp = 2;
	public float speed = 0.5f;
	/// <summary>
	/// Body-size slack added to every arrival and range check, for example 0.1 + 0.6 = 0.7 for
	/// reaching an idle waypoint.
	/// </summary>
	public float monstersizeadditioner = 0.6f;
	public GameObject monsterlootloader;
	/// <summary>
	/// Shared distance reused by idle walking, Aggro and CombatWalk, so its meaning depends on
	/// which of them wrote it last.
	/// </summary>
	public float dist = 0;
	/// <summary>
	/// Distance to mind.targetcircle at the start of a combat turn; CombatWalk uses it to choose
	/// the far, middle or near stopping rule.
	/// </summary>
	public float real_dist = 0;
	public Vector3 dist_target;
	public float distAttack = 0;
	public float attacktimer = 0;
	public bool iSeeYou = false;
	public bool imTheNewMonster = false;
	/// <summary>
	/// True while the grub follows its own detour waypoint from WayFinder.
	/// </summary>
	public bool atWaypoint = false;
	public bool ownWaypoint1 = false;
	public bool ownWaypoint2 = false;
	public Vector3 waypointTarget;
	public Transform ThePoint;
	/// <summary>
	/// Rotation toward the player computed in Aggro; the sign of its y component picks the left or
	/// right detour in WayFinder.
	/// </summary>
	public Quaternion verify;
	/// <summary>
	/// Set when a chase stalls on a waypoint; WayFinder then spends half a second turning to face
	/// the player before it may place a new one.
	/// </summary>
	public bool waypointBlock = false;
	public GameObject TheIdleTarget1;
	public GameObject TheIdleTarget2;
	public GameObject TheIdleTarget3;
	public GameObject TheIdleTarget4;
	/// <summary>
	/// Keeps EnemyAttack from being sent to the player more than once per attack.
	/// </summary>
	public bool attackSend = false;
	public bool walking = false;
	public bool attacking = false;
	public bool iDie = false;
	public bool diing = false;
	public float dieTimer = 0;
	public float waittimer = 0;
	public bool waiting = false;
	public bool counter = false;
	/// <summary>
	/// Deadline for the stuck check, set stuckTime seconds after the distance snapshot in
	/// dist_by_time.
	/// </summary>
	public float waitingTime = 0;
	public float dist_by_time;
	public float stuckTime = 2f;
	public bool message = false;
	public string Description;
	public int STR = 0;
	public int DEX = 0;
	public int CON = 0;
	public int INT = 0;
	public int AGI = 0;
	public int LUC = 0;
	public float UNITS = 0;
	public int BLOCK = 0;
	public int HP = 0;
	/// <summary>
	/// Level bonus: monster_HP * playerLevel / 5 in integer math. For example, 20 HP at level 3
	/// gives 12, so HP is 32.
	/// </summary>
	public int dynamicHP = 0;
	public int AP = 0;
	public int dynamicAP = 0;
	public int WeaponBonus = 0;
	public int EXPVAL = 0;
	public int MINDAMAGE = 0;
	public int MAXDAMAGE = 0;
	public float AggroRange = 0;
	public float MeleeRange = 0;
	public float MagicRange = 0;
	public float ProjectileRange = 0;
	public int Gold = 0;
	public int Silver = 0;
	public int Copper = 0;
	public int idleway1 = 0;
	public int idleway2 = 0;
	public int idleway3 = 0;
	public int idleway4 = 0;
	/// <summary>
	/// Number of idle waypoints, 0 to 4. Wandering runs only when there are at least two.
	/// </summary>
	public int idlewaypoints = 0;
	public bool atIdleWaypoint = false;
	public bool startIdle = false;
	public bool nextIdle = false;
	public float idleTimer = 0;
	/// <summary>
	/// Tag number of the current idle target; the next pick compares against it so the grub does
	/// not choose the same point twice in a row.
	/// </summary>
	public int IdleWaypointnumber = 0;
	public int idleWaittime = 0;
	public int idleRandom = 0;
	public GameObject TheIdleTarget;
	public Vector3 idle_target;
	/// <summary>
	/// Full HP after loading, sent as mind.monster_MAXHP for the health display.
	/// </summary>
	public int maxValue = 0;
	public Transform LootSack;
	public AudioClip SackSound;
	public float soundVolume = 1f;
	/// <summary>
	/// Player number used as the prefix of the PlayerPrefs kill-counter keys, for example "2
	/// firekills".
	/// </summary>
	public int _PlayerName;
	public object test;
	/// <summary>
	/// Together with blocked, times the half-second face-the-player pause in WayFinder.
	/// </summary>
	private float blockTime;
	private bool blocked;
	
	/// <summary>
	/// Copies the spawn parameters that the spawner left on mind, then zeroes the waypoint fields
	/// and clears mind.instatiating so the next spawn starts from clean values. The spawner has to
	/// fill these before instantiation, because Awake runs during Instantiate.
	/// </summary>
	public virtual void Awake ()
	{
		objectNumber = mind.objectNumber;
		grubType = mind.grubType;
		idlewaypoints = mind.waypointcount;
		print("idlewaypoints "+idlewaypoints+" GrubType "+grubType);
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
	/// Caches the child components and starts wandering by setting startIdle. It resolves only as
	/// many idle targets as idlewaypoints says: with 3, targets 1 to 3 are found and TheIdleTarget4
	/// stays null.
	/// </summary>
	public virtual void Start ()
	{
		_PlayerName = mind.playerNumber;
		script = (grub_animations)GetComponentInChildren(typeof(grub_animations));
		script2 = (M_Turnindicator_script)GetComponentInChildren(typeof(M_Turnindicator_script));
		script3 = (monster_healthbar)GetComponentInChildren(typeof(monster_healthbar));
		script4 = (Material_changer)GetComponentInChildren(typeof(Material_changer));
		startIdle = true;
		// A boss loot number is sent as a message name, so 2 calls "SpecialType2" on the
		// specialLoader object.
		if (mind.bossMonsterLoot > 0) {
			monsterlootloader = GameObject.Find("specialLoader");
			monsterlootloader.SendMessage("SpecialType"+mind.bossMonsterLoot);
		}
		// Outside combat this clears a leftover end-of-animation flag, which CombatAttack uses to
		// finish an attack.
		if (!mind.combatMode) {
			mind.monsteranimationEnd = false;
		}
		soundVolume = mind.sfx_volume;
		if (idlewaypoints > 0) {
			TheIdleTarget1 = GameObject.FindWithTag("IdleWay"+idleway1);
		}
		if (idlewaypoints > 1) {
			TheIdleTarget2 = GameObject.FindWithTag("IdleWay"+idleway2);
		}
		if (idlewaypoints > 2) {
			TheIdleTarget3 = GameObject.FindWithTag("IdleWay"+idleway3);
		}
		if (idlewaypoints > 3) {
			TheIdleTarget4 = GameObject.FindWithTag("IdleWay"+idleway4);
		}
	}

	/// <summary>
	/// Runs in a fixed order each frame: load stats, renumber, enter combat, lock handling, apply
	/// hits and blocks, death check, idle wandering, chasing, turn actions, and finally range-based
	/// aggro. Later steps read flags the earlier ones just changed.
	/// </summary>
	public virtual void Update ()
	{
		if (mind.change_audio) {
			soundVolume = mind.sfx_volume;
		}
		// mind.monsterIsLoading lets only one grub use the shared loader at a time. SendMessage
		// runs the handler at once, so the mind.monster_* values read right below are whatever
		// that handler left there.
		if (!sheetLoaded && !mind.monsterIsLoading) {
			mind.monsterIsLoading = true;
			loader = GameObject.Find("monsterLoader");
			if (grubType == 1) {
				loader.SendMessage("Normalgrub");
				script4.UseMat1();
			} else if (grubType == 2) {
				loader.SendMessage("Angrygrub");
				script4.UseMat2();
			} else if (grubType == 3) {
				loader.SendMessage("Grubqueen");
				transform.localScale = new Vector3(1.5f,1.5f,1.5f);
				script4.UseMat1();
			} else if (grubType == 4) {
				loader.SendMessage("Zombiegrub");
				script4.UseMat3();
			} else if (grubType == 5) {
				loader.SendMessage("Poisongrub");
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
			// dynamicAP is playerLevel - 1, so a level 1 player adds nothing to AP.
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
			// The health bar starts full, with its current value and maximum both set to the
			// loaded HP.
			script3.SetHP(HP);
			script3.SetMAX(HP);
			maxValue = HP;
		}
		
		// While mind.setting_new_monsternumber is set, every grub that already has a number takes
		// the next free one. Grubs are renumbered in the order their Update calls run, and each
		// re-registers in InAggro and Agilities.
		if (mind.setting_new_monsternumber && monsterNumber > 0) {
			monsterNumber = mind.monstercount + 1;
			mind.monstercount ++;
			mind.InAggro[monsterNumber] = true;
			mind.Agilities[monsterNumber] = AGI;
			script.SetNumber(monsterNumber);
			script2.SetNumber(monsterNumber);
		}
		
		// Combat starting while this grub is aggroed drops any detour waypoint, handing it to mind
		// for destruction, and stops idle wandering.
		if (mind.combatMode && !iAmAtCombatMode && !iDie && iSeeYou) {
			script.CombatIdle();
			iAmAtCombatMode = true;
			if (atWaypoint) {
				atWaypoint = false;
				mind.destroy_waypoint = true;
				mind.waypointnumber = objectNumber;
			}
			if (startIdle || nextIdle || atIdleWaypoint) {
				atIdleWaypoint = false;
				startIdle = false;
				nextIdle = false;
			}
		}
		if (mind.playerIsDead) {
			UnityEngine.Object.Destroy(gameObject);
		}
		// The locked target publishes its position slightly raised and tells the player whether
		// targetcircle is within melee range. Outside combat mode an out-of-range result leaves
		// tooFar unchanged.
		if (meIsLocked && !mind.aMonsterAttacks) {
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01f;
			if (iSeeYou) {
				mind.enemyNumber = monsterNumber;
			}
			distAttack = Vector3.Distance(mind.targetcircle,transform.position);
			if (distAttack < mind.playerMeleeRange) {
				
				mind.tooFar = false;
			} else
			if (mind.combatMode) {
			mind.tooFar = true;
			}
		}
		
		// Lock handover takes two steps: a click on another grub sets newMonsterIsLocked, the
		// currently locked grub unlocks and clears it, and on a later frame the clicked grub sees
		// it cleared and locks itself.
		if (imTheNewMonster && !mind.newMonsterIsLocked) {
			meIsLocked = true;
			imTheNewMonster = false;
		}
		if (meIsLocked && mind.newMonsterIsLocked) {
			meIsLocked = false;
			mind.newMonsterIsLocked = false;
		}
		// Attacke des Spielers wird gemeldet
		if (mind.monster_was_hit && mind.warriorToMonster && meIsLocked) {
			// A player hit puts the game into combat mode unless magic or a ranged click is in
			// progress.
			if (!mind.magic_now && !mind.combatClickDistance) {
				mind.combatMode = true;
			}
			// Being hit while unaware makes the grub aggro at once, taking a monster number first
			// if it has none.
			if (!iSeeYou) {
				if (monsterNumber == 0) {
					monsterNumber = mind.monstercount + 1;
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
			Vector3 worldpos = transform.position;
			worldpos.y = worldpos.y + 0.2f;
			Instantiate(GrubEffect,worldpos, Quaternion.identity);
			// Stat damage is subtracted and then floored at 0, so AP 3 with 5 AP damage ends at 0.
			// HP is not floored; the HP <= 0 check further down handles death.
			HP = HP - mind.monster_damage;
			AP = AP - mind.monster_AP_damage;
			STR = STR - mind.monster_STR_damage;
			DEX = DEX - mind.monster_DEX_damage;
			AGI = AGI - mind.monster_AGI_damage;
			if (AP < 0) {
				AP = 0;
			}
			if (AGI < 0) {
				AGI = 0;
			}
			if (STR < 0) {
				STR = 0;
			}
			if (DEX < 0) {
				DEX = 0;
			}
			print("grub has still a HP of "+HP);
			// The damage amounts and hit flags are cleared so the same hit is not applied again on
			// the next frame.
			mind.monster_damage = 0;
			mind.monster_AP_damage = 0;
			mind.monster_STR_damage = 0;
			mind.monster_DEX_damage = 0;
			mind.monster_AGI_damage = 0;
			script3.SetHP(HP);
			mind.warriorToMonster = false;
			mind.monster_was_hit = false;
			// Kampfleiste neue Daten geben
			mind.monster_BLOCK = BLOCK;
			// The updated stats go back to mind for the combat display.
			mind.monster_HP = HP;
			mind.monster_AP = AP;
			mind.monster_DEX = DEX;
			mind.monster_AGI = AGI;
			mind.monster_STR = STR;
			mind.monster_MINDAMAGE = MINDAMAGE;
			mind.monster_MAXDAMAGE = MAXDAMAGE;
			mind.monster_MAXHP = maxValue;
		}
		// A blocked hit triggers the same aggro and hit-text position as a real hit but changes no
		// stats and spawns no effect.
		if (mind.monster_has_blocked && mind.warriorToMonster && meIsLocked) {
			if (!mind.magic_now && !mind.combatClickDistance) {
				mind.combatMode = true;
			}
			if (!iSeeYou) {
				if (monsterNumber == 0) {
					monsterNumber = mind.monstercount + 1;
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
		// The turn-order icon is spawned once above the grub whose number matches, and the flag is
		// cleared.
		if (mind.showmonsterOrder && mind.monsterOrderNumber == monsterNumber) {
			mind.hitTextposition = transform.position;
			mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
			Instantiate(icon1,mind.hitTextposition, Quaternion.identity);
			mind.showmonsterOrder = false;
		}
		// CombatDie is called every frame while iDie is set, because it first starts the death and
		// then waits three seconds before cleaning up.
		if (HP <= 0) {
			iDie = true;
		}
		if (iDie) {
			CombatDie();
		}
		// While a spell is aimed at the locked grub, its position is republished every frame.
		if (meIsLocked && mind.magic_now && !mind.elemental_attacking) {
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01f;
		}
		// nicht im Kampfmodus
		if (!iSeeYou && idlewaypoints > 1) {
			// First idle leg: each frame the target tagged with idleway1 is looked up again, the
			// grub turns toward it at the same height, and the walk animation plays.
			if (!atIdleWaypoint && startIdle) {
				IdleWaypointnumber = idleway1;
				TheIdleTarget = GameObject.FindWithTag("IdleWay"+idleway1);
				idle_target = TheIdleTarget.transform.position;
				idle_target.y = transform.position.y;
				dist = Vector3.Distance(idle_target, transform.position);
				Quaternion rotation = Quaternion.LookRotation(idle_target - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damp);
				script.Walk();
			}
			// On arrival within 0.7 units the grub idles for a random 1 to 4 whole seconds, since
			// the integer Random.Range excludes its upper bound.
			if (dist < 0.1f + monstersizeadditioner) {
				if (startIdle || nextIdle) {
					atIdleWaypoint = true;
					startIdle = false;
					nextIdle = false;
					script.Idle();
					idleTimer = Time.time;
					idleWaittime = UnityEngine.Random.Range (1, 5);
				}
			}
			// Abstand groß genug
			if (dist > monstersizeadditioner) {
				if (startIdle || nextIdle) {
					transform.Translate( Vector3.forward * speed * Time.deltaTime);
				}
			}
			// wenn grub am Zielort ist, muss er warten
			if (atIdleWaypoint && idleTimer + idleWaittime < Time.time) {
				// After the wait, the roll picks 1 to idlewaypoints, for example 1 to 3 for three
				// waypoints.
				atIdleWaypoint = false;
				idleRandom = UnityEngine.Random.Range (1, idlewaypoints + 1);
				nextIdle = true;
			}
			// The roll is used once and reset to 0, so later frames keep the chosen idle_target
			// and only re-aim at half the turn speed. Each branch steps to a neighbour if the roll
			// names the current point: with two waypoints, sitting at idleway2 and rolling 2 leads
			// to idleway1.
			if (!atIdleWaypoint && nextIdle) {
				if (idleRandom == 1) {
					idleRandom = 0;
					if (IdleWaypointnumber != idleway1) {
						IdleWaypointnumber = idleway1;
						idle_target = TheIdleTarget1.transform.position;
					} else {
						IdleWaypointnumber = idleway2;
						idle_target = TheIdleTarget2.transform.position;
					}
				}
				if (idleRandom == 2) {
					idleRandom = 0;
					if (IdleWaypointnumber != idleway2) {
						IdleWaypointnumber = idleway2;
						idle_target = TheIdleTarget2.transform.position;
					} else if (idlewaypoints > 2) {
						IdleWaypointnumber = idleway3;
						idle_target = TheIdleTarget3.transform.position;
					} else {
						IdleWaypointnumber = idleway1;
						idle_target = TheIdleTarget1.transform.position;
					}
				}
				if (idleRandom == 3) {
					idleRandom = 0;
					if (IdleWaypointnumber != idleway3) {
						IdleWaypointnumber = idleway3;
						idle_target = TheIdleTarget3.transform.position;
					} else if (idlewaypoints > 3) {
						IdleWaypointnumber = idleway4;
						idle_target = TheIdleTarget4.transform.position;
					} else {
						IdleWaypointnumber = idleway2;
						idle_target = TheIdleTarget2.transform.position;
					}
				}
				if (idleRandom == 4) {
					idleRandom = 0;
					if (IdleWaypointnumber != idleway4) {
						IdleWaypointnumber = idleway4;
						idle_target = TheIdleTarget4.transform.position;
					} else {
						IdleWaypointnumber = idleway1;
						idle_target = TheIdleTarget1.transform.position;
					}
				}
				idle_target.y = transform.position.y;
				dist = Vector3.Distance(idle_target, transform.position);
				Quaternion rotation = Quaternion.LookRotation(idle_target - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damp/2);
				script.Walk();
			}
		}
		// ich bin im Kampfmodus und verfolge den Warrior
		if (iSeeYou && !iDie && !walking && !attacking) {
			// A new Aggro pass is started on every frame the grub is aggroed and is neither
			// walking nor attacking.
			StartCoroutine(Aggro());
		}
		// kümmert sich um den Abstand zum Spieler und den Kampf selbst
		if (mind.combatMode && iSeeYou)
		{
	
			// The distance to the player's target circle is frozen while a turn runs, so real_dist
			// keeps the value from the start of the turn.
			if (!mind.turnInProgress)
			{
				dist_target = mind.targetcircle;
				dist_target.y = transform.position.y;
				dist = Vector3.Distance(dist_target, transform.position);
				real_dist = dist;
			}
			// Only the grub whose number equals mind.monsterNow acts, and only while it is alive
			// and no monster death is being handled.
			if (mind.monsterturn && !iDie && !mind.monster_dies && monsterNumber == mind.monsterNow)
			{
				// Turncount > 0
				if (mind.monsterturncount != 0 && !mind.turnInProgress)
				{
					print("mind.monsterturncount "+mind.monsterturncount);
					// A new action starts only when the player is idle, no monster attack is
					// pending, and the turn count display is gone.
					if (mind.animationIdle && !attacking && !mind.monsterToWarrior && !waiting && !mind.showturncount)
					{
						message = true;
						// der Grub ist zu weit weg
						if (dist > MeleeRange/2 + monstersizeadditioner) {
							real_dist = dist;
							counter = false;
							mind.combatTargetNow = true;
							attacktimer = Time.time;
							mind.turnInProgress = true;
							mind.monsterstandshere = transform.position;
							walking = true;
							waiting = true;
							script.Walk();
							CombatWalk();
						} else {
							// grub führt eien Wanderbewegung aus und steht jetzt am Warrior
							// direkt geht er schon in den Angriff
							mind.turnInProgress = true;
							attacking = true;
							attacktimer = Time.time;
							CombatAttack();
							script.Attack();
						}
					}
				}
				// Turncount ist null, der grub kann warten oder angreifen
				if (mind.monsterturncount == 0)
				{
					// A used-up turn count releases the turn lock for the next actor.
					mind.turnInProgress = false;
				}
			}
			
			// mind.turninprogress ist schon laufende Aktion wird jetzt zu Ende gemacht
			if (mind.turnInProgress && walking)
			{
				// Actions already started continue here each frame until CombatWalk or
				// CombatAttack clears the flags.
				CombatWalk();
			}

			if (mind.turnInProgress && attacking)
			{
				CombatAttack();
			}
		}
	
		if (aggroTarget != null)
		{
		// Range aggro works on the straight-line distance to the warrior object: with AggroRange 6
		// the grub notices the player within 3 units.
		Vector3 targetPosition = aggroTarget.transform.position;
		float distw = Vector3.Distance(targetPosition, transform.position);
		// wird aus der Ferne eingeleitet
		if (distw <= AggroRange/2 && !(iSeeYou))
		{
			if (monsterNumber == 0) {
				monsterNumber = mind.monstercount + 1;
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
	}

	/// <summary>
	/// One pass of chasing outside combat and steering in it. Update starts a new pass each
	/// eligible frame, so passes can overlap during the 0.3-second wait.
	/// </summary>
	public virtual IEnumerator Aggro ()
	{
		Vector3 target = default(Vector3);
		if (aggroTarget != null) {
			if (!walking && !attacking) {
				// Because && binds tighter than ||, WayFinder runs when the grub is not on a
				// detour and either it is this grub's turn or combat mode is off.
				if (!atWaypoint && mind.monsterturn && monsterNumber == mind.monsterNow || !mind.combatMode && !atWaypoint) {
					WayFinder();
				}
				// verify always faces the player, even when the steering target below is switched
				// to the detour waypoint.
				target = aggroTarget.transform.position;
				verify = Quaternion.LookRotation(target - transform.position);
				if (atWaypoint && !mind.waypointset) {
					GameObject waytarget = GameObject.FindGameObjectWithTag("way"+objectNumber);
					target = waytarget.transform.position;
				}
				target.y = transform.position.y;
				Quaternion rotation = Quaternion.LookRotation(target - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damp);
			}
			if (!(mind.combatMode)) {
				if (!mind.elemental_attacking || !meIsLocked) {
					script.Walk();
					dist = Vector3.Distance(target, transform.position);
					// Arrival uses melee reach, for example 0.5 + 0.6 = 1.1 units with MeleeRange
					// 1.
					if (dist < MeleeRange/2 + monstersizeadditioner)
					{
						// bin am Ziel angekommen
						// wenn der WP noch nicht gesetzt wird (=nicht meiner) reagiere ich
						if (!atWaypoint) {
							if (!mind.animationAttack && !mind.healing_now && !mind.magic_now && !mind.combatClickDistance) {
								mind.combatMode = true;
							}
							// Pending player click commands are cleared once the player's
							// animation is idle.
							if (mind.animationIdle) {
								mind.combatClickAttack = false;
								mind.combatClickDistance = false;
								mind.combatClickWalk = false;
								mind.combatClickMagic = false;
							}
							script.CombatIdle();
							yield return new WaitForSeconds(0.3f);
						}
						// reagiert auf Wegpunkt und löscht
						if (atWaypoint && !mind.waypointset) {
							atWaypoint =  false;
							mind.waypointset = false;
							mind.destroy_waypoint = true;
							mind.waypointnumber = objectNumber;
						}
					} else {
						transform.Translate( Vector3.forward * speed * Time.deltaTime);
					}
					if (!counter) {
						// Stuck check: the distance is snapshotted with a deadline stuckTime
						// seconds ahead, for example 3.0 at t = 10 with a deadline of 12. If it
						// exceeds 3.25 the snapshot is retaken; otherwise at t = 12 the grub goes
						// to combat idle and gives up any detour, setting waypointBlock.
						waitingTime = Time.time + stuckTime;
						counter = true;
						dist_by_time = dist;
					}
					if (!(dist < dist_by_time + 0.25f)) {
						counter = false;
					}
					// wenn der Abstand lange Zeit (waitingTime) sich nicht ändert, bleibt der grub stehen
					if (waitingTime < Time.time) {
						if (dist < dist_by_time + 0.25f) {
							counter = false;
							script.CombatIdle();
							// reagiert auf den Wegpunkt und löscht
							if (atWaypoint) {
								atWaypoint =  false;
								mind.destroy_waypoint = true;
								mind.waypointnumber = objectNumber;
								waypointBlock = true;
							}
						}
					}
				}
			}
			// danach muss er wieder in den Normalzustand
			if (!(mind.combatMode) && (mind.elemental_attacking) && (meIsLocked)) {
				// After an elemental attack on the locked grub outside combat, its animation goes
				// back to combat idle.
				script.CombatIdle();
			}
		}
	}

	/// <summary>
	/// Called each frame while attacking. It copies the grub's combat stats to mind for the attack
	/// calculation and forwards EnemyAttack once after mind.monsterToWarrior is raised. It finishes
	/// the attack only when the monster animation has ended and the player is idle, spending one
	/// turn count.
	/// </summary>
	public virtual void CombatAttack ()
	{
		if (aggroTarget != null) {
			if (message) {
				print("monster nr. "+monsterNumber+" attacks");
				message = false;
			}
			// setze suchdaten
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
			if (atWaypoint) {
				// reagiert auf den Wegpunkt und löscht
				atWaypoint =  false;
				mind.destroy_waypoint = true;
				mind.waypointnumber = objectNumber;
			}
			if (mind.monsterToWarrior && attacking && !attackSend) {
				aggroTarget.SendMessage("EnemyAttack");
				attackSend = true;
				mind.monsterToWarrior = false;
			}
			if (mind.monsteranimationEnd && mind.animationIdle) {
				// nochmal alles auf manuellen Nullwert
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
	/// Called each frame while walking on a turn. It moves either along the detour waypoint or
	/// toward the player, and ends the walk by clearing turnInProgress and walking and spending one
	/// turn count.
	/// </summary>
	public virtual void CombatWalk ()
	{
		if (aggroTarget != null) {
			if (!(atWaypoint)) {
				WayFinder();
			}
			if (message) {
				print("monster nr. "+monsterNumber+" walks");
				message = false;
			}
			// Stuck check. The distance walked so far is kept as reference with a deadline stuckTime
			// seconds ahead. The reference resets when dist exceeds it by more than 0.25; if the deadline
			// passes without that, the walk ends as stuck.
			if (!counter)
			{
				waitingTime = Time.time + stuckTime;
				counter = true;
				// On a detour the snapshot is the distance to the waypoint; otherwise it is the
				// distance already walked from mind.monsterstandshere.
				dist_by_time = atWaypoint ? dist : Vector3.Distance(mind.monsterstandshere, transform.position);
			}
			if (!(dist <= dist_by_time  + 0.25f)) {
				counter = false;
			}
			// wenn der Abstand lange Zeit (waitingTime) sich nicht ändert, bleibt der Grub stehen
			if (waitingTime < Time.time) {
				// A walk that stalls past the deadline ends the turn step in plain idle and
				// releases any detour waypoint.
				if (dist < dist_by_time + 0.25f) {
					mind.turnInProgress = false;
					walking = false;
					mind.monsterturncount--;
					script.Idle();
					// reagiert auf den Wegpunkt und löscht
					if (atWaypoint) {
						atWaypoint = false;
						mind.destroy_waypoint = true;
						mind.waypointnumber = objectNumber;
					}
				}
			}
			if (mind.turnInProgress) {
				if (!(atWaypoint)) {
					// Off a detour, dist becomes the distance walked since the turn began.
					dist = Vector3.Distance(mind.monsterstandshere, transform.position);
					Vector3 target = aggroTarget.transform.position;
					target.y = transform.position.y;
					Quaternion rotation2 = Quaternion.LookRotation(target - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotation2, Time.deltaTime * damp);
					transform.Translate( Vector3.forward * speed * Time.deltaTime);
					// muss die Bewegung aufhäufig, wenn die Differenz zwischen Startwert und aktueller Position nahe am neuen Zielwert ist
					if (!(real_dist <= UNITS/2 + MeleeRange/2 + monstersizeadditioner) && !(dist <= UNITS/2))
					{
						print("far");
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						// After a far or middle stop the grub goes to combat idle only when no
						// turn count is left; a near stop idles regardless.
						if (mind.monsterturncount == 0) script.CombatIdle();
					}
					if (!(real_dist > UNITS/2 + MeleeRange/2 + monstersizeadditioner) && !(real_dist <= monstersizeadditioner + MeleeRange/2) && !(dist < real_dist - MeleeRange/2 - monstersizeadditioner)) {
						print("middle");
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						if (mind.monsterturncount == 0) script.CombatIdle();
					}
					if (!(real_dist > monstersizeadditioner + MeleeRange/2) && !(dist < real_dist - MeleeRange/2 - monstersizeadditioner)) {
						print("near");
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						script.CombatIdle();
					}
				} else {
					// On a detour the grub heads for its own "way"+objectNumber marker and, within
					// 0.5 units, ends the step and hands the marker to mind for destruction.
					GameObject wayp = null;
					if (!(mind.waypointset)) {
						wayp = GameObject.FindGameObjectWithTag("way"+objectNumber);
						print("finde");
					}
					dist = Vector3.Distance(wayp.transform.position, transform.position);
					Quaternion rotation6 = Quaternion.LookRotation(wayp.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotation6, Time.deltaTime * damp);
					transform.Translate( Vector3.forward * speed * Time.deltaTime);
					if (!(dist >= 0.5f)) {
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						script.CombatIdle();
						// aufgelegt auf den Wegpunkt
						atWaypoint = false;
						mind.destroy_waypoint = true;
						mind.waypointnumber = objectNumber;
					}
				}
			}
			waiting = false;
		}
	}

	/// <summary>
	/// Works in two phases. The first call counts the kill, grants experience and coins, ends the
	/// monster turn and plays the death animation. Calls after three seconds finish the cleanup and
	/// destroy the grub.
	/// </summary>
	public virtual void CombatDie ()
	{
		if (!diing) {
			print("you killed a grub");
			mind.monsterNumber_dies = monsterNumber;
			print("monster number "+mind.monsterNumber_dies+" is dead");
			// Kill counters are PlayerPrefs integers keyed by player number and kind, for example
			// "1 waterkills". Spell kills count the magic type, and otherwise the active sword,
			// bow or crossbow use is counted.
			if (mind.elemental_attacking) {
				print("mit magie");
				if (mind.pMagicType == "Fire") {
					int firekills3 = PlayerPrefs.GetInt(_PlayerName+" firekills");
					firekills3++;
					PlayerPrefs.SetInt(_PlayerName+" firekills",firekills3);
					achievements.fireIs++;
					print("firekill dazu");
				}
				if (mind.pMagicType == "Water") {
					int waterkills3 = PlayerPrefs.GetInt(_PlayerName+" waterkills");
					waterkills3++;
					PlayerPrefs.SetInt(_PlayerName+" waterkills",waterkills3);
					achievements.waterIs++;
				}
				if (mind.pMagicType == "Wind") {
					int windkills3 = PlayerPrefs.GetInt(_PlayerName+" windkills");
					windkills3++;
					PlayerPrefs.SetInt(_PlayerName+" windkills",windkills3);
					achievements.airIs++;
				}
				if (mind.pMagicType == "Earth") {
					int earthkills3 = PlayerPrefs.GetInt(_PlayerName+" earthkills");
					earthkills3++;
					PlayerPrefs.SetInt(_PlayerName+" earthkills",earthkills3);
					achievements.earthIs++;
				}
			} else {
				if (mind.playerAtSword) {
					if (mind.pWeaponType == "Sword") {
						int swordkills3 = PlayerPrefs.GetInt(_PlayerName+" swordkills");
						swordkills3++;
						PlayerPrefs.SetInt(_PlayerName+" swordkills",swordkills3);
						achievements.swordIs++;
					}
					if (mind.pWeaponType == "Axe") {
						int axekills3 = PlayerPrefs.GetInt(_PlayerName+" axekills");
						axekills3++;
						PlayerPrefs.SetInt(_PlayerName+" axekills",axekills3);
						achievements.axeIs++;
					}
					if (mind.pWeaponType == "Blunt") {
						int bluntkills3 = PlayerPrefs.GetInt(_PlayerName+" bluntkills");
						bluntkills3++;
						PlayerPrefs.SetInt(_PlayerName+" bluntkills",bluntkills3);
						achievements.bluntIs++;
					}
				}
				if (mind.playerAtBow) {
					int bowkills3 = PlayerPrefs.GetInt(_PlayerName+" bowkills");
					bowkills3++;
					PlayerPrefs.SetInt(_PlayerName+" bowkills",bowkills3);
					achievements.bowIs++;
				}
				if (mind.playerAtXBow) {
					int xbowkills3 = PlayerPrefs.GetInt(_PlayerName+" xbowkills");
					xbowkills3++;
					PlayerPrefs.SetInt(_PlayerName+" xbowkills",xbowkills3);
					achievements.xbowIs++;
				}	
			}
			// Any of the four hunting quests counts the kill toward its total.
			if (mind.playerActiveQuest == "Hunting1" || mind.playerActiveQuest == "Hunting2" ||
				mind.playerActiveQuest == "Hunting3" || mind.playerActiveQuest == "Hunting4") {
				int huntingkills = PlayerPrefs.GetInt(_PlayerName+" huntingmonster");
				huntingkills++;
				PlayerPrefs.SetInt(_PlayerName+" huntingmonster",huntingkills);
				achievements.huntingIs++;
			}
			mind.monster_dies = true;
			mind.playerExperiencePoints = mind.playerExperiencePoints + EXPVAL;
			mind.playerGold = mind.playerGold + Gold;
			mind.playerSilver = mind.playerSilver + Silver;
			mind.playerCopper = mind.playerCopper + Copper;
			// Zeroing the turn count ends this grub's turn immediately.
			mind.monsterturncount = 0;
			diing = true;
			script.Die();
			dieTimer = Time.time;
			mind.nextCreature = true;
			mind.enemyAtTarget = false;
			mind.enemyLocked = false;
		}
		if (dieTimer + 3 < Time.time) {
			if (diing) {
				mind.monstercount--;
				iSeeYou = false;
				mind.monster_dies = false;
				mind.warriorToMonster = false;
				mind.monsterToWarrior = false;
				mind.cheatblocker = false;
				mind.playMoneysound = true;
				mind.monster_was_hit_sound = false;
				// Every grub kill also increments the "monster9" counter, and type 4 adds a zombie
				// kill.
				int magkills6 = PlayerPrefs.GetInt(_PlayerName+" monster9");
				magkills6++;
				PlayerPrefs.SetInt(_PlayerName+" monster9",magkills6);
				achievements.magIs++;
				if (grubType == 4) {
					int zombiekill = PlayerPrefs.GetInt(_PlayerName+" zombie");
					zombiekill++;
					PlayerPrefs.SetInt(_PlayerName+" zombie",zombiekill);
					achievements.zomIs++;
				}
				iDie = false;
				diing = false;
				// Suchdaten des Grubs löschen
				mind.monsterNumberIsDead = objectNumber;
				// Object.Destroy takes effect at the end of the frame, so the boss code below
				// still reads this grub's position.
				UnityEngine.Object.Destroy(gameObject);
				// special Monster
				if (grubType == 3) {
					// Killing the queen, type 3, ends the level. If a boss loot number is set, it
					// goes to mind.item_number before the loot sack is spawned with its sound, and
					// is then reset.
					mind.levelDone = true;
                    mind.levelDoneText = true;
                    mind.masterIsDead = true;
					if (mind.bossMonsterLoot > 0) {
						mind.item_number = mind.bossMonsterLoot;
						Instantiate(LootSack, transform.position, Quaternion.identity);
						AudioSource.PlayClipAtPoint(SackSound, transform.position, soundVolume);
						mind.bossMonsterLoot = 0;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Unity calls this when the grub's collider is clicked. It selects an unlocked grub unless a
	/// death or a spell is in progress: with a target already chosen it starts the lock handover,
	/// otherwise it marks a target. It then pushes the grub's stats and position to mind on every
	/// click.
	/// </summary>
	public virtual void OnMouseDown ()
	{
		
		// monster gewählt
		// ist das Monster nicht anktiv? dann auf neues monster warten
		
		if (!meIsLocked && !mind.monster_dies && !mind.magic_now) {
			if (mind.enemyAtTarget) {
				mind.newMonsterIsLocked = true;
			} else {
				mind.enemyAtTarget = true;
			}
			imTheNewMonster = true;
		}
		// Kampfleiste neue Daten geben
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

	public virtual void OnMouseOver ()
	{
	}

	/// <summary>
	/// Obstacle avoidance. It returns early when a sphere cast toward the player first reaches the
	/// player or a trap trigger. Otherwise, if something is within 1.2 units ahead, it probes left
	/// and right and spawns a ThePoint detour marker, passing its direction and distance through
	/// mind.
	/// </summary>
	public virtual void WayFinder ()
	{
		if (aggroTarget != null) {
			// After a stalled detour or idle wandering, the grub spends 0.5 seconds turning to
			// face the player, then clears those states.
			if (waypointBlock || atIdleWaypoint || nextIdle) {
				if (!blocked) {
					blockTime = Time.time;
					blocked = true;
				}
				Vector3 target = aggroTarget.transform.position;
				target.y = transform.position.y;
				Quaternion rotation = Quaternion.LookRotation(target - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damp);
				if (blockTime + 0.5f < Time.time) {
					blocked = false;
					waypointBlock = false;
					atIdleWaypoint = false;
					nextIdle = false;
				}
			}
			RaycastHit hit = default(RaycastHit);
			Vector3 target2 = aggroTarget.transform.position;
			target2.y = target2.y - 0.4f;
			Vector3 aggrodirection = target2 - transform.position;
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			Vector3 right = transform.TransformDirection(0.1f,0,0);
			Vector3 left = transform.TransformDirection(-0.1f,0,0);
			Vector3 rightfar = transform.TransformDirection(0.3f,0,0);
			Vector3 leftfar = transform.TransformDirection(-0.3f,0,0);
			bool calcRight = true;
			bool calcLeft = true;
			Vector3 point1 = transform.position;
			point1.y = point1.y + 0.4f;
			Vector3 point2 = point1;
			Vector3 point3 = point1;
			// The cast starts 0.4 above the grub, aims 0.4 below the player's position, and uses
			// radius 0.18 and reach 25.
			if ((Physics.SphereCast(point1, 0.18f, aggrodirection, out hit, 25) || ((mind.turnInProgress) && (!attacking) && (!attackSend)))) {
				if ((hit.collider != null) && ((hit.collider.tag == "Player") || (hit.collider.tag == "TrapTrigger"))) {
					return;
				}
			}
			// Something non-player within 0.8 widens the side probes from 0.1 to 0.3 and sets
			// mind.waydouble.
			if (Physics.SphereCast(point1, 0.18f, forward, out hit, 0.8f)) {
				if (!(hit.collider.tag == "Player")) {
					right = rightfar;
					left = leftfar;
					mind.waydouble = true;
					print("double");
				}
			}
			if (Physics.SphereCast(point1, 0.18f, forward, out hit, 1.2f)) {
				if (!(hit.collider.tag == "Player")) {
					print("da ist was im Weg + "+hit.collider);
					print(verify.y);
					if (Physics.SphereCast(point1, 0.18f, right, out hit, 0.8f)) {
						if (!(hit.collider.tag == "Player")) {
							calcRight = false;
							print("rechts doof");
						}
					}
					if (Physics.SphereCast(point1, 0.18f, left, out hit, 0.8f)) {
						if (!(hit.collider.tag == "Player")) {
							calcLeft = false;
							print("links doof");
						}
					}
					if (calcLeft) {
						// wenn das Ziel links liegt, wieder rechts
						// da die Abfrage zwischen links und rechts vorne extra kam, muss die andere getauscht werden
						if (calcRight) {
							// With both sides free, a positive y in the rotation toward the player
							// picks the left detour and zero or less picks the right.
							if (!(verify.y <= 0)) {
								atWaypoint = true;
								ownWaypoint1 = true;
								mind.waypointnumber = objectNumber;
								mind.move_waypoint = true;
								mind.wayleft = true;
								mind.waypointset = true;
								mind.waypoint_dist = 1.2f;
								Instantiate(ThePoint, transform.position, transform.rotation);
								print("links");
							} else {
								atWaypoint = true;
								ownWaypoint1 = true;
								mind.waypointnumber = objectNumber;
								mind.move_waypoint = true;
								mind.wayleft = false;
								mind.waypointset = true;
								mind.waypoint_dist = 1.2f;
								Instantiate(ThePoint, transform.position, transform.rotation);
								print("rechts");
							}
						}
					}
					// rechts ist eine Wand
					if (calcLeft && !calcRight) {
						print("links_rum");
						atWaypoint = true;
						ownWaypoint1 = true;
						mind.waypointnumber = objectNumber;
						mind.move_waypoint = true;
						mind.wayleft = true;
						mind.waypointset = true;
						mind.waypoint_dist = 1.2f;
						Instantiate(ThePoint, transform.position, transform.rotation);
					}
					// links ist eine Wand
					if (calcRight && !calcLeft) {
						print("rechts_rum");
						atWaypoint = true;
						ownWaypoint1 = true;
						mind.waypointnumber = objectNumber;
						mind.move_waypoint = true;
						mind.wayleft = false;
						mind.waypointset = true;
						mind.waypoint_dist = 1.2f;
						Instantiate(ThePoint, transform.position, transform.rotation);
					}
					// With both sides blocked, the marker is placed backward at 1.5 instead of
					// 1.2.
					if (!calcRight && !calcLeft) {
						print("zurück");
						atWaypoint = true;
						ownWaypoint1 = true;
						mind.waypointnumber = objectNumber;
						mind.move_waypoint = true;
						mind.wayleft = false;
						mind.waypointset = true;
						mind.waypoint_dist = 1.5f;
						mind.wayback = true;
						Instantiate(ThePoint, transform.position, transform.rotation);
					}
					calcRight = true;
					calcLeft = true;
				}
			}
		}
	}

	public virtual IEnumerator Main ()
	{
		yield return new WaitForSeconds(0.1f);
	}
}
