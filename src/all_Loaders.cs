/*
 * Keeps its object alive across scene loads until mind.ALLDIE turns true, then destroys it.
 */
using UnityEngine;

public class all_Loaders : MonoBehaviour {

	void Awake () {
		DontDestroyOnLoad (transform.gameObject);		
	}
	
	void Update () {
		if(mind.ALLDIE == true) {
			Destroy(this.gameObject);
		}
	}
}
