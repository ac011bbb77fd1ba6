/*
 * Two MonoBehaviours load monster stat sheets from XML text assets and copy a selected sheet into
 * the shared mind monster fields. Spiders_xml_script handles the spider classes, and
 * Spitters_xml_script handles the five spitter classes defined here; five zombie data classes of
 * the same shape follow. Both scripts work the same way: in Start, for each kind, they set
 * _FileName and _Type, call LoadXML to put the asset text into _data, then call DeserializeObject
 * to build a serializer chosen by _Type and parse _data. Those fields are shared scratch state, so
 * the order of assignment matters. Each object survives scene loads until mind.ALLDIE is set.
 */
using UnityEngine;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

/// <summary>
/// Keeps one parsed instance per spider kind. The instances are filled once in Start and read by
/// the five copy methods.
/// </summary>
[Serializable]
public class Spiders_xml_script : MonoBehaviour
{
	/// <summary>
	/// Each stays null when the quest check in Start fails, and keeps default values when its asset
	/// is missing.
	/// </summary>
	private PoisonSpider poison_Spider;
	private DesertSpider desert_Spider;
	private TombSpider tomb_Spider;
	private ZombieSpider zombie_Spider;
	private SpiderQueen spider_Queen;

	/// <summary>
	/// Text of the last asset loaded. LoadXML resets it to an empty string first, so it is never
	/// null after a load.
	/// </summary>
	private string _data;
	private string _FileLocation;
	/// <summary>
	/// _FileName picks the asset under XML_Monster, and _Type picks the serializer. Both must be
	/// set before LoadXML and DeserializeObject, since those methods take no names of their own.
	/// </summary>
	private string _FileName;
	private string _Type;
	
	
	// Use this for initialization
    // Awake is always called before any Start functions
	public void Awake()
	{
		// Set DontDestroyOnLoad on the go
		DontDestroyOnLoad(transform.gameObject);
		
	}
	
	/// <summary>
	/// Runs once per object. Because the object is kept across scenes, the quest active at that
	/// moment decides whether any spider stats are loaded.
	/// </summary>
	public void Start ()
	{
		// Loading is skipped for these four quests. The spitter script checks FamilyCrypt here
		// instead of Mushrooms.
		if(mind.playerActiveQuest != "Rat_Problem" && mind.playerActiveQuest != "Goblins" && mind.playerActiveQuest != "Mushrooms" && mind.playerActiveQuest != "Town"){
			
			//Poison Spider Init xml
			
			_FileName = "PoisonSpider";
			_Type = "PoisonSpider";
			// The default instance comes first, so a missing asset still leaves a non-null object
			// with zero stats.
			poison_Spider = new PoisonSpider();
		
			LoadXML();
		
			// _data cannot be null here because LoadXML starts from an empty string. An empty
			// value means there was no asset or no readable node, and parsing is skipped. For
			// example, if XML_Monster/PoisonSpider does not exist, poison_Spider keeps HP 0.
			if (_data.ToString() != "") 
			{
				poison_Spider = (PoisonSpider)DeserializeObject(_data);
			}
			
			//Desert Spider Init xml
			
			_FileName = "DesertSpider";
			_Type = "DesertSpider";
			desert_Spider = new DesertSpider();
		
			LoadXML();
		
			if (_data.ToString() != "") 
			{
				desert_Spider = (DesertSpider)DeserializeObject(_data);
			}
			
			//Tomb Spider Init xml
			
			_FileName = "TombSpider";
			_Type = "TombSpider";
			tomb_Spider = new TombSpider();
		
			LoadXML();
		
			if (_data.ToString() != "") 
			{
				tomb_Spider = (TombSpider)DeserializeObject(_data);
			}
			
			//Zombie Spider Init xml
			
			_FileName = "ZombieSpider";
			_Type = "ZombieSpider";
			zombie_Spider = new ZombieSpider();
		
			LoadXML();
		
			if (_data.ToString() != "") 
			{
				zombie_Spider = (ZombieSpider)DeserializeObject(_data);
			}
			
			//Spider Queen Init xml
			
			_FileName = "Spiderqueen";
			// The file name Spiderqueen and the type key SpiderQueen differ in case. Only _Type
			// has to match the class name.
			_Type = "SpiderQueen";
			spider_Queen = new SpiderQueen();
		
			LoadXML();
		
			if (_data.ToString() != "") 
			{
				spider_Queen = (SpiderQueen)DeserializeObject(_data);
			}
			
		}
	}
	
	
	public void Update(){
		
		// Checked every frame. Once it is true, this object and all the spider stats it holds are
		// destroyed.
		if(mind.ALLDIE){
			Destroy(gameObject);
		}
		
	}
	
