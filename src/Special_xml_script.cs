/*
 * Holds thirty-one Special records and loads those whose numbers fall between 1300 and numberend
 * from XML text assets under the Resources folder. Start walks the item numbers and builds each
 * file name into _FileName. LoadXML then leaves the asset text in _data, and DeserializeObject
 * turns that text into a Special using the serializer chosen by _Type. These three fields are
 * shared state, so LoadXML and DeserializeObject only work when _FileName and _Type were set just
 * before the call. The SpecialTypeNNNN methods each copy one loaded record into slot NNNN of the
 * weapon arrays on mind, and they depend on Start having filled the matching field. The object
 * survives scene loads and destroys itself once mind.ALLDIE is set.
 */
using System;
using UnityEngine;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

[Serializable]
public class Special_xml_script: MonoBehaviour {
    /// <summary>
    /// Holds the record for item 1300. Start first replaces it with a fresh Special, then with the
    /// deserialized object when XML text was found. The other numbered fields follow the same
    /// pattern, and each is tied by its suffix to one file name and one array slot.
    /// </summary>
    Special special_1300;
    Special special_1301;
    Special special_1302;
    Special special_1303;
    Special special_1304;
    Special special_1305;
    Special special_1306;
    Special special_1307;
    Special special_1308;
    Special special_1309;
    Special special_1310;
    Special special_1311;
    Special special_1312;
    Special special_1313;
    Special special_1314;
    Special special_1315;
    Special special_1316;
    Special special_1317;
    Special special_1318;
    Special special_1319;
    Special special_1320;
    Special special_1321;
    Special special_1322;
    Special special_1323;
    Special special_1324;
    Special special_1325;
    Special special_1326;
    Special special_1327;
    Special special_1328;
    Special special_1329;
    /// <summary>
    /// Last of the thirty-one record fields; Start assigns it only on a pass where number is 1330.
    /// </summary>
    Special special_1330;
    
    /// <summary>
    /// Text of the most recently loaded asset, written by LoadXML and read right after by Start. It
    /// is the empty string when the asset was not found, and each LoadXML call overwrites it.
    /// </summary>
    string _data;
    string _FileLocation;
    /// <summary>
    /// Asset name without folder or extension, set by Start before each LoadXML call, e.g.
    /// Specialitem1307 on the pass where number is 1307; LoadXML prefixes XML_Loot/ to it.
    /// </summary>
    string _FileName;
    /// <summary>
    /// Chooses the serializer type in DeserializeObject. Only the value Special yields a
    /// serializer, so it must be set to that before any deserialization.
    /// </summary>
    string _Type;
    /// <summary>
    /// Loop counter for Start, kept as a field, so after Start finishes it holds numberend + 1,
    /// which is 1330 with the current bound.
    /// </summary>
    int number;
    /// <summary>
    /// Inclusive upper bound for the item numbers Start loads.
    /// </summary>
    int numberend;

    /// <summary>
    /// Runs when the component instance is created, before Unity calls Awake or Start, so the bound
    /// is in place when the loop begins.
    /// </summary>
    public Special_xml_script() {
        // With 1329 the loop visits 1300 through 1329, which is thirty passes and one file per
        // pass.
        numberend = 1329;
    }

    /// <summary>
    /// Marks the GameObject to survive scene loads, so the loaded records stay in memory until
    /// Update destroys it.
    /// </summary>
    public virtual void Awake() {
        UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
    }

