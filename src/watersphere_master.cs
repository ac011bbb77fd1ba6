/*
 * Destroys its object three seconds after Main starts as a coroutine.
 */
using UnityEngine;
using System.Collections;

public class watersphere_master : MonoBehaviour {

	void Update () {
	
	}
	
	IEnumerator Main () {
		yield return new WaitForSeconds(3);
		Destroy(this.gameObject);
	}
}
