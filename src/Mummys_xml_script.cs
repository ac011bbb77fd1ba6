/*
 * Holds stat records for five mummy kinds, loads each one from an XML text resource when the
 * component starts, and copies a chosen record into the static monster fields of mind on request.
 * Start walks the five kinds in turn. For each, it sets the shared _FileName and _Type fields,
 * then calls LoadXML, which reads the resource named by _FileName into _data. It then calls
 * DeserializeObject, which builds a serializer chosen by _Type. Because these three fields are
 * shared, each step depends on the assignments made just before it. The component survives scene
 * loads and destroys itself once mind.ALLDIE is set.
 */
using Boo.Lang;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
/// <summary>
/// Stat record filled by XmlSerializer from the DustyMummy resource. Its fields are public and its
/// constructor takes no arguments so the serializer can create and fill it. Any element absent from
/// the XML keeps its default value, such as 0 or null.
/// </summary>
[Serializable]
public class DustyMummy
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
	/// <summary>
	/// Gold, Silver and Copper are three separate counts that are copied as they are; no conversion
	/// between them happens in this file.
	/// </summary>
	public int Gold;
	public int Silver;
	public int Copper;
	public DustyMummy()
	{
	}
}
/// <summary>
/// Same field set as DustyMummy, filled from the EvilMummy resource and copied into mind by
/// Evilmummy.
/// </summary>
[Serializable]
public class EvilMummy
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
	public EvilMummy()
	{
	}
}
/// <summary>
/// Same field set as DustyMummy, filled from the NormalMummy resource and copied into mind by
/// Normalmummy.
/// </summary>
[Serializable]
public class NormalMummy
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
	public NormalMummy()
	{
	}
}
/// <summary>
/// Same field set as DustyMummy, filled from the ZombieMummy resource and copied into mind by
/// Zombiemummy.
/// </summary>
[Serializable]
public class ZombieMummy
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
	public ZombieMummy()
	{
	}
}
/// <summary>
/// Same field set as DustyMummy, filled from the MummyKing resource and copied into mind by
/// Mummyking.
/// </summary>
[Serializable]
public class MummyKing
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
	public MummyKing()
	{
	}
}
[Serializable]
public class Mummys_xml_script : MonoBehaviour
{
	/// <summary>
	/// One loaded record per kind. Each stays null until the loading branch in Start runs, so the
	/// copy methods below depend on that branch having run first.
	/// </summary>
	private DustyMummy dusty_Mummy;
	private EvilMummy evil_Mummy;
	private NormalMummy normal_Mummy;
	private ZombieMummy zombie_Mummy;
	private MummyKing mummy_King;
	/// <summary>
	/// Full XML text of the last resource read by LoadXML, or null when nothing was read; every
	/// LoadXML call overwrites it.
	/// </summary>
	private string _data;
	private string _FileLocation;
	/// <summary>
	/// Resource name under XML_Monster/ that LoadXML reads; it must be set before each LoadXML
	/// call.
	/// </summary>
	private string _FileName;
	/// <summary>
	/// Selects the serializer that DeserializeObject builds. It must exactly match one of the five
	/// mummy class names, because no other value produces a serializer.
	/// </summary>
	private string _Type;
	/// <summary>
	/// Keeping the object across scene loads keeps the records loaded in Start available after a
	/// level change; only the ALLDIE check in Update removes it.
	/// </summary>
	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}
	public virtual void Start()
	{
		// Records load only when the active quest is none of these four names; for any of them,
		// every mummy field stays null. A null playerActiveQuest also passes, since null differs
		// from each name.
		if (mind.playerActiveQuest != "Rat_Problem" && mind.playerActiveQuest != "Goblins" && mind.playerActiveQuest != "Mushrooms" && mind.playerActiveQuest != "Town")
		{
			// Both fields must be set before LoadXML and DeserializeObject, which read them. The
			// fresh default record built next remains in place if no XML text is found.
			_FileName = "DustyMummy";
			_Type = "DustyMummy";
			dusty_Mummy = new DustyMummy();
			LoadXML();
			// _data is null when the asset is missing or has no nodes; the mummy then keeps its
			// defaults.
			if (!String.IsNullOrEmpty(_data))
			{
				object loaded = DeserializeObject(_data);
				// The direct cast handles a result of the expected class; any other result is
				// first passed through the Boo runtime's Coerce and then cast.
				if (loaded is DustyMummy)
				{
					dusty_Mummy = (DustyMummy)loaded;
				}
				else
				{
					dusty_Mummy = (DustyMummy)Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(DustyMummy));
				}
			}
			// Same sequence as for DustyMummy. Overwriting _FileName and _Type here does not
			// affect the record already stored in dusty_Mummy.
			_FileName = "EvilMummy";
			_Type = "EvilMummy";
			evil_Mummy = new EvilMummy();
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				object loaded = DeserializeObject(_data);
				if (loaded is EvilMummy)
				{
					evil_Mummy = (EvilMummy)loaded;
				}
				else
				{
					evil_Mummy = (EvilMummy)Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(EvilMummy));
				}
			}
			_FileName = "NormalMummy";
			_Type = "NormalMummy";
			normal_Mummy = new NormalMummy();
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				object loaded = DeserializeObject(_data);
				if (loaded is NormalMummy)
				{
					normal_Mummy = (NormalMummy)loaded;
				}
				else
				{
					normal_Mummy = (NormalMummy)Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(NormalMummy));
				}
			}
			_FileName = "ZombieMummy";
			_Type = "ZombieMummy";
			zombie_Mummy = new ZombieMummy();
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				object loaded = DeserializeObject(_data);
				if (loaded is ZombieMummy)
				{
					zombie_Mummy = (ZombieMummy)loaded;
				}
				else
				{
					zombie_Mummy = (ZombieMummy)Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(ZombieMummy));
				}
			}
			// Last kind in the sequence; after it, _FileName and _Type are left holding MummyKing.
			_FileName = "MummyKing";
			_Type = "MummyKing";
			mummy_King = new MummyKing();
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				object loaded = DeserializeObject(_data);
				if (loaded is MummyKing)
				{
					mummy_King = (MummyKing)loaded;
				}
				else
				{
					mummy_King = (MummyKing)Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(MummyKing));
				}
			}
		}
	}
	public virtual void Update()
	{
		// ALLDIE is checked every frame. Once it is true, the game object and all its loaded
		// records are destroyed after the current frame's updates.
		if (mind.ALLDIE)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	/// <summary>
	/// Decodes UTF-8 bytes into a string; this is the inverse of StringToUTF8ByteArray.
	/// </summary>
	public virtual string UTF8ByteArrayToString(byte[] characters)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		string constructedString = encoding.GetString(characters);
		return constructedString;
	}
	/// <summary>
	/// Encodes the XML text as UTF-8 bytes so DeserializeObject can read it through a MemoryStream.
	/// </summary>
	public virtual byte[] StringToUTF8ByteArray(string pXmlString)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		byte[] byteArray = encoding.GetBytes(pXmlString);
		return byteArray;
	}
	/// <summary>
	/// Builds a serializer for the class named by _Type and reads one object from the given XML
	/// text. Call it only after setting _Type to one of the five names. XML whose root element does
	/// not match the chosen class makes Deserialize throw an InvalidOperationException.
	/// </summary>
	[Boo.Lang.DuckTyped()]
	public virtual object DeserializeObject(string pXmlizedString)
	{
		XmlSerializer xs = null;
		if (_Type == "DustyMummy")
		{
			xs = new XmlSerializer(typeof (DustyMummy));
		}
		if (_Type == "EvilMummy")
		{
			xs = new XmlSerializer(typeof (EvilMummy));
		}
		if (_Type == "NormalMummy")
		{
			xs = new XmlSerializer(typeof (NormalMummy));
		}
		if (_Type == "ZombieMummy")
		{
			xs = new XmlSerializer(typeof (ZombieMummy));
		}
		if (_Type == "MummyKing")
		{
			xs = new XmlSerializer(typeof (MummyKing));
		}
		// The text is turned back into bytes so the serializer can read it from the start of an
		// in-memory stream.
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
		return xs.Deserialize(memoryStream);
	}
	/// <summary>
	/// Looks up XML_Monster/ followed by _FileName as a TextAsset in a Resources folder and stores
	/// its full text in _data.
	/// </summary>
	public virtual void LoadXML()
	{
		TextAsset textAsset = (TextAsset)Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("XML_Monster/",  _FileName));
		string data = null;
		// When no asset has that name, Resources.Load returns null and parsing is skipped.
		if (textAsset != null)
		{
			XmlTextReader reader = new XmlTextReader(new StringReader(textAsset.text));
			// A null resolver stops the reader from fetching any external DTD or entity that the
			// text refers to.
			reader.XmlResolver = null;
			// Read walks every node of the text, so malformed markup raises an XmlException inside
			// this loop; because the assignment after the loop is then skipped, _data keeps its
			// previous value.
			while (reader.Read())
			{
				data = textAsset.text;
			}
		}
		_data =  data;
	}
	/// <summary>
	/// Copies every field of the DustyMummy record into the static monster fields of mind,
	/// overwriting whatever the last copy method wrote. dusty_Mummy must already have been set by
	/// Start.
	/// </summary>
	public virtual void Dustymummy()
	{
		mind.monster_Description =  dusty_Mummy.Description;
		mind.monster_STR =  dusty_Mummy.STR;
		mind.monster_DEX =  dusty_Mummy.DEX;
		mind.monster_CON =  dusty_Mummy.CON;
		mind.monster_INT =  dusty_Mummy.INT;
		mind.monster_AGI =  dusty_Mummy.AGI;
		mind.monster_LUC =  dusty_Mummy.LUC;
		mind.monster_UNITS =  dusty_Mummy.UNITS;
		mind.monster_BLOCK =  dusty_Mummy.BLOCK;
		mind.monster_HP =  dusty_Mummy.HP;
		mind.monster_AP =  dusty_Mummy.AP;
		mind.monster_WeaponBonus =  dusty_Mummy.WeaponBonus;
		mind.monster_EXPVAL =  dusty_Mummy.EXPVAL;
		mind.monster_MINDAMAGE =  dusty_Mummy.MINDAMAGE;
		mind.monster_MAXDAMAGE =  dusty_Mummy.MAXDAMAGE;
		mind.monster_AggroRange =  dusty_Mummy.AggroRange;
		mind.monster_MeleeRange =  dusty_Mummy.MeleeRange;
		mind.monster_MagicRange =  dusty_Mummy.MagicRange;
		mind.monster_ProjectileRange =  dusty_Mummy.ProjectileRange;
		mind.monster_Gold =  dusty_Mummy.Gold;
		mind.monster_Silver =  dusty_Mummy.Silver;
		mind.monster_Copper =  dusty_Mummy.Copper;
	}
	/// <summary>
	/// Same copy as Dustymummy, using the EvilMummy record; the most recent copy call decides which
	/// monster the mind fields describe.
	/// </summary>
	public virtual void Evilmummy()
	{
		mind.monster_Description =  evil_Mummy.Description;
		mind.monster_STR =  evil_Mummy.STR;
		mind.monster_DEX =  evil_Mummy.DEX;
		mind.monster_CON =  evil_Mummy.CON;
		mind.monster_INT =  evil_Mummy.INT;
		mind.monster_AGI =  evil_Mummy.AGI;
		mind.monster_LUC =  evil_Mummy.LUC;
		mind.monster_UNITS =  evil_Mummy.UNITS;
		mind.monster_BLOCK =  evil_Mummy.BLOCK;
		mind.monster_HP =  evil_Mummy.HP;
		mind.monster_AP =  evil_Mummy.AP;
		mind.monster_WeaponBonus =  evil_Mummy.WeaponBonus;
		mind.monster_EXPVAL =  evil_Mummy.EXPVAL;
		mind.monster_MINDAMAGE =  evil_Mummy.MINDAMAGE;
		mind.monster_MAXDAMAGE =  evil_Mummy.MAXDAMAGE;
		mind.monster_AggroRange =  evil_Mummy.AggroRange;
		mind.monster_MeleeRange =  evil_Mummy.MeleeRange;
		mind.monster_MagicRange =  evil_Mummy.MagicRange;
		mind.monster_ProjectileRange =  evil_Mummy.ProjectileRange;
		mind.monster_Gold =  evil_Mummy.Gold;
		mind.monster_Silver =  evil_Mummy.Silver;
		mind.monster_Copper =  evil_Mummy.Copper;
	}
	/// <summary>
	/// Same copy as Dustymummy, using the NormalMummy record.
	/// </summary>
	public virtual void Normalmummy()
	{
		mind.monster_Description =  normal_Mummy.Description;
		mind.monster_STR =  normal_Mummy.STR;
		mind.monster_DEX =  normal_Mummy.DEX;
		mind.monster_CON =  normal_Mummy.CON;
		mind.monster_INT =  normal_Mummy.INT;
		mind.monster_AGI =  normal_Mummy.AGI;
		mind.monster_LUC =  normal_Mummy.LUC;
		mind.monster_UNITS =  normal_Mummy.UNITS;
		mind.monster_BLOCK =  normal_Mummy.BLOCK;
		mind.monster_HP =  normal_Mummy.HP;
		mind.monster_AP =  normal_Mummy.AP;
		mind.monster_WeaponBonus =  normal_Mummy.WeaponBonus;
		mind.monster_EXPVAL =  normal_Mummy.EXPVAL;
		mind.monster_MINDAMAGE =  normal_Mummy.MINDAMAGE;
		mind.monster_MAXDAMAGE =  normal_Mummy.MAXDAMAGE;
		mind.monster_AggroRange =  normal_Mummy.AggroRange;
		mind.monster_MeleeRange =  normal_Mummy.MeleeRange;
		mind.monster_MagicRange =  normal_Mummy.MagicRange;
		mind.monster_ProjectileRange =  normal_Mummy.ProjectileRange;
		mind.monster_Gold =  normal_Mummy.Gold;
		mind.monster_Silver =  normal_Mummy.Silver;
		mind.monster_Copper =  normal_Mummy.Copper;
	}
	/// <summary>
	/// Same copy as Dustymummy, using the ZombieMummy record.
	/// </summary>
	public virtual void Zombiemummy()
	{
		mind.monster_Description =  zombie_Mummy.Description;
		mind.monster_STR =  zombie_Mummy.STR;
		mind.monster_DEX =  zombie_Mummy.DEX;
		mind.monster_CON =  zombie_Mummy.CON;
		mind.monster_INT =  zombie_Mummy.INT;
		mind.monster_AGI =  zombie_Mummy.AGI;
		mind.monster_LUC =  zombie_Mummy.LUC;
		mind.monster_UNITS =  zombie_Mummy.UNITS;
		mind.monster_BLOCK =  zombie_Mummy.BLOCK;
		mind.monster_HP =  zombie_Mummy.HP;
		mind.monster_AP =  zombie_Mummy.AP;
		mind.monster_WeaponBonus =  zombie_Mummy.WeaponBonus;
		mind.monster_EXPVAL =  zombie_Mummy.EXPVAL;
		mind.monster_MINDAMAGE =  zombie_Mummy.MINDAMAGE;
		mind.monster_MAXDAMAGE =  zombie_Mummy.MAXDAMAGE;
		mind.monster_AggroRange =  zombie_Mummy.AggroRange;
		mind.monster_MeleeRange =  zombie_Mummy.MeleeRange;
		mind.monster_MagicRange =  zombie_Mummy.MagicRange;
		mind.monster_ProjectileRange =  zombie_Mummy.ProjectileRange;
		mind.monster_Gold =  zombie_Mummy.Gold;
		mind.monster_Silver =  zombie_Mummy.Silver;
		mind.monster_Copper =  zombie_Mummy.Copper;
	}
	/// <summary>
	/// Same copy as Dustymummy, using the MummyKing record.
	/// </summary>
	public virtual void Mummyking()
	{
		mind.monster_Description =  mummy_King.Description;
		mind.monster_STR =  mummy_King.STR;
		mind.monster_DEX =  mummy_King.DEX;
		mind.monster_CON =  mummy_King.CON;
		mind.monster_INT =  mummy_King.INT;
		mind.monster_AGI =  mummy_King.AGI;
		mind.monster_LUC =  mummy_King.LUC;
		mind.monster_UNITS =  mummy_King.UNITS;
		mind.monster_BLOCK =  mummy_King.BLOCK;
		mind.monster_HP =  mummy_King.HP;
		mind.monster_AP =  mummy_King.AP;
		mind.monster_WeaponBonus =  mummy_King.WeaponBonus;
		mind.monster_EXPVAL =  mummy_King.EXPVAL;
		mind.monster_MINDAMAGE =  mummy_King.MINDAMAGE;
		mind.monster_MAXDAMAGE =  mummy_King.MAXDAMAGE;
		mind.monster_AggroRange =  mummy_King.AggroRange;
		mind.monster_MeleeRange =  mummy_King.MeleeRange;
		mind.monster_MagicRange =  mummy_King.MagicRange;
		mind.monster_ProjectileRange =  mummy_King.ProjectileRange;
		mind.monster_Gold =  mummy_King.Gold;
		mind.monster_Silver =  mummy_King.Silver;
		mind.monster_Copper =  mummy_King.Copper;
	}
	public virtual void Main()
	{
	}
}
