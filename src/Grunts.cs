/*
 * Declares five grunt stat sheet classes that share one field layout: a Description string,
 * integer stats, a float UNITS, four float ranges and three coin counts. The grunt loader fills
 * one instance of each with XmlSerializer, which by default matches each public field to a child
 * element of the same name under a root named after the class.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using Boo.Lang.Runtime;

/// <summary>
/// Filled from a &lt;NormalGrunt&gt; root. A field with no matching element keeps 0, or null for
/// Description.
/// </summary>
[System.Serializable]
public class NormalGrunt
{
	public string Description;
	public int STR;
	public int DEX;
	public int CON;
	public int INT;
	public int AGI;
	public int LUC;
	/// <summary>
	/// UNITS and the four range fields take decimal values. The int fields reject them during
	/// deserializing.
	/// </summary>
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
}

/// <summary>
/// Same layout as NormalGrunt, with a &lt;GruntKing&gt; root.
/// </summary>
[System.Serializable]
public class GruntKing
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
}

/// <summary>
/// Same layout, with an &lt;AngryGrunt&gt; root.
/// </summary>
[System.Serializable]
public class AngryGrunt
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
}

/// <summary>
/// Same layout, with a &lt;ZombieGrunt&gt; root.
/// </summary>
[System.Serializable]
public class ZombieGrunt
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
}

/// <summary>
/// Same layout, with an &lt;InsaneGrunt&gt; root.
/// </summary>
[System.Serializable]
public class InsaneGrunt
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
}
