/*
 * Plays the rock sound at spawn and sets mind.activatedTrap when a Player-tagged collider enters
 * its trigger; Update starts a Killme each frame, so the first one destroys the object one second
 * after the first frame.
 */
using UnityEngine;
using System.Collections;

public class trap_rock_master_script : MonoBehaviour {

	public AudioClip rockSound;
	public float soundVolume = 1.0f;
	public bool hitit = false;
	
	void Awake () {
		soundVolume = mind.sfx_volume;
		AudioSource.PlayClipAtPoint(rockSound, transform.position, soundVolume);
	}
	
	void Update () {
		StartCoroutine(Killme());
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			mind.activatedTrap = true;
			print ("getroffen");
		}
	}

	IEnumerator Killme() {
		yield return new WaitForSeconds(1);
		Destroy(this.gameObject);
	}
}
