/*
 * Animates a chest lid. OpenMe plays one of two open sounds, chosen by Random.Range(1,3), which
 * returns 1 or 2, and starts a slerp toward -60 degrees about z. ImOpen snaps the lid fully open.
 */
using UnityEngine;
	
[System.Serializable]
public class chest_animation : MonoBehaviour {
public AudioClip open1Sound;
public AudioClip open2Sound;
public float soundVolume = 1.0f;
public float damp = 2.0f;
public bool toOpen;
public bool isOpen;

public void Start () {
soundVolume = mind.sfx_volume;
}

public void Update () {
	if (toOpen==true)
	transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(0,0,-60), Time.deltaTime * damp);

	if (isOpen==true)
	transform.localRotation = Quaternion.Euler(0,0,-60);
}

public void OpenMe(){
var rndm = Random.Range(1,3);

if (rndm==1)
AudioSource.PlayClipAtPoint(open1Sound, transform.position,soundVolume);
else
AudioSource.PlayClipAtPoint(open2Sound, transform.position,soundVolume);

toOpen=true;
}

public void ImOpen(){
isOpen=true;
}

public void Main () {
}
}
