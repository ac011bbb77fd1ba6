/*
 * Loads five goblin stat sheets from XML text assets under Resources/XML_Monster, then on request
 * copies one sheet into the shared monster_* fields on mind. Start drives the loading. For each
 * sheet it sets _FileName and _Type, stores a default instance, calls LoadXML to fill _data, and
 * hands _data to DeserializeObject, which picks its serializer from _Type. Those three fields are
 * shared scratch state, so each step reads whatever the step before it set, and the order set
 * names, load, deserialize must be kept. The object survives scene loads and destroys itself once
 * mind.ALLDIE is set.
 */
using UnityEngine;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class Goblins_xml_script : MonoBehaviour
{
	/// <summary>
	/// One sheet per goblin kind. Each stays null unless Start takes its loading branch, and the
	/// copy methods below read them without a null check.
	/// </summary>
	private NormalGoblin normal_Goblin;
	private GoblinKing goblin_King;
	private AngryGoblin angry_Goblin;
	private ZombieGoblin zombie_Goblin;
	private InsaneGoblin insane_Goblin;

	/// <summary>
	/// _data holds the full XML text from the last LoadXML call, or null. _FileName names the asset
	/// to load, and _Type selects the serializer class in DeserializeObject.
	/// </summary>
	string _data;
	string _FileLocation;
	string _FileName;
	string _Type;

	void Awake()
	{
		// Keeps this object alive across scene loads, so the sheets filled in Start stay available
		// after the scene changes.
		DontDestroyOnLoad(transform.gameObject);
	}

	void Start()
	{
		// Sheets are loaded only when the active quest is none of FamilyCrypt, Rat_Problem,
		// Mushrooms or Town. For those four quests every sheet field stays null.
		if(mind.playerActiveQuest != "FamilyCrypt" && mind.playerActiveQuest != "Rat_Problem" && mind.playerActiveQuest != "Mushrooms" && mind.playerActiveQuest != "Town")
		{
			_FileName = "NormalGoblin";
			_Type = "NormalGoblin";
			// A default instance is stored first. If the asset is missing, the sheet then has zero
			// stats and a null Description rather than being null.
			normal_Goblin = new NormalGoblin();
			LoadXML();
			// When no asset was found, LoadXML set _data to null, and deserializing is skipped.
			if(!string.IsNullOrEmpty(_data))
			normal_Goblin  = (NormalGoblin) DeserializeObject(_data);

			_FileName = "GoblinKing";
			_Type = "GoblinKing";
			goblin_King = new GoblinKing();
			LoadXML();
			if(!string.IsNullOrEmpty(_data))
			goblin_King  = (GoblinKing) DeserializeObject(_data);

			_FileName = "AngryGoblin";
			_Type = "AngryGoblin";
			angry_Goblin = new AngryGoblin();
			LoadXML();
			if(!string.IsNullOrEmpty(_data))
			angry_Goblin  = (AngryGoblin) DeserializeObject(_data);

			_FileName = "ZombieGoblin";
			_Type = "ZombieGoblin";
			zombie_Goblin = new ZombieGoblin();
			LoadXML();
			if(!string.IsNullOrEmpty(_data))
			zombie_Goblin  = (ZombieGoblin) DeserializeObject(_data);

			_FileName = "InsaneGoblin";
			_Type = "InsaneGoblin";
			insane_Goblin = new InsaneGoblin();
			LoadXML();
			if(!string.IsNullOrEmpty(_data))
			insane_Goblin  = (InsaneGoblin) DeserializeObject(_data);
		}
	}

	void Update()
	{
		// Checked every frame. Once mind.ALLDIE is true, this object and all its loaded sheets are
		// destroyed.
		if(mind.ALLDIE){
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Decodes the bytes as UTF-8. A default UTF8Encoding replaces invalid byte sequences with
	/// U+FFFD instead of throwing.
	/// </summary>
	public string UTF8ByteArrayToString(byte[] characters) { 
		UTF8Encoding encoding = new UTF8Encoding();
		string constructedString = encoding.GetString(characters);
		return (constructedString); 
	}

	/// <summary>
	/// Encodes the string as UTF-8 without a byte order mark. DeserializeObject wraps the result in
	/// a MemoryStream for the serializer.
	/// </summary>
	public byte[] StringToUTF8ByteArray(string pXmlString) { 
		UTF8Encoding encoding = new UTF8Encoding();
		byte[] byteArray = encoding.GetBytes(pXmlString);
		return byteArray; 
	}

	/// <summary>
	/// Builds a serializer for the class named by _Type, so _Type must name the intended sheet
	/// before the call; for any other value xs stays null. By default the root element must carry
	/// the class name: with _Type "GoblinKing" the text must start with &lt;GoblinKing&gt;. Each
	/// child element fills the public field of the same name, and absent elements leave that field
	/// at its default.
	/// </summary>
	[Boo.Lang.DuckTyped]
	public object DeserializeObject(string pXmlizedString) {
		XmlSerializer xs = null;

		if(_Type == "NormalGoblin") xs = new XmlSerializer(typeof(NormalGoblin));
		if(_Type == "GoblinKing") xs = new XmlSerializer(typeof(GoblinKing));
		if(_Type == "AngryGoblin") xs = new XmlSerializer(typeof(AngryGoblin));
		if(_Type == "ZombieGoblin") xs = new XmlSerializer(typeof(ZombieGoblin));
		if(_Type == "InsaneGoblin") xs = new XmlSerializer(typeof(InsaneGoblin));

		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
		// The result is returned as object. Start casts it to the class matching _Type, and a
		// mismatched cast throws InvalidCastException.
		return xs.Deserialize(memoryStream);
	}

	public void LoadXML()
	{
		// Resources.Load returns null when nothing exists at the path, for example
		// XML_Monster/AngryGoblin for the third sheet.
		TextAsset textAsset = (TextAsset)Resources.Load("XML_Monster/" + _FileName);
		XmlTextReader reader;
		string vSharedItemSet = null;

		if (textAsset != null)
		{
			reader = new XmlTextReader(new StringReader(textAsset.text));
			// A null resolver stops the reader from fetching external entities or DTDs that the
			// text refers to.
			reader.XmlResolver = null;
			// Reading runs to the end of the document, so malformed XML throws XmlException before
			// _data is assigned. Each successful read stores the whole asset text, which gives the
			// full text once any node is read and null for text with no nodes.
			while(reader.Read())
				vSharedItemSet = textAsset.text;
		}
		_data = vSharedItemSet;
	}

	/// <summary>
	/// Copies every field of the normal goblin sheet into the matching mind.monster_* field,
	/// overwriting the previous monster's values. Whichever copy method runs last decides the stats
	/// on mind.
	/// </summary>
	public void Normalgoblin()
	{
		mind.monster_Description = normal_Goblin.Description;
		mind.monster_STR = normal_Goblin.STR;
		mind.monster_DEX = normal_Goblin.DEX;
		mind.monster_CON = normal_Goblin.CON;
		mind.monster_INT = normal_Goblin.INT;
		mind.monster_AGI = normal_Goblin.AGI;
		mind.monster_LUC = normal_Goblin.LUC;
		mind.monster_UNITS = normal_Goblin.UNITS;
		mind.monster_BLOCK = normal_Goblin.BLOCK;
		mind.monster_HP = normal_Goblin.HP;
		mind.monster_AP = normal_Goblin.AP;
		mind.monster_WeaponBonus = normal_Goblin.WeaponBonus;
		mind.monster_EXPVAL = normal_Goblin.EXPVAL;
		mind.monster_MINDAMAGE = normal_Goblin.MINDAMAGE;
		mind.monster_MAXDAMAGE = normal_Goblin.MAXDAMAGE;
		mind.monster_AggroRange = normal_Goblin.AggroRange;
		mind.monster_MeleeRange = normal_Goblin.MeleeRange;
		mind.monster_MagicRange = normal_Goblin.MagicRange;
		mind.monster_ProjectileRange = normal_Goblin.ProjectileRange;
		mind.monster_Gold = normal_Goblin.Gold;
		mind.monster_Silver = normal_Goblin.Silver;
		mind.monster_Copper = normal_Goblin.Copper;
	}

	/// <summary>
	/// Same field-by-field copy, taking the goblin king sheet as the source.
	/// </summary>
	public void Goblinking()
	{
		mind.monster_Description = goblin_King.Description;
		mind.monster_STR = goblin_King.STR;
		mind.monster_DEX = goblin_King.DEX;
		mind.monster_CON = goblin_King.CON;
		mind.monster_INT = goblin_King.INT;
		mind.monster_AGI = goblin_King.AGI;
		mind.monster_LUC = goblin_King.LUC;
		mind.monster_UNITS = goblin_King.UNITS;
		mind.monster_BLOCK = goblin_King.BLOCK;
		mind.monster_HP = goblin_King.HP;
		mind.monster_AP = goblin_King.AP;
		mind.monster_WeaponBonus = goblin_King.WeaponBonus;
		mind.monster_EXPVAL = goblin_King.EXPVAL;
		mind.monster_MINDAMAGE = goblin_King.MINDAMAGE;
		mind.monster_MAXDAMAGE = goblin_King.MAXDAMAGE;
		mind.monster_AggroRange = goblin_King.AggroRange;
		mind.monster_MeleeRange = goblin_King.MeleeRange;
		mind.monster_MagicRange = goblin_King.MagicRange;
		mind.monster_ProjectileRange = goblin_King.ProjectileRange;
		mind.monster_Gold = goblin_King.Gold;
		mind.monster_Silver = goblin_King.Silver;
		mind.monster_Copper = goblin_King.Copper;
	}

	/// <summary>
	/// Same copy from the angry goblin sheet. It throws NullReferenceException if Start skipped
	/// loading for the current quest.
	/// </summary>
	public void Angrygoblin()
	{
		mind.monster_Description = angry_Goblin.Description;
		mind.monster_STR = angry_Goblin.STR;
		mind.monster_DEX = angry_Goblin.DEX;
		mind.monster_CON = angry_Goblin.CON;
		mind.monster_INT = angry_Goblin.INT;
		mind.monster_AGI = angry_Goblin.AGI;
		mind.monster_LUC = angry_Goblin.LUC;
		mind.monster_UNITS = angry_Goblin.UNITS;
		mind.monster_BLOCK = angry_Goblin.BLOCK;
		mind.monster_HP = angry_Goblin.HP;
		mind.monster_AP = angry_Goblin.AP;
		mind.monster_WeaponBonus = angry_Goblin.WeaponBonus;
		mind.monster_EXPVAL = angry_Goblin.EXPVAL;
		mind.monster_MINDAMAGE = angry_Goblin.MINDAMAGE;
		mind.monster_MAXDAMAGE = angry_Goblin.MAXDAMAGE;
		mind.monster_AggroRange = angry_Goblin.AggroRange;
		mind.monster_MeleeRange = angry_Goblin.MeleeRange;
		mind.monster_MagicRange = angry_Goblin.MagicRange;
		mind.monster_ProjectileRange = angry_Goblin.ProjectileRange;
		mind.monster_Gold = angry_Goblin.Gold;
		mind.monster_Silver = angry_Goblin.Silver;
		mind.monster_Copper = angry_Goblin.Copper;
	}

	/// <summary>
	/// Same copy from the zombie goblin sheet.
	/// </summary>
	public void Zombiegoblin()
	{
		mind.monster_Description = zombie_Goblin.Description;
		mind.monster_STR = zombie_Goblin.STR;
		mind.monster_DEX = zombie_Goblin.DEX;
		mind.monster_CON = zombie_Goblin.CON;
		mind.monster_INT = zombie_Goblin.INT;
		mind.monster_AGI = zombie_Goblin.AGI;
		mind.monster_LUC = zombie_Goblin.LUC;
		mind.monster_UNITS = zombie_Goblin.UNITS;
		mind.monster_BLOCK = zombie_Goblin.BLOCK;
		mind.monster_HP = zombie_Goblin.HP;
		mind.monster_AP = zombie_Goblin.AP;
		mind.monster_WeaponBonus = zombie_Goblin.WeaponBonus;
		mind.monster_EXPVAL = zombie_Goblin.EXPVAL;
		mind.monster_MINDAMAGE = zombie_Goblin.MINDAMAGE;
		mind.monster_MAXDAMAGE = zombie_Goblin.MAXDAMAGE;
		mind.monster_AggroRange = zombie_Goblin.AggroRange;
		mind.monster_MeleeRange = zombie_Goblin.MeleeRange;
		mind.monster_MagicRange = zombie_Goblin.MagicRange;
		mind.monster_ProjectileRange = zombie_Goblin.ProjectileRange;
		mind.monster_Gold = zombie_Goblin.Gold;
		mind.monster_Silver = zombie_Goblin.Silver;
		mind.monster_Copper = zombie_Goblin.Copper;
	}

	/// <summary>
	/// Same copy from the insane goblin sheet, the last of the five.
	/// </summary>
	public void Insanegoblin()
	{
		mind.monster_Description = insane_Goblin.Description;
		mind.monster_STR = insane_Goblin.STR;
		mind.monster_DEX = insane_Goblin.DEX;
		mind.monster_CON = insane_Goblin.CON;
		mind.monster_INT = insane_Goblin.INT;
		mind.monster_AGI = insane_Goblin.AGI;
		mind.monster_LUC = insane_Goblin.LUC;
		mind.monster_UNITS = insane_Goblin.UNITS;
		mind.monster_BLOCK = insane_Goblin.BLOCK;
		mind.monster_HP = insane_Goblin.HP;
		mind.monster_AP = insane_Goblin.AP;
		mind.monster_WeaponBonus = insane_Goblin.WeaponBonus;
		mind.monster_EXPVAL = insane_Goblin.EXPVAL;
		mind.monster_MINDAMAGE = insane_Goblin.MINDAMAGE;
		mind.monster_MAXDAMAGE = insane_Goblin.MAXDAMAGE;
		mind.monster_AggroRange = insane_Goblin.AggroRange;
		mind.monster_MeleeRange = insane_Goblin.MeleeRange;
		mind.monster_MagicRange = insane_Goblin.MagicRange;
		mind.monster_ProjectileRange = insane_Goblin.ProjectileRange;
		mind.monster_Gold = insane_Goblin.Gold;
		mind.monster_Silver = insane_Goblin.Silver;
		mind.monster_Copper = insane_Goblin.Copper;
	}
}
