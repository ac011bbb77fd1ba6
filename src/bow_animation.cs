/*
 * Plays the bow animation once whenever mind.animBow is raised, then clears that flag.
 */
using UnityEngine;
using System;

[System.Serializable]
public class bow_animation : MonoBehaviour
{
    public void Update () {
		if(mind.animBow == true){
			animation.Play("bow_animation");
			animation.wrapMode = WrapMode.Once;
			mind.animBow = false;
		}	
	}
}
