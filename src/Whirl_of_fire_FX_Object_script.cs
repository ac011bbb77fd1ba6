/*
 * Plays its sound at spawn at mind.sfx_volume, overriding the 0.6 default; Main, run as a
 * coroutine, clears mind.elemental_attacking after four seconds and destroys the object.
 */
using UnityEngine;
using System.Collections;

public class Whirl_of_fire_FX_Object_script : MonoBehaviour {

	public AudioClip mySound;
	public float soundVolume = 0.6f;
	
	void Awake () {
		soundVolume = mind.sfx_volume;
		AudioSource.PlayClipAtPoint(mySound, transform.position, soundVolume);
	}
	
	void Update () {
	
	}
	
	IEnumerator Main () {
		yield return new WaitForSeconds(4);
		mind.elemental_attacking = false;
		Destroy(this.gameObject);
	}
}
