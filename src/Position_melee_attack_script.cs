/*
 * Persistent spinning ring that shows melee reach during the player's turn while
 * mind.combatClickAttack is set. The first frame both hold, it takes the range material, turns on
 * and settles 0.4 below mind.rangecircle; ringSet holds that spot until the ring hides. vanished
 * pairs the fade-out, which disables the renderer when done, with the fade-in so each starts once
 * per change.
 */
using UnityEngine;

[System.Serializable]
public class position_melee_attack_script : MonoBehaviour {

public float startX;
public float startY;
public float startZ;
public float targetX;
public float targetY = 359;
public float targetZ;
public float delayTime;
public float animationTime = 8;
public bool vanished = false;
public bool ringSet = false;
public Material rangeMaterial;
void Awake()
{
DontDestroyOnLoad(transform.gameObject); 
}
void Start () {
renderer.enabled=false;
    iTween.RotateAdd(gameObject, iTween.Hash("x", targetX, "y", targetY, "z",targetZ, "delay", delayTime, "time", animationTime, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
}

void Update () {
if (mind.ALLDIE == true){
Destroy(gameObject);
}
// Size follows reach: playerMeleeRange 4 gives scale 2 on every axis, recomputed each frame.
transform.localScale = new Vector3(mind.playerMeleeRange/2,mind.playerMeleeRange/2,mind.playerMeleeRange/2);

	if(mind.playerturn == true && mind.combatClickAttack == true  && ringSet == false){
	renderer.material=rangeMaterial;
	renderer.enabled=(true);
		transform.position = mind.rangecircle;
		Vector3 ringPosition = transform.position;
		ringPosition.y = (mind.rangecircle.y-0.4f);
		transform.position = ringPosition;
		ringSet = true;
	}
	
	// Either the turn ending or the attack choice being dropped hides the ring; the inner check
	// stops the fade from restarting every frame.
	if(mind.playerturn == false || mind.combatClickAttack == false){
	if(vanished==false){
	iTween.ColorFrom(gameObject, iTween.Hash("r", 1, "g", 1, "b", 1,"a", 1f, "namedcolorvalue", iTween.NamedValueColor._Color));
		iTween.ColorTo(gameObject, iTween.Hash("r", 0, "g", 0, "b", 0, "a", 0f, "time", 0.5f, "delay", 0, "namedcolorvalue", iTween.NamedValueColor._Color, "easetype", iTween.EaseType.linear, "oncomplete", "turnOff"));
		vanished=!vanished;
		ringSet = false;
		}
	}
	
	if(mind.playerturn == true && mind.combatClickAttack == true  && vanished==true){
	iTween.ColorFrom(gameObject, iTween.Hash("r", 0, "g", 0, "b", 0,"a", 0f, "namedcolorvalue", iTween.NamedValueColor._Color));
		iTween.ColorTo(gameObject, iTween.Hash("r", 1, "g", 1, "b", 1, "a", 1f, "time", 0.5f, "delay", 0, "namedcolorvalue", iTween.NamedValueColor._Color, "easetype", iTween.EaseType.linear, "oncomplete", "turnOn"));
		vanished=!vanished;
	}
}

void turnOn(){
}

void turnOff(){
renderer.enabled=false;
}

}