	public string UTF8ByteArrayToString(byte[] characters) 
	{
		// An encoding built this way replaces malformed bytes rather than throwing.
		UTF8Encoding encoding = new UTF8Encoding();
		String constructedString = encoding.GetString(characters);
		return (constructedString);
	}
	
	public byte[] StringToUTF8ByteArray(String pXmlString) 
	{
		UTF8Encoding encoding = new UTF8Encoding();
		byte[] byteArray = encoding.GetBytes(pXmlString);
		return byteArray;
	}
	
	[Boo.Lang.DuckTyped]
	public object DeserializeObject(String pXmlizedString) 
	{
		// No branch matches an unknown _Type. In that case xs stays null and the final Deserialize
		// call throws NullReferenceException.
		XmlSerializer xs = null;
		
		if(_Type == "PoisonSpider"){
			xs = new XmlSerializer(typeof(PoisonSpider));	
		} 
		
		if(_Type == "DesertSpider"){
			xs = new XmlSerializer(typeof(DesertSpider));	
		} 
		
		if(_Type == "TombSpider"){
			xs = new XmlSerializer(typeof(TombSpider));	
		} 
		
		if(_Type == "ZombieSpider"){
			xs = new XmlSerializer(typeof(ZombieSpider));	
		} 
		
		if(_Type == "SpiderQueen"){
			xs = new XmlSerializer(typeof(SpiderQueen));	
		} 
		
		// Deserialize reads the UTF-8 bytes. A root element that does not match the selected type
		// throws InvalidOperationException, which propagates out of Start.
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
		return xs.Deserialize(memoryStream);
	}
	
	public void LoadXML()
	{
		// Reset first so that a missing asset gives an empty string rather than the previous
		// kind's text.
		_data = "";
		// The path is relative to a Resources folder and omits the extension. Resources.Load
		// returns null when nothing matches.
		TextAsset asset = (TextAsset)Resources.Load("XML_Monster/" + _FileName);
		if (asset != null) 
		{
			XmlTextReader reader = new XmlTextReader(new StringReader(asset.text));
			// Walking every node means malformed XML throws XmlException here. The text is stored
			// only after at least one node has been read.
			while(reader.Read())
			{
				_data = asset.text;
			}
		} 
	}
	
	/// <summary>
	/// Copies all 22 poison spider values into the mind fields, replacing the current monster's
	/// stats. The loading branch of Start must have run, or poison_Spider is null and the first
	/// access throws.
	/// </summary>
	public void Poisonspider(){
		mind.monster_Description = poison_Spider.Description;
		mind.monster_STR = poison_Spider.STR;
		mind.monster_DEX = poison_Spider.DEX;
		mind.monster_CON = poison_Spider.CON;
		mind.monster_INT = poison_Spider.INT;
		mind.monster_AGI = poison_Spider.AGI;
		mind.monster_LUC = poison_Spider.LUC;
		mind.monster_UNITS = poison_Spider.UNITS;
		mind.monster_BLOCK = poison_Spider.BLOCK;
		mind.monster_HP = poison_Spider.HP;
		mind.monster_AP = poison_Spider.AP;
		mind.monster_WeaponBonus = poison_Spider.WeaponBonus;
		mind.monster_EXPVAL = poison_Spider.EXPVAL;
		mind.monster_MINDAMAGE = poison_Spider.MINDAMAGE;
		mind.monster_MAXDAMAGE = poison_Spider.MAXDAMAGE;
		mind.monster_AggroRange = poison_Spider.AggroRange;
		mind.monster_MeleeRange = poison_Spider.MeleeRange;
		mind.monster_MagicRange = poison_Spider.MagicRange;
		mind.monster_ProjectileRange = poison_Spider.ProjectileRange;
		mind.monster_Gold = poison_Spider.Gold;
		mind.monster_Silver = poison_Spider.Silver;
		mind.monster_Copper = poison_Spider.Copper;
	
	}
	
