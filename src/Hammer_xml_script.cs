using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Loads hammers 900 to 904 once at start and keeps them for the whole session;
/// MakeHammerNNN copies one of them into the shared mind tables.
/// </summary>
[Serializable]
public class Hammer_xml_script : MonoBehaviour
{
	private Hammer hammer_900;
	private Hammer hammer_901;
	private Hammer hammer_902;
	private Hammer hammer_903;
	private Hammer hammer_904;
	private string _data;
	private string _FileName;
	private string _Type;
	private int number;
	/// <summary>
	/// Upper bound of the loading loop, inclusive: files Hammer900 to Hammer904.
	/// </summary>
	private int numberend = 904;

	public void Awake()
	{
		// Keeps the loaded records alive across scene loads, so the copy methods still work
		// later.
		DontDestroyOnLoad(transform.gameObject);
	}

	public void Start()
	{
		// One pass per number; for example, 901 reads "XML_Weapons/Hammer901".
		number = 900;
		while (number <= numberend)
		{
			_FileName = "Hammer" + number;
			_Type = "Hammer";
			if (number == 900)
			{
				hammer_900 = new Hammer();
				LoadXML();
				// If the asset is missing or empty, the fresh default Hammer stays in place.
				if (!string.IsNullOrEmpty(_data))
				{
					hammer_900 = (Hammer)DeserializeObject(_data);
				}
			}
			if (number == 901)
			{
				hammer_901 = new Hammer();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					hammer_901 = (Hammer)DeserializeObject(_data);
				}
			}
			if (number == 902)
			{
				hammer_902 = new Hammer();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					hammer_902 = (Hammer)DeserializeObject(_data);
				}
			}
			if (number == 903)
			{
				hammer_903 = new Hammer();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					hammer_903 = (Hammer)DeserializeObject(_data);
				}
			}
			if (number == 904)
			{
				hammer_904 = new Hammer();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					hammer_904 = (Hammer)DeserializeObject(_data);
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
		if (_Type == "Hammer")
		{
			xs = new XmlSerializer(typeof(Hammer));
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
	/// Copies hammer 900 into slot 900 of each mind table. It needs Start to have run first.
	/// </summary>
	public void MakeHammer900()
	{
		mind.weapon_Description[900] = hammer_900.Description;
		// This is a single shared value rather than a table slot, so the last call wins.
		mind.weapon_ItemNumber = hammer_900.ItemNumber;
		mind.weapon_Type[900] = hammer_900.Type;
		mind.weapon_Icon[900] = hammer_900.Icon;
		mind.weapon_Prefab[900] = hammer_900.Prefab;
		mind.weapon_NeededLevel[900] = hammer_900.NeededLevel;
		mind.weapon_Curse[900] = hammer_900.Curse;
		mind.weapon_Cursetype[900] = hammer_900.Cursetype;
		mind.weapon_STR[900] = hammer_900.STR;
		mind.weapon_DEX[900] = hammer_900.DEX;
		mind.weapon_INT[900] = hammer_900.INT;
		mind.weapon_AGI[900] = hammer_900.AGI;
		mind.weapon_LUC[900] = hammer_900.LUC;
		mind.weapon_BLOCK[900] = hammer_900.BLOCK;
		mind.weapon_HP[900] = hammer_900.HP;
		mind.weapon_Armor[900] = hammer_900.Armor;
		mind.weapon_WeaponBonus[900] = hammer_900.WeaponBonus;
		mind.weapon_MinDamage[900] = hammer_900.MinDamage;
		mind.weapon_MaxDamage[900] = hammer_900.MaxDamage;
		mind.weapon_ManaPoints[900] = hammer_900.MP;
		mind.weapon_Gold[900] = hammer_900.Gold;
		mind.weapon_Silver[900] = hammer_900.Silver;
		mind.weapon_Copper[900] = hammer_900.Copper;
		mind.weapon_Weight[900] = hammer_900.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for hammer 901.
	/// </summary>
	public void MakeHammer901()
	{
		mind.weapon_Description[901] = hammer_901.Description;
		mind.weapon_ItemNumber = hammer_901.ItemNumber;
		mind.weapon_Type[901] = hammer_901.Type;
		mind.weapon_Icon[901] = hammer_901.Icon;
		mind.weapon_Prefab[901] = hammer_901.Prefab;
		mind.weapon_NeededLevel[901] = hammer_901.NeededLevel;
		mind.weapon_Curse[901] = hammer_901.Curse;
		mind.weapon_Cursetype[901] = hammer_901.Cursetype;
		mind.weapon_STR[901] = hammer_901.STR;
		mind.weapon_DEX[901] = hammer_901.DEX;
		mind.weapon_INT[901] = hammer_901.INT;
		mind.weapon_AGI[901] = hammer_901.AGI;
		mind.weapon_LUC[901] = hammer_901.LUC;
		mind.weapon_BLOCK[901] = hammer_901.BLOCK;
		mind.weapon_HP[901] = hammer_901.HP;
		mind.weapon_Armor[901] = hammer_901.Armor;
		mind.weapon_WeaponBonus[901] = hammer_901.WeaponBonus;
		mind.weapon_MinDamage[901] = hammer_901.MinDamage;
		mind.weapon_MaxDamage[901] = hammer_901.MaxDamage;
		mind.weapon_ManaPoints[901] = hammer_901.MP;
		mind.weapon_Gold[901] = hammer_901.Gold;
		mind.weapon_Silver[901] = hammer_901.Silver;
		mind.weapon_Copper[901] = hammer_901.Copper;
		mind.weapon_Weight[901] = hammer_901.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for hammer 902.
	/// </summary>
	public void MakeHammer902()
	{
		mind.weapon_Description[902] = hammer_902.Description;
		mind.weapon_ItemNumber = hammer_902.ItemNumber;
		mind.weapon_Type[902] = hammer_902.Type;
		mind.weapon_Icon[902] = hammer_902.Icon;
		mind.weapon_Prefab[902] = hammer_902.Prefab;
		mind.weapon_NeededLevel[902] = hammer_902.NeededLevel;
		mind.weapon_Curse[902] = hammer_902.Curse;
		mind.weapon_Cursetype[902] = hammer_902.Cursetype;
		mind.weapon_STR[902] = hammer_902.STR;
		mind.weapon_DEX[902] = hammer_902.DEX;
		mind.weapon_INT[902] = hammer_902.INT;
		mind.weapon_AGI[902] = hammer_902.AGI;
		mind.weapon_LUC[902] = hammer_902.LUC;
		mind.weapon_BLOCK[902] = hammer_902.BLOCK;
		mind.weapon_HP[902] = hammer_902.HP;
		mind.weapon_Armor[902] = hammer_902.Armor;
		mind.weapon_WeaponBonus[902] = hammer_902.WeaponBonus;
		mind.weapon_MinDamage[902] = hammer_902.MinDamage;
		mind.weapon_MaxDamage[902] = hammer_902.MaxDamage;
		mind.weapon_ManaPoints[902] = hammer_902.MP;
		mind.weapon_Gold[902] = hammer_902.Gold;
		mind.weapon_Silver[902] = hammer_902.Silver;
		mind.weapon_Copper[902] = hammer_902.Copper;
		mind.weapon_Weight[902] = hammer_902.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for hammer 903.
	/// </summary>
	public void MakeHammer903()
	{
		mind.weapon_Description[903] = hammer_903.Description;
		mind.weapon_ItemNumber = hammer_903.ItemNumber;
		mind.weapon_Type[903] = hammer_903.Type;
		mind.weapon_Icon[903] = hammer_903.Icon;
		mind.weapon_Prefab[903] = hammer_903.Prefab;
		mind.weapon_NeededLevel[903] = hammer_903.NeededLevel;
		mind.weapon_Curse[903] = hammer_903.Curse;
		mind.weapon_Cursetype[903] = hammer_903.Cursetype;
		mind.weapon_STR[903] = hammer_903.STR;
		mind.weapon_DEX[903] = hammer_903.DEX;
		mind.weapon_INT[903] = hammer_903.INT;
		mind.weapon_AGI[903] = hammer_903.AGI;
		mind.weapon_LUC[903] = hammer_903.LUC;
		mind.weapon_BLOCK[903] = hammer_903.BLOCK;
		mind.weapon_HP[903] = hammer_903.HP;
		mind.weapon_Armor[903] = hammer_903.Armor;
		mind.weapon_WeaponBonus[903] = hammer_903.WeaponBonus;
		mind.weapon_MinDamage[903] = hammer_903.MinDamage;
		mind.weapon_MaxDamage[903] = hammer_903.MaxDamage;
		mind.weapon_ManaPoints[903] = hammer_903.MP;
		mind.weapon_Gold[903] = hammer_903.Gold;
		mind.weapon_Silver[903] = hammer_903.Silver;
		mind.weapon_Copper[903] = hammer_903.Copper;
		mind.weapon_Weight[903] = hammer_903.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for hammer 904.
	/// </summary>
	public void MakeHammer904()
	{
		mind.weapon_Description[904] = hammer_904.Description;
		mind.weapon_ItemNumber = hammer_904.ItemNumber;
		mind.weapon_Type[904] = hammer_904.Type;
		mind.weapon_Icon[904] = hammer_904.Icon;
		mind.weapon_Prefab[904] = hammer_904.Prefab;
		mind.weapon_NeededLevel[904] = hammer_904.NeededLevel;
		mind.weapon_Curse[904] = hammer_904.Curse;
		mind.weapon_Cursetype[904] = hammer_904.Cursetype;
		mind.weapon_STR[904] = hammer_904.STR;
		mind.weapon_DEX[904] = hammer_904.DEX;
		mind.weapon_INT[904] = hammer_904.INT;
		mind.weapon_AGI[904] = hammer_904.AGI;
		mind.weapon_LUC[904] = hammer_904.LUC;
		mind.weapon_BLOCK[904] = hammer_904.BLOCK;
		mind.weapon_HP[904] = hammer_904.HP;
		mind.weapon_Armor[904] = hammer_904.Armor;
		mind.weapon_WeaponBonus[904] = hammer_904.WeaponBonus;
		mind.weapon_MinDamage[904] = hammer_904.MinDamage;
		mind.weapon_MaxDamage[904] = hammer_904.MaxDamage;
		mind.weapon_ManaPoints[904] = hammer_904.MP;
		mind.weapon_Gold[904] = hammer_904.Gold;
		mind.weapon_Silver[904] = hammer_904.Silver;
		mind.weapon_Copper[904] = hammer_904.Copper;
		mind.weapon_Weight[904] = hammer_904.Weight;
	}
}
