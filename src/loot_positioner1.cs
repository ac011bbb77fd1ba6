/*
 * Spawns loot at this object's position when position1 is called. It reads the shared item number
 * from mind, places a plain or special sack for the low and high ranges, and instantiates the
 * prefab whose name matches mind.weapon_Prefab at that index. Trigger callbacks keep p1 and
 * mind.loot_position1 in step, and the clip volume follows mind.sfx_volume.
 */
using UnityEngine;

[System.Serializable]
public class loot_positioner1 : MonoBehaviour {

public AudioClip SackSound;
public AudioClip ArmorSound;
/// <summary>
/// Replaced by mind.sfx_volume in Start, so the 1.0 default only holds until Start runs.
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
/// Copied from mind.item_number on each position1 call and used for both the sack range and the
/// weapon_Prefab lookup.
/// </summary>
public int itemNumber;
public bool p1;

public virtual void Start () {
soundVolume = mind.sfx_volume;
}

/// <summary>
/// Re-reads the shared volume every frame while mind.change_audio is true, so a settings change
/// reaches this clip without a restart.
/// </summary>
public virtual void Update () {
if (mind.change_audio == true)
{
soundVolume = mind.sfx_volume;
}
}

/// <summary>
/// Runs every physics step while any collider overlaps, since other is never checked, so the slot
/// keeps reporting occupied.
/// </summary>
public virtual void OnTriggerStay (Collider other) {
mind.loot_position1 = false;
p1 = false;
}

/// <summary>
/// If another collider still overlaps, the next OnTriggerStay sets both flags back to false.
/// </summary>
public virtual void OnTriggerExit (Collider other) {
mind.loot_position1 = true;
p1 = true;
}

public virtual void position1 () {
itemNumber = mind.item_number;
mind.loot_out = false;

// Below 399 spawns LootSack, above 1299 spawns SpecialLootSack, and 399 to 1299 spawns no sack;
// for example 250 gives LootSack, 800 none and 1300 SpecialLootSack.
if (itemNumber < 399)
{
Instantiate(LootSack, transform.position, Quaternion.identity);
}

if (itemNumber > 1299)
{
Instantiate(SpecialLootSack, transform.position, Quaternion.identity);
}

// These are independent ifs, so a sack and a matching item can both spawn. Names match exactly and
// case-sensitively, an unmatched name adds nothing, and itemNumber must be a valid index into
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

// Uses the sack ranges again: 250 or 1300 plays SackSound, 800 plays ArmorSound, on a temporary
// source at this position.
if (itemNumber < 399 || itemNumber > 1299)

AudioSource.PlayClipAtPoint (SackSound, transform.position, soundVolume);

else

AudioSource.PlayClipAtPoint (ArmorSound, transform.position, soundVolume);
}
}
