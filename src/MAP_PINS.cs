/*
 * Shows one quest pin on the world map. When it wakes, it reads the current player's saved
 * progress from PlayerPrefs, removes the pin if its unlock value is zero, and picks a solved,
 * normal or encounter material. Hovering puts the pin's quest name into mind for a tooltip.
 * Clicking sends GoQuest to the MapCamera object and plays a click sound.
 */
using System.Xml.Serialization;
using System;
using UnityEngine;

[System.Serializable]
public class MAP_PINS : MonoBehaviour {
	/// <summary>
	/// The player number from mind. PlayerPrefs keys are this number followed by a suffix, so
	/// player 3 reads "3 Quest1".
	/// </summary>
	int _PlayerName;
	
	GameObject father;
	public int neededLevel = 1;
	public string toQuest;
	public AudioClip klick_Sound;
	public bool clicked;
	int counter;
	int allowed;
	
	public Material normalMaterial;
 	public Material solvedMaterial;
	public Material encounterMaterial;
	public float sampleVolume = 1;
	
	public virtual void Awake () {
		// level check
		_PlayerName = mind.playerNumber;
		
		// counter picks the material and allowed decides whether the pin is kept. Rat sets allowed
		// to 1, so it always stays. Encounter2 and Encounter3 leave counter at 0.
		if(toQuest == "Rat"){
			counter = PlayerPrefs.GetInt(_PlayerName + " Quest1");
			allowed = 1;
		}
		
		if(toQuest == "Encounter1"){
			counter = PlayerPrefs.GetInt(_PlayerName + " Quest1");
			allowed = PlayerPrefs.GetInt(_PlayerName + " Quest1");
		}	


		if(toQuest == "Family"){
			counter = PlayerPrefs.GetInt(_PlayerName + " Quest2");
			allowed = PlayerPrefs.GetInt(_PlayerName + " Enc1");
		}
		if(toQuest == "Encounter2"){
			allowed = PlayerPrefs.GetInt(_PlayerName + " Quest2");
		}



		if(toQuest == "Goblin"){
			counter = PlayerPrefs.GetInt(_PlayerName + " Quest3");
			allowed = PlayerPrefs.GetInt(_PlayerName + " Enc2");
		}
		if(toQuest == "Encounter3"){
			allowed = PlayerPrefs.GetInt(_PlayerName + " Quest3");
		}


		if(toQuest == "Mushroom"){
			counter = PlayerPrefs.GetInt(_PlayerName + " Quest4");
			allowed = PlayerPrefs.GetInt(_PlayerName + " Quest3");
		}


		// Any toQuest not matched above keeps allowed at 0, so the pin is destroyed unless the
		// player name equals this string. Destroy waits until the end of the frame, so the
		// material lines below still run.
		if(allowed == 0 && mind.playerName != " Map Tester " ){
			Destroy(gameObject);
		}	

		if(counter > 0){
			renderer.material = solvedMaterial;
		} else {
			renderer.material = normalMaterial;
		}
		
		// Encounter pins always override the solved or normal choice.
		if(toQuest == "Encounter1" || toQuest == "Encounter2" || toQuest == "Encounter3" || toQuest == "Encounter4"){
			renderer.material = encounterMaterial;
		}
	}
	public virtual void Start () {
		father = GameObject.Find("MapCamera");
		sampleVolume = mind.sfx_volume;
	}
	
	public virtual void Update () {
		// update volume
		if(mind.change_audio){
			sampleVolume = mind.sfx_volume;
		}	
	}
	

	public virtual void OnMouseOver () {
		if(clicked == false){
			mind.item_tooltip = true;
			mind.mapName = toQuest;
		}
	}
	public virtual void OnMouseExit () {
		  mind.item_tooltip = false;
	}

	public virtual void OnMouseDown () {

		clicked = true;
		mind.item_tooltip = false;
		// After this, clicked stays true, so OnMouseOver no longer sets the tooltip or
		// mind.mapName.
		father.SendMessage("GoQuest");
		AudioSource.PlayClipAtPoint(klick_Sound,transform.position,sampleVolume);
	}
}
