/*
 * Drives one rat-type monster through idle patrol, aggro, turn-based combat and death, exchanging
 * almost all state through static fields on mind. Awake takes the spawn parameters mind holds and
 * clears them. Update then loads the stat sheet once through the "monsterLoader" object, applies
 * hits that mind reports, patrols idle waypoints, and notices the player within half AggroRange.
 * On the rat's own turn it hands control to CombatWalk or CombatAttack, and each of those uses up
 * one of mind.monsterturncount's actions when it finishes. Aggro and WayFinder steer toward the
 * player and drop a ThePoint waypoint object when sphere casts find an obstacle, and CombatDie
 * records kills, grants rewards and destroys the rat two seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Rat_script : MonoBehaviour
{
	/// <summary>
	/// Stays false until Update has taken this rat's stats from mind, so the sheet is loaded only
	/// once.
	/// </summary>
	private bool sheetLoaded;
	/// <summary>
	/// Copied from mind in Awake. It builds the "way" + objectNumber tag of this rat's own waypoint
	/// and is reported through mind.waypointnumber and mind.monsterNumberIsDead.
	/// </summary>
	public int objectNumber;
	public Transform RatEffect;
	public Transform HitText;
	public Transform initiativeText;
	public Transform icon1;
	public Transform icon2;
	public Transform icon3;
	public Transform icon4;
	public float HitText_above_additioner = 0.5f;
	/// <summary>
	/// Set on the first frame of combat while aggroed, so the switch to combat idle happens only
	/// once.
	/// </summary>
	public bool iAmAtCombatMode;
	/// <summary>
	/// True for the monster the player has selected. Only a locked rat takes the hits and blocks
	/// that mind reports, and it publishes its position to mind.combatEnemyPosition each frame.
	/// </summary>
	public bool meIsLocked;
	private rat_animations script;
	private M_Turnindicator_script script2;
	private monster_healthbar script3;
	private Material_changer script4;
	/// <summary>
	/// Stays 0 until aggro, then becomes mind.monstercount + 1. It indexes mind.InAggro and
	/// mind.Agilities and is compared with mind.monsterNow to decide whose turn it is.
	/// </summary>
	public int monsterNumber;
	/// <summary>
	/// Values 1–5 pick the loader message, material and order icon. Any other value sends no loader
	/// message, so the stats that follow are whatever mind already holds.
	/// </summary>
	public int ratType = 1;
	private GameObject aggroTarget;
	private GameObject loader;
	public float damp = 2.0f;
	public float speed = 0.5f;
	/// <summary>
	/// Body-size margin added to every arrival and reach distance.
	/// </summary>
	public float monstersizeadditioner = 0.6f;
	public GameObject monsterlootloader;
	/// <summary>
	/// Holds a different distance in each phase: to the idle target, to the target circle, or,
	/// inside CombatWalk, how far the rat has walked from mind.monsterstandshere.
	/// </summary>
	public float dist;
	/// <summary>
	/// Snapshot of the distance to the target circle. It is refreshed only between turns, so during
	/// a walk it keeps the value from the start of the turn.
	/// </summary>
	public float real_dist;
	public Vector3 dist_target;
	public float distAttack;
	public float attacktimer;
	public bool iSeeYou;
	public bool imTheNewMonster;
	public bool atWaypoint;
	public bool ownWaypoint1;
	public bool ownWaypoint2;
	public Vector3 waypointTarget;
	public Transform ThePoint;
	/// <summary>
	/// Look rotation toward the player, set in Aggro. The sign of its y component picks the detour
	/// side in WayFinder when both sides are free.
	/// </summary>
	public Quaternion verify;
	/// <summary>
	/// Set when the rat gives up its waypoint out of combat. It makes WayFinder turn toward the
	/// player before routing again.
	/// </summary>
	public bool waypointBlock;
	public GameObject TheIdleTarget1;
	public GameObject TheIdleTarget2;
	public GameObject TheIdleTarget3;
	public GameObject TheIdleTarget4;
	/// <summary>
	/// Makes sure EnemyAttack reaches the player only once per attack.
	/// </summary>
	public bool attackSend;
	public bool walking;
	public bool attacking;
	/// <summary>
	/// iDie is raised when HP falls to 0 or below. diing marks that the first half of CombatDie has
	/// run and that dieTimer holds the time of death.
	/// </summary>
	public bool iDie;
	public bool diing;
	public float dieTimer;
	public float waittimer;
	public bool waiting;
	public bool counter;
	public float waitingTime;
	/// <summary>
	/// Together with counter and waitingTime, this is the sample the stuck guards compare against
	/// after stuckTime seconds.
	/// </summary>
	public float dist_by_time;
	public float stuckTime = 2.0f;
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
	/// Number of idle waypoints in use, 0–4. Patrol needs at least two.
	/// </summary>
	public int idlewaypoints;
	public bool atIdleWaypoint;
	public bool startIdle;
	public bool nextIdle;
	public float idleTimer;
	/// <summary>
	/// Tag number of the idle waypoint the rat is heading for or standing at, used so the next
	/// random pick avoids it.
	/// </summary>
	public int IdleWaypointnumber;
	public int idleWaittime;
	public int idleRandom;
	public GameObject TheIdleTarget;
	public Vector3 idle_target;
	/// <summary>
	/// HP at load time. It stays the healthbar maximum and is published as mind.monster_MAXHP.
	/// </summary>
	public int maxValue;
	public Transform LootSack;
	public AudioClip SackSound;
	public float soundVolume = 1.0f;
	/// <summary>
	/// Player number used as the prefix of every PlayerPrefs kill key.
	/// </summary>
	public int _PlayerName;
	public object test;
	/// <summary>
	/// Because the spawn parameters sit in shared mind fields, they are read here at creation time.
	/// The waypoint fields are then zeroed and mind.instatiating cleared, so the next spawn starts
	/// from clean values.
	/// </summary>
	public virtual void Awake()
	{
		objectNumber = mind.objectNumber;
		ratType = mind.ratType;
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
	/// Caches the child animation, turn indicator, healthbar and material scripts that the rest of
	/// the class calls without null checks. It also starts idle patrol and resolves each idle
	/// waypoint by its "IdleWay" + number tag, up to idlewaypoints of them.
	/// </summary>
	public virtual void Start()
	{
		_PlayerName = mind.playerNumber;
		script = (rat_animations) GetComponentInChildren(typeof(rat_animations));
		script2 = (M_Turnindicator_script) GetComponentInChildren(typeof(M_Turnindicator_script));
		script3 = (monster_healthbar) GetComponentInChildren(typeof(monster_healthbar));
		script4 = (Material_changer) GetComponentInChildren(typeof(Material_changer));
		startIdle = true;
		// A pending boss loot value asks "specialLoader" to prepare it by name. For example, a
		// value of 3 sends "SpecialType3".
		if (mind.bossMonsterLoot > 0)
		{
			monsterlootloader = GameObject.Find("specialLoader");
			monsterlootloader.SendMessage("SpecialType" + mind.bossMonsterLoot);
		}
		if (!mind.combatMode)
			mind.monsteranimationEnd = false;
		soundVolume = mind.sfx_volume;
		if (idlewaypoints > 0)
			TheIdleTarget1 = GameObject.FindWithTag("IdleWay" + idleway1);
		if (idlewaypoints > 1)
			TheIdleTarget2 = GameObject.FindWithTag("IdleWay" + idleway2);
		if (idlewaypoints > 2)
			TheIdleTarget3 = GameObject.FindWithTag("IdleWay" + idleway3);
		if (idlewaypoints > 3)
			TheIdleTarget4 = GameObject.FindWithTag("IdleWay" + idleway4);
	}
	
	/// <summary>
	/// Runs the whole per-frame state machine. The order of the blocks below matters because
	/// several of them set flags in mind that later blocks read in the same frame.
	/// </summary>
	public virtual void Update()
	{
		if (mind.change_audio)
			soundVolume = mind.sfx_volume;
		// mind.monsterIsLoading works as a shared lock because the loader writes into the single
		// set of mind.monster_* fields that are copied just after. SendMessage runs the receiver
		// immediately, so the values are ready on the next line.
		if (!sheetLoaded && !mind.monsterIsLoading)
		{
			mind.monsterIsLoading = true;
			loader = GameObject.Find("monsterLoader");
			if (ratType == 1)
			{
				loader.SendMessage("NormalRat");
				script4.UseMat1();
			}
			else
			{
				if (ratType == 2)
				{
					loader.SendMessage("Angryrat");
					script4.UseMat1();
				}
				else
				{
					if (ratType == 3)
					{
						loader.SendMessage("Ratqueen");
						transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
						script4.UseMat2();
					}
					else
					{
						if (ratType == 4)
						{
							loader.SendMessage("Zombierat");
							script4.UseMat3();
						}
						else
						{
							if (ratType == 5)
							{
								loader.SendMessage("Insanerat");
								script4.UseMat2();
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
			// Integer division truncates. With monster_HP 10 and playerLevel 7, dynamicHP is 70 /
			// 5 = 14 and HP is 24. At level 1 it is 10 / 5 = 2, giving HP 12.
			dynamicHP = mind.monster_HP * mind.playerLevel / 5;
			HP = mind.monster_HP + dynamicHP;
			// AP gains one point for each player level above 1. For example, level 4 adds 3.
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
			// If no object has this name, aggroTarget stays null, and Aggro, CombatAttack,
			// CombatWalk, WayFinder and the detection block below all do nothing.
			aggroTarget = GameObject.Find("warrior_prefab");
			sheetLoaded = true;
			mind.monsterIsLoading = false;
			script3.SetHP(HP);
			script3.SetMAX(HP);
			maxValue = HP;
		}
		// When mind asks for renumbering, each rat that already has a number takes the next count
		// slot in Update order and registers again in the aggro and agility tables.
		if (mind.setting_new_monsternumber && monsterNumber > 0)
		{
			monsterNumber = mind.monstercount + 1;
			mind.monstercount++;
			mind.InAggro[monsterNumber] = true;
			mind.Agilities[monsterNumber] = AGI;
			script.SetNumber(monsterNumber);
			script2.SetNumber(monsterNumber);
		}
		// On entering combat while aggroed, the rat gives up its own waypoint through
		// mind.destroy_waypoint and stops any patrol phase.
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
		// A player death removes every rat on its next Update.
		if (mind.playerIsDead)
			Destroy(gameObject);
		// While no monster is attacking, the locked rat publishes its position 0.01 above its own
		// height. It also sets mind.tooFar when the target circle lies beyond the player's melee
		// range, but only in combat mode.
		if (meIsLocked && !mind.aMonsterAttacks)
		{
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01f;
			if (iSeeYou)
				mind.enemyNumber = monsterNumber;
			distAttack = Vector3.Distance(mind.targetcircle, transform.position);
			if (!(distAttack >= mind.playerMeleeRange))
				mind.tooFar = false;
			else
			{
				if (mind.combatMode)
					mind.tooFar = true;
			}
		}
		// Locking handshake with OnMouseDown. A clicked rat waits until mind.newMonsterIsLocked is
		// clear and then locks itself. If another rat was already targeted, that rat sees the flag
		// in the next block, unlocks and clears it, so the new rat can lock on a later frame.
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
		// Takes a pending hit only if this rat is locked. The damage fields in mind are zeroed
		// afterwards so the hit applies once. AP, STR, DEX and AGI are clamped at 0 (AP 3 minus 5
		// gives 0), while HP may go negative and trigger death below.
		if (mind.monster_was_hit && mind.warriorToMonster && meIsLocked)
		{
			if (!mind.magic_now && !mind.combatClickDistance)
				mind.combatMode = true;
			// The first hit on an unaware rat numbers it if needed, makes it the current enemy,
			// and starts aggro.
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
			Vector3 particlePoint = transform.position;
			particlePoint.y = particlePoint.y + 0.0f;
			Instantiate(RatEffect, particlePoint, Quaternion.identity);
			HP = HP - mind.monster_damage;
			AP = AP - mind.monster_AP_damage;
			STR = STR - mind.monster_STR_damage;
			DEX = DEX - mind.monster_DEX_damage;
			AGI = AGI - mind.monster_AGI_damage;
			if (AP < 0)
				AP = 0;
			if (AGI < 0)
				AGI = 0;
			if (STR < 0)
				STR = 0;
			if (DEX < 0)
				DEX = 0;
			mind.monster_damage = 0;
			mind.monster_AP_damage = 0;
			mind.monster_STR_damage = 0;
			mind.monster_DEX_damage = 0;
			mind.monster_AGI_damage = 0;
			script3.SetHP(HP);
			mind.warriorToMonster = false;
			mind.monster_was_hit = false;
			// Writes the rat's current stats back to mind after the hit.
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
		// A block counts as contact and shows hit text like a hit does, but changes no stat.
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
		// Shows this rat's turn order icon when mind asks for its monsterNumber. Types 1 and 2
		// share icon1, 5 uses icon2, 3 uses icon3 and 4 uses icon4.
		if (mind.showmonsterOrder && mind.monsterOrderNumber == monsterNumber)
		{
			mind.hitTextposition = transform.position;
			mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
			if (ratType == 4)
				Instantiate(icon4, mind.hitTextposition, Quaternion.identity);
			if (ratType == 1 || ratType == 2)
				Instantiate(icon1, mind.hitTextposition, Quaternion.identity);
			if (ratType == 5)
				Instantiate(icon2, mind.hitTextposition, Quaternion.identity);
			if (ratType == 3)
				Instantiate(icon3, mind.hitTextposition, Quaternion.identity);
			mind.showmonsterOrder = false;
		}
		if (HP <= 0)
			iDie = true;
		// CombatDie runs every frame from here until its second phase destroys the object.
		if (iDie)
			CombatDie();
		if (meIsLocked)
		{
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01f;
		}
		// Idle patrol runs only while the rat is unaware and has at least two waypoints. In the
		// start phase it heads for idleway1, finding it again by tag each frame.
		if (!iSeeYou && idlewaypoints > 1)
		{
			if (!atIdleWaypoint && startIdle)
			{
				IdleWaypointnumber = idleway1;
				TheIdleTarget = GameObject.FindWithTag("IdleWay" + idleway1);
				idle_target = TheIdleTarget.transform.position;
				idle_target.y = transform.position.y;
				dist = Vector3.Distance(idle_target, transform.position);
				Quaternion rotate1 = Quaternion.LookRotation(idle_target - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotate1, Time.deltaTime * damp);
				script.Walk();
			}
			// Arrival is within 0.1 plus the size margin, which is 0.7 with the default 0.6. The
			// rat then pauses for Random.Range(1,5), an integer from 1 to 4 seconds.
			if (!(dist >= 0.1f + monstersizeadditioner))
			{
				if (startIdle || nextIdle)
				{
					atIdleWaypoint = true;
					startIdle = false;
					nextIdle = false;
					script.Idle();
					idleTimer = Time.time;
					idleWaittime = Random.Range(1,5);
				}
			}
			// The rat walks along its current heading, which the Slerp above turns gradually
			// toward the target.
			if (!(dist <= monstersizeadditioner))
			{
				if (startIdle || nextIdle)
					transform.Translate(Vector3.forward * speed * Time.deltaTime);
			}
			if (atIdleWaypoint)
			{
				// Once the pause is over, the next index is drawn from 1 to idlewaypoints, because
				// the integer Range excludes its maximum.
				if (!(idleTimer + idleWaittime >= Time.time))
				{
					atIdleWaypoint = false;
					idleRandom = Random.Range(1, idlewaypoints+1);
					nextIdle = true;
				}
			}
			if (!atIdleWaypoint)
			{
				if (nextIdle)
				{
					// A roll that matches the current waypoint moves on to a neighbour instead.
					// With three waypoints, standing at idleway2 and rolling 2 goes to idleway3.
					// With two waypoints the same roll goes to idleway1, and rolling 4 at idleway4
					// wraps to idleway1.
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
					// idleRandom was zeroed above, so on later frames idle_target keeps its value
					// while the rat turns at half damp and walks.
					idle_target.y = transform.position.y;
					dist = Vector3.Distance(idle_target, transform.position);
					Quaternion rotate2 = Quaternion.LookRotation(idle_target - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotate2, Time.deltaTime * damp/2);
					script.Walk();
				}
			}
		}
		// StartCoroutine runs Aggro at once up to its first yield, so calling it each frame gives
		// one step of steering and chasing per frame.
		if (iSeeYou && !iDie && !walking && !attacking)
			StartCoroutine(Aggro());
		if (mind.combatMode && iSeeYou)
		{
			// The distance to the target circle is sampled only while no turn is in progress, so
			// walk decisions use the value from the start of the turn.
			if (!mind.turnInProgress)
			{
				dist_target = mind.targetcircle;
				dist_target.y = transform.position.y;
				dist = Vector3.Distance(dist_target, transform.position);
				real_dist = dist;
			}
			// Only the rat whose monsterNumber equals mind.monsterNow acts. It starts a new action
			// only when actions remain and the player's animation is idle.
			if (mind.monsterturn && !iDie && !mind.monster_dies && monsterNumber == mind.monsterNow)
			{
				if (mind.monsterturncount != 0 && !mind.turnInProgress && mind.animationIdle && !attacking && !mind.monsterToWarrior && !waiting && !mind.showturncount)
				{
					message = true;
					// Outside half the melee range plus the margin, the rat walks; for example,
					// with MeleeRange 2 the limit is 1.6. Its starting point goes to
					// mind.monsterstandshere so CombatWalk can measure how far it has walked.
					if (!(dist <= MeleeRange / 2 + monstersizeadditioner))
					{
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
				// With no actions left, the turn is released.
				if (mind.monsterturncount == 0)
					mind.turnInProgress = false;
			}
			// An action already under way keeps running each frame until CombatWalk or
			// CombatAttack clears its flag.
			if (mind.turnInProgress && walking)
				CombatWalk();
			if (mind.turnInProgress && attacking)
				CombatAttack();
		}
		// Aggro skripti
		if (aggroTarget != null)
		{
			// Detection range is half of AggroRange; for example, AggroRange 10 notices the player
			// within 5. Unlike the hit paths, this one does not set mind.enemyNumber.
			Vector3 player = aggroTarget.transform.position;
			float distnow = Vector3.Distance(player, transform.position);
			if (!(distnow > AggroRange / 2))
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
	/// Chases the player outside combat and turns toward the player or the own waypoint. It is
	/// restarted every frame from Update, and the code after the 0.3 second wait runs on a later
	/// frame.
	/// </summary>
	public virtual IEnumerator Aggro()
	{
		Vector3 target = default(Vector3);
		if (aggroTarget != null)
		{
			if (!walking && !attacking)
			{
				// && binds before ||, so WayFinder runs when the rat is not at a waypoint and
				// either it is this rat's combat turn or combat is off.
				if (!atWaypoint && mind.monsterturn && monsterNumber == mind.monsterNow || !mind.combatMode && !atWaypoint)
					WayFinder();
				target = aggroTarget.transform.position;
				verify = Quaternion.LookRotation(target - transform.position);
				// When the rat is at its own waypoint and mind.waypointset is clear, the target
				// becomes the object tagged "way" + objectNumber.
				if (atWaypoint)
				{
					if (!mind.waypointset)
					{
						GameObject waytarget = GameObject.FindGameObjectWithTag("way" + objectNumber);
						target = waytarget.transform.position;
					}
				}
				target.y = transform.position.y;
				Quaternion rotate = Quaternion.LookRotation(target - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
			}
			if (!mind.combatMode)
			{
				if (!mind.elemental_attacking || !meIsLocked)
				{
					script.Walk();
					dist = Vector3.Distance(target, transform.position);
					// Reaching melee reach starts combat unless the player is attacking, healing,
					// casting or clicked for distance. The click flags are cleared only when the
					// player's animation is idle.
					if (!(dist >= MeleeRange / 2 + monstersizeadditioner))
					{
						if (!atWaypoint)
						{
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
							yield return new WaitForSeconds(0.3f);
						}
						// Arriving at the waypoint releases it.
						if (atWaypoint)
						{
							if (!mind.waypointset)
							{
								atWaypoint = false;
								mind.waypointset = false;
								mind.destroy_waypoint = true;
								mind.waypointnumber = objectNumber;
							}
						}
					}
					else
					{
						transform.Translate(Vector3.forward * speed * Time.deltaTime);
					}
					// Stuck guard on the chase. Each time the stuckTime window runs out without
					// dist having grown by 0.25 past its sample, the rat goes to combat idle and
					// gives up any waypoint, raising waypointBlock.
					if (!counter)
					{
						waitingTime = Time.time + stuckTime;
						counter = true;
						dist_by_time = dist;
					}
					if (!(dist < dist_by_time + 0.25f))
						counter = false;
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
			}
			// Outside combat, the locked rat stands still while an elemental attack is in
			// progress.
			if (!mind.combatMode && mind.elemental_attacking && meIsLocked)
				script.CombatIdle();
		}
	}

	/// <summary>
	/// Called from Update when an attack starts and then every frame until it ends. It publishes
	/// the rat's combat stats to mind for the exchange and holds mind.aMonsterAttacks until the
	/// attack ends.
	/// </summary>
	public virtual void CombatAttack()
	{
		if (aggroTarget != null)
		{
			if (message)
				message = false;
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
			// EnemyAttack is sent once, when mind.monsterToWarrior is raised during this attack.
			if (mind.monsterToWarrior && attacking && !attackSend)
			{
				aggroTarget.SendMessage("EnemyAttack");
				attackSend = true;
				mind.monsterToWarrior = false;
			}
			// The attack ends only when the monster animation has ended and the player is idle.
			// This uses up one action and clears every attack flag.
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
	/// Called from Update when a walk starts and every frame after while walking. Each call steers
	/// and moves one frame, and the call that ends the walk uses up one action.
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
				message = false;
			// This is the stuck guard. A window of stuckTime seconds opens with the distance walked sampled, and
			// a rise of more than 0.25 restarts it. If the window expires without that rise, the
			// move ends and uses up an action as if it had finished.
			if (!counter)
			{
				waitingTime = Time.time + stuckTime;
				counter = true;
				// At a waypoint the sample is the distance to the waypoint. Otherwise it is the
				// distance already walked from the start point.
				dist_by_time = atWaypoint ? dist : Vector3.Distance(mind.monsterstandshere, transform.position);
			}
			if (!(dist <= dist_by_time + 0.25f))
				counter = false;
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
			// Three end conditions follow, with UNITS 4, MeleeRange 2 and margin 0.6 in the
			// examples. A far target (real_dist above 3.6) stops after walking half of UNITS,
			// which is 2.
			if (mind.turnInProgress)
			{
				if (!atWaypoint)
				{
					dist = Vector3.Distance(mind.monsterstandshere, transform.position); // Jotta tiedetn taistelu-ympyrll liikkumisen pituus
					Vector3 player = aggroTarget.transform.position;
					player.y = transform.position.y;
					Quaternion rotate = Quaternion.LookRotation(player - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
					transform.Translate(Vector3.forward * speed * Time.deltaTime);
					if (!(real_dist <= UNITS / 2 + MeleeRange / 2 + monstersizeadditioner) && !(dist <= UNITS / 2))
					{
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						if (mind.monsterturncount == 0)
							script.CombatIdle();
					}
					// A middle-range target stops once the rat has walked to the melee edge. For
					// example, real_dist 3 stops after walking 3 − 1 − 0.6 = 1.4.
					if (
						!(real_dist > UNITS / 2 + MeleeRange / 2 + monstersizeadditioner) &&
						!(real_dist <= monstersizeadditioner + MeleeRange / 2) &&
						!(dist < real_dist - MeleeRange / 2 - monstersizeadditioner)
					)
					{
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						if (mind.monsterturncount == 0)
							script.CombatIdle();
					}
					// A target already within 1.6 gives a bound of zero or less, so the walk ends
					// at once and always returns to combat idle.
					if (
						!(real_dist > monstersizeadditioner + MeleeRange / 2) &&
						!(dist < real_dist - MeleeRange / 2 - monstersizeadditioner)
					)
					{
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						script.CombatIdle();
					}
				}
				else
				{
					// At its own waypoint the rat walks to the waypoint object, ends the move
					// within 0.5 of it, and releases it.
					GameObject waytarget = null;
					if (!mind.waypointset)
						waytarget = GameObject.FindGameObjectWithTag("way" + objectNumber);
					dist = Vector3.Distance(waytarget.transform.position, transform.position);
					Quaternion rotate = Quaternion.LookRotation(waytarget.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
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
			}
			// Cleared at the end of every call, so a new action can start once walking is false.
			waiting = false;
		}
	}
	
	/// <summary>
	/// Runs in two phases. The first call books the kill and starts the death animation. The first
	/// call at least 2 seconds later clears the combat flags and destroys the rat.
	/// </summary>
	public virtual void CombatDie()
	{
		if (!diing)
		{
			mind.monsterNumber_dies = monsterNumber;
			int tapot = 0;
			// The kill counter key is the player number plus a name. For example, player 2 killing
			// with Fire updates "2 firekills". A magic type not listed counts nothing.
			if (mind.elemental_attacking)
			{
				switch (mind.pMagicType)
				{
					case "Fire":
						tapot = PlayerPrefs.GetInt(_PlayerName+" firekills");
						tapot++;
						PlayerPrefs.SetInt(_PlayerName+" firekills", tapot);
						achievements.fireIs++;
						break;
					case "Water":
						tapot = PlayerPrefs.GetInt(_PlayerName+" waterkills");
						tapot++;
						PlayerPrefs.SetInt(_PlayerName+" waterkills", tapot);
						achievements.waterIs++;
						break;
					case "Wind":
						tapot = PlayerPrefs.GetInt(_PlayerName+" windkills");
						tapot++;
						PlayerPrefs.SetInt(_PlayerName+" windkills", tapot);
						achievements.airIs++;
						break;
					case "Earth":
						tapot = PlayerPrefs.GetInt(_PlayerName+" earthkills");
						tapot++;
						PlayerPrefs.SetInt(_PlayerName+" earthkills", tapot);
						achievements.earthIs++;
						break;
				}
			}
			else
			{
				// The weapon checks are separate ifs, so each raised weapon flag adds its own
				// count.
				if (mind.playerAtSword)
				{
					if (mind.pWeaponType == "Sword")
					{
						tapot = PlayerPrefs.GetInt(_PlayerName + " swordkills");
						tapot++;
						PlayerPrefs.SetInt(_PlayerName + " swordkills", tapot);
						achievements.swordIs++;
					}
					if (mind.pWeaponType == "Axe")
					{
						tapot = PlayerPrefs.GetInt(_PlayerName + " axekills");
						tapot++;
						PlayerPrefs.SetInt(_PlayerName + " axekills", tapot);
						achievements.axeIs++;
					}
					if (mind.pWeaponType == "Blunt")
					{
						tapot = PlayerPrefs.GetInt(_PlayerName + " bluntkills");
						tapot++;
						PlayerPrefs.SetInt(_PlayerName + " bluntkills", tapot);
						achievements.bluntIs++;
					}
				}
				if (mind.playerAtBow)
				{
					tapot = PlayerPrefs.GetInt(_PlayerName + " bowkills");
					tapot++;
					PlayerPrefs.SetInt(_PlayerName + " bowkills", tapot);
					achievements.bowIs++;
				}
				if (mind.playerAtXBow)
				{
					tapot = PlayerPrefs.GetInt(_PlayerName + " xbowkills");
					tapot++;
					PlayerPrefs.SetInt(_PlayerName + " xbowkills", tapot);
					achievements.xbowIs++;
				}
			}
			// Any of the four hunting quests counts this kill.
			if (mind.playerActiveQuest == "Hunting1" || mind.playerActiveQuest == "Hunting2" || mind.playerActiveQuest == "Hunting3" || mind.playerActiveQuest == "Hunting4")
			{
				int murhat1 = PlayerPrefs.GetInt(_PlayerName+" huntingmonster");
				murhat1++;
				PlayerPrefs.SetInt(_PlayerName+" huntingmonster", murhat1);
				achievements.huntingIs++;
			}

			// Rewards are added once, and setting monsterturncount to 0 ends the rat's turn at
			// once.
			mind.monster_dies = true;
			mind.playerExperiencePoints = mind.playerExperiencePoints + EXPVAL;
			mind.playerGold = mind.playerGold + Gold;
			mind.playerSilver = mind.playerSilver + Silver;
			mind.playerCopper = mind.playerCopper + Copper;
			mind.monsterturncount = 0;
			diing = true;
			script.Die();
			dieTimer = Time.time;
			mind.nextCreature = true;
			mind.enemyAtTarget = false;
			mind.enemyLocked = false;
		}
		// Second phase: frees one count slot, resets the combat exchange flags and records the
		// general rat kill, plus a zombie kill for type 4.
		if (!(dieTimer + 2.0f >= Time.time) && diing)
		{
			mind.monstercount--;
			iSeeYou = false;
			mind.monster_dies = false;
			mind.warriorToMonster = false;
			mind.monsterToWarrior = false;
			mind.cheatblocker = false;
			mind.playMoneysound = true;
			mind.monster_was_hit_sound = false;
			int murhat2 = PlayerPrefs.GetInt(_PlayerName + " monster1");
			murhat2++;
			PlayerPrefs.SetInt(_PlayerName + " monster1", murhat2);
			achievements.ratIs++;
			if (ratType == 4)
			{
				int murhat3 = PlayerPrefs.GetInt(_PlayerName + " zombie");
				murhat3++;
				PlayerPrefs.SetInt(_PlayerName + " zombie", murhat3);
				achievements.zomIs++;
			}
			iDie = false;
			diing = false;
			mind.monsterNumberIsDead = objectNumber;
			// && binds before ||, so tutorial goal 30 advances whatever the active quest is, while
			// goal 23 advances only in the tutorial.
			if(mind.playerActiveQuest == "Tutorial" && mind.tutorialGoal == 23 || mind.tutorialGoal == 30)
				mind.tutorialGoal++;
			// Unity removes the object at the end of the frame, so the queen (type 3) code below
			// still runs. It marks the level done and drops any boss loot once at the rat's
			// position, then zeroes bossMonsterLoot.
			Destroy(gameObject);
			if (ratType == 3)
			{
				mind.levelDone = true;
				mind.levelDoneText = true;
				mind.masterIsDead = true;
				if (mind.bossMonsterLoot > 0)
				{
					mind.item_number = mind.bossMonsterLoot;
					Instantiate(LootSack, transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint(SackSound, transform.position, soundVolume);
					mind.bossMonsterLoot = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Selects this rat as the target. In the tutorial this works only after goal 15, and goals 16
	/// and 28 advance on the click. The lock itself finishes in Update through the handshake, and
	/// the stats are published for display. Here the position's y is set to an absolute 0.01.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (mind.playerActiveQuest == "Tutorial" && mind.tutorialGoal > 15 || mind.playerActiveQuest != "Tutorial")
		{
			if(mind.playerActiveQuest == "Tutorial")
				if (mind.tutorialGoal == 16 || mind.tutorialGoal == 28)
					mind.tutorialGoal++;
			if (!meIsLocked && !mind.monster_dies && !mind.magic_now)
			{
				if (mind.enemyAtTarget)
					mind.newMonsterIsLocked = true;
				else
					mind.enemyAtTarget = true;
				imTheNewMonster = true;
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
	}
	
	public virtual void OnMouseOver()
	{
	}
	
	/// <summary>
	/// Looks for an obstacle between the rat and the player. A clear sphere cast that hits the
	/// player or a TrapTrigger returns without placing anything. Otherwise, a forward obstacle
	/// places a ThePoint waypoint and leaves its side, distance and back-off flags in mind.
	/// </summary>
	public virtual void WayFinder()
	{
		// Objektin oman pisteet Rat- ja Archer skripteiss, kaikki muu kdess eri skripteiss, mutta vhn samankaltaisilla ehdoilla.
		if (aggroTarget != null)
		{
			float waittime = Time.time;
			bool wait = false;
			// While the rat is blocked or has just left patrol, it turns toward the player before
			// probing.
			if (waypointBlock || atIdleWaypoint || nextIdle)
			{
				if (!wait)
				{
					waittime = Time.time;
					wait = true;
				}
				Vector3 player = aggroTarget.transform.position;
				player.y = transform.position.y;
				Quaternion rotate = Quaternion.LookRotation(player - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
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
			// The cast aims 0.4 below the player's position and starts 0.2 above the rat's.
			point.y = point.y - 0.4f;
			Vector3 targetheight = point - transform.position;
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			Vector3 leftside = transform.TransformDirection(0.1f, 0, 0);
			Vector3 rightside = transform.TransformDirection(-0.1f, 0, 0);
			Vector3 leftside2 = transform.TransformDirection(0.3f, 0, 0);
			Vector3 rightside2 = transform.TransformDirection(-0.3f, 0, 0);
			bool right = true;
			bool left = true;
			Vector3 coneUp = transform.position;
			coneUp.y = coneUp.y + 0.2f;
			Vector3 coneDown = coneUp;
			Vector3 conepoint = coneUp;
			// The block can be entered through the turn condition even when the cast missed. In
			// that case hit is the default value and its collider is null.
			if (Physics.SphereCast(coneDown, 0.15f, targetheight, out hit, 25f) || mind.turnInProgress && !attacking && !attackSend)
			{
				if (hit.collider != null && (hit.collider.tag == "Player" || hit.collider.tag == "TrapTrigger"))
					return;
			}
			// A non-player obstacle within 0.8 ahead widens the side probes from 0.1 to 0.3 and
			// sets mind.waydouble.
			if (Physics.SphereCast(conepoint, 0.1f, forward, out hit, 0.8f))
			{
				if (hit.collider.tag != "Player")
				{
					leftside = leftside2;
					rightside = rightside2;
					mind.waydouble = true;
				}
			}
			// A non-player obstacle within 1.2 ahead leads to probing both sides 0.8 out, and a
			// side counts as blocked if its probe hits a non-player collider.
			if (Physics.SphereCast(conepoint, 0.1f, forward, out hit, 1.2f)) // Lhell on este
			{
				if (hit.collider.tag != "Player")
				{
					if (Physics.SphereCast(coneUp, 0.1f, leftside, out hit, 0.8f))
					{
						if (hit.collider.tag != "Player")
							left = false;
					}
					if (Physics.SphereCast(coneUp, 0.1f, rightside, out hit, 0.8f))
					{
						if (hit.collider.tag != "Player")
							right = false;
					}
					// With both sides free, a positive verify.y sets wayleft true and otherwise
					// false. Only right free sets wayleft true, only left free sets it false, and
					// with both blocked the rat backs off with wayback at distance 1.5 instead of
					// 1.2.
					if (right)
					{
						if (left)
						{
							if (!(verify.y <= 0.0f))
							{
								atWaypoint = true;
								ownWaypoint1 = true;
								mind.waypointnumber = objectNumber;
								mind.move_waypoint = true;
								mind.wayleft = true;
								mind.waypointset = true;
								mind.waypoint_dist = 1.2f;
								Instantiate(ThePoint, transform.position, transform.rotation);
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
								Instantiate(ThePoint, transform.position, transform.rotation);
							}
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
							mind.wayleft = true;
							mind.waypointset = true;
							mind.waypoint_dist = 1.2f;
							Instantiate(ThePoint, transform.position, transform.rotation);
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
							mind.wayleft = false;
							mind.waypointset = true;
							mind.waypoint_dist = 1.2f;
							Instantiate(ThePoint, transform.position, transform.rotation);
						}
					}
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
							Instantiate(ThePoint, transform.position, transform.rotation);
						}
					}
					right = true;
					left = true;
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
