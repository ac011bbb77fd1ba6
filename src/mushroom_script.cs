/*
 * A collectible mushroom for a mushroom-gathering level. Each one is identified by room and number
 * in mind.mushroomInRoom, so a collected mushroom does not come back. Clicking in range marks it
 * collected and updates the shared mind.mushrooms counter. The pick made while the counter is at
 * 19 ends the level, resets the counter and can drop a bonus loot sack.
 */
using UnityEngine;
using System.Collections;

public class mushroom_script : MonoBehaviour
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
	public int RoomNumber;
	public int MushroomNumber;
	public int bonusLoot;
	public Transform LootSack;
	public AudioClip SackSound;

	void Start () 
	{
		sampleVolume = mind.sfx_volume;
		// A mushroom already flagged as picked in this room is destroyed before it is ever shown.
		if(mind.mushroomInRoom[RoomNumber,MushroomNumber])
		{
			Destroy(this.gameObject);
		}else{
		distTarget = GameObject.Find("warrior_prefab");
		GameObject loader = GameObject.Find("specialLoader");
		var typenumber = itemNumber.ToString();
		loader.SendMessage("SpecialType" + typenumber);
		}
	}

	void Update () 
	{
		if(distTarget != null)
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

	/// <summary>
	/// OnMouseDown is a coroutine so the bonus-loot branch can wait half a second before spawning
	/// the sack. Destroy at the end runs only after that wait.
	/// </summary>
	IEnumerator OnMouseDown () 
	{
		if (dist <= mind.playerUnits)
		{

			// When the counter is still 0 the item goes to the inventory. Every later pick raises
			// item_NotToInv instead.
			if(mind.mushrooms <1)
				mind.item_ToInv = true; 
			else
				mind.item_NotToInv = true; 

			mind.mushroomInRoom[RoomNumber,MushroomNumber] = true;
			mind.weapon_tooltip = false;
			mind.item_tooltip = false;
			mind.loot_position1 = true;
			mind.loot_position2 = true;
			mind.loot_position3 = true;
			mind.loot_position4 = true;
			AudioSource.PlayClipAtPoint(take_Sound, this.gameObject.transform.position, sampleVolume);
			// The counter counts 0 to 19, so the twentieth mushroom taken finds 19 here and
			// finishes the level; earlier picks just increment it.
			if(mind.mushrooms == 19)
			{
				mind.levelDone = true;
				mind.levelDoneText = true;
				mind.masterIsDead = true;
				mind.mushrooms = 0;
				if(bonusLoot >0)
				{
					GameObject loader = GameObject.Find("specialLoader");
					var typenumber = bonusLoot.ToString();
					loader.SendMessage("SpecialType" + typenumber);
					// The pause gives the specialLoader time to react to the message before
					// item_number is set and the sack is created.
					yield return new WaitForSeconds(0.5f);
					mind.deleteMushroom = true;
					mind.item_number = bonusLoot;
					Instantiate(LootSack, transform.position, Quaternion.identity);
					AudioSource.PlayClipAtPoint(SackSound, this.gameObject.transform.position, sampleVolume);
				}
			}else{
				mind.mushrooms ++;
			}
			Destroy (this.gameObject);
		}
	}
}
