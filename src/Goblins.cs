/*
 * Plain data holders for five goblin variants, each with the same public stat, range and coin
 * fields and no behaviour. They are marked serializable and the file imports XmlSerializer, so
 * these public fields are what Unity's inspector and XML serialization read and write. Nothing in
 * this file fills or reads them.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

/// <summary>
/// All five classes share one field layout, field for field. A stat added to or renamed in one has
/// to be repeated in the other four so that code handling them alike keeps working.
/// </summary>
[System.Serializable]
public class NormalGoblin
{
	public string Description ;
	public int STR ;
	public int DEX ;
	public int CON ;
	public int INT ;
	public int AGI ;
	public int LUC ;
	public float UNITS ;
	public int BLOCK ;
	public int HP;
	public int AP;
	public int WeaponBonus ;
	public int EXPVAL ;
	public int MINDAMAGE ;
	public int MAXDAMAGE ;
	
	/// <summary>
	/// The four ranges are floats, while the combat stats above them, apart from UNITS, are
	/// integers.
	/// </summary>
	public float AggroRange;
	public float MeleeRange ;
	public float MagicRange ;
	public float ProjectileRange;
	
	
	/// <summary>
	/// Three separate integer amounts; nothing in these classes combines or normalises them.
	/// </summary>
	public int Gold;
	public int Silver;
	public int Copper ;
	
}
/// <summary>
/// GoblinKing has the same fields as NormalGoblin in the same order. XmlSerializer writes elements
/// in declaration order, so the two classes produce matching element sequences under different root
/// names.
/// </summary>
[System.Serializable]
public class GoblinKing
{
	public string Description ;
	public int STR ;
	public int DEX ;
	public int CON ;
	public int INT ;
	public int AGI ;
	public int LUC ;
	public float UNITS ;
	public int BLOCK ;
	public int HP;
	public int AP;
	public int WeaponBonus ;
	public int EXPVAL ;
	public int MINDAMAGE ;
	public int MAXDAMAGE ;
	
	public float AggroRange;
	public float MeleeRange ;
	public float MagicRange ;
	public float ProjectileRange;
	
	public int Gold;
	public int Silver;
	public int Copper ;
	
}
[System.Serializable]
public class AngryGoblin
{
	public string Description ;
	public int STR ;
	public int DEX ;
	public int CON ;
	public int INT ;
	public int AGI ;
	public int LUC ;
	public float UNITS ;
	public int BLOCK ;
	public int HP;
	public int AP;
	public int WeaponBonus ;
	public int EXPVAL ;
	public int MINDAMAGE ;
	public int MAXDAMAGE ;
	
	public float AggroRange;
	public float MeleeRange ;
	public float MagicRange ;
	public float ProjectileRange;
	
	public int Gold;
	public int Silver;
	public int Copper ;
	
}
[System.Serializable]
public class ZombieGoblin
{
	public string Description ;
	public int STR ;
	public int DEX ;
	public int CON ;
	public int INT ;
	public int AGI ;
	public int LUC ;
	public float UNITS ;
	public int BLOCK ;
	public int HP;
	public int AP;
	public int WeaponBonus ;
	public int EXPVAL ;
	public int MINDAMAGE ;
	public int MAXDAMAGE ;
	
	public float AggroRange;
	public float MeleeRange ;
	public float MagicRange ;
	public float ProjectileRange;
	
	
	public int Gold;
	public int Silver;
	public int Copper ;
	
}
[System.Serializable]
public class InsaneGoblin
{
	public string Description ;
	public int STR ;
	public int DEX ;
	public int CON ;
	public int INT ;
	public int AGI ;
	public int LUC ;
	public float UNITS ;
	public int BLOCK ;
	public int HP;
	public int AP;
	public int WeaponBonus ;
	public int EXPVAL ;
	public int MINDAMAGE ;
	public int MAXDAMAGE ;
	
	public float AggroRange;
	public float MeleeRange ;
	public float MagicRange ;
	public float ProjectileRange;
	
	
	public int Gold;
	public int Silver;
	public int Copper ;
	
}
