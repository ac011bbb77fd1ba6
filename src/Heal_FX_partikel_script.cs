/*
 * Emits particles for a fixed two seconds while Main runs as a coroutine, then stops emission.
 */
using UnityEngine;
using System.Collections;

public class Heal_FX_partikel_script : MonoBehaviour {
	
	void Update () {
	
	}
	
	IEnumerator Main () {
		particleEmitter.emit = true;
		yield return new WaitForSeconds(2);
		particleEmitter.emit = false;
	}
}
