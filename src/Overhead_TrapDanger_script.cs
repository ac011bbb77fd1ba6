/*
 * Shows an overhead trap-danger sign while mind.trapFindValue is below 999 outside combat. It
 * hides the sign when the value rises above 998 or combat begins.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Attribute = System.Attribute;

[Serializable]
public class Overhead_TrapDanger_script : MonoBehaviour
{
	public bool OnOff = false;

	public float AnimationTime = 2;

	public Material trapdangerMaterial;

	public virtual void Awake ()
	{
		DontDestroyOnLoad( transform.gameObject );
		mind.xml_loot = false;
		renderer.enabled = false;
	}
	
	public virtual void Update ()
	{
		if ( ( mind.trapFindValue < 999 ) && ( !OnOff ) && ( !mind.combatMode ) ) {
			OnOff = true;
			renderer.material = trapdangerMaterial;
			renderer.enabled = true;
		}
		// The && binds before ||, so combat mode alone is enough to reach turnOff on every frame.
		if ( ( mind.trapFindValue > 998 ) && ( OnOff ) || ( mind.combatMode ) ) {
			OnOff = false;
			turnOff(  );
		}
	}
	
	public virtual void turnOff (  )
	{
		renderer.enabled = false;
	}
}
