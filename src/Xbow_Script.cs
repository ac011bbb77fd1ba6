/*
 * Drives a crossbow object that either lies as loot or is held in the right hand, coordinating
 * through static flags on mind. Start sends a loader object a message built from its item number
 * and, when mind.xbowToHand is set, parents itself to the right-hand positioner and marks itself
 * equipped. Unequipped, hovering shows the tooltip and clicking picks it up; equipped, it is
 * destroyed once mind.destroyDistWeapon is raised.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class xbow_script : MonoBehaviour
{
	public GameObject xbow;

	public bool atPosition;

	public int xbowType;

	public AudioClip take_Sound;

	public float sampleVolume;

	private string typenumber;

	private bool getInfo;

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

	private void Start()
	{
		sampleVolume = mind.sfx_volume;
		mind.destroyDistWeapon = false;
		loader = GameObject.Find("xbowLoader");
		typenumber = xbowType.ToString();
		// The default xbowType 600 gives the message name "CrossBow600"; if no "xbowLoader" object
		// exists, Find returns null and this call throws.
		loader.SendMessage(RuntimeServices.op_Addition("CrossBow", typenumber));
		if (mind.xbowToHand)
		{
			xbow = GameObject.Find("right_hand_positioner");
			transform.position = xbow.transform.position;
			transform.rotation = xbow.transform.rotation;
			transform.parent = xbow.transform;
			mind.xbowToHand = false;
			atPosition = true;
		}
	}

	private void Update()
	{
		// The volume is re-read every frame for as long as mind.change_audio stays set.
		if (mind.change_audio)
		{
			sampleVolume = mind.sfx_volume;
		}
		if (atPosition && mind.destroyDistWeapon)
		{
			mind.destroyDistWeapon = false;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	private void OnMouseOver()
	{
		if (!atPosition)
		{
			mind.weapon_tooltip = true;
			mind.weapon_ItemNumber = xbowType;
			mind.item_number = xbowType;
		}
	}

	private void OnMouseExit()
	{
		if (!atPosition)
		{
			mind.weapon_tooltip = false;
		}
	}

	private void OnMouseDown()
	{
		if (!atPosition)
		{
			mind.item_ToInv = true;
			// The tooltip is cleared here because the object is destroyed at the end of this call.
			mind.weapon_tooltip = false;
			mind.loot_position1 = true;
			mind.loot_position2 = true;
			mind.loot_position3 = true;
			mind.loot_position4 = true;
			AudioSource.PlayClipAtPoint(take_Sound, transform.position, sampleVolume);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public xbow_script()
	{
		xbowType = 600;
		sampleVolume = 1f;
	}
}
