/*
 * Keeps the object facing the main camera each frame, and destroys it when mind.ALLDIE is set.
 */
using UnityEngine;
using System;

[System.Serializable]
public class lookAt_script : MonoBehaviour
{
	
	public void Update () {
		GameObject maincamera = GameObject.FindWithTag ("MainCamera");
		transform.LookAt(maincamera.transform.position);
		if(mind.ALLDIE == true) Destroy(gameObject);
	}
}
