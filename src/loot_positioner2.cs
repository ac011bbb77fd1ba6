/*
 * Places loot at this object's position when position2 is called. It takes the item number shared
 * through mind, adds LootSack or SpecialLootSack for the outer ranges, and spawns the prefab named
 * by mind.weapon_Prefab at that number. The trigger callbacks mirror slot occupancy into p2 and
 * mind.loot_position2, and the volume follows mind.sfx_volume.
 */
using UnityEngine;

[System.Serializable]
public class loot_positioner2 : MonoBehaviour {

public AudioClip SackSound;
public AudioClip ArmorSound;
/// <summary>
/// Only a default; Start copies mind.sfx_volume over it.
/// </summary>
public float soundVolume = 1.0f;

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

/// <summary>
/// Set from mind.item_number each time position2 runs; it picks the sack range, the weapon_Prefab
/// entry and the clip.
/// </summary>
public int itemNumber;
public bool p2;

public virtual void Start () {
soundVolume = mind.sfx_volume;
}

/// <summary>
/// Copies the shared volume each frame for as long as mind.change_audio stays true.
/// </summary>
public virtual void Update () {
if (mind.change_audio == true)
{
soundVolume = mind.sfx_volume;
}
}

/// <summary>
/// Called every physics step during any overlap, whatever the collider, so the slot stays marked
/// occupied.
/// </summary>
public virtual void OnTriggerStay (Collider other) {
mind.loot_position2 = false;
p2 = false;

}

/// <summary>
/// Fires when one collider leaves; a collider that remains makes the next OnTriggerStay clear the
/// flags again.
/// </summary>
public virtual void OnTriggerExit (Collider other) {
mind.loot_position2 = true;
p2 = true;
}

public virtual void position2 () {
itemNumber = mind.item_number;
// Cleared up front, whatever item is spawned.
mind.loot_out = false;

// Example: item 100 gets LootSack, 1500 gets SpecialLootSack, and 399 through 1299 get no sack.
if (itemNumber < 399)
{
Instantiate(LootSack, transform.position, Quaternion.identity);
}

if (itemNumber > 1299)
{
Instantiate(SpecialLootSack, transform.position, Quaternion.identity);
}

// Each check is a separate if, so at most one named prefab can match, alongside any sack. Matching
// is exact and case-sensitive, and itemNumber must index mind.weapon_Prefab.
if (mind.weapon_Prefab [itemNumber] == "sword1")
{
Instantiate(sword_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "sword2")
{
Instantiate(sword2_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "mace1")
{
Instantiate(mace_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "mace2")
{
Instantiate(mace2_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "axe1")
{
Instantiate(axe_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "axe2")
{
Instantiate(axe2_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "club1")
{
Instantiate(club_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "club2")
{
Instantiate(club2_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "shield1")
{
Instantiate(shield_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "shield2")
{
Instantiate(shield2_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "xbow1")
{
Instantiate(xbow_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "xbow2")
{
Instantiate(xbow2_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "bow1")
{
Instantiate(bow_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "bow2")
{
Instantiate(bow2_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "staff1")
{
Instantiate(staff_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "staff2")
{
Instantiate(staff2_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "hammer1")
{
Instantiate(hammer_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "hammer2")
{
Instantiate(hammer2_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "armor1")
{
Instantiate(armor_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "armor2")
{
Instantiate(armor2_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "helmet1")
{
Instantiate(helmet_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "helmet2")
{
Instantiate(helmet2_prefab, transform.position, Quaternion.identity);
}

if (mind.weapon_Prefab [itemNumber] == "Key")
{
Instantiate(key_prefab, transform.position, Quaternion.identity);
}

// The same bounds pick the clip: 100 or 1500 plays SackSound, 700 plays ArmorSound, at this
// position through a temporary source.
if (itemNumber < 399 || itemNumber > 1299)

AudioSource.PlayClipAtPoint (SackSound, transform.position, soundVolume);

else

AudioSource.PlayClipAtPoint (ArmorSound, transform.position, soundVolume);
}
}
