using System;

/// <summary>
/// Plain record filled by XmlSerializer from one hammer file; public fields map to XML elements of
/// the same name, and absent elements keep their defaults. Same fields as Staff.
/// </summary>
[Serializable]
public class Hammer
{
	public string Description;
	public int ItemNumber;
	public string Type;
	public string Icon;
	public string Prefab;
	public int NeededLevel;
	public bool Curse;
	public string Cursetype;
	public int STR;
	public int DEX;
	public int INT;
	public int AGI;
	public int LUC;
	public int HP;
	public int Armor;
	public int BLOCK;
	public int WeaponBonus;
	public int MinDamage;
	public int MaxDamage;
	public int MP;
	public int Gold;
	public int Silver;
	public int Copper;
	public float Weight;
}
