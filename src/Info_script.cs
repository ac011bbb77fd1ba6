/*
 * Shows a one-time piece of room information. On start, the object removes itself if the
 * Room_mind.room_info flag for its room and number is already false. Otherwise it builds
 * quest-based paths, loads its Info XML from Resources and deserializes it. On player entry, it
 * copies the fields into mind, clears the flag and destroys itself, so each flag shows its info at
 * most once.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Xml;

[System.Serializable]
public class Info_script : MonoBehaviour
{
	// Which Room the item is in
	public int RoomNumber = 1;
	string RoomPreString = "00";
	
	// Object Number
	public int InfoNumber = 1;
	string InfoPreString = "0";
	string locationName;
	
	// [Xml的数据实例] 
	private Info myData;
	// [XML速记字符串变量对象将被序列化/反序列化 ↓] 
	string _data;
	string _FileLocation, _FileName;
	
	// Use this for initialization
	public void Start ()
	{ 
	
	// Unlike the monster arrays, room_info is indexed with RoomNumber and InfoNumber directly, not
	// minus one.
	if (! Room_mind.room_info[RoomNumber, InfoNumber])
	{
	print(RoomNumber);
	print(InfoNumber);
	
		Destroy(this.gameObject);
	}
	
	else
	{
			// change to any directory
			if (mind.playerActiveQuest == "Rat_Problem")
		locationName = "Rat_Problem/Room_";
	// If none of the quest names match, locationName stays null, which concatenation treats as
	// empty.
	if (mind.playerActiveQuest == "FamilyCrypt")
		locationName = "FamilyCrypt/Room_";
	if (mind.playerActiveQuest == "Goblins")
		locationName = "Goblins/Room_";
	if (mind.playerActiveQuest == "Mushrooms")
		locationName = "Mushrooms/Room_";
	if (mind.playerActiveQuest == "Tutorial")
		locationName = "Tutorial/Room_";

	
	
	// The "< 10" test runs after and overrides "< 100". For example, room 7 gives "007", room 42
	// gives "042" and room 120 gives "120".
	if (RoomNumber < 100 )
			RoomPreString = "0";
		if (RoomNumber < 10 )
			RoomPreString = "00";
		if (RoomNumber > 99 )
			RoomPreString = string.Empty;
		
		// For example, info 3 gives "Info_03".
		if (InfoNumber < 10 )
			InfoPreString = "0";
		else
			InfoPreString = string.Empty;
			
		mind.xml_name = "Info_"+ 			InfoPreString +   (InfoNumber);
		mind.xml_location = 	"Assets/Resources/"		+			locationName +RoomPreString +   (RoomNumber) + "/XML";
		
		
		// The audio path has no "Assets/Resources/" prefix, in the form Resources.Load expects.
		mind.xml_sound_location = locationName +RoomPreString +   (RoomNumber) + "/Audio";
		
		// Instantiate the data class
		myData = new Info();
		_FileLocation = 	"Assets/Resources/" + locationName +RoomPreString +   (RoomNumber) + "/XML";
		_FileName = 			"Info_" + InfoPreString + (InfoNumber);
		
		// [将XML缓存推送为XmlizedString] 
		// Since you can't actually access the XML file on an Android Platform, 
		// this was the alternative, which is to load the file into a TextAsset. 
		// Which can then be loaded and read.
		LoadXML();

		// [DeserializeObject部分反序列化] 
		if(_data != null && _data.ToString() != string.Empty){
			// If no asset was loaded, myData keeps the defaults of a new Info.
			myData = (Info)DeserializeObject(_data);
		}

	}
	}	
		
void OnTriggerEnter (Collider other) {
// The flag test guards against a second entry in the same frame, before the deferred Destroy takes
// effect.
if (other.tag == "Player" && Room_mind.room_info[RoomNumber, InfoNumber]) 
{
	mind.xml_info = true;
		mind.info_ShowStory = myData.ShowStory;
		mind.info_Title = myData.Title;
		mind.info_Body = myData.Body;
		mind.info_AudioSourceName = myData.AudioSourceName;
		mind.info_AudioVolume = myData.AudioVolume;
		mind.info_AudioFadeInDelay = myData.AudioFadeInDelay;
		// Clearing the flag makes Start destroy this object the next time the room loads.
		Room_mind.room_info[RoomNumber, InfoNumber] = false;
		Destroy(this.gameObject);
	
}		
}
		
public string UTF8ByteArrayToString(byte[] characters) {		
        UTF8Encoding encoding = new UTF8Encoding();
        string constructedString = encoding.GetString(characters);
        return (constructedString);
}

public byte[] StringToUTF8ByteArray(string pXmlString) {
        UTF8Encoding encoding = new UTF8Encoding();
        byte[] byteArray = encoding.GetBytes(pXmlString);
		
        return byteArray;
}

[Boo.Lang.DuckTyped()]
public object DeserializeObject(string pXmlizedString) {
        // Builds an Info from the UTF-8 bytes of the XML string. Malformed XML throws.
        XmlSerializer xs = new XmlSerializer(typeof(Info));
        MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
        XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
        return xs.Deserialize(memoryStream);
}

public void LoadXML() {


// If the asset exists, _data receives its full text once the reader returns at least one node. If
// it does not exist, _data stays null.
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
