/*
 * Follows a target object and, while mind.loot_out is set, sends one message per frame to the
 * first of four drop-spot objects whose shared mind.loot_position flag is free, falling back to
 * the fourth.
 */
using UnityEngine;
using System;

[System.Serializable]
public class LootDropSpots : MonoBehaviour
	{
	
		public GameObject mytarget;
		
		public GameObject position1;
		public GameObject position2;
		public GameObject position3;
		public GameObject position4;
		
		public bool sended;
		
		public void Awake(){
			DontDestroyOnLoad(transform.gameObject);
		 	mind.loot_position1 = true;
		 	mind.loot_position2 = true;
		 	mind.loot_position3 = true;
		 	mind.loot_position4 = true;
		}
			
		public void Update () {
			if(mind.ALLDIE == true || mind.playerActiveQuest == "Town") Destroy(gameObject);
			// Reset on every frame where loot_out is set, so the chain below fires again on each
			// such frame; setting sended inside it allows only one message per frame.
			if(mind.loot_out == true) sended = false;
			if(mytarget != null) {
			transform.position = mytarget.transform.position;
			transform.rotation = mytarget.transform.rotation;
			}
		 if(mind.loot_out == true && mind.loot_position1 == true && sended == false) {
		 sended=true;
		 position1.SendMessage("position1");
		 }
		 if(mind.loot_out == true && mind.loot_position2 == true && sended == false) {
		 sended=true;
		 position2.SendMessage("position2");
		 }
		 if(mind.loot_out == true && mind.loot_position3 == true && sended == false) {
		 sended=true;
		 position3.SendMessage("position3");
		 }
		 // position4 is chosen without checking mind.loot_position4.
		 if(mind.loot_out == true && sended == false) {
		 sended=true;
		 position4.SendMessage("position4");
		 } 		
		}
	}
