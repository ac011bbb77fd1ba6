/*
 * Spawns one goblin at this transform and tracks its death and respawn through the static
 * Room_mind arrays. Those arrays are indexed with RoomNumber-1 and MonsterNumber-1, so both
 * numbers must be 1 or more. The spawn details are passed through mind fields before Instantiate.
 * A spawn happens only while mind.instatiating is false, and the script then sets it true itself.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable()]
public class Goblin_instantiate : MonoBehaviour {

	public Transform SpawnPoof_prefab;
	public Transform goblin_prefab;
	public Quaternion myrotation;
	
	public int goblinType;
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
    	// When the goblin is dead and its respawn time has not yet passed, the goblin is not
    	// spawned now. A dead boss (type 3) is removed.
    	if (!Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] && Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] > Time.time )
			{
			done = true;
			}
		if (!Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] && goblinType == 3) //if the gameobject is dead and is a boss, delete it
			{
			Destroy(this.gameObject);
			}
	}
			
    public void Start () {
    	print (Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1]);
		myrotation = transform.rotation;
		
		
	}
	
	// Update is called once per frame
	public void Update () {


// Once the respawn time has passed, the goblin is spawned again as type 4, which also adds the
// poof effect.
if (!Room_mind.room_monster[RoomNumber-1, MonsterNumber-1] && Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] < Time.time )
	{
	done = false;
	goblinType = 4;
}


		if (! mind.instatiating && !done)
        {
		mind.goblinType = goblinType;
		mind.instatiating = true;
		mind.objectNumber = MonsterNumber;
		
		// Waypoints are sent only for more than one. With 2, only way1 and way2 are set, and the
		// other values in mind stay as they were.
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
		
		if (LootOut && goblinType == 3)
			mind.bossMonsterLoot =  bossMonsterLoot;
		
		
    	Instantiate(goblin_prefab, transform.position, myrotation);
    	if (goblinType == 4)
    		Instantiate(SpawnPoof_prefab, transform.position, myrotation);
    	
    	done = true;
	}
	
	// While the type is 4, the respawn time is pushed one second ahead on every frame, which keeps
	// the respawn check above from firing again.
	if (goblinType == 4)
    	Room_mind.room_monster_respawn[RoomNumber-1, MonsterNumber-1] = Time.time + 1f;
    	
    // Only MonsterNumber is matched, not the room. Resetting monsterNumberIsDead to 0 makes each
    // death report count once. Destroy is deferred until the end of the frame, so the steps below
    // still run. With the defaults, the respawn time is 240 seconds later, or 600 seconds if the
    // master is dead.
    if (mind.monsterNumberIsDead == MonsterNumber)
    	{
    	if (goblinType == 3)
    		Destroy(this.gameObject);
    	goblinType = 0;
    	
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
