/*
 * Spawns dropped loot at the fourth loot slot and reports through mind.loot_position4 whether that
 * slot is free. When position4 is called, it reads mind.item_number. It then creates a loot sack,
 * a special loot sack, or the equipment prefab whose name matches mind.weapon_Prefab for that
 * number. Finally it plays a sack or armor sound at the slot.
 */
using UnityEngine;

public class loot_positioner4 : MonoBehaviour
{
	public AudioClip SackSound;
	public AudioClip ArmorSound;
	public float soundVolume = 1f;
	
	public int positioNumber;
	public Transform LootSack;
	public Transform SpecialLootSack;
	public Transform shield_prefab;
	public Transform shield2_prefab;
	public Transform sword_prefab;
	public Transform sword2_prefab;
	public Transform mace_prefab;
	public Transform mace2_prefab;
	public Transform axe_prefab;
	public Transform axe2_prefab;
	public Transform club_prefab;
	public Transform club2_prefab;
	public Transform helmet_prefab;
	public Transform helmet2_prefab;
	public Transform armor_prefab;
	public Transform armor2_prefab;
	public Transform xbow_prefab;
	public Transform xbow2_prefab;
	public Transform bow_prefab;
	public Transform bow2_prefab;
	public Transform staff_prefab;
	public Transform staff2_prefab;
	public Transform hammer_prefab;
	public Transform hammer2_prefab;
	public Transform potion_prefab;
	public Transform potion2_prefab;
	public Transform key_prefab;
	public Transform key2_prefab;
	public Transform ring_prefab;
	public Transform ring2_prefab;
	public Transform earring_prefab;
	public Transform earring2_prefab;
	public int itemNumber;

	void Start () 
	{
		// The volume is read once here, and again in Update only while mind.change_audio is set.
		soundVolume = mind.sfx_volume;
	}

	void Update ()
	{
		if(mind.change_audio)soundVolume = mind.sfx_volume;
	}

	/// <summary>
	/// Any collider staying inside the trigger marks slot 4 as taken, and leaving marks it free
	/// again. Other code can use this to avoid dropping loot onto an occupied spot.
	/// </summary>
	void OnTriggerStay(Collider other) 
	{
		mind.loot_position4 = false;
	}

	void OnTriggerExit(Collider other) 
	{
		mind.loot_position4 = true;
	}

	public void position4() 
	{
		// The caller is expected to set mind.item_number before calling this method, because the
		// number also indexes mind.weapon_Prefab below.
		itemNumber = mind.item_number;

		// Clearing loot_out here lets other code know the pending drop has been handled.
		mind.loot_out = false;
		// Numbers below 399 are ordinary sacks and numbers above 1299 are special sacks.
		// Everything from 399 to 1299 relies on the prefab name lookup that follows.
		if(itemNumber  < 399) Instantiate(LootSack, transform.position, Quaternion.identity);
		if(itemNumber  > 1299) Instantiate(SpecialLootSack, transform.position, Quaternion.identity);
		// Each check is independent. For example, item 500 whose entry is "axe2" spawns
		// axe2_prefab. A number that is also in a sack range still spawns the matching prefab,
		// alongside the sack.
		if(mind.weapon_Prefab[itemNumber] == "sword1") Instantiate(sword_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "sword2") Instantiate(sword2_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "mace1") Instantiate(mace_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "mace2") Instantiate(mace2_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "axe1") Instantiate(axe_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "axe2") Instantiate(axe2_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "club1") Instantiate(club_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "club2") Instantiate(club2_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "shield1") Instantiate(shield_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "shield2") Instantiate(shield2_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "xbow1") Instantiate(xbow_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "xbow2") Instantiate(xbow2_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "bow1") Instantiate(bow_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "bow2") Instantiate(bow2_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "staff1") Instantiate(staff_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "staff2") Instantiate(staff2_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "hammer1") Instantiate(hammer_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "hammer2") Instantiate(hammer2_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "armor1") Instantiate(armor_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "armor2") Instantiate(armor2_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "helmet1") Instantiate(helmet_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "helmet2") Instantiate(helmet2_prefab, transform.position, Quaternion.identity);
		if(mind.weapon_Prefab[itemNumber] == "Key") Instantiate(key_prefab, transform.position, Quaternion.identity);
		// The sound follows the same ranges as the sacks. For example, 250 or 1300 play SackSound,
		// while 399 through 1299 play ArmorSound.
		if(itemNumber  < 399 || itemNumber  > 1299) AudioSource.PlayClipAtPoint(SackSound, this.gameObject.transform.position, soundVolume); else AudioSource.PlayClipAtPoint(ArmorSound, this.gameObject.transform.position, soundVolume);
	}
}
