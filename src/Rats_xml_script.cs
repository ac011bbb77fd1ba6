/*
 * Loads five rat stat records from XML text resources when the component starts, and copies a
 * chosen one into the static monster fields of mind on request. Before each LoadXML and
 * DeserializeObject call, Start sets _FileName, the resource name, and _Type, the serializer key.
 * Both methods read these shared fields instead of taking arguments. The object persists across
 * scene loads and destroys itself once mind.ALLDIE is true.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

[Serializable]
public class Rats_xml_script: MonoBehaviour
{
	/// <summary>
	/// Each record stays null unless the loading branch in Start runs; the copy methods read these
	/// fields without a null check.
	/// </summary>
	private Rat normal_rat;
	private RatQueen Rat_Queen;
	private AngryRat Angry_Rat;
	private ZombieRat Zombie_Rat;
	private InsaneRat Insane_Rat;
	/// <summary>
	/// Full text of the last resource LoadXML read, or null; every LoadXML call overwrites it.
	/// </summary>
	private string _data;
	private string _FileLocation;
	/// <summary>
	/// Resource name under XML_Monster/, which can differ from _Type; Ratqueen is the case where it
	/// does.
	/// </summary>
	private string _FileName;
	/// <summary>
	/// Must exactly match one of the five rat class names, because DeserializeObject builds a
	/// serializer only for those names.
	/// </summary>
	private string _Type;
	
	public Rats_xml_script()
	{
	}
	
	/// <summary>
	/// Persisting across scene loads keeps the loaded records available after level changes until
	/// Update destroys the object.
	/// </summary>
	public virtual void Awake()
	{
		GameObject.DontDestroyOnLoad(transform.gameObject);
	}
	
	public virtual void Start()
	{
		// Loading is skipped for these four quests; any other value, including null, loads all
		// five records.
		if (mind.playerActiveQuest != "FamilyCrypt" && mind.playerActiveQuest != "Goblins" && mind.playerActiveQuest != "Mushrooms" && mind.playerActiveQuest != "Town")
		 {
			_FileName = "Rat";
			_Type = "Rat";
			normal_rat = new Rat();
			
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				// A plain cast. If DeserializeObject returns a different class, it throws
				// InvalidCastException and does not try a conversion.
				normal_rat = (Rat) DeserializeObject(_data);
			}
			// The resource is named Ratqueen, but _Type must be RatQueen because DeserializeObject
			// matches the exact class name. Changing either string alone breaks this load.
			_FileName = "Ratqueen";
			_Type = "RatQueen";
			Rat_Queen = new RatQueen();
			
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				Rat_Queen = (RatQueen) DeserializeObject(_data);
			}
			_FileName = "AngryRat";
			_Type = "AngryRat";
			Angry_Rat = new AngryRat();
			
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				Angry_Rat = (AngryRat) DeserializeObject(_data);
			}
			_FileName = "ZombieRat";
			_Type = "ZombieRat";
			Zombie_Rat = new ZombieRat();
			
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				Zombie_Rat = (ZombieRat) DeserializeObject(_data);
			}
			_FileName = "InsaneRat";
			_Type = "InsaneRat";
			Insane_Rat = new InsaneRat();
			
			LoadXML();
			if (!String.IsNullOrEmpty(_data))
			{
				Insane_Rat = (InsaneRat) DeserializeObject(_data);
			}
		}
	}
	
	public virtual void Update()
	{
		// Checked every frame; once true, the object and its records are destroyed after the
		// current frame's updates.
		if (mind.ALLDIE)
		{
			Destroy(this.gameObject);
		}
	}
	
	/// <summary>
	/// Decodes UTF-8 bytes into a string; this is the inverse of StringToUTF8ByteArray.
	/// </summary>
	public virtual string UTF8ByteArrayToString(byte[] characters)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetString(characters);
	}
	
	public virtual byte[] StringToUTF8ByteArray(string pXmlString)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetBytes(pXmlString);
	}
	
	/// <summary>
	/// Chooses a serializer by _Type, then reads one object from the UTF-8 bytes of the given text
	/// through a MemoryStream. _Type must be one of the five rat names. A root element that does
	/// not match the chosen class makes Deserialize throw InvalidOperationException.
	/// </summary>
	[Boo.Lang.DuckTyped()]
	public virtual object DeserializeObject(string pXmlizedString)
	{
		XmlSerializer xs = null;
		if (_Type == "Rat")
		{
			xs = new XmlSerializer(typeof(Rat));
		}
		if (_Type == "RatQueen")
		{
			xs = new XmlSerializer(typeof(RatQueen));
		}
		if (_Type == "AngryRat")
		{
			xs = new XmlSerializer(typeof(AngryRat));
		}
		if (_Type == "ZombieRat")
		{
			xs = new XmlSerializer(typeof(ZombieRat));
		}
		if (_Type == "InsaneRat")
		{
			xs = new XmlSerializer(typeof(InsaneRat));
		}
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
		return xs.Deserialize(memoryStream);
	}
	
	public virtual void LoadXML()
	{
		// Resources.Load returns null for a missing name, which leaves _tempData null.
		TextAsset txtAsset = (TextAsset) Resources.Load("XML_Monster/" + _FileName);
		string _tempData = null;
		if (txtAsset != null)
		{
			XmlTextReader reader = new XmlTextReader(new StringReader(txtAsset.text));
			// A null resolver keeps the reader from loading any external DTD or entity that the
			// text refers to.
			reader.XmlResolver = null;
			// The loop reads to the end of the text, so malformed XML throws here and _data keeps
			// its earlier value; otherwise any node read sets the whole text.
			while (reader.Read())
			{
				_tempData = txtAsset.text;
			}
		}
		_data = _tempData;
	}
	
	/// <summary>
	/// Copies all twenty-two fields of the Rat record into mind, replacing what the previous copy
	/// call wrote; normal_rat must have been set by Start.
	/// </summary>
	public virtual void NormalRat()
	{
		mind.monster_Description = normal_rat.Description;
		mind.monster_STR = normal_rat.STR;
		mind.monster_DEX = normal_rat.DEX;
		mind.monster_CON = normal_rat.CON;
		mind.monster_INT = normal_rat.INT;
		mind.monster_AGI = normal_rat.AGI;
		mind.monster_LUC = normal_rat.LUC;
		mind.monster_UNITS = normal_rat.UNITS;
		mind.monster_BLOCK = normal_rat.BLOCK;
		mind.monster_HP = normal_rat.HP;
		mind.monster_AP = normal_rat.AP;
		mind.monster_WeaponBonus = normal_rat.WeaponBonus;
		mind.monster_EXPVAL = normal_rat.EXPVAL;
		mind.monster_MINDAMAGE = normal_rat.MINDAMAGE;
		mind.monster_MAXDAMAGE = normal_rat.MAXDAMAGE;
		mind.monster_AggroRange = normal_rat.AggroRange;
		mind.monster_MeleeRange = normal_rat.MeleeRange;
		mind.monster_MagicRange = normal_rat.MagicRange;
		mind.monster_ProjectileRange = normal_rat.ProjectileRange;
		mind.monster_Gold = normal_rat.Gold;
		mind.monster_Silver = normal_rat.Silver;
		mind.monster_Copper = normal_rat.Copper;
	}
	
	/// <summary>
	/// Same copy as NormalRat, using the RatQueen record.
	/// </summary>
	public virtual void Ratqueen()
	{
		mind.monster_Description = Rat_Queen.Description;
		mind.monster_STR = Rat_Queen.STR;
		mind.monster_DEX = Rat_Queen.DEX;
		mind.monster_CON = Rat_Queen.CON;
		mind.monster_INT = Rat_Queen.INT;
		mind.monster_AGI = Rat_Queen.AGI;
		mind.monster_LUC = Rat_Queen.LUC;
		mind.monster_UNITS = Rat_Queen.UNITS;
		mind.monster_BLOCK = Rat_Queen.BLOCK;
		mind.monster_HP = Rat_Queen.HP;
		mind.monster_AP = Rat_Queen.AP;
		mind.monster_WeaponBonus = Rat_Queen.WeaponBonus;
		mind.monster_EXPVAL = Rat_Queen.EXPVAL;
		mind.monster_MINDAMAGE = Rat_Queen.MINDAMAGE;
		mind.monster_MAXDAMAGE = Rat_Queen.MAXDAMAGE;
		mind.monster_AggroRange = Rat_Queen.AggroRange;
		mind.monster_MeleeRange = Rat_Queen.MeleeRange;
		mind.monster_MagicRange = Rat_Queen.MagicRange;
		mind.monster_ProjectileRange = Rat_Queen.ProjectileRange;
		mind.monster_Gold = Rat_Queen.Gold;
		mind.monster_Silver = Rat_Queen.Silver;
		mind.monster_Copper = Rat_Queen.Copper;
	}
	
	/// <summary>
	/// Same copy as NormalRat, using the AngryRat record.
	/// </summary>
	public virtual void Angryrat()	
	{
		mind.monster_Description = Angry_Rat.Description;
		mind.monster_STR = Angry_Rat.STR;
		mind.monster_DEX = Angry_Rat.DEX;
		mind.monster_CON = Angry_Rat.CON;
		mind.monster_INT = Angry_Rat.INT;
		mind.monster_AGI = Angry_Rat.AGI;
		mind.monster_LUC = Angry_Rat.LUC;
		mind.monster_UNITS = Angry_Rat.UNITS;
		mind.monster_BLOCK = Angry_Rat.BLOCK;
		mind.monster_HP = Angry_Rat.HP;
		mind.monster_AP = Angry_Rat.AP;
		mind.monster_WeaponBonus = Angry_Rat.WeaponBonus;
		mind.monster_EXPVAL = Angry_Rat.EXPVAL;
		mind.monster_MINDAMAGE = Angry_Rat.MINDAMAGE;
		mind.monster_MAXDAMAGE = Angry_Rat.MAXDAMAGE;
		mind.monster_AggroRange = Angry_Rat.AggroRange;
		mind.monster_MeleeRange = Angry_Rat.MeleeRange;
		mind.monster_MagicRange = Angry_Rat.MagicRange;
		mind.monster_ProjectileRange = Angry_Rat.ProjectileRange;
		mind.monster_Gold = Angry_Rat.Gold;
		mind.monster_Silver = Angry_Rat.Silver;
		mind.monster_Copper = Angry_Rat.Copper;
	}
	
	/// <summary>
	/// Same copy as NormalRat, using the ZombieRat record.
	/// </summary>
	public virtual void Zombierat()
	{
		mind.monster_Description = Zombie_Rat.Description;
		mind.monster_STR = Zombie_Rat.STR;
		mind.monster_DEX = Zombie_Rat.DEX;
		mind.monster_CON = Zombie_Rat.CON;
		mind.monster_INT = Zombie_Rat.INT;
		mind.monster_AGI = Zombie_Rat.AGI;
		mind.monster_LUC = Zombie_Rat.LUC;
		mind.monster_UNITS = Zombie_Rat.UNITS;
		mind.monster_BLOCK = Zombie_Rat.BLOCK;
		mind.monster_HP = Zombie_Rat.HP;
		mind.monster_AP = Zombie_Rat.AP;
		mind.monster_WeaponBonus = Zombie_Rat.WeaponBonus;
		mind.monster_EXPVAL = Zombie_Rat.EXPVAL;
		mind.monster_MINDAMAGE = Zombie_Rat.MINDAMAGE;
		mind.monster_MAXDAMAGE = Zombie_Rat.MAXDAMAGE;
		mind.monster_AggroRange = Zombie_Rat.AggroRange;
		mind.monster_MeleeRange = Zombie_Rat.MeleeRange;
		mind.monster_MagicRange = Zombie_Rat.MagicRange;
		mind.monster_ProjectileRange = Zombie_Rat.ProjectileRange;
		mind.monster_Gold = Zombie_Rat.Gold;
		mind.monster_Silver = Zombie_Rat.Silver;
		mind.monster_Copper = Zombie_Rat.Copper;
	}
	
	/// <summary>
	/// Same copy as NormalRat, using the InsaneRat record.
	/// </summary>
	public virtual void Insanerat()
	{
		mind.monster_Description = Insane_Rat.Description;
		mind.monster_STR = Insane_Rat.STR;
		mind.monster_DEX = Insane_Rat.DEX;
		mind.monster_CON = Insane_Rat.CON;
		mind.monster_INT = Insane_Rat.INT;
		mind.monster_AGI = Insane_Rat.AGI;
		mind.monster_LUC = Insane_Rat.LUC;
		mind.monster_UNITS = Insane_Rat.UNITS;
		mind.monster_BLOCK = Insane_Rat.BLOCK;
		mind.monster_HP = Insane_Rat.HP;
		mind.monster_AP = Insane_Rat.AP;
		mind.monster_WeaponBonus = Insane_Rat.WeaponBonus;
		mind.monster_EXPVAL = Insane_Rat.EXPVAL;
		mind.monster_MINDAMAGE = Insane_Rat.MINDAMAGE;
		mind.monster_MAXDAMAGE = Insane_Rat.MAXDAMAGE;
		mind.monster_AggroRange = Insane_Rat.AggroRange;
		mind.monster_MeleeRange = Insane_Rat.MeleeRange;
		mind.monster_MagicRange = Insane_Rat.MagicRange;
		mind.monster_ProjectileRange = Insane_Rat.ProjectileRange;
		mind.monster_Gold = Insane_Rat.Gold;
		mind.monster_Silver = Insane_Rat.Silver;
		mind.monster_Copper = Insane_Rat.Copper;
	}
	
	public virtual void Main()
	{
	}
}
