/*
 * Drives a staff object that either lies as loot or is held in the right hand, coordinating
 * through static flags on mind. Start sends a loader object a message built from its item number
 * and, when mind.staffToHand is set, parents itself to the right-hand positioner and marks itself
 * equipped. Unequipped, hovering shows the tooltip and clicking picks it up; equipped, it is
 * destroyed once mind.destroyMeleeWeapon is raised.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class staff_script : MonoBehaviour
{
	public GameObject staff;

	public bool atPosition;

	public int staffType;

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
		// The sword script uses this same destroyMeleeWeapon flag, so clearing it here keeps a
		// pending request from removing the staff just placed; any equipped staff or sword reacts
		// to it.
		mind.destroyMeleeWeapon = false;
		loader = GameObject.Find("staffLoader");
		typenumber = staffType.ToString();
		// The default staffType 800 gives the message name "MakeStaff800".
		loader.SendMessage(RuntimeServices.op_Addition("MakeStaff", typenumber));
		if (mind.staffToHand)
		{
			staff = GameObject.Find("right_hand_positioner");
			transform.position = staff.transform.position;
			transform.rotation = staff.transform.rotation;
			transform.parent = staff.transform;
			mind.staffToHand = false;
			atPosition = true;
		}
	}

	private void Update()
	{
		if (mind.change_audio)
		{
			sampleVolume = mind.sfx_volume;
		}
		if (atPosition && mind.destroyMeleeWeapon)
		{
			mind.destroyMeleeWeapon = false;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	private void OnMouseOver()
	{
		if (!atPosition)
		{
			mind.weapon_tooltip = true;
			mind.weapon_ItemNumber = staffType;
			mind.item_number = staffType;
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
			mind.weapon_tooltip = false;
			mind.loot_position1 = true;
			mind.loot_position2 = true;
			mind.loot_position3 = true;
			mind.loot_position4 = true;
			// PlayClipAtPoint plays through its own temporary audio source, so the sound continues
			// after the Destroy below.
			AudioSource.PlayClipAtPoint(take_Sound, transform.position, sampleVolume);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public staff_script()
	{
		staffType = 800;
		sampleVolume = 1f;
	}
}
