/*
 * Marks a dropped loot sack that holds one item number, taken from mind.item_number when the sack
 * starts. Update keeps its distance to "warrior_prefab" current. Hovering within mind.playerUnits
 * shows the item tooltip for this sack's number. Clicking in range sends the item to the
 * inventory, frees all four loot slots, plays the pickup sound and removes the sack.
 */
using UnityEngine;

public class LootSack_script : MonoBehaviour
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
		// The spawner sets mind.item_number just before it instantiates the sack, so the sack
		// keeps that number even after hovering changes mind.item_number.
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
		// dist keeps its default of 0 until the first Update with a target, so hovering at the
		// very start passes this check.
		if (dist <= mind.playerUnits)
		{
		mind.item_tooltip = true;
		mind.item_number = itemNumber;
		}
	}

	void OnMouseExit ()
	{			
		mind.item_tooltip = false;
	}

	void OnMouseDown ()
	{
		if (dist <= mind.playerUnits)
		{
			mind.item_ToInv = true;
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