	/// <summary>
	/// Same copy, taken from desert_Spider. The same precondition on Start applies.
	/// </summary>
	public void Desertspider(){
		mind.monster_Description = desert_Spider.Description;
		mind.monster_STR = desert_Spider.STR;
		mind.monster_DEX = desert_Spider.DEX;
		mind.monster_CON = desert_Spider.CON;
		mind.monster_INT = desert_Spider.INT;
		mind.monster_AGI = desert_Spider.AGI;
		mind.monster_LUC = desert_Spider.LUC;
		mind.monster_UNITS = desert_Spider.UNITS;
		mind.monster_BLOCK = desert_Spider.BLOCK;
		mind.monster_HP = desert_Spider.HP;
		mind.monster_AP = desert_Spider.AP;
		mind.monster_WeaponBonus = desert_Spider.WeaponBonus;
		mind.monster_EXPVAL = desert_Spider.EXPVAL;
		mind.monster_MINDAMAGE = desert_Spider.MINDAMAGE;
		mind.monster_MAXDAMAGE = desert_Spider.MAXDAMAGE;
		mind.monster_AggroRange = desert_Spider.AggroRange;
		mind.monster_MeleeRange = desert_Spider.MeleeRange;
		mind.monster_MagicRange = desert_Spider.MagicRange;
		mind.monster_ProjectileRange = desert_Spider.ProjectileRange;
		mind.monster_Gold = desert_Spider.Gold;
		mind.monster_Silver = desert_Spider.Silver;
		mind.monster_Copper = desert_Spider.Copper;
	
	}
	
	/// <summary>
	/// Same copy, taken from tomb_Spider. The same precondition on Start applies.
	/// </summary>
	public void Tombspider(){
		mind.monster_Description = tomb_Spider.Description;
		mind.monster_STR = tomb_Spider.STR;
		mind.monster_DEX = tomb_Spider.DEX;
		mind.monster_CON = tomb_Spider.CON;
		mind.monster_INT = tomb_Spider.INT;
		mind.monster_AGI = tomb_Spider.AGI;
		mind.monster_LUC = tomb_Spider.LUC;
		mind.monster_UNITS = tomb_Spider.UNITS;
		mind.monster_BLOCK = tomb_Spider.BLOCK;
		mind.monster_HP = tomb_Spider.HP;
		mind.monster_AP = tomb_Spider.AP;
		mind.monster_WeaponBonus = tomb_Spider.WeaponBonus;
		mind.monster_EXPVAL = tomb_Spider.EXPVAL;
		mind.monster_MINDAMAGE = tomb_Spider.MINDAMAGE;
		mind.monster_MAXDAMAGE = tomb_Spider.MAXDAMAGE;
		mind.monster_AggroRange = tomb_Spider.AggroRange;
		mind.monster_MeleeRange = tomb_Spider.MeleeRange;
		mind.monster_MagicRange = tomb_Spider.MagicRange;
		mind.monster_ProjectileRange = tomb_Spider.ProjectileRange;
		mind.monster_Gold = tomb_Spider.Gold;
		mind.monster_Silver = tomb_Spider.Silver;
		mind.monster_Copper = tomb_Spider.Copper;
	
	}
	
	/// <summary>
	/// Same copy, taken from zombie_Spider. The same precondition on Start applies.
	/// </summary>
	public void Zombiespider(){
		mind.monster_Description = zombie_Spider.Description;
		mind.monster_STR = zombie_Spider.STR;
		mind.monster_DEX = zombie_Spider.DEX;
		mind.monster_CON = zombie_Spider.CON;
		mind.monster_INT = zombie_Spider.INT;
		mind.monster_AGI = zombie_Spider.AGI;
		mind.monster_LUC = zombie_Spider.LUC;
		mind.monster_UNITS = zombie_Spider.UNITS;
		mind.monster_BLOCK = zombie_Spider.BLOCK;
		mind.monster_HP = zombie_Spider.HP;
		mind.monster_AP = zombie_Spider.AP;
		mind.monster_WeaponBonus = zombie_Spider.WeaponBonus;
		mind.monster_EXPVAL = zombie_Spider.EXPVAL;
		mind.monster_MINDAMAGE = zombie_Spider.MINDAMAGE;
		mind.monster_MAXDAMAGE = zombie_Spider.MAXDAMAGE;
		mind.monster_AggroRange = zombie_Spider.AggroRange;
		mind.monster_MeleeRange = zombie_Spider.MeleeRange;
		mind.monster_MagicRange = zombie_Spider.MagicRange;
		mind.monster_ProjectileRange = zombie_Spider.ProjectileRange;
		mind.monster_Gold = zombie_Spider.Gold;
		mind.monster_Silver = zombie_Spider.Silver;
		mind.monster_Copper = zombie_Spider.Copper;
	
	}
	
