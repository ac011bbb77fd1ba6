/*
 * Persistent spinning ring that marks the combat enemy while it is locked, at its target or
 * attacking. While any of those flags holds it follows mind.combatEnemyPosition every frame; the
 * first such frame sets its material, enables it and fades it in over 0.5 seconds, and imHere
 * stops that from repeating. When all three are false it hides at once and resets imHere.
 */
using UnityEngine;

[System.Serializable]
public class position_monstercircle_script : MonoBehaviour {

public float startX;
public float startY;
public float startZ;
public float targetX;
public float targetY = 360;
public float targetZ;
public float delayTime;
public float animationTime = 5;
public bool imHere = false;
public Material monsterringMaterial;
void Awake()
{
DontDestroyOnLoad(transform.gameObject); 
}
void Start () {
    iTween.RotateAdd(gameObject, iTween.Hash("x", targetX, "y", targetY, "z",targetZ, "delay", delayTime, "time", animationTime, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
}

void Update () {
if (mind.ALLDIE == true){
Destroy(gameObject);
}
if(mind.enemyLocked == true || mind.enemyAtTarget==true || mind.aMonsterAttacks == true) {
	transform.position = mind.combatEnemyPosition;
	Vector3 ringPosition = transform.position;
	ringPosition.y = mind.combatEnemyPosition.y;
	transform.position = ringPosition;
	if(imHere == false){
	renderer.material=monsterringMaterial;
	renderer.enabled=(true);
	iTween.ColorFrom(gameObject, iTween.Hash("r", 1, "g", 1, "b", 1, "a", 0f, "namedcolorvalue", iTween.NamedValueColor._Color));
     		iTween.ColorTo(gameObject, iTween.Hash("r", 1, "g", 1, "b", 1, "a", 1f, "time",0.5f, "delay", 0, "namedcolorvalue", iTween.NamedValueColor._Color, "easetype", iTween.EaseType.linear));
		imHere=true;
	}

}else{
renderer.enabled=(false);
imHere=false;
}
}


}
