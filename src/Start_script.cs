/*
 * Resets the shared mind and Room_mind state in Awake to a neutral start: no combat or turn in
 * progress, sword equipped, no monsters counted, no waypoints reached. Being in Awake, these
 * resets happen before any Start method in the loaded scene runs.
 */
using UnityEngine;

public class Start_script : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		
		mind.hero_animations = 1;
		mind.ALLDIE = false;
		mind.playerMeleeRange = 1.0f;
		mind.playerAtSword = true;
		mind.pSword = true;
		mind.pXBow = false;
		mind.pBow = false;
		mind.playerAtBow = false;
		mind.playerAtXBow = false;
		
		mind.animationIdle = true;
		
		// Clears slots 0 to 19 of both Room_mind hunting arrays, which must hold at least 20
		// entries.
		for (int i = 0; i < 20; i++) {
			Room_mind.hunting_monster[i] = 0;
			Room_mind.hunting_monster_alive[i] = false;
		}
		
		mind.monsterNumberIsDead = 0;
		Room_mind.monsterCount = 0;
		
		mind.xml_loot = false;

		mind.combatMode = false;
		mind.combatModeStart = false;
		
		mind.combatTargetNow = false;
		mind.combatClickWalk = false;
		mind.combatClickAttack = false;
		mind.combatClickMagic = false;
		mind.combatClickDistance = false;
		
		mind.combatCross = false;
		
		mind.playerturn = false;
		mind.monsterturn = false;
		
		mind.enemyAtTarget = false;
		
		mind.enemyLocked = false;
		
		mind.turnInProgress = false;
		
		mind.nextCreature = false;
		
		mind.oldRoom = 0;
		
		mind.animationAttack = false;
		
		mind.warriorToMonster = false;
		mind.monsterToWarrior = false;
		mind.monsteranimationEnd = false;
		
		mind.trapDisableValue = 999;
		mind.trapFindValue = 999;
		mind.trapIsNear = false;
		
		mind.atPlayerWaypoint = false;
		// The loop counts 1 to 9 and writes index i-1, so slots 0 to 8 are cleared.
		for (int i = 1; i < 10; i++) {
			mind.playerwayInScene[i-1] = false;
		}
		
		mind.monstercount = 0;
	
	}
	
	void Update () {
	
	}
}
