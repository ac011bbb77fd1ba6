/*
 * Spawns one grub at this transform and keeps its alive flag and respawn time in the static
 * Room_mind arrays, indexed with RoomNumber-1 and MonsterNumber-1. The spawn details are passed
 * through mind fields, and spawning waits until mind.instatiating is false. A death reported for
 * this MonsterNumber schedules the respawn.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable()]
public class Grub_instantiate : MonoBehaviour {

	public Transform SpawnPoof_prefab;
	public Transform grub_prefab;
	public Quaternion myrotation;
	
	public int grubType;
	public int RoomNumber;
	public int MonsterNumber;
	public int howManyWaypoints;
	public bool LootOut = false;
	public int bossMonsterLoot;
	public int way1;
	public int way2;
	public int way3;
	public int way4;
	public bool done = false;
	
	public float respawnTime = 240f;
	public float respawnTimeIfMasterIsDead = 600f;
    // Use this for initialization
    
    public void Awake (){
    	// While the grub is dead and the respawn time is still ahead, this object skips its spawn.
    	// A dead boss (type 3) is removed.
    	if (!Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] && Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] > Time.time )
			{
			done = true;
			}
		if (!Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] && grubType == 3) //if the gameobject is dead and is a boss, delete it
			{
			Destroy(this.gameObject);
			}
	}
    
    public void Start () {
		myrotation = transform.rotation;
		
		
	}
	
	// Update is called once per frame
	public void Update () {


// Bosses (type 3) never respawn. For other types, the grub is marked alive again before spawning
// as type 4, so this check does not repeat on the next frame.
if (!Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] && Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] < Time.time && grubType != 3)
	{
	Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] = true;
	done = false;
	grubType = 4;
}


		if (! mind.instatiating && !done)
        {
		mind.grubType = grubType;
		mind.instatiating = true;
		mind.objectNumber = MonsterNumber;
		
		// With 2 or 3 waypoints, the higher way values in mind are left as they were.
		if (howManyWaypoints > 1)
		{
			mind.waypointcount = howManyWaypoints;
			mind.way1 = way1;
			mind.way2 = way2;
			if (howManyWaypoints > 2) 
				mind.way3 = way3;
			if (howManyWaypoints > 3) 
				mind.way4 = way4;
		} 
		
		if (LootOut && grubType == 3)
			mind.bossMonsterLoot =  bossMonsterLoot;
		
		
    	Instantiate(grub_prefab, transform.position, myrotation);
    	if (grubType == 4)
    		Instantiate(SpawnPoof_prefab, transform.position, myrotation);
    	
    	done = true;
	}
	

    	
    // Only MonsterNumber is matched, not the room. With the defaults, the respawn time is 240
    // seconds later, or 600 seconds if the master is dead. Resetting monsterNumberIsDead to 0
    // consumes the report.
    if (mind.monsterNumberIsDead == MonsterNumber)
    	{
    	Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] = false;
    	if (! mind.masterIsDead)
    		Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] = Time.time + respawnTime;
    	else
    		Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] = Time.time + respawnTimeIfMasterIsDead;
    		
    	mind.monsterNumberIsDead = 0;
		}	

	}
	
	public IEnumerator Main () {
		// For example, MonsterNumber 3 waits 0.3 seconds and then ends with no further effect.
		yield return new WaitForSeconds(MonsterNumber/ 10.0f);

	}
}
