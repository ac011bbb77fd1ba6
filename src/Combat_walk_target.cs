/*
 * Persistent marker that turns the stored combat target into a walk destination whenever
 * mind.combatTargetNow is raised.
 */
using UnityEngine;

[System.Serializable]
public class combat_walk_target : MonoBehaviour {

void Awake()
{
DontDestroyOnLoad(transform.gameObject); 
}
void  Update () {

if (mind.ALLDIE== true){
Destroy(gameObject);
}
	if(mind.combatTargetNow==true){
	transform.position =mind.combatTargetPosition;
	transform.rotation = mind.combatTargetRotation;

	// Steps half the side's units forward: monster_UNITS 6 moves it 3 along the stored rotation,
	// and the result overwrites combatTargetPosition.
	if(mind.monsterturn==true) transform.Translate(0,0, mind.monster_UNITS/2);
	if(mind.playerturn==true)
	{
	transform.Translate(0,0, mind.playerUnits/2);
	mind.turnInProgress=true;
	}
	mind.combatTargetPosition= transform.position;
	mind.combatTargetNow=false;
	}

}
}
