/*
 * Clickable shop building on the map: hovering shows a tooltip through mind.item_tooltip and
 * mind.mapName, and the first click hides it, sends ShowShop to the MapCamera object found in
 * Start and plays a click sound at the mind.sfx_volume level.
 */
using UnityEngine;
	
[System.Serializable]
public class ShopHouse : MonoBehaviour {
private GameObject father;
public int neededLevel = 1;
public string toQuest = "Shop";

public AudioClip klick_Sound;
public float sampleVolume = 1.0f;

public bool clicked = false;

public void Awake () {

}

public void Start () {

	father = GameObject.Find ("MapCamera");

	sampleVolume = mind.sfx_volume;

}

public void Update () {
	
if (mind.change_audio)
	sampleVolume=mind.sfx_volume;

}

public void OnMouseOver () {
	if (clicked==false) {
	mind.item_tooltip = true;
	mind.mapName = toQuest;
	}
}

public void OnMouseExit () {
	mind.item_tooltip = false;
}

public void OnMouseDown () {
clicked=true;
mind.item_tooltip=false;
father.SendMessage("ShowShop");
AudioSource.PlayClipAtPoint(klick_Sound, transform.position,sampleVolume);
}

public void Main () {
}
}
