/*
 * Spawns one grunt at this transform and keeps its alive flag and respawn time in Room_mind
 * arrays, indexed with RoomNumber-1 and MonsterNumber-1. The spawn details go into mind fields
 * before Instantiate, and spawning waits until mind.instatiating is false. A death reported for
 * this MonsterNumber schedules the respawn.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable()]
public class Grunt_instantiate : MonoBehaviour {

	public Transform SpawnPoof_prefab;
	public Transform grunt_prefab;
	public Quaternion myrotation;
	
	public int gruntType;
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
    
    public new void Awake (){
    	// While the grunt is dead and the respawn time is still ahead, no spawn happens on load. A
    	// dead boss (type 3) is removed.
    	if (!Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] && Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] > Time.time )
			{
			done = true;
			}
		if (!Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] && gruntType == 3) //if the gameobject is dead and is a boss, delete it
			{
			Destroy(this.gameObject);
			}
	}
    
    public void Start () {
		myrotation = transform.rotation;
		
		
	}
	
	// Update is called once per frame
	public void Update () {


// Bosses never respawn here. For other types, the grunt is marked alive again first, so the
// respawn spawns it once as type 4 together with the poof.
if (!Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] && Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] < Time.time && gruntType != 3)
	{
	Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] = true;
	done = false;
	gruntType = 4;
}


		if (! mind.instatiating && !done)
        {
		mind.gruntType = gruntType;
		mind.instatiating = true;
		mind.objectNumber = MonsterNumber;
		
		// Only the way fields that match the waypoint count are set. Any others keep their old
		// values in mind.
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
		
		if (LootOut && gruntType == 3)
			mind.bossMonsterLoot =  bossMonsterLoot;
		
		
    	Instantiate(grunt_prefab, transform.position, myrotation);
    	if (gruntType == 4)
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
		yield return new WaitForSeconds(MonsterNumber/ 10.0f);

	}
}
