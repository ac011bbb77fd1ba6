/*
 * Declares five grub stat classes with identical public fields, and a MonoBehaviour that fills one
 * instance of each from XML text assets under Resources/XML_Monster. Start walks the sheets in a
 * fixed order. For each one it sets _FileName and _Type, stores a default instance, reads the
 * asset through LoadXML into _data, and deserializes with the class chosen from _Type, so those
 * shared fields must be set before each load. The five copy methods later push one sheet's values
 * into the monster_* fields on mind. The component persists across scenes and destroys itself when
 * mind.ALLDIE turns true.
 */
using UnityEngine;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using Boo.Lang.Runtime;

/// <summary>
/// XmlSerializer fills this sheet from a document whose root element is &lt;AngryGrub&gt;. Each
/// public field maps to a child element of the same name, and a field with no element keeps its
/// default of 0 or null.
/// </summary>
[System.Serializable]
public class AngryGrub
{
	public string Description;
	public int STR;
	public int DEX;
	public int CON;
	public int INT;
	public int AGI;
	public int LUC;
	/// <summary>
	/// UNITS and the four range fields are floats, so the XML may give decimals such as 2.5. The
	/// other numeric fields are ints, and a decimal value there makes deserializing fail.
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
	/// <summary>
	/// Gold, Silver and Copper are stored and copied separately; nothing here converts one into
	/// another.
	/// </summary>
	public int Gold;
	public int Silver;
	public int Copper;
}

/// <summary>
/// Same layout as AngryGrub, read from a &lt;PoisonGrub&gt; root.
/// </summary>
[System.Serializable]
public class PoisonGrub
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
/// Same layout, read from a &lt;NormalGrub&gt; root.
/// </summary>
[System.Serializable]
public class NormalGrub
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
/// Same layout, read from a &lt;ZombieGrub&gt; root.
/// </summary>
[System.Serializable]
public class ZombieGrub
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
/// Same layout, read from a &lt;GrubQueen&gt; root.
/// </summary>
[System.Serializable]
public class GrubQueen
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

[System.Serializable]
public class Grubs_xml_script : MonoBehaviour
{
	/// <summary>
	/// One loaded sheet per grub kind. Each is null until Start's loading branch runs, and the copy
	/// methods dereference them directly.
	/// </summary>
	private AngryGrub angry_Grub;
	private PoisonGrub poison_Grub;
	private NormalGrub normal_Grub;
	private ZombieGrub zombie_Grub;
	private GrubQueen grub_Queen;

	/// <summary>
	/// _data carries the text from LoadXML to DeserializeObject. _FileName and _Type are set
	/// together before each load and must name the same sheet.
	/// </summary>
	string _data;
	string _FileLocation;
	string _FileName;
	string _Type;

	void Awake()
	{
		// The object is kept across scene loads, so sheets loaded once in Start stay reachable
		// later.
		DontDestroyOnLoad(transform.gameObject);
	}