    /// <summary>
    /// Runs once before the first Update. Each pass turns the number into a file name, loads the
    /// text and, when there is text, deserializes it into the matching field; for example, number
    /// 1312 leads to XML_Loot/Specialitem1312 and special_1312. Any exception from reading or
    /// deserializing ends Start at that pass, so records with higher numbers are not loaded and
    /// their fields stay null.
    /// </summary>
    public virtual void Start() {
        // Both ends are inclusive. number is the shared field, not a local, so its value remains
        // visible to other methods after the loop.
        for (number=1300; number<=numberend; number++) {
            // Concatenates the prefix with the decimal form of the number, so 1300 gives
            // Specialitem1300.
            _FileName = ("Specialitem" + number);
            // Set on every pass because DeserializeObject picks its serializer from this field.
            _Type = "Special";
            // Only the branch whose number equals the current pass does any work. The checks are
            // separate ifs, not else-ifs, so every one is tested on each pass, though at most one
            // matches.
            if (number == 1300) {
                // A default instance is stored first so the field is not null when the asset is
                // missing and the deserialization below is skipped.
                special_1300 = new Special();
                // Fills _data from the asset named by _FileName. It must come after _FileName is
                // set for this pass, or the previous pass's file would be read again.
                LoadXML();
                
                // _data is not null here because LoadXML always assigns a string. Empty text means
                // the asset was not found or had no readable nodes, and in that case the default
                // instance is kept.
                if (_data.ToString() != string.Empty) {
                    // Replaces the default instance. The serializer built for Special produces a
                    // Special, so the cast matches.
                    special_1300 = (Special) DeserializeObject(_data);
                }
            }
            // Second pass, file Specialitem1301; same steps as the 1300 branch.
            if (number == 1301) {
                special_1301 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1301 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1302) {
                special_1302 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1302 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1303) {
                special_1303 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1303 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1304) {
                special_1304 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1304 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1305) {
                special_1305 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1305 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1306) {
                special_1306 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1306 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1307) {
                special_1307 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1307 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1308) {
                special_1308 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1308 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1309) {
                special_1309 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1309 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1310) {
                special_1310 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1310 = (Special) DeserializeObject(_data);
                }
            }
            // Twelfth pass. The branch shape repeats for each number, so a new record needs a
            // field, a branch here, a copy method below and a numberend high enough to reach it.
            if (number == 1311) {
                special_1311 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1311 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1312) {
                special_1312 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1312 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1313) {
                special_1313 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1313 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1314) {
                special_1314 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1314 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1315) {
                special_1315 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1315 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1316) {
                special_1316 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1316 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1317) {
                special_1317 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1317 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1318) {
                special_1318 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1318 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1319) {
                special_1319 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1319 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1320) {
                special_1320 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1320 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1321) {
                special_1321 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1321 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1322) {
                special_1322 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1322 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1323) {
                special_1323 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1323 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1324) {
                special_1324 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1324 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1325) {
                special_1325 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1325 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1326) {
                special_1326 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1326 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1327) {
                special_1327 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1327 = (Special) DeserializeObject(_data);
                }
            }
            if (number == 1328) {
                special_1328 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1328 = (Special) DeserializeObject(_data);
                }
            }
            // Thirtieth and last pass with numberend at 1329.
            if (number == 1329) {
                special_1329 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1329 = (Special) DeserializeObject(_data);
                }
            }
            // Reached only when numberend is 1330 or more; with that bound the loop makes
            // thirty-one passes.
            if (number == 1330) {
                special_1330 = new Special();
                LoadXML();
                
                if (_data.ToString() != string.Empty) {
                    special_1330 = (Special) DeserializeObject(_data);
                }
            }
        }
    }

    /// <summary>
    /// Polled every frame. Once mind.ALLDIE is true the whole GameObject is destroyed, which ends
    /// the lifetime that DontDestroyOnLoad extended in Awake.
    /// </summary>
    public virtual void Update() {
        if (mind.ALLDIE) {
            Destroy(this.gameObject);
        }
    }

    // Used to convert BYTE-> STRING
    public virtual string UTF8ByteArrayToString(byte[] characters) {
        // Decodes with a default UTF8Encoding, which substitutes the replacement character for
        // invalid byte sequences instead of throwing. Nothing in this class calls this method.
        UTF8Encoding encoding = new UTF8Encoding();
        return encoding.GetString(characters);
    }

    // Used to convert STRING-> BYTE
    public virtual byte[] StringToUTF8ByteArray(string pXmlString) {
        // Used by DeserializeObject. GetBytes emits no byte order mark, so the resulting stream
        // starts directly with the XML text.
        UTF8Encoding encoding = new UTF8Encoding();
        return encoding.GetBytes(pXmlString);
    }

    // Used to DESERIALIZE object
    [Boo.Lang.DuckTyped()]
    public virtual object DeserializeObject(string pXmlizedString) {
        // Stays null for any _Type other than Special, so callers must set _Type to Special first;
        // otherwise the Deserialize call below throws NullReferenceException.
        XmlSerializer xs = null;
        if (_Type == "Special") {
            xs = new XmlSerializer(typeof(Special));
        }

        // The serializer reads from a stream, so the string is turned back into UTF-8 bytes and
        // wrapped in a MemoryStream positioned at its start.
        MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
        
        
        XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);

        // Reads from position 0 of the stream. Malformed XML, or content that does not match
        // Special, raises InvalidOperationException, which propagates up to Start.
        return xs.Deserialize(memoryStream);
    }

    // Used to LOAD the XML
    public virtual void LoadXML() {
        // Resources.Load takes the path without extension, e.g. XML_Loot/Specialitem1320. It
        // returns null when no asset exists at that path, and the cast passes null through, which
        // leads to the empty result below.
        TextAsset textasset = (TextAsset) UnityEngine.Resources.Load("XML_Loot/" + _FileName);
        XmlTextReader reader;
        // Stays empty unless the asset exists and holds at least one XML node. This is how Start
        // tells a missing file from a loaded one.
        string output = string.Empty;
        
        if(textasset != null) {
            // Parses the same text the asset holds. The reader is only used to walk that text, not
            // to build the result.
            reader = new XmlTextReader(new StringReader(textasset.text));
            // With no resolver, external DTDs or entities referenced by the file are not fetched
            // while it is read.
            reader.XmlResolver = null;
            // Reading every node means malformed XML throws XmlException here, before
            // deserialization. For well-formed text, output ends up as the full asset text,
            // assigned once per node.
            while (reader.Read()) {
                output = textasset.text;
            }
        }
        // Always assigned, so a missing asset resets _data to empty and does not leave the
        // previous pass's text behind.
        _data = output;
    }

    /// <summary>
    /// Copies the record loaded from Specialitem1300 into slot 1300 of each weapon array on mind,
    /// twenty-four values in all. It needs Start to have run first: before that, special_1300 is
    /// null and the first line throws NullReferenceException. If the asset was missing,
    /// special_1300 is a default-constructed Special, so the slot receives whatever defaults that
    /// class gives.
    /// </summary>
    public virtual void SpecialType1300() {
        mind.weapon_Description[1300] = special_1300.Description;
        // ItemNumber goes to a single field rather than an array slot, so whichever SpecialType
        // method ran last decides its value. Calling SpecialType1300 and then SpecialType1301
        // leaves the 1301 record's number there.
        mind.weapon_ItemNumber = special_1300.ItemNumber;
        mind.weapon_Type[1300] = special_1300.Type;
        mind.weapon_Icon[1300] = special_1300.Icon;
        mind.weapon_Prefab[1300] = special_1300.Prefab;
        mind.weapon_NeededLevel[1300] = special_1300.NeededLevel;
        mind.weapon_Curse[1300] = special_1300.Curse;
        mind.weapon_Cursetype[1300] = special_1300.Cursetype;
        mind.weapon_STR[1300] = special_1300.STR;
        mind.weapon_DEX[1300] = special_1300.DEX;
        mind.weapon_INT[1300] = special_1300.INT;
        mind.weapon_AGI[1300] = special_1300.AGI;
        mind.weapon_LUC[1300] = special_1300.LUC;
        mind.weapon_BLOCK[1300] = special_1300.BLOCK;
        mind.weapon_HP[1300] = special_1300.HP;
        mind.weapon_Armor[1300] = special_1300.Armor;
        mind.weapon_WeaponBonus[1300] = special_1300.WeaponBonus;
        mind.weapon_MinDamage[1300] = special_1300.MinDamage;
        mind.weapon_MaxDamage[1300] = special_1300.MaxDamage;
        // The only assignment whose source and target names differ: the record's MP is written
        // into the weapon_ManaPoints array.
        mind.weapon_ManaPoints[1300] = special_1300.MP;
        mind.weapon_Gold[1300] = special_1300.Gold;
        mind.weapon_Silver[1300] = special_1300.Silver;
        mind.weapon_Copper[1300] = special_1300.Copper;
        mind.weapon_Weight[1300] = special_1300.Weight;
    }

    /// <summary>
    /// Copies special_1301 into slot 1301 of each array, the same twenty-four assignments as
    /// SpecialType1300. Start fills special_1301 on its second pass from XML_Loot/Specialitem1301.
    /// Every array on mind needs at least 1302 elements for these writes.
    /// </summary>
    public virtual void SpecialType1301() {
        mind.weapon_Description[1301] = special_1301.Description;
        mind.weapon_ItemNumber = special_1301.ItemNumber;
        mind.weapon_Type[1301] = special_1301.Type;
        mind.weapon_Icon[1301] = special_1301.Icon;
        mind.weapon_Prefab[1301] = special_1301.Prefab;
        mind.weapon_NeededLevel[1301] = special_1301.NeededLevel;
        mind.weapon_Curse[1301] = special_1301.Curse;
        mind.weapon_Cursetype[1301] = special_1301.Cursetype;
        mind.weapon_STR[1301] = special_1301.STR;
        mind.weapon_DEX[1301] = special_1301.DEX;
        mind.weapon_INT[1301] = special_1301.INT;
        mind.weapon_AGI[1301] = special_1301.AGI;
        mind.weapon_LUC[1301] = special_1301.LUC;
        mind.weapon_BLOCK[1301] = special_1301.BLOCK;
        mind.weapon_HP[1301] = special_1301.HP;
        mind.weapon_Armor[1301] = special_1301.Armor;
        mind.weapon_WeaponBonus[1301] = special_1301.WeaponBonus;
        mind.weapon_MinDamage[1301] = special_1301.MinDamage;
        mind.weapon_MaxDamage[1301] = special_1301.MaxDamage;
        mind.weapon_ManaPoints[1301] = special_1301.MP;
        mind.weapon_Gold[1301] = special_1301.Gold;
        mind.weapon_Silver[1301] = special_1301.Silver;
        mind.weapon_Copper[1301] = special_1301.Copper;
        mind.weapon_Weight[1301] = special_1301.Weight;
    }

    /// <summary>
    /// Slot 1302 from special_1302, which is loaded on Start's third pass. Calling this before
    /// Start leaves special_1302 null, so the first read throws NullReferenceException and no slot
    /// is written.
    /// </summary>
    public virtual void SpecialType1302() {
        mind.weapon_Description[1302] = special_1302.Description;
        mind.weapon_ItemNumber = special_1302.ItemNumber;
        mind.weapon_Type[1302] = special_1302.Type;
        mind.weapon_Icon[1302] = special_1302.Icon;
        mind.weapon_Prefab[1302] = special_1302.Prefab;
        mind.weapon_NeededLevel[1302] = special_1302.NeededLevel;
        mind.weapon_Curse[1302] = special_1302.Curse;
        mind.weapon_Cursetype[1302] = special_1302.Cursetype;
        mind.weapon_STR[1302] = special_1302.STR;
        mind.weapon_DEX[1302] = special_1302.DEX;
        mind.weapon_INT[1302] = special_1302.INT;
        mind.weapon_AGI[1302] = special_1302.AGI;
        mind.weapon_LUC[1302] = special_1302.LUC;
        mind.weapon_BLOCK[1302] = special_1302.BLOCK;
        mind.weapon_HP[1302] = special_1302.HP;
        mind.weapon_Armor[1302] = special_1302.Armor;
        mind.weapon_WeaponBonus[1302] = special_1302.WeaponBonus;
        mind.weapon_MinDamage[1302] = special_1302.MinDamage;
        mind.weapon_MaxDamage[1302] = special_1302.MaxDamage;
        mind.weapon_ManaPoints[1302] = special_1302.MP;
        mind.weapon_Gold[1302] = special_1302.Gold;
        mind.weapon_Silver[1302] = special_1302.Silver;
        mind.weapon_Copper[1302] = special_1302.Copper;
        mind.weapon_Weight[1302] = special_1302.Weight;
    }

    /// <summary>
    /// Slot 1303 from special_1303. Each line overwrites its slot, so a second call writes the same
    /// values again unless the field was reloaded in between.
    /// </summary>
    public virtual void SpecialType1303() {
        mind.weapon_Description[1303] = special_1303.Description;
        mind.weapon_ItemNumber = special_1303.ItemNumber;
        mind.weapon_Type[1303] = special_1303.Type;
        mind.weapon_Icon[1303] = special_1303.Icon;
        mind.weapon_Prefab[1303] = special_1303.Prefab;
        mind.weapon_NeededLevel[1303] = special_1303.NeededLevel;
        mind.weapon_Curse[1303] = special_1303.Curse;
        mind.weapon_Cursetype[1303] = special_1303.Cursetype;
        mind.weapon_STR[1303] = special_1303.STR;
        mind.weapon_DEX[1303] = special_1303.DEX;
        mind.weapon_INT[1303] = special_1303.INT;
        mind.weapon_AGI[1303] = special_1303.AGI;
        mind.weapon_LUC[1303] = special_1303.LUC;
        mind.weapon_BLOCK[1303] = special_1303.BLOCK;
        mind.weapon_HP[1303] = special_1303.HP;
        mind.weapon_Armor[1303] = special_1303.Armor;
        mind.weapon_WeaponBonus[1303] = special_1303.WeaponBonus;
        mind.weapon_MinDamage[1303] = special_1303.MinDamage;
        mind.weapon_MaxDamage[1303] = special_1303.MaxDamage;
        mind.weapon_ManaPoints[1303] = special_1303.MP;
        mind.weapon_Gold[1303] = special_1303.Gold;
        mind.weapon_Silver[1303] = special_1303.Silver;
        mind.weapon_Copper[1303] = special_1303.Copper;
        mind.weapon_Weight[1303] = special_1303.Weight;
    }

    /// <summary>
    /// Slot 1304 from special_1304, file Specialitem1304. Values are copied one at a time in order,
    /// so if one array is too short, the writes before it have already happened when the exception
    /// is thrown.
    /// </summary>
    public virtual void SpecialType1304() {
        mind.weapon_Description[1304] = special_1304.Description;
        mind.weapon_ItemNumber = special_1304.ItemNumber;
        mind.weapon_Type[1304] = special_1304.Type;
        mind.weapon_Icon[1304] = special_1304.Icon;
        mind.weapon_Prefab[1304] = special_1304.Prefab;
        mind.weapon_NeededLevel[1304] = special_1304.NeededLevel;
        mind.weapon_Curse[1304] = special_1304.Curse;
        mind.weapon_Cursetype[1304] = special_1304.Cursetype;
        mind.weapon_STR[1304] = special_1304.STR;
        mind.weapon_DEX[1304] = special_1304.DEX;
        mind.weapon_INT[1304] = special_1304.INT;
        mind.weapon_AGI[1304] = special_1304.AGI;
        mind.weapon_LUC[1304] = special_1304.LUC;
        mind.weapon_BLOCK[1304] = special_1304.BLOCK;
        mind.weapon_HP[1304] = special_1304.HP;
        mind.weapon_Armor[1304] = special_1304.Armor;
        mind.weapon_WeaponBonus[1304] = special_1304.WeaponBonus;
        mind.weapon_MinDamage[1304] = special_1304.MinDamage;
        mind.weapon_MaxDamage[1304] = special_1304.MaxDamage;
        mind.weapon_ManaPoints[1304] = special_1304.MP;
        mind.weapon_Gold[1304] = special_1304.Gold;
        mind.weapon_Silver[1304] = special_1304.Silver;
        mind.weapon_Copper[1304] = special_1304.Copper;
        mind.weapon_Weight[1304] = special_1304.Weight;
    }

    /// <summary>
    /// Slot 1305 from special_1305. After this call mind.weapon_ItemNumber holds
    /// special_1305.ItemNumber, replacing whatever any earlier SpecialType call stored there.
    /// </summary>
    public virtual void SpecialType1305() {
        mind.weapon_Description[1305] = special_1305.Description;
        mind.weapon_ItemNumber = special_1305.ItemNumber;
        mind.weapon_Type[1305] = special_1305.Type;
        mind.weapon_Icon[1305] = special_1305.Icon;
        mind.weapon_Prefab[1305] = special_1305.Prefab;
        mind.weapon_NeededLevel[1305] = special_1305.NeededLevel;
        mind.weapon_Curse[1305] = special_1305.Curse;
        mind.weapon_Cursetype[1305] = special_1305.Cursetype;
        mind.weapon_STR[1305] = special_1305.STR;
        mind.weapon_DEX[1305] = special_1305.DEX;
        mind.weapon_INT[1305] = special_1305.INT;
        mind.weapon_AGI[1305] = special_1305.AGI;
        mind.weapon_LUC[1305] = special_1305.LUC;
        mind.weapon_BLOCK[1305] = special_1305.BLOCK;
        mind.weapon_HP[1305] = special_1305.HP;
        mind.weapon_Armor[1305] = special_1305.Armor;
        mind.weapon_WeaponBonus[1305] = special_1305.WeaponBonus;
        mind.weapon_MinDamage[1305] = special_1305.MinDamage;
        mind.weapon_MaxDamage[1305] = special_1305.MaxDamage;
        mind.weapon_ManaPoints[1305] = special_1305.MP;
        mind.weapon_Gold[1305] = special_1305.Gold;
        mind.weapon_Silver[1305] = special_1305.Silver;
        mind.weapon_Copper[1305] = special_1305.Copper;
        mind.weapon_Weight[1305] = special_1305.Weight;
    }

    /// <summary>
    /// Slot 1306 from special_1306, loaded on the seventh pass (1306 − 1300 + 1). When the asset
    /// was absent, the slot gets the values of a default Special.
    /// </summary>
    public virtual void SpecialType1306() {
        mind.weapon_Description[1306] = special_1306.Description;
        mind.weapon_ItemNumber = special_1306.ItemNumber;
        mind.weapon_Type[1306] = special_1306.Type;
        mind.weapon_Icon[1306] = special_1306.Icon;
        mind.weapon_Prefab[1306] = special_1306.Prefab;
        mind.weapon_NeededLevel[1306] = special_1306.NeededLevel;
        mind.weapon_Curse[1306] = special_1306.Curse;
        mind.weapon_Cursetype[1306] = special_1306.Cursetype;
        mind.weapon_STR[1306] = special_1306.STR;
        mind.weapon_DEX[1306] = special_1306.DEX;
        mind.weapon_INT[1306] = special_1306.INT;
        mind.weapon_AGI[1306] = special_1306.AGI;
        mind.weapon_LUC[1306] = special_1306.LUC;
        mind.weapon_BLOCK[1306] = special_1306.BLOCK;
        mind.weapon_HP[1306] = special_1306.HP;
        mind.weapon_Armor[1306] = special_1306.Armor;
        mind.weapon_WeaponBonus[1306] = special_1306.WeaponBonus;
        mind.weapon_MinDamage[1306] = special_1306.MinDamage;
        mind.weapon_MaxDamage[1306] = special_1306.MaxDamage;
        mind.weapon_ManaPoints[1306] = special_1306.MP;
        mind.weapon_Gold[1306] = special_1306.Gold;
        mind.weapon_Silver[1306] = special_1306.Silver;
        mind.weapon_Copper[1306] = special_1306.Copper;
        mind.weapon_Weight[1306] = special_1306.Weight;
    }

    /// <summary>
    /// Slot 1307 from special_1307. The index in every array matches the number in the method and
    /// field names; changing one without the other would copy a record into the wrong slot.
    /// </summary>
    public virtual void SpecialType1307() {
        mind.weapon_Description[1307] = special_1307.Description;
        mind.weapon_ItemNumber = special_1307.ItemNumber;
        mind.weapon_Type[1307] = special_1307.Type;
        mind.weapon_Icon[1307] = special_1307.Icon;
        mind.weapon_Prefab[1307] = special_1307.Prefab;
        mind.weapon_NeededLevel[1307] = special_1307.NeededLevel;
        mind.weapon_Curse[1307] = special_1307.Curse;
        mind.weapon_Cursetype[1307] = special_1307.Cursetype;
        mind.weapon_STR[1307] = special_1307.STR;
        mind.weapon_DEX[1307] = special_1307.DEX;
        mind.weapon_INT[1307] = special_1307.INT;
        mind.weapon_AGI[1307] = special_1307.AGI;
        mind.weapon_LUC[1307] = special_1307.LUC;
        mind.weapon_BLOCK[1307] = special_1307.BLOCK;
        mind.weapon_HP[1307] = special_1307.HP;
        mind.weapon_Armor[1307] = special_1307.Armor;
        mind.weapon_WeaponBonus[1307] = special_1307.WeaponBonus;
        mind.weapon_MinDamage[1307] = special_1307.MinDamage;
        mind.weapon_MaxDamage[1307] = special_1307.MaxDamage;
        mind.weapon_ManaPoints[1307] = special_1307.MP;
        mind.weapon_Gold[1307] = special_1307.Gold;
        mind.weapon_Silver[1307] = special_1307.Silver;
        mind.weapon_Copper[1307] = special_1307.Copper;
        mind.weapon_Weight[1307] = special_1307.Weight;
    }

    /// <summary>
    /// Slot 1308 from special_1308, loaded from XML_Loot/Specialitem1308 on the ninth pass of
    /// Start.
    /// </summary>
    public virtual void SpecialType1308() {
        mind.weapon_Description[1308] = special_1308.Description;
        mind.weapon_ItemNumber = special_1308.ItemNumber;
        mind.weapon_Type[1308] = special_1308.Type;
        mind.weapon_Icon[1308] = special_1308.Icon;
        mind.weapon_Prefab[1308] = special_1308.Prefab;
        mind.weapon_NeededLevel[1308] = special_1308.NeededLevel;
        mind.weapon_Curse[1308] = special_1308.Curse;
        mind.weapon_Cursetype[1308] = special_1308.Cursetype;
        mind.weapon_STR[1308] = special_1308.STR;
        mind.weapon_DEX[1308] = special_1308.DEX;
        mind.weapon_INT[1308] = special_1308.INT;
        mind.weapon_AGI[1308] = special_1308.AGI;
        mind.weapon_LUC[1308] = special_1308.LUC;
        mind.weapon_BLOCK[1308] = special_1308.BLOCK;
        mind.weapon_HP[1308] = special_1308.HP;
        mind.weapon_Armor[1308] = special_1308.Armor;
        mind.weapon_WeaponBonus[1308] = special_1308.WeaponBonus;
        mind.weapon_MinDamage[1308] = special_1308.MinDamage;
        mind.weapon_MaxDamage[1308] = special_1308.MaxDamage;
        mind.weapon_ManaPoints[1308] = special_1308.MP;
        mind.weapon_Gold[1308] = special_1308.Gold;
        mind.weapon_Silver[1308] = special_1308.Silver;
        mind.weapon_Copper[1308] = special_1308.Copper;
        mind.weapon_Weight[1308] = special_1308.Weight;
    }

    /// <summary>
    /// Slot 1309 from special_1309. Nothing in this class calls any of the SpecialType methods, so
    /// the order in which slots are filled is decided by their callers.
    /// </summary>
    public virtual void SpecialType1309() {
        mind.weapon_Description[1309] = special_1309.Description;
        mind.weapon_ItemNumber = special_1309.ItemNumber;
        mind.weapon_Type[1309] = special_1309.Type;
        mind.weapon_Icon[1309] = special_1309.Icon;
        mind.weapon_Prefab[1309] = special_1309.Prefab;
        mind.weapon_NeededLevel[1309] = special_1309.NeededLevel;
        mind.weapon_Curse[1309] = special_1309.Curse;
        mind.weapon_Cursetype[1309] = special_1309.Cursetype;
        mind.weapon_STR[1309] = special_1309.STR;
        mind.weapon_DEX[1309] = special_1309.DEX;
        mind.weapon_INT[1309] = special_1309.INT;
        mind.weapon_AGI[1309] = special_1309.AGI;
        mind.weapon_LUC[1309] = special_1309.LUC;
        mind.weapon_BLOCK[1309] = special_1309.BLOCK;
        mind.weapon_HP[1309] = special_1309.HP;
        mind.weapon_Armor[1309] = special_1309.Armor;
        mind.weapon_WeaponBonus[1309] = special_1309.WeaponBonus;
        mind.weapon_MinDamage[1309] = special_1309.MinDamage;
        mind.weapon_MaxDamage[1309] = special_1309.MaxDamage;
        mind.weapon_ManaPoints[1309] = special_1309.MP;
        mind.weapon_Gold[1309] = special_1309.Gold;
        mind.weapon_Silver[1309] = special_1309.Silver;
        mind.weapon_Copper[1309] = special_1309.Copper;
        mind.weapon_Weight[1309] = special_1309.Weight;
    }

    /// <summary>
    /// Slot 1310 from special_1310, loaded on the eleventh pass. As in every copy method, the
    /// record's MP lands in weapon_ManaPoints.
    /// </summary>
    public virtual void SpecialType1310() {
        mind.weapon_Description[1310] = special_1310.Description;
        mind.weapon_ItemNumber = special_1310.ItemNumber;
        mind.weapon_Type[1310] = special_1310.Type;
        mind.weapon_Icon[1310] = special_1310.Icon;
        mind.weapon_Prefab[1310] = special_1310.Prefab;
        mind.weapon_NeededLevel[1310] = special_1310.NeededLevel;
        mind.weapon_Curse[1310] = special_1310.Curse;
        mind.weapon_Cursetype[1310] = special_1310.Cursetype;
        mind.weapon_STR[1310] = special_1310.STR;
        mind.weapon_DEX[1310] = special_1310.DEX;
        mind.weapon_INT[1310] = special_1310.INT;
        mind.weapon_AGI[1310] = special_1310.AGI;
        mind.weapon_LUC[1310] = special_1310.LUC;
        mind.weapon_BLOCK[1310] = special_1310.BLOCK;
        mind.weapon_HP[1310] = special_1310.HP;
        mind.weapon_Armor[1310] = special_1310.Armor;
        mind.weapon_WeaponBonus[1310] = special_1310.WeaponBonus;
        mind.weapon_MinDamage[1310] = special_1310.MinDamage;
        mind.weapon_MaxDamage[1310] = special_1310.MaxDamage;
        mind.weapon_ManaPoints[1310] = special_1310.MP;
        mind.weapon_Gold[1310] = special_1310.Gold;
        mind.weapon_Silver[1310] = special_1310.Silver;
        mind.weapon_Copper[1310] = special_1310.Copper;
        mind.weapon_Weight[1310] = special_1310.Weight;
    }

    /// <summary>
    /// Slot 1311 from special_1311. If Start stopped on an exception at an earlier number,
    /// special_1311 is still null and this call throws before writing anything.
    /// </summary>
    public virtual void SpecialType1311() {
        mind.weapon_Description[1311] = special_1311.Description;
        mind.weapon_ItemNumber = special_1311.ItemNumber;
        mind.weapon_Type[1311] = special_1311.Type;
        mind.weapon_Icon[1311] = special_1311.Icon;
        mind.weapon_Prefab[1311] = special_1311.Prefab;
        mind.weapon_NeededLevel[1311] = special_1311.NeededLevel;
        mind.weapon_Curse[1311] = special_1311.Curse;
        mind.weapon_Cursetype[1311] = special_1311.Cursetype;
        mind.weapon_STR[1311] = special_1311.STR;
        mind.weapon_DEX[1311] = special_1311.DEX;
        mind.weapon_INT[1311] = special_1311.INT;
        mind.weapon_AGI[1311] = special_1311.AGI;
        mind.weapon_LUC[1311] = special_1311.LUC;
        mind.weapon_BLOCK[1311] = special_1311.BLOCK;
        mind.weapon_HP[1311] = special_1311.HP;
        mind.weapon_Armor[1311] = special_1311.Armor;
        mind.weapon_WeaponBonus[1311] = special_1311.WeaponBonus;
        mind.weapon_MinDamage[1311] = special_1311.MinDamage;
        mind.weapon_MaxDamage[1311] = special_1311.MaxDamage;
        mind.weapon_ManaPoints[1311] = special_1311.MP;
        mind.weapon_Gold[1311] = special_1311.Gold;
        mind.weapon_Silver[1311] = special_1311.Silver;
        mind.weapon_Copper[1311] = special_1311.Copper;
        mind.weapon_Weight[1311] = special_1311.Weight;
    }

    /// <summary>
    /// Slot 1312 from special_1312, loaded from file Specialitem1312 on the thirteenth pass.
    /// </summary>
    public virtual void SpecialType1312() {
        mind.weapon_Description[1312] = special_1312.Description;
        mind.weapon_ItemNumber = special_1312.ItemNumber;
        mind.weapon_Type[1312] = special_1312.Type;
        mind.weapon_Icon[1312] = special_1312.Icon;
        mind.weapon_Prefab[1312] = special_1312.Prefab;
        mind.weapon_NeededLevel[1312] = special_1312.NeededLevel;
        mind.weapon_Curse[1312] = special_1312.Curse;
        mind.weapon_Cursetype[1312] = special_1312.Cursetype;
        mind.weapon_STR[1312] = special_1312.STR;
        mind.weapon_DEX[1312] = special_1312.DEX;
        mind.weapon_INT[1312] = special_1312.INT;
        mind.weapon_AGI[1312] = special_1312.AGI;
        mind.weapon_LUC[1312] = special_1312.LUC;
        mind.weapon_BLOCK[1312] = special_1312.BLOCK;
        mind.weapon_HP[1312] = special_1312.HP;
        mind.weapon_Armor[1312] = special_1312.Armor;
        mind.weapon_WeaponBonus[1312] = special_1312.WeaponBonus;
        mind.weapon_MinDamage[1312] = special_1312.MinDamage;
        mind.weapon_MaxDamage[1312] = special_1312.MaxDamage;
        mind.weapon_ManaPoints[1312] = special_1312.MP;
        mind.weapon_Gold[1312] = special_1312.Gold;
        mind.weapon_Silver[1312] = special_1312.Silver;
        mind.weapon_Copper[1312] = special_1312.Copper;
        mind.weapon_Weight[1312] = special_1312.Weight;
    }

    /// <summary>
    /// Slot 1313 from special_1313. The arrays must reach index 1313, so they need at least 1314
    /// elements.
    /// </summary>
    public virtual void SpecialType1313() {
        mind.weapon_Description[1313] = special_1313.Description;
        mind.weapon_ItemNumber = special_1313.ItemNumber;
        mind.weapon_Type[1313] = special_1313.Type;
        mind.weapon_Icon[1313] = special_1313.Icon;
        mind.weapon_Prefab[1313] = special_1313.Prefab;
        mind.weapon_NeededLevel[1313] = special_1313.NeededLevel;
        mind.weapon_Curse[1313] = special_1313.Curse;
        mind.weapon_Cursetype[1313] = special_1313.Cursetype;
        mind.weapon_STR[1313] = special_1313.STR;
        mind.weapon_DEX[1313] = special_1313.DEX;
        mind.weapon_INT[1313] = special_1313.INT;
        mind.weapon_AGI[1313] = special_1313.AGI;
        mind.weapon_LUC[1313] = special_1313.LUC;
        mind.weapon_BLOCK[1313] = special_1313.BLOCK;
        mind.weapon_HP[1313] = special_1313.HP;
        mind.weapon_Armor[1313] = special_1313.Armor;
        mind.weapon_WeaponBonus[1313] = special_1313.WeaponBonus;
        mind.weapon_MinDamage[1313] = special_1313.MinDamage;
        mind.weapon_MaxDamage[1313] = special_1313.MaxDamage;
        mind.weapon_ManaPoints[1313] = special_1313.MP;
        mind.weapon_Gold[1313] = special_1313.Gold;
        mind.weapon_Silver[1313] = special_1313.Silver;
        mind.weapon_Copper[1313] = special_1313.Copper;
        mind.weapon_Weight[1313] = special_1313.Weight;
    }

    /// <summary>
    /// Slot 1314 from special_1314. The copy takes the record as it was when Start loaded it. Start
    /// runs once per component, so changed XML reaches this slot only after the load step runs
    /// again.
    /// </summary>
    public virtual void SpecialType1314() {
        mind.weapon_Description[1314] = special_1314.Description;
        mind.weapon_ItemNumber = special_1314.ItemNumber;
        mind.weapon_Type[1314] = special_1314.Type;
        mind.weapon_Icon[1314] = special_1314.Icon;
        mind.weapon_Prefab[1314] = special_1314.Prefab;
        mind.weapon_NeededLevel[1314] = special_1314.NeededLevel;
        mind.weapon_Curse[1314] = special_1314.Curse;
        mind.weapon_Cursetype[1314] = special_1314.Cursetype;
        mind.weapon_STR[1314] = special_1314.STR;
        mind.weapon_DEX[1314] = special_1314.DEX;
        mind.weapon_INT[1314] = special_1314.INT;
        mind.weapon_AGI[1314] = special_1314.AGI;
        mind.weapon_LUC[1314] = special_1314.LUC;
        mind.weapon_BLOCK[1314] = special_1314.BLOCK;
        mind.weapon_HP[1314] = special_1314.HP;
        mind.weapon_Armor[1314] = special_1314.Armor;
        mind.weapon_WeaponBonus[1314] = special_1314.WeaponBonus;
        mind.weapon_MinDamage[1314] = special_1314.MinDamage;
        mind.weapon_MaxDamage[1314] = special_1314.MaxDamage;
        mind.weapon_ManaPoints[1314] = special_1314.MP;
        mind.weapon_Gold[1314] = special_1314.Gold;
        mind.weapon_Silver[1314] = special_1314.Silver;
        mind.weapon_Copper[1314] = special_1314.Copper;
        mind.weapon_Weight[1314] = special_1314.Weight;
    }

    /// <summary>
    /// Slot 1315 from special_1315, loaded on the sixteenth pass of Start.
    /// </summary>
    public virtual void SpecialType1315() {
        mind.weapon_Description[1315] = special_1315.Description;
        mind.weapon_ItemNumber = special_1315.ItemNumber;
        mind.weapon_Type[1315] = special_1315.Type;
        mind.weapon_Icon[1315] = special_1315.Icon;
        mind.weapon_Prefab[1315] = special_1315.Prefab;
        mind.weapon_NeededLevel[1315] = special_1315.NeededLevel;
        mind.weapon_Curse[1315] = special_1315.Curse;
        mind.weapon_Cursetype[1315] = special_1315.Cursetype;
        mind.weapon_STR[1315] = special_1315.STR;
        mind.weapon_DEX[1315] = special_1315.DEX;
        mind.weapon_INT[1315] = special_1315.INT;
        mind.weapon_AGI[1315] = special_1315.AGI;
        mind.weapon_LUC[1315] = special_1315.LUC;
        mind.weapon_BLOCK[1315] = special_1315.BLOCK;
        mind.weapon_HP[1315] = special_1315.HP;
        mind.weapon_Armor[1315] = special_1315.Armor;
        mind.weapon_WeaponBonus[1315] = special_1315.WeaponBonus;
        mind.weapon_MinDamage[1315] = special_1315.MinDamage;
        mind.weapon_MaxDamage[1315] = special_1315.MaxDamage;
        mind.weapon_ManaPoints[1315] = special_1315.MP;
        mind.weapon_Gold[1315] = special_1315.Gold;
        mind.weapon_Silver[1315] = special_1315.Silver;
        mind.weapon_Copper[1315] = special_1315.Copper;
        mind.weapon_Weight[1315] = special_1315.Weight;
    }

    /// <summary>
    /// Slot 1316 from special_1316. Each of the twenty-four lines reads one member of the record
    /// and writes one array element; only ItemNumber is written without an index.
    /// </summary>
    public virtual void SpecialType1316() {
        mind.weapon_Description[1316] = special_1316.Description;
        mind.weapon_ItemNumber = special_1316.ItemNumber;
        mind.weapon_Type[1316] = special_1316.Type;
        mind.weapon_Icon[1316] = special_1316.Icon;
        mind.weapon_Prefab[1316] = special_1316.Prefab;
        mind.weapon_NeededLevel[1316] = special_1316.NeededLevel;
        mind.weapon_Curse[1316] = special_1316.Curse;
        mind.weapon_Cursetype[1316] = special_1316.Cursetype;
        mind.weapon_STR[1316] = special_1316.STR;
        mind.weapon_DEX[1316] = special_1316.DEX;
        mind.weapon_INT[1316] = special_1316.INT;
        mind.weapon_AGI[1316] = special_1316.AGI;
        mind.weapon_LUC[1316] = special_1316.LUC;
        mind.weapon_BLOCK[1316] = special_1316.BLOCK;
        mind.weapon_HP[1316] = special_1316.HP;
        mind.weapon_Armor[1316] = special_1316.Armor;
        mind.weapon_WeaponBonus[1316] = special_1316.WeaponBonus;
        mind.weapon_MinDamage[1316] = special_1316.MinDamage;
        mind.weapon_MaxDamage[1316] = special_1316.MaxDamage;
        mind.weapon_ManaPoints[1316] = special_1316.MP;
        mind.weapon_Gold[1316] = special_1316.Gold;
        mind.weapon_Silver[1316] = special_1316.Silver;
        mind.weapon_Copper[1316] = special_1316.Copper;
        mind.weapon_Weight[1316] = special_1316.Weight;
    }

    /// <summary>
    /// Slot 1317 from special_1317, loaded from file Specialitem1317 on the eighteenth pass.
    /// </summary>
    public virtual void SpecialType1317() {
        mind.weapon_Description[1317] = special_1317.Description;
        mind.weapon_ItemNumber = special_1317.ItemNumber;
        mind.weapon_Type[1317] = special_1317.Type;
        mind.weapon_Icon[1317] = special_1317.Icon;
        mind.weapon_Prefab[1317] = special_1317.Prefab;
        mind.weapon_NeededLevel[1317] = special_1317.NeededLevel;
        mind.weapon_Curse[1317] = special_1317.Curse;
        mind.weapon_Cursetype[1317] = special_1317.Cursetype;
        mind.weapon_STR[1317] = special_1317.STR;
        mind.weapon_DEX[1317] = special_1317.DEX;
        mind.weapon_INT[1317] = special_1317.INT;
        mind.weapon_AGI[1317] = special_1317.AGI;
        mind.weapon_LUC[1317] = special_1317.LUC;
        mind.weapon_BLOCK[1317] = special_1317.BLOCK;
        mind.weapon_HP[1317] = special_1317.HP;
        mind.weapon_Armor[1317] = special_1317.Armor;
        mind.weapon_WeaponBonus[1317] = special_1317.WeaponBonus;
        mind.weapon_MinDamage[1317] = special_1317.MinDamage;
        mind.weapon_MaxDamage[1317] = special_1317.MaxDamage;
        mind.weapon_ManaPoints[1317] = special_1317.MP;
        mind.weapon_Gold[1317] = special_1317.Gold;
        mind.weapon_Silver[1317] = special_1317.Silver;
        mind.weapon_Copper[1317] = special_1317.Copper;
        mind.weapon_Weight[1317] = special_1317.Weight;
    }

    /// <summary>
    /// Slot 1318 from special_1318, loaded on the nineteenth pass. A default Special here means no
    /// Specialitem1318 asset was found.
    /// </summary>
    public virtual void SpecialType1318() {
        mind.weapon_Description[1318] = special_1318.Description;
        mind.weapon_ItemNumber = special_1318.ItemNumber;
        mind.weapon_Type[1318] = special_1318.Type;
        mind.weapon_Icon[1318] = special_1318.Icon;
        mind.weapon_Prefab[1318] = special_1318.Prefab;
        mind.weapon_NeededLevel[1318] = special_1318.NeededLevel;
        mind.weapon_Curse[1318] = special_1318.Curse;
        mind.weapon_Cursetype[1318] = special_1318.Cursetype;
        mind.weapon_STR[1318] = special_1318.STR;
        mind.weapon_DEX[1318] = special_1318.DEX;
        mind.weapon_INT[1318] = special_1318.INT;
        mind.weapon_AGI[1318] = special_1318.AGI;
        mind.weapon_LUC[1318] = special_1318.LUC;
        mind.weapon_BLOCK[1318] = special_1318.BLOCK;
        mind.weapon_HP[1318] = special_1318.HP;
        mind.weapon_Armor[1318] = special_1318.Armor;
        mind.weapon_WeaponBonus[1318] = special_1318.WeaponBonus;
        mind.weapon_MinDamage[1318] = special_1318.MinDamage;
        mind.weapon_MaxDamage[1318] = special_1318.MaxDamage;
        mind.weapon_ManaPoints[1318] = special_1318.MP;
        mind.weapon_Gold[1318] = special_1318.Gold;
        mind.weapon_Silver[1318] = special_1318.Silver;
        mind.weapon_Copper[1318] = special_1318.Copper;
        mind.weapon_Weight[1318] = special_1318.Weight;
    }

    /// <summary>
    /// Slot 1319 from special_1319. The copy reads only from the field and writes only to mind, so
    /// it does not touch _data, _FileName or _Type.
    /// </summary>
    public virtual void SpecialType1319() {
        mind.weapon_Description[1319] = special_1319.Description;
        mind.weapon_ItemNumber = special_1319.ItemNumber;
        mind.weapon_Type[1319] = special_1319.Type;
        mind.weapon_Icon[1319] = special_1319.Icon;
        mind.weapon_Prefab[1319] = special_1319.Prefab;
        mind.weapon_NeededLevel[1319] = special_1319.NeededLevel;
        mind.weapon_Curse[1319] = special_1319.Curse;
        mind.weapon_Cursetype[1319] = special_1319.Cursetype;
        mind.weapon_STR[1319] = special_1319.STR;
        mind.weapon_DEX[1319] = special_1319.DEX;
        mind.weapon_INT[1319] = special_1319.INT;
        mind.weapon_AGI[1319] = special_1319.AGI;
        mind.weapon_LUC[1319] = special_1319.LUC;
        mind.weapon_BLOCK[1319] = special_1319.BLOCK;
        mind.weapon_HP[1319] = special_1319.HP;
        mind.weapon_Armor[1319] = special_1319.Armor;
        mind.weapon_WeaponBonus[1319] = special_1319.WeaponBonus;
        mind.weapon_MinDamage[1319] = special_1319.MinDamage;
        mind.weapon_MaxDamage[1319] = special_1319.MaxDamage;
        mind.weapon_ManaPoints[1319] = special_1319.MP;
        mind.weapon_Gold[1319] = special_1319.Gold;
        mind.weapon_Silver[1319] = special_1319.Silver;
        mind.weapon_Copper[1319] = special_1319.Copper;
        mind.weapon_Weight[1319] = special_1319.Weight;
    }

    /// <summary>
    /// Slot 1320 from special_1320, loaded from XML_Loot/Specialitem1320 on the twenty-first pass.
    /// </summary>
    public virtual void SpecialType1320() {
        mind.weapon_Description[1320] = special_1320.Description;
        mind.weapon_ItemNumber = special_1320.ItemNumber;
        mind.weapon_Type[1320] = special_1320.Type;
        mind.weapon_Icon[1320] = special_1320.Icon;
        mind.weapon_Prefab[1320] = special_1320.Prefab;
        mind.weapon_NeededLevel[1320] = special_1320.NeededLevel;
        mind.weapon_Curse[1320] = special_1320.Curse;
        mind.weapon_Cursetype[1320] = special_1320.Cursetype;
        mind.weapon_STR[1320] = special_1320.STR;
        mind.weapon_DEX[1320] = special_1320.DEX;
        mind.weapon_INT[1320] = special_1320.INT;
        mind.weapon_AGI[1320] = special_1320.AGI;
        mind.weapon_LUC[1320] = special_1320.LUC;
        mind.weapon_BLOCK[1320] = special_1320.BLOCK;
        mind.weapon_HP[1320] = special_1320.HP;
        mind.weapon_Armor[1320] = special_1320.Armor;
        mind.weapon_WeaponBonus[1320] = special_1320.WeaponBonus;
        mind.weapon_MinDamage[1320] = special_1320.MinDamage;
        mind.weapon_MaxDamage[1320] = special_1320.MaxDamage;
        mind.weapon_ManaPoints[1320] = special_1320.MP;
        mind.weapon_Gold[1320] = special_1320.Gold;
        mind.weapon_Silver[1320] = special_1320.Silver;
        mind.weapon_Copper[1320] = special_1320.Copper;
        mind.weapon_Weight[1320] = special_1320.Weight;
    }

    /// <summary>
    /// Slot 1321 from special_1321. The arrays need at least 1322 elements for these writes.
    /// </summary>
    public virtual void SpecialType1321() {
        mind.weapon_Description[1321] = special_1321.Description;
        mind.weapon_ItemNumber = special_1321.ItemNumber;
        mind.weapon_Type[1321] = special_1321.Type;
        mind.weapon_Icon[1321] = special_1321.Icon;
        mind.weapon_Prefab[1321] = special_1321.Prefab;
        mind.weapon_NeededLevel[1321] = special_1321.NeededLevel;
        mind.weapon_Curse[1321] = special_1321.Curse;
        mind.weapon_Cursetype[1321] = special_1321.Cursetype;
        mind.weapon_STR[1321] = special_1321.STR;
        mind.weapon_DEX[1321] = special_1321.DEX;
        mind.weapon_INT[1321] = special_1321.INT;
        mind.weapon_AGI[1321] = special_1321.AGI;
        mind.weapon_LUC[1321] = special_1321.LUC;
        mind.weapon_BLOCK[1321] = special_1321.BLOCK;
        mind.weapon_HP[1321] = special_1321.HP;
        mind.weapon_Armor[1321] = special_1321.Armor;
        mind.weapon_WeaponBonus[1321] = special_1321.WeaponBonus;
        mind.weapon_MinDamage[1321] = special_1321.MinDamage;
        mind.weapon_MaxDamage[1321] = special_1321.MaxDamage;
        mind.weapon_ManaPoints[1321] = special_1321.MP;
        mind.weapon_Gold[1321] = special_1321.Gold;
        mind.weapon_Silver[1321] = special_1321.Silver;
        mind.weapon_Copper[1321] = special_1321.Copper;
        mind.weapon_Weight[1321] = special_1321.Weight;
    }

    /// <summary>
    /// Slot 1322 from special_1322, loaded on the twenty-third pass.
    /// </summary>
    public virtual void SpecialType1322() {
        mind.weapon_Description[1322] = special_1322.Description;
        mind.weapon_ItemNumber = special_1322.ItemNumber;
        mind.weapon_Type[1322] = special_1322.Type;
        mind.weapon_Icon[1322] = special_1322.Icon;
        mind.weapon_Prefab[1322] = special_1322.Prefab;
        mind.weapon_NeededLevel[1322] = special_1322.NeededLevel;
        mind.weapon_Curse[1322] = special_1322.Curse;
        mind.weapon_Cursetype[1322] = special_1322.Cursetype;
        mind.weapon_STR[1322] = special_1322.STR;
        mind.weapon_DEX[1322] = special_1322.DEX;
        mind.weapon_INT[1322] = special_1322.INT;
        mind.weapon_AGI[1322] = special_1322.AGI;
        mind.weapon_LUC[1322] = special_1322.LUC;
        mind.weapon_BLOCK[1322] = special_1322.BLOCK;
        mind.weapon_HP[1322] = special_1322.HP;
        mind.weapon_Armor[1322] = special_1322.Armor;
        mind.weapon_WeaponBonus[1322] = special_1322.WeaponBonus;
        mind.weapon_MinDamage[1322] = special_1322.MinDamage;
        mind.weapon_MaxDamage[1322] = special_1322.MaxDamage;
        mind.weapon_ManaPoints[1322] = special_1322.MP;
        mind.weapon_Gold[1322] = special_1322.Gold;
        mind.weapon_Silver[1322] = special_1322.Silver;
        mind.weapon_Copper[1322] = special_1322.Copper;
        mind.weapon_Weight[1322] = special_1322.Weight;
    }

    /// <summary>
    /// Slot 1323 from special_1323, loaded from file Specialitem1323 on the twenty-fourth pass.
    /// </summary>
    public virtual void SpecialType1323() {
        mind.weapon_Description[1323] = special_1323.Description;
        mind.weapon_ItemNumber = special_1323.ItemNumber;
        mind.weapon_Type[1323] = special_1323.Type;
        mind.weapon_Icon[1323] = special_1323.Icon;
        mind.weapon_Prefab[1323] = special_1323.Prefab;
        mind.weapon_NeededLevel[1323] = special_1323.NeededLevel;
        mind.weapon_Curse[1323] = special_1323.Curse;
        mind.weapon_Cursetype[1323] = special_1323.Cursetype;
        mind.weapon_STR[1323] = special_1323.STR;
        mind.weapon_DEX[1323] = special_1323.DEX;
        mind.weapon_INT[1323] = special_1323.INT;
        mind.weapon_AGI[1323] = special_1323.AGI;
        mind.weapon_LUC[1323] = special_1323.LUC;
        mind.weapon_BLOCK[1323] = special_1323.BLOCK;
        mind.weapon_HP[1323] = special_1323.HP;
        mind.weapon_Armor[1323] = special_1323.Armor;
        mind.weapon_WeaponBonus[1323] = special_1323.WeaponBonus;
        mind.weapon_MinDamage[1323] = special_1323.MinDamage;
        mind.weapon_MaxDamage[1323] = special_1323.MaxDamage;
        mind.weapon_ManaPoints[1323] = special_1323.MP;
        mind.weapon_Gold[1323] = special_1323.Gold;
        mind.weapon_Silver[1323] = special_1323.Silver;
        mind.weapon_Copper[1323] = special_1323.Copper;
        mind.weapon_Weight[1323] = special_1323.Weight;
    }

    /// <summary>
    /// Slot 1324 from special_1324. Like the others, it throws on a null record before any slot is
    /// written, since the first line already reads from the record.
    /// </summary>
    public virtual void SpecialType1324() {
        mind.weapon_Description[1324] = special_1324.Description;
        mind.weapon_ItemNumber = special_1324.ItemNumber;
        mind.weapon_Type[1324] = special_1324.Type;
        mind.weapon_Icon[1324] = special_1324.Icon;
        mind.weapon_Prefab[1324] = special_1324.Prefab;
        mind.weapon_NeededLevel[1324] = special_1324.NeededLevel;
        mind.weapon_Curse[1324] = special_1324.Curse;
        mind.weapon_Cursetype[1324] = special_1324.Cursetype;
        mind.weapon_STR[1324] = special_1324.STR;
        mind.weapon_DEX[1324] = special_1324.DEX;
        mind.weapon_INT[1324] = special_1324.INT;
        mind.weapon_AGI[1324] = special_1324.AGI;
        mind.weapon_LUC[1324] = special_1324.LUC;
        mind.weapon_BLOCK[1324] = special_1324.BLOCK;
        mind.weapon_HP[1324] = special_1324.HP;
        mind.weapon_Armor[1324] = special_1324.Armor;
        mind.weapon_WeaponBonus[1324] = special_1324.WeaponBonus;
        mind.weapon_MinDamage[1324] = special_1324.MinDamage;
        mind.weapon_MaxDamage[1324] = special_1324.MaxDamage;
        mind.weapon_ManaPoints[1324] = special_1324.MP;
        mind.weapon_Gold[1324] = special_1324.Gold;
        mind.weapon_Silver[1324] = special_1324.Silver;
        mind.weapon_Copper[1324] = special_1324.Copper;
        mind.weapon_Weight[1324] = special_1324.Weight;
    }

    /// <summary>
    /// Slot 1325 from special_1325, loaded on the twenty-sixth pass.
    /// </summary>
    public virtual void SpecialType1325() {
        mind.weapon_Description[1325] = special_1325.Description;
        mind.weapon_ItemNumber = special_1325.ItemNumber;
        mind.weapon_Type[1325] = special_1325.Type;
        mind.weapon_Icon[1325] = special_1325.Icon;
        mind.weapon_Prefab[1325] = special_1325.Prefab;
        mind.weapon_NeededLevel[1325] = special_1325.NeededLevel;
        mind.weapon_Curse[1325] = special_1325.Curse;
        mind.weapon_Cursetype[1325] = special_1325.Cursetype;
        mind.weapon_STR[1325] = special_1325.STR;
        mind.weapon_DEX[1325] = special_1325.DEX;
        mind.weapon_INT[1325] = special_1325.INT;
        mind.weapon_AGI[1325] = special_1325.AGI;
        mind.weapon_LUC[1325] = special_1325.LUC;
        mind.weapon_BLOCK[1325] = special_1325.BLOCK;
        mind.weapon_HP[1325] = special_1325.HP;
        mind.weapon_Armor[1325] = special_1325.Armor;
        mind.weapon_WeaponBonus[1325] = special_1325.WeaponBonus;
        mind.weapon_MinDamage[1325] = special_1325.MinDamage;
        mind.weapon_MaxDamage[1325] = special_1325.MaxDamage;
        mind.weapon_ManaPoints[1325] = special_1325.MP;
        mind.weapon_Gold[1325] = special_1325.Gold;
        mind.weapon_Silver[1325] = special_1325.Silver;
        mind.weapon_Copper[1325] = special_1325.Copper;
        mind.weapon_Weight[1325] = special_1325.Weight;
    }

    /// <summary>
    /// Slot 1326 from special_1326, loaded from XML_Loot/Specialitem1326.
    /// </summary>
    public virtual void SpecialType1326() {
        mind.weapon_Description[1326] = special_1326.Description;
        mind.weapon_ItemNumber = special_1326.ItemNumber;
        mind.weapon_Type[1326] = special_1326.Type;
        mind.weapon_Icon[1326] = special_1326.Icon;
        mind.weapon_Prefab[1326] = special_1326.Prefab;
        mind.weapon_NeededLevel[1326] = special_1326.NeededLevel;
        mind.weapon_Curse[1326] = special_1326.Curse;
        mind.weapon_Cursetype[1326] = special_1326.Cursetype;
        mind.weapon_STR[1326] = special_1326.STR;
        mind.weapon_DEX[1326] = special_1326.DEX;
        mind.weapon_INT[1326] = special_1326.INT;
        mind.weapon_AGI[1326] = special_1326.AGI;
        mind.weapon_LUC[1326] = special_1326.LUC;
        mind.weapon_BLOCK[1326] = special_1326.BLOCK;
        mind.weapon_HP[1326] = special_1326.HP;
        mind.weapon_Armor[1326] = special_1326.Armor;
        mind.weapon_WeaponBonus[1326] = special_1326.WeaponBonus;
        mind.weapon_MinDamage[1326] = special_1326.MinDamage;
        mind.weapon_MaxDamage[1326] = special_1326.MaxDamage;
        mind.weapon_ManaPoints[1326] = special_1326.MP;
        mind.weapon_Gold[1326] = special_1326.Gold;
        mind.weapon_Silver[1326] = special_1326.Silver;
        mind.weapon_Copper[1326] = special_1326.Copper;
        mind.weapon_Weight[1326] = special_1326.Weight;
    }

    /// <summary>
    /// Slot 1327 from special_1327, loaded on the twenty-eighth pass. The arrays need at least 1328
    /// elements.
    /// </summary>
    public virtual void SpecialType1327() {
        mind.weapon_Description[1327] = special_1327.Description;
        mind.weapon_ItemNumber = special_1327.ItemNumber;
        mind.weapon_Type[1327] = special_1327.Type;
        mind.weapon_Icon[1327] = special_1327.Icon;
        mind.weapon_Prefab[1327] = special_1327.Prefab;
        mind.weapon_NeededLevel[1327] = special_1327.NeededLevel;
        mind.weapon_Curse[1327] = special_1327.Curse;
        mind.weapon_Cursetype[1327] = special_1327.Cursetype;
        mind.weapon_STR[1327] = special_1327.STR;
        mind.weapon_DEX[1327] = special_1327.DEX;
        mind.weapon_INT[1327] = special_1327.INT;
        mind.weapon_AGI[1327] = special_1327.AGI;
        mind.weapon_LUC[1327] = special_1327.LUC;
        mind.weapon_BLOCK[1327] = special_1327.BLOCK;
        mind.weapon_HP[1327] = special_1327.HP;
        mind.weapon_Armor[1327] = special_1327.Armor;
        mind.weapon_WeaponBonus[1327] = special_1327.WeaponBonus;
        mind.weapon_MinDamage[1327] = special_1327.MinDamage;
        mind.weapon_MaxDamage[1327] = special_1327.MaxDamage;
        mind.weapon_ManaPoints[1327] = special_1327.MP;
        mind.weapon_Gold[1327] = special_1327.Gold;
        mind.weapon_Silver[1327] = special_1327.Silver;
        mind.weapon_Copper[1327] = special_1327.Copper;
        mind.weapon_Weight[1327] = special_1327.Weight;
    }

    /// <summary>
    /// Slot 1328 from special_1328, loaded on the twenty-ninth pass.
    /// </summary>
    public virtual void SpecialType1328() {
        mind.weapon_Description[1328] = special_1328.Description;
        mind.weapon_ItemNumber = special_1328.ItemNumber;
        mind.weapon_Type[1328] = special_1328.Type;
        mind.weapon_Icon[1328] = special_1328.Icon;
        mind.weapon_Prefab[1328] = special_1328.Prefab;
        mind.weapon_NeededLevel[1328] = special_1328.NeededLevel;
        mind.weapon_Curse[1328] = special_1328.Curse;
        mind.weapon_Cursetype[1328] = special_1328.Cursetype;
        mind.weapon_STR[1328] = special_1328.STR;
        mind.weapon_DEX[1328] = special_1328.DEX;
        mind.weapon_INT[1328] = special_1328.INT;
        mind.weapon_AGI[1328] = special_1328.AGI;
        mind.weapon_LUC[1328] = special_1328.LUC;
        mind.weapon_BLOCK[1328] = special_1328.BLOCK;
        mind.weapon_HP[1328] = special_1328.HP;
        mind.weapon_Armor[1328] = special_1328.Armor;
        mind.weapon_WeaponBonus[1328] = special_1328.WeaponBonus;
        mind.weapon_MinDamage[1328] = special_1328.MinDamage;
        mind.weapon_MaxDamage[1328] = special_1328.MaxDamage;
        mind.weapon_ManaPoints[1328] = special_1328.MP;
        mind.weapon_Gold[1328] = special_1328.Gold;
        mind.weapon_Silver[1328] = special_1328.Silver;
        mind.weapon_Copper[1328] = special_1328.Copper;
        mind.weapon_Weight[1328] = special_1328.Weight;
    }

    /// <summary>
    /// Slot 1329 from special_1329, loaded on the thirtieth and final pass when numberend is 1329.
    /// This is the highest slot Start fills with that bound.
    /// </summary>
    public virtual void SpecialType1329() {
        mind.weapon_Description[1329] = special_1329.Description;
        mind.weapon_ItemNumber = special_1329.ItemNumber;
        mind.weapon_Type[1329] = special_1329.Type;
        mind.weapon_Icon[1329] = special_1329.Icon;
        mind.weapon_Prefab[1329] = special_1329.Prefab;
        mind.weapon_NeededLevel[1329] = special_1329.NeededLevel;
        mind.weapon_Curse[1329] = special_1329.Curse;
        mind.weapon_Cursetype[1329] = special_1329.Cursetype;
        mind.weapon_STR[1329] = special_1329.STR;
        mind.weapon_DEX[1329] = special_1329.DEX;
        mind.weapon_INT[1329] = special_1329.INT;
        mind.weapon_AGI[1329] = special_1329.AGI;
        mind.weapon_LUC[1329] = special_1329.LUC;
        mind.weapon_BLOCK[1329] = special_1329.BLOCK;
        mind.weapon_HP[1329] = special_1329.HP;
        mind.weapon_Armor[1329] = special_1329.Armor;
        mind.weapon_WeaponBonus[1329] = special_1329.WeaponBonus;
        mind.weapon_MinDamage[1329] = special_1329.MinDamage;
        mind.weapon_MaxDamage[1329] = special_1329.MaxDamage;
        mind.weapon_ManaPoints[1329] = special_1329.MP;
        mind.weapon_Gold[1329] = special_1329.Gold;
        mind.weapon_Silver[1329] = special_1329.Silver;
        mind.weapon_Copper[1329] = special_1329.Copper;
        mind.weapon_Weight[1329] = special_1329.Weight;
    }

    /// <summary>
    /// Slot 1330 from special_1330. Start assigns that field only when numberend is at least 1330,
    /// so that the loop reaches number 1330. The arrays need at least 1331 elements.
    /// </summary>
    public virtual void SpecialType1330() {
        mind.weapon_Description[1330] = special_1330.Description;
        mind.weapon_ItemNumber = special_1330.ItemNumber;
        mind.weapon_Type[1330] = special_1330.Type;
        mind.weapon_Icon[1330] = special_1330.Icon;
        mind.weapon_Prefab[1330] = special_1330.Prefab;
        mind.weapon_NeededLevel[1330] = special_1330.NeededLevel;
        mind.weapon_Curse[1330] = special_1330.Curse;
        mind.weapon_Cursetype[1330] = special_1330.Cursetype;
        mind.weapon_STR[1330] = special_1330.STR;
        mind.weapon_DEX[1330] = special_1330.DEX;
        mind.weapon_INT[1330] = special_1330.INT;
        mind.weapon_AGI[1330] = special_1330.AGI;
        mind.weapon_LUC[1330] = special_1330.LUC;
        mind.weapon_BLOCK[1330] = special_1330.BLOCK;
        mind.weapon_HP[1330] = special_1330.HP;
        mind.weapon_Armor[1330] = special_1330.Armor;
        mind.weapon_WeaponBonus[1330] = special_1330.WeaponBonus;
        mind.weapon_MinDamage[1330] = special_1330.MinDamage;
        mind.weapon_MaxDamage[1330] = special_1330.MaxDamage;
        mind.weapon_ManaPoints[1330] = special_1330.MP;
        mind.weapon_Gold[1330] = special_1330.Gold;
        mind.weapon_Silver[1330] = special_1330.Silver;
        mind.weapon_Copper[1330] = special_1330.Copper;
        mind.weapon_Weight[1330] = special_1330.Weight;
    }
}
