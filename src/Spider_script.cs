/*
 * Drives one spider enemy through its life: it takes spawn parameters from the shared static
 * `mind` in Awake, finds its child components and idle waypoints in Start, and in Update loads its
 * stat sheet, wanders between tagged idle waypoints, and becomes aware of the warrior on proximity
 * or on being hit. Almost all coordination with the player, the turn system and other monsters
 * runs through flags on `mind`, and this script both reads and clears them, so a flag such as
 * monster_was_hit is consumed once by the locked spider. Aggro is restarted every frame while the
 * spider is aware and idle, and it steers and walks toward the player outside combat. In combat,
 * Update dispatches a turn to CombatWalk or CombatAttack, then calls them again each frame until
 * they decrement mind.monsterturncount. WayFinder sphere-casts ahead and spawns a waypoint object
 * when the path is blocked, and CombatDie records kills and rewards before destroying the spider
 * three seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Spider_script : MonoBehaviour {
	
	/// <summary>
	/// Copied from mind.objectNumber on spawn; builds the "way"+objectNumber tag of this spider's
	/// own avoidance waypoint and is reported through mind.waypointnumber and
	/// mind.monsterNumberIsDead.
	/// </summary>
	public int objectNumber;
	/// <summary>
	/// Stays false until Update has copied the loaded stat sheet, so the load happens once per
	/// spider.
	/// </summary>
	bool sheetLoaded;
	public Transform SpiderEffect;
	public Transform HitText;
	public Transform initiativeText;
	public Transform icon1,icon2,icon3,icon4;
	public bool iconSend;
	/// <summary>
	/// Vertical offset added to the spider's y when placing hit text and turn-order icons.
	/// </summary>
	public float HitText_above_additioner = 0.5f;
	public bool iAmAtCombatMode;
	/// <summary>
	/// True while this spider is the player's selected target; only the locked spider consumes hit
	/// and block flags and publishes its position for the player's attacks.
	/// </summary>
	public bool meIsLocked;
	
	spider_animations script;
	M_Turnindicator_script script2;
	monster_healthbar script3;
	Material_changer script4;
	
	/// <summary>
	/// Turn-order slot, 0 until the spider first aggroes; it is then set to mind.monstercount + 1,
	/// indexes mind.InAggro and mind.Agilities, and is compared with mind.monsterNow to find whose
	/// turn it is.
	/// </summary>
	public int monsterNumber;
	/// <summary>
	/// Selects the loader message, material, scale, order icon and death handling: type 3 ends the
	/// level on death and type 4 also counts a zombie kill.
	/// </summary>
	public int spiderType = 1;
	
	GameObject aggroTarget;
	GameObject loader;
	
	public float damp = 2.0f;
    public float speed = 0.5f;
	/// <summary>
	/// Body-size margin added to every distance threshold; with MeleeRange 1 the spider is in
	/// attack reach once dist is at most 0.5 + 0.6 = 1.1.
	/// </summary>
	public float monstersizeadditioner = 0.6f;
	
	public GameObject monsterlootloader;
	
	/// <summary>
	/// Reused for several distances: to the current idle waypoint while wandering, to
	/// mind.targetcircle between combat turns, and the distance walked so far during a combat walk.
	/// </summary>
	public float dist;
	/// <summary>
	/// Distance to the target circle captured when a walk turn begins; CombatWalk compares it with
	/// the distance walked to decide when to stop.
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
	/// Rotation toward the player, set in Aggro; the sign of its y component picks the side of the
	/// waypoint WayFinder spawns when both sides are clear.
	/// </summary>
	public Quaternion verify;
	/// <summary>
	/// Set when the spider gets stuck near its waypoint; it makes WayFinder turn the spider toward
	/// the player.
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
	public bool counter;
	public float waitingTime;
	/// <summary>
	/// Stuck detection keeps a snapshot distance and a deadline stuckTime seconds ahead; unless
	/// dist rises at least 0.25 above the snapshot before the deadline, the movement counts as
	/// stuck.
	/// </summary>
	public float dist_by_time;
	public float stuckTime = 2;
	
	public bool message;
	
	//Attributes;
	public string Description;
	
	public int STR;
	public int DEX;
	public int CON;
	public int INT;
	public int AGI;
	public int LUC;
	
	/// <summary>
	/// Per-turn walking allowance; a full combat walk ends after UNITS/2 units.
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
	
	/// <summary>
	/// Compared as half its value, so an AggroRange of 10 wakes the spider when the warrior is
	/// within 5 units.
	/// </summary>
	public float AggroRange;
	public float MeleeRange;
	public float MagicRange;
	public float ProjectileRange;
	
	public int Gold;
	public int Silver;
	public int Copper;
	

	/// <summary>
	/// Tag numbers of up to four idle waypoints; only the first idlewaypoints of them are resolved,
	/// and wandering needs at least two.
	/// </summary>
	public int idleway1,idleway2,idleway3,idleway4;
	public int idlewaypoints;
	public bool atIdleWaypoint;
	public bool startIdle;
	public bool nextIdle;
	public float idleTimer;
	/// <summary>
	/// Tag number of the current idle target, used so the next random pick moves to a different
	/// waypoint.
	/// </summary>
	public int IdleWaypointnumber;
	
	public int idleWaittime;
	public int idleRandom;
	
	public GameObject TheIdleTarget;
	public Vector3 idle_target;
	
	/// <summary>
	/// HP right after loading, kept as the maximum for the health bar and mind.monster_MAXHP.
	/// </summary>
	public int maxValue;
	
    public Transform LootSack;
	public AudioClip SackSound;
	public float soundVolume = 1;
	/// <summary>
	/// Player number used as the PlayerPrefs key prefix, so player 2's sword kills are stored under
	/// "2 swordkills".
	/// </summary>
	public int _PlayerName;
	public object test;
	
	/// <summary>
	/// Takes the spawn parameters left in mind and zeroes the waypoint slots, so a later spawn that
	/// sets none reads zero rather than this spider's values.
	/// </summary>
	public virtual void Awake () {
		objectNumber = mind.objectNumber;
		spiderType = mind.spiderType;
		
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
	
	public virtual void Start () {
		_PlayerName = mind.playerNumber;
		// The four child components are used later without null checks, so the prefab must contain
		// each of them.
		script = (spider_animations)GetComponentInChildren(typeof(spider_animations));
		script2 = (M_Turnindicator_script)GetComponentInChildren(typeof(M_Turnindicator_script));
		script3 = (monster_healthbar)GetComponentInChildren(typeof(monster_healthbar));
		script4 = (Material_changer)GetComponentInChildren(typeof(Material_changer));
		// Wandering begins at once; the first leg always heads to idleway1.
		startIdle = true;
		
		// A boss loot number N sends "SpecialType"+N to the object named specialLoader, so loot 3
		// sends "SpecialType3".
		if (mind.bossMonsterLoot > 0) {
			monsterlootloader = GameObject.Find("specialLoader");
			monsterlootloader.SendMessage("SpecialType" + mind.bossMonsterLoot);
		}
		
		if (mind.combatMode == false) {
			mind.monsteranimationEnd = false;
		}
		
		soundVolume = mind.sfx_volume;
		
		
		
		// Resolves waypoint objects by tag "IdleWay"+number, so idleway1 = 7 looks up "IdleWay7";
		// higher slots stay null when idlewaypoints is smaller.
		if (idlewaypoints > 0) {
			TheIdleTarget1 = GameObject.FindWithTag("IdleWay" + idleway1);
		}
		if (idlewaypoints > 1) {
			TheIdleTarget2 = GameObject.FindWithTag("IdleWay" + idleway2);
		}
		if (idlewaypoints > 2) {
			TheIdleTarget3 = GameObject.FindWithTag("IdleWay" + idleway3);
		}
		if (idlewaypoints > 3) {
			TheIdleTarget4 = GameObject.FindWithTag("IdleWay" + idleway4);
		}
	}
	
	public virtual void Update () {
		if (mind.change_audio) {
			soundVolume = mind.sfx_volume;
		}
		
		// mind.monsterIsLoading works as a lock so that one spider at a time asks the loader. The
		// loader writes into the shared mind.monster_* fields, and SendMessage runs synchronously,
		// so the copies below read the values it just wrote.
		if (!sheetLoaded && !mind.monsterIsLoading) {
			mind.monsterIsLoading = true;
			loader = GameObject.Find("monsterLoader");
			//Choose spider type;
			if (spiderType == 1) {
				loader.SendMessage("Poisonspider");
				script4.UseMat2();
			}
			if (spiderType == 2) {
				loader.SendMessage("Tombspider");
				script4.UseMat1();
			}
			if (spiderType == 3) {
				loader.SendMessage("Spiderqueen");
				// The queen is the only type that is scaled up, to 1.5 on every axis.
				transform.localScale = new Vector3(1.5f,1.5f,1.5f);
				script4.UseMat3();
			}
			if(spiderType == 4) {
				loader.SendMessage("Zombiespider");
				script4.UseMat4();
			}
			if(spiderType == 5) {
				loader.SendMessage("Desertspider");
				script4.UseMat3();
			}
			
			Description = mind.monster_Description;
			
			STR =	mind.monster_STR;
			DEX =	mind.monster_DEX;
			CON =	mind.monster_CON;
			INT =	mind.monster_INT;
			AGI =	mind.monster_AGI;
			LUC = 	mind.monster_LUC;
		
			UNITS =	mind.monster_UNITS;
		
			BLOCK =	mind.monster_BLOCK;
		
			// Integer scaling by player level: base HP 20 at level 3 gives 20*3/5 = 12 extra, so
			// HP is 32; AP gains level - 1.
			dynamicHP = mind.monster_HP*mind.playerLevel/5;
			HP = mind.monster_HP + dynamicHP;
		
			dynamicAP = mind.playerLevel -1;
			AP  =	mind.monster_AP + dynamicAP;
		
			WeaponBonus =		mind.monster_WeaponBonus;
			EXPVAL =			mind.monster_EXPVAL;
		
			MINDAMAGE =	mind.monster_MINDAMAGE;
			MAXDAMAGE =	mind.monster_MAXDAMAGE;
		
			AggroRange =		mind.monster_AggroRange;
			MeleeRange =		mind.monster_MeleeRange;
			MagicRange =		mind.monster_MagicRange;
			ProjectileRange =	mind.monster_ProjectileRange;
		
			Gold = 		mind.monster_Gold;
			Silver = 	mind.monster_Silver;
			Copper =	mind.monster_Copper;
			
			
			// The chase target is the object named warrior_prefab; while it is missing, Aggro, the
			// attacks and proximity aggro all do nothing.
			aggroTarget = GameObject.Find("warrior_prefab");
			sheetLoaded = true;
			mind.monsterIsLoading = false;
			
			script3.SetHP(HP);
			script3.SetMAX(HP);
			maxValue = HP;
		}
		//Some operations;
		if (mind.setting_new_monsternumber && monsterNumber >0) {
			monsterNumber = mind.monstercount +1;
			mind.monstercount ++;
			mind.InAggro[monsterNumber] = true;
			mind.Agilities[monsterNumber] =	AGI;
			script.SetNumber(monsterNumber);
			script2.SetNumber(monsterNumber);
		}
		
		// On first seeing combat mode while aware, the spider switches to combat idle, asks for
		// its avoidance waypoint to be destroyed and stops wandering.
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
			Destroy(gameObject);
		}
		
		// While locked and no monster is attacking, publishes the spider's position on the ground
		// plane and sets tooFar from the distance between mind.targetcircle and the player's melee
		// range; tooFar is raised only in combat but cleared whenever the spider is in range.
		if (meIsLocked && !mind.aMonsterAttacks) {
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = 0.01f;
			if (iSeeYou) {
				mind.enemyNumber = monsterNumber;	
			}
			distAttack = Vector3.Distance(mind.targetcircle,transform.position);
			if (distAttack >= mind.playerMeleeRange) {
				if (mind.combatMode) {
				mind.tooFar = true;	
				}
			} else
			{
				mind.tooFar = false;
			}
		}
		
		// Lock handoff over two frames: a click on a second spider sets newMonsterIsLocked and
		// imTheNewMonster; this frame the old locked spider unlocks and clears the flag, and on
		// the next frame the new spider takes the lock.
		if (imTheNewMonster && !mind.newMonsterIsLocked) {
			meIsLocked = true;
			imTheNewMonster = false;
		}
		if (meIsLocked && mind.newMonsterIsLocked) {
			meIsLocked = false;
			mind.newMonsterIsLocked = false;
		}
					
		//Roll combat round;
		if (mind.monster_was_hit && mind.warriorToMonster && meIsLocked) {
			if (mind.magic_now == false && mind.combatClickDistance == false) {
				mind.combatMode = true;
			}
		
			if (iSeeYou == false) {
				if (monsterNumber == 0) {
					monsterNumber = mind.monstercount +1;
					mind.monstercount ++;
					mind.InAggro[monsterNumber] = true;
					mind.Agilities[monsterNumber] =	AGI;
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
			
			Vector3 EffPosition = transform.position;
			EffPosition.y = EffPosition.y +0.2f;
			Instantiate(SpiderEffect,EffPosition,Quaternion.identity);
			/*we get hit and take damage, whoo goru!*/
			HP =	HP -  mind.monster_damage;
			AP =	AP  - mind.monster_AP_damage;
				
			STR =	STR  - mind.monster_STR_damage;
			DEX =	DEX  - mind.monster_DEX_damage;
			AGI =	AGI  - mind.monster_AGI_damage;
			if (AP < 0){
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
			
				// The pending damage is zeroed after use so that one hit is applied only once.
				mind.monster_damage =		0;
				mind.monster_AP_damage =	0;
				mind.monster_STR_damage =	0;
				mind.monster_DEX_damage =	0;
				mind.monster_AGI_damage =	0;
			
			script3.SetHP(HP);
			
			mind.warriorToMonster = false;
			mind.monster_was_hit = false;

			// Writes the current stats back to mind after the hit.
			mind.monster_BLOCK =	BLOCK;
			mind.monster_HP =		HP;
			mind.monster_AP =		AP;
			mind.monster_DEX =		DEX;
			mind.monster_AGI =		AGI;
			mind.monster_STR =		STR;
			mind.monster_MINDAMAGE =	MINDAMAGE;
			mind.monster_MAXDAMAGE =	MAXDAMAGE;
			mind.monster_MAXHP =		maxValue;
		}
		
		// A blocked attack takes the same aggro path as a hit but applies no damage.
		if (mind.monster_has_blocked && mind.warriorToMonster&& meIsLocked) {
			if (mind.magic_now == false && mind.combatClickDistance == false) {
				mind.combatMode = true;
			}
			
			if (iSeeYou == false) {
				if (monsterNumber == 0) {
					monsterNumber = mind.monstercount +1;
					mind.monstercount ++;
					mind.InAggro[monsterNumber] = true;
					mind.Agilities[monsterNumber] =	AGI;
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
		// When mind asks to show turn order for this spider's number, it spawns the icon for its
		// type above it; types 3 and 5 share icon3.
		if (mind.showmonsterOrder && mind.monsterOrderNumber == monsterNumber) {
			mind.hitTextposition = transform.position;
			mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
			if(spiderType == 2) {
				Instantiate(icon1,mind.hitTextposition,Quaternion.identity);
			}
			if(spiderType == 1) {
				Instantiate(icon2,mind.hitTextposition,Quaternion.identity);
			}
			if(spiderType == 4) {
				Instantiate(icon4,mind.hitTextposition,Quaternion.identity);
			}
			if (spiderType == 3 || spiderType == 5) {
				Instantiate(icon3,mind.hitTextposition,Quaternion.identity);
			}
			mind.showmonsterOrder = false;
		}
		
		// See if we are dying;
		if (HP <= 0) {
			iDie = true;
			
		}
		if (iDie == true) {
			CombatDie();
		}
		
		// While the player casts a non-elemental spell, the locked spider keeps publishing its
		// ground position.
		if (meIsLocked && mind.magic_now == true && mind.elemental_attacking == false) {
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = 0.01f;
		}			
//Wasteland stuff;
		if (iSeeYou == false && idlewaypoints > 1) {
			
			
			//At start we
			if (atIdleWaypoint == false && startIdle == true) {
				//Turn to waypoint before we go there;
				IdleWaypointnumber = idleway1;
				TheIdleTarget = GameObject.FindWithTag("IdleWay" + idleway1);
				idle_target = TheIdleTarget.transform.position;
				idle_target.y = transform.position.y;
				dist = Vector3.Distance(idle_target,transform.position);
				
				Quaternion none = Quaternion.LookRotation(idle_target - transform.position);
            	// Turns gradually toward the waypoint at rate damp while walking.
            	transform.rotation = Quaternion.Slerp(transform.rotation,none,Time.deltaTime * damp);
            	script.Walk();
			}
			
			// Arrival counts within 0.1 + the size margin, so 0.7 by default. Random.Range with
			// int arguments excludes the maximum, so the pause lasts 1 to 4 seconds.
			if (dist < 0.1f+monstersizeadditioner) {
				if (startIdle || nextIdle) {
					atIdleWaypoint = true;
					startIdle = false;
					nextIdle = false;
					script.Idle();
					idleTimer = Time.time;
					idleWaittime = Random.Range(1,5);
				}
			}
			// dist is recomputed only while heading to a waypoint, so after arrival the spider
			// stops moving forward until the next leg.
			if (dist > monstersizeadditioner) {
				if (startIdle || nextIdle) {
					transform.Translate(Vector3.forward*speed*Time.deltaTime);
				}
			}
			
			if (atIdleWaypoint && (idleTimer +idleWaittime < Time.time)) {
				atIdleWaypoint = false;
				//So we are at waypoint and should idle there a little, then we should go;
				idleRandom = Random.Range(1,idlewaypoints+1);
				
				nextIdle = true;
			}
		
			// Takes the rolled slot, or the next one if it is the current waypoint, wrapping back
			// at the end. With three waypoints, standing at idleway2 and rolling 2 picks idleway3,
			// while standing at idleway3 and rolling 3 picks idleway2. The roll is reset to 0, so
			// the pick is made once and later frames only steer at half the damp rate.
			if (atIdleWaypoint == false && nextIdle == true) {
				//Turn to waypoint before we go there;
				if (idleRandom == 1) {
					idleRandom = 0;
					if (IdleWaypointnumber != idleway1) {
						IdleWaypointnumber = idleway1;
						idle_target = TheIdleTarget1.transform.position;
					} else {IdleWaypointnumber = idleway2;
						idle_target = TheIdleTarget2.transform.position;}
				}
				if (idleRandom == 2) {
					idleRandom = 0;
					if (IdleWaypointnumber != idleway2) {
						IdleWaypointnumber = idleway2;
						idle_target = TheIdleTarget2.transform.position;
					} else if (idlewaypoints > 2) {IdleWaypointnumber = idleway3;
												idle_target = TheIdleTarget3.transform.position;
					} else {IdleWaypointnumber = idleway1;
						idle_target = TheIdleTarget1.transform.position;}
				}
				if (idleRandom == 3) {
					idleRandom = 0;
					if (IdleWaypointnumber != idleway3) {
						IdleWaypointnumber = idleway3;
						idle_target = TheIdleTarget3.transform.position;
					} else if (idlewaypoints > 3) {IdleWaypointnumber = idleway4;
												idle_target = TheIdleTarget4.transform.position;
					} else {IdleWaypointnumber = idleway2;
						idle_target = TheIdleTarget2.transform.position;}
				}
				if (idleRandom == 4) {
					idleRandom = 0;
					if (IdleWaypointnumber != idleway4) {
						IdleWaypointnumber = idleway4;
						idle_target = TheIdleTarget4.transform.position;
					} else {IdleWaypointnumber = idleway1;
						idle_target = TheIdleTarget1.transform.position;}
				}
				idle_target.y = transform.position.y;
				dist = Vector3.Distance(idle_target,transform.position);
				
				Quaternion none = Quaternion.LookRotation(idle_target - transform.position);
            	transform.rotation = Quaternion.Slerp(transform.rotation,none,Time.deltaTime * damp/2);
            	script.Walk();
			}
			
		}
		
		
		// Starts a new Aggro coroutine on every frame that the aware spider is neither walking nor
		// attacking.
		if (iSeeYou && !iDie) {
			if (walking == false && attacking == false) {
				StartCoroutine(Aggro());
			}
		}
		
//Combat stuff;
		
		if (mind.combatMode && iSeeYou) {
			
			//Calculate distance first time;
			if (mind.turnInProgress == false) {
			dist_target = mind.targetcircle ;
			dist_target.y = transform.position.y;
			dist = Vector3.Distance(dist_target,transform.position);
			real_dist = dist;
			}
			
			
			//Look which monsters turn is now;
			if (mind.monsterturn == true && iDie == false && mind.monster_dies == false) {
				if (monsterNumber == mind.monsterNow) {
					if (mind.monsterturncount != 0 && mind.turnInProgress == false && mind.animationIdle == true && attacking == false && mind.monsterToWarrior == false && waiting == false &&mind.showturncount == false){
						message = true;
			
						//Dist from monster to circle is larger then melee range, we will walk many times if we need to;
						if (dist > MeleeRange /2 + monstersizeadditioner) {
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
							//need to attack			
							mind.turnInProgress = true;
							attacking = true;
							attacktimer = Time.time;
							script.Attack();
							CombatAttack();
						}	
					}
					if (mind.monsterturncount == 0) {
						mind.turnInProgress = false;	
					}
				}
			}
			//If we have walk or attack in next frame, we will actually do that;
			if (mind.turnInProgress == true) {
				if (walking == true) {
					CombatWalk();
				}
				if (attacking == true && mind.turnInProgress == true) {
					CombatAttack();
				}
			}
			
		//Only in combat mode;
		}
		// Proximity aggro: the warrior within AggroRange/2 numbers an unaware spider if needed and
		// makes it aware.
		if (aggroTarget != null) {
			Vector3 target = aggroTarget.transform.position;
			float dist2 = Vector3.Distance(target,transform.position);
			if (dist2 <= AggroRange/2 && iSeeYou == false) {
				if (monsterNumber == 0) {
					monsterNumber = mind.monstercount +1;
					mind.monstercount ++;
					mind.InAggro[monsterNumber] = true;
					mind.Agilities[monsterNumber] =	AGI;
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
	/// Each run steers once toward the player, or toward this spider's own waypoint
	/// "way"+objectNumber while one is active and mind.waypointset is false. Outside combat it then
	/// walks forward or starts combat on reaching melee reach.
	/// </summary>
	public virtual IEnumerator Aggro () {
		Vector3 target = new Vector3();
		if (aggroTarget != null) {
			if (walking == false && attacking == false) {
			// WayFinder runs when no waypoint is active and it is either this spider's combat turn
			// or the game is outside combat.
			if (atWaypoint == false && mind.monsterturn == true && monsterNumber == mind.monsterNow || mind.combatMode == false && atWaypoint == false){
				WayFinder();
			}
			
			target = aggroTarget.transform.position;
			verify = Quaternion.LookRotation(target - transform.position);
			
			if (atWaypoint && mind.waypointset == false) {
				GameObject waytarget = GameObject.FindGameObjectWithTag("way"+objectNumber);
				target = waytarget.transform.position;
			}
			
			target.y = transform.position.y;
            Quaternion rotate = Quaternion.LookRotation(target - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation,rotate,Time.deltaTime * damp);
			}
			
			// Outside combat the spider keeps walking, except the locked spider while an elemental
			// attack plays, which only stands in combat idle.
			if (mind.combatMode == false) {
			if (mind.elemental_attacking == false || meIsLocked == false) {
				script.Walk();
				
				dist = Vector3.Distance(target,transform.position);
				// Reaching melee reach starts combat unless the player is mid-attack, healing,
				// casting or click-walking. When the player is idle, its pending click actions are
				// cleared. The 0.3 second yield delays only the rest of this coroutine run.
				if (dist < MeleeRange/2 + monstersizeadditioner) {
					if (atWaypoint ==false) {
						if (mind.animationAttack == false && mind.healing_now ==false && mind.magic_now == false && mind.combatClickDistance == false) {
							mind.combatMode = true;
						}
						if (mind.animationIdle) {
							mind.combatClickAttack =	false;
							mind.combatClickDistance =	false;
							mind.combatClickWalk = 	false;
							mind.combatClickMagic = 	false;
						}
						script.CombatIdle();
						
						yield return new WaitForSeconds(0.3f);
					}
					// Reaching melee reach while heading to its waypoint releases that waypoint
					// through the destroy flags.
					if (atWaypoint && mind.waypointset == false){
						atWaypoint = false;
						mind.waypointset = false;
						mind.destroy_waypoint = true;
						mind.waypointnumber = objectNumber;
					}
				}
				else {
					transform.Translate(Vector3.forward*speed*Time.deltaTime);
				}
				// The deadline check fires once stuckTime seconds pass unless dist has risen at
				// least 0.25 above the snapshot. For example, with stuckTime 2 and a snapshot of
				// 3, dist still under 3.25 after 2 seconds stops the spider, and an active
				// waypoint is released and waypointBlock set.
				if (counter == false) {
					waitingTime = Time.time +stuckTime;
					counter = true;
					dist_by_time = dist;
				}
				if ( dist >= dist_by_time + 0.25f){
				counter = false;
				}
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
			}
			if (mind.combatMode == false && mind.elemental_attacking == true && meIsLocked == true) {
				script.CombatIdle();
			}
		}
    }
		
	/// <summary>
	/// Runs every frame of an attack turn. It publishes the spider's stats to mind and raises
	/// aMonsterAttacks, which also pauses the locked-position update in Update.
	/// </summary>
	public virtual void CombatAttack () {
		if (aggroTarget != null) {
			if (message) {
				message = false;
			}
			
			mind.monster_LUC = 			LUC;
			mind.monster_STR =			STR;
			mind.monster_DEX =			DEX;
			mind.monster_AGI =			AGI;
			mind.monster_AP =			AP;
			mind.monster_WeaponBonus =	WeaponBonus;
			mind.monster_BLOCK =		BLOCK;
			
			mind.aMonsterAttacks = true;
			mind.combatEnemyPosition = transform.position;
			mind.combatEnemyPosition.y = 0.01f;
			
			if (atWaypoint) {
				atWaypoint = false;
				mind.destroy_waypoint = true;
				mind.waypointnumber = objectNumber;
			}
			
			
			//Actual attack is done at this moment;
			if (mind.monsterToWarrior && attacking && attackSend == false) {
				
				aggroTarget.SendMessage("EnemyAttack");
				attackSend = true;
				mind.monsterToWarrior = false;
			}
	
				// The turn ends only after the monster animation has ended and the player is idle
				// again; it then uses one of mind.monsterturncount and resets the attack flags.
				if (mind.monsteranimationEnd && mind.animationIdle)  {
					mind.turnInProgress = false;
					attacking = false;
					mind.monsterturncount --;
					mind.aMonsterAttacks = false;
					attackSend = false;
					mind.monsteranimationEnd = false;
					waiting= false;
				}
		}
	}
	
	/// <summary>
	/// Runs every frame of a walk turn and ends the turn by clearing walking and turnInProgress and
	/// using one of mind.monsterturncount.
	/// </summary>
	public virtual void CombatWalk() {
		if (aggroTarget != null) {
			if (atWaypoint == false )WayFinder();
			if (message) {
				message = false;
			}
			//See if we are stuck;
			if (counter == false) {
				waitingTime = Time.time +stuckTime;
				counter = true;
				dist_by_time = atWaypoint ? dist : Vector3.Distance(mind.monsterstandshere, transform.position);
			}
			if ( dist > dist_by_time + 0.25f){
				counter = false;
			}
			if (waitingTime < Time.time && dist < dist_by_time + 0.25f) {
				mind.turnInProgress = false;
				walking = false;
				mind.monsterturncount --;
				script.Idle();
				if (atWaypoint) {
					atWaypoint = false;
					mind.destroy_waypoint = true;
					mind.waypointnumber = objectNumber;
				}
			}
			
			if (mind.turnInProgress== true) {
				if (atWaypoint == false) {
				dist=Vector3.Distance(mind.monsterstandshere,transform.position);
				Vector3 target = aggroTarget.transform.position;
				target.y = transform.position.y;
            	Quaternion rotate = Quaternion.LookRotation(target - transform.position);
            	transform.rotation = Quaternion.Slerp(transform.rotation,rotate,Time.deltaTime * damp);
				
				transform.Translate(Vector3.forward*speed*Time.deltaTime);
				
				
				// Stop rules with UNITS 2, MeleeRange 1 and size 0.6. If real_dist is over 2.1,
				// the spider walks the full 1 unit. Between 1.1 and 2.1 it stops after real_dist -
				// 1.1, so 1.8 gives 0.7 and ends at melee reach. At 1.1 or less the required
				// distance is zero or negative, so the turn ends on the first frame.
				if (real_dist > UNITS/2 + MeleeRange/2 + monstersizeadditioner) {
					if (dist > UNITS/2) {
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount --;
						if (mind.monsterturncount == 0) {
							script.CombatIdle();
						}
					}
				}
				if (real_dist <= UNITS/2 + MeleeRange/2 + monstersizeadditioner && real_dist > monstersizeadditioner + MeleeRange/2){
					if (dist >= real_dist - MeleeRange/2 - monstersizeadditioner){
					mind.turnInProgress = false;
					walking = false;
					mind.monsterturncount --;
						script.CombatIdle();
					}
				}
				if (real_dist <= monstersizeadditioner + MeleeRange/2) {
					if (dist >= real_dist - MeleeRange/2 - monstersizeadditioner){
					mind.turnInProgress = false;
					walking = false;
					mind.monsterturncount --;
						if (mind.monsterturncount == 0) {
							script.CombatIdle();
						}
					}
				}
				} else {
					//Find right waypoint here;
					GameObject target = null;
					if (mind.waypointset == false) {
					target = GameObject.FindGameObjectWithTag("way"+objectNumber);}
					dist=Vector3.Distance(target.transform.position,transform.position);
            
            		Quaternion rotate = Quaternion.LookRotation(target.transform.position - transform.position);
            		transform.rotation = Quaternion.Slerp(transform.rotation,rotate,Time.deltaTime * damp);
				
					transform.Translate(Vector3.forward*speed*Time.deltaTime);
				
					if (dist < 0.5) {
						
						mind.turnInProgress = false;
						walking = false;
						mind.monsterturncount --;
						script.CombatIdle();
						atWaypoint = false;
						mind.destroy_waypoint = true;
						mind.waypointnumber = objectNumber;
						
					}
				}
			}
			// waiting is set when a walk starts and is cleared here on every call, so it holds
			// back the turn dispatch only until the walk's first frame.
			waiting = false;
		}	
	}
	
	/// <summary>
	/// On the first call it counts the kill under the spell element or the weapon type, plus the
	/// hunting quest counter. PlayerPrefs.GetInt returns 0 for an unset key, so the first kill
	/// stores 1. It then pays experience and coins, ends all monster turns and starts the death
	/// animation.
	/// </summary>
	public virtual void CombatDie () {
		
		if (diing == false) {
			mind.monsterNumber_dies = monsterNumber;
			int value;
			if (mind.elemental_attacking) {
				if (mind.pMagicType == "Fire") {
					value = PlayerPrefs.GetInt(_PlayerName +" firekills");
					value++;
					PlayerPrefs.SetInt(_PlayerName +" firekills",value);
					achievements.fireIs ++;
				}
				if (mind.pMagicType == "Water") {
					value = PlayerPrefs.GetInt(_PlayerName +" waterkills");
					value++;
					PlayerPrefs.SetInt(_PlayerName +" waterkills",value);
					achievements.waterIs ++;
				}
				if (mind.pMagicType == "Wind") {
					value = PlayerPrefs.GetInt(_PlayerName +" windkills");
					value++;
					PlayerPrefs.SetInt(_PlayerName +" windkills",value);
					achievements.airIs ++;
				}
				if (mind.pMagicType == "Earth") {
					value = PlayerPrefs.GetInt(_PlayerName +" earthkills");
					value++;
					PlayerPrefs.SetInt(_PlayerName +" earthkills",value);
					achievements.earthIs ++;
				}
				
			} else {
				if (mind.playerAtSword) {
					if (mind.pWeaponType == "Sword") {
						value = PlayerPrefs.GetInt(_PlayerName +" swordkills");
						value++;
						PlayerPrefs.SetInt(_PlayerName +" swordkills",value);
						achievements.swordIs ++;
					}
					if (mind.pWeaponType == "Axe") {
						value = PlayerPrefs.GetInt(_PlayerName +" axekills");
						value++;
						PlayerPrefs.SetInt(_PlayerName +" axekills",value);
						achievements.axeIs ++;
					}
					if (mind.pWeaponType == "Blunt") {
						value = PlayerPrefs.GetInt(_PlayerName +" bluntkills");
						value++;
						PlayerPrefs.SetInt(_PlayerName +" bluntkills",value);
						achievements.bluntIs ++;
					}
				}
				if (mind.playerAtBow) {
						value = PlayerPrefs.GetInt(_PlayerName +" bowkills");
						value++;
						PlayerPrefs.SetInt(_PlayerName +" bowkills",value);
						achievements.bowIs ++;
				}
				if (mind.playerAtXBow) {
						value = PlayerPrefs.GetInt(_PlayerName +" xbowkills");
						value++;
						PlayerPrefs.SetInt(_PlayerName +" xbowkills",value);
						achievements.xbowIs ++;
				}
			}
			if (mind.playerActiveQuest == "Hunting1" || mind.playerActiveQuest == "Hunting2" || mind.playerActiveQuest == "Hunting3" || mind.playerActiveQuest == "Hunting4") {
				int huntingKills = PlayerPrefs.GetInt(_PlayerName + " huntingmonster");
				huntingKills++;
				PlayerPrefs.SetInt(_PlayerName+" huntingmonster",huntingKills);
				achievements.huntingIs ++;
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
		// Three seconds after death it frees the monster slot, clears combat flags, counts a
		// spider kill (and a zombie kill for type 4) and destroys the object.
		if (dieTimer + 3 < Time.time && diing) {
			mind.monstercount --;
			iSeeYou = false;
			mind.monster_dies = false;
			mind.warriorToMonster = false;
			mind.monsterToWarrior = false;
			mind.cheatblocker = false;
			mind.playMoneysound = true;
			
			mind.monster_was_hit_sound= false;
			
			int spiderKills = PlayerPrefs.GetInt(_PlayerName +" monster2");
				spiderKills++;
				PlayerPrefs.SetInt(_PlayerName +" monster2",spiderKills);
				achievements.spiIs ++;
			
			if (spiderType == 4) {
				int zombieKills = PlayerPrefs.GetInt(_PlayerName +" zombie");
				zombieKills++;
				PlayerPrefs.SetInt(_PlayerName +" zombie",zombieKills);
				achievements.zomIs ++;
			}
			
			iDie = false;
			diing = false;
			mind.monsterNumberIsDead = objectNumber;
			
			// Destroy takes effect at the end of the frame, so the queen's level-end flags and
			// loot drop below still use this transform.
			Destroy(gameObject);
			if (spiderType ==3) {
				mind.levelDone = true;
				mind.levelDoneText = true;
				mind.masterIsDead = true;
				if (mind.bossMonsterLoot > 0) {
					mind.item_number = mind.bossMonsterLoot;
					Instantiate(LootSack,transform.position,Quaternion.identity);
					AudioSource.PlayClipAtPoint(SackSound,transform.position,soundVolume);
					mind.bossMonsterLoot = 0;
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// A click on a free spider targets it: the first target sets enemyAtTarget, while a click made
	/// with a target already set raises newMonsterIsLocked for the handoff in Update. Position and
	/// stats are published on every click, even on an already locked spider.
	/// </summary>
	public virtual void OnMouseDown () {
		
		if (meIsLocked == false && mind.monster_dies== false && mind.magic_now == false) {
			if (mind.enemyAtTarget) {
				mind.newMonsterIsLocked = true;
			} else {
				mind.enemyAtTarget = true;	
			}
			imTheNewMonster = true;
		}
		mind.combatEnemyPosition = transform.position;
		mind.combatEnemyPosition.y = 0.01f;
		
		
		mind.monster_BLOCK =	BLOCK;
		mind.monster_HP =		HP;
		mind.monster_AP =		AP;
		mind.monster_AGI =		AGI;
		mind.monster_DEX =		DEX;
		mind.monster_STR =		STR;
		mind.monster_MINDAMAGE =	MINDAMAGE;
		mind.monster_MAXDAMAGE =	MAXDAMAGE;
		mind.monster_MAXHP =		maxValue;
		mind.monster_Description = Description;
		
	}
		
	public virtual void OnMouseOver () {
	}
	
	
	/// <summary>
	/// Avoidance: returns early when the path to the player is open, otherwise spawns at most one
	/// waypoint object beside an obstacle ahead.
	/// </summary>
	public virtual void WayFinder () {
		if (aggroTarget != null) {
		float aggroWalk_start =0;
		bool aggro_started = false;
		// While wandering or after a stuck waypoint, the spider first turns toward the player at
		// the damp rate.
		if (waypointBlock || atIdleWaypoint || nextIdle) {
			if (!aggro_started) {
				aggroWalk_start = Time.time;
				aggro_started = true;
			}
			Vector3 temp_target = aggroTarget.transform.position;
			temp_target.y = transform.position.y;
            Quaternion temp_rotate = Quaternion.LookRotation(temp_target - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation,temp_rotate,Time.deltaTime * damp);
			if (aggroWalk_start + 0.5f < Time.time) {
				aggro_started = false;
			waypointBlock = false;
			atIdleWaypoint = false;
			nextIdle = false;
			}
		}
		
		// The probe aims 0.4 below the player's position; if the first collider within 25 units is
		// the player or a TrapTrigger, no waypoint is made.
		RaycastHit hit = new RaycastHit();
		Vector3 playerlook = aggroTarget.transform.position;
		playerlook.y -= 0.4f;
		Vector3 position = playerlook - transform.position;
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		// Side probes are 0.1 units along local x each way, widened to 0.3 when a non-player
		// object is within 0.8 ahead, which also sets mind.waydouble.
		Vector3 left = transform.TransformDirection(0.1f,0,0);
		Vector3 right = transform.TransformDirection(-0.1f,0,0);
		Vector3 left2 = transform.TransformDirection(0.3f,0,0);
		Vector3 right2 = transform.TransformDirection(-0.3f,0,0);
		bool go = true;
		bool go2 = true;
		Vector3 body = transform.position;
		body.y = body.y + 0.2f;
		Vector3 body1 = body;
		Vector3 body2 = body;
		if (Physics.SphereCast(body,0.15f,position,out hit,25) || (mind.turnInProgress == true && !attacking && !attackSend)){
			if (hit.collider != null && (hit.collider.tag == "Player"|| hit.collider.tag == "TrapTrigger")) {
				//Warrior sees, no waypoints here, bad monsteri!;
			return;
			} 
		}
		if (Physics.SphereCast(body,0.15f,forward,out hit,0.8f)) {
	
			if (hit.collider.tag != "Player") {
				left = left2;
				right = right2;
				mind.waydouble = true;
			}	
		}
		// An obstacle within 1.2 ahead triggers 0.8-unit side probes, and go or go2 turns false
		// when its side is blocked. Exactly one branch below then spawns ThePoint at the spider,
		// with wayleft true when only go2 is clear or when both are clear and verify.y > 0. When
		// both sides are blocked it sets wayback and a distance of 1.5 instead of 1.2.
		if (Physics.SphereCast(body,0.15f,forward,out hit,1.2f)) {
			
			if (hit.collider.tag != "Player") {
			//we should look for a new way, but first we must investigate our surroundings;
			
				if (Physics.SphereCast(body,0.15f,left,out hit,0.8f)) {
					if (hit.collider.tag != "Player") {
					go = false;
					}	
				}
			
				if (Physics.SphereCast(body,0.15f,right,out hit,0.8f)) {
					if (hit.collider.tag != "Player") {
					go2 = false;
					}	
				}
				if (go2 ) {
					if (go) {
						if (verify.y > 0) {
							atWaypoint = true;
							ownWaypoint1 = true;
							mind.waypointnumber = objectNumber;
							mind.move_waypoint = true;
							mind.wayleft = true;
							mind.waypointset = true;
							mind.waypoint_dist =1.2f;
							Instantiate(ThePoint,transform.position,transform.rotation);
						} else {
							atWaypoint = true;
							ownWaypoint1 = true;
							mind.waypointnumber = objectNumber;
							mind.move_waypoint = true;
							mind.wayleft = false;
							mind.waypointset = true;
							mind.waypoint_dist =1.2f;
							Instantiate(ThePoint,transform.position,transform.rotation);
						}
					}
					
				}
				if (go2 && !go) {
					atWaypoint = true;
					ownWaypoint1 = true;
					mind.waypointnumber = objectNumber;
					mind.move_waypoint = true;
					mind.wayleft = true;
					mind.waypointset = true;
					mind.waypoint_dist =1.2f;
					Instantiate(ThePoint,transform.position,transform.rotation);
				}
				if (go && !go2) {
					atWaypoint = true;
					ownWaypoint1 = true;
					mind.waypointnumber = objectNumber;
					mind.move_waypoint = true;
					mind.wayleft = false;
					mind.waypointset = true;
					mind.waypoint_dist =1.2f;
					Instantiate(ThePoint,transform.position,transform.rotation);
				}
				if (!go && !go2) {
					atWaypoint = true;
					ownWaypoint1 = true;
					mind.waypointnumber = objectNumber;
					mind.move_waypoint = true;
					mind.wayleft = false;
					mind.waypointset = true;
					mind.waypoint_dist =1.5f;
					mind.wayback = true;
					Instantiate(ThePoint,transform.position,transform.rotation);
				}
				go = true;
				go2 = true;
			}
		}
	}
	}
	
	/// <summary>
	/// Waits 0.1 seconds and ends with no other effect.
	/// </summary>
	public virtual IEnumerator Main () {
		yield return new WaitForSeconds(0.1f);
	}
}
