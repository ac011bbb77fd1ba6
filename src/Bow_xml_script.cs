using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Loads bows 700 to 704 once at start and keeps them for the whole session; MakeBowNNN copies one
/// of them into the shared mind tables.
/// </summary>
[Serializable]
public class Bow_xml_script : MonoBehaviour
{
	private Bow bow_700;
	private Bow bow_701;
	private Bow bow_702;
	private Bow bow_703;
	private Bow bow_704;
	private string _data;
	private string _FileName;
	private string _Type;
	private int number;
	/// <summary>
	/// Upper bound of the loading loop, inclusive: files Bow700 to Bow704.
	/// </summary>
	private int numberend = 704;

	public void Awake()
	{
		// Keeps the loaded records alive across scene loads, so the copy methods still work
		// later.
		DontDestroyOnLoad(transform.gameObject);
	}

	public void Start()
	{
		// One pass per number; for example, 701 reads "XML_Weapons/Bow701".
		number = 700;
		while (number <= numberend)
		{
			_FileName = "Bow" + number;
			_Type = "Bow";
			if (number == 700)
			{
				bow_700 = new Bow();
				LoadXML();
				// If the asset is missing or empty, the fresh default Bow stays in place.
				if (!string.IsNullOrEmpty(_data))
				{
					bow_700 = (Bow)DeserializeObject(_data);
				}
			}
			if (number == 701)
			{
				bow_701 = new Bow();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					bow_701 = (Bow)DeserializeObject(_data);
				}
			}
			if (number == 702)
			{
				bow_702 = new Bow();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					bow_702 = (Bow)DeserializeObject(_data);
				}
			}
			if (number == 703)
			{
				bow_703 = new Bow();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					bow_703 = (Bow)DeserializeObject(_data);
				}
			}
			if (number == 704)
			{
				bow_704 = new Bow();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					bow_704 = (Bow)DeserializeObject(_data);
				}
			}
			number++;
		}
	}

	public void Update()
	{
		// Removes this persistent object once the game signals that everything should be torn
		// down.
		if (mind.ALLDIE == true)
		{
			Destroy(gameObject);
		}
	}

	public byte[] StringToUTF8ByteArray(string pXmlString)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetBytes(pXmlString);
	}

	public object DeserializeObject(string pXmlizedString)
	{
		XmlSerializer xs = null;
		// The serializer is chosen by _Type, which must be set before this call.
		if (_Type == "Bow")
		{
			xs = new XmlSerializer(typeof(Bow));
		}
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextReader xmlReader = new XmlTextReader(memoryStream);
		// External entities and DTDs are not resolved.
		xmlReader.XmlResolver = null;
		return xs.Deserialize(xmlReader);
	}

	/// <summary>
	/// Sets _data to the asset text, or to null if the asset is missing. It reads from
	/// Resources/XML_Weapons/&lt;_FileName&gt;.
	/// </summary>
	public void LoadXML()
	{
		TextAsset textAsset = (TextAsset)Resources.Load("XML_Weapons/" + _FileName);
		string data = null;
		if (textAsset != null)
		{
			// A full pass over the document makes malformed XML throw here, before it is
			// deserialized.
			XmlTextReader xmlTextReader = new XmlTextReader(new StringReader(textAsset.text));
			xmlTextReader.XmlResolver = null;
			while (xmlTextReader.Read())
			{
				data = textAsset.text;
			}
		}
		_data = data;
	}

	/// <summary>
	/// Copies bow 700 into slot 700 of each mind table. It needs Start to have run first.
	/// </summary>
	public void MakeBow700()
	{
		mind.weapon_Description[700] = bow_700.Description;
		// This is a single shared value rather than a table slot, so the last call wins.
		mind.weapon_ItemNumber = bow_700.ItemNumber;
		mind.weapon_Type[700] = bow_700.Type;
		mind.weapon_Icon[700] = bow_700.Icon;
		mind.weapon_Prefab[700] = bow_700.Prefab;
		mind.weapon_NeededLevel[700] = bow_700.NeededLevel;
		mind.weapon_Curse[700] = bow_700.Curse;
		mind.weapon_Cursetype[700] = bow_700.Cursetype;
		mind.weapon_STR[700] = bow_700.STR;
		mind.weapon_DEX[700] = bow_700.DEX;
		mind.weapon_INT[700] = bow_700.INT;
		mind.weapon_AGI[700] = bow_700.AGI;
		mind.weapon_LUC[700] = bow_700.LUC;
		mind.weapon_BLOCK[700] = bow_700.BLOCK;
		mind.weapon_HP[700] = bow_700.HP;
		mind.weapon_Armor[700] = bow_700.Armor;
		mind.weapon_WeaponBonus[700] = bow_700.WeaponBonus;
		mind.weapon_MinDamage[700] = bow_700.MinDamage;
		mind.weapon_MaxDamage[700] = bow_700.MaxDamage;
		mind.weapon_ManaPoints[700] = bow_700.MP;
		mind.weapon_Gold[700] = bow_700.Gold;
		mind.weapon_Silver[700] = bow_700.Silver;
		mind.weapon_Copper[700] = bow_700.Copper;
		mind.weapon_Weight[700] = bow_700.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for bow 701.
	/// </summary>
	public void MakeBow701()
	{
		mind.weapon_Description[701] = bow_701.Description;
		mind.weapon_ItemNumber = bow_701.ItemNumber;
		mind.weapon_Type[701] = bow_701.Type;
		mind.weapon_Icon[701] = bow_701.Icon;
		mind.weapon_Prefab[701] = bow_701.Prefab;
		mind.weapon_NeededLevel[701] = bow_701.NeededLevel;
		mind.weapon_Curse[701] = bow_701.Curse;
		mind.weapon_Cursetype[701] = bow_701.Cursetype;
		mind.weapon_STR[701] = bow_701.STR;
		mind.weapon_DEX[701] = bow_701.DEX;
		mind.weapon_INT[701] = bow_701.INT;
		mind.weapon_AGI[701] = bow_701.AGI;
		mind.weapon_LUC[701] = bow_701.LUC;
		mind.weapon_BLOCK[701] = bow_701.BLOCK;
		mind.weapon_HP[701] = bow_701.HP;
		mind.weapon_Armor[701] = bow_701.Armor;
		mind.weapon_WeaponBonus[701] = bow_701.WeaponBonus;
		mind.weapon_MinDamage[701] = bow_701.MinDamage;
		mind.weapon_MaxDamage[701] = bow_701.MaxDamage;
		mind.weapon_ManaPoints[701] = bow_701.MP;
		mind.weapon_Gold[701] = bow_701.Gold;
		mind.weapon_Silver[701] = bow_701.Silver;
		mind.weapon_Copper[701] = bow_701.Copper;
		mind.weapon_Weight[701] = bow_701.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for bow 702.
	/// </summary>
	public void MakeBow702()
	{
		mind.weapon_Description[702] = bow_702.Description;
		mind.weapon_ItemNumber = bow_702.ItemNumber;
		mind.weapon_Type[702] = bow_702.Type;
		mind.weapon_Icon[702] = bow_702.Icon;
		mind.weapon_Prefab[702] = bow_702.Prefab;
		mind.weapon_NeededLevel[702] = bow_702.NeededLevel;
		mind.weapon_Curse[702] = bow_702.Curse;
		mind.weapon_Cursetype[702] = bow_702.Cursetype;
		mind.weapon_STR[702] = bow_702.STR;
		mind.weapon_DEX[702] = bow_702.DEX;
		mind.weapon_INT[702] = bow_702.INT;
		mind.weapon_AGI[702] = bow_702.AGI;
		mind.weapon_LUC[702] = bow_702.LUC;
		mind.weapon_BLOCK[702] = bow_702.BLOCK;
		mind.weapon_HP[702] = bow_702.HP;
		mind.weapon_Armor[702] = bow_702.Armor;
		mind.weapon_WeaponBonus[702] = bow_702.WeaponBonus;
		mind.weapon_MinDamage[702] = bow_702.MinDamage;
		mind.weapon_MaxDamage[702] = bow_702.MaxDamage;
		mind.weapon_ManaPoints[702] = bow_702.MP;
		mind.weapon_Gold[702] = bow_702.Gold;
		mind.weapon_Silver[702] = bow_702.Silver;
		mind.weapon_Copper[702] = bow_702.Copper;
		mind.weapon_Weight[702] = bow_702.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for bow 703.
	/// </summary>
	public void MakeBow703()
	{
		mind.weapon_Description[703] = bow_703.Description;
		mind.weapon_ItemNumber = bow_703.ItemNumber;
		mind.weapon_Type[703] = bow_703.Type;
		mind.weapon_Icon[703] = bow_703.Icon;
		mind.weapon_Prefab[703] = bow_703.Prefab;
		mind.weapon_NeededLevel[703] = bow_703.NeededLevel;
		mind.weapon_Curse[703] = bow_703.Curse;
		mind.weapon_Cursetype[703] = bow_703.Cursetype;
		mind.weapon_STR[703] = bow_703.STR;
		mind.weapon_DEX[703] = bow_703.DEX;
		mind.weapon_INT[703] = bow_703.INT;
		mind.weapon_AGI[703] = bow_703.AGI;
		mind.weapon_LUC[703] = bow_703.LUC;
		mind.weapon_BLOCK[703] = bow_703.BLOCK;
		mind.weapon_HP[703] = bow_703.HP;
		mind.weapon_Armor[703] = bow_703.Armor;
		mind.weapon_WeaponBonus[703] = bow_703.WeaponBonus;
		mind.weapon_MinDamage[703] = bow_703.MinDamage;
		mind.weapon_MaxDamage[703] = bow_703.MaxDamage;
		mind.weapon_ManaPoints[703] = bow_703.MP;
		mind.weapon_Gold[703] = bow_703.Gold;
		mind.weapon_Silver[703] = bow_703.Silver;
		mind.weapon_Copper[703] = bow_703.Copper;
		mind.weapon_Weight[703] = bow_703.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for bow 704.
	/// </summary>
	public void MakeBow704()
	{
		mind.weapon_Description[704] = bow_704.Description;
		mind.weapon_ItemNumber = bow_704.ItemNumber;
		mind.weapon_Type[704] = bow_704.Type;
		mind.weapon_Icon[704] = bow_704.Icon;
		mind.weapon_Prefab[704] = bow_704.Prefab;
		mind.weapon_NeededLevel[704] = bow_704.NeededLevel;
		mind.weapon_Curse[704] = bow_704.Curse;
		mind.weapon_Cursetype[704] = bow_704.Cursetype;
		mind.weapon_STR[704] = bow_704.STR;
		mind.weapon_DEX[704] = bow_704.DEX;
		mind.weapon_INT[704] = bow_704.INT;
		mind.weapon_AGI[704] = bow_704.AGI;
		mind.weapon_LUC[704] = bow_704.LUC;
		mind.weapon_BLOCK[704] = bow_704.BLOCK;
		mind.weapon_HP[704] = bow_704.HP;
		mind.weapon_Armor[704] = bow_704.Armor;
		mind.weapon_WeaponBonus[704] = bow_704.WeaponBonus;
		mind.weapon_MinDamage[704] = bow_704.MinDamage;
		mind.weapon_MaxDamage[704] = bow_704.MaxDamage;
		mind.weapon_ManaPoints[704] = bow_704.MP;
		mind.weapon_Gold[704] = bow_704.Gold;
		mind.weapon_Silver[704] = bow_704.Silver;
		mind.weapon_Copper[704] = bow_704.Copper;
		mind.weapon_Weight[704] = bow_704.Weight;
	}
}
