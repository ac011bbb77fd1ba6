/*
 * Spawns a zombie for one room slot and runs its respawn cycle through the shared Room_mind
 * tables, which hold an alive flag and a return time per slot. Update publishes the type, slot
 * number and waypoints on the static mind fields, sets mind.instatiating so other spawners wait,
 * and instantiates the prefab. A death report stores a return time, and after it passes the zombie
 * returns as type 4 with a spawn effect.
 */
using UnityEngine;
using System.Collections;
	
[System.Serializable]
public class Zombie_instantiate : MonoBehaviour {
public Transform SpawnPoof_prefab;
public Transform zombie_prefab;
public Quaternion myrotation;
public int ZombieType=0;
public int RoomNumber=0;
public int MonsterNumber=0;
public int howManyWaypoints=0;
public bool LootOut =false;
public int bossMonsterLoot=0;
public int way1=0;
public int way2=0;
public int way3=0;
public int way4=0;
public bool done=false;
public float respawnTime=240;//4 Min
public float respawnTimeIfMasterIsDead=600;//10 Min

public void Awake () {
if (!Room_mind.room_monster[RoomNumber-1,MonsterNumber-1] && Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1]>Time.time )
done=true;

if (!Room_mind.room_monster[RoomNumber-1,MonsterNumber-1] && ZombieType==3) 
	{
	print("ich war die queen");
	Destroy (gameObject);
	}
}

public void Start () {
print (Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1]);
myrotation=transform.rotation;
}

public void Update () {

// Once the return time has passed, the type switches to 4 so the next spawn uses the respawn
// variant and shows the spawn effect.
if (!Room_mind.room_monster[RoomNumber-1,MonsterNumber-1] && Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1]<Time.time)
{
done=false;
ZombieType=4;
print (Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1]);
}

if (!mind.instatiating && done==false) {

	mind.zombieType=ZombieType;
	
		mind.instatiating=true;
		mind.objectNumber=MonsterNumber;
		
		if (howManyWaypoints>1) {
		mind.waypointcount=howManyWaypoints;
		mind.way1=way1;
		mind.way2=way2;
		if (howManyWaypoints>2)
			mind.way3=way3;
		if (howManyWaypoints>3)
			mind.way4=way4;
		}
		
		if (LootOut && ZombieType==3)
			mind.bossMonsterLoot=bossMonsterLoot;
		
	Instantiate(zombie_prefab,transform.position,myrotation);
	
	if (ZombieType==4)
	Instantiate(SpawnPoof_prefab,transform.position,myrotation);
	
	done = true;
}

if (ZombieType==4)
Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1]=Time.time+1;

if (mind.monsterNumberIsDead==MonsterNumber) {
if (ZombieType==3)
	Destroy (gameObject);
ZombieType=0;
Room_mind.room_monster[RoomNumber-1,MonsterNumber-1]=false;


// Example: a death at time 100 with the master dead gives a return at 700 instead of 340.
if (!mind.masterIsDead){
Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1]=Time.time+respawnTime;
print (Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1]);
}
else
Room_mind.room_monster_respawn[RoomNumber-1,MonsterNumber-1]=Time.time+respawnTimeIfMasterIsDead;

mind.monsterNumberIsDead=0;
}

}

public IEnumerator Main () {
	
	yield return new WaitForSeconds (MonsterNumber/10f);
}
}
