/*
 * Reads sixteen XML text assets, Sword400 to Sword415, from the XML_Weapons resource folder when
 * the component starts, turns each into a Singlehander record and holds it in its own field until
 * the object is destroyed. Start drives the load by setting the shared _FileName and _Type fields,
 * then calling LoadXML, which fills _data, and DeserializeObject, which reads _Type to choose the
 * serializer. Each SwordNNN method later copies one held record field by field into slot NNN of
 * the static mind weapon tables. Start must therefore finish before any copy method is called, and
 * Update destroys the whole object once mind.ALLDIE is set.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Loads the one-handed melee weapons 400 to 415 (swords, maces, axes and the club) once at start
/// and keeps them for the whole session; SwordNNN copies one of them into the shared mind tables.
/// </summary>
[Serializable]
public class Sword_xml_script : MonoBehaviour
{
	/// <summary>
	/// One field per item number, from 400 to 415; each holds the record for that number after
	/// Start, or null before it, so the copy method of the same number reads it.
	/// </summary>
	private Singlehander sword_400;
	private Singlehander sword_401;
	private Singlehander sword_402;
	private Singlehander sword_403;
	private Singlehander sword_404;
	private Singlehander sword_405;
	private Singlehander sword_406;
	private Singlehander sword_407;
	private Singlehander sword_408;
	private Singlehander sword_409;
	private Singlehander sword_410;
	private Singlehander sword_411;
	private Singlehander sword_412;
	private Singlehander sword_413;
	private Singlehander sword_414;
	private Singlehander sword_415;
	/// <summary>
	/// Text of the asset most recently read by LoadXML, or null when that asset was missing or
	/// yielded no XML nodes; Start reads it right after each LoadXML call.
	/// </summary>
	private string _data;
	/// <summary>
	/// Asset name without folder or extension, such as "Sword407"; Start sets it before each
	/// LoadXML call, which appends it to "XML_Weapons/".
	/// </summary>
	private string _FileName;
	/// <summary>
	/// Type tag that DeserializeObject checks to pick its serializer; Start sets it to
	/// "Singlehander" on every pass, so that branch is taken for each file.
	/// </summary>
	private string _Type;
	/// <summary>
	/// Loop counter for Start, kept as a field; it moves from 400 up to 416, where the loop
	/// condition stops.
	/// </summary>
	private int number;
	/// <summary>
	/// Upper bound of the loading loop, inclusive: files Sword400 to Sword415.
	/// </summary>
	private int numberend = 415;

	public void Awake()
	{
		// Keeps the loaded records alive across scene loads, so the copy methods still work
		// later.
		DontDestroyOnLoad(transform.gameObject);
	}

	/// <summary>
	/// Unity calls Start once, after Awake and before the first Update, so all sixteen records are
	/// in place, or an exception has stopped the load, before any frame runs Update.
	/// </summary>
	public void Start()
	{
		// One pass per number; for example, 401 reads "XML_Weapons/Sword401".
		number = 400;
		// Sixteen passes in all, since 400 to 415 inclusive is sixteen numbers; on each pass
		// exactly one of the branches below matches number.
		while (number <= numberend)
		{
			// Both shared fields must be set before LoadXML and DeserializeObject run, because
			// those methods take their input from these fields and not from parameters.
			_FileName = "Sword" + number;
			_Type = "Singlehander";
			if (number == 400)
			{
				// The blank record is stored first, so a later read that finds no text leaves a
				// non-null record with default values, and the copy method of that number does not
				// throw.
				sword_400 = new Singlehander();
				LoadXML();
				// If the asset is missing or empty, the fresh default Singlehander stays in place.
				if (!string.IsNullOrEmpty(_data))
				{
					// The cast holds because the serializer was built for Singlehander; malformed
					// text or a root element that does not fit Singlehander makes Deserialize
					// throw, which ends Start before the later numbers are loaded.
					sword_400 = (Singlehander)DeserializeObject(_data);
				}
			}
			// This branch and the fourteen that follow repeat the 400 steps, differing only in the
			// field they fill; for example, number 413 reads Sword413 into sword_413.
			if (number == 401)
			{
				sword_401 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_401 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 402)
			{
				sword_402 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_402 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 403)
			{
				sword_403 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_403 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 404)
			{
				sword_404 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_404 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 405)
			{
				sword_405 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_405 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 406)
			{
				sword_406 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_406 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 407)
			{
				sword_407 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_407 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 408)
			{
				sword_408 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_408 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 409)
			{
				sword_409 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_409 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 410)
			{
				sword_410 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_410 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 411)
			{
				sword_411 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_411 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 412)
			{
				sword_412 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_412 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 413)
			{
				sword_413 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_413 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 414)
			{
				sword_414 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_414 = (Singlehander)DeserializeObject(_data);
				}
			}
			if (number == 415)
			{
				sword_415 = new Singlehander();
				LoadXML();
				if (!string.IsNullOrEmpty(_data))
				{
					sword_415 = (Singlehander)DeserializeObject(_data);
				}
			}
			// After 415 the counter becomes 416, which fails the loop test and ends the load.
			number++;
		}
	}

	/// <summary>
	/// Runs every frame for the life of the object and checks only the static flag, so the teardown
	/// is picked up on the first frame after mind.ALLDIE becomes true.
	/// </summary>
	public void Update()
	{
		// Removes this persistent object once the game signals that everything should be torn
		// down.
		if (mind.ALLDIE == true)
		{
			// Unity removes the object at the end of the current frame; after that the loaded
			// records are gone along with it.
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Turns the XML text into UTF-8 bytes so it can be wrapped in a stream; GetBytes writes no
	/// byte order mark, so the bytes start with the text itself.
	/// </summary>
	public byte[] StringToUTF8ByteArray(string pXmlString)
	{
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetBytes(pXmlString);
	}

	/// <summary>
	/// Builds a serializer for the type named by _Type, wraps the text in a memory stream and an
	/// XML reader, and returns the deserialized object, which the caller casts.
	/// </summary>
	public object DeserializeObject(string pXmlizedString)
	{
		XmlSerializer xs = null;
		// A new serializer is built on each call, once per loaded file, and the choice rests only
		// on the shared _Type field, so Start must set it first.
		if (_Type == "Singlehander")
		{
			xs = new XmlSerializer(typeof(Singlehander));
		}
		// The reader decodes the stream from its bytes, which works here because they were just
		// encoded as UTF-8.
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextReader xmlReader = new XmlTextReader(memoryStream);
		// With no resolver, the reader does not fetch external DTD or entity references named in
		// the text.
		xmlReader.XmlResolver = null;
		// Deserialize fills the public fields of a new Singlehander from matching child elements;
		// elements missing from the file leave those fields at their defaults.
		return xs.Deserialize(xmlReader);
	}

	/// <summary>
	/// Sets _data to the asset text, or to null if the asset is missing. It reads from
	/// Resources/XML_Weapons/&lt;_FileName&gt;.
	/// </summary>
	public void LoadXML()
	{
		// Resources.Load looks under a Resources folder by path without extension, for example
		// "XML_Weapons/Sword402", and returns null when nothing is found there.
		TextAsset textAsset = (TextAsset)Resources.Load("XML_Weapons/" + _FileName);
		// Stays null unless the reader below yields at least one node, which is how a missing
		// asset and an asset with no nodes both end as null.
		string data = null;
		if (textAsset != null)
		{
			// This reader only walks the text to check that it parses; the text it sets is the
			// whole asset, not anything built from the nodes.
			XmlTextReader xmlTextReader = new XmlTextReader(new StringReader(textAsset.text));
			xmlTextReader.XmlResolver = null;
			// Read walks every node to the end of the text, and malformed XML throws an
			// XmlException here before _data is updated.
			while (xmlTextReader.Read())
			{
				data = textAsset.text;
			}
		}
		// Set on every call that completes, so the previous pass's text never carries over into a
		// pass whose asset is missing.
		_data = data;
	}

	/// <summary>
	/// Copies weapon 400 into slot 400 of each mind table. It needs Start to have run first.
	/// </summary>
	public void Sword400()
	{
		// Index 400 must lie within each mind array used below; strings are copied as references,
		// and null stays null when the file had no such element.
		mind.weapon_Description[400] = sword_400.Description;
		// This is a single shared value rather than a table slot, so the last call wins.
		mind.weapon_ItemNumber = sword_400.ItemNumber;
		mind.weapon_Type[400] = sword_400.Type;
		mind.weapon_Icon[400] = sword_400.Icon;
		mind.weapon_Prefab[400] = sword_400.Prefab;
		mind.weapon_NeededLevel[400] = sword_400.NeededLevel;
		mind.weapon_Curse[400] = sword_400.Curse;
		mind.weapon_Cursetype[400] = sword_400.Cursetype;
		// The stat values are copied as read, with no clamping or range check, so a negative value
		// in the file reaches the table unchanged.
		mind.weapon_STR[400] = sword_400.STR;
		mind.weapon_DEX[400] = sword_400.DEX;
		mind.weapon_INT[400] = sword_400.INT;
		mind.weapon_AGI[400] = sword_400.AGI;
		mind.weapon_LUC[400] = sword_400.LUC;
		mind.weapon_BLOCK[400] = sword_400.BLOCK;
		mind.weapon_HP[400] = sword_400.HP;
		mind.weapon_Armor[400] = sword_400.Armor;
		mind.weapon_WeaponBonus[400] = sword_400.WeaponBonus;
		// MinDamage and MaxDamage are copied independently, with no check that the minimum does
		// not exceed the maximum.
		mind.weapon_MinDamage[400] = sword_400.MinDamage;
		mind.weapon_MaxDamage[400] = sword_400.MaxDamage;
		// The record field MP feeds the table named weapon_ManaPoints; this is the only place
		// where the two names differ.
		mind.weapon_ManaPoints[400] = sword_400.MP;
		// Gold, Silver and Copper go into three separate tables with no conversion between them; a
		// price of 1 gold and 50 copper stays as 1 and 50.
		mind.weapon_Gold[400] = sword_400.Gold;
		mind.weapon_Silver[400] = sword_400.Silver;
		mind.weapon_Copper[400] = sword_400.Copper;
		// Weight is the only float value; the others above are ints, strings or the Curse flag.
		mind.weapon_Weight[400] = sword_400.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 401.
	/// </summary>
	public void Sword401()
	{
		// Reads the record that Start's 401 pass filled from Sword401; before Start has run the
		// field is null and this line throws.
		mind.weapon_Description[401] = sword_401.Description;
		// Each copy method overwrites this one shared value, so after calls to Sword401 then
		// Sword402 it holds 402's ItemNumber.
		mind.weapon_ItemNumber = sword_401.ItemNumber;
		mind.weapon_Type[401] = sword_401.Type;
		mind.weapon_Icon[401] = sword_401.Icon;
		mind.weapon_Prefab[401] = sword_401.Prefab;
		mind.weapon_NeededLevel[401] = sword_401.NeededLevel;
		mind.weapon_Curse[401] = sword_401.Curse;
		mind.weapon_Cursetype[401] = sword_401.Cursetype;
		mind.weapon_STR[401] = sword_401.STR;
		mind.weapon_DEX[401] = sword_401.DEX;
		mind.weapon_INT[401] = sword_401.INT;
		mind.weapon_AGI[401] = sword_401.AGI;
		mind.weapon_LUC[401] = sword_401.LUC;
		mind.weapon_BLOCK[401] = sword_401.BLOCK;
		mind.weapon_HP[401] = sword_401.HP;
		mind.weapon_Armor[401] = sword_401.Armor;
		mind.weapon_WeaponBonus[401] = sword_401.WeaponBonus;
		mind.weapon_MinDamage[401] = sword_401.MinDamage;
		mind.weapon_MaxDamage[401] = sword_401.MaxDamage;
		mind.weapon_ManaPoints[401] = sword_401.MP;
		mind.weapon_Gold[401] = sword_401.Gold;
		mind.weapon_Silver[401] = sword_401.Silver;
		mind.weapon_Copper[401] = sword_401.Copper;
		mind.weapon_Weight[401] = sword_401.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 402.
	/// </summary>
	public void Sword402()
	{
		mind.weapon_Description[402] = sword_402.Description;
		mind.weapon_ItemNumber = sword_402.ItemNumber;
		mind.weapon_Type[402] = sword_402.Type;
		mind.weapon_Icon[402] = sword_402.Icon;
		mind.weapon_Prefab[402] = sword_402.Prefab;
		mind.weapon_NeededLevel[402] = sword_402.NeededLevel;
		mind.weapon_Curse[402] = sword_402.Curse;
		mind.weapon_Cursetype[402] = sword_402.Cursetype;
		mind.weapon_STR[402] = sword_402.STR;
		mind.weapon_DEX[402] = sword_402.DEX;
		mind.weapon_INT[402] = sword_402.INT;
		mind.weapon_AGI[402] = sword_402.AGI;
		mind.weapon_LUC[402] = sword_402.LUC;
		mind.weapon_BLOCK[402] = sword_402.BLOCK;
		mind.weapon_HP[402] = sword_402.HP;
		mind.weapon_Armor[402] = sword_402.Armor;
		mind.weapon_WeaponBonus[402] = sword_402.WeaponBonus;
		mind.weapon_MinDamage[402] = sword_402.MinDamage;
		mind.weapon_MaxDamage[402] = sword_402.MaxDamage;
		mind.weapon_ManaPoints[402] = sword_402.MP;
		mind.weapon_Gold[402] = sword_402.Gold;
		mind.weapon_Silver[402] = sword_402.Silver;
		mind.weapon_Copper[402] = sword_402.Copper;
		mind.weapon_Weight[402] = sword_402.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 403.
	/// </summary>
	public void Sword403()
	{
		mind.weapon_Description[403] = sword_403.Description;
		mind.weapon_ItemNumber = sword_403.ItemNumber;
		mind.weapon_Type[403] = sword_403.Type;
		mind.weapon_Icon[403] = sword_403.Icon;
		mind.weapon_Prefab[403] = sword_403.Prefab;
		mind.weapon_NeededLevel[403] = sword_403.NeededLevel;
		mind.weapon_Curse[403] = sword_403.Curse;
		mind.weapon_Cursetype[403] = sword_403.Cursetype;
		mind.weapon_STR[403] = sword_403.STR;
		mind.weapon_DEX[403] = sword_403.DEX;
		mind.weapon_INT[403] = sword_403.INT;
		mind.weapon_AGI[403] = sword_403.AGI;
		mind.weapon_LUC[403] = sword_403.LUC;
		mind.weapon_BLOCK[403] = sword_403.BLOCK;
		mind.weapon_HP[403] = sword_403.HP;
		mind.weapon_Armor[403] = sword_403.Armor;
		mind.weapon_WeaponBonus[403] = sword_403.WeaponBonus;
		mind.weapon_MinDamage[403] = sword_403.MinDamage;
		mind.weapon_MaxDamage[403] = sword_403.MaxDamage;
		mind.weapon_ManaPoints[403] = sword_403.MP;
		mind.weapon_Gold[403] = sword_403.Gold;
		mind.weapon_Silver[403] = sword_403.Silver;
		mind.weapon_Copper[403] = sword_403.Copper;
		mind.weapon_Weight[403] = sword_403.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 404.
	/// </summary>
	public void Sword404()
	{
		mind.weapon_Description[404] = sword_404.Description;
		mind.weapon_ItemNumber = sword_404.ItemNumber;
		mind.weapon_Type[404] = sword_404.Type;
		mind.weapon_Icon[404] = sword_404.Icon;
		mind.weapon_Prefab[404] = sword_404.Prefab;
		mind.weapon_NeededLevel[404] = sword_404.NeededLevel;
		mind.weapon_Curse[404] = sword_404.Curse;
		mind.weapon_Cursetype[404] = sword_404.Cursetype;
		mind.weapon_STR[404] = sword_404.STR;
		mind.weapon_DEX[404] = sword_404.DEX;
		mind.weapon_INT[404] = sword_404.INT;
		mind.weapon_AGI[404] = sword_404.AGI;
		mind.weapon_LUC[404] = sword_404.LUC;
		mind.weapon_BLOCK[404] = sword_404.BLOCK;
		mind.weapon_HP[404] = sword_404.HP;
		mind.weapon_Armor[404] = sword_404.Armor;
		mind.weapon_WeaponBonus[404] = sword_404.WeaponBonus;
		mind.weapon_MinDamage[404] = sword_404.MinDamage;
		mind.weapon_MaxDamage[404] = sword_404.MaxDamage;
		mind.weapon_ManaPoints[404] = sword_404.MP;
		mind.weapon_Gold[404] = sword_404.Gold;
		mind.weapon_Silver[404] = sword_404.Silver;
		mind.weapon_Copper[404] = sword_404.Copper;
		mind.weapon_Weight[404] = sword_404.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 405.
	/// </summary>
	public void Sword405()
	{
		// For example, Sword405 copies the record read from "XML_Weapons/Sword405" into index 405
		// of each table below.
		mind.weapon_Description[405] = sword_405.Description;
		mind.weapon_ItemNumber = sword_405.ItemNumber;
		mind.weapon_Type[405] = sword_405.Type;
		mind.weapon_Icon[405] = sword_405.Icon;
		mind.weapon_Prefab[405] = sword_405.Prefab;
		mind.weapon_NeededLevel[405] = sword_405.NeededLevel;
		mind.weapon_Curse[405] = sword_405.Curse;
		mind.weapon_Cursetype[405] = sword_405.Cursetype;
		mind.weapon_STR[405] = sword_405.STR;
		mind.weapon_DEX[405] = sword_405.DEX;
		mind.weapon_INT[405] = sword_405.INT;
		mind.weapon_AGI[405] = sword_405.AGI;
		mind.weapon_LUC[405] = sword_405.LUC;
		mind.weapon_BLOCK[405] = sword_405.BLOCK;
		mind.weapon_HP[405] = sword_405.HP;
		mind.weapon_Armor[405] = sword_405.Armor;
		mind.weapon_WeaponBonus[405] = sword_405.WeaponBonus;
		mind.weapon_MinDamage[405] = sword_405.MinDamage;
		mind.weapon_MaxDamage[405] = sword_405.MaxDamage;
		mind.weapon_ManaPoints[405] = sword_405.MP;
		mind.weapon_Gold[405] = sword_405.Gold;
		mind.weapon_Silver[405] = sword_405.Silver;
		mind.weapon_Copper[405] = sword_405.Copper;
		mind.weapon_Weight[405] = sword_405.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 406.
	/// </summary>
	public void Sword406()
	{
		mind.weapon_Description[406] = sword_406.Description;
		mind.weapon_ItemNumber = sword_406.ItemNumber;
		mind.weapon_Type[406] = sword_406.Type;
		mind.weapon_Icon[406] = sword_406.Icon;
		mind.weapon_Prefab[406] = sword_406.Prefab;
		mind.weapon_NeededLevel[406] = sword_406.NeededLevel;
		mind.weapon_Curse[406] = sword_406.Curse;
		mind.weapon_Cursetype[406] = sword_406.Cursetype;
		mind.weapon_STR[406] = sword_406.STR;
		mind.weapon_DEX[406] = sword_406.DEX;
		mind.weapon_INT[406] = sword_406.INT;
		mind.weapon_AGI[406] = sword_406.AGI;
		mind.weapon_LUC[406] = sword_406.LUC;
		mind.weapon_BLOCK[406] = sword_406.BLOCK;
		mind.weapon_HP[406] = sword_406.HP;
		mind.weapon_Armor[406] = sword_406.Armor;
		mind.weapon_WeaponBonus[406] = sword_406.WeaponBonus;
		mind.weapon_MinDamage[406] = sword_406.MinDamage;
		mind.weapon_MaxDamage[406] = sword_406.MaxDamage;
		mind.weapon_ManaPoints[406] = sword_406.MP;
		mind.weapon_Gold[406] = sword_406.Gold;
		mind.weapon_Silver[406] = sword_406.Silver;
		mind.weapon_Copper[406] = sword_406.Copper;
		mind.weapon_Weight[406] = sword_406.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 407.
	/// </summary>
	public void Sword407()
	{
		mind.weapon_Description[407] = sword_407.Description;
		mind.weapon_ItemNumber = sword_407.ItemNumber;
		mind.weapon_Type[407] = sword_407.Type;
		mind.weapon_Icon[407] = sword_407.Icon;
		mind.weapon_Prefab[407] = sword_407.Prefab;
		mind.weapon_NeededLevel[407] = sword_407.NeededLevel;
		mind.weapon_Curse[407] = sword_407.Curse;
		mind.weapon_Cursetype[407] = sword_407.Cursetype;
		mind.weapon_STR[407] = sword_407.STR;
		mind.weapon_DEX[407] = sword_407.DEX;
		mind.weapon_INT[407] = sword_407.INT;
		mind.weapon_AGI[407] = sword_407.AGI;
		mind.weapon_LUC[407] = sword_407.LUC;
		mind.weapon_BLOCK[407] = sword_407.BLOCK;
		mind.weapon_HP[407] = sword_407.HP;
		mind.weapon_Armor[407] = sword_407.Armor;
		mind.weapon_WeaponBonus[407] = sword_407.WeaponBonus;
		mind.weapon_MinDamage[407] = sword_407.MinDamage;
		mind.weapon_MaxDamage[407] = sword_407.MaxDamage;
		mind.weapon_ManaPoints[407] = sword_407.MP;
		mind.weapon_Gold[407] = sword_407.Gold;
		mind.weapon_Silver[407] = sword_407.Silver;
		mind.weapon_Copper[407] = sword_407.Copper;
		mind.weapon_Weight[407] = sword_407.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 408.
	/// </summary>
	public void Sword408()
	{
		mind.weapon_Description[408] = sword_408.Description;
		mind.weapon_ItemNumber = sword_408.ItemNumber;
		mind.weapon_Type[408] = sword_408.Type;
		mind.weapon_Icon[408] = sword_408.Icon;
		mind.weapon_Prefab[408] = sword_408.Prefab;
		mind.weapon_NeededLevel[408] = sword_408.NeededLevel;
		mind.weapon_Curse[408] = sword_408.Curse;
		mind.weapon_Cursetype[408] = sword_408.Cursetype;
		mind.weapon_STR[408] = sword_408.STR;
		mind.weapon_DEX[408] = sword_408.DEX;
		mind.weapon_INT[408] = sword_408.INT;
		mind.weapon_AGI[408] = sword_408.AGI;
		mind.weapon_LUC[408] = sword_408.LUC;
		mind.weapon_BLOCK[408] = sword_408.BLOCK;
		mind.weapon_HP[408] = sword_408.HP;
		mind.weapon_Armor[408] = sword_408.Armor;
		mind.weapon_WeaponBonus[408] = sword_408.WeaponBonus;
		mind.weapon_MinDamage[408] = sword_408.MinDamage;
		mind.weapon_MaxDamage[408] = sword_408.MaxDamage;
		mind.weapon_ManaPoints[408] = sword_408.MP;
		mind.weapon_Gold[408] = sword_408.Gold;
		mind.weapon_Silver[408] = sword_408.Silver;
		mind.weapon_Copper[408] = sword_408.Copper;
		mind.weapon_Weight[408] = sword_408.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 409.
	/// </summary>
	public void Sword409()
	{
		mind.weapon_Description[409] = sword_409.Description;
		mind.weapon_ItemNumber = sword_409.ItemNumber;
		mind.weapon_Type[409] = sword_409.Type;
		mind.weapon_Icon[409] = sword_409.Icon;
		mind.weapon_Prefab[409] = sword_409.Prefab;
		mind.weapon_NeededLevel[409] = sword_409.NeededLevel;
		mind.weapon_Curse[409] = sword_409.Curse;
		mind.weapon_Cursetype[409] = sword_409.Cursetype;
		mind.weapon_STR[409] = sword_409.STR;
		mind.weapon_DEX[409] = sword_409.DEX;
		mind.weapon_INT[409] = sword_409.INT;
		mind.weapon_AGI[409] = sword_409.AGI;
		mind.weapon_LUC[409] = sword_409.LUC;
		mind.weapon_BLOCK[409] = sword_409.BLOCK;
		mind.weapon_HP[409] = sword_409.HP;
		mind.weapon_Armor[409] = sword_409.Armor;
		mind.weapon_WeaponBonus[409] = sword_409.WeaponBonus;
		mind.weapon_MinDamage[409] = sword_409.MinDamage;
		mind.weapon_MaxDamage[409] = sword_409.MaxDamage;
		mind.weapon_ManaPoints[409] = sword_409.MP;
		mind.weapon_Gold[409] = sword_409.Gold;
		mind.weapon_Silver[409] = sword_409.Silver;
		mind.weapon_Copper[409] = sword_409.Copper;
		mind.weapon_Weight[409] = sword_409.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 410.
	/// </summary>
	public void Sword410()
	{
		mind.weapon_Description[410] = sword_410.Description;
		mind.weapon_ItemNumber = sword_410.ItemNumber;
		mind.weapon_Type[410] = sword_410.Type;
		mind.weapon_Icon[410] = sword_410.Icon;
		mind.weapon_Prefab[410] = sword_410.Prefab;
		mind.weapon_NeededLevel[410] = sword_410.NeededLevel;
		mind.weapon_Curse[410] = sword_410.Curse;
		mind.weapon_Cursetype[410] = sword_410.Cursetype;
		mind.weapon_STR[410] = sword_410.STR;
		mind.weapon_DEX[410] = sword_410.DEX;
		mind.weapon_INT[410] = sword_410.INT;
		mind.weapon_AGI[410] = sword_410.AGI;
		mind.weapon_LUC[410] = sword_410.LUC;
		mind.weapon_BLOCK[410] = sword_410.BLOCK;
		mind.weapon_HP[410] = sword_410.HP;
		mind.weapon_Armor[410] = sword_410.Armor;
		mind.weapon_WeaponBonus[410] = sword_410.WeaponBonus;
		mind.weapon_MinDamage[410] = sword_410.MinDamage;
		mind.weapon_MaxDamage[410] = sword_410.MaxDamage;
		mind.weapon_ManaPoints[410] = sword_410.MP;
		mind.weapon_Gold[410] = sword_410.Gold;
		mind.weapon_Silver[410] = sword_410.Silver;
		mind.weapon_Copper[410] = sword_410.Copper;
		mind.weapon_Weight[410] = sword_410.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 411.
	/// </summary>
	public void Sword411()
	{
		mind.weapon_Description[411] = sword_411.Description;
		// Calling the same method twice copies the same values again, because the record fields do
		// not change after Start.
		mind.weapon_ItemNumber = sword_411.ItemNumber;
		mind.weapon_Type[411] = sword_411.Type;
		mind.weapon_Icon[411] = sword_411.Icon;
		mind.weapon_Prefab[411] = sword_411.Prefab;
		mind.weapon_NeededLevel[411] = sword_411.NeededLevel;
		mind.weapon_Curse[411] = sword_411.Curse;
		mind.weapon_Cursetype[411] = sword_411.Cursetype;
		mind.weapon_STR[411] = sword_411.STR;
		mind.weapon_DEX[411] = sword_411.DEX;
		mind.weapon_INT[411] = sword_411.INT;
		mind.weapon_AGI[411] = sword_411.AGI;
		mind.weapon_LUC[411] = sword_411.LUC;
		mind.weapon_BLOCK[411] = sword_411.BLOCK;
		mind.weapon_HP[411] = sword_411.HP;
		mind.weapon_Armor[411] = sword_411.Armor;
		mind.weapon_WeaponBonus[411] = sword_411.WeaponBonus;
		mind.weapon_MinDamage[411] = sword_411.MinDamage;
		mind.weapon_MaxDamage[411] = sword_411.MaxDamage;
		mind.weapon_ManaPoints[411] = sword_411.MP;
		mind.weapon_Gold[411] = sword_411.Gold;
		mind.weapon_Silver[411] = sword_411.Silver;
		mind.weapon_Copper[411] = sword_411.Copper;
		mind.weapon_Weight[411] = sword_411.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 412.
	/// </summary>
	public void Sword412()
	{
		mind.weapon_Description[412] = sword_412.Description;
		mind.weapon_ItemNumber = sword_412.ItemNumber;
		mind.weapon_Type[412] = sword_412.Type;
		mind.weapon_Icon[412] = sword_412.Icon;
		mind.weapon_Prefab[412] = sword_412.Prefab;
		mind.weapon_NeededLevel[412] = sword_412.NeededLevel;
		mind.weapon_Curse[412] = sword_412.Curse;
		mind.weapon_Cursetype[412] = sword_412.Cursetype;
		mind.weapon_STR[412] = sword_412.STR;
		mind.weapon_DEX[412] = sword_412.DEX;
		mind.weapon_INT[412] = sword_412.INT;
		mind.weapon_AGI[412] = sword_412.AGI;
		mind.weapon_LUC[412] = sword_412.LUC;
		mind.weapon_BLOCK[412] = sword_412.BLOCK;
		mind.weapon_HP[412] = sword_412.HP;
		mind.weapon_Armor[412] = sword_412.Armor;
		mind.weapon_WeaponBonus[412] = sword_412.WeaponBonus;
		mind.weapon_MinDamage[412] = sword_412.MinDamage;
		mind.weapon_MaxDamage[412] = sword_412.MaxDamage;
		mind.weapon_ManaPoints[412] = sword_412.MP;
		mind.weapon_Gold[412] = sword_412.Gold;
		mind.weapon_Silver[412] = sword_412.Silver;
		mind.weapon_Copper[412] = sword_412.Copper;
		mind.weapon_Weight[412] = sword_412.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 413.
	/// </summary>
	public void Sword413()
	{
		mind.weapon_Description[413] = sword_413.Description;
		mind.weapon_ItemNumber = sword_413.ItemNumber;
		mind.weapon_Type[413] = sword_413.Type;
		mind.weapon_Icon[413] = sword_413.Icon;
		mind.weapon_Prefab[413] = sword_413.Prefab;
		mind.weapon_NeededLevel[413] = sword_413.NeededLevel;
		mind.weapon_Curse[413] = sword_413.Curse;
		mind.weapon_Cursetype[413] = sword_413.Cursetype;
		mind.weapon_STR[413] = sword_413.STR;
		mind.weapon_DEX[413] = sword_413.DEX;
		mind.weapon_INT[413] = sword_413.INT;
		mind.weapon_AGI[413] = sword_413.AGI;
		mind.weapon_LUC[413] = sword_413.LUC;
		mind.weapon_BLOCK[413] = sword_413.BLOCK;
		mind.weapon_HP[413] = sword_413.HP;
		mind.weapon_Armor[413] = sword_413.Armor;
		mind.weapon_WeaponBonus[413] = sword_413.WeaponBonus;
		mind.weapon_MinDamage[413] = sword_413.MinDamage;
		mind.weapon_MaxDamage[413] = sword_413.MaxDamage;
		mind.weapon_ManaPoints[413] = sword_413.MP;
		mind.weapon_Gold[413] = sword_413.Gold;
		mind.weapon_Silver[413] = sword_413.Silver;
		mind.weapon_Copper[413] = sword_413.Copper;
		mind.weapon_Weight[413] = sword_413.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 414.
	/// </summary>
	public void Sword414()
	{
		mind.weapon_Description[414] = sword_414.Description;
		mind.weapon_ItemNumber = sword_414.ItemNumber;
		mind.weapon_Type[414] = sword_414.Type;
		mind.weapon_Icon[414] = sword_414.Icon;
		mind.weapon_Prefab[414] = sword_414.Prefab;
		mind.weapon_NeededLevel[414] = sword_414.NeededLevel;
		mind.weapon_Curse[414] = sword_414.Curse;
		mind.weapon_Cursetype[414] = sword_414.Cursetype;
		mind.weapon_STR[414] = sword_414.STR;
		mind.weapon_DEX[414] = sword_414.DEX;
		mind.weapon_INT[414] = sword_414.INT;
		mind.weapon_AGI[414] = sword_414.AGI;
		mind.weapon_LUC[414] = sword_414.LUC;
		mind.weapon_BLOCK[414] = sword_414.BLOCK;
		mind.weapon_HP[414] = sword_414.HP;
		mind.weapon_Armor[414] = sword_414.Armor;
		mind.weapon_WeaponBonus[414] = sword_414.WeaponBonus;
		mind.weapon_MinDamage[414] = sword_414.MinDamage;
		mind.weapon_MaxDamage[414] = sword_414.MaxDamage;
		mind.weapon_ManaPoints[414] = sword_414.MP;
		mind.weapon_Gold[414] = sword_414.Gold;
		mind.weapon_Silver[414] = sword_414.Silver;
		mind.weapon_Copper[414] = sword_414.Copper;
		mind.weapon_Weight[414] = sword_414.Weight;
	}

	/// <summary>
	/// Same copy as the first one, for weapon 415.
	/// </summary>
	public void Sword415()
	{
		// This is the highest number the loader fills; a method for 416 would also need its own
		// field, a branch in Start and numberend raised to 416.
		mind.weapon_Description[415] = sword_415.Description;
		mind.weapon_ItemNumber = sword_415.ItemNumber;
		mind.weapon_Type[415] = sword_415.Type;
		mind.weapon_Icon[415] = sword_415.Icon;
		mind.weapon_Prefab[415] = sword_415.Prefab;
		mind.weapon_NeededLevel[415] = sword_415.NeededLevel;
		mind.weapon_Curse[415] = sword_415.Curse;
		mind.weapon_Cursetype[415] = sword_415.Cursetype;
		mind.weapon_STR[415] = sword_415.STR;
		mind.weapon_DEX[415] = sword_415.DEX;
		mind.weapon_INT[415] = sword_415.INT;
		mind.weapon_AGI[415] = sword_415.AGI;
		mind.weapon_LUC[415] = sword_415.LUC;
		mind.weapon_BLOCK[415] = sword_415.BLOCK;
		mind.weapon_HP[415] = sword_415.HP;
		mind.weapon_Armor[415] = sword_415.Armor;
		mind.weapon_WeaponBonus[415] = sword_415.WeaponBonus;
		mind.weapon_MinDamage[415] = sword_415.MinDamage;
		mind.weapon_MaxDamage[415] = sword_415.MaxDamage;
		mind.weapon_ManaPoints[415] = sword_415.MP;
		mind.weapon_Gold[415] = sword_415.Gold;
		mind.weapon_Silver[415] = sword_415.Silver;
		mind.weapon_Copper[415] = sword_415.Copper;
		mind.weapon_Weight[415] = sword_415.Weight;
	}
}
