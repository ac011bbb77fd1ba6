/*
 * Persistent, endlessly spinning range ring for distance attacks. On the first frame
 * mind.combatClickDistance is set it takes the range material, turns on and is placed 0.4 below
 * mind.rangecircle, and ringSet keeps it there until the flag clears. The vanished flag pairs the
 * fades so each starts once per switch: clearing fades to transparent black and hides the renderer
 * when done, setting fades back in.
 */
using UnityEngine;

[System.Serializable]
public class position_distance_attack_script : MonoBehaviour {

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
// Scale is forced to 0.5 every frame, overriding any other scale.
transform.localScale = new Vector3(0.5f,0.5f,0.5f);

	if(mind.combatClickDistance == true  && ringSet == false){
		renderer.material=rangeMaterial;
	renderer.enabled=(true);
		transform.position = mind.rangecircle;
		Vector3 ringPosition = transform.position;
		ringPosition.y = (mind.rangecircle.y-0.4f);
		transform.position = ringPosition;
		ringSet = true;
	}
	
	// Because vanished starts false, this also runs on the first frame when the flag is off, so
	// the first selection gets a fade-in.
	if(mind.combatClickDistance == false && vanished==false){
	iTween.ColorFrom(gameObject, iTween.Hash("r", 1, "g", 1, "b", 1,"a", 1f, "namedcolorvalue", iTween.NamedValueColor._Color));
		iTween.ColorTo(gameObject, iTween.Hash("r", 0, "g", 0, "b", 0, "a", 0f, "time", 0.5f, "delay", 0, "namedcolorvalue", iTween.NamedValueColor._Color, "easetype", iTween.EaseType.linear, "oncomplete", "turnOff"));
		vanished=!vanished;
		ringSet = false;
	
	}
	
	if(mind.combatClickDistance == true  && vanished==true){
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
