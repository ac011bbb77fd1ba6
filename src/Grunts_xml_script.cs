/*
 * Loads the five grunt stat sheets from XML text assets under Resources/XML_Monster and copies a
 * chosen one into the monster_* fields on mind. Start sets _FileName and _Type for each sheet,
 * stores a default instance, calls LoadXML to put the asset text into _data, and passes that text
 * to DeserializeObject, whose serializer depends on _Type. The result is cast when it already has
 * the sheet's class, and otherwise goes through Boo's runtime coercion. All methods are virtual,
 * so a subclass can override any step; the object persists across scene loads and destroys itself
 * once mind.ALLDIE is set.
 */
using Boo.Lang;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
[Serializable]
public class Grunts_xml_script : MonoBehaviour
{
	/// <summary>
	/// Loaded sheets, one per grunt kind. They stay null when Start skips loading, and the copy
	/// methods read them without a null check.
	/// </summary>
	private NormalGrunt normal_Grunt;
	private GruntKing grunt_King;
	private AngryGrunt angry_Grunt;
	private ZombieGrunt zombie_Grunt;
	private InsaneGrunt insane_Grunt;
	/// <summary>
	/// Shared scratch state for loading. _data receives the asset text, and _FileName and _Type
	/// must both name the sheet being loaded before LoadXML and DeserializeObject run.
	/// </summary>
	private string _data;
	private string _FileLocation;
	private string _FileName;
	private string _Type;
	public virtual void Awake()
	{
		// Keeps the object across scene loads so the loaded sheets remain available.
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}
	public virtual void Start()
	{
		// The same four quests as the goblin loader are excluded: FamilyCrypt, Rat_Problem,
		// Mushrooms and Town.
		if (mind.playerActiveQuest != "FamilyCrypt" && mind.playerActiveQuest != "Rat_Problem" && mind.playerActiveQuest != "Mushrooms" && mind.playerActiveQuest != "Town")
		{
			_FileName = "NormalGrunt";
			_Type = "NormalGrunt";
			// The default instance stays in place when no asset text is found, giving an all-zero
			// sheet.
			normal_Grunt = new NormalGrunt();
			LoadXML();
			// LoadXML leaves _data null when the asset is missing or the reader finds no nodes;
			// the sheet then keeps its defaults.
			if (!String.IsNullOrEmpty(_data))
			{
				// DeserializeObject returns object, so the result's class is tested before
				// casting.
				object loaded = DeserializeObject(_data);
				if (loaded is NormalGrunt)
				{
					normal_Grunt = (NormalGrunt)loaded;
				}
				else
				{
					// Used only when the result is not a NormalGrunt. Boo's RuntimeServices.Coerce
					// is asked to convert it, and the cast fails if the conversion does not
					// produce a NormalGrunt.
					normal_Grunt = (NormalGrunt)Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(NormalGrunt));
				}
			}
			_FileName = "GruntKing";
			_Type = "GruntKing";
			grunt_King = new GruntKing();
			LoadXML();
			// Same load pattern for the king sheet. _FileName and _Type were reassigned just
			// above, so LoadXML and DeserializeObject now work on GruntKing.
			if (!String.IsNullOrEmpty(_data))
			{
				object loaded = DeserializeObject(_data);
				if (loaded is GruntKing)
				{
					grunt_King = (GruntKing)loaded;
				}
				else
				{
					grunt_King = (GruntKing)Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(GruntKing));
				}
			}
			_FileName = "AngryGrunt";
			_Type = "AngryGrunt";
			angry_Grunt = new AngryGrunt();
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				object loaded = DeserializeObject(_data);
				if (loaded is AngryGrunt)
				{
					angry_Grunt = (AngryGrunt)loaded;
				}
				else
				{
					angry_Grunt = (AngryGrunt)Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(AngryGrunt));
				}
			}
			_FileName = "ZombieGrunt";
			_Type = "ZombieGrunt";
			zombie_Grunt = new ZombieGrunt();
			LoadXML();
			// Same pattern for the zombie sheet. A missing asset leaves the default instance from
			// the line above.
			if (!String.IsNullOrEmpty(_data))
			{
				object loaded = DeserializeObject(_data);
				if (loaded is ZombieGrunt)
				{
					zombie_Grunt = (ZombieGrunt)loaded;
				}
				else
				{
					zombie_Grunt = (ZombieGrunt)Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(ZombieGrunt));
				}
			}
			_FileName = "InsaneGrunt";
			_Type = "InsaneGrunt";
			insane_Grunt = new InsaneGrunt();
			LoadXML();
			// Final sheet. After it, _FileName, _Type and _data keep the InsaneGrunt values.
			if (!String.IsNullOrEmpty(_data))
			{
				object loaded = DeserializeObject(_data);
				if (loaded is InsaneGrunt)
				{
					insane_Grunt = (InsaneGrunt)loaded;
				}
				else
				{
					insane_Grunt = (InsaneGrunt)Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(InsaneGrunt));
				}
			}
		}
	}
	public virtual void Update()
	{
		// Checked each frame. Setting mind.ALLDIE removes this object together with its sheets.
		if (mind.ALLDIE)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	/// <summary>
	/// Decodes UTF-8 bytes. The default encoding substitutes U+FFFD for invalid sequences.
	/// </summary>
	public virtual string UTF8ByteArrayToString(byte[] characters)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		string constructedString = encoding.GetString(characters);
		return constructedString;
	}
	/// <summary>
	/// Returns the string's UTF-8 bytes without a preamble, which DeserializeObject reads through a
	/// MemoryStream.
	/// </summary>
	public virtual byte[] StringToUTF8ByteArray(string pXmlString)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		byte[] byteArray = encoding.GetBytes(pXmlString);
		return byteArray;
	}
	/// <summary>
	/// Selects the serializer from _Type. The five checks are independent, but only one can match
	/// because the names differ. With "ZombieGrunt" the text must have a &lt;ZombieGrunt&gt; root,
	/// while a _Type outside the five names leaves xs null.
	/// </summary>
	[Boo.Lang.DuckTyped()]
	public virtual object DeserializeObject(string pXmlizedString)
	{
		XmlSerializer xs = null;
		if (_Type == "NormalGrunt")
		{
			xs = new XmlSerializer(typeof (NormalGrunt));
		}
		if (_Type == "GruntKing")
		{
			xs = new XmlSerializer(typeof (GruntKing));
		}
		if (_Type == "AngryGrunt")
		{
			xs = new XmlSerializer(typeof (AngryGrunt));
		}
		if (_Type == "ZombieGrunt")
		{
			xs = new XmlSerializer(typeof (ZombieGrunt));
		}
		if (_Type == "InsaneGrunt")
		{
			xs = new XmlSerializer(typeof (InsaneGrunt));
		}
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
		// An unparseable document or a wrong root element makes Deserialize throw
		// InvalidOperationException.
		return xs.Deserialize(memoryStream);
	}
	public virtual void LoadXML()
	{
		// op_Addition concatenates the two strings, for example giving XML_Monster/AngryGrunt.
		// Load returns null when no asset exists at that path.
		TextAsset textAsset = (TextAsset)Resources.Load(Boo.Lang.Runtime.RuntimeServices.op_Addition("XML_Monster/",  _FileName));
		string data = null;
		if (textAsset != null)
		{
			XmlTextReader reader = new XmlTextReader(new StringReader(textAsset.text));
			// Clearing the resolver keeps the reader from loading external entities or DTDs.
			reader.XmlResolver = null;
			// The loop reads to the end, so malformed text throws before _data is assigned. Each
			// successful read stores the whole text, so data ends as the full asset, or null when
			// no node is read.
			while (reader.Read())
			{
				data = textAsset.text;
			}
		}
		_data =  data;
	}
	/// <summary>
	/// Copies every normal grunt field into the matching mind.monster_* field and overwrites the
	/// previous monster. The last copy method called decides what mind holds.
	/// </summary>
	public virtual void Normalgrunt()
	{
		mind.monster_Description =  normal_Grunt.Description;
		mind.monster_STR =  normal_Grunt.STR;
		mind.monster_DEX =  normal_Grunt.DEX;
		mind.monster_CON =  normal_Grunt.CON;
		mind.monster_INT =  normal_Grunt.INT;
		mind.monster_AGI =  normal_Grunt.AGI;
		mind.monster_LUC =  normal_Grunt.LUC;
		mind.monster_UNITS =  normal_Grunt.UNITS;
		mind.monster_BLOCK =  normal_Grunt.BLOCK;
		mind.monster_HP =  normal_Grunt.HP;
		mind.monster_AP =  normal_Grunt.AP;
		mind.monster_WeaponBonus =  normal_Grunt.WeaponBonus;
		mind.monster_EXPVAL =  normal_Grunt.EXPVAL;
		mind.monster_MINDAMAGE =  normal_Grunt.MINDAMAGE;
		mind.monster_MAXDAMAGE =  normal_Grunt.MAXDAMAGE;
		mind.monster_AggroRange =  normal_Grunt.AggroRange;
		mind.monster_MeleeRange =  normal_Grunt.MeleeRange;
		mind.monster_MagicRange =  normal_Grunt.MagicRange;
		mind.monster_ProjectileRange =  normal_Grunt.ProjectileRange;
		mind.monster_Gold =  normal_Grunt.Gold;
		mind.monster_Silver =  normal_Grunt.Silver;
		mind.monster_Copper =  normal_Grunt.Copper;
	}
	/// <summary>
	/// Same copy from the grunt king sheet.
	/// </summary>
	public virtual void Gruntking()
	{
		mind.monster_Description =  grunt_King.Description;
		mind.monster_STR =  grunt_King.STR;
		mind.monster_DEX =  grunt_King.DEX;
		mind.monster_CON =  grunt_King.CON;
		mind.monster_INT =  grunt_King.INT;
		mind.monster_AGI =  grunt_King.AGI;
		mind.monster_LUC =  grunt_King.LUC;
		mind.monster_UNITS =  grunt_King.UNITS;
		mind.monster_BLOCK =  grunt_King.BLOCK;
		mind.monster_HP =  grunt_King.HP;
		mind.monster_AP =  grunt_King.AP;
		mind.monster_WeaponBonus =  grunt_King.WeaponBonus;
		mind.monster_EXPVAL =  grunt_King.EXPVAL;
		mind.monster_MINDAMAGE =  grunt_King.MINDAMAGE;
		mind.monster_MAXDAMAGE =  grunt_King.MAXDAMAGE;
		mind.monster_AggroRange =  grunt_King.AggroRange;
		mind.monster_MeleeRange =  grunt_King.MeleeRange;
		mind.monster_MagicRange =  grunt_King.MagicRange;
		mind.monster_ProjectileRange =  grunt_King.ProjectileRange;
		mind.monster_Gold =  grunt_King.Gold;
		mind.monster_Silver =  grunt_King.Silver;
		mind.monster_Copper =  grunt_King.Copper;
	}
	/// <summary>
	/// Same copy from the angry grunt sheet.
	/// </summary>
	public virtual void Angrygrunt()
	{
		mind.monster_Description =  angry_Grunt.Description;
		mind.monster_STR =  angry_Grunt.STR;
		mind.monster_DEX =  angry_Grunt.DEX;
		mind.monster_CON =  angry_Grunt.CON;
		mind.monster_INT =  angry_Grunt.INT;
		mind.monster_AGI =  angry_Grunt.AGI;
		mind.monster_LUC =  angry_Grunt.LUC;
		mind.monster_UNITS =  angry_Grunt.UNITS;
		mind.monster_BLOCK =  angry_Grunt.BLOCK;
		mind.monster_HP =  angry_Grunt.HP;
		mind.monster_AP =  angry_Grunt.AP;
		mind.monster_WeaponBonus =  angry_Grunt.WeaponBonus;
		mind.monster_EXPVAL =  angry_Grunt.EXPVAL;
		mind.monster_MINDAMAGE =  angry_Grunt.MINDAMAGE;
		mind.monster_MAXDAMAGE =  angry_Grunt.MAXDAMAGE;
		mind.monster_AggroRange =  angry_Grunt.AggroRange;
		mind.monster_MeleeRange =  angry_Grunt.MeleeRange;
		mind.monster_MagicRange =  angry_Grunt.MagicRange;
		mind.monster_ProjectileRange =  angry_Grunt.ProjectileRange;
		mind.monster_Gold =  angry_Grunt.Gold;
		mind.monster_Silver =  angry_Grunt.Silver;
		mind.monster_Copper =  angry_Grunt.Copper;
	}
	/// <summary>
	/// Same copy from the zombie grunt sheet.
	/// </summary>
	public virtual void Zombiegrunt()
	{
		mind.monster_Description =  zombie_Grunt.Description;
		mind.monster_STR =  zombie_Grunt.STR;
		mind.monster_DEX =  zombie_Grunt.DEX;
		mind.monster_CON =  zombie_Grunt.CON;
		mind.monster_INT =  zombie_Grunt.INT;
		mind.monster_AGI =  zombie_Grunt.AGI;
		mind.monster_LUC =  zombie_Grunt.LUC;
		mind.monster_UNITS =  zombie_Grunt.UNITS;
		mind.monster_BLOCK =  zombie_Grunt.BLOCK;
		mind.monster_HP =  zombie_Grunt.HP;
		mind.monster_AP =  zombie_Grunt.AP;
		mind.monster_WeaponBonus =  zombie_Grunt.WeaponBonus;
		mind.monster_EXPVAL =  zombie_Grunt.EXPVAL;
		mind.monster_MINDAMAGE =  zombie_Grunt.MINDAMAGE;
		mind.monster_MAXDAMAGE =  zombie_Grunt.MAXDAMAGE;
		mind.monster_AggroRange =  zombie_Grunt.AggroRange;
		mind.monster_MeleeRange =  zombie_Grunt.MeleeRange;
		mind.monster_MagicRange =  zombie_Grunt.MagicRange;
		mind.monster_ProjectileRange =  zombie_Grunt.ProjectileRange;
		mind.monster_Gold =  zombie_Grunt.Gold;
		mind.monster_Silver =  zombie_Grunt.Silver;
		mind.monster_Copper =  zombie_Grunt.Copper;
	}
	/// <summary>
	/// Same copy from the insane grunt sheet.
	/// </summary>
	public virtual void Insanegrunt()
	{
		mind.monster_Description =  insane_Grunt.Description;
		mind.monster_STR =  insane_Grunt.STR;
		mind.monster_DEX =  insane_Grunt.DEX;
		mind.monster_CON =  insane_Grunt.CON;
		mind.monster_INT =  insane_Grunt.INT;
		mind.monster_AGI =  insane_Grunt.AGI;
		mind.monster_LUC =  insane_Grunt.LUC;
		mind.monster_UNITS =  insane_Grunt.UNITS;
		mind.monster_BLOCK =  insane_Grunt.BLOCK;
		mind.monster_HP =  insane_Grunt.HP;
		mind.monster_AP =  insane_Grunt.AP;
		mind.monster_WeaponBonus =  insane_Grunt.WeaponBonus;
		mind.monster_EXPVAL =  insane_Grunt.EXPVAL;
		mind.monster_MINDAMAGE =  insane_Grunt.MINDAMAGE;
		mind.monster_MAXDAMAGE =  insane_Grunt.MAXDAMAGE;
		mind.monster_AggroRange =  insane_Grunt.AggroRange;
		mind.monster_MeleeRange =  insane_Grunt.MeleeRange;
		mind.monster_MagicRange =  insane_Grunt.MagicRange;
		mind.monster_ProjectileRange =  insane_Grunt.ProjectileRange;
		mind.monster_Gold =  insane_Grunt.Gold;
		mind.monster_Silver =  insane_Grunt.Silver;
		mind.monster_Copper =  insane_Grunt.Copper;
	}
	/// <summary>
	/// Has an empty body, so calling it has no effect unless a subclass overrides it.
	/// </summary>
	public virtual void Main()
	{
	}
}
