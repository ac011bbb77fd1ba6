/*
 * Spike trap that rises 0.2 units over 0.3 s on spawn with a sound, sets mind.activatedTrap on the
 * first Player trigger contact only, then sinks and is destroyed by Killme.
 */
using UnityEngine;
using System.Collections;

public class trap_spikes_master_script : MonoBehaviour {

	public AudioClip spikeSound;
	public float soundVolume = 1.0f;
	public bool hitit = false;
	private bool killStarted = false;
	
	void Awake () {
		soundVolume = mind.sfx_volume;
		AudioSource.PlayClipAtPoint(spikeSound, transform.position, soundVolume);
		iTween.MoveTo(gameObject, iTween.Hash("x", transform.position.x, "y", transform.position.y+0.2f, "z", transform.position.z, "time", 0.3f, "easetype", iTween.EaseType.linear));
	}
	
	void Update () {
		if (!killStarted) {
			killStarted = true;
			StartCoroutine(Killme());
		}
	}
	
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			if (!hitit) {
				mind.activatedTrap = true;
				print ("getroffen");
				hitit = true;
			}
		}
	}

	IEnumerator Killme() {
		yield return new WaitForSeconds(1);
		// Starting from the raised height, minus 0.2 returns to the spawn height, e.g. y 1.0 → 1.2
		// → 1.0, and the object is destroyed a second later.
		iTween.MoveTo(gameObject, iTween.Hash("x", transform.position.x, "y", transform.position.y-0.2f, "z", transform.position.z, "time", 0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1);
		Destroy(this.gameObject);
	}
}
