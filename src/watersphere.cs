/*
 * Grows a sphere from scale 0 to endSize over 1.8 s with elastic easing through SizeMe while it
 * spins; KillMe, named as the completion callback, plays blubb, clears mind.elemental_attacking
 * and destroys it.
 */
using UnityEngine;
using System.Collections;

public class watersphere : MonoBehaviour {

	public float yDreh = 1.0f;
	public float endSize = 1.0f;
	public AudioClip bubbles;
	public AudioClip blubb;
	public float sampleVolume = 1;

	void Awake () {
		sampleVolume = mind.sfx_volume;
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", endSize, "time", 1.8f, "onupdate", "SizeMe", "easetype", "easeOutElastic", "oncomplete", "KillMe"));
		// iTween's RotateBy counts in full turns, so each 20 s cycle turns 1 on x, yDreh on y and
		// −1 on z.
		iTween.RotateBy(gameObject, iTween.Hash("x", 1, "y", yDreh, "z", -1, "time", 20, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		AudioSource.PlayClipAtPoint(bubbles, transform.position, sampleVolume);
	}
	
	void Update () {
	
	}
	
	void SizeMe (float size) {
		transform.localScale = new Vector3(size, size, size);
	}
	
	IEnumerator KillMe () {
		yield return new WaitForSeconds(0.5f);
		AudioSource.PlayClipAtPoint(blubb, transform.position, sampleVolume);
		yield return new WaitForSeconds(0.2f);
		mind.elemental_attacking = false;
		Destroy(this.gameObject);
	}
}
