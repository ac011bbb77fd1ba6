/*
 * Drives the player character. Update handles per-frame shared state: reloads, scene changes,
 * death, entering combat and path lookup through Pathfinder.GetPath. FixedUpdate does the moving,
 * turning and attacking. Nearly all input and output goes through static fields on mind, such as
 * targetcircle as the walk target and hero_animations as an animation code that depends on the
 * weapon. Outside combat the player walks straight to mind.targetcircle, or along pathArray one
 * waypoint at a time when WaypointRay finds something in the way. In combat, the walk, melee,
 * ranged and magic actions each span several frames, and the walk, melee and ranged actions
 * decrement mind.playerturncount when they finish.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Attribute = System.Attribute;



[Serializable]
public class Player_script : MonoBehaviour
{
	private int PlayerName;

	/// <summary>
	/// Static, so every instance shares it; this class only reads it, as the start argument to
	/// Pathfinder.GetPath.
	/// </summary>
	[NonSerialized]
	public static Waypoint startWaypoint;

	[NonSerialized]
	public static Waypoint targetWaypoint;

	/// <summary>
	/// One-based position in pathArray of the waypoint being walked to, so waypointPosition comes
	/// from index waypointCounter - 1; 0 means no path is being followed.
	/// </summary>
	public int waypointCounter;

	public UnityScript.Lang.Array pathArray = new UnityScript.Lang.Array();

	public float speedWalk = 0.6f;

	public float speedRun = 2;

	private float speed;

	public float damp = 3;

	/// <summary>
	/// Distance to the current goal, set every FixedUpdate: targetcircle or waypointPosition
	/// outside combat, mind.playerstandshere in combat.
	/// </summary>
	public float dist;

	public float cross_dist;

	private Vector3 position_now;

	private float dist_by_time;

	/// <summary>
	/// True while a stuck-detection window opened by Moving or CombatMoving is running.
	/// </summary>
	private bool counter;

	/// <summary>
	/// Holds two things: the deadline of a stuck window, or the moment an attack started, which
	/// gates the 0.5 second delay before the attack message is sent.
	/// </summary>
	private float waitingTime;

	public float stuckTime = 2;

	private bool running;

	public int meleeAttackType;

	public bool noCombat = false;

	public bool magic_wait = false;

	public bool attacking = false;

	public bool walking = false;

	public bool test = false;

	public bool diing = false;

	public Vector3 waypointPosition;

	public float shortDistance = 100;

	public int shortNumber;

	public float nearestTargetDistance = 100;

	public int neartargetNumber;

	/// <summary>
	/// Set by OnlyRay: true when the sphere cast toward targetcircle hits something, so waypoint
	/// walking must go on.
	/// </summary>
	public bool nichtFrei;
	public virtual void Awake ()
	{
		// Keeps the player object alive across scene loads; it is destroyed only by the ALLDIE or
		// playerToTown branch in Update.
		DontDestroyOnLoad( transform.gameObject );
	}
	
	public virtual void Start ()
	{
		transform.position = mind.player_start_position;
		transform.rotation = mind.player_start_rotation;
		PlayerName = mind.playerNumber;
		// The checks run in order and do not exclude each other, so if several weapon flags are
		// set, the last matching one wins (hammer, 32). The same order holds in every weapon
		// switch below.
		if ( mind.playerAtSword )
			mind.hero_animations = 1;
		if ( mind.playerAtXBow )
			mind.hero_animations = 12;
		if ( mind.playerAtBow )
			mind.hero_animations = 22;
		if ( mind.playerAtStaff )
			mind.hero_animations = 42;
		if ( mind.playerAtHammer )
			mind.hero_animations = 32;
		mind.animationIdle = true;
	}
	
	public virtual void Update ()
	{
		// After a save is loaded, puts the player back at the stored start pose once and clears
		// the flag so this runs a single time.
		if ( mind.gameLoaded ) {
			transform.position = mind.player_start_position;
			transform.rotation = mind.player_start_rotation;
			mind.gameLoaded = false;
		}
		if ( mind.changeScene )
			rigidbody.useGravity = false;
		else
			rigidbody.useGravity = true;
		if ( test ) {
			mind.levelDone = true;
			mind.levelDoneText = true;
		}
		if ( ( mind.ALLDIE ) || ( mind.playerToTown ) ) {
			mind.atPlayerWaypoint = false;
			mind.playerToTown = false;
			Destroy( gameObject );
		}
		// noCombat acts as an edge detector, so this runs only on the first frame of combat. It
		// pins targetcircle to the player's feet, 0.45 below the pivot, so any walk in progress
		// stops.
		if ( ( mind.combatMode ) && ( noCombat ) ) {
			mind.targetcircle.x = transform.position.x;
			mind.targetcircle.z = transform.position.z;
			mind.targetcircle.y = transform.position.y - 0.45f;
			noCombat = false;
			counter = false;
			mind.atPlayerWaypoint = false;
		}
		if ( ( !mind.combatMode ) && ( !noCombat ) )
			noCombat = true;
		// Dead once remaining hitpoints drop below 1; for example, 10 - 10 = 0 calls Die. Die runs
		// again on every frame while this holds.
		if ( ( mind.playerHitpoints - mind.playerHitpointsSubstraktor ) < 1 ) {
			Die(  );
			mind.playerIsDead = true;
		}
		mind.rangecircle = transform.position;
		if ( mind.new_room ) {
			transform.position = mind.player_start_position;
			mind.new_room = false;
		}
		if ( ( mind.aMonsterAttacks ) && ( !mind.playerIsDead ) )
			AttackTurning(  );
		// Leaving waypoint mode resets the index, so the next path starts again at its first
		// entry.
		if ( ( !mind.atPlayerWaypoint ) && ( waypointCounter != 0 ) )
			waypointCounter = 0;
		if ( mind.atPlayerWaypoint ) {
			if ( waypointCounter == 0 )
				waypointCounter++;
			// The path is requested again on every frame while in waypoint mode. The first
			// waypoint is copied only while the counter is still 1; later waypoints are set in
			// FixedUpdate.
			pathArray = Pathfinder.GetPath( startWaypoint, targetWaypoint );
			if ( ( ( pathArray != null ) ) && ( pathArray.length > 0 ) && ( waypointCounter == 1 ) )
				waypointPosition = ( (Component)pathArray[waypointCounter - 1] ).transform.position;
		}
	}
	
	public virtual void FixedUpdate ()
	{
		// Fixed true, so the comparison below just tests whether mind.new_click is set.
		bool og = true;
		if ( ( mind.playerturn ) && ( !mind.playerIsDead ) ) {
			position_now = mind.playerstandshere;
			mind.rangecircle = transform.position;
		}
		if ( !mind.combatMode ) {
			noCombat = true;
			// Outside combat the distance is measured to the walk target, or to the current
			// waypoint in waypoint mode. In combat it is measured from mind.playerstandshere.
			if ( !mind.atPlayerWaypoint )
				dist = Vector3.Distance( mind.targetcircle, transform.position );
			else
				dist = Vector3.Distance( waypointPosition, transform.position );
		} else
			dist = Vector3.Distance( mind.playerstandshere, transform.position );
		if ( !mind.combatMode ) {
			
			if ( mind.changeScene ) {
				mind.targetcircle = transform.position;
				mind.targetcircle.y = transform.position.y - 0.45f;
			}
			
			// A pending pChange cancels the walk: the target is pinned under the player, dist is
			// forced to 0 and waypoint mode ends.
			if ( mind.pChange ) {
				mind.targetcircle.x = transform.position.x;
				mind.targetcircle.z = transform.position.z;
				mind.targetcircle.y = transform.position.y - 0.45f;
				dist = 0;
				mind.atPlayerWaypoint = false;
				mind.pChange = false;
			}
			// Arrival: within 0.51 units while no action, attack, death or idle state is active.
			// The weapon's idle code is restored before deciding what to do next.
			if ( ( dist < 0.51f ) && ( !mind.hitByTrap_now ) && ( !mind.findtraps_now ) && ( !mind.lockpicking_now ) && ( !mind.disabletraps_now ) && ( !mind.looting_now ) && ( !mind.healing_now ) && ( !mind.magic_now ) && ( !attacking ) && ( !diing ) && ( !mind.animationIdle ) ) {
				if ( mind.playerAtSword )
					mind.hero_animations = 1;
				if ( mind.playerAtXBow )
					mind.hero_animations = 12;
				if ( mind.playerAtBow )
					mind.hero_animations = 22;
				if ( mind.playerAtStaff )
					mind.hero_animations = 42;
				if ( mind.playerAtHammer )
					mind.hero_animations = 32;
				// At a waypoint, OnlyRay checks whether the straight line to targetcircle is still
				// blocked. If it is, the next waypoint is taken while any remain. If it is clear,
				// waypoint mode ends and the next frame measures toward targetcircle again.
				if ( mind.atPlayerWaypoint ) {
					OnlyRay(  );
					if ( nichtFrei ) {
						// A failed path lookup gives up waypoint mode instead of indexing a null
						// array.
						if ( pathArray == null ) {
							mind.atPlayerWaypoint = false;
							waypointCounter = 0;
						}
						// Once the last waypoint is reached, waypointCounter equals the length, so
						// the target stays on that final waypoint.
						if ( ( ( pathArray != null ) ) && ( pathArray.length > 0 ) && ( waypointCounter < pathArray.length ) ) {
							waypointCounter++;
							waypointPosition = ( (Component)pathArray[waypointCounter - 1] ).transform.position;
						}
						counter = false;
					} else {
						mind.atPlayerWaypoint = false;
						mind.animationIdle = true;
						counter = false;
						running = false;
					}
				} else {
					mind.animationIdle = true;
					counter = false;
					running = false;
					waypointCounter = 0;
				}
			}
			if ( dist > 0.51f ) {
				// Movement is allowed only while the current code is below the weapon's limit,
				// which covers its idle, walk and run codes. For example, a sword at 1, 2 or 3
				// passes, but sword attack codes 5 and 6 fail, so the player cannot walk during an
				// attack.
				if ( ( ( ( ( mind.hero_animations < 4 ) && ( mind.playerAtSword ) ) || ( ( mind.hero_animations < 15 ) && ( mind.playerAtXBow ) ) ) || ( ( mind.hero_animations < 25 ) && ( mind.playerAtBow ) ) ) || ( ( mind.hero_animations < 35 ) && ( mind.playerAtHammer ) ) || ( ( mind.hero_animations < 45 ) && ( mind.playerAtStaff ) ) ) {
					// A fresh click resets running, the stuck window and the path index, then
					// WaypointRay decides between walking straight and waypoint mode.
					if ( mind.new_click == og ) {
						running = false;
						counter = false;
						waypointCounter = 0;
						WaypointRay(  );
					}
					// running stays set until the player arrives, so one double click keeps the
					// player running for the rest of that walk.
					if ( mind.doubleclick )
						running = true;
					if ( !running ) {
						if ( mind.playerAtSword )
							mind.hero_animations = 2;
						if ( mind.playerAtXBow )
							mind.hero_animations = 13;
						if ( mind.playerAtBow )
							mind.hero_animations = 23;
						if ( mind.playerAtStaff )
							mind.hero_animations = 43;
						if ( mind.playerAtHammer )
							mind.hero_animations = 33;
						speed = speedWalk;
						mind.animationIdle = false;
					}
					if ( running ) {
						if ( mind.playerAtSword )
							mind.hero_animations = 3;
						if ( mind.playerAtXBow )
							mind.hero_animations = 14;
						if ( mind.playerAtBow )
							mind.hero_animations = 24;
						if ( mind.playerAtStaff )
							mind.hero_animations = 44;
						if ( mind.playerAtHammer )
							mind.hero_animations = 34;
						speed = speedRun;
						mind.animationIdle = false;
					}
					Moving(  );
				}
			}
		}
		// In combat, before the walk starts, the player only turns to face the clicked cross
		// position. cross_dist is stored for CombatMoving's stop check.
		if ( ( mind.combatMode ) && ( !mind.combatCross ) && ( mind.combatClickWalk ) ) {
			Vector3 combatPlayerPosition = new Vector3();
			combatPlayerPosition = mind.combatCrossPosition;
			cross_dist = Vector3.Distance( combatPlayerPosition, transform.position );
			CombatTurning(  );
		}
		if ( ( mind.combatMode ) && ( mind.enemyAtTarget ) )
			AttackTurning(  );
		// Combat walking always uses the walk speed and walk animation codes; there is no running
		// in combat.
		if ( ( mind.combatMode ) && ( mind.combatCross ) && ( mind.combatClickWalk ) ) {
			if ( mind.playerAtSword )
				mind.hero_animations = 2;
			if ( mind.playerAtXBow )
				mind.hero_animations = 13;
			if ( mind.playerAtBow )
				mind.hero_animations = 23;
			if ( mind.playerAtStaff )
				mind.hero_animations = 43;
			if ( mind.playerAtHammer )
				mind.hero_animations = 33;
			speed = speedWalk;
			mind.animationIdle = false;
			CombatMoving(  );
		}
		if ( ( mind.combatMode ) && ( mind.combatClickAttack ) ) {
			// An attack starts only if the current code is not already one of the melee attack
			// codes 5, 6, 36, 51 or 52. Otherwise the random pick would be redone on every fixed
			// step.
			if ( ( mind.enemyLocked ) && ( mind.hero_animations != 5 ) && ( mind.hero_animations != 6 ) && ( mind.hero_animations != 36 ) && ( mind.hero_animations != 51 ) && ( mind.hero_animations != 52 ) ) {
				if ( mind.playerAtSword )
					meleeAttackType = UnityEngine.Random.Range( 5, 7 );
				if ( mind.playerAtStaff )
					meleeAttackType = UnityEngine.Random.Range( 51, 53 );
				if ( mind.playerAtHammer )
					meleeAttackType = 36;
				mind.hero_animations = meleeAttackType;
				mind.animationIdle = false;
				waitingTime = Time.time;
			}
			if ( mind.enemyLocked ) {
				if ( ( mind.hero_animations == 5 ) || ( mind.hero_animations == 6 ) || ( mind.hero_animations == 36 ) || ( mind.hero_animations == 51 ) || ( mind.hero_animations == 52 ) ) {
					Vector3 enemyPosition = new Vector3();
					enemyPosition = mind.combatEnemyPosition;
					enemyPosition.y = transform.position.y;
					Quaternion _rotation = Quaternion.LookRotation( enemyPosition - transform.position );
					transform.rotation = Quaternion.Slerp( transform.rotation, _rotation, Time.deltaTime * damp );
					// Once 0.5 seconds have passed since the attack began, the hit is sent to the
					// warrior_prefab object. Clearing enemyLocked makes sure the message is sent
					// only once.
					if ( !( waitingTime + 0.5f >= Time.time ) ) {
						GameObject warriors = GameObject.Find( "warrior_prefab" );
						warriors.SendMessage( "WarriorAttack" );
						mind.enemyLocked = false;
						waitingTime = Time.time;
					}
				}
			}
			if ( !mind.enemyLocked ) {
				if ( ( mind.hero_animations == 5 ) || ( mind.hero_animations == 6 ) || ( mind.hero_animations == 36 ) || ( mind.hero_animations == 51 ) || ( mind.hero_animations == 52 ) ) {
					// The turn ends only after the animation reports mind.animationEnd. That flag
					// is cleared again so it cannot end the next attack early.
					if ( mind.animationEnd ) {
						mind.combatClickAttack = false;
						mind.playerturncount--;
						mind.turnInProgress = false;
						if ( mind.playerAtSword )
							mind.hero_animations = 1;
						if ( mind.playerAtStaff )
							mind.hero_animations = 42;
						if ( mind.playerAtHammer )
							mind.hero_animations = 32;
						mind.animationIdle = true;
						mind.cheatblocker = false;
						mind.animationEnd = false;
					}
				}
			}
		}
		if ( mind.combatClickDistance ) {
			if ( mind.enemyLocked ) {
				// Starts the ranged attack only if the current code is not already the weapon's
				// shot code, 16 for crossbow or 26 for bow.
				if ( ( ( mind.hero_animations != 16 ) && ( mind.playerAtXBow ) ) || ( ( mind.hero_animations != 26 ) && ( mind.playerAtBow ) ) ) {
					if ( mind.playerAtXBow )
						meleeAttackType = 16;
					if ( mind.playerAtBow )
						meleeAttackType = 26;
					mind.hero_animations = meleeAttackType;
					mind.animBow = true;
					attacking = true;
					waitingTime = Time.time;
					mind.animationIdle = false;
					mind.animationAttack = true;
				}
			}
			if ( mind.enemyLocked ) {
				if ( ( mind.hero_animations == 16 ) || ( mind.hero_animations == 26 ) ) {
					Vector3 enemyPosition = new Vector3();
					enemyPosition = mind.combatEnemyPosition;
					enemyPosition.y = transform.position.y;
					Quaternion _rotation = Quaternion.LookRotation( enemyPosition - transform.position );
					transform.rotation = Quaternion.Slerp( transform.rotation, _rotation, Time.deltaTime * damp );
					if ( !( waitingTime + 0.5f >= Time.time ) ) {
						GameObject warriors = GameObject.Find( "warrior_prefab" );
						warriors.SendMessage( "WarriorDistanceAttack" );
						mind.enemyLocked = false;
						waitingTime = Time.time;
					}
				}
			}
			// Ranged cleanup decrements the turn count only in combat mode, then sets combatMode
			// to true whatever its earlier value.
			if ( !mind.enemyLocked ) {
				if ( ( mind.hero_animations == 16 ) || ( mind.hero_animations == 26 ) ) {
					if ( mind.animationEnd ) {
						mind.combatClickDistance = false;
						attacking = false;
						if ( mind.playerAtXBow )
							mind.hero_animations = 12;
						if ( mind.playerAtBow )
							mind.hero_animations = 22;
						if ( mind.combatMode ) {
							mind.playerturncount--;
							mind.turnInProgress = false;
						}
						mind.animationIdle = true;
						mind.cheatblocker = false;
						mind.animationEnd = false;
						mind.animationAttack = false;
						mind.animBow = false;
						mind.combatMode = true;
					}
				}
			}
		}
		if ( mind.combatClickMagic ) {
			// Magic uses its own magic_wait flag instead of an animation code to mark that the 0.5
			// second wind-up has begun.
			if ( ( mind.enemyLocked ) && ( !magic_wait ) ) {
				magic_wait = true;
				waitingTime = Time.time;
			}
			if ( mind.enemyLocked && magic_wait ) {
				Vector3 enemyPosition = new Vector3();
				enemyPosition = mind.combatEnemyPosition;
				enemyPosition.y = transform.position.y;
				Quaternion _rotation = Quaternion.LookRotation( enemyPosition - transform.position );
				transform.rotation = Quaternion.Slerp( transform.rotation, _rotation, Time.deltaTime * damp );
				// After the wind-up, WarriorMagicAttack is sent once. Unlike the other attacks,
				// this branch does not decrement mind.playerturncount.
				if ( !( waitingTime + 0.5f >= Time.time ) ) {
					GameObject warriors = GameObject.Find( "warrior_prefab" );
					warriors.SendMessage( "WarriorMagicAttack" );
					mind.enemyLocked = false;
					magic_wait = false;
					mind.cheatblocker = false;
				}
			}
		}
	}
	
	public virtual void Moving (  )
	{
		// Opens a stuck window: the deadline is now plus stuckTime, and the current distance is
		// kept as a baseline.
		if ( !counter ) {
			waitingTime = Time.time + stuckTime;
			counter = true;
			dist_by_time = dist;
		}
		// Closing more than 0.2 units of the gap ends the window, so the next call opens a new one
		// with a fresh baseline.
		if ( !( dist >= dist_by_time - 0.2f ) )
			counter = false;
		// If the deadline passes without that gain, the walk is dropped. For example, with a
		// baseline of 5 and stuckTime 2, being at 4.9 after two seconds pins the target under the
		// player.
		if ( !( waitingTime >= Time.time ) && !( dist <= dist_by_time - 0.2f ) ) {
			mind.targetcircle.x = transform.position.x;
			mind.targetcircle.z = transform.position.z;
			mind.targetcircle.y = transform.position.y - 0.45f;
			mind.atPlayerWaypoint = false;
		}
		mind.new_click = false;
		// Always moves along the current facing; steering comes only from the Slerp below, at a
		// rate scaled by damp.
		transform.Translate( Vector3.forward * speed * Time.deltaTime );
		Vector3 targetPosition = new Vector3();
		if ( !mind.atPlayerWaypoint )
			targetPosition = mind.targetcircle;
		else
			targetPosition = waypointPosition;
		// The target is levelled to the player's height so the look rotation turns only around the
		// vertical axis.
		targetPosition.y = transform.position.y;
		Quaternion _rotation = Quaternion.LookRotation( targetPosition - transform.position );
		transform.rotation = Quaternion.Slerp( transform.rotation, _rotation, Time.deltaTime * damp );
	}
	
	public virtual void CombatTurning (  )
	{
		Vector3 combatPlayerPosition = mind.combatCrossPosition;
		combatPlayerPosition.y = transform.position.y;
		Quaternion _rotation = Quaternion.LookRotation( combatPlayerPosition - transform.position );
		transform.rotation = Quaternion.Slerp( transform.rotation, _rotation, Time.deltaTime * damp );
	}
	
	public virtual void AttackTurning (  )
	{
		if ( ( mind.enemyLocked ) || ( mind.aMonsterAttacks ) ) {
			Vector3 enemyPosition = mind.combatEnemyPosition;
			enemyPosition.y = transform.position.y;
			Quaternion _rotation = Quaternion.LookRotation( enemyPosition - transform.position );
			transform.rotation = Quaternion.Slerp( transform.rotation, _rotation, Time.deltaTime * damp );
		}
	}
	
	/// <summary>
	/// Mirrors Moving's stuck check, but dist here grows, because in combat it is measured from
	/// mind.playerstandshere. The window resets when dist has grown by more than 0.2.
	/// </summary>
	public virtual void CombatMoving (  )
	{
		if ( !counter ) {
			waitingTime = Time.time + stuckTime;
			counter = true;
			dist_by_time = dist;
		}
		if ( !( dist <= dist_by_time + 0.2f ) )
			counter = false;
		if ( !( waitingTime >= Time.time ) && !( dist >= dist_by_time + 0.2f ) )
			mind.turnInProgress = false;
		// Also stops once the player is farther from mind.playerstandshere than from the cross, or
		// beyond half of mind.playerUnits; for example, with playerUnits 6 the limit is 3.
		if ( ( dist > cross_dist ) || !( dist <= mind.playerUnits / 2 ) )
			mind.turnInProgress = false;
		mind.new_click = false;
		if ( mind.turnInProgress )
			transform.Translate( Vector3.forward * speed * Time.deltaTime );
		else {
			if ( mind.playerAtSword )
				mind.hero_animations = 1;
			if ( mind.playerAtXBow )
				mind.hero_animations = 12;
			if ( mind.playerAtBow )
				mind.hero_animations = 22;
			if ( mind.playerAtStaff )
				mind.hero_animations = 42;
			if ( mind.playerAtHammer )
				mind.hero_animations = 32;
			mind.animationIdle = true;
			counter = false;
			mind.turnInProgress = false;
			mind.combatClickWalk = false;
			mind.combatCross = false;
			mind.playerturncount--;
			mind.targetcircle.x = transform.position.x;
			mind.targetcircle.z = transform.position.z;
			mind.targetcircle.y = transform.position.y - 0.45f;
		}
	}
	
	public virtual void Die (  )
	{
		// diing blocks the arrival branch in FixedUpdate, so the idle code cannot overwrite the
		// death animation.
		diing = true;
		if ( mind.playerAtSword )
			mind.hero_animations = 10;
		if ( mind.playerAtXBow )
			mind.hero_animations = 19;
		if ( mind.playerAtBow )
			mind.hero_animations = 29;
		if ( mind.playerAtStaff )
			mind.hero_animations = 49;
		if ( mind.playerAtHammer )
			mind.hero_animations = 39;
		mind.animationIdle = false;
		mind.animationEnd = false;
		mind.atPlayerWaypoint = false;
	}
	
	/// <summary>
	/// Sweeps a sphere of radius 0.2 from the player to a point 1 unit above targetcircle. Any
	/// non-trigger collider along the way switches on waypoint mode and resets the distances used
	/// to pick waypoints; with no such hit, the player walks straight.
	/// </summary>
	public virtual void WaypointRay (  )
	{
		mind.atPlayerWaypoint = false;
		RaycastHit hit = new RaycastHit();
		Vector3 targetAt = mind.targetcircle;
		targetAt.y = targetAt.y + 1;
		Vector3 myRayFW = targetAt - transform.position;
		float distance = Vector3.Distance( targetAt, transform.position );
		Vector3 rayDirection = transform.TransformDirection( Vector3.forward );
		Vector3 droneposRear = transform.position;
		int layerMask = 1;
		shortDistance = 100;
		nearestTargetDistance = 100;
		float stopwpTrigger = 0;
		RaycastHit[] hits = null;
		hits = Physics.SphereCastAll( droneposRear, ( 0.2f ), myRayFW, distance );
		for ( int i = 0; i < hits.Length; i++ ) {
			if ( !( hits[i].collider.isTrigger ) ) {
				mind.atPlayerWaypoint = true;
				mind.targetwaypointDistance = 100;
				mind.startwaypointDistance = 100;
				mind.waypointstart = transform.position;
				break;
			}
		}
	}
	
	/// <summary>
	/// Same sphere sweep as WaypointRay, but it stops at the first hit and only records whether the
	/// line is still blocked. A clear line also ends waypoint mode.
	/// </summary>
	public virtual void OnlyRay (  )
	{
		RaycastHit hit = new RaycastHit();
		Vector3 targetAt = mind.targetcircle;
		targetAt.y = targetAt.y + 1;
		Vector3 myRayFW = targetAt - transform.position;
		float distance = Vector3.Distance( targetAt, transform.position );
		Vector3 rayDirection = transform.TransformDirection( Vector3.forward );
		Vector3 droneposRear = transform.position;
		if ( Physics.SphereCast( droneposRear, 0.2f, myRayFW, out hit, distance ) ) {
			nichtFrei = true;
		} else {
			nichtFrei = false;
			mind.atPlayerWaypoint = false;
		}
	}
}
