/*
 * Drives one mummy enemy: it copies its spawn settings and then its stat sheet from the shared
 * static fields on mind, patrols between tagged idle waypoints, notices the warrior within half
 * its aggro range, and then takes part in turn-based combat. Almost all coordination with the
 * player, the loader objects and other monsters runs through flags on mind that one side raises
 * and the other clears, so the order in which they are set and reset matters. Update is the hub:
 * each frame it loads the sheet once, reacts to hits, blocks and lock changes, runs idle patrol or
 * the Aggro coroutine, and during this monster's turn keeps calling CombatWalk or CombatAttack
 * until its actions are used up. WayFinder requests a detour waypoint when sphere casts find an
 * obstacle, and CombatDie records the kill, pays out rewards and destroys the object three seconds
 * later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Mummy_script : MonoBehaviour {

/// <summary>
/// Waypoint key: movement looks for the object tagged "way" plus this number, and the number is
/// written to mind.waypointnumber whenever that waypoint is to be removed.
/// </summary>
public int objectNumber;

/// <summary>
/// False until Update has copied a stat sheet; together with mind.monsterIsLoading it makes the
/// sheet load run once per monster.
/// </summary>
private bool sheetLoaded;

public Transform MummyEffect;
public Transform HitText;
public Transform initiativeText;
public Transform icon1;
public Transform icon2;
public Transform icon3;

/// <summary>
/// Height above the pivot at which hit text and turn-order icons are placed.
/// </summary>
public float HitText_above_additioner=1.5f;

/// <summary>
/// Set once this monster has switched to combat idle after global combat began, so that switch is
/// not repeated every frame.
/// </summary>
public bool iAmAtCombatMode;
/// <summary>
/// True while the player has this monster selected; only a locked monster takes hits and blocks and
/// publishes its position as the combat target.
/// </summary>
public bool meIsLocked;

/// <summary>
/// Child components cached in Start; Update and the combat methods call them without null checks.
/// </summary>
private mummy_animations script;
private M_Turnindicator_script script2;
private monster_healthbar script3;
private Material_changer script4;

/// <summary>
/// Index into the turn order and into mind.InAggro and mind.Agilities; zero means the monster has
/// not been numbered yet.
/// </summary>
public int monsterNumber;
/// <summary>
/// Selects loader message, material and icon: types 1 and 4 share icon1, 2 and 5 share icon2, and
/// type 3 speaks, is scaled up, does not call amulett.Killme and ends the level when killed.
/// </summary>
public int mummyType=1;

private GameObject aggroTarget;
private GameObject loader;
private amulett_script amulett;

public float damp=1;
public float speed=0.5f;
/// <summary>
/// Size margin added to reach and arrival distances; with MeleeRange 1 the monster counts as in
/// reach below 1/2 + 0.6 = 1.1.
/// </summary>
public float monstersizeadditioner=0.6f;
public GameObject monsterlootloader;
/// <summary>
/// Reused for several distances: to the idle target while patrolling, to the target circle between
/// turns, to the warrior in Aggro, and to the walk's start point while CombatWalk runs.
/// </summary>
public float dist;
/// <summary>
/// Distance to the target circle frozen when a turn starts; CombatWalk compares the distance walked
/// against it.
/// </summary>
public float real_dist;


public Vector3 dist_target;
public float distAttack;
public float attacktimer;
/// <summary>
/// Becomes true once the warrior is noticed; from then on patrol stops and Aggro is restarted every
/// frame the monster is neither walking nor attacking.
/// </summary>
public bool iSeeYou;
/// <summary>
/// Raised by a click while another monster is still locked; Update turns it into meIsLocked once
/// mind.newMonsterIsLocked has been cleared.
/// </summary>
public bool imTheNewMonster;

/// <summary>
/// True while a detour waypoint is active; movement then heads for the object tagged "way" plus
/// objectNumber instead of the warrior.
/// </summary>
public bool atWaypoint;
public bool ownWaypoint1;
public bool ownWaypoint2;
public Vector3 waypointTarget;

public Transform ThePoint;
public Quaternion verify;
/// <summary>
/// Set when the monster got stuck at a waypoint; makes WayFinder spend half a second turning toward
/// the warrior.
/// </summary>
public bool waypointBlock;
public float speaktimer;

public GameObject TheIdleTarget1;
public GameObject TheIdleTarget2;
public GameObject TheIdleTarget3;
public GameObject TheIdleTarget4;

/// <summary>
/// Ensures EnemyAttack reaches the warrior only once per attack.
/// </summary>
public bool attackSend;
public bool walking;
public bool attacking;
public bool iDie;
public bool diing;
/// <summary>
/// Time the death animation started; the object is removed three seconds later.
/// </summary>
public float dieTimer;
public float waittimer;
public bool waiting;
/// <summary>
/// Stuck detection: counter marks a running check, waitingTime is its deadline stuckTime seconds
/// ahead, and dist_by_time the distance recorded when it began.
/// </summary>
public bool counter;
public float waitingTime;
public float dist_by_time;
public float stuckTime=2;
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

//IdleFunction

public int idleway1;
public int idleway2;
public int idleway3;
public int idleway4;
/// <summary>
/// Number of idle waypoints given at spawn; patrol only runs with two or more, and their tags are
/// "IdleWay" plus idleway1 to idleway4.
/// </summary>
public int idlewaypoints;

public bool atIdleWaypoint;
public bool startIdle;
public bool nextIdle;
public float idleTimer;

public int IdleWaypointnumber;
/// <summary>
/// Seconds to rest at an idle waypoint, drawn as 1 to 4 because the int overload of Random.Range
/// excludes its upper bound.
/// </summary>
public int idleWaittime;
public int idleRandom;

public GameObject TheIdleTarget;
public Vector3 idle_target;

/// <summary>
/// Full HP after level scaling, used as the health bar maximum and reported as mind.monster_MAXHP.
/// </summary>
public int maxValue;

/// <summary>
/// Only set for type 3, which then plays a random voice line while in combat.
/// </summary>
private bool iSpeak;
public AudioClip speak1Sound;
public AudioClip speak2Sound;
public AudioClip speak3Sound;
public AudioClip speak4Sound;
public AudioClip speak5Sound;

public Transform LootSack;
public AudioClip SackSound;

public float soundVolume=1;

/// <summary>
/// Player number used as the prefix of every PlayerPrefs kill counter key.
/// </summary>
public int _PlayerName;

public object test;

/// <summary>
/// Start time of the half-second turn in WayFinder; blockWaypoint keeps that start time from being
/// reset while the turn lasts.
/// </summary>
private float timer;
private bool blockWaypoint;


/// <summary>
/// Takes the spawn settings left on mind, then zeroes those slots and clears mind.instatiating so
/// the next spawned monster does not inherit them. Awake runs before Start, so the idle waypoint
/// numbers are ready when Start looks up their tags.
/// </summary>
public void  Awake (){
	objectNumber = mind.objectNumber;
	mummyType = mind.mummyType;
	idlewaypoints = mind.waypointcount;
	print ("idlewaypoints "+idlewaypoints+" MummyType "+mummyType);
	
	idleway1 = mind.way1;
	idleway2 = mind.way2;
	idleway3 = mind.way3;
	idleway4 = mind.way4;
	
	mind.way1 =0;
	mind.way2 =0;
	mind.way3 =0;
	mind.way4 =0;
	mind.waypointcount=0;
	mind.instatiating = false;
	
}


/// <summary>
/// Caches child components and looks up one idle waypoint object per configured slot; slots beyond
/// idlewaypoints stay null, and the patrol code only reaches slot 3 or 4 when idlewaypoints covers
/// it.
/// </summary>
public void  Start (){

	_PlayerName = mind.playerNumber;
	
	script = (mummy_animations) GetComponentInChildren (typeof(mummy_animations));
	script2 = (M_Turnindicator_script) GetComponentInChildren (typeof(M_Turnindicator_script));
	script3 = (monster_healthbar) GetComponentInChildren (typeof(monster_healthbar));
	script4 = (Material_changer) GetComponentInChildren (typeof(Material_changer));
	amulett = (amulett_script) GetComponentInChildren (typeof(amulett_script));
	startIdle = true;
	
	// A positive mind.bossMonsterLoot asks the object named specialLoader to prepare that loot, by
	// a message name built from the number.
	if (mind.bossMonsterLoot >0){
 		monsterlootloader = GameObject.Find("specialLoader");
		monsterlootloader.SendMessage("SpecialType"+mind.bossMonsterLoot);
	}
	
	// Outside combat the animation-end flag is cleared so an old value cannot end this monster's
	// first attack at once.
	if (!mind.combatMode)
	mind.monsteranimationEnd = false;
	
	soundVolume = mind.sfx_volume;
	
	// Example: with idlewaypoints 2 only TheIdleTarget1 and TheIdleTarget2 are set.
	if (idlewaypoints>0)
	TheIdleTarget1 = GameObject.FindWithTag("IdleWay"+idleway1);
	if (idlewaypoints>1)
	TheIdleTarget2 = GameObject.FindWithTag ("IdleWay"+idleway2);
	if (idlewaypoints>2)
	TheIdleTarget3 = GameObject.FindWithTag("IdleWay"+idleway3);
	if (idlewaypoints>3)
	TheIdleTarget4 = GameObject.FindWithTag("IdleWay"+idleway4);
	
	
}


public void  Update (){
	
	// Re-reads the effects volume whenever mind signals an audio change.
	if (mind.change_audio)
	soundVolume = mind.sfx_volume;
	
	
	// The stats are copied from the shared mind.monster_* fields right after the loader message,
	// so mind.monsterIsLoading acts as a lock: only one monster loads per frame and the others
	// retry later. SendMessage calls the receiver immediately, before the copy below.
	if (!sheetLoaded  && !mind.monsterIsLoading){
		mind.monsterIsLoading = true;
		loader = GameObject.Find("monsterLoader");
		if (mummyType ==1){
			loader.SendMessage("Normalmummy");
			script4.UseMat1();
			amulett.Killme();
		}
		else if (mummyType ==2){
			loader.SendMessage("Dustymummy");
			script4.UseMat3();
			amulett.Killme();
		}
		else if (mummyType ==3){
			// Type 3 is the only type that does not call amulett.Killme.
			iSpeak = true;
			loader.SendMessage("Mummyking");
			transform.localScale = new Vector3(1.1f,1.1f,1.1f);
			script4.UseMat1();
		}
		else if (mummyType ==4){
			loader.SendMessage("Zombiemummy");
			script4.UseMat2();
			amulett.Killme();
		}
		else if (mummyType ==5){
			loader.SendMessage("Evilmummy");
			script4.UseMat3();
			amulett.Killme();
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
		// Health scales with player level in integer math: monster_HP 20 at level 3 gives 20*3/5 =
		// 12 and HP 32, while monster_HP 4 at level 1 gives a bonus of 0. AP gains one point per
		// level above 1.
		dynamicHP= mind.monster_HP * mind.playerLevel/5; 
		HP = mind.monster_HP + dynamicHP;
		dynamicAP = mind.playerLevel-1; 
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
		
		// The warrior is the only aggro target; without an object of that name, aggro detection,
		// Aggro, CombatAttack, CombatWalk and WayFinder do nothing.
		aggroTarget = GameObject.Find("warrior_prefab");
		
		sheetLoaded = true;
		mind.monsterIsLoading = false;
		
		// The health bar starts full at the scaled HP.
		script3.SetHP(HP);
		script3.SetMAX(HP);
		maxValue = HP;
	}
	
	// While mind requests renumbering, a numbered monster takes monstercount+1, raises the count
	// and claims its InAggro and Agilities slots.
	if (mind.setting_new_monsternumber && monsterNumber >0){
		monsterNumber = mind.monstercount+1;
		mind.monstercount =mind.monstercount+1;
		
		mind.InAggro[monsterNumber] = true;
		mind.Agilities[monsterNumber] = AGI;
		
		script.SetNumber(monsterNumber);
		script2.SetNumber(monsterNumber);
	}
	
	// The first combat frame in which this monster has noticed the warrior switches it to combat
	// idle and abandons any detour waypoint and idle patrol.
	if(mind.combatMode && iAmAtCombatMode == false && iDie == false && iSeeYou){
		script.CombatIdle();
		iAmAtCombatMode = true;
		if (atWaypoint){
			atWaypoint = false;
			mind.destroy_waypoint = true;
			mind.waypointnumber = objectNumber;
		}
		
		if (startIdle || nextIdle || atIdleWaypoint){
			atIdleWaypoint = false;
			startIdle = false;
			nextIdle = false;
		}
		
	}
	if(mind.playerIsDead){
		Destroy(gameObject);
	}
	
	if (iSpeak && iAmAtCombatMode)
	Speak();
	// While locked and no monster is attacking, the monster publishes its floor position and
	// whether the target circle lies outside the player's melee range; tooFar is only set true in
	// combat mode.
	if (meIsLocked && !mind.aMonsterAttacks){
		mind.combatEnemyPosition = transform.position;
		mind.combatEnemyPosition.y = 0.01f;
		
		if (iSeeYou)
		mind.enemyNumber = monsterNumber;
		distAttack = Vector3.Distance(mind.targetcircle, transform.position);
		if (distAttack < mind.playerMeleeRange)
		mind.tooFar = false;
		else if (mind.combatMode)
		mind.tooFar = true;
	}
	
// Lock handover takes two steps: a click on a second monster raises mind.newMonsterIsLocked, the
// locked monster drops its lock and clears the flag, and only then does the new monster lock.
// Without that clear the new monster would never lock.
if (imTheNewMonster && !mind.newMonsterIsLocked){
	meIsLocked = true;
	imTheNewMonster = false; }
if (meIsLocked && mind.newMonsterIsLocked){
	meIsLocked = false;
	mind.newMonsterIsLocked = false; }
	
	// A hit counts only for the locked monster while the warrior's strike is flagged. If it had
	// not noticed the warrior yet, it is numbered if needed and joins combat before damage
	// applies.
	if (mind.monster_was_hit && mind.warriorToMonster && meIsLocked==true){
		if (!mind.magic_now && !mind.combatClickDistance)
		mind.combatMode = true;
		
		if (iSeeYou == false){
			if (monsterNumber == 0){
				monsterNumber = mind.monstercount+1;
				mind.monstercount = mind.monstercount+1;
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
				
		Vector3 mummyeffect = transform.position;
		mummyeffect.y= mummyeffect.y+0.7f;
		
		Instantiate (MummyEffect, mummyeffect, Quaternion.identity);
		
		
		// Damage values are read from mind and zeroed below, so each hit applies once. AP, AGI,
		// STR and DEX are clamped at zero; HP may go negative and is handled by the death check.
		HP = HP-mind.monster_damage;
		AP = AP-mind.monster_AP_damage;
		STR = STR-mind.monster_STR_damage;
		DEX = DEX-mind.monster_DEX_damage;
		AGI = AGI-mind.monster_AGI_damage;
		
		//Check to zero
		if (AP <0)
			AP = 0;
		if (AGI <0)
			AGI = 0;
		if (STR <0)
			STR = 0;
		if (DEX <0)
			DEX = 0;
		
		print("mummy has still a HP of "+HP);
		mind.monster_damage =0;
		mind.monster_AP_damage = 0;
		mind.monster_STR_damage = 0;
		mind.monster_DEX_damage = 0;
		mind.monster_AGI_damage = 0;
		
		script3.SetHP(HP);
		
		// Clearing both flags consumes the hit event; the current stats are then mirrored to mind.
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
	// A blocked strike is handled like a hit without stat changes: it still brings the monster
	// into combat and shows hit text, then consumes the block event.
	if (mind.monster_has_blocked && mind.warriorToMonster && meIsLocked==true){
		if (!mind.magic_now && !mind.combatClickDistance)
		mind.combatMode = true;
		
		if (iSeeYou == false){
			if (monsterNumber == 0){
				monsterNumber = mind.monstercount+1;
				mind.monstercount = mind.monstercount+1;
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
	// Shows the turn-order icon when mind asks for this monster's number, then clears the request
	// so it appears once.
	if (mind.showmonsterOrder && mind.monsterOrderNumber==monsterNumber){
		mind.hitTextposition = transform.position;
		mind.hitTextposition.y = transform.position.y + HitText_above_additioner;
		
		if (mummyType ==1 || mummyType ==4)
		Instantiate (icon1, mind.hitTextposition, Quaternion.identity);
		if (mummyType ==2 || mummyType ==5)
		Instantiate (icon2, mind.hitTextposition, Quaternion.identity);
		if (mummyType ==3)
		Instantiate (icon3, mind.hitTextposition, Quaternion.identity);
		
		mind.showmonsterOrder = false;
	}
	
	//Die
	if (HP <= 0)
		iDie = true;
	// CombatDie is called every frame once iDie is set, because its second half waits for the
	// three-second death timer.
	if (iDie)
		CombatDie();
		
	// During a spell on the locked monster, its position is published until the elemental attack
	// starts.
	if (meIsLocked && mind.magic_now && !mind.elemental_attacking){
		mind.combatEnemyPosition = transform.position;
		mind.combatEnemyPosition.y = 0.01f;
	}
	
	// Patrol runs only before the warrior is noticed and with at least two idle waypoints; the
	// first leg goes to idleway1, later legs are rolled at random.
	if (iSeeYou == false && idlewaypoints>1){
		if (atIdleWaypoint ==false && startIdle ==true){
			IdleWaypointnumber = idleway1;
				
			TheIdleTarget = GameObject.FindWithTag("IdleWay"+idleway1);
			idle_target = TheIdleTarget.transform.position;
			idle_target.y =transform.position.y;
			
			dist = Vector3.Distance(idle_target, transform.position);
			
			Quaternion rotate = Quaternion.LookRotation(idle_target - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
			 
			script.Walk();
		}
		// Arrival tolerance is 0.1 plus the size margin, 0.7 with the default 0.6; on arrival the
		// monster rests for 1 to 4 seconds.
		if (dist < 0.1f+monstersizeadditioner && (startIdle ==true || nextIdle ==true)){
			 
			atIdleWaypoint = true;
			startIdle = false;
			nextIdle = false;
			script.Idle();
			idleTimer = Time.time;
			int ranIdleTimer = Random.Range(1, 5);
			idleWaittime = ranIdleTimer;
			 
		}
		// Forward motion stops within the size margin; the monster moves along its own forward
		// axis, which the Slerp turns toward the target.
		if (dist > monstersizeadditioner){
			 
			if (startIdle ==true || nextIdle ==true)
			transform.Translate(Vector3.forward *speed * Time.deltaTime);
			 
		}
		
		if (atIdleWaypoint && idleTimer+idleWaittime < Time.time){
			 
			atIdleWaypoint = false;
			// Rolls an index from 1 to idlewaypoints for the next leg.
			int ranIdle = Random.Range(1, idlewaypoints+1);
			
			idleRandom = ranIdle;
			nextIdle = true;
			
		}
		
		// If the roll names the waypoint the monster stands at, a neighbouring one is taken
		// instead. Example with two waypoints at idleway1: a roll of 1 or 2 both send it to
		// idleway2.
		if (atIdleWaypoint ==false && nextIdle == true){
			 
			if (idleRandom == 1){
				idleRandom = 0;
				if (IdleWaypointnumber != idleway1){
					IdleWaypointnumber = idleway1;
					idle_target = TheIdleTarget1.transform.position;
				}
				else{
					IdleWaypointnumber = idleway2;
					idle_target = TheIdleTarget2.transform.position;
				}
			}
			if (idleRandom == 2){
				idleRandom = 0;
				if (IdleWaypointnumber != idleway2){
					IdleWaypointnumber = idleway2;
					idle_target = TheIdleTarget2.transform.position;
				}
				else if (idlewaypoints>2){
					IdleWaypointnumber = idleway3;
					idle_target = TheIdleTarget3.transform.position;
				}
				else{
					IdleWaypointnumber = idleway1;
					idle_target = TheIdleTarget1.transform.position;
				}
			}
			if (idleRandom == 3){
				idleRandom = 0;
				if (IdleWaypointnumber != idleway3){
					IdleWaypointnumber = idleway3;
					idle_target = TheIdleTarget3.transform.position;
				}
				else if (idlewaypoints>3){
					IdleWaypointnumber = idleway4;
					idle_target = TheIdleTarget4.transform.position;
				}
				else{
					IdleWaypointnumber = idleway2;
					idle_target = TheIdleTarget2.transform.position;
				}
			}
			if (idleRandom == 4){
				idleRandom = 0;
				if (IdleWaypointnumber != idleway4){
					IdleWaypointnumber = idleway4;
					idle_target = TheIdleTarget4.transform.position;
				}
				else {
					IdleWaypointnumber = idleway1;
					idle_target = TheIdleTarget1.transform.position;
				}
			}
			
 			idle_target.y = transform.position.y;
			dist = Vector3.Distance(idle_target, transform.position);
			
			Quaternion rotate2 = Quaternion.LookRotation(idle_target - transform.position);
			// Later legs turn at half the damping rate, giving wider turns than the first leg.
			transform.rotation = Quaternion.Slerp(transform.rotation, rotate2, Time.deltaTime * damp/2);
			 
			script.Walk();
		}
		
		
	}
	
	// A new Aggro coroutine starts every such frame; it only yields in one branch, so runs outside
	// that branch finish in the same frame.
	if (iSeeYou && iDie == false && walking==false &&  attacking==false)
		StartCoroutine(Aggro());
	
	//Combat
	if (mind.combatMode && iSeeYou ==true){
		//setze Ziel
		if (!mind.turnInProgress){
			// The distance to the player's target circle is sampled only between turns, so it
			// stays fixed while a turn is carried out.
			dist_target = mind.targetcircle;
			dist_target.y = transform.position.y;
			dist = Vector3.Distance(dist_target, transform.position);
			real_dist = dist;
		}

		// The monster acts only when mind.monsterNow names its number and mind.monsterturncount is
		// not zero; each finished action decrements that count.
		if(mind.monsterturn == true && iDie ==false && mind.monster_dies == false && monsterNumber == mind.monsterNow){
			
			if (mind.monsterturncount != 0 && mind.turnInProgress ==false){
				print("mind.monsterturncount "+mind.monsterturncount);
				
				if (mind.animationIdle == true && attacking == false && mind.monsterToWarrior == false
				&& waiting == false && mind.showturncount == false)
				{
					message = true;

					//Walk or Attack?
					if (dist > MeleeRange/2+monstersizeadditioner){
						real_dist = dist;
						counter = false;
						
						mind.combatTargetNow = true;
							
						attacktimer = Time.time;
						
						mind.turnInProgress = true;
						// The start point lets CombatWalk measure how far it has walked.
						mind.monsterstandshere = transform.position;
						walking = true;
						waiting = true;
						script.Walk();
						CombatWalk();
					}
					else{
						mind.turnInProgress = true;
						attacking = true;
						attacktimer = Time.time;
						
						CombatAttack();
						script.Attack();
					}
				}	
			}
			
			// With no actions left the turn flag is released for the next creature.
			if (mind.monsterturncount == 0){
				mind.turnInProgress = false;
			}
			
			
		}
		
		//Continue process
		if (mind.turnInProgress && walking == true){
			
			// Walking and attacking span many frames; these calls continue until the method itself
			// clears walking or attacking.
			CombatWalk();
		}
		if (mind.turnInProgress && attacking == true){
			
			CombatAttack();
		}
		
	}
	// Within half of AggroRange the monster numbers itself if needed, stops patrolling and starts
	// following.
	if (aggroTarget != null){
		Vector3 aggro = aggroTarget.transform.position;
		float distWarrior = Vector3.Distance(aggro, transform.position);
		if (distWarrior <= AggroRange/2 && iSeeYou !=true){
			if (monsterNumber == 0){
				monsterNumber = mind.monstercount+1;
				mind.monstercount = mind.monstercount+1;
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
/// Each run turns the monster toward the warrior, or its detour waypoint, and outside combat steps
/// it forward. Coming within reach starts combat unless the player is attacking, healing, casting
/// or click-moving, then waits 0.3 seconds. A stuck check drops the waypoint and sets waypointBlock
/// when progress stalls.
/// </summary>
public IEnumerator  Aggro (){
	
	Vector3 target = default(Vector3);
	
	if (aggroTarget != null){
		if (walking == false && attacking == false){
			
			// WayFinder is probed during this monster's combat turn, or at any time outside
			// combat, while no detour waypoint is active.
			if (!atWaypoint && mind.monsterturn && monsterNumber == mind.monsterNow || !mind.combatMode && !atWaypoint)
			WayFinder ();
			
		target = aggroTarget.transform.position;
		// verify is the look rotation toward the warrior; WayFinder uses the sign of its y
		// component to choose a detour side.
		verify= Quaternion.LookRotation(target - transform.position);
		
		// The detour waypoint replaces the target only after mind.waypointset has been cleared
		// again.
		if (atWaypoint && !mind.waypointset){
			GameObject waytarget = GameObject.FindGameObjectWithTag("way"+objectNumber);
			target = waytarget.transform.position;
		}
			target.y =transform.position.y;
			Quaternion rotate = Quaternion.LookRotation(target - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
		}
		if (mind.combatMode==false){
		
			// A locked monster stands still while an elemental attack runs; the branch after this
			// block holds its combat idle pose.
			if (!mind.elemental_attacking || !meIsLocked){
			script.Walk();
			dist = Vector3.Distance(target, transform.position);
				
			if (dist >= MeleeRange/2+monstersizeadditioner){
				transform.Translate(Vector3.forward *speed * Time.deltaTime);
			}
			else {
				
				if (!atWaypoint){
					if (!mind.animationAttack && !mind.healing_now && !mind.magic_now && !mind.combatClickDistance)
					mind.combatMode = true;
					
					if (mind.animationIdle){
						mind.combatClickAttack = false;
						mind.combatClickDistance = false;	
						mind.combatClickWalk = false;
						mind.combatClickMagic = false;
					}
					
					script.CombatIdle();
					yield return new WaitForSeconds(0.3f);
				}
				
				// Reaching a detour waypoint removes it through mind.destroy_waypoint and
				// mind.waypointnumber, and the monster heads for the warrior again.
				if (atWaypoint && !mind.waypointset){
					atWaypoint = false;
					mind.waypointset = false;
					mind.destroy_waypoint = true;
					mind.waypointnumber = objectNumber;
				}
				
			}
			
			//den stuck wieder zurücksetzen
			if (counter == false){
				
				waitingTime = Time.time+stuckTime;
				counter = true;
				dist_by_time = dist;
				
			}
			
			if (dist >= dist_by_time+0.25f)
			counter = false;
			
			
			//wenn er hinter eine Wand läuft
			if (waitingTime < Time.time && dist < dist_by_time+0.25f){
				// After stuckTime seconds (2 by default) with the distance not rising 0.25 above
				// the recorded value, the monster switches to combat idle and drops its waypoint
				// with waypointBlock set.
				counter = false;
				script.CombatIdle();
				if (atWaypoint){
					atWaypoint = false;
					mind.destroy_waypoint = true;
					mind.waypointnumber = objectNumber;
					waypointBlock = true;
				}
			}
		}
			}
	
		
		if (mind.combatMode==false && mind.elemental_attacking && meIsLocked){
			script.CombatIdle();
		}
		
		
	}

}



/// <summary>
/// Runs each frame of an attack. It publishes the attacker's stats and sets aMonsterAttacks, which
/// also stops Update from publishing a target position. EnemyAttack is sent once when
/// mind.monsterToWarrior is raised; the attack ends and one action is consumed when mind reports
/// both the monster animation ended and the player idle.
/// </summary>
public void  CombatAttack (){
	if (aggroTarget != null){
		
		if (message){
			print("monster nr. "+monsterNumber+" attacks");
			message = false;
		}
		
		//Send Data
		mind.monster_LUC = LUC;
		mind.monster_STR = STR;
		mind.monster_DEX = DEX;
		mind.monster_AGI = AGI;
		mind.monster_AP = AP;
		mind.monster_WeaponBonus = WeaponBonus;
		mind.monster_BLOCK = BLOCK;
		mind.aMonsterAttacks = true;
		
		mind.combatEnemyPosition = transform.position;
		mind.combatEnemyPosition.y = 0.01f;
		
		if (atWaypoint){
			atWaypoint = false;
			mind.destroy_waypoint = true;
			mind.waypointnumber = objectNumber;
		}
		
		if (mind.monsterToWarrior && attacking && !attackSend){
			
			aggroTarget.SendMessage("EnemyAttack");
			
			attackSend = true;
			mind.monsterToWarrior = false;
		}
		
		
		if (mind.monsteranimationEnd && mind.animationIdle){
			mind.turnInProgress = false;
			attacking = false;
			mind.monsterturncount=mind.monsterturncount-1;
			
			mind.aMonsterAttacks = false;
			attackSend = false;
			mind.monsteranimationEnd = false;
			waiting = false;

		}
	}
}

/// <summary>
/// Runs each frame of a walking turn. Here dist becomes the distance walked from
/// mind.monsterstandshere, and the walk ends in a far, middle or near case judged against
/// real_dist, when the stuck check fires, or on reaching a detour waypoint.
/// </summary>
public void  CombatWalk (){
		
	if (aggroTarget != null){
		Vector3 target = aggroTarget.transform.position;
		if (!atWaypoint)
		WayFinder ();
		if (message){
			print("monster nr. "+monsterNumber+" walks");
			message = false;
		}
		
	//den stuck wieder zurücksetzen
	if (counter == false){
		
		waitingTime = Time.time+stuckTime;
		counter = true;
		// The baseline is the distance walked so far, or the waypoint distance during a detour; if
		// it does not grow by 0.25 within stuckTime seconds, the action ends where the monster
		// stands.
		dist_by_time = atWaypoint ? dist : Vector3.Distance(mind.monsterstandshere, transform.position);
	}
	
	if (dist > dist_by_time+0.25f)
	counter = false;
	
	
	//wenn er hinter eine Wand läuft
	if (waitingTime < Time.time && dist < dist_by_time+0.25f){
		
		mind.turnInProgress = false;
		walking = false;
		mind.monsterturncount=mind.monsterturncount-1;
		
		script.Idle();
		if (atWaypoint){
			atWaypoint = false;
			mind.destroy_waypoint = true;
			mind.waypointnumber = objectNumber;
		}
	}
		

		if (mind.turnInProgress ==true){
			
			if (!atWaypoint){
			dist = Vector3.Distance(mind.monsterstandshere, transform.position);
			
			target.y =transform.position.y;
			Quaternion rotate = Quaternion.LookRotation(target - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
			transform.Translate(Vector3.forward *speed * Time.deltaTime);
			
			//wenn der Feind zu weit weg ist
			if (real_dist > UNITS/2+MeleeRange/2+monstersizeadditioner && dist > UNITS/2){
				// Far case: with UNITS 4, MeleeRange 1 and margin 0.6 the limit is 2 + 0.5 + 0.6 =
				// 3.1; a target 5 away stops the walk after 2 units, half of UNITS.
				print ("far");
				mind.turnInProgress = false;
				walking = false;
				mind.monsterturncount=mind.monsterturncount-1;
				if (mind.monsterturncount == 0)
				script.CombatIdle();
			}
			
			//wenn der Feind noch zu weit weg ist
			if (real_dist <= UNITS/2+MeleeRange/2+monstersizeadditioner && real_dist > monstersizeadditioner+MeleeRange/2 && dist >= real_dist-MeleeRange/2-monstersizeadditioner){
				// Middle case: target within walking range but out of reach; it stops after
				// walking real_dist minus reach, e.g. 2.5 - 1.1 = 1.4 units.
				print ("middle");
				mind.turnInProgress = false;
				walking = false;
				mind.monsterturncount=mind.monsterturncount-1;
				if (mind.monsterturncount == 0)
				script.CombatIdle();
			}
			
			
			//wenn wir beim feind angekommen sind
			if (real_dist <= monstersizeadditioner+MeleeRange/2 && dist >= real_dist-MeleeRange/2-monstersizeadditioner){
				// Near case: the target was in reach when the walk began, so real_dist minus reach
				// is zero or less and the walk ends on its first frame; only this case plays
				// combat idle regardless of remaining actions.
				print ("near");
				mind.turnInProgress = false;
				walking = false;
				mind.monsterturncount=mind.monsterturncount-1;
				script.CombatIdle();
			
			}
			}
			//walk to waypoint
			else {
				
				// The waypoint is looked up only while mind.waypointset is false; the walk ends
				// within 0.5 units of it and the waypoint is released.
				GameObject waytarget = null;
				if (!mind.waypointset)
				waytarget = GameObject.FindGameObjectWithTag("way"+objectNumber);
				
				dist = Vector3.Distance(waytarget.transform.position, transform.position);
				
				Quaternion rotate2 = Quaternion.LookRotation(waytarget.transform.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotate2, Time.deltaTime * damp);
				transform.Translate(Vector3.forward *speed * Time.deltaTime);
				
				if (dist < 0.5f){
					mind.turnInProgress = false;
					walking = false;
					mind.monsterturncount=mind.monsterturncount-1;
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
/// The first call records the kill in PlayerPrefs and achievement counters, pays experience and
/// coins, and starts the death animation. A call three seconds later releases the combat flags,
/// counts the mummy kill and destroys the object.
/// </summary>
public void  CombatDie (){
	
	if (diing == false){
		print("you killed a mummy");
		mind.monsterNumber_dies = monsterNumber;
		
		print("monster number "+mind.monsterNumber_dies+" is dead");
		int count;
		
		// Spell kills count under the element in mind.pMagicType; otherwise sword, axe and blunt
		// kills need playerAtSword, and bow and crossbow have their own flags. Each counter is
		// read, incremented and written back, and a missing key reads as zero.
		if (mind.elemental_attacking){
			print("mit magie");
			if (mind.pMagicType == "Fire"){
				count  = PlayerPrefs.GetInt(_PlayerName+" firekills");
				count++;
				PlayerPrefs.SetInt(_PlayerName+" firekills", count);
				achievements.fireIs++;
				print("firekill dazu");
			}
			if (mind.pMagicType == "Water"){
				count  = PlayerPrefs.GetInt(_PlayerName+" waterkills");
				count++;
				PlayerPrefs.SetInt(_PlayerName+" waterkills", count);
				achievements.waterIs++;
			}
			if (mind.pMagicType == "Wind"){
				count  = PlayerPrefs.GetInt(_PlayerName+" windkills");
				count++;
				PlayerPrefs.SetInt(_PlayerName+" windkills", count);
				achievements.airIs++;
			}
			if (mind.pMagicType == "Earth"){
				count  = PlayerPrefs.GetInt(_PlayerName+" earthkills");
				count++;
				PlayerPrefs.SetInt(_PlayerName+" earthkills", count);
				achievements.earthIs++;
			}
		}
		else{
			if (mind.playerAtSword){
				if (mind.pWeaponType == "Sword"){
					count  = PlayerPrefs.GetInt(_PlayerName+" swordkills");
					count++;
					PlayerPrefs.SetInt(_PlayerName+" swordkills", count);
					achievements.swordIs++;
				}
				if (mind.pWeaponType == "Axe"){
					count  = PlayerPrefs.GetInt(_PlayerName+" axekills");
					count++;
					PlayerPrefs.SetInt(_PlayerName+" axekills", count);
					achievements.axeIs++;
				}
				if (mind.pWeaponType == "Blunt"){
					count  = PlayerPrefs.GetInt(_PlayerName+" bluntkills");
					count++;
					PlayerPrefs.SetInt(_PlayerName+" bluntkills", count);
					achievements.bluntIs++;
				}
				
			}
			if (mind.playerAtBow){
				count  = PlayerPrefs.GetInt(_PlayerName+" bowkills");
				count++;
				PlayerPrefs.SetInt(_PlayerName+" bowkills", count);
				achievements.bowIs++;
			}
			if (mind.playerAtXBow){
				count  = PlayerPrefs.GetInt(_PlayerName+" xbowkills");
				count++;
				PlayerPrefs.SetInt(_PlayerName+" xbowkills", count);
				achievements.xbowIs++;
			}
		}
		
		//hunt
		if (mind.playerActiveQuest == "Hunting1" || mind.playerActiveQuest == "Hunting2" ||
		mind.playerActiveQuest == "Hunting3" || mind.playerActiveQuest == "Hunting4"){
			int howmany = PlayerPrefs.GetInt(_PlayerName+" huntingmonster");
			howmany++;
			PlayerPrefs.SetInt(_PlayerName+" huntingmonster", howmany);
			achievements.huntingIs++;
		}

		
		// mind.monster_dies stays true for the three seconds, blocking clicks and the turn check
		// in Update for monsters running this class.
		mind.monster_dies = true;
		mind.playerExperiencePoints = mind.playerExperiencePoints + EXPVAL;
		
		mind.playerGold = mind.playerGold + Gold;
		mind.playerSilver = mind.playerSilver + Silver;
		mind.playerCopper = mind.playerCopper + Copper;

		// Zeroing the action count ends this monster's turn.
		mind.monsterturncount = 0;
		
		diing = true;
		script.Die();
		dieTimer = Time.time;
		mind.nextCreature = true;
		mind.enemyAtTarget = false;
		mind.enemyLocked = false;
		
	}
	
	if (dieTimer + 3.0f < Time.time && diing ==true){
		
		mind.monstercount =mind.monstercount-1;
		iSeeYou = false;
		mind.monster_dies = false;
		mind.warriorToMonster = false;
		mind.cheatblocker = false;
		mind.monsterToWarrior = false;
		mind.playMoneysound = true;
		mind.monster_was_hit_sound = false;
		
		// Every kill of this class counts under the monster4 key; type 4 also counts as a zombie.
		int countMon4 = PlayerPrefs.GetInt(_PlayerName+" monster4");
		countMon4++;
		PlayerPrefs.SetInt(_PlayerName+" monster4", countMon4);
		achievements.mumIs++;
		
		if (mummyType == 4){
		int countZom = PlayerPrefs.GetInt(_PlayerName+" zombie");
		countZom++;
		PlayerPrefs.SetInt(_PlayerName+" zombie", countZom);
		achievements.zomIs++;
		}
		
		iDie = false;
		diing = false;
		
		mind.monsterNumberIsDead = objectNumber;
		// Destroy takes effect after the current update loop, so the code below still runs and can
		// drop loot at this position.
		Destroy (gameObject);
		
		
		
		// Killing type 3 ends the level and, if loot is pending, drops it once and clears
		// mind.bossMonsterLoot.
		if (mummyType == 3){
			mind.levelDone = true;
			mind.levelDoneText = true;
			mind.masterIsDead = true;
			if (mind.bossMonsterLoot >0){
				mind.item_number = mind.bossMonsterLoot;
				Instantiate (LootSack, transform.position, Quaternion.identity);
				AudioSource.PlayClipAtPoint(SackSound, transform.position, soundVolume);
				mind.bossMonsterLoot = 0;
			}
		}
		
	}
}


/// <summary>
/// Clicking an unlocked monster with no enemy targeted marks a target; if one is already targeted,
/// the handover flag is raised instead. Either way this becomes the new monster, and every click
/// publishes its position and stats on mind.
/// </summary>
public void  OnMouseDown (){
	if (meIsLocked == false && mind.monster_dies == false && !mind.magic_now){
		if(mind.enemyAtTarget){
			mind.newMonsterIsLocked = true;
		}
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

public void  OnMouseOver (){}

/// <summary>
/// Decides with sphere casts whether a detour waypoint is needed. A cast of radius 0.13 from 0.15
/// above the monster toward a point 0.4 below the warrior returns early on the player, a trap
/// trigger or the floor. Otherwise forward probes look for obstacles within 0.8 and 1.2 units; on
/// the longer one the sides are probed and a detour is requested.
/// </summary>
public void  WayFinder (){
	
if (aggroTarget != null){

//Turn towards the target for a short moment
if (waypointBlock || atIdleWaypoint ||nextIdle){
	if(!blockWaypoint){
		timer = Time.time;
		blockWaypoint = true;
	}
		Vector3 aggro = aggroTarget.transform.position;
		aggro.y =transform.position.y;
		Quaternion rotate = Quaternion.LookRotation(aggro - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotate, Time.deltaTime * damp);
	
	if (timer+0.5f < Time.time){
	blockWaypoint = false;
	waypointBlock = false;
	atIdleWaypoint = false;
	nextIdle = false;
	}
	
}

	
RaycastHit hit;
 
Vector3 target = aggroTarget.transform.position;
target.y = target.y-0.4f;
 
Vector3 dir = target-transform.position; 
	Vector3 fwd = transform.TransformDirection(Vector3.forward);
	Vector3 rMax = transform.TransformDirection(0.1f, 0, 0);
	Vector3 lMax = transform.TransformDirection(-0.1f, 0, 0);
	Vector3 rMin = transform.TransformDirection(0.3f, 0, 0);
	Vector3 lMin = transform.TransformDirection(-0.3f, 0, 0);
	bool left = true;
	bool right = true;
	
	Vector3 dirVector = transform.position;
	dirVector.y = dirVector.y + 0.15f;
 
	// A missed cast leaves hit with a null collider, so during a walking turn that is not an
	// attack it also returns; a miss outside such a turn falls through to the probes.
	if (Physics.SphereCast(dirVector, 0.13f, dir, out hit, 25f) || mind.turnInProgress && !attacking && !attackSend) 
	if (hit.collider == null || hit.collider.tag == "Player" ||hit.collider.tag == "TrapTrigger" ||hit.collider.tag == "Floor")
		return;
			
	// An obstacle within 0.8 ahead swaps in the 0.3 side vectors and sets mind.waydouble.
	if (Physics.SphereCast(dirVector, 0.13f, fwd, out hit, 0.8f))
	if (hit.collider.tag != "Player"){
		rMax = rMin;
		lMax = lMin;
		mind.waydouble = true;
		print("double");
	}
	
	if (Physics.SphereCast(dirVector, 0.13f, fwd, out hit, 1.2f))
	if (hit.collider.tag != "Player"){
		print("da ist was im Weg + "+hit.collider);
		print(verify.y);
 
	// Side probes reach 0.8 units; any non-player hit closes that side.
	if (Physics.SphereCast(dirVector, 0.13f, rMax, out hit, 0.8f))
		if (hit.collider.tag != "Player"){
			right = false;
			print("rechts doof");
		}
		if (Physics.SphereCast(dirVector, 0.13f, lMax, out hit, 0.8f))
		if (hit.collider.tag != "Player"){
			
			left = false;
			print("links doof");
		}
		
		// With both sides open the side follows the sign of verify.y, positive setting wayleft
		// true. Each case spawns ThePoint and sets atWaypoint, and once mind.waypointset is
		// cleared movement heads for the object tagged "way" plus objectNumber.
		if (left == true){
		if (right == true){
			
			if (verify.y > 0){
				atWaypoint = true;
				ownWaypoint1 = true;
				
				mind.waypointnumber = objectNumber;
				mind.move_waypoint = true;
				mind.wayleft = true;
				mind.waypointset = true;
				mind.waypoint_dist=1.2f;
					
				Instantiate (ThePoint, transform.position, transform.rotation);
				print("links");
			}
			else{
				atWaypoint = true;
				ownWaypoint1 = true;
				
				mind.waypointnumber = objectNumber;
				mind.move_waypoint = true;
				mind.wayleft = false;
				mind.waypointset = true;
				mind.waypoint_dist=1.2f;
				
				Instantiate (ThePoint, transform.position, transform.rotation);
				print("rechts");
				
			}
		}
		}
		
		if(left == true && right == false){
			print("links_rum");
				atWaypoint = true;
				ownWaypoint1 = true;
				
				mind.waypointnumber = objectNumber;
				mind.move_waypoint = true;
				mind.wayleft = true;
				mind.waypointset = true;
				mind.waypoint_dist=1.2f;
				
				Instantiate (ThePoint, transform.position, transform.rotation);
		}
		
		if(right == true && left == false){
			print("rechts_rum");
				atWaypoint = true;
				ownWaypoint1 = true;
				
				mind.waypointnumber = objectNumber;
				mind.move_waypoint = true;
				mind.wayleft = false;
				mind.waypointset = true;
				mind.waypoint_dist=1.2f;
				
				Instantiate (ThePoint, transform.position, transform.rotation);
		}
		
		// With both sides blocked the request carries wayback and a waypoint_dist of 1.5 instead
		// of 1.2.
		if (left == false && right == false){
			print("zurück");
			atWaypoint = true;
			ownWaypoint1 = true;
			
			mind.waypointnumber = objectNumber;
			mind.move_waypoint = true;
			mind.wayleft = false;
			mind.waypointset = true;
			mind.waypoint_dist=1.5f;
			mind.wayback = true;
			
			Instantiate (ThePoint, transform.position, transform.rotation);
		}
	}
}

}

/// <summary>
/// Called every frame in combat for type 3; at most once per 15 seconds it plays one of five clips
/// at the monster's position, picked by Random.Range(1, 6), which yields 1 to 5.
/// </summary>
public void  Speak (){
	
	if (speaktimer + 15 < Time.time){
		speaktimer = Time.time;
		int mummyran = Random.Range(1, 6);
		if (mummyran == 1)
		AudioSource.PlayClipAtPoint(speak1Sound, transform.position, soundVolume);
		if (mummyran == 2)
		AudioSource.PlayClipAtPoint(speak2Sound, transform.position, soundVolume);
		if (mummyran == 3)
		AudioSource.PlayClipAtPoint(speak3Sound, transform.position, soundVolume);
		if (mummyran == 4)
		AudioSource.PlayClipAtPoint(speak4Sound, transform.position, soundVolume);
		if (mummyran == 5)
		AudioSource.PlayClipAtPoint(speak5Sound, transform.position, soundVolume);
	}
}

public IEnumerator  Main (){
	yield return new WaitForSeconds(0.1f);
}

}
