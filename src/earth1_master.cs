/*
 * Clears mind.elemental_attacking and destroys its object two seconds after Main starts as a
 * coroutine.
 */
using UnityEngine;
using System.Collections;

public class earth1_master : MonoBehaviour {

	void Update () {
	
	}
	
	IEnumerator Main () {
		yield return new WaitForSeconds(2);
		mind.elemental_attacking = false;
		Destroy(this.gameObject);
	}
}
