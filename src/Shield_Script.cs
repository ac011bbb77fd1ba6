/*
 * Drives a shield object that either lies as loot or is held in the character's left hand,
 * coordinating through static flags on mind. Start announces its item number to a loader object
 * and, when mind.shieldToHand is set, parents itself to the left-hand positioner and marks itself
 * equipped. Unequipped, it shows a tooltip on hover and is picked up on click; equipped, it is
 * destroyed once mind.destroyShieldWeapon is raised.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class shield_script : MonoBehaviour
{
	public GameObject schild;

	public bool atPosition;

	public int shieldType;

	public AudioClip take_Sound;

	public float sampleVolume;

	private string typenumber;

	private bool getInfo;

	private GameObject loader;

	private void Start()
	{
		sampleVolume = mind.sfx_volume;
		mind.destroyShieldWeapon = false;
		loader = GameObject.Find("shieldLoader");
		typenumber = shieldType.ToString();
		// With the default shieldType 500 the message name is "ShieldType500".
		loader.SendMessage(RuntimeServices.op_Addition("ShieldType", typenumber));
		if (mind.shieldToHand)
		{
			schild = GameObject.Find("left_hand_positioner");
			transform.position = schild.transform.position;
			transform.rotation = schild.transform.rotation;
			transform.parent = schild.transform;
			// Resetting the flag lets only one spawned shield attach per request.
			mind.shieldToHand = false;
			atPosition = true;
		}
	}

	private void Update()
	{
		if (mind.change_audio)
		{
			sampleVolume = mind.sfx_volume;
		}
		if (atPosition && mind.destroyShieldWeapon)
		{
			mind.destroyShieldWeapon = false;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	private void OnMouseOver()
	{
		if (!atPosition)
		{
			mind.weapon_tooltip = true;
			mind.weapon_ItemNumber = shieldType;
			mind.item_number = shieldType;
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
			AudioSource.PlayClipAtPoint(take_Sound, transform.position, sampleVolume);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public shield_script()
	{
		shieldType = 500;
		sampleVolume = 1f;
	}
}
