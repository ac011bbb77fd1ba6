/*
 * Runs the logo scene's timing: 2×timer seconds after Start it sends fadeOut to the main camera,
 * then timer seconds later loads Startscreen (with timer 1, at 2 s and then 3 s).
 */
using UnityEngine;

public class DL_logo_script : MonoBehaviour {

	public float waitigTime;
	public float timer = 1;
	public bool ready = false;

	void Start () {
		waitigTime = Time.time;
	}
	
	void Update () {
		if (waitigTime + (timer*2) < Time.time) {
			if (!ready) {
				ready = !ready;
				Camera.main.SendMessage("fadeOut");
				waitigTime = Time.time;
			}
		}
		
		if (waitigTime + timer < Time.time) {
			if (ready) {
				Application.LoadLevel("Startscreen");
			}
		}
	
	}
}
