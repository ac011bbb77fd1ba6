/*
 * Spins a marker at mind.targetcircle in a linear loop, fades it out when combat mode starts and
 * back in when it ends. The vanished flag makes each fade fire once per switch, and each switch
 * sets mind.hero_animations to 1.
 */
using UnityEngine;

[System.Serializable]
public class position_circle_script : MonoBehaviour {

public float startX;
public float startY;
public float startZ;
public float targetX;
public float targetY = 359;
public float targetZ;
public float delayTime;
public float animationTime = 8;
public bool vanished = false;


void Start () {
    iTween.RotateTo(gameObject, iTween.Hash("x", targetX, "y", targetY, "z",targetZ, "delay", delayTime, "time", animationTime, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
}

void Update () {
	transform.position = mind.targetcircle;
	
	if(mind.combatMode == true && vanished==false){
	
		iTween.ColorTo(gameObject, iTween.Hash("a", 0f, "time", 0.2f, "delay", 0, "namedcolorvalue", iTween.NamedValueColor._Color,"easetype", iTween.EaseType.linear, "oncomplete", "turnOff"));
		vanished=!vanished;
		mind.hero_animations=1;
	}
	
	if(mind.combatMode == false && vanished==true){
		iTween.ColorTo(gameObject, iTween.Hash("a", 1f, "time", 0.2f, "delay", 0, "namedcolorvalue", iTween.NamedValueColor._Color, "easetype", iTween.EaseType.linear));
		vanished=!vanished;
		mind.hero_animations=1;
	}
}

/// <summary>
/// Runs when the fade-out finishes and copies only x and z back into mind.targetcircle, leaving y
/// as it was.
/// </summary>
void turnOff(){
mind.targetcircle.x=transform.position.x;
mind.targetcircle.z=transform.position.z;
}
}