	/// <summary>
	/// Same copy, taken from spider_Queen, which was parsed from the Spiderqueen asset.
	/// </summary>
	public void Spiderqueen(){
		mind.monster_Description = spider_Queen.Description;
		mind.monster_STR = spider_Queen.STR;
		mind.monster_DEX = spider_Queen.DEX;
		mind.monster_CON = spider_Queen.CON;
		mind.monster_INT = spider_Queen.INT;
		mind.monster_AGI = spider_Queen.AGI;
		mind.monster_LUC = spider_Queen.LUC;
		mind.monster_UNITS = spider_Queen.UNITS;
		mind.monster_BLOCK = spider_Queen.BLOCK;
		mind.monster_HP = spider_Queen.HP;
		mind.monster_AP = spider_Queen.AP;
		mind.monster_WeaponBonus = spider_Queen.WeaponBonus;
		mind.monster_EXPVAL = spider_Queen.EXPVAL;
		mind.monster_MINDAMAGE = spider_Queen.MINDAMAGE;
		mind.monster_MAXDAMAGE = spider_Queen.MAXDAMAGE;
		mind.monster_AggroRange = spider_Queen.AggroRange;
		mind.monster_MeleeRange = spider_Queen.MeleeRange;
		mind.monster_MagicRange = spider_Queen.MagicRange;
		mind.monster_ProjectileRange = spider_Queen.ProjectileRange;
		mind.monster_Gold = spider_Queen.Gold;
		mind.monster_Silver = spider_Queen.Silver;
		mind.monster_Copper = spider_Queen.Copper;
	
	}
	
}


/// <summary>
/// Has the same fields as the spider classes but no explicit constructor. The implicit public
/// parameterless constructor satisfies XmlSerializer and the new calls in Start.
/// </summary>
[Serializable]
public class AngrySpitter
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
/// Its XML root element must be named PoisonSpitter. Missing child elements leave their fields at
/// default values.
/// </summary>
[Serializable]
public class PoisonSpitter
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

[Serializable]
public class NormalSpitter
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


[Serializable]
public class ZombieSpitter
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
/// Its root element must be SpitterKing, and the asset uses the same name.
/// </summary>
[Serializable]
public class SpitterKing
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
/// Follows the same load-and-copy flow as Spiders_xml_script, for the five spitter kinds.
/// </summary>
[Serializable]
public class Spitters_xml_script : MonoBehaviour
{
	/// <summary>
	/// Each stays null if the quest check fails, and keeps defaults if its asset is absent.
	/// </summary>
	private AngrySpitter angry_Spitter;
	private PoisonSpitter poison_Spitter;
	private NormalSpitter normal_Spitter;
	private ZombieSpitter zombie_Spitter;
	private SpitterKing spitter_King;

	/// <summary>
	/// Reset to an empty string by every LoadXML call, then holds that asset's text.
	/// </summary>
	private string _data;
	private string _FileLocation;
	/// <summary>
	/// Set together with _Type before each LoadXML and DeserializeObject pair.
	/// </summary>
	private string _FileName;
	private string _Type;
	
	
	// Use this for initialization
    // Awake is always called before any Start functions
	public void Awake()
	{
		// Set DontDestroyOnLoad on the go
		DontDestroyOnLoad(transform.gameObject);
		
	}
	
