/*
 * Destroys its own object four seconds after Main starts as a coroutine.
 */
using UnityEngine;
using System.Collections;

public class Heal_FX2_Object_script : MonoBehaviour {
	
	void Update () {
	
	}
	
	IEnumerator Main () {
		yield return new WaitForSeconds(4);
		Destroy(this.gameObject);
	}
}
