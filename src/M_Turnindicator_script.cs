/*
 * Shows and fades in this object's renderer while the static mind fields report the monster turn
 * and a current monster index equal to myNumber, and hides it otherwise. Awake hides it at start,
 * Update polls every frame, and SetNumber assigns which monster it marks.
 */
using System;using System.Collections;using System.Collections.Generic;using UnityEngine;[Serializable]
public class M_Turnindicator_script : MonoBehaviour {
	public bool OnOff;
	public float AnimationTime;
	public Material turnindicatorMaterial;
	public int myNumber;
	public void Awake (){GetComponent<Renderer>().enabled= false;}
	public M_Turnindicator_script () {
		AnimationTime = 2.0f;
	}
	public void Update (){
		bool monsterturnvalue;
		monsterturnvalue = true;
	
		// OnOff makes this branch fire once per turn rather than every frame, so the tween is not
		// restarted.
		if (mind.monsterturn == monsterturnvalue && !OnOff && (mind.monsterNow == myNumber) )
			
		{
			OnOff = true;
			GetComponent<Renderer>().material = turnindicatorMaterial;
			GetComponent<Renderer>().enabled = true;
			// Tweens the material's _Color linearly to opaque white over AnimationTime seconds.
			iTween.ColorTo (gameObject,iTween.Hash("r",1,"g",1,"b",1,"a",1.0f,"time",AnimationTime,"delay",0,"namedcolorvalue",iTween.NamedValueColor._Color,"easetype",iTween.EaseType.linear));
		}
		else if (!(mind.monsterturn == true && mind.monsterNow == myNumber) )
		
		{
			if (OnOff == true)
	 		{
				OnOff = false ;
				turnOff();
			}
		}
	}
	public void turnOff (){GetComponent<Renderer>().enabled = false;}
	public void SetNumber (int zahl  ){myNumber = zahl  ;}
}
