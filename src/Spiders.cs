/*
 * Defines five plain data classes, one per spider kind, each with the same stat, range and coin
 * fields. They hold no logic. Spiders_xml_script creates one of each, fills it with XmlSerializer
 * from XML text assets, and copies a chosen one into the shared mind fields.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

/// <summary>
/// XmlSerializer expects a root element named PoisonSpider whose child elements match these field
/// names. Fields missing from the XML stay 0 or null.
/// </summary>
[Serializable]
public class PoisonSpider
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
	
	/// <summary>
	/// XmlSerializer and Spiders_xml_script.Start both create instances through this public
	/// parameterless constructor.
	/// </summary>
	public PoisonSpider()
	{
	}
}

[Serializable]
public class DesertSpider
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
	
	public DesertSpider()
	{
	}
}

[Serializable]
public class TombSpider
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
	
	public TombSpider()
	{
	}
}

[Serializable]
public class ZombieSpider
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
	
	public ZombieSpider()
	{
	}
}

/// <summary>
/// Filled from the asset Spiderqueen. DeserializeObject matches the class name in _Type, not the
/// file name.
/// </summary>
[Serializable]
public class SpiderQueen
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
	
	public SpiderQueen()
	{
	}
}
