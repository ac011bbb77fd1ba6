/*
 * Shows one tutorial info panel for a room. Start discards the trigger if Room_mind.room_info says
 * the panel was already shown. Otherwise it builds the quest folder and the zero-padded room and
 * info names, publishes them on mind, and loads and deserializes the matching XML from Resources
 * into myData. When the player enters the trigger while the tutorial goal matches, myData is
 * copied into the mind.info_* fields, mind.xml_info is set and the trigger is removed.
 */
using UnityEngine;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

[System.Serializable]
public class TutorialInfo_script : MonoBehaviour {

public int RoomNumber=1;
private string RoomPreString="00";
public int InfoNumber=1;
private string InfoPreString="0";
public int tutorialCounter=1;
private string locationName;

	private TutorialInfo myData;
	private string _data;
	private string _FileLocation;
	private string _FileName;

public void Start()
{
	// room_info is indexed with the raw numbers, unlike the 1-based spawner tables.
	if (Room_mind.room_info[RoomNumber, InfoNumber]==false)
		Destroy (gameObject);
	else
	{
		if (mind.playerActiveQuest == "Rat_Problem")
				   locationName  = "Rat_Problem/Room_";

		if (mind.playerActiveQuest == "FamilyCrypt")
				   locationName  = "FamilyCrypt/Room_";

		if (mind.playerActiveQuest == "Goblins")
				   locationName  = "Goblins/Room_";

		if (mind.playerActiveQuest == "Mushrooms")
				   locationName  = "Mushrooms/Room_";

		if (mind.playerActiveQuest == "Tutorial")
				   locationName  = "Tutorial/Room_";

		// The order matters: under 100 gives one zero, then under 10 overrides it with two, so
		// rooms 7, 42 and 120 become 007, 042 and 120.
		if (RoomNumber < 100) RoomPreString = "0";
		if (RoomNumber < 10) RoomPreString = "00";
		if (RoomNumber > 99) RoomPreString = "";

		// Info numbers pad to two digits, so 3 becomes Info_03.
		if (InfoNumber < 10) InfoPreString = "0"; else InfoPreString = "";
		mind.xml_name = "Info_"+InfoPreString+InfoNumber;
		mind.xml_location = "Assets/Resources/"+locationName+RoomPreString+RoomNumber+"/XML";
		mind.xml_sound_location = locationName+RoomPreString+RoomNumber+"/Audio";

		// If no XML is found, myData stays this empty instance, so the panel gets a null title and
		// body and zero audio values.
		myData=new TutorialInfo();
		
		_FileLocation = "Assets/Resources/"+locationName+RoomPreString+RoomNumber+"/XML";
		_FileName = "Info_"+InfoPreString+InfoNumber;
	
		LoadXML();
	
		if (!string.IsNullOrEmpty(_data)){
			myData=(TutorialInfo)DeserializeObject(_data);
			}
	}
}



public void OnTriggerStay(Collider other)
{

if (
other.tag == "Player" 
&& Room_mind.room_info[RoomNumber, InfoNumber] == true
&& tutorialCounter == mind.tutorialGoal
&& mind.looting_now==false
)

	{
	mind.xml_info=true;
		mind.info_ShowStory = myData.ShowStory;
		mind.info_Title = myData.Title;
		mind.info_Body = myData.Body;
		mind.info_AudioSourceName = myData.AudioSourceName;
		mind.info_AudioVolume = myData.AudioVolume;
		mind.info_AudioFadeInDelay = myData.AudioFadeInDelay;
	// Clearing the flag makes Start discard this trigger the next time the room loads.
	Room_mind.room_info[RoomNumber, InfoNumber] = false;
	
	Destroy (gameObject);
	}
}

public void Update()
{

// Room 2 shows its info as soon as the goal matches, without the player entering the trigger, and
// leaves room_info set.
if (tutorialCounter == mind.tutorialGoal && RoomNumber == 2)

	{
	mind.xml_info=true;
		mind.info_ShowStory = myData.ShowStory;
		mind.info_Title = myData.Title;
		mind.info_Body = myData.Body;
		mind.info_AudioSourceName = myData.AudioSourceName;
		mind.info_AudioVolume = myData.AudioVolume;
		mind.info_AudioFadeInDelay = myData.AudioFadeInDelay;
	
	Destroy (gameObject);
	}
}
	
//Converts a UTF8 Byte Array to a String

public string UTF8ByteArrayToString(byte[] characters)
{
 var encoding  =  new UTF8Encoding();
 var constructedString  =  encoding.GetString(characters);
 return (constructedString);
}

//Converts the String to UTF8 Byte array and is used in De serialization
public byte[] StringToUTF8ByteArray(string pXmlString)
{
   var encoding = new UTF8Encoding();
   var byteArray = encoding.GetBytes(pXmlString);
   return byteArray;
}

//Method to Deserialize an XML string
//(reading XML from a string)
public object DeserializeObject(string pXmlizedString) 
{
   var xs = new XmlSerializer(typeof(TutorialInfo));

   var memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
   var xmlTextReader = new XmlTextReader(memoryStream);
   // A null resolver stops the reader from fetching external entities or DTDs.
   xmlTextReader.XmlResolver = null;

   return xs.Deserialize(xmlTextReader);
}
 
public void LoadXML()  
{
// Load xml file with name
TextAsset XMLtext = (TextAsset)Resources.Load(locationName+RoomPreString+RoomNumber+"/XML/"+_FileName);
	
XmlTextReader reader;
string data = null;

if( XMLtext != null ) {
    reader = new XmlTextReader( new StringReader(XMLtext.text));
    reader.XmlResolver = null;
        
    // Reading every node checks that the text parses and throws on malformed XML. Empty text
    // yields no node and leaves data null.
    while( reader.Read() ) {
        data=XMLtext.text;
        }
}
  
_data = data;
}

public void Main () {
}
}
