/*
 * Periodically spawns a random roaming monster at this transform. In Start, the player level sets
 * how many monster kinds may appear and the cap on how many can be alive. In Update, the first
 * spawn comes after first_instantiate_time and later ones come every respawnTime seconds. Each
 * spawn claims a free slot in Room_mind.hunting_monster_alive, picks a random kind and variant,
 * publishes them through mind fields, and creates the prefab together with a poof effect.
 */
using UnityEngine;
using System;

[Serializable()]
public class Hunting_Monster_instantiate : MonoBehaviour 
{

	// Instatiable prefabs 
	public Transform SpawnPoof_prefab;
	public Transform rat_prefab;
	public Transform scorpion_prefab;
	public Transform spider_prefab;
	public Transform mummy_prefab;
	public Transform goblin_prefab;
	public Transform grunt_prefab;
	public Transform zombie_prefab;
	public Transform spitter_prefab;
	public Transform grub_prefab;
	
	// Total Different Types of Monsters
	private int prefabNumbers = 4;
	/// <summary>
	/// The chosen kind maps as follows: 1 rat, 2 spider, 3 scorpion, 4 mummy, 5 goblin, 6 grunt, 7
	/// zombie, 8 grub, and 9 or 10 spitter.
	/// </summary>
	private int rand_monster;
	
	// Monster type
	private int rand_type;
	
	// Max number of monsters in an area
	private int max_monster = 10;
	
	// Current monsters alive
	private int monsterCount;
	
	// rotation of new monster
	private Quaternion myrotation;

	// type of monster
	private int monsterType;
	
	// Room area
	private int roomNumber;
	
	private int monsterNumber;
	public int howManyWaypoints;
	public bool LootOut = false;
	public int bossMonsterLoot;
	public int way1;
	public int way2;
	public int way3;
	public int way4;
	private bool done = false;
	public float first_instantiate_time = 1f;
	private bool first_time = false;
	public float respawnTime = 240f;
	private float my_Time = 0f;
	// Use this for initialization
	public void Start () {
	
		my_Time = Time.time;
		myrotation = transform.rotation;
		
		// Levels below 3 allow only rats, with at most 3 alive. For example, level 7 allows kinds
		// 1 to 8 with a cap of 6. From level 15 upward, all 9 kinds are allowed with a cap of 10.
		if (mind.playerLevel < 3)
		{
			prefabNumbers = 1;
			max_monster = 3;
		}
		if (mind.playerLevel == 3)
		{
			prefabNumbers = 2;
			max_monster = 4;
		}
		if (mind.playerLevel == 4)
		{
			prefabNumbers = 3;
			max_monster = 4;
		}
		if (mind.playerLevel == 5)
		{
			prefabNumbers = 5;
			max_monster = 5;
		}
		if (mind.playerLevel == 6)
		{
			prefabNumbers = 6;
			max_monster = 5;
		}
		if (mind.playerLevel == 7)
		{
			prefabNumbers = 8;
			max_monster = 6;
		}
		if (mind.playerLevel == 8)
		{
			prefabNumbers = 9;
			max_monster = 6;
		}
		if (mind.playerLevel == 9 || mind.playerLevel == 10)
		{
			prefabNumbers = 9;
			max_monster = 7;
		}
		if (mind.playerLevel == 11 || mind.playerLevel == 12)
		{
			prefabNumbers = 9;
			max_monster = 8;
		}
		if (mind.playerLevel == 13 || mind.playerLevel == 14)
		{
			prefabNumbers = 9;
			max_monster = 9;
		}
		if (mind.playerLevel >= 15)
		{
			prefabNumbers = 9;
			max_monster = 10;
		}
		


	}
	
	// Update is called once per frame
	public void Update () {
		
		monsterCount = Room_mind.monsterCount;
		
		// With the defaults, the first spawn comes about 1 second after Start. After that, a spawn
		// comes 240 seconds after the last slot was claimed.
		if (my_Time + respawnTime < Time.time || (my_Time + first_instantiate_time < Time.time && ! first_time))
		{
			// Because the test uses <=, a count equal to the cap still reaches the slot search.
			// Only the first max_monster slots are searched.
			if (monsterCount <= max_monster)
			{
			first_time = true;
				// The loop claims the first free slot, stores its 1-based number and resets the
				// timer. If no slot is free, done stays true from the last spawn, so nothing is
				// spawned.
				for (int i = 0; i < max_monster; i ++)
				{
					if (Room_mind.hunting_monster_alive[i] == false)
					{
						Room_mind.hunting_monster_alive[i] = true;
						Room_mind.monsterCount ++;
						my_Time = Time.time;
						monsterNumber = i + 1;
						Room_mind.hunting_monster[i] = monsterNumber;
						done = false;
						break;
					}
					else if (i == max_monster)
					{
						my_Time = my_Time + 5;
					}
						
				}

		
		if (! mind.instatiating && !done)
        {
        	// Randomly determines which type of monster
        	if (prefabNumbers > 1)
        		rand_monster = UnityEngine.Random.Range (1, prefabNumbers + 1);
        	else
        		rand_monster = 1;
        
        	// The variant is drawn from 1 to 5, and 3 becomes 2. This leaves 1, 2, 4 or 5, with 2
        	// twice as likely as each of the others.
        	rand_type = UnityEngine.Random.Range (1, 6);
        		if (rand_type == 3)
        		rand_type = 2;
        	mind.instatiating = true;
        	done = true;
		// The spawned monster's number is its slot number, from 1 upward.
		mind.objectNumber = monsterNumber;
		//assign waypoints to instantiated monster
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
			
			// If statements deal with the randomized monster and prefab instatiation
			if (rand_monster == 1)
			{
			// Only the type field for the chosen kind is written. The other type fields in mind
			// keep their old values.
			mind.ratType = rand_type;
        	Instantiate(rat_prefab, transform.position, myrotation);
       		}	

			if (rand_monster == 2)
			{
			mind.spiderType = rand_type;
        	Instantiate(spider_prefab, transform.position, myrotation);
        	}	

			if (rand_monster == 3)
			{

			mind.scorpionType = rand_type;
        	Instantiate(scorpion_prefab, transform.position, myrotation);
        	}	

			if (rand_monster == 4)
			{

			mind.mummyType = rand_type;
        	Instantiate(mummy_prefab, transform.position, myrotation);
        	}	

			if (rand_monster == 5)
			{

			mind.goblinType = rand_type;
        	Instantiate(goblin_prefab, transform.position, myrotation);
        	}	

			if (rand_monster == 6)
			{

			mind.gruntType = rand_type;
        	Instantiate(grunt_prefab, transform.position, myrotation);
        	}	

			if (rand_monster == 7)
			{

			mind.zombieType = rand_type;
        	Instantiate(zombie_prefab, transform.position, myrotation);
        	}	

			if (rand_monster == 8)
			{

			mind.grubType = rand_type;
        	Instantiate(grub_prefab, transform.position, myrotation);
        	}	
        	if (rand_monster == 9)
			{

			mind.spitterType = rand_type;
        	Instantiate(spitter_prefab, transform.position, myrotation);
        	}	
        	if (rand_monster == 10)
			{

			mind.spitterType = rand_type;
        	Instantiate(spitter_prefab, transform.position, myrotation);
        	}	

        	// Instantiate a poof, just seemed a bit cooler.
        	Instantiate(SpawnPoof_prefab, transform.position, myrotation);
        	
    	

		}
}
}
}

	public void Main () {

	}
}
