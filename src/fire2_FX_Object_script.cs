/*
 * Plays mySound at spawn at mind.sfx_volume, overriding 0.6; Main, run as a coroutine, clears
 * mind.elemental_attacking after two seconds and destroys the object.
 */
using UnityEngine;
using System.Collections;

public class fire2_FX_Object_script : MonoBehaviour {

	public AudioClip mySound;
	public float soundVolume = 0.6f;
	
	void Awake () {
		soundVolume = mind.sfx_volume;
		AudioSource.PlayClipAtPoint(mySound, transform.position, soundVolume);
	}
	
	void Update () {
	
	}
	
	IEnumerator Main () {
		yield return new WaitForSeconds(2);
		mind.elemental_attacking = false;
		Destroy(this.gameObject);
	}
}
