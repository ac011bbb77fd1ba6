/*
 * Loads magic item definitions from XML text assets and publishes them into shared item tables.
 * Start walks the numbers 1200 through 1224 and builds a resource name such as Magic1203 in
 * _FileName. LoadXML reads XML_Magic/Magic1203 into _data, and when text comes back,
 * DeserializeObject turns it into a Magic kept in the matching magic_ field. The MagicTypeNNNN
 * methods later copy one of those records into the mind weapon arrays at index NNNN and mirror its
 * item number into mind.item_number. LoadXML and DeserializeObject pass data through the fields
 * _FileName, _Type and _data, so those fields must be set before the two are called, in that
 * order. The object survives scene loads and destroys itself once mind.ALLDIE is raised.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// One component instance holds all 25 records. Start loads them once, and from then on the
/// MagicType methods only read them.
/// </summary>
[System.Serializable]
public class Magic_xml_script : MonoBehaviour
{
    /// <summary>
    /// One field for each record number from 1200 through 1224. Each is set only by its own branch
    /// in Start and read only by the MagicType method with the same digits. All of them are null
    /// until Start runs.
    /// </summary>
    private Magic magic_1200;
    private Magic magic_1201;
    private Magic magic_1202;
    private Magic magic_1203;
    private Magic magic_1204;
    private Magic magic_1205;
    private Magic magic_1206;
    private Magic magic_1207;
    private Magic magic_1208;
    private Magic magic_1209;
    private Magic magic_1210;
    private Magic magic_1211;
    /// <summary>
    /// Same pattern as magic_1200: the digits must match both the Start branch that fills this
    /// field and MagicType1212, which reads it.
    /// </summary>
    private Magic magic_1212;
    private Magic magic_1213;
    private Magic magic_1214;
    private Magic magic_1215;
    private Magic magic_1216;
    private Magic magic_1217;
    private Magic magic_1218;
    private Magic magic_1219;
    private Magic magic_1220;
    private Magic magic_1221;
    private Magic magic_1222;
    private Magic magic_1223;
    /// <summary>
    /// Last record field. It matches numberend, so the loop in Start reaches it on its final pass.
    /// </summary>
    private Magic magic_1224;


    /// <summary>
    /// Text of the most recent resource read by LoadXML. After any LoadXML call it is a string,
    /// possibly empty, and Start treats empty as nothing to deserialize.
    /// </summary>
    string _data;
    /// <summary>
    /// _FileName selects the resource LoadXML reads and _Type selects the serializer
    /// DeserializeObject builds. Start sets both before each load.
    /// </summary>
    string _FileLocation, _FileName, _Type;
    /// <summary>
    /// Loop counter for Start, kept as a field. Its value also forms the resource name being
    /// loaded.
    /// </summary>
    int number;
    /// <summary>
    /// Inclusive upper bound for Start. Numbers past 1224 match no branch, so raising this value
    /// alone loads nothing more.
    /// </summary>
    int numberend = 1224;

    public void Awake()
    {
        // Keeps this object alive across scene loads so the loaded records stay available to the
        // MagicType methods. Update is the only place here that removes it.
        DontDestroyOnLoad(transform.gameObject);
    }

    // Use this for initialization
    public void Start()
    {
        // Starts at the first record number. With numberend at 1224, the loop runs 25 passes.
        number = 1200;
        // Each pass sets the resource name, then exactly one of the numbered branches below
        // matches number and loads into its own field.
        while (number <= numberend)
        {
            // For number 1203 this gives Magic1203, which LoadXML turns into the resource path
            // XML_Magic/Magic1203.
            _FileName = "Magic" + number;
            // DeserializeObject builds an XmlSerializer only when _Type holds this value, so it
            // must be set before the first deserialize.
            _Type = "Magic";
        
            // Every branch follows the same sequence: store a default Magic, read the resource,
            // and replace the default only if text came back.
            if (number == 1200)
            {
                // The default instance is stored first so that the field is not null when the
                // resource is missing or yields no text.
                magic_1200 = new Magic();
                // Reads XML_Magic/Magic1200 into _data, or leaves _data as an empty string if the
                // asset cannot be loaded.
                LoadXML();
                // ToString on a string returns the same text. The test skips deserializing when
                // LoadXML found nothing.
                if (_data.ToString() != "")
                {
                    // The parsed record replaces the default. An exception thrown here is not
                    // caught, so it ends Start early and the later numbers stay unloaded.
                    magic_1200 = (Magic)DeserializeObject(_data);
                }
            }

            // Same sequence for record 1201, read from XML_Magic/Magic1201.
            if (number == 1201)
            {
                magic_1201 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1201 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1202 comes from Magic1202. A missing asset leaves magic_1202 as the default
            // instance.
            if (number == 1202)
            {
                magic_1202 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1202 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1203, from XML_Magic/Magic1203.
            if (number == 1203)
            {
                magic_1203 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1203 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1204. The field it fills is the one MagicType1204 reads.
            if (number == 1204)
            {
                magic_1204 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1204 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1205, loaded from Magic1205.
            if (number == 1205)
            {
                magic_1205 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1205 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1206, loaded from Magic1206 or left as the default.
            if (number == 1206)
            {
                magic_1206 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1206 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1207, from XML_Magic/Magic1207.
            if (number == 1207)
            {
                magic_1207 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1207 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1208, loaded from Magic1208.
            if (number == 1208)
            {
                magic_1208 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1208 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1209. The branch is reached only when number equals 1209 exactly.
            if (number == 1209)
            {
                magic_1209 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1209 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1210, from XML_Magic/Magic1210.
            if (number == 1210)
            {
                magic_1210 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1210 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1211, loaded from Magic1211.
            if (number == 1211)
            {
                magic_1211 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1211 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1212. It keeps the default Magic unless Magic1212 yields text.
            if (number == 1212)
            {
                magic_1212 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1212 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1213, from XML_Magic/Magic1213.
            if (number == 1213)
            {
                magic_1213 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1213 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1214, loaded from Magic1214.
            if (number == 1214)
            {
                magic_1214 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1214 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1215, from XML_Magic/Magic1215.
            if (number == 1215)
            {
                magic_1215 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1215 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1216, loaded from Magic1216.
            if (number == 1216)
            {
                magic_1216 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1216 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1217. Same create, load and replace steps as the others.
            if (number == 1217)
            {
                magic_1217 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1217 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1218, from XML_Magic/Magic1218.
            if (number == 1218)
            {
                magic_1218 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1218 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1219, loaded from Magic1219.
            if (number == 1219)
            {
                magic_1219 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1219 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1220, from XML_Magic/Magic1220.
            if (number == 1220)
            {
                magic_1220 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1220 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1221, loaded from Magic1221.
            if (number == 1221)
            {
                magic_1221 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1221 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1222, from XML_Magic/Magic1222.
            if (number == 1222)
            {
                magic_1222 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1222 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1223, loaded from Magic1223.
            if (number == 1223)
            {
                magic_1223 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1223 = (Magic)DeserializeObject(_data);
                }
            }

            // Record 1224, the last one. Its number equals numberend, so this is the final pass of
            // the loop.
            if (number == 1224)
            {
                magic_1224 = new Magic();
                LoadXML();
                if (_data.ToString() != "")
                {
                    magic_1224 = (Magic)DeserializeObject(_data);
                }
            }

            // Advancing after the branches means each number is tried once. The loop exits once
            // number passes 1224.
            number++;
        }
    }

    /// <summary>
    /// Checked every frame. When the shared mind.ALLDIE flag is true, the whole object is
    /// destroyed, and every record loaded into it goes too.
    /// </summary>
    public void Update()
    {
        if (mind.ALLDIE)
            Destroy(this.gameObject);
    }

    /// <summary>
    /// Decodes UTF-8 bytes back into a string, the reverse of StringToUTF8ByteArray.
    /// </summary>
    public string UTF8ByteArrayToString(byte[] characters)
    {
		
        UTF8Encoding encoding = new UTF8Encoding();
        string constructedString = encoding.GetString(characters);
        return (constructedString);
    }

    /// <summary>
    /// Encodes XML text as UTF-8 for the memory stream in DeserializeObject. GetBytes writes only
    /// the characters, with no byte order mark.
    /// </summary>
    public byte[] StringToUTF8ByteArray(string pXmlString)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        byte[] byteArray = encoding.GetBytes(pXmlString);
        return byteArray;
    }

    /// <summary>
    /// Parses XML text into an object with a serializer chosen by _Type, and the caller casts the
    /// result. The precondition is that _Type equals "Magic", because that is the only case in
    /// which xs is assigned.
    /// </summary>
    public object DeserializeObject(string pXmlizedString)
    {
        XmlSerializer xs = null;

        // Only one record type is recognised here, and it matches the value Start sets.
        if (_Type == "Magic")
            xs = new XmlSerializer(typeof(Magic));

        // The text is re-encoded to UTF-8 bytes so the XML reader can parse it from a stream.
        MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
        XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
        // The reader consumes the bytes from the start of the stream.
        XmlTextReader xmlTextReader = new XmlTextReader(memoryStream);
        // With no resolver set, external resources referenced by the document, such as an outside
        // DTD, are not fetched.
        xmlTextReader.XmlResolver = null;
        // Deserialize reads the root element and maps it onto a new Magic. XML that does not fit
        // the type raises InvalidOperationException, which reaches Start.
        return xs.Deserialize(xmlTextReader);
    }

    //// Load the XML file
    public void LoadXML()
    {
        // Resources.Load returns null when no asset exists at the path, and the cast passes that
        // null through. An asset of another type would make the cast throw.
        TextAsset keyText = (TextAsset)Resources.Load("XML_Magic/" + _FileName);
        // Starts empty so that a missing asset leaves _data as an empty string, which Start treats
        // as nothing to load.
        string content="";

        if (keyText != null)
        {
            // Walking the document node by node makes malformed XML throw an XmlException here,
            // before any text reaches _data.
            XmlTextReader reader = new XmlTextReader(new StringReader(keyText.text));
            reader.XmlResolver = null;
            // content takes the full asset text on the first node read, and later passes assign
            // the same text again. If the reader yields no node, content stays empty.
            while (reader.Read())
                content = keyText.text;
        }
        // Always assigned, so text from the previous file never remains in _data for this one.
        _data = content;
    }

    /// <summary>
    /// Publishes record 1200 into the mind weapon tables at index 1200. Start must have run first,
    /// because magic_1200 is null before then, and every indexed mind array must hold at least 1201
    /// entries.
    /// </summary>
    public void MagicType1200()
    {
        mind.weapon_Description[1200] = magic_1200.Description;
        // weapon_ItemNumber is a single value, not an array slot, so each MagicType call
        // overwrites what the previous call stored.
        mind.weapon_ItemNumber = magic_1200.ItemNumber;
        mind.weapon_Type[1200] = magic_1200.Type;
        mind.weapon_Icon[1200] = magic_1200.Icon;
        mind.weapon_Prefab[1200] = magic_1200.Prefab;
        mind.weapon_NeededLevel[1200] = magic_1200.NeededLevel;
        mind.weapon_Curse[1200] = magic_1200.Curse;
        mind.weapon_Cursetype[1200] = magic_1200.Cursetype;
        mind.weapon_STR[1200] = magic_1200.STR;
        mind.weapon_DEX[1200] = magic_1200.DEX;
        mind.weapon_INT[1200] = magic_1200.INT;
        mind.weapon_AGI[1200] = magic_1200.AGI;
        mind.weapon_LUC[1200] = magic_1200.LUC;
        mind.weapon_BLOCK[1200] = magic_1200.BLOCK;
        mind.weapon_HP[1200] = magic_1200.HP;
        mind.weapon_Armor[1200] = magic_1200.Armor;
        mind.weapon_WeaponBonus[1200] = magic_1200.WeaponBonus;
        mind.weapon_MinDamage[1200] = magic_1200.MinDamage;
        mind.weapon_MaxDamage[1200] = magic_1200.MaxDamage;
        // The record's MP field feeds the ManaPoints table. The other fields map to tables with
        // matching names.
        mind.weapon_ManaPoints[1200] = magic_1200.MP;
        mind.weapon_Gold[1200] = magic_1200.Gold;
        mind.weapon_Silver[1200] = magic_1200.Silver;
        mind.weapon_Copper[1200] = magic_1200.Copper;
        mind.weapon_Weight[1200] = magic_1200.Weight;
        // Runs last so mind.item_number takes the ItemNumber written just above.
        SetItemNumber();
    }

    /// <summary>
    /// Copies record 1201 into slot 1201 of each mind weapon array, 24 values in all counting the
    /// shared item number, then passes the item number on. magic_1201 must already be loaded by
    /// Start.
    /// </summary>
    public void MagicType1201()
    {
        mind.weapon_Description[1201] = magic_1201.Description;
        // Overwrites the shared item number, just as every sibling method does.
        mind.weapon_ItemNumber = magic_1201.ItemNumber;
        mind.weapon_Type[1201] = magic_1201.Type;
        mind.weapon_Icon[1201] = magic_1201.Icon;
        mind.weapon_Prefab[1201] = magic_1201.Prefab;
        mind.weapon_NeededLevel[1201] = magic_1201.NeededLevel;
        mind.weapon_Curse[1201] = magic_1201.Curse;
        mind.weapon_Cursetype[1201] = magic_1201.Cursetype;
        mind.weapon_STR[1201] = magic_1201.STR;
        mind.weapon_DEX[1201] = magic_1201.DEX;
        mind.weapon_INT[1201] = magic_1201.INT;
        mind.weapon_AGI[1201] = magic_1201.AGI;
        mind.weapon_LUC[1201] = magic_1201.LUC;
        mind.weapon_BLOCK[1201] = magic_1201.BLOCK;
        mind.weapon_HP[1201] = magic_1201.HP;
        mind.weapon_Armor[1201] = magic_1201.Armor;
        mind.weapon_WeaponBonus[1201] = magic_1201.WeaponBonus;
        mind.weapon_MinDamage[1201] = magic_1201.MinDamage;
        mind.weapon_MaxDamage[1201] = magic_1201.MaxDamage;
        mind.weapon_ManaPoints[1201] = magic_1201.MP;
        mind.weapon_Gold[1201] = magic_1201.Gold;
        mind.weapon_Silver[1201] = magic_1201.Silver;
        mind.weapon_Copper[1201] = magic_1201.Copper;
        mind.weapon_Weight[1201] = magic_1201.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Same copy as MagicType1200, for index 1202. If XML_Magic/Magic1202 was missing, the default
    /// Magic values are what get published.
    /// </summary>
    public void MagicType1202()
    {
        mind.weapon_Description[1202] = magic_1202.Description;
        mind.weapon_ItemNumber = magic_1202.ItemNumber;
        mind.weapon_Type[1202] = magic_1202.Type;
        mind.weapon_Icon[1202] = magic_1202.Icon;
        mind.weapon_Prefab[1202] = magic_1202.Prefab;
        mind.weapon_NeededLevel[1202] = magic_1202.NeededLevel;
        mind.weapon_Curse[1202] = magic_1202.Curse;
        mind.weapon_Cursetype[1202] = magic_1202.Cursetype;
        mind.weapon_STR[1202] = magic_1202.STR;
        mind.weapon_DEX[1202] = magic_1202.DEX;
        mind.weapon_INT[1202] = magic_1202.INT;
        mind.weapon_AGI[1202] = magic_1202.AGI;
        mind.weapon_LUC[1202] = magic_1202.LUC;
        mind.weapon_BLOCK[1202] = magic_1202.BLOCK;
        mind.weapon_HP[1202] = magic_1202.HP;
        mind.weapon_Armor[1202] = magic_1202.Armor;
        mind.weapon_WeaponBonus[1202] = magic_1202.WeaponBonus;
        mind.weapon_MinDamage[1202] = magic_1202.MinDamage;
        mind.weapon_MaxDamage[1202] = magic_1202.MaxDamage;
        mind.weapon_ManaPoints[1202] = magic_1202.MP;
        mind.weapon_Gold[1202] = magic_1202.Gold;
        mind.weapon_Silver[1202] = magic_1202.Silver;
        mind.weapon_Copper[1202] = magic_1202.Copper;
        mind.weapon_Weight[1202] = magic_1202.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Publishes record 1203 at index 1203. A repeat call copies the same record values again,
    /// because only Start assigns magic_1203.
    /// </summary>
    public void MagicType1203()
    {
        mind.weapon_Description[1203] = magic_1203.Description;
        mind.weapon_ItemNumber = magic_1203.ItemNumber;
        mind.weapon_Type[1203] = magic_1203.Type;
        mind.weapon_Icon[1203] = magic_1203.Icon;
        mind.weapon_Prefab[1203] = magic_1203.Prefab;
        mind.weapon_NeededLevel[1203] = magic_1203.NeededLevel;
        mind.weapon_Curse[1203] = magic_1203.Curse;
        mind.weapon_Cursetype[1203] = magic_1203.Cursetype;
        mind.weapon_STR[1203] = magic_1203.STR;
        mind.weapon_DEX[1203] = magic_1203.DEX;
        mind.weapon_INT[1203] = magic_1203.INT;
        mind.weapon_AGI[1203] = magic_1203.AGI;
        mind.weapon_LUC[1203] = magic_1203.LUC;
        mind.weapon_BLOCK[1203] = magic_1203.BLOCK;
        mind.weapon_HP[1203] = magic_1203.HP;
        mind.weapon_Armor[1203] = magic_1203.Armor;
        mind.weapon_WeaponBonus[1203] = magic_1203.WeaponBonus;
        mind.weapon_MinDamage[1203] = magic_1203.MinDamage;
        mind.weapon_MaxDamage[1203] = magic_1203.MaxDamage;
        mind.weapon_ManaPoints[1203] = magic_1203.MP;
        mind.weapon_Gold[1203] = magic_1203.Gold;
        mind.weapon_Silver[1203] = magic_1203.Silver;
        mind.weapon_Copper[1203] = magic_1203.Copper;
        mind.weapon_Weight[1203] = magic_1203.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Fills index 1204 from magic_1204. The index and the field digits must agree, or one record's
    /// data lands in another record's slot.
    /// </summary>
    public void MagicType1204()
    {
        mind.weapon_Description[1204] = magic_1204.Description;
        mind.weapon_ItemNumber = magic_1204.ItemNumber;
        mind.weapon_Type[1204] = magic_1204.Type;
        mind.weapon_Icon[1204] = magic_1204.Icon;
        mind.weapon_Prefab[1204] = magic_1204.Prefab;
        mind.weapon_NeededLevel[1204] = magic_1204.NeededLevel;
        mind.weapon_Curse[1204] = magic_1204.Curse;
        mind.weapon_Cursetype[1204] = magic_1204.Cursetype;
        mind.weapon_STR[1204] = magic_1204.STR;
        mind.weapon_DEX[1204] = magic_1204.DEX;
        mind.weapon_INT[1204] = magic_1204.INT;
        mind.weapon_AGI[1204] = magic_1204.AGI;
        mind.weapon_LUC[1204] = magic_1204.LUC;
        mind.weapon_BLOCK[1204] = magic_1204.BLOCK;
        mind.weapon_HP[1204] = magic_1204.HP;
        mind.weapon_Armor[1204] = magic_1204.Armor;
        mind.weapon_WeaponBonus[1204] = magic_1204.WeaponBonus;
        mind.weapon_MinDamage[1204] = magic_1204.MinDamage;
        mind.weapon_MaxDamage[1204] = magic_1204.MaxDamage;
        mind.weapon_ManaPoints[1204] = magic_1204.MP;
        mind.weapon_Gold[1204] = magic_1204.Gold;
        mind.weapon_Silver[1204] = magic_1204.Silver;
        mind.weapon_Copper[1204] = magic_1204.Copper;
        mind.weapon_Weight[1204] = magic_1204.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Publishes record 1205. When it returns, mind.weapon_ItemNumber and mind.item_number both
    /// hold magic_1205.ItemNumber.
    /// </summary>
    public void MagicType1205()
    {
        mind.weapon_Description[1205] = magic_1205.Description;
        mind.weapon_ItemNumber = magic_1205.ItemNumber;
        mind.weapon_Type[1205] = magic_1205.Type;
        mind.weapon_Icon[1205] = magic_1205.Icon;
        mind.weapon_Prefab[1205] = magic_1205.Prefab;
        mind.weapon_NeededLevel[1205] = magic_1205.NeededLevel;
        mind.weapon_Curse[1205] = magic_1205.Curse;
        mind.weapon_Cursetype[1205] = magic_1205.Cursetype;
        mind.weapon_STR[1205] = magic_1205.STR;
        mind.weapon_DEX[1205] = magic_1205.DEX;
        mind.weapon_INT[1205] = magic_1205.INT;
        mind.weapon_AGI[1205] = magic_1205.AGI;
        mind.weapon_LUC[1205] = magic_1205.LUC;
        mind.weapon_BLOCK[1205] = magic_1205.BLOCK;
        mind.weapon_HP[1205] = magic_1205.HP;
        mind.weapon_Armor[1205] = magic_1205.Armor;
        mind.weapon_WeaponBonus[1205] = magic_1205.WeaponBonus;
        mind.weapon_MinDamage[1205] = magic_1205.MinDamage;
        mind.weapon_MaxDamage[1205] = magic_1205.MaxDamage;
        mind.weapon_ManaPoints[1205] = magic_1205.MP;
        mind.weapon_Gold[1205] = magic_1205.Gold;
        mind.weapon_Silver[1205] = magic_1205.Silver;
        mind.weapon_Copper[1205] = magic_1205.Copper;
        mind.weapon_Weight[1205] = magic_1205.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Copies record 1206 into index 1206 of the indexed tables, then updates the shared item
    /// number through SetItemNumber.
    /// </summary>
    public void MagicType1206()
    {
        mind.weapon_Description[1206] = magic_1206.Description;
        mind.weapon_ItemNumber = magic_1206.ItemNumber;
        mind.weapon_Type[1206] = magic_1206.Type;
        mind.weapon_Icon[1206] = magic_1206.Icon;
        mind.weapon_Prefab[1206] = magic_1206.Prefab;
        mind.weapon_NeededLevel[1206] = magic_1206.NeededLevel;
        mind.weapon_Curse[1206] = magic_1206.Curse;
        mind.weapon_Cursetype[1206] = magic_1206.Cursetype;
        mind.weapon_STR[1206] = magic_1206.STR;
        mind.weapon_DEX[1206] = magic_1206.DEX;
        mind.weapon_INT[1206] = magic_1206.INT;
        mind.weapon_AGI[1206] = magic_1206.AGI;
        mind.weapon_LUC[1206] = magic_1206.LUC;
        mind.weapon_BLOCK[1206] = magic_1206.BLOCK;
        mind.weapon_HP[1206] = magic_1206.HP;
        mind.weapon_Armor[1206] = magic_1206.Armor;
        mind.weapon_WeaponBonus[1206] = magic_1206.WeaponBonus;
        mind.weapon_MinDamage[1206] = magic_1206.MinDamage;
        mind.weapon_MaxDamage[1206] = magic_1206.MaxDamage;
        mind.weapon_ManaPoints[1206] = magic_1206.MP;
        mind.weapon_Gold[1206] = magic_1206.Gold;
        mind.weapon_Silver[1206] = magic_1206.Silver;
        mind.weapon_Copper[1206] = magic_1206.Copper;
        mind.weapon_Weight[1206] = magic_1206.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Publishes record 1207 at index 1207. Calling it before Start has filled magic_1207
    /// dereferences a null field.
    /// </summary>
    public void MagicType1207()
    {
        mind.weapon_Description[1207] = magic_1207.Description;
        mind.weapon_ItemNumber = magic_1207.ItemNumber;
        mind.weapon_Type[1207] = magic_1207.Type;
        mind.weapon_Icon[1207] = magic_1207.Icon;
        mind.weapon_Prefab[1207] = magic_1207.Prefab;
        mind.weapon_NeededLevel[1207] = magic_1207.NeededLevel;
        mind.weapon_Curse[1207] = magic_1207.Curse;
        mind.weapon_Cursetype[1207] = magic_1207.Cursetype;
        mind.weapon_STR[1207] = magic_1207.STR;
        mind.weapon_DEX[1207] = magic_1207.DEX;
        mind.weapon_INT[1207] = magic_1207.INT;
        mind.weapon_AGI[1207] = magic_1207.AGI;
        mind.weapon_LUC[1207] = magic_1207.LUC;
        mind.weapon_BLOCK[1207] = magic_1207.BLOCK;
        mind.weapon_HP[1207] = magic_1207.HP;
        mind.weapon_Armor[1207] = magic_1207.Armor;
        mind.weapon_WeaponBonus[1207] = magic_1207.WeaponBonus;
        mind.weapon_MinDamage[1207] = magic_1207.MinDamage;
        mind.weapon_MaxDamage[1207] = magic_1207.MaxDamage;
        mind.weapon_ManaPoints[1207] = magic_1207.MP;
        mind.weapon_Gold[1207] = magic_1207.Gold;
        mind.weapon_Silver[1207] = magic_1207.Silver;
        mind.weapon_Copper[1207] = magic_1207.Copper;
        mind.weapon_Weight[1207] = magic_1207.Weight;

        // Called only after all 23 indexed copies, so the value it reads comes from magic_1207.
        SetItemNumber();
    }
    
    /// <summary>
    /// Index 1208 receives the values of magic_1208. Entries at other indexes are left untouched.
    /// </summary>
    public void MagicType1208()
    {
        mind.weapon_Description[1208] = magic_1208.Description;
        mind.weapon_ItemNumber = magic_1208.ItemNumber;
        mind.weapon_Type[1208] = magic_1208.Type;
        mind.weapon_Icon[1208] = magic_1208.Icon;
        mind.weapon_Prefab[1208] = magic_1208.Prefab;
        mind.weapon_NeededLevel[1208] = magic_1208.NeededLevel;
        mind.weapon_Curse[1208] = magic_1208.Curse;
        mind.weapon_Cursetype[1208] = magic_1208.Cursetype;
        mind.weapon_STR[1208] = magic_1208.STR;
        mind.weapon_DEX[1208] = magic_1208.DEX;
        mind.weapon_INT[1208] = magic_1208.INT;
        mind.weapon_AGI[1208] = magic_1208.AGI;
        mind.weapon_LUC[1208] = magic_1208.LUC;
        mind.weapon_BLOCK[1208] = magic_1208.BLOCK;
        mind.weapon_HP[1208] = magic_1208.HP;
        mind.weapon_Armor[1208] = magic_1208.Armor;
        mind.weapon_WeaponBonus[1208] = magic_1208.WeaponBonus;
        mind.weapon_MinDamage[1208] = magic_1208.MinDamage;
        mind.weapon_MaxDamage[1208] = magic_1208.MaxDamage;
        mind.weapon_ManaPoints[1208] = magic_1208.MP;
        mind.weapon_Gold[1208] = magic_1208.Gold;
        mind.weapon_Silver[1208] = magic_1208.Silver;
        mind.weapon_Copper[1208] = magic_1208.Copper;
        mind.weapon_Weight[1208] = magic_1208.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Publishes record 1209 into slot 1209, then copies its item number to mind.item_number.
    /// </summary>
    public void MagicType1209()
    {
        mind.weapon_Description[1209] = magic_1209.Description;
        mind.weapon_ItemNumber = magic_1209.ItemNumber;
        mind.weapon_Type[1209] = magic_1209.Type;
        mind.weapon_Icon[1209] = magic_1209.Icon;
        mind.weapon_Prefab[1209] = magic_1209.Prefab;
        mind.weapon_NeededLevel[1209] = magic_1209.NeededLevel;
        mind.weapon_Curse[1209] = magic_1209.Curse;
        mind.weapon_Cursetype[1209] = magic_1209.Cursetype;
        mind.weapon_STR[1209] = magic_1209.STR;
        mind.weapon_DEX[1209] = magic_1209.DEX;
        mind.weapon_INT[1209] = magic_1209.INT;
        mind.weapon_AGI[1209] = magic_1209.AGI;
        mind.weapon_LUC[1209] = magic_1209.LUC;
        mind.weapon_BLOCK[1209] = magic_1209.BLOCK;
        mind.weapon_HP[1209] = magic_1209.HP;
        mind.weapon_Armor[1209] = magic_1209.Armor;
        mind.weapon_WeaponBonus[1209] = magic_1209.WeaponBonus;
        mind.weapon_MinDamage[1209] = magic_1209.MinDamage;
        mind.weapon_MaxDamage[1209] = magic_1209.MaxDamage;
        mind.weapon_ManaPoints[1209] = magic_1209.MP;
        mind.weapon_Gold[1209] = magic_1209.Gold;
        mind.weapon_Silver[1209] = magic_1209.Silver;
        mind.weapon_Copper[1209] = magic_1209.Copper;
        mind.weapon_Weight[1209] = magic_1209.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Copies magic_1210 into index 1210. Stat, damage, price and weight values are copied as they
    /// are, without any conversion.
    /// </summary>
    public void MagicType1210()
    {
        mind.weapon_Description[1210] = magic_1210.Description;
        mind.weapon_ItemNumber = magic_1210.ItemNumber;
        mind.weapon_Type[1210] = magic_1210.Type;
        mind.weapon_Icon[1210] = magic_1210.Icon;
        mind.weapon_Prefab[1210] = magic_1210.Prefab;
        mind.weapon_NeededLevel[1210] = magic_1210.NeededLevel;
        mind.weapon_Curse[1210] = magic_1210.Curse;
        mind.weapon_Cursetype[1210] = magic_1210.Cursetype;
        mind.weapon_STR[1210] = magic_1210.STR;
        mind.weapon_DEX[1210] = magic_1210.DEX;
        mind.weapon_INT[1210] = magic_1210.INT;
        mind.weapon_AGI[1210] = magic_1210.AGI;
        mind.weapon_LUC[1210] = magic_1210.LUC;
        mind.weapon_BLOCK[1210] = magic_1210.BLOCK;
        mind.weapon_HP[1210] = magic_1210.HP;
        mind.weapon_Armor[1210] = magic_1210.Armor;
        mind.weapon_WeaponBonus[1210] = magic_1210.WeaponBonus;
        mind.weapon_MinDamage[1210] = magic_1210.MinDamage;
        mind.weapon_MaxDamage[1210] = magic_1210.MaxDamage;
        mind.weapon_ManaPoints[1210] = magic_1210.MP;
        mind.weapon_Gold[1210] = magic_1210.Gold;
        mind.weapon_Silver[1210] = magic_1210.Silver;
        mind.weapon_Copper[1210] = magic_1210.Copper;
        mind.weapon_Weight[1210] = magic_1210.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Publishes record 1211. Only slot 1211 of each array changes, apart from the two shared item
    /// number values.
    /// </summary>
    public void MagicType1211()
    {
        mind.weapon_Description[1211] = magic_1211.Description;
        mind.weapon_ItemNumber = magic_1211.ItemNumber;
        mind.weapon_Type[1211] = magic_1211.Type;
        mind.weapon_Icon[1211] = magic_1211.Icon;
        mind.weapon_Prefab[1211] = magic_1211.Prefab;
        mind.weapon_NeededLevel[1211] = magic_1211.NeededLevel;
        mind.weapon_Curse[1211] = magic_1211.Curse;
        mind.weapon_Cursetype[1211] = magic_1211.Cursetype;
        mind.weapon_STR[1211] = magic_1211.STR;
        mind.weapon_DEX[1211] = magic_1211.DEX;
        mind.weapon_INT[1211] = magic_1211.INT;
        mind.weapon_AGI[1211] = magic_1211.AGI;
        mind.weapon_LUC[1211] = magic_1211.LUC;
        mind.weapon_BLOCK[1211] = magic_1211.BLOCK;
        mind.weapon_HP[1211] = magic_1211.HP;
        mind.weapon_Armor[1211] = magic_1211.Armor;
        mind.weapon_WeaponBonus[1211] = magic_1211.WeaponBonus;
        mind.weapon_MinDamage[1211] = magic_1211.MinDamage;
        mind.weapon_MaxDamage[1211] = magic_1211.MaxDamage;
        mind.weapon_ManaPoints[1211] = magic_1211.MP;
        mind.weapon_Gold[1211] = magic_1211.Gold;
        mind.weapon_Silver[1211] = magic_1211.Silver;
        mind.weapon_Copper[1211] = magic_1211.Copper;
        mind.weapon_Weight[1211] = magic_1211.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Record 1212 goes into index 1212. MP from the record lands in weapon_ManaPoints, as in every
    /// sibling method.
    /// </summary>
    public void MagicType1212()
    {
        mind.weapon_Description[1212] = magic_1212.Description;
        mind.weapon_ItemNumber = magic_1212.ItemNumber;
        mind.weapon_Type[1212] = magic_1212.Type;
        mind.weapon_Icon[1212] = magic_1212.Icon;
        mind.weapon_Prefab[1212] = magic_1212.Prefab;
        mind.weapon_NeededLevel[1212] = magic_1212.NeededLevel;
        mind.weapon_Curse[1212] = magic_1212.Curse;
        mind.weapon_Cursetype[1212] = magic_1212.Cursetype;
        mind.weapon_STR[1212] = magic_1212.STR;
        mind.weapon_DEX[1212] = magic_1212.DEX;
        mind.weapon_INT[1212] = magic_1212.INT;
        mind.weapon_AGI[1212] = magic_1212.AGI;
        mind.weapon_LUC[1212] = magic_1212.LUC;
        mind.weapon_BLOCK[1212] = magic_1212.BLOCK;
        mind.weapon_HP[1212] = magic_1212.HP;
        mind.weapon_Armor[1212] = magic_1212.Armor;
        mind.weapon_WeaponBonus[1212] = magic_1212.WeaponBonus;
        mind.weapon_MinDamage[1212] = magic_1212.MinDamage;
        mind.weapon_MaxDamage[1212] = magic_1212.MaxDamage;
        mind.weapon_ManaPoints[1212] = magic_1212.MP;
        mind.weapon_Gold[1212] = magic_1212.Gold;
        mind.weapon_Silver[1212] = magic_1212.Silver;
        mind.weapon_Copper[1212] = magic_1212.Copper;
        mind.weapon_Weight[1212] = magic_1212.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Publishes record 1213 at index 1213 and sets the current item number from it.
    /// </summary>
    public void MagicType1213()
    {
        mind.weapon_Description[1213] = magic_1213.Description;
        mind.weapon_ItemNumber = magic_1213.ItemNumber;
        mind.weapon_Type[1213] = magic_1213.Type;
        mind.weapon_Icon[1213] = magic_1213.Icon;
        mind.weapon_Prefab[1213] = magic_1213.Prefab;
        mind.weapon_NeededLevel[1213] = magic_1213.NeededLevel;
        mind.weapon_Curse[1213] = magic_1213.Curse;
        mind.weapon_Cursetype[1213] = magic_1213.Cursetype;
        mind.weapon_STR[1213] = magic_1213.STR;
        mind.weapon_DEX[1213] = magic_1213.DEX;
        mind.weapon_INT[1213] = magic_1213.INT;
        mind.weapon_AGI[1213] = magic_1213.AGI;
        mind.weapon_LUC[1213] = magic_1213.LUC;
        mind.weapon_BLOCK[1213] = magic_1213.BLOCK;
        mind.weapon_HP[1213] = magic_1213.HP;
        mind.weapon_Armor[1213] = magic_1213.Armor;
        mind.weapon_WeaponBonus[1213] = magic_1213.WeaponBonus;
        mind.weapon_MinDamage[1213] = magic_1213.MinDamage;
        mind.weapon_MaxDamage[1213] = magic_1213.MaxDamage;
        mind.weapon_ManaPoints[1213] = magic_1213.MP;
        mind.weapon_Gold[1213] = magic_1213.Gold;
        mind.weapon_Silver[1213] = magic_1213.Silver;
        mind.weapon_Copper[1213] = magic_1213.Copper;
        mind.weapon_Weight[1213] = magic_1213.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Copies magic_1214 into slot 1214. The record is either the parsed XML or, if its asset was
    /// missing, the default Magic.
    /// </summary>
    public void MagicType1214()
    {
        mind.weapon_Description[1214] = magic_1214.Description;
        mind.weapon_ItemNumber = magic_1214.ItemNumber;
        mind.weapon_Type[1214] = magic_1214.Type;
        mind.weapon_Icon[1214] = magic_1214.Icon;
        mind.weapon_Prefab[1214] = magic_1214.Prefab;
        mind.weapon_NeededLevel[1214] = magic_1214.NeededLevel;
        mind.weapon_Curse[1214] = magic_1214.Curse;
        mind.weapon_Cursetype[1214] = magic_1214.Cursetype;
        mind.weapon_STR[1214] = magic_1214.STR;
        mind.weapon_DEX[1214] = magic_1214.DEX;
        mind.weapon_INT[1214] = magic_1214.INT;
        mind.weapon_AGI[1214] = magic_1214.AGI;
        mind.weapon_LUC[1214] = magic_1214.LUC;
        mind.weapon_BLOCK[1214] = magic_1214.BLOCK;
        mind.weapon_HP[1214] = magic_1214.HP;
        mind.weapon_Armor[1214] = magic_1214.Armor;
        mind.weapon_WeaponBonus[1214] = magic_1214.WeaponBonus;
        mind.weapon_MinDamage[1214] = magic_1214.MinDamage;
        mind.weapon_MaxDamage[1214] = magic_1214.MaxDamage;
        mind.weapon_ManaPoints[1214] = magic_1214.MP;
        mind.weapon_Gold[1214] = magic_1214.Gold;
        mind.weapon_Silver[1214] = magic_1214.Silver;
        mind.weapon_Copper[1214] = magic_1214.Copper;
        mind.weapon_Weight[1214] = magic_1214.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Publishes record 1215 into the weapon tables at index 1215, then updates mind.item_number.
    /// </summary>
    public void MagicType1215()
    {
        mind.weapon_Description[1215] = magic_1215.Description;
        mind.weapon_ItemNumber = magic_1215.ItemNumber;
        mind.weapon_Type[1215] = magic_1215.Type;
        mind.weapon_Icon[1215] = magic_1215.Icon;
        mind.weapon_Prefab[1215] = magic_1215.Prefab;
        mind.weapon_NeededLevel[1215] = magic_1215.NeededLevel;
        mind.weapon_Curse[1215] = magic_1215.Curse;
        mind.weapon_Cursetype[1215] = magic_1215.Cursetype;
        mind.weapon_STR[1215] = magic_1215.STR;
        mind.weapon_DEX[1215] = magic_1215.DEX;
        mind.weapon_INT[1215] = magic_1215.INT;
        mind.weapon_AGI[1215] = magic_1215.AGI;
        mind.weapon_LUC[1215] = magic_1215.LUC;
        mind.weapon_BLOCK[1215] = magic_1215.BLOCK;
        mind.weapon_HP[1215] = magic_1215.HP;
        mind.weapon_Armor[1215] = magic_1215.Armor;
        mind.weapon_WeaponBonus[1215] = magic_1215.WeaponBonus;
        mind.weapon_MinDamage[1215] = magic_1215.MinDamage;
        mind.weapon_MaxDamage[1215] = magic_1215.MaxDamage;
        mind.weapon_ManaPoints[1215] = magic_1215.MP;
        mind.weapon_Gold[1215] = magic_1215.Gold;
        mind.weapon_Silver[1215] = magic_1215.Silver;
        mind.weapon_Copper[1215] = magic_1215.Copper;
        mind.weapon_Weight[1215] = magic_1215.Weight;
        SetItemNumber();
    }
    
    /// <summary>
    /// Index 1216 is filled from magic_1216. Each mind array must be long enough to hold index
    /// 1216.
    /// </summary>
    public void MagicType1216()
    {
        mind.weapon_Description[1216] = magic_1216.Description;
        mind.weapon_ItemNumber = magic_1216.ItemNumber;
        mind.weapon_Type[1216] = magic_1216.Type;
        mind.weapon_Icon[1216] = magic_1216.Icon;
        mind.weapon_Prefab[1216] = magic_1216.Prefab;
        mind.weapon_NeededLevel[1216] = magic_1216.NeededLevel;
        mind.weapon_Curse[1216] = magic_1216.Curse;
        mind.weapon_Cursetype[1216] = magic_1216.Cursetype;
        mind.weapon_STR[1216] = magic_1216.STR;
        mind.weapon_DEX[1216] = magic_1216.DEX;
        mind.weapon_INT[1216] = magic_1216.INT;
        mind.weapon_AGI[1216] = magic_1216.AGI;
        mind.weapon_LUC[1216] = magic_1216.LUC;
        mind.weapon_BLOCK[1216] = magic_1216.BLOCK;
        mind.weapon_HP[1216] = magic_1216.HP;
        mind.weapon_Armor[1216] = magic_1216.Armor;
        mind.weapon_WeaponBonus[1216] = magic_1216.WeaponBonus;
        mind.weapon_MinDamage[1216] = magic_1216.MinDamage;
        mind.weapon_MaxDamage[1216] = magic_1216.MaxDamage;
        mind.weapon_ManaPoints[1216] = magic_1216.MP;
        mind.weapon_Gold[1216] = magic_1216.Gold;
        mind.weapon_Silver[1216] = magic_1216.Silver;
        mind.weapon_Copper[1216] = magic_1216.Copper;
        mind.weapon_Weight[1216] = magic_1216.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Publishes record 1217. The order of assignments does not matter except that SetItemNumber
    /// comes after weapon_ItemNumber.
    /// </summary>
    public void MagicType1217()
    {
        mind.weapon_Description[1217] = magic_1217.Description;
        mind.weapon_ItemNumber = magic_1217.ItemNumber;
        mind.weapon_Type[1217] = magic_1217.Type;
        mind.weapon_Icon[1217] = magic_1217.Icon;
        mind.weapon_Prefab[1217] = magic_1217.Prefab;
        mind.weapon_NeededLevel[1217] = magic_1217.NeededLevel;
        mind.weapon_Curse[1217] = magic_1217.Curse;
        mind.weapon_Cursetype[1217] = magic_1217.Cursetype;
        mind.weapon_STR[1217] = magic_1217.STR;
        mind.weapon_DEX[1217] = magic_1217.DEX;
        mind.weapon_INT[1217] = magic_1217.INT;
        mind.weapon_AGI[1217] = magic_1217.AGI;
        mind.weapon_LUC[1217] = magic_1217.LUC;
        mind.weapon_BLOCK[1217] = magic_1217.BLOCK;
        mind.weapon_HP[1217] = magic_1217.HP;
        mind.weapon_Armor[1217] = magic_1217.Armor;
        mind.weapon_WeaponBonus[1217] = magic_1217.WeaponBonus;
        mind.weapon_MinDamage[1217] = magic_1217.MinDamage;
        mind.weapon_MaxDamage[1217] = magic_1217.MaxDamage;
        mind.weapon_ManaPoints[1217] = magic_1217.MP;
        mind.weapon_Gold[1217] = magic_1217.Gold;
        mind.weapon_Silver[1217] = magic_1217.Silver;
        mind.weapon_Copper[1217] = magic_1217.Copper;
        mind.weapon_Weight[1217] = magic_1217.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Copies record 1218 into slot 1218 and makes its item number the current one.
    /// </summary>
    public void MagicType1218()
    {
        mind.weapon_Description[1218] = magic_1218.Description;
        mind.weapon_ItemNumber = magic_1218.ItemNumber;
        mind.weapon_Type[1218] = magic_1218.Type;
        mind.weapon_Icon[1218] = magic_1218.Icon;
        mind.weapon_Prefab[1218] = magic_1218.Prefab;
        mind.weapon_NeededLevel[1218] = magic_1218.NeededLevel;
        mind.weapon_Curse[1218] = magic_1218.Curse;
        mind.weapon_Cursetype[1218] = magic_1218.Cursetype;
        mind.weapon_STR[1218] = magic_1218.STR;
        mind.weapon_DEX[1218] = magic_1218.DEX;
        mind.weapon_INT[1218] = magic_1218.INT;
        mind.weapon_AGI[1218] = magic_1218.AGI;
        mind.weapon_LUC[1218] = magic_1218.LUC;
        mind.weapon_BLOCK[1218] = magic_1218.BLOCK;
        mind.weapon_HP[1218] = magic_1218.HP;
        mind.weapon_Armor[1218] = magic_1218.Armor;
        mind.weapon_WeaponBonus[1218] = magic_1218.WeaponBonus;
        mind.weapon_MinDamage[1218] = magic_1218.MinDamage;
        mind.weapon_MaxDamage[1218] = magic_1218.MaxDamage;
        mind.weapon_ManaPoints[1218] = magic_1218.MP;
        mind.weapon_Gold[1218] = magic_1218.Gold;
        mind.weapon_Silver[1218] = magic_1218.Silver;
        mind.weapon_Copper[1218] = magic_1218.Copper;
        mind.weapon_Weight[1218] = magic_1218.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Publishes magic_1219 at index 1219. Values from the previous call at other indexes remain in
    /// place.
    /// </summary>
    public void MagicType1219()
    {
        mind.weapon_Description[1219] = magic_1219.Description;
        mind.weapon_ItemNumber = magic_1219.ItemNumber;
        mind.weapon_Type[1219] = magic_1219.Type;
        mind.weapon_Icon[1219] = magic_1219.Icon;
        mind.weapon_Prefab[1219] = magic_1219.Prefab;
        mind.weapon_NeededLevel[1219] = magic_1219.NeededLevel;
        mind.weapon_Curse[1219] = magic_1219.Curse;
        mind.weapon_Cursetype[1219] = magic_1219.Cursetype;
        mind.weapon_STR[1219] = magic_1219.STR;
        mind.weapon_DEX[1219] = magic_1219.DEX;
        mind.weapon_INT[1219] = magic_1219.INT;
        mind.weapon_AGI[1219] = magic_1219.AGI;
        mind.weapon_LUC[1219] = magic_1219.LUC;
        mind.weapon_BLOCK[1219] = magic_1219.BLOCK;
        mind.weapon_HP[1219] = magic_1219.HP;
        mind.weapon_Armor[1219] = magic_1219.Armor;
        mind.weapon_WeaponBonus[1219] = magic_1219.WeaponBonus;
        mind.weapon_MinDamage[1219] = magic_1219.MinDamage;
        mind.weapon_MaxDamage[1219] = magic_1219.MaxDamage;
        mind.weapon_ManaPoints[1219] = magic_1219.MP;
        mind.weapon_Gold[1219] = magic_1219.Gold;
        mind.weapon_Silver[1219] = magic_1219.Silver;
        mind.weapon_Copper[1219] = magic_1219.Copper;
        mind.weapon_Weight[1219] = magic_1219.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Record 1220 goes into index 1220 of every indexed table, then the item number is forwarded.
    /// </summary>
    public void MagicType1220()
    {
        mind.weapon_Description[1220] = magic_1220.Description;
        mind.weapon_ItemNumber = magic_1220.ItemNumber;
        mind.weapon_Type[1220] = magic_1220.Type;
        mind.weapon_Icon[1220] = magic_1220.Icon;
        mind.weapon_Prefab[1220] = magic_1220.Prefab;
        mind.weapon_NeededLevel[1220] = magic_1220.NeededLevel;
        mind.weapon_Curse[1220] = magic_1220.Curse;
        mind.weapon_Cursetype[1220] = magic_1220.Cursetype;
        mind.weapon_STR[1220] = magic_1220.STR;
        mind.weapon_DEX[1220] = magic_1220.DEX;
        mind.weapon_INT[1220] = magic_1220.INT;
        mind.weapon_AGI[1220] = magic_1220.AGI;
        mind.weapon_LUC[1220] = magic_1220.LUC;
        mind.weapon_BLOCK[1220] = magic_1220.BLOCK;
        mind.weapon_HP[1220] = magic_1220.HP;
        mind.weapon_Armor[1220] = magic_1220.Armor;
        mind.weapon_WeaponBonus[1220] = magic_1220.WeaponBonus;
        mind.weapon_MinDamage[1220] = magic_1220.MinDamage;
        mind.weapon_MaxDamage[1220] = magic_1220.MaxDamage;
        mind.weapon_ManaPoints[1220] = magic_1220.MP;
        mind.weapon_Gold[1220] = magic_1220.Gold;
        mind.weapon_Silver[1220] = magic_1220.Silver;
        mind.weapon_Copper[1220] = magic_1220.Copper;
        mind.weapon_Weight[1220] = magic_1220.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Publishes record 1221 at index 1221. It relies on Start having loaded magic_1221.
    /// </summary>
    public void MagicType1221()
    {
        mind.weapon_Description[1221] = magic_1221.Description;
        mind.weapon_ItemNumber = magic_1221.ItemNumber;
        mind.weapon_Type[1221] = magic_1221.Type;
        mind.weapon_Icon[1221] = magic_1221.Icon;
        mind.weapon_Prefab[1221] = magic_1221.Prefab;
        mind.weapon_NeededLevel[1221] = magic_1221.NeededLevel;
        mind.weapon_Curse[1221] = magic_1221.Curse;
        mind.weapon_Cursetype[1221] = magic_1221.Cursetype;
        mind.weapon_STR[1221] = magic_1221.STR;
        mind.weapon_DEX[1221] = magic_1221.DEX;
        mind.weapon_INT[1221] = magic_1221.INT;
        mind.weapon_AGI[1221] = magic_1221.AGI;
        mind.weapon_LUC[1221] = magic_1221.LUC;
        mind.weapon_BLOCK[1221] = magic_1221.BLOCK;
        mind.weapon_HP[1221] = magic_1221.HP;
        mind.weapon_Armor[1221] = magic_1221.Armor;
        mind.weapon_WeaponBonus[1221] = magic_1221.WeaponBonus;
        mind.weapon_MinDamage[1221] = magic_1221.MinDamage;
        mind.weapon_MaxDamage[1221] = magic_1221.MaxDamage;
        mind.weapon_ManaPoints[1221] = magic_1221.MP;
        mind.weapon_Gold[1221] = magic_1221.Gold;
        mind.weapon_Silver[1221] = magic_1221.Silver;
        mind.weapon_Copper[1221] = magic_1221.Copper;
        mind.weapon_Weight[1221] = magic_1221.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Copies magic_1222 into slot 1222, 23 indexed values plus the shared item number.
    /// </summary>
    public void MagicType1222()
    {
        mind.weapon_Description[1222] = magic_1222.Description;
        mind.weapon_ItemNumber = magic_1222.ItemNumber;
        mind.weapon_Type[1222] = magic_1222.Type;
        mind.weapon_Icon[1222] = magic_1222.Icon;
        mind.weapon_Prefab[1222] = magic_1222.Prefab;
        mind.weapon_NeededLevel[1222] = magic_1222.NeededLevel;
        mind.weapon_Curse[1222] = magic_1222.Curse;
        mind.weapon_Cursetype[1222] = magic_1222.Cursetype;
        mind.weapon_STR[1222] = magic_1222.STR;
        mind.weapon_DEX[1222] = magic_1222.DEX;
        mind.weapon_INT[1222] = magic_1222.INT;
        mind.weapon_AGI[1222] = magic_1222.AGI;
        mind.weapon_LUC[1222] = magic_1222.LUC;
        mind.weapon_BLOCK[1222] = magic_1222.BLOCK;
        mind.weapon_HP[1222] = magic_1222.HP;
        mind.weapon_Armor[1222] = magic_1222.Armor;
        mind.weapon_WeaponBonus[1222] = magic_1222.WeaponBonus;
        mind.weapon_MinDamage[1222] = magic_1222.MinDamage;
        mind.weapon_MaxDamage[1222] = magic_1222.MaxDamage;
        mind.weapon_ManaPoints[1222] = magic_1222.MP;
        mind.weapon_Gold[1222] = magic_1222.Gold;
        mind.weapon_Silver[1222] = magic_1222.Silver;
        mind.weapon_Copper[1222] = magic_1222.Copper;
        mind.weapon_Weight[1222] = magic_1222.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Publishes record 1223 at index 1223 and updates mind.item_number to match its ItemNumber.
    /// </summary>
    public void MagicType1223()
    {
        mind.weapon_Description[1223] = magic_1223.Description;
        mind.weapon_ItemNumber = magic_1223.ItemNumber;
        mind.weapon_Type[1223] = magic_1223.Type;
        mind.weapon_Icon[1223] = magic_1223.Icon;
        mind.weapon_Prefab[1223] = magic_1223.Prefab;
        mind.weapon_NeededLevel[1223] = magic_1223.NeededLevel;
        mind.weapon_Curse[1223] = magic_1223.Curse;
        mind.weapon_Cursetype[1223] = magic_1223.Cursetype;
        mind.weapon_STR[1223] = magic_1223.STR;
        mind.weapon_DEX[1223] = magic_1223.DEX;
        mind.weapon_INT[1223] = magic_1223.INT;
        mind.weapon_AGI[1223] = magic_1223.AGI;
        mind.weapon_LUC[1223] = magic_1223.LUC;
        mind.weapon_BLOCK[1223] = magic_1223.BLOCK;
        mind.weapon_HP[1223] = magic_1223.HP;
        mind.weapon_Armor[1223] = magic_1223.Armor;
        mind.weapon_WeaponBonus[1223] = magic_1223.WeaponBonus;
        mind.weapon_MinDamage[1223] = magic_1223.MinDamage;
        mind.weapon_MaxDamage[1223] = magic_1223.MaxDamage;
        mind.weapon_ManaPoints[1223] = magic_1223.MP;
        mind.weapon_Gold[1223] = magic_1223.Gold;
        mind.weapon_Silver[1223] = magic_1223.Silver;
        mind.weapon_Copper[1223] = magic_1223.Copper;
        mind.weapon_Weight[1223] = magic_1223.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Last copy method, for record 1224, the bound used by Start. It fills index 1224, so the
    /// indexed arrays need at least 1225 entries.
    /// </summary>
    public void MagicType1224()
    {
        mind.weapon_Description[1224] = magic_1224.Description;
        mind.weapon_ItemNumber = magic_1224.ItemNumber;
        mind.weapon_Type[1224] = magic_1224.Type;
        mind.weapon_Icon[1224] = magic_1224.Icon;
        mind.weapon_Prefab[1224] = magic_1224.Prefab;
        mind.weapon_NeededLevel[1224] = magic_1224.NeededLevel;
        mind.weapon_Curse[1224] = magic_1224.Curse;
        mind.weapon_Cursetype[1224] = magic_1224.Cursetype;
        mind.weapon_STR[1224] = magic_1224.STR;
        mind.weapon_DEX[1224] = magic_1224.DEX;
        mind.weapon_INT[1224] = magic_1224.INT;
        mind.weapon_AGI[1224] = magic_1224.AGI;
        mind.weapon_LUC[1224] = magic_1224.LUC;
        mind.weapon_BLOCK[1224] = magic_1224.BLOCK;
        mind.weapon_HP[1224] = magic_1224.HP;
        mind.weapon_Armor[1224] = magic_1224.Armor;
        mind.weapon_WeaponBonus[1224] = magic_1224.WeaponBonus;
        mind.weapon_MinDamage[1224] = magic_1224.MinDamage;
        mind.weapon_MaxDamage[1224] = magic_1224.MaxDamage;
        mind.weapon_ManaPoints[1224] = magic_1224.MP;
        mind.weapon_Gold[1224] = magic_1224.Gold;
        mind.weapon_Silver[1224] = magic_1224.Silver;
        mind.weapon_Copper[1224] = magic_1224.Copper;
        mind.weapon_Weight[1224] = magic_1224.Weight;
        SetItemNumber();
    }

    /// <summary>
    /// Copies the shared weapon_ItemNumber into mind.item_number. Every MagicType method calls it
    /// last, so the result is the ItemNumber of the record that method just published.
    /// </summary>
    public void SetItemNumber()
    {
        mind.item_number = mind.weapon_ItemNumber;
    }

}
