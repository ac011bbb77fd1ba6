/*
 * Drives one spitter enemy in a turn-based combat scene, and talks to other scripts mostly through
 * static fields on `mind` that it reads, writes and clears. Awake copies the spawn parameters out
 * of `mind`. Start caches the child components and looks up the patrol points. Update loads the
 * stat sheet once, then each frame runs idle patrol, aggro detection, hits and blocks reported
 * through `mind`, turn execution and death. While `mind.turnInProgress` is set, Update calls
 * CombatWalk or CombatAttack, and each of them decrements `mind.monsterturncount` when its move
 * ends. WayFinder sphere-casts for obstacles and spawns a waypoint object to steer around them,
 * and CombatDie pays out rewards and destroys the object three seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Spitter_script : MonoBehaviour {
	
	/// <summary>
	/// Copied from `mind` at spawn. Used in the tag "way" + objectNumber to find this monster's own
	/// detour waypoint, and reported as `mind.waypointnumber` and `mind.monsterNumberIsDead`.
	/// </summary>
	public int objectNumber;
	
	/// <summary>
	/// Stays false until Update has copied this monster's stats from the loader, which gates that
	/// one-time load.
	/// </summary>
	private bool sheetLoaded;
	public Transform SpitterEffect;
	public Transform HitText;
	public float HitText_above_additioner = 0.5f;
	public Transform initiativeText;
	public Transform icon1;
	public Transform icon2;
	/// <summary>
	/// Set the first frame this monster is in combat and aware of the player, so the switch to
	/// combat idle and the dropping of patrol state happen only once.
	/// </summary>
	public bool iAmAtCombatMode;
	/// <summary>
	/// True while this monster is the player's selected target. It is granted and released through
	/// the imTheNewMonster / `mind.newMonsterIsLocked` handshake in Update.
	/// </summary>
	public bool meIsLocked;
	private spitter_animations script;
	private M_Turnindicator_script script2;
	private monster_healthbar script3;
	private Material_changer script4;
	/// <summary>
	/// Zero until this monster first aggroes. It then indexes `mind.InAggro` and `mind.Agilities`
	/// and is compared with `mind.monsterNow` to decide whose turn it is.
	/// </summary>
	public int monsterNumber;
	/// <summary>
	/// Values 1 to 5 pick the loader message and material in Update. Type 3 is scaled to 1.5 and
	/// its death ends the level, and type 4 also counts toward the zombie kill key.
	/// </summary>
	public int spitterType = 1;
	private GameObject aggroTarget;
	private GameObject loader;
	public float damp = 2;
	public float speed = 0.5f;
	/// <summary>
	/// Size allowance added to every arrival and melee distance threshold, so the monster stops at
	/// its edge and not at its centre.
	/// </summary>
	public float monstersizeadditioner = 0.6f;
	
	public GameObject monsterlootloader;
	public float dist;
	/// <summary>
	/// Distance to `mind.targetcircle` frozen when a turn starts, because Update stops refreshing
	/// it while `mind.turnInProgress` is set. CombatWalk picks its stopping rule from it.
	/// </summary>
	public float real_dist;
	public Vector3 dist_target;
	public float distAttack;
	public float attacktimer;
	
	public bool iSeeYou;
	public bool imTheNewMonster;
	/// <summary>
	/// True while the monster follows a detour waypoint spawned by WayFinder. Each place that
	/// clears it also raises `mind.destroy_waypoint` with `mind.waypointnumber = objectNumber` so
	/// the matching point gets removed.
	/// </summary>
	public bool atWaypoint;
	public bool ownWaypoint1;
	public bool ownWaypoint2;
	public Vector3 waypointTarget;
	public Transform ThePoint;
	public Quaternion verify;
	/// <summary>
	/// Set by Aggro when the monster is stuck at a waypoint. WayFinder then turns the monster
	/// toward the player before casting.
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
	public bool waiting;
	/// <summary>
	/// Seconds of no progress before the stuck checks in Aggro and CombatWalk give up on the
	/// current movement.
	/// </summary>
	public float stuckTime = 2;
	
	/// <summary>
	/// True while a stuck-detection window is open. waitingTime is when the window ends, and
	/// dist_by_time is the distance sampled when it opened.
	/// </summary>
	public bool counter;
	public float waitingTime;
	public float dist_by_time;
	
	/// <summary>
	/// One-shot flag so each attack or walk is logged once and not every frame.
	/// </summary>
	public bool message;
	
	// alle monster Variablen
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
	
	// idle waypoints
	public int idleway1;
	public int idleway2;
	public int idleway3;
	public int idleway4;
	/// <summary>
	/// Number of patrol points, from 0 to 4. The idle patrol in Update only runs when there are at
	/// least two.
	/// </summary>
	public int idlewaypoints;
	public bool atIdleWaypoint;
	public bool startIdle;
	public bool nextIdle;
	public float idleTimer;
	/// <summary>
	/// Tag number of the current patrol target. It is compared with the rolled index so the monster
	/// does not pick the point it already stands at.
	/// </summary>
	public int IdleWaypointnumber;
	public int idleWaittime;
	/// <summary>
	/// Random pick from 1 to idlewaypoints. It is reset to 0 as soon as a new target is chosen, so
	/// the target stays fixed until the next roll.
	/// </summary>
	public int idleRandom;
	public GameObject TheIdleTarget;
	public Vector3 idle_target;
	
	// healthbar
	public int maxValue;
	
	public Transform LootSack;
	public AudioClip SackSound;
	public float soundVolume = 1;
	/// <summary>
	/// Player number used as the prefix of every PlayerPrefs kill-counter key in CombatDie.
	/// </summary>
	public int _PlayerName;
	public object test;
	
	/// <summary>
	/// The spawner leaves per-instance values in shared `mind` fields. They are copied here and
	/// then zeroed, so the next spawned monster cannot pick up this one's waypoints.
	/// </summary>
	public virtual void Awake() {
		objectNumber = mind.objectNumber;
		spitterType = mind.spitterType;
		
		idlewaypoints = mind.waypointcount;
		print ("idlewaypoints " + idlewaypoints + " SpitterType " + spitterType);
		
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
	/// The four child components are looked up once by type, and later calls to them assume each
	/// one exists.
	/// </summary>
	public virtual void Start() {
		_PlayerName = mind.playerNumber;
		script = (spitter_animations )GetComponentInChildren(typeof(spitter_animations));
		script2 = (M_Turnindicator_script )GetComponentInChildren(typeof(M_Turnindicator_script));
		script3 = (monster_healthbar )GetComponentInChildren(typeof(monster_healthbar));
		script4 = (Material_changer )GetComponentInChildren(typeof(Material_changer));
		
		startIdle = true;
		
		if (mind.bossMonsterLoot > 0){
			monsterlootloader = GameObject.Find("specialLoader");
			// Boss loot is chosen by message name, for example a `mind.bossMonsterLoot` of 2 sends
			// "SpecialType2" to the object named "specialLoader".
			monsterlootloader.SendMessage("SpecialType" + mind.bossMonsterLoot);
		}
		if (!mind.combatMode) mind.monsteranimationEnd = false;
		
		soundVolume = mind.sfx_volume;
		
		// Each patrol point is found by tag, for example way1 = 3 finds tag "IdleWay3". Only the
		// first idlewaypoints slots are looked up, so unused targets stay null.
		if (idlewaypoints > 0) TheIdleTarget1 = GameObject.FindWithTag("IdleWay" + idleway1);
		if (idlewaypoints > 1) TheIdleTarget2 = GameObject.FindWithTag("IdleWay" + idleway2);
		if (idlewaypoints > 2) TheIdleTarget3 = GameObject.FindWithTag("IdleWay" + idleway3);
		if (idlewaypoints > 3) TheIdleTarget4 = GameObject.FindWithTag("IdleWay" + idleway4);
	}
	
	public virtual void Update() {
		if (mind.change_audio) soundVolume = mind.sfx_volume;
		// `mind.monsterIsLoading` acts as a lock so only one monster loads per frame. The loader
		// writes the shared `mind.monster_*` fields, and because SendMessage runs the receiver
		// right away, those fields can be copied directly after it.
		if (!sheetLoaded && !mind.monsterIsLoading){
			mind.monsterIsLoading = true;
			loader = GameObject.Find("monsterLoader");
			if (spitterType == 1){
				loader.SendMessage("Normalspitter");
				script4.UseMat1();
			} else if (spitterType == 2) {
				loader.SendMessage("Angryspitter");
				script4.UseMat2();
			} else if (spitterType == 3) {
				loader.SendMessage("Spitterking");
				transform.localScale = new Vector3(1.5F, 1.5F, 1.5F);
				script4.UseMat1();
			} else if (spitterType == 4) {
				loader.SendMessage("Zombiespitter");
				script4.UseMat3();
			} else if (spitterType ==5) {
				loader.SendMessage("Poisonspitter");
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
			// Health scales with player level using integer maths: monster_HP 30 at level 7 gives
			// 30*7/5 = 42 extra, so HP 72. At level 2 it gives 60/5 = 12, so HP 42. AP gains
			// playerLevel - 1, which is 0 at level 1.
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
			
			// Found by object name. If it is missing, aggro detection, Aggro, CombatAttack,
			// CombatWalk and WayFinder all skip their work because they check for null.
			aggroTarget = GameObject.Find("warrior_prefab");
			sheetLoaded = true;
			mind.monsterIsLoading = false;
			script3.SetHP(HP);
			script3.SetMAX(HP);
			maxValue = HP;
		}
		
		// While `mind.setting_new_monsternumber` is raised, a monster that already has a number
		// takes the next slot after `mind.monstercount` and re-registers its aggro flag, agility
		// and child-script numbers.
		if(mind.setting_new_monsternumber && monsterNumber > 0) {
			monsterNumber = mind.monstercount + 1;
			mind.monstercount = mind.monstercount + 1;
			mind.InAggro[monsterNumber] = true;
			mind.Agilities[monsterNumber] = AGI;
			script.SetNumber(monsterNumber);
			script2.SetNumber(monsterNumber);
		}
		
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
		
		// The monster removes itself as soon as the player is dead.
		if (mind.playerIsDead) Destroy(gameObject);
		
		// The locked monster publishes its position, raised 0.01, as the combat target. It checks
		// whether `mind.targetcircle` is within the player's melee range, and tooFar is only set
		// true during combat.
		if (meIsLocked && !mind.aMonsterAttacks) {
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01F;
			if (iSeeYou) mind.enemyNumber = monsterNumber;
			distAttack = Vector3.Distance (mind.targetcircle, transform.position);
			if (distAttack < mind.playerMeleeRange) {
				mind.tooFar = false;
			} else if (mind.combatMode) {
				mind.tooFar = true;
			}
		}
		
		// A clicked monster takes the lock only once no other lock change is pending. Otherwise it
		// waits while the current holder releases below, which clears `mind.newMonsterIsLocked`
		// for a later frame.
		if (imTheNewMonster && !mind.newMonsterIsLocked) {
			meIsLocked = true;
			imTheNewMonster = false;
		}
		
		if (meIsLocked && mind.newMonsterIsLocked) {
			meIsLocked = false;
			mind.newMonsterIsLocked = false;
		}
		
		// A hit reported through `mind` is applied only to the locked monster. If it was not yet
		// aware, it first gets a number, turns to combat idle and starts Aggro.
		if (mind.monster_was_hit && mind.warriorToMonster && meIsLocked) {
			if (!mind.magic_now && !mind.combatClickDistance) mind.combatMode = true;
			if (!iSeeYou) {
				if (monsterNumber == 0) {
					monsterNumber = mind.monstercount + 1;
					mind.monstercount = mind.monstercount + 1;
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
			Vector3 aggroPos = transform.position;
			aggroPos.y = aggroPos.y + 0.2F;
			Instantiate (SpitterEffect, aggroPos, Quaternion.identity);
			// HP is not clamped, so it can go negative and trigger iDie below. The other stats
			// stop at 0, for example AP 3 with AP damage 5 becomes -2 and then 0.
			HP = HP - mind.monster_damage;
			AP = AP - mind.monster_AP_damage;
			STR = STR - mind.monster_STR_damage;
			DEX = DEX - mind.monster_DEX_damage;
			AGI = AGI - mind.monster_AGI_damage;
			if (AP < 0) AP = 0;
			if (AGI < 0) AGI = 0;
			if (STR < 0) STR = 0;
			if (DEX < 0) DEX = 0;
			print ("spitter has still a HP of " + HP);
			// The shared damage fields are zeroed so the same hit cannot be subtracted again on a
			// later frame.
			mind.monster_damage = 0;
			mind.monster_AP_damage = 0;
			mind.monster_STR_damage = 0;
			mind.monster_DEX_damage = 0;
			mind.monster_AGI_damage = 0;
			
			script3.SetHP(HP);
			
			// Clearing both trigger flags consumes the hit event, so the branch runs once per hit.
			mind.warriorToMonster = false;
			mind.monster_was_hit = false;
			
			// Current stats are written back into `mind` for other scripts to read after the hit.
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
		
		// A block runs the same aggro start as a hit and shows the hit text, but it applies no
		// damage, spawns no effect and sets no hit sound.
		if (mind.monster_has_blocked && mind.warriorToMonster && meIsLocked) {
			if (!mind.magic_now && !mind.combatClickDistance) mind.combatMode = true;
			if (!iSeeYou) {
				if (monsterNumber == 0) {
					monsterNumber = mind.monstercount + 1;
					mind.monstercount = mind.monstercount + 1;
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
		
		// Only the monster whose number matches `mind.monsterOrderNumber` shows the turn-order
		// icon. Types 1, 3 and 5 use icon1 and the others use icon2, and clearing the flag shows
		// it once.
		if (mind.showmonsterOrder && mind.monsterOrderNumber == monsterNumber) {
			mind.hitTextposition = transform.position;
			mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
			if (spitterType == 1 || spitterType == 3 || spitterType == 5) Instantiate (icon1, mind.hitTextposition, Quaternion.identity);
			else Instantiate (icon2, mind.hitTextposition, Quaternion.identity);
			mind.showmonsterOrder = false;
		}
		
		// iDie is never cleared here, so CombatDie runs every frame until its delayed cleanup
		// destroys the object.
		if (HP <= 0) iDie = true;
		
		if (iDie) CombatDie();
		
		// While a spell is being cast, the locked monster keeps the published target position
		// current.
		if (meIsLocked && mind.magic_now && !mind.elemental_attacking) {
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01F;
		}
		
		// Idle patrol for an unaware monster with two or more points. startIdle first walks it to
		// idleway1, then it waits and wanders between points.
		if (!iSeeYou && idlewaypoints > 1) {
			if (!atIdleWaypoint && startIdle) {
				IdleWaypointnumber = idleway1;
				TheIdleTarget =  GameObject.FindWithTag("IdleWay" + idleway1);
				idle_target = TheIdleTarget.transform.position;
				idle_target.y = transform.position.y;
				dist = Vector3.Distance(idle_target, transform.position);
				Quaternion idle_rotate = Quaternion.LookRotation(idle_target - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, idle_rotate, Time.deltaTime * damp);
				script.Walk();
				
			}
			// Arrival radius is 0.1 + monstersizeadditioner, which is 0.7 by default. Arriving
			// clears the walking flags before the move below, so a monster at 0.65 stops rather
			// than stepping on.
			if (dist < 0.1F + monstersizeadditioner) {
				if (startIdle || nextIdle) {
					atIdleWaypoint = true;
					startIdle = false;
					nextIdle = false;
					script.Idle();
					idleTimer = Time.time;
					// The integer Random.Range excludes its upper bound, so the wait at a point is
					// 1 to 4 seconds.
					idleWaittime = Random.Range(1,5);
				}
			}
			
			if (dist > monstersizeadditioner) {
				if (startIdle || nextIdle) transform.Translate(Vector3.forward * speed * Time.deltaTime);
			}
			
			if (atIdleWaypoint) {
				if (idleTimer + idleWaittime < Time.time) {
					atIdleWaypoint = false;
					// Rolls a point index from 1 to idlewaypoints, for example 1 to 3 when there
					// are three points.
					idleRandom = Random.Range(1, idlewaypoints + 1);
					nextIdle = true;
				}
			}
			
			// Walks to the rolled point unless the monster is already there, and then takes a
			// neighbour. With two points at idleway2, a roll of 2 gives idleway1. With three
			// points at idleway3, a roll of 3 gives idleway2.
			if (!atIdleWaypoint && nextIdle) {
				if(idleRandom == 1) {
					idleRandom = 0;
					if (IdleWaypointnumber != idleway1) {
						IdleWaypointnumber = idleway1;
						idle_target = TheIdleTarget1.transform.position;
					}else {
						IdleWaypointnumber = idleway2;
						idle_target = TheIdleTarget2.transform.position;
					}
				}
				if(idleRandom == 2) {
					idleRandom = 0;
					if (IdleWaypointnumber != idleway2) {
						IdleWaypointnumber = idleway2;
						idle_target = TheIdleTarget2.transform.position;
					}else if (idlewaypoints > 2 ){
						IdleWaypointnumber = idleway3;
						idle_target = TheIdleTarget3.transform.position;
					}else {
						IdleWaypointnumber = idleway1;
						idle_target = TheIdleTarget1.transform.position;
					}
				}
				if(idleRandom == 3) {
					idleRandom = 0;
					if (IdleWaypointnumber != idleway3) {
						IdleWaypointnumber = idleway3;
						idle_target = TheIdleTarget3.transform.position;
					}else if (idlewaypoints > 3 ){
						IdleWaypointnumber = idleway4;
						idle_target = TheIdleTarget4.transform.position;
					}else {
						IdleWaypointnumber = idleway2;
						idle_target = TheIdleTarget2.transform.position;
					}
				}
				if(idleRandom == 4) {
					idleRandom = 0;
					if (IdleWaypointnumber != idleway4) {
						IdleWaypointnumber = idleway4;
						idle_target = TheIdleTarget4.transform.position;
					}else {
						IdleWaypointnumber = idleway1;
						idle_target = TheIdleTarget1.transform.position;
					}
				}
				// The target is flattened to the monster's height so the look rotation stays
				// horizontal. Turning here uses half damp, so it is slower than the approach to
				// the first point.
				idle_target.y = transform.position.y;
			dist = Vector3.Distance(idle_target, transform.position);
			Quaternion idle_rotate = Quaternion.LookRotation(idle_target - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, idle_rotate, Time.deltaTime * damp/2);
			script.Walk();
				}
		}
		
		// Aggro is restarted every frame while the monster is aware and not in a turn action. Each
		// run acts up to its first yield within the same frame.
		if (iSeeYou && !iDie && !walking && !attacking) StartCoroutine(Aggro()); 
		
		// The distance is refreshed only between turns, so real_dist keeps its turn-start value
		// while a move is running.
		if (mind.combatMode && iSeeYou){
			if (!mind.turnInProgress) {
				dist_target = mind.targetcircle;
				dist_target.y = transform.position.y;
				dist = Vector3.Distance(dist_target, transform.position);
				real_dist = dist;
			}
			
			// Only the monster whose number equals `mind.monsterNow` acts, once the player
			// animation is idle. With MeleeRange 2 and the default size allowance the threshold is
			// 1 + 0.6 = 1.6, so a distance of 3 walks and 1.2 attacks.
			if (mind.monsterturn && !iDie && !mind.monster_dies && monsterNumber == mind.monsterNow){
				if (mind.monsterturncount != 0 && !mind.turnInProgress) {
					print ("mind.monsterturncount " + mind.monsterturncount);
					if( mind.animationIdle && !attacking && !mind.monsterToWarrior && !waiting && !mind.showturncount) {
						message = true;
						if (dist > MeleeRange / 2 + monstersizeadditioner) {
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
							mind.turnInProgress = true;
							attacking = true;
							attacktimer = Time.time;
							mind.monsterUsesDex = true;
							CombatAttack();
							script.Attack();
						}
					}
				} 
				// With no turn actions left, the turn lock is released so the next monster can
				// act.
				if (mind.monsterturncount == 0) mind.turnInProgress = false;
			}
			// Walking and attacking span many frames, so they are continued here each frame until
			// they clear their own flags.
			if (mind.turnInProgress && walking) CombatWalk();
			if (mind.turnInProgress && attacking) CombatAttack();
			
		}
		
		if (aggroTarget != null){
			Vector3 aggroTargetpos = aggroTarget.transform.position;
			float aggroDistance = Vector3.Distance(aggroTargetpos, transform.position);
			
			// Aggro uses half of AggroRange as the radius, so an AggroRange of 10 notices the
			// player within 5 units.
			if (aggroDistance <= AggroRange / 2 && !iSeeYou) {
				
				if (monsterNumber == 0) {
					monsterNumber = mind.monstercount + 1;
					mind.monstercount = mind.monstercount + 1;
					mind.InAggro[monsterNumber] = true;
					mind.Agilities[monsterNumber] = AGI;
					script.SetNumber(monsterNumber);
					script2.SetNumber(monsterNumber);
				}
				script.CombatIdle();
				startIdle = false;
				nextIdle = false;
				atIdleWaypoint = false;
				StartCoroutine (Aggro());
				iSeeYou = true;
			}
		}
}
	
	/// <summary>
	/// Coroutine for movement outside turns. The WayFinder condition reads as: not at a waypoint on
	/// its own turn, or not at a waypoint outside combat. It then turns toward the player or toward
	/// its detour waypoint, walks, enters combat at melee distance, and detects when it is stuck.
	/// </summary>
	public virtual IEnumerator Aggro() {
		Vector3 target = Vector3.zero;
		if (aggroTarget != null) {
			if (!walking && !attacking){
				if (!atWaypoint && (mind.monsterturn && monsterNumber == mind.monsterNow) || (!mind.combatMode && !atWaypoint)) WayFinder();
			
			target = aggroTarget.transform.position;
			// Rotation toward the player, kept in a field because WayFinder uses the sign of its y
			// component to choose a left or right detour when both sides are free.
			verify = Quaternion.LookRotation(target - transform.position);
			
			// Once `mind.waypointset` is false, the monster steers to the object tagged "way" +
			// objectNumber instead of the player.
			if (atWaypoint && !mind.waypointset){
				GameObject waytarget = GameObject.FindGameObjectWithTag("way" + objectNumber);
				target = waytarget.transform.position;
			}
				
			target.y = transform.position.y;
			Quaternion rotate = Quaternion.LookRotation(target - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
			}
			if (!mind.combatMode){
			if (!mind.elemental_attacking || !meIsLocked) {
				script.Walk();
				dist = Vector3.Distance(target, transform.position);
				// Inside MeleeRange/2 + monstersizeadditioner, a monster not on a detour may
				// switch on combat unless the player is busy attacking, healing or casting. A
				// monster that reaches its waypoint drops it.
				if (dist < MeleeRange / 2 + monstersizeadditioner) {
					if (!atWaypoint) {
						if (!mind.animationAttack && !mind.healing_now && !mind.magic_now && !mind.combatClickDistance) mind.combatMode = true;
						if (mind.animationIdle) {
							mind.combatClickAttack = false;
							mind.combatClickDistance = false;
							mind.combatClickWalk = false;
							mind.combatClickMagic = false;
						}
						script.CombatIdle();
						// The 0.3 second pause holds this Aggro run in combat idle. Update still
						// starts new runs each frame while walking and attacking are false.
						yield return new WaitForSeconds(0.3F);
					}
					if (atWaypoint && !mind.waypointset) {
						atWaypoint = false;
						mind.waypointset = false;
						mind.destroy_waypoint = true;
						mind.waypointnumber = objectNumber;
					}
				}else {				
					transform.Translate(Vector3.forward * speed * Time.deltaTime);
				}
				
				// Stuck check: a window of stuckTime seconds opens with the current distance.
				// Moving 0.25 or more farther away restarts the window. If the window expires
				// without that, the monster halts, and a waypoint it was on is dropped and marked
				// with waypointBlock.
				if (!counter) {
					waitingTime = Time.time + stuckTime;
					counter = true;
					dist_by_time = dist;
				}
				if (dist >= dist_by_time + 0.25f) counter = false;
				if (waitingTime < Time.time && dist < dist_by_time + 0.25f) {
					counter = false;
					script.CombatIdle();
					if (atWaypoint) {
						atWaypoint = false;
						mind.destroy_waypoint = true;
						mind.waypointnumber = objectNumber;
						waypointBlock = true;
					}
				}
			}
			// A locked monster under an elemental attack outside combat stands still in combat
			// idle.
			if (!mind.combatMode && mind.elemental_attacking && meIsLocked){
					script.CombatIdle();
			}
		}
		}
	}
	
	/// <summary>
	/// Called each frame during an attack turn. It publishes the attacker's stats and position into
	/// `mind` and sends "EnemyAttack" to the player object at most once per attack, which
	/// attackSend enforces.
	/// </summary>
	public virtual void CombatAttack() {
		if (aggroTarget != null) {
			if (message){
				print ("monster nr. " + monsterNumber + " attacks"); 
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
			mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01F;
			
			if (atWaypoint) {
				atWaypoint = false;
				mind.destroy_waypoint = true;
				mind.waypointnumber = objectNumber;
			}
			
			if (mind.monsterToWarrior && attacking && !attackSend) {
				aggroTarget.SendMessage("EnemyAttack");
				attackSend = true;
				mind.monsterToWarrior = false;
			}
			
			// The attack ends only when the monster's attack animation has finished and the player
			// is idle again. Then one turn action is used and the per-attack flags are reset.
			if (mind.monsteranimationEnd && mind.animationIdle) {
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
	
	public virtual IEnumerator Main() {
    	yield return new WaitForSeconds (0.1f);
    }
	
	/// <summary>
	/// Called each frame during a walk turn. Here dist means distance walked from
	/// `mind.monsterstandshere`, and the turn ends either by the stuck check or by one of three
	/// stopping rules chosen from real_dist.
	/// </summary>
	public virtual void CombatWalk() {
		GameObject waytarget = null;
		if (aggroTarget != null) {
			if (!atWaypoint) WayFinder();
			if (message){
				print ("monster nr. " + monsterNumber + " walks"); 
				message = false;
			}
			
			// Stuck check for walking: the window samples the distance walked so far, and if it
			// has not grown by 0.25 before stuckTime passes, the turn action ends where the
			// monster stands.
			if (!counter) {
				waitingTime = Time.time + stuckTime;
				counter = true;
				dist_by_time = atWaypoint ? dist : Vector3.Distance(mind.monsterstandshere, transform.position);
			}
			if (dist > dist_by_time + 0.25f) counter = false;
			if (waitingTime < Time.time && dist < dist_by_time + 0.25f) {
				mind.turnInProgress = false;
				walking = false;
				mind.monsterturncount--;
				script.Idle();
				if (atWaypoint) {
					atWaypoint = false;
					mind.destroy_waypoint = true;
					mind.waypointnumber = objectNumber;
				}
			}
			if (mind.turnInProgress) {
				if (!atWaypoint) {
					dist = Vector3.Distance(mind.monsterstandshere, transform.position);
					Vector3 target = aggroTarget.transform.position;
					target.y = transform.position.y;
					Quaternion rotate = Quaternion.LookRotation(target - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
					transform.Translate(Vector3.forward * speed * Time.deltaTime);
					
					// far
					if (real_dist > UNITS / 2 + MeleeRange / 2 + monstersizeadditioner && dist > UNITS/2) {
						print ("far");
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						// Far and middle moves switch to combat idle only when no turn actions
						// remain. The near rule always does.
						if (mind.monsterturncount == 0) script.CombatIdle();
					}
				
					// Middle
					if (real_dist <= UNITS / 2 + MeleeRange / 2 + monstersizeadditioner && real_dist > monstersizeadditioner + MeleeRange / 2 && dist >= real_dist - MeleeRange / 2 - monstersizeadditioner ) {
						print ("middle");
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						if (mind.monsterturncount == 0) script.CombatIdle();
					}
					
					if (real_dist <= monstersizeadditioner + MeleeRange / 2 && dist >= real_dist - MeleeRange / 2 - monstersizeadditioner ) {
						print ("near");
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount--;
						script.CombatIdle();
					}
				} else {
					// The detour target is looked up by tag only while `mind.waypointset` is
					// false. The move ends within 0.5 of it, and the point is then released.
					if (!mind.waypointset) {
						waytarget = GameObject.FindGameObjectWithTag("way" + objectNumber);
						print ("finde");
					}
					dist = Vector3.Distance(waytarget.transform.position, transform.position);
					Quaternion rotate = Quaternion.LookRotation(waytarget.transform.position - transform.position);
					transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
					transform.Translate(Vector3.forward * speed * Time.deltaTime);
					if (dist < 0.5f) {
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
			waiting = false;
		}
	}
	
	/// <summary>
	/// Runs in two phases. The first call credits kill counters, quest progress, experience and
	/// coins, clears the turn count and starts the die animation. Three seconds later the cleanup
	/// releases the shared combat flags and destroys the object.
	/// </summary>
	public virtual void CombatDie() {
		if (!diing) {
			print ("you killed a spitter");
			mind.monsterNumber_dies = monsterNumber;
			print ("monster number " + mind.monsterNumber_dies + " is dead");
			int count;
			if (mind.elemental_attacking) {
				print ("mit magie"); 
				if (mind.pMagicType == "Fire") {
					// Keys combine the player number and the kind, for example player 2 gives "2
					// firekills". PlayerPrefs.GetInt returns 0 for a missing key, so the first
					// kill stores 1.
					count = PlayerPrefs.GetInt(_PlayerName + " firekills");
					count++;
					PlayerPrefs.SetInt(_PlayerName + " firekills", count);
					achievements.fireIs++;
					print ("firekill dazu");
				}
				if (mind.pMagicType == "Water") {
					count = PlayerPrefs.GetInt(_PlayerName + " waterkills");
					count++;
					PlayerPrefs.SetInt(_PlayerName + " waterkills", count);
					achievements.waterIs++;
				}
				if (mind.pMagicType == "Wind") {
					count = PlayerPrefs.GetInt(_PlayerName + " windkills");
					count++;
					PlayerPrefs.SetInt(_PlayerName + " windkills", count);
					achievements.airIs++;
				}
				if (mind.pMagicType == "Earth") {
					count = PlayerPrefs.GetInt(_PlayerName + " earthkills");
					count++;
					PlayerPrefs.SetInt(_PlayerName + " earthkills", count);
					achievements.earthIs++;
				}
			} else {
				// The weapon checks are separate ifs, so every player weapon flag that is set is
				// credited once.
				if (mind.playerAtSword) {
					if (mind.pWeaponType == "Sword") {
						count = PlayerPrefs.GetInt(_PlayerName + " swordkills");
						count++;
						PlayerPrefs.SetInt(_PlayerName + " swordkills", count);
						achievements.swordIs++;
					}
					if (mind.pWeaponType == "Axe") {
						count = PlayerPrefs.GetInt(_PlayerName + " axekills");
						count++;
						PlayerPrefs.SetInt(_PlayerName + " axekills", count);
						achievements.axeIs++;
					}
					if (mind.pWeaponType == "Blunt") {
						count = PlayerPrefs.GetInt(_PlayerName + " bluntkills");
						count++;
						PlayerPrefs.SetInt(_PlayerName + " bluntkills", count);
						achievements.bluntIs++;
					}
				}
				if (mind.playerAtBow) {
					count = PlayerPrefs.GetInt(_PlayerName + " bowkills");
					count++;
					PlayerPrefs.SetInt(_PlayerName + " bowkills", count);
					achievements.bowIs++;
				}
				
				if (mind.playerAtXBow) {
					count = PlayerPrefs.GetInt(_PlayerName + " xbowkills");
					count++;
					PlayerPrefs.SetInt(_PlayerName + " xbowkills", count);
					achievements.xbowIs++;
				}
			}
			if (mind.playerActiveQuest == "Hunting1" || mind.playerActiveQuest == "Hunting2" || mind.playerActiveQuest == "Hunting3"  || mind.playerActiveQuest == "Hunting4") {
				int number = PlayerPrefs.GetInt(_PlayerName + " huntingmonster");
				number++;
				PlayerPrefs.SetInt(_PlayerName + " huntingmonster", number);
				achievements.huntingIs++;
			}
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
		// This phase runs on a frame after the first call, once three seconds have passed since
		// dieTimer.
		if (dieTimer + 3 < Time.time && diing) {
			mind.monstercount--;
			iSeeYou = false;
			mind.monster_dies = false;
			mind.warriorToMonster = false;
			mind.monsterToWarrior = false;
			mind.cheatblocker = false;
			mind.playMoneysound = true;
			mind.monster_was_hit_sound = false;
			int spitterKills = PlayerPrefs.GetInt(_PlayerName + " monster8");
			spitterKills++;
			PlayerPrefs.SetInt(_PlayerName + " monster8", spitterKills);
			achievements.spitIs++;
			if (spitterType == 4) { 
				int zombieKills = PlayerPrefs.GetInt(_PlayerName + " zombie");
				zombieKills++;
				PlayerPrefs.SetInt(_PlayerName + " zombie", zombieKills);
				achievements.zomIs++;
			}
			iDie = false;
			diing = false;
			mind.monsterNumberIsDead = objectNumber;
			// Destroy takes effect at the end of the frame, so the boss code below can still read
			// transform.position for the loot sack and sound.
			Destroy (gameObject);
			
			if (spitterType == 3){
				mind.levelDone = true;
				mind.levelDoneText = true;
				mind.masterIsDead = true;
				if (mind.bossMonsterLoot > 0){
					mind.item_number = mind.bossMonsterLoot;
					Instantiate (LootSack, transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint(SackSound, transform.position, soundVolume);
					mind.bossMonsterLoot = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Clicking selects this monster. If another enemy is already targeted,
	/// `mind.newMonsterIsLocked` asks the current holder to release. The stats and position are
	/// published even when no switch happens, so other scripts see the clicked monster's values.
	/// </summary>
	public virtual void OnMouseDown() {
		if (!meIsLocked && !mind.monster_dies && !mind.magic_now) {
			if (mind.enemyAtTarget) {
			mind.newMonsterIsLocked = true;
			} else { 
				mind.enemyAtTarget = true;
			}
			imTheNewMonster = true;
		}
		
		mind.combatEnemyPosition = transform.position;
		mind.combatEnemyPosition.y = mind.combatEnemyPosition.y + 0.01F;
		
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
	
	public virtual void OnMouseOver() {
	}
	
	/// <summary>
	/// Obstacle avoidance. It returns early when a clear cast reaches the player or a trap trigger.
	/// Otherwise it probes ahead and to both sides, then spawns ThePoint with a direction and
	/// distance written into `mind` for a detour.
	/// </summary>
	public virtual void WayFinder() {
		if (aggroTarget != null) {
			float waittime = 0;
			bool wait = false;
			// While a waypoint block or idle flag is set, the monster first turns a step toward
			// the player.
			if (waypointBlock || atIdleWaypoint || nextIdle) {
					if(!wait) {
						waittime = Time.time;
						wait = true;
					}
				Vector3 target = aggroTarget.transform.position;
			
				target.y = transform.position.y;
				Quaternion rotate = Quaternion.LookRotation(target - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
				if (waittime + 0.5f < Time.time) {
					wait = false;
					waypointBlock = false;
					atIdleWaypoint = false;
					nextIdle = false;
				}
			}
			
			RaycastHit hit;
			Vector3 hitforward = aggroTarget.transform.position;
			hitforward.y = hitforward.y - 0.4F;
			Vector3 fwd = hitforward - transform.position;
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			Vector3 right = transform.TransformDirection(0.1F,0,0);
			Vector3 left = transform.TransformDirection(-0.1F,0,0);
			Vector3 rightdouble = transform.TransformDirection(0.3F,0,0);
			Vector3 leftdouble = transform.TransformDirection(-0.3F, 0, 0);
			bool rightFree = true;
			bool leftFree = true;
			Vector3 startPosition = transform.position;
			startPosition.y = startPosition.y + 0.2F;
			Vector3 start = startPosition;
			Vector3 startleft = startPosition;
			// A radius 0.18 sphere is cast from 0.2 above the feet toward 0.4 below the player's
			// position. The null check covers the case where the cast missed but the
			// turn-in-progress part of the condition passed.
			if (Physics.SphereCast(startPosition, 0.18F, fwd, out hit, 25) || mind.turnInProgress && !attacking && !attackSend){	
				if (hit.collider != null && (hit.collider.tag == "Player" || hit.collider.tag == "TrapTrigger")) return;
			}
			// An obstacle within 0.8 ahead widens the side probes from 0.1 to 0.3 local units and
			// sets `mind.waydouble`.
			if (Physics.SphereCast(startPosition, 0.18F, forward, out hit, 0.8F) && hit.collider.tag != "Player") {
				right = rightdouble;
				left = leftdouble;
				
				mind.waydouble = true;
				print("double");
			}
			
			// An obstacle within 1.2 ahead triggers the side probes. If both sides are free,
			// verify.y above 0 picks left and otherwise right. If only one side is free it is
			// used. If both are blocked, the monster backs off using `mind.wayback` and a distance
			// of 1.5 instead of 1.2.
			if (Physics.SphereCast(startPosition, 0.18F, forward, out hit, 1.2F) && hit.collider.tag != "Player") {
				print("da ist was im Weg + " + hit.collider);
				print (verify.y);
				
				if (Physics.SphereCast(startPosition, 0.18F, right, out hit, 0.8F) && hit.collider.tag != "Player") {
					rightFree = false;
					print ("rechts doof");
				}
				if (Physics.SphereCast(startPosition, 0.18F, left, out hit, 0.8F) && hit.collider.tag != "Player") {
					leftFree = false;
					print ("links doof");
				}
				if (leftFree) {
					if (rightFree){
						if (verify.y > 0) {
							atWaypoint = true;
							ownWaypoint1 = true;
							mind.waypointnumber = objectNumber;
							mind.move_waypoint = true;
							mind.wayleft = true;
							mind.waypointset = true;
							mind.waypoint_dist = 1.2f;
							Instantiate (ThePoint, transform.position, transform.rotation);
							print ("links");
						}else {
							atWaypoint = true;
							ownWaypoint1 = true;
							mind.waypointnumber = objectNumber;
							mind.move_waypoint = true;
							mind.wayleft = false;
							mind.waypointset = true;
							mind.waypoint_dist = 1.2f;
							Instantiate (ThePoint, transform.position, transform.rotation);
							print ("rechts");
						}
					}
				}
				if (leftFree && !rightFree) {
					print ("links_rum");
					atWaypoint = true;
					ownWaypoint1 = true;
					mind.waypointnumber = objectNumber;
					mind.move_waypoint = true;
					mind.wayleft = true;
					mind.waypointset = true;
					mind.waypoint_dist = 1.2f;
					
					Instantiate (ThePoint, transform.position, transform.rotation);
				}
				if (rightFree && !leftFree) {
					print ("rechts_rum");
					atWaypoint = true;
					ownWaypoint1 = true;
					mind.waypointnumber = objectNumber;
					mind.move_waypoint = true;
					mind.wayleft = false;
					mind.waypointset = true;
					mind.waypoint_dist = 1.2f;
					
					Instantiate (ThePoint, transform.position, transform.rotation);
				}
				if (!rightFree && !leftFree) {
					print ("zurück");
					atWaypoint = true;
					ownWaypoint1 = true;
					mind.waypointnumber = objectNumber;
					mind.move_waypoint = true;
					mind.wayleft = false;
					mind.waypointset = true;
					mind.waypoint_dist = 1.5f;
					mind.wayback = true;
					
					Instantiate (ThePoint, transform.position, transform.rotation);
				}
				rightFree = true;
				leftFree = true;
			}
		}
	}
}
