/*
 * Marks one of four numbered drop spots as occupied while any collider is inside its trigger, in
 * both its own flag and the shared mind.loot_position flag. When mind.loot_out is raised and the
 * spot is free, it spawns a LootSack there and plays a sound.
 */
using UnityEngine;
using System;

[System.Serializable]
public class loot_positioner : MonoBehaviour
	{
		public AudioClip SackSound;
		public float soundVolume = 1;
		public int positioNumber;
		public Transform LootSack;
		public int itemNumber;
		public bool p1 = false;
		public bool p2 = false;
		public bool p3 = false;
		public bool p4 = false;
		public bool @out = false;
		
		/// <summary>
		/// Frees all four shared flags, not just its own, so each positioner's Start resets every
		/// spot.
		/// </summary>
		public void Start(){
		p1 = true;
		p2 = true;
		p3 = true;
		p4 = true;
		mind.loot_position1 = true;
		mind.loot_position2 = true;
		mind.loot_position3 = true;
		mind.loot_position4 = true;
		soundVolume = mind.sfx_volume;	
		}
		
		/// <summary>
		/// Any collider counts, and entries are not tallied, so with two colliders inside, the spot
		/// is freed when the first one leaves.
		/// </summary>
		public void OnTriggerEnter( Collider other ){
		if(positioNumber == 1 ){
			mind.loot_position1 = false;
			p1 = false;
		}
		if(positioNumber == 2 ){
			mind.loot_position2 = false;
			p2 = false;
		}
		if(positioNumber == 3 ){
			mind.loot_position3 = false;
			p3 = false;
		}
		if(positioNumber == 4 ){
			mind.loot_position4 = false;
			p4 = false;
		}
		}
		
		public void OnTriggerExit( Collider other ){
		if(positioNumber == 1 ){
			mind.loot_position1 = true;
			p1 = true;
		}
		if(positioNumber == 2 ){
			mind.loot_position2 = true;
			p2 = true;
		}
		if(positioNumber == 3 ){
			mind.loot_position3 = true;
			p3 = true;
		}
		if(positioNumber == 4 ){
			mind.loot_position4 = true;
			p4 = true;
		}
		}
		
		public void Update(){
		bool vBool = true;
		
		if(mind.change_audio == true) soundVolume = mind.sfx_volume;
		
		// @out latches the request and stays set until this spot spawns, so a request that arrives
		// while the spot is occupied is served once an exit frees it.
		if(mind.loot_out == vBool) @out = true;  
			
		if(positioNumber == 1 && p1==vBool && @out == vBool ) {
		itemNumber = mind.item_number;
		// Clearing mind.loot_out stops other positioners that have not yet latched it from
		// spawning as well.
		mind.loot_out = false;
		@out = false;	
		Instantiate(LootSack, transform.position, Quaternion.identity);
		AudioSource.PlayClipAtPoint(SackSound, transform.position, soundVolume);
		}
		if(positioNumber == 2 && p2==vBool && @out == vBool ) {
		itemNumber = mind.item_number;
		mind.loot_out = false;
		@out = false;	
		Instantiate(LootSack, transform.position, Quaternion.identity);
		AudioSource.PlayClipAtPoint(SackSound, transform.position, soundVolume);
		}	
		if(positioNumber == 3 && p3==vBool && @out == vBool ) {
		itemNumber = mind.item_number;
		mind.loot_out = false;
		@out = false;
		Instantiate(LootSack, transform.position, Quaternion.identity);
		AudioSource.PlayClipAtPoint(SackSound, transform.position, soundVolume);
		}	
		if(positioNumber == 4 && p4==vBool && @out == vBool ) {
		itemNumber = mind.item_number;
		mind.loot_out = false;
		@out = false;
		Instantiate(LootSack, transform.position, Quaternion.identity);
		AudioSource.PlayClipAtPoint(SackSound, transform.position, soundVolume);
		}
		}
	}
