/*
 * Loads crossbow item definitions from XML text assets into XBow objects at scene start, and
 * copies a chosen one into mind's shared weapon arrays on request. Start walks item numbers 600 to
 * numberend, setting the shared _FileName and _Type fields that LoadXML and DeserializeObject
 * read, so those assignments must come first on each pass. LoadXML fills _data from Resources,
 * DeserializeObject turns it into an XBow, and the CrossBow60x methods later copy each field into
 * slots 600 to 605 of the weapon tables. The component survives scene loads and removes itself
 * once mind.ALLDIE is set.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// When read by XmlSerializer, each public field maps to a child element of the same name under an
/// XBow root element. A missing element leaves that field at its default: null, 0 or false.
/// </summary>
[System.Serializable]
public class XBow
{
	public string Description ;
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
[System.Serializable]
public class XBow_xml_script : MonoBehaviour
{
	XBow xbow_600;
	XBow xbow_601;
	XBow xbow_602;
	XBow xbow_603;
	XBow xbow_604;
	XBow xbow_605;
	XBow xbow_606;
	XBow xbow_607;
	XBow xbow_608;
	XBow xbow_609;
	XBow xbow_610;
	XBow xbow_611;
	XBow xbow_612;
	XBow xbow_613;
	XBow xbow_614;
	XBow xbow_615;
	XBow xbow_616;
	XBow xbow_617;
	XBow xbow_618;
	XBow xbow_619;
	XBow xbow_620;
	
	string _data;
	string _FileLocation;
	string _FileName;
	string _Type;
	int number;
	/// <summary>
	/// Inclusive upper bound of the loading loop. With 605 the loop runs six times, for assets
	/// XBow600 through XBow605.
	/// </summary>
	int numberend = 605;
	public virtual void Awake ()
	{
		// Keeps this object alive across scene changes, so the loaded crossbow data outlasts the
		// scene that created it. Update is what eventually destroys it.
		DontDestroyOnLoad (this.transform.gameObject);
	}
	
	
	public virtual void Start ()
	{
		
		
		// number is a field rather than a local, so once Start finishes it holds numberend + 1,
		// which is 606.
		for(number = 600; number <=numberend; number++)
		{
			
			// On the first pass this builds "XBow600", which LoadXML looks up under XML_Weapons/.
			_FileName = "XBow" +number;
			
			
			_Type = "XBow";
			
			
			
			// Each slot starts as a fresh XBow before loading. If the asset is missing and _data
			// comes back empty, the slot still holds a default-valued object rather than null, and
			// the CrossBow60x copy methods can read it.
			if (number == 600) {xbow_600 = new XBow ();
				LoadXML ();
				
				
				// _data is never null here because LoadXML falls back to string.Empty. This check
				// therefore only skips deserializing when no asset was found or no XML node was
				// read.
				if (_data.ToString () != string.Empty) {
					xbow_600 = (DeserializeObject (_data) as XBow);
				}
			}
			
			if (number == 601 ) {xbow_601 = new XBow ();
				LoadXML ();
				
				
				if (_data.ToString () != string.Empty) {
					xbow_601 = (DeserializeObject (_data) as XBow);
				}
			}
			
			
			
			if (number == 602 ) {xbow_602 = new XBow ();
				LoadXML ();
				
				
				if (_data.ToString () != string.Empty) {
					xbow_602 = (DeserializeObject (_data) as XBow);
				}
			}
			
			if (number == 603 ) {xbow_603 = new XBow ();
				LoadXML ();
				
				
				if (_data.ToString () != string.Empty) {
					xbow_603 = (DeserializeObject (_data) as XBow);
				}
			}
			
			
			
			if (number == 604 ) {xbow_604 = new XBow ();
				LoadXML ();
				
				
				if (_data.ToString () != string.Empty) {
					xbow_604 = (DeserializeObject (_data) as XBow);
				}
			}
			
			
			if (number == 605 ) {xbow_605 = new XBow ();
				LoadXML ();
				
				
				if (_data.ToString () != string.Empty) {
					xbow_605 = (DeserializeObject (_data) as XBow);
				}
			}
			
		}
	}
	
	public virtual void Update ()
	{
		
		// Checked every frame. Once the shared ALLDIE flag is true, the persistent object is
		// destroyed along with its loaded crossbow data.
		if (mind.ALLDIE) {
			Destroy (this.gameObject);
		}
		
		
		
	}
	
	
	
	/// <summary>
	/// With the default constructor, invalid byte sequences decode to the replacement character
	/// instead of throwing.
	/// </summary>
	public virtual string UTF8ByteArrayToString (byte[] characters)
	{
		
		
		UTF8Encoding  encoding = new UTF8Encoding ();
		
		
		string constructedString = encoding.GetString (characters);
		
		
		
		return (constructedString);
	}
	
	
	/// <summary>
	/// Produces the UTF-8 bytes without a byte-order mark, which is the form DeserializeObject
	/// feeds to XmlSerializer.
	/// </summary>
	public virtual byte[] StringToUTF8ByteArray (string pXmlString)
	{
		
		
		
		UTF8Encoding  encoding = new UTF8Encoding ();
		
		
		byte[]byteArray = encoding.GetBytes (pXmlString);
		
		
		
		return byteArray;
	}
	
	[Boo.Lang.DuckTyped]
	public virtual object DeserializeObject (string pXmlizedString)
	{
		
		XmlSerializer serializer = null;
		
		// Only the "XBow" type selects a serializer, which is why Start sets _Type before each
		// load.
		if (_Type == "XBow") 
		{
			
			serializer = new XmlSerializer (typeof(XBow));
		}
		
		MemoryStream memoryStream = new MemoryStream (StringToUTF8ByteArray (pXmlizedString));
		
		XmlTextWriter xmlTextWriter = new XmlTextWriter (memoryStream, Encoding.UTF8);
		
		
		// Malformed XML, or a root element other than XBow, makes Deserialize throw
		// InvalidOperationException, and Start does not catch it.
		return serializer.Deserialize (memoryStream);
	}
	
	
	
	public virtual void LoadXML ()
	{
		
		// Resources.Load returns null when no asset exists at this path, and then _data ends up
		// empty.
		TextAsset txt = (TextAsset)Resources.Load ("XML_Weapons/" + _FileName);
		
		XmlTextReader reader;
		
		
		string contents = null ;
		
		
		if (txt != null) {
			reader = new XmlTextReader (new StringReader (txt.text) );
			// Reading every node walks the whole document, so malformed XML throws XmlException
			// here before anything is deserialized. contents is set to the full asset text on each
			// node, so it ends up as txt.text whenever at least one node was read.
			while (reader.Read ()) {
				
				
				
				contents = txt.text;
			}
		}
		// This empty-string fallback is what lets Start call _data.ToString() without a null
		// check.
		_data = contents ?? string.Empty;
		
	}
	
	/// <summary>
	/// Copies every field of xbow_600 into index 600 of mind's weapon tables, so those arrays need
	/// at least 601 elements, and it must run after Start has loaded the slot. MP lands in
	/// weapon_ManaPoints. The single weapon_ItemNumber value is overwritten by whichever CrossBow
	/// method runs last.
	/// </summary>
	public virtual void CrossBow600()
	{
		
		
		mind.weapon_Description [600] = xbow_600.Description;
		mind.weapon_ItemNumber = xbow_600.ItemNumber; 
		
		
		mind.weapon_Type [600] = xbow_600.Type;
		mind.weapon_Icon [600] = xbow_600.Icon;
		mind.weapon_Prefab [600] = xbow_600.Prefab;
		mind.weapon_NeededLevel [600] = xbow_600.NeededLevel;
		mind.weapon_Curse [600] = xbow_600.Curse;
		mind.weapon_Cursetype [600] = xbow_600.Cursetype;
		mind.weapon_STR[600] = xbow_600.STR;
		mind.weapon_DEX[600] = xbow_600.DEX;
		mind.weapon_INT[600] = xbow_600.INT;
		mind.weapon_AGI[600] = xbow_600.AGI;
		mind.weapon_LUC[600] = xbow_600.LUC;
		mind.weapon_BLOCK[600] = xbow_600.BLOCK;
		mind.weapon_HP[600] = xbow_600.HP;
		mind.weapon_Armor[600] = xbow_600.Armor;
		mind.weapon_WeaponBonus [600] = xbow_600.WeaponBonus;
		mind.weapon_MinDamage [600] = xbow_600.MinDamage;
		mind.weapon_MaxDamage [600] = xbow_600.MaxDamage;
		mind.weapon_ManaPoints [600] = xbow_600.MP;
		mind.weapon_Gold [600] = xbow_600.Gold;
		mind.weapon_Silver [600] = xbow_600.Silver;
		mind.weapon_Copper [600] = xbow_600.Copper;		
		mind.weapon_Weight [600] = xbow_600.Weight;
		
	}
	/// <summary>
	/// Same copy as CrossBow600, for xbow_601 into index 601. Only the source field and the index
	/// differ, so a change to one of these six methods normally has to be repeated in all of them.
	/// </summary>
	public virtual void CrossBow601()
	{
		
		
		mind.weapon_Description [601] = xbow_601.Description;
		mind.weapon_ItemNumber = xbow_601.ItemNumber; 
		
		
		
		mind.weapon_Type [601] = xbow_601.Type;
		mind.weapon_Icon [601] = xbow_601.Icon;
		mind.weapon_Prefab [601] = xbow_601.Prefab;
		mind.weapon_NeededLevel [601] = xbow_601.NeededLevel;
		mind.weapon_Curse [601] = xbow_601.Curse;
		mind.weapon_Cursetype [601] = xbow_601.Cursetype;
		mind.weapon_STR[601] = xbow_601.STR;
		mind.weapon_DEX[601] = xbow_601.DEX;
		mind.weapon_INT[601] = xbow_601.INT;
		mind.weapon_AGI[601] = xbow_601.AGI;
		mind.weapon_LUC[601] = xbow_601.LUC;
		mind.weapon_BLOCK[601] = xbow_601.BLOCK;
		mind.weapon_HP[601] = xbow_601.HP;
		mind.weapon_Armor[601] = xbow_601.Armor;
		mind.weapon_WeaponBonus [601] = xbow_601.WeaponBonus;
		mind.weapon_MinDamage [601] = xbow_601.MinDamage;
		mind.weapon_MaxDamage [601] = xbow_601.MaxDamage;
		mind.weapon_ManaPoints [601] = xbow_601.MP;
		mind.weapon_Gold [601] = xbow_601.Gold;
		mind.weapon_Silver [601] = xbow_601.Silver;
		mind.weapon_Copper [601] = xbow_601.Copper;		
		mind.weapon_Weight [601] = xbow_601.Weight;
		
	}
	
	/// <summary>
	/// Copies xbow_602 into index 602, field for field as in CrossBow600.
	/// </summary>
	public virtual void CrossBow602()
	{
		mind.weapon_Description [602] = xbow_602.Description;
		mind.weapon_ItemNumber = xbow_602.ItemNumber; 
		
		
		mind.weapon_Type [602] = xbow_602.Type;
		mind.weapon_Icon [602] = xbow_602.Icon;
		mind.weapon_Prefab [602] = xbow_602.Prefab;
		mind.weapon_NeededLevel [602] = xbow_602.NeededLevel;
		mind.weapon_Curse [602] = xbow_602.Curse;
		mind.weapon_Cursetype [602] = xbow_602.Cursetype;
		mind.weapon_STR[602] = xbow_602.STR;
		mind.weapon_DEX[602] = xbow_602.DEX;
		mind.weapon_INT[602] = xbow_602.INT;
		mind.weapon_AGI[602] = xbow_602.AGI;
		mind.weapon_LUC[602] = xbow_602.LUC;
		mind.weapon_BLOCK[602] = xbow_602.BLOCK;
		mind.weapon_HP[602] = xbow_602.HP;
		mind.weapon_Armor[602] = xbow_602.Armor;
		mind.weapon_WeaponBonus [602] = xbow_602.WeaponBonus;
		mind.weapon_MinDamage [602] = xbow_602.MinDamage;
		mind.weapon_MaxDamage [602] = xbow_602.MaxDamage;
		mind.weapon_ManaPoints [602] = xbow_602.MP;
		mind.weapon_Gold [602] = xbow_602.Gold;
		mind.weapon_Silver [602] = xbow_602.Silver;
		mind.weapon_Copper [602] = xbow_602.Copper;		
		mind.weapon_Weight [602] = xbow_602.Weight;
		
	}
	
	
	/// <summary>
	/// Copies xbow_603 into index 603, field for field as in CrossBow600.
	/// </summary>
	public virtual void CrossBow603()
	{
		mind.weapon_Description [603] = xbow_603.Description;
		mind.weapon_ItemNumber = xbow_603.ItemNumber; 
		
		mind.weapon_Type [603] = xbow_603.Type;
		mind.weapon_Icon [603] = xbow_603.Icon;
		mind.weapon_Prefab [603] = xbow_603.Prefab;
		mind.weapon_NeededLevel [603] = xbow_603.NeededLevel;
		mind.weapon_Curse [603] = xbow_603.Curse;
		mind.weapon_Cursetype [603] = xbow_603.Cursetype;
		mind.weapon_STR[603] = xbow_603.STR;
		mind.weapon_DEX[603] = xbow_603.DEX;
		mind.weapon_INT[603] = xbow_603.INT;
		mind.weapon_AGI[603] = xbow_603.AGI;
		mind.weapon_LUC[603] = xbow_603.LUC;
		mind.weapon_BLOCK[603] = xbow_603.BLOCK;
		mind.weapon_HP[603] = xbow_603.HP;
		mind.weapon_Armor[603] = xbow_603.Armor;
		mind.weapon_WeaponBonus [603] = xbow_603.WeaponBonus;
		mind.weapon_MinDamage [603] = xbow_603.MinDamage;
		mind.weapon_MaxDamage [603] = xbow_603.MaxDamage;
		mind.weapon_ManaPoints [603] = xbow_603.MP;
		mind.weapon_Gold [603] = xbow_603.Gold;
		mind.weapon_Silver [603] = xbow_603.Silver;
		mind.weapon_Copper [603] = xbow_603.Copper;		
		mind.weapon_Weight [603] = xbow_603.Weight;
		
	}
	
	/// <summary>
	/// Copies xbow_604 into index 604, field for field as in CrossBow600.
	/// </summary>
	public virtual void CrossBow604()
	{
		mind.weapon_Description [604] = xbow_604.Description;
		mind.weapon_ItemNumber = xbow_604.ItemNumber; 
		
		mind.weapon_Type [604] = xbow_604.Type;
		mind.weapon_Icon [604] = xbow_604.Icon;
		mind.weapon_Prefab [604] = xbow_604.Prefab;
		mind.weapon_NeededLevel [604] = xbow_604.NeededLevel;
		mind.weapon_Curse [604] = xbow_604.Curse;
		mind.weapon_Cursetype [604] = xbow_604.Cursetype;
		mind.weapon_STR[604] = xbow_604.STR;
		mind.weapon_DEX[604] = xbow_604.DEX;
		mind.weapon_INT[604] = xbow_604.INT;
		mind.weapon_AGI[604] = xbow_604.AGI;
		mind.weapon_LUC[604] = xbow_604.LUC;
		mind.weapon_BLOCK[604] = xbow_604.BLOCK;
		mind.weapon_HP[604] = xbow_604.HP;
		mind.weapon_Armor[604] = xbow_604.Armor;
		mind.weapon_WeaponBonus [604] = xbow_604.WeaponBonus;
		mind.weapon_MinDamage [604] = xbow_604.MinDamage;
		mind.weapon_MaxDamage [604] = xbow_604.MaxDamage;
		mind.weapon_ManaPoints [604] = xbow_604.MP;
		mind.weapon_Gold [604] = xbow_604.Gold;
		mind.weapon_Silver [604] = xbow_604.Silver;
		mind.weapon_Copper [604] = xbow_604.Copper;		
		mind.weapon_Weight [604] = xbow_604.Weight;
		
	}
	/// <summary>
	/// Copies xbow_605 into index 605. That index is the highest the loading loop fills with
	/// numberend at 605.
	/// </summary>
	public virtual void CrossBow605()
	{
		mind.weapon_Description [605] = xbow_605.Description;
		mind.weapon_ItemNumber = xbow_605.ItemNumber; 
		
		mind.weapon_Type [605] = xbow_605.Type;
		mind.weapon_Icon [605] = xbow_605.Icon;
		mind.weapon_Prefab [605] = xbow_605.Prefab;
		mind.weapon_NeededLevel [605] = xbow_605.NeededLevel;
		mind.weapon_Curse [605] = xbow_605.Curse;
		mind.weapon_Cursetype [605] = xbow_605.Cursetype;
		mind.weapon_STR[605] = xbow_605.STR;
		mind.weapon_DEX[605] = xbow_605.DEX;
		mind.weapon_INT[605] = xbow_605.INT;
		mind.weapon_AGI[605] = xbow_605.AGI;
		mind.weapon_LUC[605] = xbow_605.LUC;
		mind.weapon_BLOCK[605] = xbow_605.BLOCK;
		mind.weapon_HP[605] = xbow_605.HP;
		mind.weapon_Armor[605] = xbow_605.Armor;
		mind.weapon_WeaponBonus [605] = xbow_605.WeaponBonus;
		mind.weapon_MinDamage [605] = xbow_605.MinDamage;
		mind.weapon_MaxDamage [605] = xbow_605.MaxDamage;
		mind.weapon_ManaPoints [605] = xbow_605.MP;
		mind.weapon_Gold [605] = xbow_605.Gold;
		mind.weapon_Silver [605] = xbow_605.Silver;
		mind.weapon_Copper [605] = xbow_605.Copper;			
		mind.weapon_Weight [605] = xbow_605.Weight;
		
	}
	
	
	
	
}
