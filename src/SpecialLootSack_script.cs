/*
 * Works like the ordinary loot sack but for special items. It copies mind.item_number at start and
 * tracks its distance to "warrior_prefab". On hover in range it raises the weapon tooltip instead
 * of the item tooltip. On click in range it queues the item for the inventory, frees the four loot
 * slots, plays the pickup sound and destroys itself.
 */
using UnityEngine;

public class SpecialLootSack_script : MonoBehaviour
{
	public int itemNumber;
	public string intemName;
	public string itemDescription;
	public int itemGold;
	public int itemSilver;
	public int itemCopper;
	public float itemWeight;
	private GameObject distTarget;
	private float dist;
	public AudioClip take_Sound;
	public float sampleVolume = 1f;

	void Start () 
	{
		sampleVolume = mind.sfx_volume;
		itemNumber = mind.item_number;
		distTarget = GameObject.Find("warrior_prefab");
	}

	void Update () 
	{
		if(distTarget != null)
		{
			Vector3 geg = distTarget.transform.position;
			dist = Vector3.Distance(geg, this.transform.position);
		}
	}

	void OnMouseOver ()
	{ 
		if (dist <= mind.playerUnits)
		{
		mind.weapon_tooltip = true;
		mind.item_number = itemNumber;
		}
	}

	void OnMouseExit ()
	{			
		mind.weapon_tooltip = false;
	}

	void OnMouseDown ()
	{
		if (dist <= mind.playerUnits)
		{
			mind.item_ToInv = true;
			// This clears item_tooltip, while hovering set weapon_tooltip; weapon_tooltip is
			// cleared again only by OnMouseExit.
			mind.item_tooltip = false;
			mind.loot_position1 = true;
			mind.loot_position2 = true;
			mind.loot_position3 = true;
			mind.loot_position4 = true;
			AudioSource.PlayClipAtPoint(take_Sound, this.gameObject.transform.position, sampleVolume);
			Destroy (this.gameObject);
		}
	}
}
