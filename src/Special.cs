/*
 * Declares Special, a serializable item record with the same fields as Shield.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;
/// <summary>
/// Every numeric field starts at zero and Curse at false, so elements missing from XML keep those
/// values.
/// </summary>
[Serializable]
public class Special:System.Object{
	public	 string Description;
	public	 int ItemNumber=0;
	public	 string Type;
	public	 string Icon;
	public	 string Prefab;
	public	 int NeededLevel=0;
	public	 bool Curse=false;
	public	 string  Cursetype;
	public	 int  STR=0;
	public	 int  DEX=0;
	public	 int  INT=0;
	public	 int  AGI=0;
	public	 int  LUC=0;
	public	 int  HP=0;
	public	 int  Armor=0;
	public	 int  BLOCK=0;
	public	 int  WeaponBonus=0;
	public	 int  MinDamage=0;
	public	 int  MaxDamage=0;
	public	 int  MP=0;
	public	 int  Gold=0;
	public	 int  Silver=0;
	public	 int  Copper=0;
	public	 float  Weight=0;
}
