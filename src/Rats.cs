/*
 * Declares the five rat stat records that Rats_xml_script fills from XML resources through
 * XmlSerializer and copies into mind. Each class has the same twenty-two public fields and a
 * parameterless constructor, which XmlSerializer needs to create and fill an instance. An element
 * missing from the XML leaves its field at 0, 0.0 or null.
 */
using Boo.Lang;
using System;
using System.Xml.Serialization;
using UnityEngine;
/// <summary>
/// Filled when _Type is Rat, from the resource also named Rat.
/// </summary>
[Serializable]
public class Rat
{
	public string Description;
	public int STR;
	public int DEX;
	public int CON;
	public int INT;
	public int AGI;
	public int LUC;
	public float UNITS;
	public int BLOCK;
	public int HP;
	public int AP;
	public int WeaponBonus;
	public int EXPVAL;
	public int MINDAMAGE;
	public int MAXDAMAGE;
	public float AggroRange;
	public float MeleeRange;
	public float MagicRange;
	public float ProjectileRange;
	public int Gold;
	public int Silver;
	public int Copper;
	public Rat()
	{
	}
}
/// <summary>
/// Filled from the resource named Ratqueen while the serializer key is RatQueen, so the resource
/// name and the class name differ in case.
/// </summary>
[Serializable]
public class RatQueen
{
	public string Description;
	public int STR;
	public int DEX;
	public int CON;
	public int INT;
	public int AGI;
	public int LUC;
	public float UNITS;
	public int BLOCK;
	public int HP;
	public int AP;
	public int WeaponBonus;
	public int EXPVAL;
	public int MINDAMAGE;
	public int MAXDAMAGE;
	public float AggroRange;
	public float MeleeRange;
	public float MagicRange;
	public float ProjectileRange;
	public int Gold;
	public int Silver;
	public int Copper;
	public RatQueen()
	{
	}
}
/// <summary>
/// Filled when _Type is AngryRat, from the resource of the same name.
/// </summary>
[Serializable]
public class AngryRat
{
	public string Description;
	public int STR;
	public int DEX;
	public int CON;
	public int INT;
	public int AGI;
	public int LUC;
	public float UNITS;
	public int BLOCK;
	public int HP;
	public int AP;
	public int WeaponBonus;
	public int EXPVAL;
	public int MINDAMAGE;
	public int MAXDAMAGE;
	public float AggroRange;
	public float MeleeRange;
	public float MagicRange;
	public float ProjectileRange;
	public int Gold;
	public int Silver;
	public int Copper;
	public AngryRat()
	{
	}
}
/// <summary>
/// Filled when _Type is ZombieRat, from the resource of the same name.
/// </summary>
[Serializable]
public class ZombieRat
{
	public string Description;
	public int STR;
	public int DEX;
	public int CON;
	public int INT;
	public int AGI;
	public int LUC;
	public float UNITS;
	public int BLOCK;
	public int HP;
	public int AP;
	public int WeaponBonus;
	public int EXPVAL;
	public int MINDAMAGE;
	public int MAXDAMAGE;
	public float AggroRange;
	public float MeleeRange;
	public float MagicRange;
	public float ProjectileRange;
	public int Gold;
	public int Silver;
	public int Copper;
	public ZombieRat()
	{
	}
}
/// <summary>
/// Filled when _Type is InsaneRat, from the resource of the same name.
/// </summary>
[Serializable]
public class InsaneRat
{
	public string Description;
	public int STR;
	public int DEX;
	public int CON;
	public int INT;
	public int AGI;
	public int LUC;
	public float UNITS;
	public int BLOCK;
	public int HP;
	public int AP;
	public int WeaponBonus;
	public int EXPVAL;
	public int MINDAMAGE;
	public int MAXDAMAGE;
	public float AggroRange;
	public float MeleeRange;
	public float MagicRange;
	public float ProjectileRange;
	public int Gold;
	public int Silver;
	public int Copper;
	public InsaneRat()
	{
	}
}
