/*
 * Serializable data record for one armor item: required level, curse flag and type, stat, HP and
 * MP bonuses, armor, block, damage range, price in gold, silver and copper, and weight.
 */
using System;
using UnityEngine;

[Serializable]
public class Armor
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

	public int ArmorValue;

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
