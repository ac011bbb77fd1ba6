/*
 * Shows a health bar only in combat, scaling it along z and shifting it in x by the share of
 * mind.playerHitpoints that remains.
 */
using UnityEngine;
using System;

[System.Serializable]
public class healthbar : MonoBehaviour
{
		
	public float sizefactor = 0.0019F;
	public float positionfactor = 0.0037F;
	public float diff;
	public float maxval;
	public float percent;
	
	public float startposition;
	
	public void Start(){
		startposition = transform.localPosition.x;
	}
	
	public void Update () {
		if(mind.combatMode == false ) renderer.enabled = false;
		else renderer.enabled = true;
		
		maxval = mind.playerHitpoints;
		diff = mind.playerHitpoints - mind.playerHitpointsSubstraktor;
		
		if(diff >= 0){}
		else diff = 0;
		
		// Example: 200 hitpoints with 50 subtracted gives diff 150 and percent 75, so x moves
		// 25*0.0037 = 0.0925 from the start and z scale becomes 0.1425.
		percent = diff/(maxval/100);
		
		Vector3 position = transform.localPosition;
		position.x = startposition + (100 - percent)*positionfactor;
		transform.localPosition = position;
		Vector3 scale = transform.localScale;
		scale.z = percent * sizefactor;
		transform.localScale = scale;
		
	}
}