	/// <summary>
	/// Runs once for the lifetime of this kept object. The quest active at that moment decides
	/// whether spitter stats are loaded.
	/// </summary>
	public void Start ()
	{
		// Skips loading for these four quests, which include FamilyCrypt. None of the five fields
		// are created in that case.
		if(mind.playerActiveQuest != "FamilyCrypt" && mind.playerActiveQuest != "Goblins" && mind.playerActiveQuest != "Rat_Problem" && mind.playerActiveQuest != "Town"){
			
			//Angry Spitter Init xml
			
			_FileName = "AngrySpitter";
			_Type = "AngrySpitter";
			angry_Spitter = new AngrySpitter();
		
			LoadXML();
		
			// An empty string means the asset was missing or had no nodes. The default instance
			// with zero values is then kept.
			if (_data.ToString() != "") 
			{
				angry_Spitter = (AngrySpitter)DeserializeObject(_data);
			}
			
			//Poison Spitter Init xml
			
			_FileName = "PoisonSpitter";
			_Type = "PoisonSpitter";
			poison_Spitter = new PoisonSpitter();
		
			LoadXML();
		
			if (_data.ToString() != "") 
			{
				poison_Spitter = (PoisonSpitter)DeserializeObject(_data);
			}
			
			//Normal Spitter Init xml
			
			_FileName = "NormalSpitter";
			_Type = "NormalSpitter";
			normal_Spitter = new NormalSpitter();
		
			LoadXML();
		
			if (_data.ToString() != "") 
			{
				normal_Spitter = (NormalSpitter)DeserializeObject(_data);
			}
			
			//Zombie Spitter Init xml
			
			_FileName = "ZombieSpitter";
			_Type = "ZombieSpitter";
			zombie_Spitter = new ZombieSpitter();
		
			LoadXML();
		
			if (_data.ToString() != "") 
			{
				zombie_Spitter = (ZombieSpitter)DeserializeObject(_data);
			}
			
			//Spitter King Init xml
			
			_FileName = "SpitterKing";
			// Here the file name and the type key are the same.
			_Type = "SpitterKing";
			spitter_King = new SpitterKing();
		
			LoadXML();
		
			if (_data.ToString() != "") 
			{
				spitter_King = (SpitterKing)DeserializeObject(_data);
			}
			
		}
	}
	
	
	public void Update(){
		
		// Once it is true, the object and its spitter stats are destroyed in that frame.
		if(mind.ALLDIE){
			Destroy(gameObject);
		}
		
	}
	
	public string UTF8ByteArrayToString(byte[] characters) 
	{
		// An encoding built this way replaces invalid byte sequences rather than throwing.
		UTF8Encoding encoding = new UTF8Encoding();
		String constructedString = encoding.GetString(characters);
		return (constructedString);
	}
	
	public byte[] StringToUTF8ByteArray(String pXmlString) 
	{
		UTF8Encoding encoding = new UTF8Encoding();
		byte[] byteArray = encoding.GetBytes(pXmlString);
		return byteArray;
	}
	
	[Boo.Lang.DuckTyped]
	public object DeserializeObject(String pXmlizedString) 
	{
		// Only the branch whose name equals _Type runs. An unmatched _Type leaves xs null, so the
		// last line throws.
		XmlSerializer xs = null;
		
		if(_Type == "AngrySpitter"){
			xs = new XmlSerializer(typeof(AngrySpitter));	
		} 
		
		if(_Type == "PoisonSpitter"){
			xs = new XmlSerializer(typeof(PoisonSpitter));	
		} 
		
		if(_Type == "NormalSpitter"){
			xs = new XmlSerializer(typeof(NormalSpitter));	
		} 
		
		if(_Type == "ZombieSpitter"){
			xs = new XmlSerializer(typeof(ZombieSpitter));	
		} 
		
		if(_Type == "SpitterKing"){
			xs = new XmlSerializer(typeof(SpitterKing));	
		} 
		
		// Bytes are parsed from a memory stream. A root element that does not match the chosen
		// type throws InvalidOperationException.
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
		return xs.Deserialize(memoryStream);
	}
	
	public void LoadXML()
	{
		// Cleared first so stale text from the previous kind cannot be parsed as this one.
		_data = "";
		TextAsset asset = (TextAsset)Resources.Load("XML_Monster/" + _FileName);
		if (asset != null) 
		{
			XmlTextReader reader = new XmlTextReader(new StringReader(asset.text));
			// Reading every node makes malformed XML throw XmlException before parsing. _data is
			// assigned only if at least one node is read.
			while(reader.Read())
			{
				_data = asset.text;
			}
		} 
	}
	
