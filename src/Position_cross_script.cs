/*
 * Persistent rotating marker that sits at mind.combatCrossPosition and shows while combat walking
 * is being chosen. It starts hidden, hides whenever combatClickWalk is false, and returns with the
 * cross material and a fade-in when combat mode and combatClickWalk are both set.
 */
using UnityEngine;

[System.Serializable]
public class position_cross_script : MonoBehaviour {

public float startX;
public float startY;
public float startZ;
public float targetX;
public float targetY = 350;
public float targetZ;
public float delayTime;
public float animationTime = 4;
public bool vanished = false;
public Material crossMaterial;

void Awake()
{
DontDestroyOnLoad(transform.gameObject); 
}

void Start () {
renderer.enabled=false;
    iTween.RotateTo(gameObject, iTween.Hash("x", targetX, "y", targetY, "z",targetZ, "delay", delayTime, "time", animationTime, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
}

void Update () {
if (mind.ALLDIE == true){
Destroy(gameObject);
}
	transform.position = mind.combatCrossPosition;
	
	// The renderer is switched off at once, so the 0.5 second fade-out started just before is not
	// seen.
	if(mind.combatClickWalk == false && vanished==false){
		iTween.ColorTo(gameObject, iTween.Hash("a", 0f, "time", 0.5f, "delay", 0, "namedcolorvalue", iTween.NamedValueColor._Color, "easetype", iTween.EaseType.linear));
		vanished=true;
		renderer.enabled=(false);
		
	}	
	if(mind.combatMode== true && vanished==true && mind.combatClickWalk==true){
	
	renderer.material=crossMaterial;
	renderer.enabled=(true);
		
		iTween.ColorTo(gameObject, iTween.Hash("a", 1f, "time", 0.5f, "delay", 0, "namedcolorvalue", iTween.NamedValueColor._Color, "easetype", iTween.EaseType.linear));
		vanished=false;
	}
	
}
}
