/*
 * Emits particles for fx_time seconds while Main runs as a coroutine, then stops emission.
 */
using UnityEngine;
using System.Collections;

public class Heal_FX2_partikel_script : MonoBehaviour {
	
	public float fx_time;
	
	void Update () {
	
	}
	
	IEnumerator Main () {
		particleEmitter.emit = true;
		yield return new WaitForSeconds(fx_time);
		particleEmitter.emit = false;
	}
}
