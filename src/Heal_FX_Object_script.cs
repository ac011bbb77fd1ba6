/*
 * Destroys its own object six seconds after Main starts as a coroutine.
 */
using UnityEngine;
using System.Collections;

public class Heal_FX_Object_script : MonoBehaviour {
	
	void Update () {
	
	}
	
	IEnumerator Main () {
		yield return new WaitForSeconds(6);
		Destroy(this.gameObject);
	}
}
