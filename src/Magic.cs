using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Plain data shape for a spell definition; the public field names are the XML element names the
/// serializer matches.
/// </summary>
[Serializable]
public class Magic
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
