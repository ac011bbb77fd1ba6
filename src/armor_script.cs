/*
 * Controls one armor piece that lies as loot or sits on the body. Start has armorLoader prepare
 * its data, then, when mind.armorToBody is set, attaches it to armor_positioner and clears the
 * flag. Worn armor is deleted only through mind.destroyArmorWeapon; loose armor shows the tooltip
 * on hover and is picked up into the inventory on click.
 */
using UnityEngine;

[System.Serializable]
public class armor_script : MonoBehaviour {

public GameObject ruestung;
public bool atPosition = false;
public int armorType = 1000;
public AudioClip take_Sound;
public float sampleVolume = 1.0f;
private string typenumber;
private bool getInfo =false;

private GameObject loader;


void Start(){
sampleVolume = mind.sfx_volume;

mind.destroyArmorWeapon=false;

loader = GameObject.Find("armorLoader");

typenumber = armorType.ToString();

// armorType 1000 produces the message ArmorType1000.
loader.SendMessage("ArmorType" + typenumber);

if(mind.armorToBody==true){

ruestung = GameObject.Find("armor_positioner");

transform.position = ruestung.transform.position;
transform.rotation = ruestung.transform.rotation;

transform.parent = ruestung.transform;

mind.armorToBody=false;

atPosition=true;

}
}

void Update(){
if(mind.change_audio == true){
sampleVolume = mind.sfx_volume;
}

// The flag is reset before destroying so a single request is consumed here.
if(atPosition==true && mind.destroyArmorWeapon==true){
mind.destroyArmorWeapon=false;
Destroy(gameObject);
}
}

void OnMouseOver(){
if(atPosition==false){
mind.weapon_tooltip=true;
mind.weapon_ItemNumber=armorType;
mind.item_number=armorType;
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
