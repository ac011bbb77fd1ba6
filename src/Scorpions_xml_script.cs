/*
 * Loads stat sheets for five scorpion kinds from XML text assets and copies a chosen sheet into
 * the shared mind monster fields. Five plain data classes with the same fields serve as
 * XmlSerializer targets, and the MonoBehaviour keeps one instance of each. In Start, for each kind
 * it sets _FileName and _Type, calls LoadXML to put the asset text into _data, then calls
 * DeserializeObject, which picks a serializer by _Type and parses _data. Those three fields are
 * shared scratch state, so each kind must set both names before the two calls. Later, one of the
 * five copy methods pushes that kind's values into mind.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// XmlSerializer maps each public field to a child element of the same name, under a root element
/// named after the class. An element missing from the XML leaves its field at 0, 0f or null. For
/// example, &lt;PoisonScorpion&gt;&lt;HP&gt;30&lt;/HP&gt;&lt;/PoisonScorpion&gt; yields HP 30 with
/// every other field at its default.
/// </summary>
[Serializable]
public class PoisonScorpion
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
	/// XmlSerializer needs a public parameterless constructor. Start also calls it to make the
	/// default instance that is kept when no asset loads.
	/// </summary>
	public PoisonScorpion()
	{
	}
}

/// <summary>
/// Has the same fields as PoisonScorpion. The XML root element must be named DesertScorpion, or
/// Deserialize throws InvalidOperationException.
/// </summary>
[Serializable]
public class DesertScorpion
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
	
	public DesertScorpion()
	{
	}
}

[Serializable]
public class NormalScorpion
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
	
	public NormalScorpion()
	{
	}
}

[Serializable]
public class ZombieScorpion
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
	
	public ZombieScorpion()
	{
	}
}

/// <summary>
/// Loaded from the asset named Scorpionqueen, while _Type uses ScorpionQueen. The resource name and
/// the serializer key differ in case.
/// </summary>
[Serializable]
public class ScorpionQueen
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
	
	public ScorpionQueen()
	{
	}
}

/// <summary>
/// Lives across scene loads from Awake until Update sees mind.ALLDIE. Start runs once per object,
/// so the stats loaded then stay for the object's whole life.
/// </summary>
[Serializable]
public class Scorpions_xml_script: MonoBehaviour
{
	/// <summary>
	/// Holds one instance per kind. Each stays null if Start skips loading, and keeps default zero
	/// values if its asset is missing or empty.
	/// </summary>
	private PoisonScorpion poison_Scorpion;
	private DesertScorpion desert_Scorpion;
	private NormalScorpion normal_Scorpion;
	private ZombieScorpion zombie_Scorpion;
	private ScorpionQueen scorpion_Queen;
	/// <summary>
	/// Raw XML text from the last LoadXML call, overwritten for every kind. It is null when the
	/// asset was not found.
	/// </summary>
	private string _data;
	private string _FileLocation;
	/// <summary>
	/// Resource name under XML_Monster, without extension, read by LoadXML.
	/// </summary>
	private string _FileName;
	/// <summary>
	/// Selects which serializer DeserializeObject builds. It must equal one of the five class
	/// names.
	/// </summary>
	private string _Type;
	
	public Scorpions_xml_script()
	{
	}
	
	public virtual void Awake()
	{
		// Keeps this object, and so the loaded stats, when a new scene loads.
		GameObject.DontDestroyOnLoad(transform.gameObject);
	}
	
	public virtual void Start()
	{
		// Loading happens only when the active quest is none of these four. Otherwise all five
		// fields stay null, and the copy methods below throw on their first access.
		if (mind.playerActiveQuest != "Rat_Problem" && mind.playerActiveQuest != "Goblins" && mind.playerActiveQuest != "Mushrooms" && mind.playerActiveQuest != "Town")
		 {
			_FileName = "PoisonScorpion";
			_Type = "PoisonScorpion";
			// Created first so that a missing asset still leaves a non-null instance with default
			// values.
			poison_Scorpion = new PoisonScorpion();
			
			LoadXML();
			// LoadXML leaves _data null when the asset is missing. IsNullOrEmpty covers both that
			// case and empty text before parsing.
			if (!String.IsNullOrEmpty(_data))
			{
				poison_Scorpion = (PoisonScorpion) DeserializeObject(_data);
			}
			_FileName = "DesertScorpion";
			_Type = "DesertScorpion";
			desert_Scorpion = new DesertScorpion();
			
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				desert_Scorpion = (DesertScorpion) DeserializeObject(_data);
			}
			_FileName = "NormalScorpion";
			_Type = "NormalScorpion";
			normal_Scorpion = new NormalScorpion();
			
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				normal_Scorpion = (NormalScorpion) DeserializeObject(_data);
			}
			_FileName = "ZombieScorpion";
			_Type = "ZombieScorpion";
			zombie_Scorpion = new ZombieScorpion();
			
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				zombie_Scorpion = (ZombieScorpion) DeserializeObject(_data);
			}
			_FileName = "Scorpionqueen";
			_Type = "ScorpionQueen";
			scorpion_Queen = new ScorpionQueen();
			
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				scorpion_Queen = (ScorpionQueen) DeserializeObject(_data);
			}
		}
	}
	
	public virtual void Update()
	{
		// Polled every frame. Once it is true, the object and all its loaded stats are destroyed.
		if (mind.ALLDIE)
		{
			Destroy(this.gameObject);
		}
	}
	
	public virtual string UTF8ByteArrayToString(byte[] characters)
	{
		// A UTF8Encoding built with no arguments replaces invalid byte sequences instead of
		// throwing.
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetString(characters);
	}
	
	public virtual byte[] StringToUTF8ByteArray(string pXmlString)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetBytes(pXmlString);
	}
	
	[Boo.Lang.DuckTyped()]
	public virtual object DeserializeObject(string pXmlizedString)
	{
		// Each check is a separate if, and the names differ, so at most one serializer is built.
		// If _Type matches none of them, xs stays null and the final Deserialize call throws
		// NullReferenceException.
		XmlSerializer xs = null;
		if (_Type == "PoisonScorpion")
		{
			xs = new XmlSerializer(typeof(PoisonScorpion));
		}
		if (_Type == "DesertScorpion")
		{
			xs = new XmlSerializer(typeof(DesertScorpion));
		}
		if (_Type == "NormalScorpion")
		{
			xs = new XmlSerializer(typeof(NormalScorpion));
		}
		if (_Type == "ZombieScorpion")
		{
			xs = new XmlSerializer(typeof(ZombieScorpion));
		}
		if (_Type == "ScorpionQueen")
		{
			xs = new XmlSerializer(typeof(ScorpionQueen));
		}
		// The text is turned back into UTF-8 bytes so the serializer can read it from a stream.
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
		return xs.Deserialize(memoryStream);
	}
	
	public virtual void LoadXML()
	{
		// The path is relative to a Resources folder and has no extension. Resources.Load returns
		// null when nothing matches, so txtAsset is null too.
		TextAsset txtAsset = (TextAsset) Resources.Load("XML_Monster/" + _FileName);
		string _tempData = null;
		if (txtAsset != null)
		{
			XmlTextReader reader = new XmlTextReader(new StringReader(txtAsset.text));
			// A null resolver means no external DTDs or entities are fetched while reading.
			reader.XmlResolver = null;
			// Reading every node makes a malformed document throw XmlException here, before any
			// text reaches DeserializeObject. _tempData gets the text only if at least one node is
			// read.
			while (reader.Read())
			{
				_tempData = txtAsset.text;
			}
		}
		_data = _tempData;
	}
	
	/// <summary>
	/// Copies all 22 poison scorpion values into the shared mind fields, overwriting the previous
	/// monster's stats. The loading branch of Start must have run first; otherwise poison_Scorpion
	/// is null and the first line throws.
	/// </summary>
	public virtual void Poisonscorpion()
	{
		mind.monster_Description = poison_Scorpion.Description;
		mind.monster_STR = poison_Scorpion.STR;
		mind.monster_DEX = poison_Scorpion.DEX;
		mind.monster_CON = poison_Scorpion.CON;
		mind.monster_INT = poison_Scorpion.INT;
		mind.monster_AGI = poison_Scorpion.AGI;
		mind.monster_LUC = poison_Scorpion.LUC;
		mind.monster_UNITS = poison_Scorpion.UNITS;
		mind.monster_BLOCK = poison_Scorpion.BLOCK;
		mind.monster_HP = poison_Scorpion.HP;
		mind.monster_AP = poison_Scorpion.AP;
		mind.monster_WeaponBonus = poison_Scorpion.WeaponBonus;
		mind.monster_EXPVAL = poison_Scorpion.EXPVAL;
		mind.monster_MINDAMAGE = poison_Scorpion.MINDAMAGE;
		mind.monster_MAXDAMAGE = poison_Scorpion.MAXDAMAGE;
		mind.monster_AggroRange = poison_Scorpion.AggroRange;
		mind.monster_MeleeRange = poison_Scorpion.MeleeRange;
		mind.monster_MagicRange = poison_Scorpion.MagicRange;
		mind.monster_ProjectileRange = poison_Scorpion.ProjectileRange;
		mind.monster_Gold = poison_Scorpion.Gold;
		mind.monster_Silver = poison_Scorpion.Silver;
		mind.monster_Copper = poison_Scorpion.Copper;
	}
	
	/// <summary>
	/// Same copy as Poisonscorpion, taken from desert_Scorpion. It throws if Start left that field
	/// null.
	/// </summary>
	public virtual void Desertscorpion()
	{
		mind.monster_Description = desert_Scorpion.Description;
		mind.monster_STR = desert_Scorpion.STR;
		mind.monster_DEX = desert_Scorpion.DEX;
		mind.monster_CON = desert_Scorpion.CON;
		mind.monster_INT = desert_Scorpion.INT;
		mind.monster_AGI = desert_Scorpion.AGI;
		mind.monster_LUC = desert_Scorpion.LUC;
		mind.monster_UNITS = desert_Scorpion.UNITS;
		mind.monster_BLOCK = desert_Scorpion.BLOCK;
		mind.monster_HP = desert_Scorpion.HP;
		mind.monster_AP = desert_Scorpion.AP;
		mind.monster_WeaponBonus = desert_Scorpion.WeaponBonus;
		mind.monster_EXPVAL = desert_Scorpion.EXPVAL;
		mind.monster_MINDAMAGE = desert_Scorpion.MINDAMAGE;
		mind.monster_MAXDAMAGE = desert_Scorpion.MAXDAMAGE;
		mind.monster_AggroRange = desert_Scorpion.AggroRange;
		mind.monster_MeleeRange = desert_Scorpion.MeleeRange;
		mind.monster_MagicRange = desert_Scorpion.MagicRange;
		mind.monster_ProjectileRange = desert_Scorpion.ProjectileRange;
		mind.monster_Gold = desert_Scorpion.Gold;
		mind.monster_Silver = desert_Scorpion.Silver;
		mind.monster_Copper = desert_Scorpion.Copper;
	}
	
	/// <summary>
	/// Same copy, taken from normal_Scorpion. The same precondition on Start applies.
	/// </summary>
	public virtual void Normalscorpion()
	{
		mind.monster_Description = normal_Scorpion.Description;
		mind.monster_STR = normal_Scorpion.STR;
		mind.monster_DEX = normal_Scorpion.DEX;
		mind.monster_CON = normal_Scorpion.CON;
		mind.monster_INT = normal_Scorpion.INT;
		mind.monster_AGI = normal_Scorpion.AGI;
		mind.monster_LUC = normal_Scorpion.LUC;
		mind.monster_UNITS = normal_Scorpion.UNITS;
		mind.monster_BLOCK = normal_Scorpion.BLOCK;
		mind.monster_HP = normal_Scorpion.HP;
		mind.monster_AP = normal_Scorpion.AP;
		mind.monster_WeaponBonus = normal_Scorpion.WeaponBonus;
		mind.monster_EXPVAL = normal_Scorpion.EXPVAL;
		mind.monster_MINDAMAGE = normal_Scorpion.MINDAMAGE;
		mind.monster_MAXDAMAGE = normal_Scorpion.MAXDAMAGE;
		mind.monster_AggroRange = normal_Scorpion.AggroRange;
		mind.monster_MeleeRange = normal_Scorpion.MeleeRange;
		mind.monster_MagicRange = normal_Scorpion.MagicRange;
		mind.monster_ProjectileRange = normal_Scorpion.ProjectileRange;
		mind.monster_Gold = normal_Scorpion.Gold;
		mind.monster_Silver = normal_Scorpion.Silver;
		mind.monster_Copper = normal_Scorpion.Copper;
	}
	
	/// <summary>
	/// Same copy, taken from zombie_Scorpion. The same precondition on Start applies.
	/// </summary>
	public virtual void Zombiescorpion()
	{
		mind.monster_Description = zombie_Scorpion.Description;
		mind.monster_STR = zombie_Scorpion.STR;
		mind.monster_DEX = zombie_Scorpion.DEX;
		mind.monster_CON = zombie_Scorpion.CON;
		mind.monster_INT = zombie_Scorpion.INT;
		mind.monster_AGI = zombie_Scorpion.AGI;
		mind.monster_LUC = zombie_Scorpion.LUC;
		mind.monster_UNITS = zombie_Scorpion.UNITS;
		mind.monster_BLOCK = zombie_Scorpion.BLOCK;
		mind.monster_HP = zombie_Scorpion.HP;
		mind.monster_AP = zombie_Scorpion.AP;
		mind.monster_WeaponBonus = zombie_Scorpion.WeaponBonus;
		mind.monster_EXPVAL = zombie_Scorpion.EXPVAL;
		mind.monster_MINDAMAGE = zombie_Scorpion.MINDAMAGE;
		mind.monster_MAXDAMAGE = zombie_Scorpion.MAXDAMAGE;
		mind.monster_AggroRange = zombie_Scorpion.AggroRange;
		mind.monster_MeleeRange = zombie_Scorpion.MeleeRange;
		mind.monster_MagicRange = zombie_Scorpion.MagicRange;
		mind.monster_ProjectileRange = zombie_Scorpion.ProjectileRange;
		mind.monster_Gold = zombie_Scorpion.Gold;
		mind.monster_Silver = zombie_Scorpion.Silver;
		mind.monster_Copper = zombie_Scorpion.Copper;
	}
	
	/// <summary>
	/// Same copy, taken from scorpion_Queen, which was parsed from the Scorpionqueen asset.
	/// </summary>
	public virtual void Scorpionqueen()
	{
		mind.monster_Description = scorpion_Queen.Description;
		mind.monster_STR = scorpion_Queen.STR;
		mind.monster_DEX = scorpion_Queen.DEX;
		mind.monster_CON = scorpion_Queen.CON;
		mind.monster_INT = scorpion_Queen.INT;
		mind.monster_AGI = scorpion_Queen.AGI;
		mind.monster_LUC = scorpion_Queen.LUC;
		mind.monster_UNITS = scorpion_Queen.UNITS;
		mind.monster_BLOCK = scorpion_Queen.BLOCK;
		mind.monster_HP = scorpion_Queen.HP;
		mind.monster_AP = scorpion_Queen.AP;
		mind.monster_WeaponBonus = scorpion_Queen.WeaponBonus;
		mind.monster_EXPVAL = scorpion_Queen.EXPVAL;
		mind.monster_MINDAMAGE = scorpion_Queen.MINDAMAGE;
		mind.monster_MAXDAMAGE = scorpion_Queen.MAXDAMAGE;
		mind.monster_AggroRange = scorpion_Queen.AggroRange;
		mind.monster_MeleeRange = scorpion_Queen.MeleeRange;
		mind.monster_MagicRange = scorpion_Queen.MagicRange;
		mind.monster_ProjectileRange = scorpion_Queen.ProjectileRange;
		mind.monster_Gold = scorpion_Queen.Gold;
		mind.monster_Silver = scorpion_Queen.Silver;
		mind.monster_Copper = scorpion_Queen.Copper;
	}
	
	public virtual void Main()
	{
	}
}
