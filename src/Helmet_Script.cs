/*
 * Drives a helmet object that either lies as loot or sits on the character's head, coordinating
 * through static flags on mind. Start announces its item number to a loader object and, when
 * mind.helmetToHead is set, parents itself to the head positioner and marks itself equipped.
 * Unequipped, it shows a tooltip on hover and is picked up on click; equipped, it is destroyed
 * once mind.destroyHelmetWeapon is raised.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class helmet_script : MonoBehaviour
{
	public GameObject hut;

	public bool atPosition;

	public int helmetType;

	public AudioClip take_Sound;

	public float sampleVolume;

	private string typenumber;

	private bool getInfo;

	private GameObject loader;

	private void Start()
	{
		sampleVolume = mind.sfx_volume;
		mind.destroyHelmetWeapon = false;
		loader = GameObject.Find("helmetLoader");
		typenumber = helmetType.ToString();
		// With the default helmetType 1100 the message name is "HelmetType1100"; if no
		// "helmetLoader" object exists, Find returns null and this call throws.
		loader.SendMessage(RuntimeServices.op_Addition("HelmetType", typenumber));
		if (mind.helmetToHead)
		{
			hut = GameObject.Find("helmet_positioner");
			transform.position = hut.transform.position;
			transform.rotation = hut.transform.rotation;
			transform.parent = hut.transform;
			// Resetting the flag lets only one spawned helmet attach per request.
			mind.helmetToHead = false;
			atPosition = true;
		}
	}

	private void Update()
	{
		if (mind.change_audio)
		{
			sampleVolume = mind.sfx_volume;
		}
		if (atPosition && mind.destroyHelmetWeapon)
		{
			mind.destroyHelmetWeapon = false;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	private void OnMouseOver()
	{
		if (!atPosition)
		{
			mind.weapon_tooltip = true;
			mind.weapon_ItemNumber = helmetType;
			mind.item_number = helmetType;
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

	public helmet_script()
	{
		helmetType = 1100;
		sampleVolume = 1f;
	}
}
