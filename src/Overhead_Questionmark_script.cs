/*
 * Shows an overhead question-mark sign while mind.xml_loot is set outside combat, and hides it
 * once the flag clears or combat starts. Awake also resets mind.xml_loot, so the sign starts
 * hidden.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Attribute = System.Attribute;

[Serializable]
public class Overhead_Questionmark_script : MonoBehaviour
{
	public bool OnOff = false;

	public float AnimationTime = 2;

	public Material questionmarkMaterial;

	public virtual void Awake ()
	{
		DontDestroyOnLoad( transform.gameObject );
		mind.xml_loot = false;
		renderer.enabled = false;
	}
	
	public virtual void Update ()
	{
		if ( ( mind.xml_loot ) && ( !OnOff ) && ( !mind.combatMode ) ) {
			OnOff = true;
			renderer.material = questionmarkMaterial;
			renderer.enabled = true;
		}
		// The && binds tighter than ||, so combat mode hides the sign on every frame, even when
		// OnOff is already false.
		if ( ( !mind.xml_loot ) && ( OnOff ) || ( mind.combatMode ) ) {
			OnOff = false;
			turnOff(  );
		}
	}
	
	public virtual void turnOff (  )
	{
		renderer.enabled = false;
	}
}
