using System.Collections;
using System.Xml.Serialization;
using System;
using UnityEngine;

[System.Serializable]
public class Mummy_instantiate : MonoBehaviour {
	public Transform SpawnPoof_prefab;
	public Transform mummy_prefab;
	public Quaternion myrotation;
	/// <summary>
	/// Type 4 is set internally for respawns and also triggers the spawn effect.
	/// </summary>
	public int MummyType = 0; // 1 or 2 boss, 3 queen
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
	// Use this for initialization
	public virtual void Awake (){
		// A killed monster whose respawn time lies in the future is marked done so it does not
		// spawn on entering the room.
		if(Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] == false && Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1] > Time.time){
			done = true;
		}
		// kill queen
		if(Room_mind.room_monster[RoomNumber-1,MonsterNumber-1] == false && MummyType == 3){
			print ("ich war die queen");
			Destroy(gameObject);
		}
	}
	public virtual void Start () {
		print(Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1]);
		myrotation = transform.rotation;
	}
	
	/// <summary>
	/// Respawn starts when the room marks the monster dead and its respawn time has passed.
	/// </summary>
	public virtual void Update () {
		// check if room death marker is set false to respawn and gets in range(respawn time if monster dead)
		if(Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] == false && Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1] < Time.time){
			done = false;
			MummyType = 4;
			print(Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1]);
		}
		
		// mind.instatiating acts as a global lock, so only one spawner creates a monster at a time
		// across the room.
		if (mind.instatiating == false && done == false){
	        // pass mummy type to xml script placeholder		
			mind.mummyType = MummyType;
			// make sure to remove after animation event
			mind.instatiating = true;
			// mummy room info x, x // für loot roll zuweisung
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
			
			if(LootOut == true && MummyType == 3){
				// spawn loot on death, only if first is alive
				mind.bossMonsterLoot = bossMonsterLoot;
			}
			Instantiate(mummy_prefab,transform.position,myrotation);
			if(MummyType == 4){
				Instantiate(SpawnPoof_prefab,transform.position,myrotation);
			}
			done = true;
		}
		
		// While type is 4 the respawn time is pushed one second ahead each frame, so the respawn
		// check above stays false once the monster exists.
		if(MummyType == 4){
	        Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] = Time.time+1;
		}
		// if is set in animation
		 if (mind.monsterNumberIsDead == MonsterNumber){
			// clear the goddamn room
			if(MummyType == 3){
				Destroy(gameObject);
			}
			MummyType = 0;
			Room_mind.room_monster[RoomNumber-1,MonsterNumber-1] = false;
			if(mind.masterIsDead == false){
		        Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] = Time.time+respawnTime;
					print(Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1]);
			} else {
		        Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] = Time.time+respawnTimeIfMasterIsDead;
			}
			// Clearing the number lets the next death report be handled, and keeps other spawners
			// with this number from taking this one.
			mind.monsterNumberIsDead = 0;
		}
	}
	public virtual System.Collections.IEnumerator Main (){
		// do the humping by order
		yield return new WaitForSeconds (MonsterNumber / 10f);
	}
}
