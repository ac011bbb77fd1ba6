/*
 * Describes a loot entry: its ID, how random items are shown and limited, a roll value that
 * defaults to 0, and a special-items string.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[Serializable()]
public class Loot
{
	public string ID;
	
	public bool ShowRandomItems = false;
	public int MaxRandomItems;
	public int RollNeeded  = 0;	
		
	public string SpecialItems;

}
