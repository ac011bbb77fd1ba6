using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System;
using UnityEngine;

/// <summary>
/// Loads !!!Loot_X_X1!!!
/// </summary>

[System.Serializable]
public class Loot_script : MonoBehaviour {
	/// <summary>
	/// Room and loot numbers are 1-based; Awake, OnTriggerStay and the spawners index Room_mind
	/// arrays with number minus one, so zero throws.
	/// </summary>
	public int RoomNumber = 1;
	string RoomPreString = "00";
	
	public int LootNumber = 1;
	string LootPreString = "0";
	
	string locationName;
	
	private Loot myData;
	
	private string _data;
	private string _FileLocation;
	private string _FileName;
	// Use this for initialization
	public virtual void Awake () {
		// destroy unused items
	    if(Room_mind.room_loot[RoomNumber-1, LootNumber-1] == false)
		Destroy(gameObject);		
	}
	public virtual void Start () {
			// Only these five quest names set locationName; any other leaves it null and the
			// resource path starts with "Room_".
			if (mind.playerActiveQuest == "Rat_Problem"){ 			locationName = "Rat_Problem/Room_";
		}
			if (mind.playerActiveQuest == "FamilyCrypt"){ 			locationName = "FamilyCrypt/Room_";
		}
			if (mind.playerActiveQuest == "Goblins"){ 			locationName = "Goblins/Room_";
		}
			if (mind.playerActiveQuest == "Mushrooms"){ 			locationName = "Mushrooms/Room_";
		}
			if (mind.playerActiveQuest == "Tutorial"){ 			locationName = "Tutorial/Room_";
		}
 // The three checks run in this order so the prefix pads RoomNumber to three digits, e.g. 7 gives
 // "007", 42 gives "042", 120 gives "120".
 if(RoomNumber < 100){
			RoomPreString = "0";
		}
		if(RoomNumber < 10){
			RoomPreString = "00";
		} 
		
		if(RoomNumber > 99){
			RoomPreString = "";
		} 
		// Loot numbers pad to two digits, e.g. 3 gives "Loot_03" and 12 gives "Loot_12".
		if(LootNumber < 10){
			LootPreString = "0";
		} else {LootPreString = "";
		}
		
		mind.xml_location = "Assets/Resources/"
			+ locationName + RoomPreString + RoomNumber + "/XML";
		mind.xml_name = "Loot_" + LootPreString + LootNumber;
		
		// Creating class instance for data storing
		myData = new Loot();
		
		_FileLocation = "Assets/Resources/" 
			+ locationName + RoomPreString + RoomNumber + "/XML";
		_FileName = "Loot_" + LootPreString + LootNumber;
		
		//Loading the XML data
		LoadXML();
 
		// LoadXML leaves _data null when the asset is missing, so this check skips
		// deserialization.
		if (!string.IsNullOrEmpty(_data))
		{
			//Loading data from XML keys ad fields
			myData = (Loot) DeserializeObject(_data);
		}
	}
	
	public virtual void OnTriggerStay (Collider other) {
		// Fires only once the room's loot flag is cleared, which removes the chest while the
		// player still stands in it.
		if(other.tag == "Player" && Room_mind.room_loot[RoomNumber-1,LootNumber-1] == false){
			mind.xml_loot = false;
			Destroy(gameObject);
		}
	}
	
	
	public virtual void  OnTriggerEnter(Collider other){
		// set mind.xml_loot to true if within the trigger
		if(other.tag == "Player"){
			mind.xml_loot = true;
			// send xml loot data to mind
			mind.loot_ID = myData.ID;
			mind.loot_ShowRandomItems = myData.ShowRandomItems;
			mind.loot_MaxRandomItems = myData.MaxRandomItems;
			mind.loot_RollNeeded = myData.RollNeeded;
			mind.loot_SpecialItems = myData.SpecialItems;
			mind.loot_room_now = RoomNumber;
			mind.loot_number_now = LootNumber;
		}
	}
	
	/// <summary>
    /// Konvertiert ein byte Array in einen String.
	/// </summary>
    public virtual string UTF8ByteArrayToString(byte[] characters) {
        UTF8Encoding encoding = new UTF8Encoding();
        string constructedString = encoding.GetString(characters);
        return (constructedString);
    }
 
    /// <summary>
    /// Konvertiert ein String input zu einem byte Array.
    /// </summary>
    public virtual byte[] StringToUTF8ByteArray(string pXmlString) {
        UTF8Encoding encoding = new UTF8Encoding();
        byte[] byteArray = encoding.GetBytes(pXmlString);
        return byteArray;
    }	
	
	/// <summary>
	/// Deserialisiert ein Objekt aus einem string
	/// </summary>
    [Boo.Lang.DuckTypedAttribute()]
    public virtual object DeserializeObject(string pXmlizedString) {
        XmlSerializer xs = new XmlSerializer(typeof(Loot));
        // The serializer reads the UTF-8 bytes straight from the stream; the writer on the next
        // line is never used.
        MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
        XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
        return xs.Deserialize(memoryStream);
    }
	
	/// <summary>
	/// Holt Daten aus der XML Datei
	/// </summary>
    public virtual void LoadXML(){
        // Resources.Load takes a path relative to a Resources folder with no extension, unlike the
        // "Assets/Resources/" paths stored above.
        TextAsset txt = (TextAsset)Resources.Load(locationName
			+ RoomPreString + RoomNumber + "/XML/" + _FileName);
 
        string result = null;
        XmlTextReader reader;
 
        if(txt != null)
        {
            reader = new XmlTextReader (new System.IO.StringReader (txt.text));
            // The loop walks the whole document, so malformed XML throws here before the text is
            // kept.
            while (reader.Read ()){
                result = txt.text;
            }
        }
        _data = result;
    }
}
