/*
 * Gives a door its data and lets the player use it. When the scene starts, the script builds a
 * resource path from the active quest, the room number and the door number, loads that door's XML
 * text asset and deserializes it into a Door object. When the player touches the trigger, the Door
 * fields are copied into the static mind fields, and the script checks whether a key held for this
 * room and door opens it. Start must run before any trigger callback, because both trigger
 * handlers read myData.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Xml;

[System.Serializable]
public class Door_script : MonoBehaviour
{
	// Which Room the item is in
public int RoomNumber = 1;
/// <summary>
/// Zero-padding put in front of RoomNumber so folder names always have three digits, set in Start.
/// </summary>
string RoomPreString = "00";
	
	// Object Number
public int DoorNumber = 1;
/// <summary>
/// Zero-padding put in front of DoorNumber so file names have two digits, set in Start.
/// </summary>
string DoorPreString = "0";

	// [Xml的数据实例] 
	Door myData;
	// [XML速记字符串变量对象将被序列化/反序列化 ↓] 
	string _data;
	string _FileLocation, _FileName;
	string locationName;
	
	// Use this for initialization
	public void Start ()
	{
 // change to any directory
 	if (mind.playerActiveQuest == "Rat_Problem")
		locationName = "Rat_Problem/Room_";
	// If the quest matches none of these names, locationName stays null, which string
	// concatenation treats as empty.
	if (mind.playerActiveQuest == "FamilyCrypt")
		locationName = "FamilyCrypt/Room_";
	if (mind.playerActiveQuest == "Goblins")
		locationName = "Goblins/Room_";
	if (mind.playerActiveQuest == "Mushrooms")
		locationName = "Mushrooms/Room_";
	if (mind.playerActiveQuest == "Tutorial")
		locationName = "Tutorial/Room_";
		
		// The order matters: the "< 10" test overrides the "< 100" one. For example, 7 gives
		// "007", 42 gives "042" and 120 gives "120".
		if (RoomNumber < 100 )
			RoomPreString = "0";
		if (RoomNumber < 10 )
			RoomPreString = "00";
		if (RoomNumber > 99 )
			RoomPreString = string.Empty;
		
		
		// For example, door 5 gives "Door_05" and door 12 gives "Door_12".
		if (DoorNumber < 10 )
			DoorPreString = "0";
		else
			DoorPreString = string.Empty;
		
		// These are static fields, so whichever object's Start runs last leaves its path here.
		mind.xml_location = 	"Assets/Resources/" + locationName +RoomPreString +   (RoomNumber) + "/XML";
		mind.xml_name = 			"Door_"+ 			DoorPreString +   (DoorNumber);
		
		// Instantiate the data class
		myData = new Door();
		
		// Resources.Load needs a path relative to a Resources folder with no file extension, so
		// LoadXML builds its own path and uses only _FileName from these two.
		_FileLocation = 	"Assets/Resources/" + locationName +RoomPreString +   (RoomNumber) + "/XML";
		_FileName = 			"Door_" + DoorPreString + (DoorNumber);
		
		// [将XML缓存推送为XmlizedString] 
		// Since you can't actually access the XML file on an Android Platform, 
		// this was the alternative, which is to load the file into a TextAsset. 
		// Which can then be loaded and read.
		LoadXML();

		// [DeserializeObject部分反序列化] 
		if(_data != null && _data.ToString() != string.Empty){
			// If no asset was found, _data stays null and myData keeps the default values of a new
			// Door.
			myData = (Door)DeserializeObject(_data);
		}
	}
		
/// <summary>
/// The &amp;&amp; tests bind tighter than ||. Outside the Tutorial every entry counts. Inside it,
/// only rooms 1 and 2 count, and only once tutorialGoal is above 8.
/// </summary>
void OnTriggerEnter (Collider other) {
if (other.tag == "Player") 
{
	if (mind.playerActiveQuest != "Tutorial" || (mind.playerActiveQuest == "Tutorial" && RoomNumber == 1 && mind.tutorialGoal > 8 || mind.playerActiveQuest == "Tutorial" && RoomNumber == 2 && mind.tutorialGoal > 8 ) )
	{


	mind.xml_door = true;
	mind.door_ID = myData.ID;
	mind.door_OpensToRoom = myData.OpensToRoom;
	mind.door_Trap = myData.Trap;
	mind.door_Locked = myData.Locked;
	
	
	mind.oldRoom = RoomNumber;
	
	// probably has a key
	mind.keyroom = RoomNumber;
	mind.keydoor = DoorNumber;
	// When the player holds the key and the door is locked but not yet marked open, the door is
	// marked open in Room_mind.doors and the key is flagged for deletion. Otherwise, including on
	// every later entry, the lock is cleared and the key is kept.
	if (mind.keyForDoor[RoomNumber, DoorNumber])
		{
		if (!Room_mind.doors[RoomNumber, DoorNumber] && mind.door_Locked)
			{
			Room_mind.doors[RoomNumber, DoorNumber] = true;
			mind.deleteKey = true;
			print ("KEY is deleted");
		}
		else
		{
			mind.door_Locked = false;
			mind.deleteKey = false;
		}
	}
	
}	
}
}
		
/// <summary>
/// Handles tutorial goal 8, which is not covered by the entry rule above. The same copy and key
/// steps run on every physics step while the player stays inside.
/// </summary>
void OnTriggerStay (Collider other) {
if (other.tag == "Player" && mind.playerActiveQuest == "Tutorial" && mind.tutorialGoal == 8) 
{
	mind.xml_door = true;
	mind.door_ID = myData.ID;
	mind.door_OpensToRoom = myData.OpensToRoom;
	mind.door_Trap = myData.Trap;
	mind.door_Locked = myData.Locked;
	
	
	mind.oldRoom = RoomNumber;
	
	// probably has a key
	mind.keyroom = RoomNumber;
	mind.keydoor = DoorNumber;
	
	if (mind.keyForDoor[RoomNumber, DoorNumber])
		{
		if (!Room_mind.doors[RoomNumber, DoorNumber] && mind.door_Locked)
			{
			Room_mind.doors[RoomNumber, DoorNumber] = true;
			mind.deleteKey = true;
			print ("KEY is deleted");
		}
		else
		{
			mind.door_Locked = false;
			mind.deleteKey = false;
		}
	}
	
}	
}
		
/// <summary>
/// Decodes UTF-8 bytes into a string with a fresh UTF8Encoding.
/// </summary>
public string UTF8ByteArrayToString(byte[] characters) {		
        UTF8Encoding encoding = new UTF8Encoding();
        string constructedString = encoding.GetString(characters);
        return (constructedString);
}

/// <summary>
/// Encodes the XML string as UTF-8 bytes so DeserializeObject can wrap them in a MemoryStream.
/// </summary>
public byte[] StringToUTF8ByteArray(string pXmlString) {
        UTF8Encoding encoding = new UTF8Encoding();
        byte[] byteArray = encoding.GetBytes(pXmlString);
		
        return byteArray;
}

[Boo.Lang.DuckTyped()]
public object DeserializeObject(string pXmlizedString) {
        // XmlSerializer reads the bytes straight from the stream and builds a Door from the root
        // element. Malformed XML makes Deserialize throw.
        XmlSerializer xs = new XmlSerializer(typeof(Door));
        MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
        XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
        return xs.Deserialize(memoryStream);
}

public void LoadXML() {


// If the text asset is present, _data receives its full text once the reader returns at least one
// node. If the asset is missing, _data is left unchanged.
TextAsset bindata= Resources.Load( locationName +RoomPreString +   (RoomNumber) + "/XML/" + _FileName ) as TextAsset;  
    if (bindata != null)  
    {  
        XmlTextReader reader = new XmlTextReader(new System.IO.StringReader (bindata.text));  
        while (reader.Read())  
        {   
			_data = bindata.text;
        }  
    }
}

	public void Main ()
	{
		
	}	
}