	/// <summary>
	/// Copies all 22 angry spitter values into the mind fields. It requires Start to have loaded
	/// angry_Spitter, otherwise the first access throws.
	/// </summary>
	public void Angryspitter(){
		mind.monster_Description = angry_Spitter.Description;
		mind.monster_STR = angry_Spitter.STR;
		mind.monster_DEX = angry_Spitter.DEX;
		mind.monster_CON = angry_Spitter.CON;
		mind.monster_INT = angry_Spitter.INT;
		mind.monster_AGI = angry_Spitter.AGI;
		mind.monster_LUC = angry_Spitter.LUC;
		mind.monster_UNITS = angry_Spitter.UNITS;
		mind.monster_BLOCK = angry_Spitter.BLOCK;
		mind.monster_HP = angry_Spitter.HP;
		mind.monster_AP = angry_Spitter.AP;
		mind.monster_WeaponBonus = angry_Spitter.WeaponBonus;
		mind.monster_EXPVAL = angry_Spitter.EXPVAL;
		mind.monster_MINDAMAGE = angry_Spitter.MINDAMAGE;
		mind.monster_MAXDAMAGE = angry_Spitter.MAXDAMAGE;
		mind.monster_AggroRange = angry_Spitter.AggroRange;
		mind.monster_MeleeRange = angry_Spitter.MeleeRange;
		mind.monster_MagicRange = angry_Spitter.MagicRange;
		mind.monster_ProjectileRange = angry_Spitter.ProjectileRange;
		mind.monster_Gold = angry_Spitter.Gold;
		mind.monster_Silver = angry_Spitter.Silver;
		mind.monster_Copper = angry_Spitter.Copper;
	
	}
	
	/// <summary>
	/// Same copy, taken from poison_Spitter. The same precondition on Start applies.
	/// </summary>
	public void Poisonspitter(){
		mind.monster_Description = poison_Spitter.Description;
		mind.monster_STR = poison_Spitter.STR;
		mind.monster_DEX = poison_Spitter.DEX;
		mind.monster_CON = poison_Spitter.CON;
		mind.monster_INT = poison_Spitter.INT;
		mind.monster_AGI = poison_Spitter.AGI;
		mind.monster_LUC = poison_Spitter.LUC;
		mind.monster_UNITS = poison_Spitter.UNITS;
		mind.monster_BLOCK = poison_Spitter.BLOCK;
		mind.monster_HP = poison_Spitter.HP;
		mind.monster_AP = poison_Spitter.AP;
		mind.monster_WeaponBonus = poison_Spitter.WeaponBonus;
		mind.monster_EXPVAL = poison_Spitter.EXPVAL;
		mind.monster_MINDAMAGE = poison_Spitter.MINDAMAGE;
		mind.monster_MAXDAMAGE = poison_Spitter.MAXDAMAGE;
		mind.monster_AggroRange = poison_Spitter.AggroRange;
		mind.monster_MeleeRange = poison_Spitter.MeleeRange;
		mind.monster_MagicRange = poison_Spitter.MagicRange;
		mind.monster_ProjectileRange = poison_Spitter.ProjectileRange;
		mind.monster_Gold = poison_Spitter.Gold;
		mind.monster_Silver = poison_Spitter.Silver;
		mind.monster_Copper = poison_Spitter.Copper;
	
	}
	
	/// <summary>
	/// Same copy, taken from normal_Spitter. The same precondition on Start applies.
	/// </summary>
	public void Normalspitter(){
		mind.monster_Description = normal_Spitter.Description;
		mind.monster_STR = normal_Spitter.STR;
		mind.monster_DEX = normal_Spitter.DEX;
		mind.monster_CON = normal_Spitter.CON;
		mind.monster_INT = normal_Spitter.INT;
		mind.monster_AGI = normal_Spitter.AGI;
		mind.monster_LUC = normal_Spitter.LUC;
		mind.monster_UNITS = normal_Spitter.UNITS;
		mind.monster_BLOCK = normal_Spitter.BLOCK;
		mind.monster_HP = normal_Spitter.HP;
		mind.monster_AP = normal_Spitter.AP;
		mind.monster_WeaponBonus = normal_Spitter.WeaponBonus;
		mind.monster_EXPVAL = normal_Spitter.EXPVAL;
		mind.monster_MINDAMAGE = normal_Spitter.MINDAMAGE;
		mind.monster_MAXDAMAGE = normal_Spitter.MAXDAMAGE;
		mind.monster_AggroRange = normal_Spitter.AggroRange;
		mind.monster_MeleeRange = normal_Spitter.MeleeRange;
		mind.monster_MagicRange = normal_Spitter.MagicRange;
		mind.monster_ProjectileRange = normal_Spitter.ProjectileRange;
		mind.monster_Gold = normal_Spitter.Gold;
		mind.monster_Silver = normal_Spitter.Silver;
		mind.monster_Copper = normal_Spitter.Copper;
	
	}
	
