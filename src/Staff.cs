/*
 * Loads staff records from XML text assets under XML_Weapons in Resources and copies them into the
 * weapon arrays on mind. Start walks numbers from 800 up to numberend, builds each file name, has
 * LoadXML put the asset text into the shared _data field, and deserializes that text into the
 * matching Staff field. _FileName, _Type and _data carry state between these calls, so _FileName
 * must be set before LoadXML and _Type before DeserializeObject. The MakeStaff methods then copy
 * one loaded record into slot 800, 801 or 802 of the mind arrays. The object survives scene loads
 * and destroys itself once mind.ALLDIE is set.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Same field set as Singlehander; by default XmlSerializer maps each public field to a child
/// element of the same name.
/// </summary>
[Serializable()]
public class Staff
{
	public string Description;
	public int ItemNumber;
	public string Type;
	public string Icon;
	public string Prefab;
	public int NeededLevel;
	public bool Curse;
	public string Cursetype;
	public int STR;
	public int DEX;
	public int INT;
	public int AGI;
	public int LUC;
	public int HP;
	public int Armor;
	public int BLOCK;
	public int WeaponBonus;
	public int MinDamage;
	public int MaxDamage;
	public int MP;
	public int Gold;
	public int Silver;
	public int Copper;
	public float Weight;
}

[Serializable()]
public class Staff_xml_script : MonoBehaviour
{
	private Staff staff_800;
	private Staff staff_801;
	private Staff staff_802;
	private string _data;
	private string _FileLocation;
	private string _FileName;
	private string _Type;
	private int number;
	/// <summary>
	/// Last number Start tries, inclusive; at 800 the loop runs once, so only staff_800 is loaded
	/// and staff_801 and staff_802 stay null.
	/// </summary>
	private int numberend = 800;

	public void Awake()
	{
		// Keeps the loaded staffs alive across scene loads; Update is what removes this object.
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}

	public void Start()
	{
		number = 800;
		while (number <= numberend)
		{
			// For number 800 this gives Staff800, which LoadXML turns into the path
			// XML_Weapons/Staff800.
			_FileName = 
				"Staff" + number;
			_Type = "Staff";
			if (number == 800)
			{
				// The fresh Staff, with default field values, is what remains when the asset is
				// missing, because deserialization is then skipped.
				staff_800 = new Staff();
				// Reads _FileName and overwrites _data, so the text from the previous number never
				// carries over.
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					staff_800 = (Staff)DeserializeObject(_data);
				}
			}
			if (number == 801)
			{
				staff_801 = new Staff();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					staff_801 = (Staff)DeserializeObject(_data);
				}
			}
			if (number == 802)
			{
				staff_802 = new Staff();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					staff_802 = (Staff)DeserializeObject(_data);
				}
			}
			number++;
		}
	}

	public void Update()
	{
		// Checked every frame; once the flag is true the loaded records go away with this object.
		if (mind.ALLDIE == true)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public string UTF8ByteArrayToString(byte[] characters)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetString(characters);
	}

	/// <summary>
	/// Used by DeserializeObject to turn the XML string back into bytes for a stream.
	/// </summary>
	public byte[] StringToUTF8ByteArray(string pXmlString)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetBytes(pXmlString);
	}

	[Boo.Lang.DuckTyped()]
	public object DeserializeObject(string pXmlizedString)
	{
		XmlSerializer xs = null;
		// Start sets _Type to Staff before every load.
		if (_Type == "Staff")
		{
			xs = new XmlSerializer(typeof(Staff));
		}
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
		// The stream holds exactly the string's UTF-8 bytes and is read from its start;
		// XmlSerializer reports malformed or mismatched XML as an InvalidOperationException.
		return xs.Deserialize(memoryStream);
	}

	public void LoadXML()
	{
		// Resources.Load takes a path without file extension and returns null when no asset exists
		// there.
		TextAsset textAsset = (TextAsset)Resources.Load(
			"XML_Weapons/" + _FileName);
		string data = null;
		if (textAsset != null)
		{
			XmlTextReader xmlTextReader = new XmlTextReader(new StringReader(textAsset.text));
			// With no resolver, DTDs or external entities named in the text are not fetched while
			// parsing.
			xmlTextReader.XmlResolver = null;
			// Reading every node parses the whole text, so malformed XML throws here; data is set
			// only if at least one node is read.
			while (xmlTextReader.Read())
			{
				data = textAsset.text;
			}
		}
		// Stays null when the asset is missing, which makes Start skip deserialization.
		_data = data;
	}

	/// <summary>
	/// Copies staff_800 into index 800 of each mind weapon array, so Start must have loaded
	/// staff_800 before this runs.
	/// </summary>
	public void MakeStaff800()
	{
		mind.weapon_Description[800] = staff_800.Description;
		// weapon_ItemNumber is one value, not an array slot, so each MakeStaff call overwrites it.
		mind.weapon_ItemNumber = staff_800.ItemNumber;
		mind.weapon_Type[800] = staff_800.Type;
		mind.weapon_Icon[800] = staff_800.Icon;
		mind.weapon_Prefab[800] = staff_800.Prefab;
		mind.weapon_NeededLevel[800] = staff_800.NeededLevel;
		mind.weapon_Curse[800] = staff_800.Curse;
		mind.weapon_Cursetype[800] = staff_800.Cursetype;
		mind.weapon_STR[800] = staff_800.STR;
		mind.weapon_DEX[800] = staff_800.DEX;
		mind.weapon_INT[800] = staff_800.INT;
		mind.weapon_AGI[800] = staff_800.AGI;
		mind.weapon_LUC[800] = staff_800.LUC;
		mind.weapon_BLOCK[800] = staff_800.BLOCK;
		mind.weapon_HP[800] = staff_800.HP;
		mind.weapon_Armor[800] = staff_800.Armor;
		mind.weapon_WeaponBonus[800] = staff_800.WeaponBonus;
		mind.weapon_MinDamage[800] = staff_800.MinDamage;
		mind.weapon_MaxDamage[800] = staff_800.MaxDamage;
		// The record's MP field lands in weapon_ManaPoints.
		mind.weapon_ManaPoints[800] = staff_800.MP;
		mind.weapon_Gold[800] = staff_800.Gold;
		mind.weapon_Silver[800] = staff_800.Silver;
		mind.weapon_Copper[800] = staff_800.Copper;
		mind.weapon_Weight[800] = staff_800.Weight;
	}

	/// <summary>
	/// Copies staff_801 into index 801 of the mind arrays; Start must have loaded staff_801 first.
	/// </summary>
	public void MakeStaff801()
	{
		mind.weapon_Description[801] = staff_801.Description;
		mind.weapon_ItemNumber = staff_801.ItemNumber;
		mind.weapon_Type[801] = staff_801.Type;
		mind.weapon_Icon[801] = staff_801.Icon;
		mind.weapon_Prefab[801] = staff_801.Prefab;
		mind.weapon_NeededLevel[801] = staff_801.NeededLevel;
		mind.weapon_Curse[801] = staff_801.Curse;
		mind.weapon_Cursetype[801] = staff_801.Cursetype;
		mind.weapon_STR[801] = staff_801.STR;
		mind.weapon_DEX[801] = staff_801.DEX;
		mind.weapon_INT[801] = staff_801.INT;
		mind.weapon_AGI[801] = staff_801.AGI;
		mind.weapon_LUC[801] = staff_801.LUC;
		mind.weapon_BLOCK[801] = staff_801.BLOCK;
		mind.weapon_HP[801] = staff_801.HP;
		mind.weapon_Armor[801] = staff_801.Armor;
		mind.weapon_WeaponBonus[801] = staff_801.WeaponBonus;
		mind.weapon_MinDamage[801] = staff_801.MinDamage;
		mind.weapon_MaxDamage[801] = staff_801.MaxDamage;
		mind.weapon_ManaPoints[801] = staff_801.MP;
		mind.weapon_Gold[801] = staff_801.Gold;
		mind.weapon_Silver[801] = staff_801.Silver;
		mind.weapon_Copper[801] = staff_801.Copper;
		mind.weapon_Weight[801] = staff_801.Weight;
	}

	/// <summary>
	/// Copies staff_802 into index 802 of the mind arrays; Start must have loaded staff_802 first.
	/// </summary>
	public void MakeStaff802()
	{
		mind.weapon_Description[802] = staff_802.Description;
		mind.weapon_ItemNumber = staff_802.ItemNumber;
		mind.weapon_Type[802] = staff_802.Type;
		mind.weapon_Icon[802] = staff_802.Icon;
		mind.weapon_Prefab[802] = staff_802.Prefab;
		mind.weapon_NeededLevel[802] = staff_802.NeededLevel;
		mind.weapon_Curse[802] = staff_802.Curse;
		mind.weapon_Cursetype[802] = staff_802.Cursetype;
		mind.weapon_STR[802] = staff_802.STR;
		mind.weapon_DEX[802] = staff_802.DEX;
		mind.weapon_INT[802] = staff_802.INT;
		mind.weapon_AGI[802] = staff_802.AGI;
		mind.weapon_LUC[802] = staff_802.LUC;
		mind.weapon_BLOCK[802] = staff_802.BLOCK;
		mind.weapon_HP[802] = staff_802.HP;
		mind.weapon_Armor[802] = staff_802.Armor;
		mind.weapon_WeaponBonus[802] = staff_802.WeaponBonus;
		mind.weapon_MinDamage[802] = staff_802.MinDamage;
		mind.weapon_MaxDamage[802] = staff_802.MaxDamage;
		mind.weapon_ManaPoints[802] = staff_802.MP;
		mind.weapon_Gold[802] = staff_802.Gold;
		mind.weapon_Silver[802] = staff_802.Silver;
		mind.weapon_Copper[802] = staff_802.Copper;
		mind.weapon_Weight[802] = staff_802.Weight;
	}

	public virtual void Main()
	{
	}
}