	void Start()
	{
		// The excluded quests here are FamilyCrypt, Goblins, Rat_Problem and Town. Unlike the
		// goblin loader, the Mushrooms quest does load these sheets, while the Goblins quest
		// leaves them all null.
		if(mind.playerActiveQuest != "FamilyCrypt" && mind.playerActiveQuest != "Goblins" && mind.playerActiveQuest != "Rat_Problem" && mind.playerActiveQuest != "Town")
		{
			_FileName = "AngryGrub";
			_Type = "AngryGrub";
			// Storing a default instance first means a missing asset yields an all-zero sheet
			// rather than null.
			angry_Grub = new AngryGrub();
			LoadXML();
			// An empty or null _data means no asset text was found, and the default sheet is kept.
			if(!string.IsNullOrEmpty(_data))
			angry_Grub  = (AngryGrub) DeserializeObject(_data);

			_FileName = "PoisonGrub";
			_Type = "PoisonGrub";
			poison_Grub = new PoisonGrub();
			LoadXML();
			if(!string.IsNullOrEmpty(_data))
			poison_Grub  = (PoisonGrub) DeserializeObject(_data);

			_FileName = "NormalGrub";
			_Type = "NormalGrub";
			normal_Grub = new NormalGrub();
			LoadXML();
			if(!string.IsNullOrEmpty(_data))
			normal_Grub  = (NormalGrub) DeserializeObject(_data);

			_FileName = "ZombieGrub";
			_Type = "ZombieGrub";
			zombie_Grub = new ZombieGrub();
			LoadXML();
			if(!string.IsNullOrEmpty(_data))
			zombie_Grub  = (ZombieGrub) DeserializeObject(_data);

			_FileName = "GrubQueen";
			_Type = "GrubQueen";
			grub_Queen = new GrubQueen();
			LoadXML();
			if(!string.IsNullOrEmpty(_data))
			grub_Queen  = (GrubQueen) DeserializeObject(_data);
		}
	}

