/*
 * Plays bang once at spawn at mind.sfx_volume; since Update starts a new Wait every frame,
 * elemental_attacking is set false from half a second after the first frame onward, every frame.
 */
using UnityEngine;
using System.Collections;

public class air_sound1_script : MonoBehaviour {

	public float sampleVolume = 1;
	public AudioClip bang;
	
	void Awake () {
		sampleVolume = mind.sfx_volume;
		AudioSource.PlayClipAtPoint(bang, transform.position, sampleVolume);
	}
	
	void Update () {
		StartCoroutine(Wait());
	}
	
	IEnumerator Wait () {
		yield return new WaitForSeconds(0.5f);
		mind.elemental_attacking = false;
	}
}
