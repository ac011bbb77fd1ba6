/*
 * Loads six shield definitions, numbered 500 to 505, from XML text assets under Resources, then
 * copies any one of them on request into the static weapon arrays of mind. Start walks the numbers
 * in order. For each number it sets the shared _FileName and _Type fields, calls LoadXML to leave
 * the raw text in _data, and calls DeserializeObject, which reads _Type to pick the serializer.
 * The parsed objects stay in the shield_500 to shield_505 fields until a ShieldTypeNNN method
 * writes that shield's values into slot NNN. The component survives scene loads and destroys its
 * object once mind.ALLDIE is set.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using UnityEngine;
/// <summary>
/// XmlSerializer maps each public field to an XML element of the same name; an element absent from
/// the file leaves the field at its initializer or at the type default (0, false or null).
/// </summary>
[Serializable]
public class Shield:System.Object{
	public	 string Description;
	public	 int ItemNumber=0;
	public	 string Type;
	public	 string Icon;
	public	 string Prefab;
	public	 int NeededLevel=0;
	public	 bool Curse=false;
	public	 string  Cursetype;
	public	 int  STR=0;
	public	 int  DEX=0;
	public	 int  INT=0;
	public	 int  AGI=0;
	public	 int  LUC=0;
	public	 int  HP=0;
	public	 int  Armor;
	public	 int  BLOCK;
	public	 int  WeaponBonus;
	public	 int  MinDamage;
	public	 int  MaxDamage;
	public	 int  MP;
	public	 int  Gold;
	public	 int  Silver;
	public	 int  Copper;
	public	 float  Weight;
}

public class Shield_xml_script : MonoBehaviour {
/// <summary>
/// Each field holds the shield for the number in its name; Start gives every one a fresh Shield
/// even when no asset is found, so none is null after Start.
/// </summary>
private	 Shield shield_500;
private	 Shield shield_501;
private	 Shield shield_502;
private	 Shield shield_503;
private	 Shield shield_504;
private	 Shield shield_505;
/// <summary>
/// Raw XML text of the last asset loaded; null when the asset is missing or yields no nodes, and
/// then Start skips deserializing.
/// </summary>
private	 string _data;
private	 string _FileLocation;
private	 string _FileName;
/// <summary>
/// DeserializeObject reads this to choose the serializer type, so it must be set before that call.
/// </summary>
private	 string _Type;
private	 int number;
/// <summary>
/// Inclusive upper bound of the Start loop; starting from 500, the loop runs six times.
/// </summary>
private   int numberend=505;
public void Awake()
{
    // Keeps the loaded shields available across scene loads.
    DontDestroyOnLoad(transform.gameObject);
}
public void Start () {
number=500;
while(number<=numberend){
// For number 502 this gives "Shield502", which LoadXML turns into the resource path
// "XML_Weapons/Shield502".
_FileName = "Shield" + number;
_Type = "Shield";
    // Only one of the six branches matches on each pass; when _data comes back null or empty the
    // fresh Shield stays in place, so a missing file leaves all its stats at zero.
    if(number==500)
    {
    shield_500=new Shield();
    LoadXML();
        if(!string.IsNullOrEmpty(_data)){
        shield_500 = (Shield)DeserializeObject(_data);
        }
    }
        if(number==501)
    {
    shield_501=new Shield();
    LoadXML();
        if(!string.IsNullOrEmpty(_data)){
        shield_501 = (Shield)DeserializeObject(_data);
        }
    }
        if(number==502)
    {
    shield_502=new Shield();
    LoadXML();
        if(!string.IsNullOrEmpty(_data)){
        shield_502 = (Shield)DeserializeObject(_data);
        }
    }
        if(number==503)
    {
    shield_503=new Shield();
    LoadXML();
        if(!string.IsNullOrEmpty(_data)){
        shield_503 = (Shield)DeserializeObject(_data);
        }
    }
        if(number==504)
    {
    shield_504=new Shield();
    LoadXML();
        if(!string.IsNullOrEmpty(_data)){
        shield_504 = (Shield)DeserializeObject(_data);
        }
    }
        if(number==505)
    {
    shield_505=new Shield();
    LoadXML();
        if(!string.IsNullOrEmpty(_data)){
        shield_505 = (Shield)DeserializeObject(_data);
        }
    }
    number++;
    }
}
public void Update () {
    // Checked every frame, so the object goes away on the first frame where mind.ALLDIE is true.
    if(mind.ALLDIE)Destroy(this.gameObject);
}

/// <summary>
/// A default UTF8Encoding replaces invalid byte sequences with U+FFFD rather than throwing.
/// </summary>
public string UTF8ByteArrayToString(byte[] characters) {
    UTF8Encoding encoding = new UTF8Encoding();
    string str =  encoding.GetString(characters);
    return str;
}

/// <summary>
/// Turns the XML text into UTF-8 bytes so DeserializeObject can read it from a MemoryStream.
/// </summary>
public byte[] StringToUTF8ByteArray(string pXmlString) {
    UTF8Encoding encoding = new UTF8Encoding();
    byte[] byteArray = encoding.GetBytes(pXmlString);
    return byteArray;
}
/// <summary>
/// Returns a plain object, which Start casts to Shield; only _Type "Shield" gives a serializer.
/// </summary>
public object DeserializeObject(string pXmlizedString) {
    XmlSerializer xs=null;
    if(_Type == "Shield") xs= new  XmlSerializer(typeof(Shield));
    MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
    XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream,Encoding.UTF8);
    XmlTextReader xmlReader = new XmlTextReader(memoryStream);
    // With no resolver set, the reader does not fetch external DTDs or entities referenced by the
    // XML.
    xmlReader.XmlResolver = null;
    // XmlSerializer throws InvalidOperationException when the XML does not fit the Shield layout,
    // which ends Start before the later shields are loaded.
    return xs.Deserialize(xmlReader);
}
/// <summary>
/// Stores the whole text of the asset named by _FileName in _data; the reader pass only checks that
/// the text parses, and the stored text is taken unchanged.
/// </summary>
public void LoadXML()
{
    string _Xml = null;
    // Resources.Load returns null when no asset exists at this path, and _data then ends up null.
    TextAsset tDat  =  (TextAsset)Resources.Load("XML_Weapons/" + _FileName);
    if(tDat != null)
    {
        XmlTextReader reader =  new XmlTextReader(new System.IO.StringReader(tDat.text));
        reader.XmlResolver = null;
        // Each successful Read assigns the full text again; malformed XML throws XmlException
        // partway through, before _data is assigned.
        while(reader.Read())
        {
            _Xml = tDat.text;
        }
    }
    _data = _Xml;
}
/// <summary>
/// Copies shield_500 into index 500 of mind's weapon arrays, mapping MP to weapon_ManaPoints;
/// before Start has run shield_500 is null, so the first line throws NullReferenceException.
/// </summary>
public void ShieldType500() {
mind.weapon_Description[500]=shield_500.Description;
// weapon_ItemNumber is a single value, not an array slot, so it holds the ItemNumber of whichever
// ShieldType method ran last.
mind.weapon_ItemNumber=shield_500.ItemNumber;
mind.weapon_Type[500]=shield_500.Type;
mind.weapon_Icon[500]=shield_500.Icon;
mind.weapon_Prefab[500]=shield_500.Prefab;
mind.weapon_NeededLevel[500]=shield_500.NeededLevel;
mind.weapon_Curse[500]=shield_500.Curse;
 mind.weapon_Cursetype[500]=shield_500.Cursetype;
 mind.weapon_STR[500] = shield_500.STR;
 mind.weapon_DEX[500] = shield_500.DEX;
 mind.weapon_INT[500] = shield_500.INT;
 mind.weapon_AGI[500] = shield_500.AGI;
 mind.weapon_LUC[500] = shield_500.LUC;
 mind.weapon_BLOCK[500] = shield_500.BLOCK;
 mind.weapon_HP[500] = shield_500.HP;
 mind.weapon_Armor[500] = shield_500.Armor;
 mind.weapon_WeaponBonus[500]= shield_500.WeaponBonus;
 mind.weapon_MinDamage[500] = shield_500.MinDamage;
 mind.weapon_MaxDamage[500] = shield_500.MaxDamage;
 mind.weapon_ManaPoints[500] = shield_500.MP;
 mind.weapon_Gold[500]= shield_500.Gold;
 mind.weapon_Silver[500]= shield_500.Silver;
 mind.weapon_Copper[500]= shield_500.Copper;
 mind.weapon_Weight[500] = shield_500.Weight;
 }
/// <summary>
/// Same copy as ShieldType500, from shield_501 into index 501.
/// </summary>
public void ShieldType501() {
mind.weapon_Description[501]=shield_501.Description;
mind.weapon_ItemNumber=shield_501.ItemNumber;
mind.weapon_Type[501]=shield_501.Type;
mind.weapon_Icon[501]=shield_501.Icon;
mind.weapon_Prefab[501]=shield_501.Prefab;
mind.weapon_NeededLevel[501]=shield_501.NeededLevel;
mind.weapon_Curse[501]=shield_501.Curse;
 mind.weapon_Cursetype[501]=shield_501.Cursetype;
 mind.weapon_STR[501] = shield_501.STR;
 mind.weapon_DEX[501] = shield_501.DEX;
 mind.weapon_INT[501] = shield_501.INT;
 mind.weapon_AGI[501] = shield_501.AGI;
 mind.weapon_LUC[501] = shield_501.LUC;
 mind.weapon_BLOCK[501] = shield_501.BLOCK;
 mind.weapon_HP[501] = shield_501.HP;
 mind.weapon_Armor[501] = shield_501.Armor;
 mind.weapon_WeaponBonus[501]= shield_501.WeaponBonus;
 mind.weapon_MinDamage[501] = shield_501.MinDamage;
 mind.weapon_MaxDamage[501] = shield_501.MaxDamage;
 mind.weapon_ManaPoints[501] = shield_501.MP;
 mind.weapon_Gold[501]= shield_501.Gold;
 mind.weapon_Silver[501]= shield_501.Silver;
 mind.weapon_Copper[501]= shield_501.Copper;
 mind.weapon_Weight[501] = shield_501.Weight;
 }
/// <summary>
/// Same copy as ShieldType500, from shield_502 into index 502.
/// </summary>
public void ShieldType502() {
mind.weapon_Description[502]=shield_502.Description;
mind.weapon_ItemNumber=shield_502.ItemNumber;
mind.weapon_Type[502]=shield_502.Type;
mind.weapon_Icon[502]=shield_502.Icon;
mind.weapon_Prefab[502]=shield_502.Prefab;
mind.weapon_NeededLevel[502]=shield_502.NeededLevel;
mind.weapon_Curse[502]=shield_502.Curse;
 mind.weapon_Cursetype[502]=shield_502.Cursetype;
 mind.weapon_STR[502] = shield_502.STR;
 mind.weapon_DEX[502] = shield_502.DEX;
 mind.weapon_INT[502] = shield_502.INT;
 mind.weapon_AGI[502] = shield_502.AGI;
 mind.weapon_LUC[502] = shield_502.LUC;
 mind.weapon_BLOCK[502] = shield_502.BLOCK;
 mind.weapon_HP[502] = shield_502.HP;
 mind.weapon_Armor[502] = shield_502.Armor;
 mind.weapon_WeaponBonus[502]= shield_502.WeaponBonus;
 mind.weapon_MinDamage[502] = shield_502.MinDamage;
 mind.weapon_MaxDamage[502] = shield_502.MaxDamage;
 mind.weapon_ManaPoints[502] = shield_502.MP;
 mind.weapon_Gold[502]= shield_502.Gold;
 mind.weapon_Silver[502]= shield_502.Silver;
 mind.weapon_Copper[502]= shield_502.Copper;
 mind.weapon_Weight[502] = shield_502.Weight;
 }
/// <summary>
/// Same copy as ShieldType500, from shield_503 into index 503.
/// </summary>
public void ShieldType503() {
mind.weapon_Description[503]=shield_503.Description;
mind.weapon_ItemNumber=shield_503.ItemNumber;
mind.weapon_Type[503]=shield_503.Type;
mind.weapon_Icon[503]=shield_503.Icon;
mind.weapon_Prefab[503]=shield_503.Prefab;
mind.weapon_NeededLevel[503]=shield_503.NeededLevel;
mind.weapon_Curse[503]=shield_503.Curse;
 mind.weapon_Cursetype[503]=shield_503.Cursetype;
 mind.weapon_STR[503] = shield_503.STR;
 mind.weapon_DEX[503] = shield_503.DEX;
 mind.weapon_INT[503] = shield_503.INT;
 mind.weapon_AGI[503] = shield_503.AGI;
 mind.weapon_LUC[503] = shield_503.LUC;
 mind.weapon_BLOCK[503] = shield_503.BLOCK;
 mind.weapon_HP[503] = shield_503.HP;
 mind.weapon_Armor[503] = shield_503.Armor;
 mind.weapon_WeaponBonus[503]= shield_503.WeaponBonus;
 mind.weapon_MinDamage[503] = shield_503.MinDamage;
 mind.weapon_MaxDamage[503] = shield_503.MaxDamage;
 mind.weapon_ManaPoints[503] = shield_503.MP;
 mind.weapon_Gold[503]= shield_503.Gold;
 mind.weapon_Silver[503]= shield_503.Silver;
 mind.weapon_Copper[503]= shield_503.Copper;
 mind.weapon_Weight[503] = shield_503.Weight;
 }
/// <summary>
/// Same copy as ShieldType500, from shield_504 into index 504.
/// </summary>
public void ShieldType504() {
mind.weapon_Description[504]=shield_504.Description;
mind.weapon_ItemNumber=shield_504.ItemNumber;
mind.weapon_Type[504]=shield_504.Type;
mind.weapon_Icon[504]=shield_504.Icon;
mind.weapon_Prefab[504]=shield_504.Prefab;
mind.weapon_NeededLevel[504]=shield_504.NeededLevel;
mind.weapon_Curse[504]=shield_504.Curse;
 mind.weapon_Cursetype[504]=shield_504.Cursetype;
 mind.weapon_STR[504] = shield_504.STR;
 mind.weapon_DEX[504] = shield_504.DEX;
 mind.weapon_INT[504] = shield_504.INT;
 mind.weapon_AGI[504] = shield_504.AGI;
 mind.weapon_LUC[504] = shield_504.LUC;
 mind.weapon_BLOCK[504] = shield_504.BLOCK;
 mind.weapon_HP[504] = shield_504.HP;
 mind.weapon_Armor[504] = shield_504.Armor;
 mind.weapon_WeaponBonus[504]= shield_504.WeaponBonus;
 mind.weapon_MinDamage[504] = shield_504.MinDamage;
 mind.weapon_MaxDamage[504] = shield_504.MaxDamage;
 mind.weapon_ManaPoints[504] = shield_504.MP;
 mind.weapon_Gold[504]= shield_504.Gold;
 mind.weapon_Silver[504]= shield_504.Silver;
 mind.weapon_Copper[504]= shield_504.Copper;
 mind.weapon_Weight[504] = shield_504.Weight;
 }
/// <summary>
/// Same copy as ShieldType500, from shield_505 into index 505.
/// </summary>
public void ShieldType505() {
mind.weapon_Description[505]=shield_505.Description;
mind.weapon_ItemNumber=shield_505.ItemNumber;
mind.weapon_Type[505]=shield_505.Type;
mind.weapon_Icon[505]=shield_505.Icon;
mind.weapon_Prefab[505]=shield_505.Prefab;
mind.weapon_NeededLevel[505]=shield_505.NeededLevel;
mind.weapon_Curse[505]=shield_505.Curse;
 mind.weapon_Cursetype[505]=shield_505.Cursetype;
 mind.weapon_STR[505] = shield_505.STR;
 mind.weapon_DEX[505] = shield_505.DEX;
 mind.weapon_INT[505] = shield_505.INT;
 mind.weapon_AGI[505] = shield_505.AGI;
 mind.weapon_LUC[505] = shield_505.LUC;
 mind.weapon_BLOCK[505] = shield_505.BLOCK;
 mind.weapon_HP[505] = shield_505.HP;
 mind.weapon_Armor[505] = shield_505.Armor;
 mind.weapon_WeaponBonus[505]= shield_505.WeaponBonus;
 mind.weapon_MinDamage[505] = shield_505.MinDamage;
 mind.weapon_MaxDamage[505] = shield_505.MaxDamage;
 mind.weapon_ManaPoints[505] = shield_505.MP;
 mind.weapon_Gold[505]= shield_505.Gold;
 mind.weapon_Silver[505]= shield_505.Silver;
 mind.weapon_Copper[505]= shield_505.Copper;
 mind.weapon_Weight[505] = shield_505.Weight;
 }
}
