/*
 * Loads eight armor item definitions from XML text assets under Resources/XML_Weapons and copies
 * any one of them, on request, into the static tables on mind. Start counts from 1000 to numberend
 * and sets _FileName and _Type for each number. It then calls LoadXML, which leaves the asset text
 * in the shared _data field, and passes that text to DeserializeObject, which picks its serializer
 * from _Type. The result goes into the armor field for that number. An ArmorTypeNNNN method works
 * only after Start has filled its field, and it writes that item into mind's arrays at index NNNN.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using Boo.Lang;

/// <summary>
/// Only the component class is marked serializable; the armor fields are private and carry no
/// serialization attribute, so they are filled only at run time by Start.
/// </summary>
[System.Serializable]
public class Armor_xml_script : MonoBehaviour
{
    /// <summary>
    /// One field per item number from 1000 to 1007, each filled by its own block in Start. A field
    /// is null before Start runs, and it stays a default new Armor() when the asset is missing or
    /// yields no text.
    /// </summary>
    private Armor armor_1000;
    private Armor armor_1001;
    private Armor armor_1002;
    private Armor armor_1003;
    private Armor armor_1004;
    private Armor armor_1005;
    private Armor armor_1006;
    private Armor armor_1007;

    /// <summary>
    /// Holds the text from the latest LoadXML call, or null when no asset was found. Every call
    /// overwrites it, so Start deserializes it before moving to the next number.
    /// </summary>
    private string _data;
    private string _FileLocation;
    /// <summary>
    /// Resource name relative to XML_Weapons, built in Start; for example, number 1003 gives
    /// "Armor1003".
    /// </summary>
    private string _FileName;
    /// <summary>
    /// Chooses the serializer in DeserializeObject, which handles only the value "Armor".
    /// </summary>
    private string _Type;
    /// <summary>
    /// Loop counter for Start; it ends one past numberend after the loop.
    /// </summary>
    int number;
    /// <summary>
    /// Inclusive upper bound of the loop. Raising it alone loads nothing more, because each number
    /// needs its own field and if block in Start.
    /// </summary>
    int numberend = 1007;
    /// <summary>
    /// DontDestroyOnLoad keeps this object, and the armor it loaded, alive across scene loads until
    /// Update destroys it.
    /// </summary>
    public virtual void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }

    virtual public void Start()
    {

        // With numberend at 1007 the loop makes eight passes: 1000, 1001, and so on up to 1007.
        number = 1000;
        while (number <= numberend)
        {
            _FileName = ("Armor" + number);
            _Type = "Armor";
            // Each if block tests for one exact number, so exactly one block runs on each pass. A
            // number with no block only advances the counter.
            if (number == 1000)
            {
                // The fresh instance guarantees a non-null field even when the asset is missing
                // and the deserialization step below is skipped.
                armor_1000 = new Armor();
                // LoadXML reads the resource named by the _FileName set at the top of this pass.
                LoadXML();
                // Skips deserialization on null or empty text, keeping the default Armor.
                if (!string.IsNullOrEmpty(_data))
                {
                    object loaded = DeserializeObject(_data);
                    // If the serializer returns something other than Armor, the Boo runtime
                    // coercion converts it before the cast. If the conversion fails, the cast
                    // throws.
                    if (!(loaded is Armor))
                    {
                        loaded = Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(Armor));
                    }
                    armor_1000 = ((Armor) (loaded));
                }
            }
            // Same steps as the 1000 block, for asset "Armor1001".
            if (number == 1001)
            {
                armor_1001 = new Armor();
                LoadXML();
                if (!string.IsNullOrEmpty(_data))
                {
                    object loaded = DeserializeObject(_data);
                    if (!(loaded is Armor))
                    {
                        loaded = Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(Armor));
                    }
                    armor_1001 = ((Armor) (loaded));
                }
            }
            // Same steps for "Armor1002".
            if (number == 1002)
            {
                armor_1002 = new Armor();
                LoadXML();
                if (!string.IsNullOrEmpty(_data))
                {
                    object loaded = DeserializeObject(_data);
                    if (!(loaded is Armor))
                    {
                        loaded = Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(Armor));
                    }
                    armor_1002 = ((Armor) (loaded));
                }
            }
            // Same steps for "Armor1003".
            if (number == 1003)
            {
                armor_1003 = new Armor();
                LoadXML();
                if (!string.IsNullOrEmpty(_data))
                {
                    object loaded = DeserializeObject(_data);
                    if (!(loaded is Armor))
                    {
                        loaded = Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(Armor));
                    }
                    armor_1003 = ((Armor) (loaded));
                }
            }
            // Same steps for "Armor1004".
            if (number == 1004)
            {
                armor_1004 = new Armor();
                LoadXML();
                if (!string.IsNullOrEmpty(_data))
                {
                    object loaded = DeserializeObject(_data);
                    if (!(loaded is Armor))
                    {
                        loaded = Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(Armor));
                    }
                    armor_1004 = ((Armor) (loaded));
                }
            }
            // Same steps for "Armor1005".
            if (number == 1005)
            {
                armor_1005 = new Armor();
                LoadXML();
                if (!string.IsNullOrEmpty(_data))
                {
                    object loaded = DeserializeObject(_data);
                    if (!(loaded is Armor))
                    {
                        loaded = Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(Armor));
                    }
                    armor_1005 = ((Armor) (loaded));
                }
            }
            // Same steps for "Armor1006".
            if (number == 1006)
            {
                armor_1006 = new Armor();
                LoadXML();
                if (!string.IsNullOrEmpty(_data))
                {
                    object loaded = DeserializeObject(_data);
                    if (!(loaded is Armor))
                    {
                        loaded = Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(Armor));
                    }
                    armor_1006 = ((Armor) (loaded));
                }
            }
            // Last block; it matches the default numberend, so this pass ends the loop.
            if (number == 1007)
            {
                armor_1007 = new Armor();
                LoadXML();
                if (!string.IsNullOrEmpty(_data))
                {
                    object loaded = DeserializeObject(_data);
                    if (!(loaded is Armor))
                    {
                        loaded = Boo.Lang.Runtime.RuntimeServices.Coerce(loaded, typeof(Armor));
                    }
                    armor_1007 = ((Armor) (loaded));
                }
            }
            // After 1007 becomes 1008, the condition against numberend fails and Start returns.
            ++number;
            continue;
        }
        return;
    }

    /// <summary>
    /// Checks the global flag every frame. Destroying the persistent object discards all loaded
    /// armor, so the ArmorType methods cannot be called afterwards.
    /// </summary>
    virtual public void Update()
    {
        if (mind.ALLDIE)
        {
            Destroy(base.gameObject);
        }
        return;
    }

    /// <summary>
    /// Decodes the bytes as UTF-8. It is the reverse of StringToUTF8ByteArray.
    /// </summary>
    virtual public string UTF8ByteArrayToString(byte[] characters)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        string constructedString = encoding.GetString(characters);
        return constructedString;
    }

    /// <summary>
    /// Produces the UTF-8 bytes that DeserializeObject wraps in a MemoryStream.
    /// </summary>
    virtual public byte[] StringToUTF8ByteArray(string pXmlString)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        byte[] byteArray = encoding.GetBytes(pXmlString);
        return byteArray;
    }

    /// <summary>
    /// Returns the deserialized object as object. Start coerces and casts it to Armor. When _Type
    /// is anything other than "Armor", xs stays null and the Deserialize call throws
    /// NullReferenceException. XML that does not match the Armor type makes XmlSerializer throw
    /// InvalidOperationException.
    /// </summary>
    [Boo.Lang.DuckTypedAttribute()]
    virtual public object DeserializeObject(string pXmlizedString)
    {
        XmlSerializer xs = default(XmlSerializer);
        if (_Type == "Armor")
        {
            xs = new XmlSerializer(typeof(Armor));
        }
        // Converts the string back to bytes so the serializer reads from a stream and can take the
        // encoding from the bytes and the XML declaration.
        MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
        XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
        return xs.Deserialize(memoryStream);
    }

    /// <summary>
    /// Loads "XML_Weapons/" plus _FileName through Resources.Load and stores the raw text in _data.
    /// When no asset is found, _data becomes null. An asset that is not a TextAsset makes the cast
    /// throw.
    /// </summary>
    virtual public void LoadXML()
    {
        TextAsset file = ((TextAsset) (Resources.Load(("XML_Weapons/" + _FileName))));
        string temp_data = null;
        if (file != null)
        {
            // Reading every node checks the text as well-formed XML first. Malformed text throws
            // XmlException here, before any deserialization. With XmlResolver set to null, the
            // reader does not fetch external resources the document refers to.
            XmlTextReader reader = new XmlTextReader(new StringReader(file.text));
            reader.XmlResolver = null;
            while (reader.Read())
            {
                // Any node that is read at all sets temp_data to the whole text, not the node's
                // content. Text that yields no nodes leaves temp_data null.
                temp_data = file.text;

            }

        }
        // Set on every call, so a missing asset clears the previous file's text instead of leaving
        // it behind.
        _data = temp_data;
    }

    /// <summary>
    /// Copies every stat of item 1000 into index 1000 of mind's parallel arrays. Each array must be
    /// longer than 1000, or the call throws. ArmorValue goes to weapon_Armor and MP to
    /// weapon_ManaPoints. Calling this before Start has set armor_1000 throws
    /// NullReferenceException.
    /// </summary>
    virtual public void ArmorType1000()
    {
        mind.weapon_Description[1000] = armor_1000.Description;
        // weapon_ItemNumber is a single value, not an array, so each ArmorType call replaces it
        // with its own item's number.
        mind.weapon_ItemNumber = armor_1000.ItemNumber;
        mind.weapon_Type[1000] = armor_1000.Type;
        mind.weapon_Icon[1000] = armor_1000.Icon;
        mind.weapon_Prefab[1000] = armor_1000.Prefab;
        mind.weapon_NeededLevel[1000] = armor_1000.NeededLevel;
        mind.weapon_Curse[1000] = armor_1000.Curse;
        mind.weapon_Cursetype[1000] = armor_1000.Cursetype;
        mind.weapon_STR[1000] = armor_1000.STR;
        mind.weapon_DEX[1000] = armor_1000.DEX;
        mind.weapon_INT[1000] = armor_1000.INT;
        mind.weapon_AGI[1000] = armor_1000.AGI;
        mind.weapon_LUC[1000] = armor_1000.LUC;
        mind.weapon_BLOCK[1000] = armor_1000.BLOCK;
        mind.weapon_HP[1000] = armor_1000.HP;
        mind.weapon_Armor[1000] = armor_1000.ArmorValue;
        mind.weapon_WeaponBonus[1000] = armor_1000.WeaponBonus;
        mind.weapon_MinDamage[1000] = armor_1000.MinDamage;
        mind.weapon_MaxDamage[1000] = armor_1000.MaxDamage;
        mind.weapon_ManaPoints[1000] = armor_1000.MP;
        mind.weapon_Gold[1000] = armor_1000.Gold;
        mind.weapon_Silver[1000] = armor_1000.Silver;
        mind.weapon_Copper[1000] = armor_1000.Copper;
        mind.weapon_Weight[1000] = armor_1000.Weight;
    }

    /// <summary>
    /// Same copy for item 1001 at index 1001.
    /// </summary>
    virtual public void ArmorType1001()
    {
        mind.weapon_Description[1001] = armor_1001.Description;
        mind.weapon_ItemNumber = armor_1001.ItemNumber;
        mind.weapon_Type[1001] = armor_1001.Type;
        mind.weapon_Icon[1001] = armor_1001.Icon;
        mind.weapon_Prefab[1001] = armor_1001.Prefab;
        mind.weapon_NeededLevel[1001] = armor_1001.NeededLevel;
        mind.weapon_Curse[1001] = armor_1001.Curse;
        mind.weapon_Cursetype[1001] = armor_1001.Cursetype;
        mind.weapon_STR[1001] = armor_1001.STR;
        mind.weapon_DEX[1001] = armor_1001.DEX;
        mind.weapon_INT[1001] = armor_1001.INT;
        mind.weapon_AGI[1001] = armor_1001.AGI;
        mind.weapon_LUC[1001] = armor_1001.LUC;
        mind.weapon_BLOCK[1001] = armor_1001.BLOCK;
        mind.weapon_HP[1001] = armor_1001.HP;
        mind.weapon_Armor[1001] = armor_1001.ArmorValue;
        mind.weapon_WeaponBonus[1001] = armor_1001.WeaponBonus;
        mind.weapon_MinDamage[1001] = armor_1001.MinDamage;
        mind.weapon_MaxDamage[1001] = armor_1001.MaxDamage;
        mind.weapon_ManaPoints[1001] = armor_1001.MP;
        mind.weapon_Gold[1001] = armor_1001.Gold;
        mind.weapon_Silver[1001] = armor_1001.Silver;
        mind.weapon_Copper[1001] = armor_1001.Copper;
        mind.weapon_Weight[1001] = armor_1001.Weight;
    }

    /// <summary>
    /// Same copy for item 1002 at index 1002.
    /// </summary>
    virtual public void ArmorType1002()
    {
        mind.weapon_Description[1002] = armor_1002.Description;
        mind.weapon_ItemNumber = armor_1002.ItemNumber;
        mind.weapon_Type[1002] = armor_1002.Type;
        mind.weapon_Icon[1002] = armor_1002.Icon;
        mind.weapon_Prefab[1002] = armor_1002.Prefab;
        mind.weapon_NeededLevel[1002] = armor_1002.NeededLevel;
        mind.weapon_Curse[1002] = armor_1002.Curse;
        mind.weapon_Cursetype[1002] = armor_1002.Cursetype;
        mind.weapon_STR[1002] = armor_1002.STR;
        mind.weapon_DEX[1002] = armor_1002.DEX;
        mind.weapon_INT[1002] = armor_1002.INT;
        mind.weapon_AGI[1002] = armor_1002.AGI;
        mind.weapon_LUC[1002] = armor_1002.LUC;
        mind.weapon_BLOCK[1002] = armor_1002.BLOCK;
        mind.weapon_HP[1002] = armor_1002.HP;
        mind.weapon_Armor[1002] = armor_1002.ArmorValue;
        mind.weapon_WeaponBonus[1002] = armor_1002.WeaponBonus;
        mind.weapon_MinDamage[1002] = armor_1002.MinDamage;
        mind.weapon_MaxDamage[1002] = armor_1002.MaxDamage;
        mind.weapon_ManaPoints[1002] = armor_1002.MP;
        mind.weapon_Gold[1002] = armor_1002.Gold;
        mind.weapon_Silver[1002] = armor_1002.Silver;
        mind.weapon_Copper[1002] = armor_1002.Copper;
        mind.weapon_Weight[1002] = armor_1002.Weight;
    }

    /// <summary>
    /// Same copy for item 1003 at index 1003.
    /// </summary>
    virtual public void ArmorType1003()
    {
        mind.weapon_Description[1003] = armor_1003.Description;
        mind.weapon_ItemNumber = armor_1003.ItemNumber;
        mind.weapon_Type[1003] = armor_1003.Type;
        mind.weapon_Icon[1003] = armor_1003.Icon;
        mind.weapon_Prefab[1003] = armor_1003.Prefab;
        mind.weapon_NeededLevel[1003] = armor_1003.NeededLevel;
        mind.weapon_Curse[1003] = armor_1003.Curse;
        mind.weapon_Cursetype[1003] = armor_1003.Cursetype;
        mind.weapon_STR[1003] = armor_1003.STR;
        mind.weapon_DEX[1003] = armor_1003.DEX;
        mind.weapon_INT[1003] = armor_1003.INT;
        mind.weapon_AGI[1003] = armor_1003.AGI;
        mind.weapon_LUC[1003] = armor_1003.LUC;
        mind.weapon_BLOCK[1003] = armor_1003.BLOCK;
        mind.weapon_HP[1003] = armor_1003.HP;
        mind.weapon_Armor[1003] = armor_1003.ArmorValue;
        mind.weapon_WeaponBonus[1003] = armor_1003.WeaponBonus;
        mind.weapon_MinDamage[1003] = armor_1003.MinDamage;
        mind.weapon_MaxDamage[1003] = armor_1003.MaxDamage;
        mind.weapon_ManaPoints[1003] = armor_1003.MP;
        mind.weapon_Gold[1003] = armor_1003.Gold;
        mind.weapon_Silver[1003] = armor_1003.Silver;
        mind.weapon_Copper[1003] = armor_1003.Copper;
        mind.weapon_Weight[1003] = armor_1003.Weight;
    }

    /// <summary>
    /// Same copy for item 1004 at index 1004.
    /// </summary>
    virtual public void ArmorType1004()
    {
        mind.weapon_Description[1004] = armor_1004.Description;
        mind.weapon_ItemNumber = armor_1004.ItemNumber;
        mind.weapon_Type[1004] = armor_1004.Type;
        mind.weapon_Icon[1004] = armor_1004.Icon;
        mind.weapon_Prefab[1004] = armor_1004.Prefab;
        mind.weapon_NeededLevel[1004] = armor_1004.NeededLevel;
        mind.weapon_Curse[1004] = armor_1004.Curse;
        mind.weapon_Cursetype[1004] = armor_1004.Cursetype;
        mind.weapon_STR[1004] = armor_1004.STR;
        mind.weapon_DEX[1004] = armor_1004.DEX;
        mind.weapon_INT[1004] = armor_1004.INT;
        mind.weapon_AGI[1004] = armor_1004.AGI;
        mind.weapon_LUC[1004] = armor_1004.LUC;
        mind.weapon_BLOCK[1004] = armor_1004.BLOCK;
        mind.weapon_HP[1004] = armor_1004.HP;
        mind.weapon_Armor[1004] = armor_1004.ArmorValue;
        mind.weapon_WeaponBonus[1004] = armor_1004.WeaponBonus;
        mind.weapon_MinDamage[1004] = armor_1004.MinDamage;
        mind.weapon_MaxDamage[1004] = armor_1004.MaxDamage;
        mind.weapon_ManaPoints[1004] = armor_1004.MP;
        mind.weapon_Gold[1004] = armor_1004.Gold;
        mind.weapon_Silver[1004] = armor_1004.Silver;
        mind.weapon_Copper[1004] = armor_1004.Copper;
        mind.weapon_Weight[1004] = armor_1004.Weight;
    }

    /// <summary>
    /// Same copy for item 1005 at index 1005.
    /// </summary>
    virtual public void ArmorType1005()
    {
        mind.weapon_Description[1005] = armor_1005.Description;
        mind.weapon_ItemNumber = armor_1005.ItemNumber;
        mind.weapon_Type[1005] = armor_1005.Type;
        mind.weapon_Icon[1005] = armor_1005.Icon;
        mind.weapon_Prefab[1005] = armor_1005.Prefab;
        mind.weapon_NeededLevel[1005] = armor_1005.NeededLevel;
        mind.weapon_Curse[1005] = armor_1005.Curse;
        mind.weapon_Cursetype[1005] = armor_1005.Cursetype;
        mind.weapon_STR[1005] = armor_1005.STR;
        mind.weapon_DEX[1005] = armor_1005.DEX;
        mind.weapon_INT[1005] = armor_1005.INT;
        mind.weapon_AGI[1005] = armor_1005.AGI;
        mind.weapon_LUC[1005] = armor_1005.LUC;
        mind.weapon_BLOCK[1005] = armor_1005.BLOCK;
        mind.weapon_HP[1005] = armor_1005.HP;
        mind.weapon_Armor[1005] = armor_1005.ArmorValue;
        mind.weapon_WeaponBonus[1005] = armor_1005.WeaponBonus;
        mind.weapon_MinDamage[1005] = armor_1005.MinDamage;
        mind.weapon_MaxDamage[1005] = armor_1005.MaxDamage;
        mind.weapon_ManaPoints[1005] = armor_1005.MP;
        mind.weapon_Gold[1005] = armor_1005.Gold;
        mind.weapon_Silver[1005] = armor_1005.Silver;
        mind.weapon_Copper[1005] = armor_1005.Copper;
        mind.weapon_Weight[1005] = armor_1005.Weight;
    }

    /// <summary>
    /// Same copy for item 1006 at index 1006.
    /// </summary>
    virtual public void ArmorType1006()
    {
        mind.weapon_Description[1006] = armor_1006.Description;
        mind.weapon_ItemNumber = armor_1006.ItemNumber;
        mind.weapon_Type[1006] = armor_1006.Type;
        mind.weapon_Icon[1006] = armor_1006.Icon;
        mind.weapon_Prefab[1006] = armor_1006.Prefab;
        mind.weapon_NeededLevel[1006] = armor_1006.NeededLevel;
        mind.weapon_Curse[1006] = armor_1006.Curse;
        mind.weapon_Cursetype[1006] = armor_1006.Cursetype;
        mind.weapon_STR[1006] = armor_1006.STR;
        mind.weapon_DEX[1006] = armor_1006.DEX;
        mind.weapon_INT[1006] = armor_1006.INT;
        mind.weapon_AGI[1006] = armor_1006.AGI;
        mind.weapon_LUC[1006] = armor_1006.LUC;
        mind.weapon_BLOCK[1006] = armor_1006.BLOCK;
        mind.weapon_HP[1006] = armor_1006.HP;
        mind.weapon_Armor[1006] = armor_1006.ArmorValue;
        mind.weapon_WeaponBonus[1006] = armor_1006.WeaponBonus;
        mind.weapon_MinDamage[1006] = armor_1006.MinDamage;
        mind.weapon_MaxDamage[1006] = armor_1006.MaxDamage;
        mind.weapon_ManaPoints[1006] = armor_1006.MP;
        mind.weapon_Gold[1006] = armor_1006.Gold;
        mind.weapon_Silver[1006] = armor_1006.Silver;
        mind.weapon_Copper[1006] = armor_1006.Copper;
        mind.weapon_Weight[1006] = armor_1006.Weight;
    }

    /// <summary>
    /// Same copy for item 1007 at index 1007, the last slot Start fills.
    /// </summary>
    virtual public void ArmorType1007()
    {
        mind.weapon_Description[1007] = armor_1007.Description;
        mind.weapon_ItemNumber = armor_1007.ItemNumber;
        mind.weapon_Type[1007] = armor_1007.Type;
        mind.weapon_Icon[1007] = armor_1007.Icon;
        mind.weapon_Prefab[1007] = armor_1007.Prefab;
        mind.weapon_NeededLevel[1007] = armor_1007.NeededLevel;
        mind.weapon_Curse[1007] = armor_1007.Curse;
        mind.weapon_Cursetype[1007] = armor_1007.Cursetype;
        mind.weapon_STR[1007] = armor_1007.STR;
        mind.weapon_DEX[1007] = armor_1007.DEX;
        mind.weapon_INT[1007] = armor_1007.INT;
        mind.weapon_AGI[1007] = armor_1007.AGI;
        mind.weapon_LUC[1007] = armor_1007.LUC;
        mind.weapon_BLOCK[1007] = armor_1007.BLOCK;
        mind.weapon_HP[1007] = armor_1007.HP;
        mind.weapon_Armor[1007] = armor_1007.ArmorValue;
        mind.weapon_WeaponBonus[1007] = armor_1007.WeaponBonus;
        mind.weapon_MinDamage[1007] = armor_1007.MinDamage;
        mind.weapon_MaxDamage[1007] = armor_1007.MaxDamage;
        mind.weapon_ManaPoints[1007] = armor_1007.MP;
        mind.weapon_Gold[1007] = armor_1007.Gold;
        mind.weapon_Silver[1007] = armor_1007.Silver;
        mind.weapon_Copper[1007] = armor_1007.Copper;
        mind.weapon_Weight[1007] = armor_1007.Weight;
    }

    /// <summary>
    /// Returns at once without touching any state.
    /// </summary>
    virtual public void Main()
    {
        return;
    }
}
