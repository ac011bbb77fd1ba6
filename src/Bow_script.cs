/*
 * Handles one bow that is either loose loot or held in the left hand. Start has the bowLoader
 * object build its data, then attaches it to left_hand_positioner when mind.bowToHand is set. A
 * held bow waits for mind.destroyDistWeapon; a loose one drives the weapon tooltip and is picked
 * up on click.
 */
using UnityEngine;

[System.Serializable]
public class bow_script : MonoBehaviour {

public GameObject bow;
public bool atPosition = false;
public int bowType = 700;
public AudioClip take_Sound;
public float sampleVolume = 1.0f;
private string typenumber;
private bool getInfo =false;
private string weapon_Description;
private int weapon_ItemNumber;
private int weapon_INT;
private int weapon_STR;
private int weapon_DEX;
private int weapon_AGI;
private int weapon_LUC;
private int weapon_HP;
private int weapon_BLOCK;
private int weapon_MinDamage;
private int weapon_MaxDamage;
private int weapon_Armor;
private int weapon_WeaponBonus;
private int weapon_Gold;
private int weapon_Silver;
private int weapon_Copper;
private float weapon_Weight;
private GameObject loader;


void Start(){
sampleVolume = mind.sfx_volume;

// Cleared first so a removal request left over from an earlier bow does not delete this one on its
// first Update.
mind.destroyDistWeapon=false;

loader = GameObject.Find("bowLoader");

typenumber = bowType.ToString();

// With bowType 700 the message is MakeBow700; SendMessage requires a receiver by default, so the
// loader needs a method of that name.
loader.SendMessage("MakeBow" + typenumber);

if(mind.bowToHand==true){

bow = GameObject.Find("left_hand_positioner");

transform.position = bow.transform.position;
transform.rotation = bow.transform.rotation;

transform.parent = bow.transform;

mind.bowToHand=false;

atPosition=true;

}
}

void Update(){
if(mind.change_audio == true){
sampleVolume = mind.sfx_volume;
}

if(atPosition==true && mind.destroyDistWeapon==true){
mind.destroyDistWeapon=false;
Destroy(gameObject);
}
}

void OnMouseOver(){
if(atPosition==false){
mind.weapon_tooltip=true;
mind.weapon_ItemNumber=bowType;
mind.item_number=bowType;
}
}
void OnMouseExit(){
if(atPosition==false){
mind.weapon_tooltip=false;
}
}

void OnMouseDown(){
if(atPosition==false){
mind.item_ToInv=true;
mind.weapon_tooltip=false;
mind.loot_position1=true;
mind.loot_position2=true;
mind.loot_position3=true;
mind.loot_position4=true;
AudioSource.PlayClipAtPoint(take_Sound, transform.position,sampleVolume);
Destroy(gameObject);
}
}
}
