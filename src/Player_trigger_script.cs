/*
 * Updates mind flags when the player's collider meets tagged triggers. InfoTrigger sets xml_info,
 * Loot sets xml_loot on entry and clears it on exit, and leaving a Door clears xml_door.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Attribute = System.Attribute;

[Serializable]
public class Player_trigger_script : MonoBehaviour
{
	public virtual void OnTriggerEnter ( Collider other )
	{
		if ( other.tag == "InfoTrigger" )
			mind.xml_info = true;
		if ( other.tag == "Loot" )
			mind.xml_loot = true;
	}
	
	public virtual void OnTriggerExit ( Collider other )
	{
		if ( other.tag == "Loot" )
			mind.xml_loot = false;
		if ( other.tag == "Door" )
			mind.xml_door = false;
	}
	
	public virtual void Update (  )
	{
	
	}
}
