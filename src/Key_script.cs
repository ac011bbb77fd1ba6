/*
 * Places a pickable door key in the world, or removes it at once when the flag for its room and
 * door in mind.keyForDoor is already set. Each frame it measures its distance to the object named
 * "warrior_prefab". Hover and click only act within mind.playerUnits of that object. A click sets
 * the key flag, asks for the item to go to the inventory, frees all four loot slots and destroys
 * the key.
 */
using UnityEngine;

public class Key_script : MonoBehaviour
{
	public int itemNumber;
	private string intemName;
	private string itemDescription;
	private int itemGold;
	private int itemSilver;
	private int itemCopper;
	private float itemWeight;
	private GameObject distTarget;
	private float dist;
	public AudioClip take_Sound;
	public float sampleVolume = 1f;
	public int RoomNumber;
	public int DoorNumber;

	void Start () 
	{
		sampleVolume = mind.sfx_volume;
		// A key whose room and door flag is already set has been taken before, so this copy is
		// destroyed rather than shown again.
		if(mind.keyForDoor[RoomNumber,DoorNumber])
		{
			Destroy(this.gameObject);
		}else{
		distTarget = GameObject.Find("warrior_prefab");
			// When mind.specialitemOut is set, the key takes its item number, room and door from
			// mind and clears the flag, so only one spawned key adopts those values.
			if(mind.specialitemOut)
			{
				itemNumber = mind.item_number;
				RoomNumber = mind.keyroom;
				DoorNumber = mind.keydoor;
				mind.specialitemOut = false;
				mind.loot_out = false;
			}
		
		GameObject loader = GameObject.Find("specialLoader");
		var typenumber = itemNumber.ToString();
		// For itemNumber 7 this sends "SpecialType7" to the specialLoader object.
		loader.SendMessage("SpecialType" + typenumber);
		}
	}

	void Update () 
	{
		if(distTarget != null && !mind.ALLDIE)
		{
			Vector3 geg = distTarget.transform.position;
			dist = Vector3.Distance(geg, this.transform.position);
		}
		if(mind.playerIsDead)Destroy (this.gameObject);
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
			// Setting this flag is what makes Start destroy any later copy of this key for the
			// same room and door.
			mind.keyForDoor[RoomNumber,DoorNumber] = true;
			mind.item_tooltip = false;
			mind.weapon_tooltip = false;
			mind.loot_position1 = true;
			mind.loot_position2 = true;
			mind.loot_position3 = true;
			mind.loot_position4 = true;
			AudioSource.PlayClipAtPoint(take_Sound, this.gameObject.transform.position, sampleVolume);
			Destroy (this.gameObject);
		}
	}
}
