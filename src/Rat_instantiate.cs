using System.Collections;
using System.Xml.Serialization;
using System;
using UnityEngine;

[System.Serializable]
public class Rat_instantiate : MonoBehaviour {
	public Transform SpawnPoof_prefab;
	public Transform rat_prefab;
	public Quaternion myrotation;
	public int RatType = 0; // 1 or 2 boss, 3 queen
	public int RoomNumber = 0;
	public int MonsterNumber = 0;
	public int howManyWaypoints = 0;
	public bool LootOut = false;
	public int bossMonsterLoot = 0;
	public int way1;
	public int way2;
	public int way3;
	public int way4;
	public bool done = false;
	
	public float respawnTime  = 240;
	public float respawnTimeIfMasterIsDead = 600;
	
	/// <summary>
	/// Marks that the tutorial rat has been released, so the release below runs only once.
	/// </summary>
	bool tutorialMonster;
	// Use this for initialization
	public virtual void Awake (){
		if(Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] == false && Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1] > Time.time){
			done = true;
		}
		// kill queen
		if(Room_mind.room_monster[RoomNumber-1,MonsterNumber-1] == false && RatType == 3){
			print ("ich war die queen");
			Destroy(gameObject);
		}
		
		// tutorial spawn first ratz
		else if(mind.playerActiveQuest == "Tutorial" && RoomNumber == 2 && MonsterNumber == 2){
			done = true;			
		}
	}
	public virtual void Start () {
		myrotation = transform.rotation;
	}
	
	public virtual void Update () {
		// check if room death marker is set false to respawn and gets in range(respawn time if monster dead)
		if(Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] == false && Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1] < Time.time){
			done = false;
			RatType = 4;
		}
		
		// tutorial spawn monster at proper time after goal acchieved
		if(mind.playerActiveQuest == "Tutorial" && RoomNumber == 2 && MonsterNumber == 2 && mind.tutorialGoal == 27 && tutorialMonster == false){
			done = false;
			tutorialMonster = true;		
		}		
		
		// Shares mind.instatiating with the mummy spawners, so rats and mummies wait on the same
		// lock.
		if (mind.instatiating == false && done == false){
	        // pass rat type to xml script placeholder		
			mind.ratType = RatType;
			// make sure to remove after animation event
			mind.instatiating = true;
			// rat room info x, x // für loot roll zuweisung
			mind.objectNumber = MonsterNumber;
			// pass waypoints to master
			if(howManyWaypoints > 1){
				mind.waypointcount = howManyWaypoints;
				mind.way1 = way1;
				mind.way2 = way2;
				if(howManyWaypoints > 2){
					mind.way3 = way3;
				}
				if(howManyWaypoints > 3){
					mind.way4 = way4;
				}
			}
			
			if(LootOut == true && RatType == 3){
				// spawn loot on death, only if first is alive
				mind.bossMonsterLoot = bossMonsterLoot;
			}
			Instantiate(rat_prefab,transform.position,myrotation);
			if(RatType == 4){
				Instantiate(SpawnPoof_prefab,transform.position,myrotation);
			}
			done = true;
		}
		
		// Pushing the respawn time one second ahead each frame while type is 4 stops the respawn
		// check from firing again.
		if(RatType == 4){
	        Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] = Time.time+1;
		}
		// if is set in animation
		 if (mind.monsterNumberIsDead == MonsterNumber){
			// clear the goddamn room
			if(RatType == 3){
				Destroy(gameObject);
			}
			RatType = 0;
			Room_mind.room_monster[RoomNumber-1,MonsterNumber-1] = false;
			// The death delay is 240 seconds normally and 600 once the master is dead.
			if(mind.masterIsDead == false){
		        Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] = Time.time+respawnTime;
			} else {
		        Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] = Time.time+respawnTimeIfMasterIsDead;
			}
			mind.monsterNumberIsDead = 0;
		}
	}
	public virtual System.Collections.IEnumerator Main (){
		// do the humping by order
		yield return new WaitForSeconds (MonsterNumber / 10f);
	}
}
