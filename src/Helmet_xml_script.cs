using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Loads helmets 1100 to 1104 once at start and keeps them for the whole session; HelmetTypeNNNN
/// copies one of them into the shared mind tables.
/// </summary>
[Serializable]
public class Helmet_xml_script : MonoBehaviour
{
	private Helmet helmet_1100;
	private Helmet helmet_1101;
	private Helmet helmet_1102;
	private Helmet helmet_1103;
	private Helmet helmet_1104;
	private string _data;
	private string _FileName;
	private string _Type;
	private int number;
	/// <summary>
	/// Upper bound of the loading loop, inclusive: files Helmet1100 to Helmet1104.
	/// </summary>
	private int numberend = 1104;

	public void Awake()
	{
		// Keeps the loaded records alive across scene loads, so the copy methods still work
		// later.
		DontDestroyOnLoad(transform.gameObject);
	}

	public void Start()
	{
		// One pass per number; for example, 1101 reads "XML_Weapons/Helmet1101".
		number = 1100;
		while (number <= numberend)
		{
			_FileName = "Helmet" + number;
			_Type = "Helmet";
			if (number == 1100)
			{
				helmet_1100 = new Helmet();
				LoadXML();
				// If the asset is missing or empty, the fresh default Helmet stays in place.
				if (!string.IsNullOrEmpty(_data))
				{
					helmet_1100 = (Helmet)DeserializeObject(_data);
				}
			}
			if (number == 1101)
			{
				helmet_1101 = new Helmet();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					helmet_1101 = (Helmet)DeserializeObject(_data);
				}
			}
			if (number == 1102)
			{
				helmet_1102 = new Helmet();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					helmet_1102 = (Helmet)DeserializeObject(_data);
				}
			}
			if (number == 1103)
			{
				helmet_1103 = new Helmet();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					helmet_1103 = (Helmet)DeserializeObject(_data);
				}
			}
			if (number == 1104)
			{
				helmet_1104 = new Helmet();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					helmet_1104 = (Helmet)DeserializeObject(_data);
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
		if (_Type == "Helmet")
		{
			xs = new XmlSerializer(typeof(Helmet));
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
	/// Copies helmet 1100 into slot 1100 of each mind table. It needs Start to have run first.
	/// </summary>
	public void HelmetType1100()
	{
		mind.weapon_Description[1100] = helmet_1100.Description;
		// This is a single shared value rather than a table slot, so the last call wins.
		mind.weapon_ItemNumber = helmet_1100.ItemNumber;
		mind.weapon_Type[1100] = helmet_1100.Type;
		mind.weapon_Icon[1100] = helmet_1100.Icon;
		mind.weapon_Prefab[1100] = helmet_1100.Prefab;
		mind.weapon_NeededLevel[1100] = helmet_1100.NeededLevel;
		mind.weapon_Curse[1100] = helmet_1100.Curse;
		mind.weapon_Cursetype[1100] = helmet_1100.Cursetype;
		mind.weapon_STR[1100] = helmet_1100.STR;
		mind.weapon_DEX[1100] = helmet_1100.DEX;
		mind.weapon_INT[1100] = helmet_1100.INT;
		mind.weapon_AGI[1100] = helmet_1100.AGI;
		mind.weapon_LUC[1100] = helmet_1100.LUC;
		mind.weapon_BLOCK[1100] = helmet_1100.BLOCK;
		mind.weapon_HP[1100] = helmet_1100.HP;
		mind.weapon_Armor[1100] = helmet_1100.Armor;
		mind.weapon_WeaponBonus[1100] = helmet_1100.WeaponBonus;
		mind.weapon_MinDamage[1100] = helmet_1100.MinDamage;
		mind.weapon_MaxDamage[1100] = helmet_1100.MaxDamage;
		mind.weapon_ManaPoints[1100] = helmet_1100.MP;
		mind.weapon_Gold[1100] = helmet_1100.Gold;
		mind.weapon_Silver[1100] = helmet_1100.Silver;
		mind.weapon_Copper[1100] = helmet_1100.Copper;
		mind.weapon_Weight[1100] = helmet_1100.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for helmet 1101.
	/// </summary>
	public void HelmetType1101()
	{
		mind.weapon_Description[1101] = helmet_1101.Description;
		mind.weapon_ItemNumber = helmet_1101.ItemNumber;
		mind.weapon_Type[1101] = helmet_1101.Type;
		mind.weapon_Icon[1101] = helmet_1101.Icon;
		mind.weapon_Prefab[1101] = helmet_1101.Prefab;
		mind.weapon_NeededLevel[1101] = helmet_1101.NeededLevel;
		mind.weapon_Curse[1101] = helmet_1101.Curse;
		mind.weapon_Cursetype[1101] = helmet_1101.Cursetype;
		mind.weapon_STR[1101] = helmet_1101.STR;
		mind.weapon_DEX[1101] = helmet_1101.DEX;
		mind.weapon_INT[1101] = helmet_1101.INT;
		mind.weapon_AGI[1101] = helmet_1101.AGI;
		mind.weapon_LUC[1101] = helmet_1101.LUC;
		mind.weapon_BLOCK[1101] = helmet_1101.BLOCK;
		mind.weapon_HP[1101] = helmet_1101.HP;
		mind.weapon_Armor[1101] = helmet_1101.Armor;
		mind.weapon_WeaponBonus[1101] = helmet_1101.WeaponBonus;
		mind.weapon_MinDamage[1101] = helmet_1101.MinDamage;
		mind.weapon_MaxDamage[1101] = helmet_1101.MaxDamage;
		mind.weapon_ManaPoints[1101] = helmet_1101.MP;
		mind.weapon_Gold[1101] = helmet_1101.Gold;
		mind.weapon_Silver[1101] = helmet_1101.Silver;
		mind.weapon_Copper[1101] = helmet_1101.Copper;
		mind.weapon_Weight[1101] = helmet_1101.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for helmet 1102.
	/// </summary>
	public void HelmetType1102()
	{
		mind.weapon_Description[1102] = helmet_1102.Description;
		mind.weapon_ItemNumber = helmet_1102.ItemNumber;
		mind.weapon_Type[1102] = helmet_1102.Type;
		mind.weapon_Icon[1102] = helmet_1102.Icon;
		mind.weapon_Prefab[1102] = helmet_1102.Prefab;
		mind.weapon_NeededLevel[1102] = helmet_1102.NeededLevel;
		mind.weapon_Curse[1102] = helmet_1102.Curse;
		mind.weapon_Cursetype[1102] = helmet_1102.Cursetype;
		mind.weapon_STR[1102] = helmet_1102.STR;
		mind.weapon_DEX[1102] = helmet_1102.DEX;
		mind.weapon_INT[1102] = helmet_1102.INT;
		mind.weapon_AGI[1102] = helmet_1102.AGI;
		mind.weapon_LUC[1102] = helmet_1102.LUC;
		mind.weapon_BLOCK[1102] = helmet_1102.BLOCK;
		mind.weapon_HP[1102] = helmet_1102.HP;
		mind.weapon_Armor[1102] = helmet_1102.Armor;
		mind.weapon_WeaponBonus[1102] = helmet_1102.WeaponBonus;
		mind.weapon_MinDamage[1102] = helmet_1102.MinDamage;
		mind.weapon_MaxDamage[1102] = helmet_1102.MaxDamage;
		mind.weapon_ManaPoints[1102] = helmet_1102.MP;
		mind.weapon_Gold[1102] = helmet_1102.Gold;
		mind.weapon_Silver[1102] = helmet_1102.Silver;
		mind.weapon_Copper[1102] = helmet_1102.Copper;
		mind.weapon_Weight[1102] = helmet_1102.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for helmet 1103.
	/// </summary>
	public void HelmetType1103()
	{
		mind.weapon_Description[1103] = helmet_1103.Description;
		mind.weapon_ItemNumber = helmet_1103.ItemNumber;
		mind.weapon_Type[1103] = helmet_1103.Type;
		mind.weapon_Icon[1103] = helmet_1103.Icon;
		mind.weapon_Prefab[1103] = helmet_1103.Prefab;
		mind.weapon_NeededLevel[1103] = helmet_1103.NeededLevel;
		mind.weapon_Curse[1103] = helmet_1103.Curse;
		mind.weapon_Cursetype[1103] = helmet_1103.Cursetype;
		mind.weapon_STR[1103] = helmet_1103.STR;
		mind.weapon_DEX[1103] = helmet_1103.DEX;
		mind.weapon_INT[1103] = helmet_1103.INT;
		mind.weapon_AGI[1103] = helmet_1103.AGI;
		mind.weapon_LUC[1103] = helmet_1103.LUC;
		mind.weapon_BLOCK[1103] = helmet_1103.BLOCK;
		mind.weapon_HP[1103] = helmet_1103.HP;
		mind.weapon_Armor[1103] = helmet_1103.Armor;
		mind.weapon_WeaponBonus[1103] = helmet_1103.WeaponBonus;
		mind.weapon_MinDamage[1103] = helmet_1103.MinDamage;
		mind.weapon_MaxDamage[1103] = helmet_1103.MaxDamage;
		mind.weapon_ManaPoints[1103] = helmet_1103.MP;
		mind.weapon_Gold[1103] = helmet_1103.Gold;
		mind.weapon_Silver[1103] = helmet_1103.Silver;
		mind.weapon_Copper[1103] = helmet_1103.Copper;
		mind.weapon_Weight[1103] = helmet_1103.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for helmet 1104.
	/// </summary>
	public void HelmetType1104()
	{
		mind.weapon_Description[1104] = helmet_1104.Description;
		mind.weapon_ItemNumber = helmet_1104.ItemNumber;
		mind.weapon_Type[1104] = helmet_1104.Type;
		mind.weapon_Icon[1104] = helmet_1104.Icon;
		mind.weapon_Prefab[1104] = helmet_1104.Prefab;
		mind.weapon_NeededLevel[1104] = helmet_1104.NeededLevel;
		mind.weapon_Curse[1104] = helmet_1104.Curse;
		mind.weapon_Cursetype[1104] = helmet_1104.Cursetype;
		mind.weapon_STR[1104] = helmet_1104.STR;
		mind.weapon_DEX[1104] = helmet_1104.DEX;
		mind.weapon_INT[1104] = helmet_1104.INT;
		mind.weapon_AGI[1104] = helmet_1104.AGI;
		mind.weapon_LUC[1104] = helmet_1104.LUC;
		mind.weapon_BLOCK[1104] = helmet_1104.BLOCK;
		mind.weapon_HP[1104] = helmet_1104.HP;
		mind.weapon_Armor[1104] = helmet_1104.Armor;
		mind.weapon_WeaponBonus[1104] = helmet_1104.WeaponBonus;
		mind.weapon_MinDamage[1104] = helmet_1104.MinDamage;
		mind.weapon_MaxDamage[1104] = helmet_1104.MaxDamage;
		mind.weapon_ManaPoints[1104] = helmet_1104.MP;
		mind.weapon_Gold[1104] = helmet_1104.Gold;
		mind.weapon_Silver[1104] = helmet_1104.Silver;
		mind.weapon_Copper[1104] = helmet_1104.Copper;
		mind.weapon_Weight[1104] = helmet_1104.Weight;
	}
}
