/*
 * Drops loot at this object's position when position3 is called. It reads mind.item_number, spawns
 * a plain or special sack for numbers outside 399 to 1299, and instantiates the prefab matching
 * the mind.weapon_Prefab entry for that number. Trigger callbacks publish whether the slot is
 * occupied through p3 and mind.loot_position3, and sound volume tracks mind.sfx_volume.
 */
using UnityEngine;

[System.Serializable]
public class loot_positioner3 : MonoBehaviour {

public AudioClip SackSound;
public AudioClip ArmorSound;
/// <summary>
/// Start overwrites this with mind.sfx_volume.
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
/// Refreshed from mind.item_number on every position3 call, then used for sack, item and sound
/// selection.
/// </summary>
public int itemNumber;
public bool p3;

public virtual void Start () {
soundVolume = mind.sfx_volume;
}

/// <summary>
/// While mind.change_audio is true, every frame re-copies the shared volume so later clips use the
/// new level.
/// </summary>
public virtual void Update () {
if (mind.change_audio == true)
{
soundVolume = mind.sfx_volume;
}
}

/// <summary>
/// Repeats each physics step for any overlapping collider, keeping the slot flagged as taken.
/// </summary>
public virtual void OnTriggerStay (Collider other) {
p3 = false;
mind.loot_position3 = false;

}

/// <summary>
/// When one collider leaves, both flags go true; any remaining overlap sets them false again on the
/// next OnTriggerStay.
/// </summary>
public virtual void OnTriggerExit (Collider other) {
p3 = true;
mind.loot_position3 = true;
}

public virtual void position3 () {
itemNumber = mind.item_number;
// Cleared before anything is spawned.
mind.loot_out = false;

// Only numbers under 399 or over 1299 get a sack; 398 gives LootSack, 1300 SpecialLootSack, 399
// none.
if (itemNumber < 399)
{
Instantiate(LootSack, transform.position, Quaternion.identity);
}

if (itemNumber > 1299)
{
Instantiate(SpecialLootSack, transform.position, Quaternion.identity);
}

// Separate ifs let a sack and an item spawn together. The string match is exact and
// case-sensitive, a name with no branch spawns no item, and itemNumber must be a valid index into
// mind.weapon_Prefab.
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

// Mirrors the sack ranges: 398 or 1300 plays SackSound, 399 plays ArmorSound, at this position on
// a temporary source.
if (itemNumber < 399 || itemNumber > 1299)

AudioSource.PlayClipAtPoint (SackSound, transform.position, soundVolume);

else

AudioSource.PlayClipAtPoint (ArmorSound, transform.position, soundVolume);
}
}