	void Update()
	{
		// Polled every frame. When mind.ALLDIE is set, the object and its sheets are destroyed.
		if(mind.ALLDIE){
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Decodes UTF-8 bytes to a string. Invalid sequences become U+FFFD instead of raising an
	/// error.
	/// </summary>
	public string UTF8ByteArrayToString(byte[] characters) { 
		UTF8Encoding encoding = new UTF8Encoding();
		string constructedString = encoding.GetString(characters);
		return (constructedString); 
	}

	/// <summary>
	/// Produces UTF-8 bytes without a preamble, which DeserializeObject reads back through a
	/// MemoryStream.
	/// </summary>
	public byte[] StringToUTF8ByteArray(string pXmlString) { 
		UTF8Encoding encoding = new UTF8Encoding();
		byte[] byteArray = encoding.GetBytes(pXmlString);
		return byteArray; 
	}

	/// <summary>
	/// The serializer class comes only from _Type. With "PoisonGrub" it expects a
	/// &lt;PoisonGrub&gt; root, and any other root name makes Deserialize throw
	/// InvalidOperationException. A _Type outside the five names leaves xs null.
	/// </summary>
	[Boo.Lang.DuckTyped]
	public object DeserializeObject(string pXmlizedString) {
		XmlSerializer xs = null;

		if(_Type == "AngryGrub") xs = new XmlSerializer(typeof(AngryGrub));
		if(_Type == "PoisonGrub") xs = new XmlSerializer(typeof(PoisonGrub));
		if(_Type == "NormalGrub") xs = new XmlSerializer(typeof(NormalGrub));
		if(_Type == "ZombieGrub") xs = new XmlSerializer(typeof(ZombieGrub));
		if(_Type == "GrubQueen") xs = new XmlSerializer(typeof(GrubQueen));

		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
		// Returns an untyped object. Start casts it to the sheet class for the current _Type.
		return xs.Deserialize(memoryStream);
	}

	public void LoadXML()
	{
		// Looks up XML_Monster/<_FileName>, for example XML_Monster/GrubQueen for the last sheet,
		// and gets null when no such asset exists.
		TextAsset textAsset = (TextAsset)Resources.Load("XML_Monster/" + _FileName);
		XmlTextReader reader;
		string vSharedItemSet = null;

		if (textAsset != null)
		{
			reader = new XmlTextReader(new StringReader(textAsset.text));
			// Without a resolver, external entities and DTDs named in the text are not fetched.
			reader.XmlResolver = null;
			// The loop parses the whole text, so malformed XML throws here and _data keeps its
			// previous value. Every successful read assigns the full text, so _data ends as the
			// entire asset once at least one node is read.
			while(reader.Read())
				vSharedItemSet = textAsset.text;
		}
		_data = vSharedItemSet;
	}

	/// <summary>
	/// Copies each angry grub field into the matching mind.monster_* field and replaces what the
	/// last copy left there. Start must have loaded the sheets first.
	/// </summary>
	public void Angrygrub()
	{
		mind.monster_Description = angry_Grub.Description;
		mind.monster_STR = angry_Grub.STR;
		mind.monster_DEX = angry_Grub.DEX;
		mind.monster_CON = angry_Grub.CON;
		mind.monster_INT = angry_Grub.INT;
		mind.monster_AGI = angry_Grub.AGI;
		mind.monster_LUC = angry_Grub.LUC;
		mind.monster_UNITS = angry_Grub.UNITS;
		mind.monster_BLOCK = angry_Grub.BLOCK;
		mind.monster_HP = angry_Grub.HP;
		mind.monster_AP = angry_Grub.AP;
		mind.monster_WeaponBonus = angry_Grub.WeaponBonus;
		mind.monster_EXPVAL = angry_Grub.EXPVAL;
		mind.monster_MINDAMAGE = angry_Grub.MINDAMAGE;
		mind.monster_MAXDAMAGE = angry_Grub.MAXDAMAGE;
		mind.monster_AggroRange = angry_Grub.AggroRange;
		mind.monster_MeleeRange = angry_Grub.MeleeRange;
		mind.monster_MagicRange = angry_Grub.MagicRange;
		mind.monster_ProjectileRange = angry_Grub.ProjectileRange;
		mind.monster_Gold = angry_Grub.Gold;
		mind.monster_Silver = angry_Grub.Silver;
		mind.monster_Copper = angry_Grub.Copper;
	}

	/// <summary>
	/// Same copy, sourced from the poison grub sheet.
	/// </summary>
	public void Poisongrub()
	{
		mind.monster_Description = poison_Grub.Description;
		mind.monster_STR = poison_Grub.STR;
		mind.monster_DEX = poison_Grub.DEX;
		mind.monster_CON = poison_Grub.CON;
		mind.monster_INT = poison_Grub.INT;
		mind.monster_AGI = poison_Grub.AGI;
		mind.monster_LUC = poison_Grub.LUC;
		mind.monster_UNITS = poison_Grub.UNITS;
		mind.monster_BLOCK = poison_Grub.BLOCK;
		mind.monster_HP = poison_Grub.HP;
		mind.monster_AP = poison_Grub.AP;
		mind.monster_WeaponBonus = poison_Grub.WeaponBonus;
		mind.monster_EXPVAL = poison_Grub.EXPVAL;
		mind.monster_MINDAMAGE = poison_Grub.MINDAMAGE;
		mind.monster_MAXDAMAGE = poison_Grub.MAXDAMAGE;
		mind.monster_AggroRange = poison_Grub.AggroRange;
		mind.monster_MeleeRange = poison_Grub.MeleeRange;
		mind.monster_MagicRange = poison_Grub.MagicRange;
		mind.monster_ProjectileRange = poison_Grub.ProjectileRange;
		mind.monster_Gold = poison_Grub.Gold;
		mind.monster_Silver = poison_Grub.Silver;
		mind.monster_Copper = poison_Grub.Copper;
	}

	/// <summary>
	/// Same copy, sourced from the normal grub sheet.
	/// </summary>
	public void Normalgrub()
	{
		mind.monster_Description = normal_Grub.Description;
		mind.monster_STR = normal_Grub.STR;
		mind.monster_DEX = normal_Grub.DEX;
		mind.monster_CON = normal_Grub.CON;
		mind.monster_INT = normal_Grub.INT;
		mind.monster_AGI = normal_Grub.AGI;
		mind.monster_LUC = normal_Grub.LUC;
		mind.monster_UNITS = normal_Grub.UNITS;
		mind.monster_BLOCK = normal_Grub.BLOCK;
		mind.monster_HP = normal_Grub.HP;
		mind.monster_AP = normal_Grub.AP;
		mind.monster_WeaponBonus = normal_Grub.WeaponBonus;
		mind.monster_EXPVAL = normal_Grub.EXPVAL;
		mind.monster_MINDAMAGE = normal_Grub.MINDAMAGE;
		mind.monster_MAXDAMAGE = normal_Grub.MAXDAMAGE;
		mind.monster_AggroRange = normal_Grub.AggroRange;
		mind.monster_MeleeRange = normal_Grub.MeleeRange;
		mind.monster_MagicRange = normal_Grub.MagicRange;
		mind.monster_ProjectileRange = normal_Grub.ProjectileRange;
		mind.monster_Gold = normal_Grub.Gold;
		mind.monster_Silver = normal_Grub.Silver;
		mind.monster_Copper = normal_Grub.Copper;
	}

	/// <summary>
	/// Same copy, sourced from the zombie grub sheet.
	/// </summary>
	public void Zombiegrub()
	{
		mind.monster_Description = zombie_Grub.Description;
		mind.monster_STR = zombie_Grub.STR;
		mind.monster_DEX = zombie_Grub.DEX;
		mind.monster_CON = zombie_Grub.CON;
		mind.monster_INT = zombie_Grub.INT;
		mind.monster_AGI = zombie_Grub.AGI;
		mind.monster_LUC = zombie_Grub.LUC;
		mind.monster_UNITS = zombie_Grub.UNITS;
		mind.monster_BLOCK = zombie_Grub.BLOCK;
		mind.monster_HP = zombie_Grub.HP;
		mind.monster_AP = zombie_Grub.AP;
		mind.monster_WeaponBonus = zombie_Grub.WeaponBonus;
		mind.monster_EXPVAL = zombie_Grub.EXPVAL;
		mind.monster_MINDAMAGE = zombie_Grub.MINDAMAGE;
		mind.monster_MAXDAMAGE = zombie_Grub.MAXDAMAGE;
		mind.monster_AggroRange = zombie_Grub.AggroRange;
		mind.monster_MeleeRange = zombie_Grub.MeleeRange;
		mind.monster_MagicRange = zombie_Grub.MagicRange;
		mind.monster_ProjectileRange = zombie_Grub.ProjectileRange;
		mind.monster_Gold = zombie_Grub.Gold;
		mind.monster_Silver = zombie_Grub.Silver;
		mind.monster_Copper = zombie_Grub.Copper;
	}

	/// <summary>
	/// Same copy, sourced from the grub queen sheet.
	/// </summary>
	public void Grubqueen()
	{
		mind.monster_Description = grub_Queen.Description;
		mind.monster_STR = grub_Queen.STR;
		mind.monster_DEX = grub_Queen.DEX;
		mind.monster_CON = grub_Queen.CON;
		mind.monster_INT = grub_Queen.INT;
		mind.monster_AGI = grub_Queen.AGI;
		mind.monster_LUC = grub_Queen.LUC;
		mind.monster_UNITS = grub_Queen.UNITS;
		mind.monster_BLOCK = grub_Queen.BLOCK;
		mind.monster_HP = grub_Queen.HP;
		mind.monster_AP = grub_Queen.AP;
		mind.monster_WeaponBonus = grub_Queen.WeaponBonus;
		mind.monster_EXPVAL = grub_Queen.EXPVAL;
		mind.monster_MINDAMAGE = grub_Queen.MINDAMAGE;
		mind.monster_MAXDAMAGE = grub_Queen.MAXDAMAGE;
		mind.monster_AggroRange = grub_Queen.AggroRange;
		mind.monster_MeleeRange = grub_Queen.MeleeRange;
		mind.monster_MagicRange = grub_Queen.MagicRange;
		mind.monster_ProjectileRange = grub_Queen.ProjectileRange;
		mind.monster_Gold = grub_Queen.Gold;
		mind.monster_Silver = grub_Queen.Silver;
		mind.monster_Copper = grub_Queen.Copper;
	}
}