	/// <summary>
	/// Same copy, taken from zombie_Spitter. The same precondition on Start applies.
	/// </summary>
	public void Zombiespitter(){
		mind.monster_Description = zombie_Spitter.Description;
		mind.monster_STR = zombie_Spitter.STR;
		mind.monster_DEX = zombie_Spitter.DEX;
		mind.monster_CON = zombie_Spitter.CON;
		mind.monster_INT = zombie_Spitter.INT;
		mind.monster_AGI = zombie_Spitter.AGI;
		mind.monster_LUC = zombie_Spitter.LUC;
		mind.monster_UNITS = zombie_Spitter.UNITS;
		mind.monster_BLOCK = zombie_Spitter.BLOCK;
		mind.monster_HP = zombie_Spitter.HP;
		mind.monster_AP = zombie_Spitter.AP;
		mind.monster_WeaponBonus = zombie_Spitter.WeaponBonus;
		mind.monster_EXPVAL = zombie_Spitter.EXPVAL;
		mind.monster_MINDAMAGE = zombie_Spitter.MINDAMAGE;
		mind.monster_MAXDAMAGE = zombie_Spitter.MAXDAMAGE;
		mind.monster_AggroRange = zombie_Spitter.AggroRange;
		mind.monster_MeleeRange = zombie_Spitter.MeleeRange;
		mind.monster_MagicRange = zombie_Spitter.MagicRange;
		mind.monster_ProjectileRange = zombie_Spitter.ProjectileRange;
		mind.monster_Gold = zombie_Spitter.Gold;
		mind.monster_Silver = zombie_Spitter.Silver;
		mind.monster_Copper = zombie_Spitter.Copper;
	
	}
	
	/// <summary>
	/// Same copy, taken from spitter_King, which was parsed from the SpitterKing asset.
	/// </summary>
	public void Spitterking(){
		mind.monster_Description = spitter_King.Description;
		mind.monster_STR = spitter_King.STR;
		mind.monster_DEX = spitter_King.DEX;
		mind.monster_CON = spitter_King.CON;
		mind.monster_INT = spitter_King.INT;
		mind.monster_AGI = spitter_King.AGI;
		mind.monster_LUC = spitter_King.LUC;
		mind.monster_UNITS = spitter_King.UNITS;
		mind.monster_BLOCK = spitter_King.BLOCK;
		mind.monster_HP = spitter_King.HP;
		mind.monster_AP = spitter_King.AP;
		mind.monster_WeaponBonus = spitter_King.WeaponBonus;
		mind.monster_EXPVAL = spitter_King.EXPVAL;
		mind.monster_MINDAMAGE = spitter_King.MINDAMAGE;
		mind.monster_MAXDAMAGE = spitter_King.MAXDAMAGE;
		mind.monster_AggroRange = spitter_King.AggroRange;
		mind.monster_MeleeRange = spitter_King.MeleeRange;
		mind.monster_MagicRange = spitter_King.MagicRange;
		mind.monster_ProjectileRange = spitter_King.ProjectileRange;
		mind.monster_Gold = spitter_King.Gold;
		mind.monster_Silver = spitter_King.Silver;
		mind.monster_Copper = spitter_King.Copper;
	
	}
	
}


/// <summary>
/// Has the same field set as the other monster classes. XmlSerializer would map it the same way,
/// with a root element named after the class.
/// </summary>
[Serializable]
public class DustyZombie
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


[Serializable]
public class EvilZombie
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

[Serializable]
public class NormalZombie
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
/// The class name is used as it stands, so a matching XML root element must carry this exact name.
/// </summary>
[Serializable]
public class ZombieZombie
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
/// Has the same shape as the other zombie classes, and its implicit parameterless constructor is
/// usable by XmlSerializer.
/// </summary>
[Serializable]
public class ZombieKing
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
