/*
 * Loads the room's Quest_solved XML for the active quest into a Quest object. When mind reports
 * the level done with its text enabled, it copies the title, body and audio settings to mind for
 * display. At the same moment it adds one to the player's saved " QuestN" counter and raises the
 * matching achievements count. The map pins read these same keys to mark quests solved and to
 * unlock later ones. Start builds the paths and then calls LoadXML, so RoomPreString must be set
 * before that call.
 */
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System;
using UnityEngine;

/// <summary>
/// Loads !!!QUEST_SOLVED_XXX!!!
/// </summary>

[System.Serializable]
public class Quest_solved_script : MonoBehaviour {
	public int RoomNumber = 1;
	/// <summary>
	/// Zero padding that, together with RoomNumber, makes a three-digit room folder name.
	/// </summary>
	string RoomPreString = "00";
	string InfoPreString = "0";
	int _PlayerName;
	
	private Quest myData;
	
	private string _data;
	private string _FileLocation;
	private string _FileName;
	
	/// <summary>
	/// Set once the completion is shown, so the copy to mind and the counter increment happen only
	/// once per instance while the mind flags stay true.
	/// </summary>
	bool show = false;
	int counter = 0;
	
	
	
	// Use this for initialization
	public virtual void Awake () {
	}
	public virtual void Start () {
		_PlayerName = mind.playerNumber;
		
		// The order of these checks matters. 7 passes both and ends with "00" (Room_007). 42
		// passes only the first ("042"). 150 takes the last (Room_150).
		if(RoomNumber < 100){
			RoomPreString = "0";
		}
		if(RoomNumber < 10){
			RoomPreString = "00";
		} 
		
		if(RoomNumber > 99){
			RoomPreString = "";
		} 

		mind.xml_name = "Quest_solved";
		
		// Only these four quest names set the locations. With any other active quest, mind keeps
		// whatever xml_location and xml_sound_location it held before.
		if(mind.playerActiveQuest == "Rat_Problem"){
			mind.xml_location = "Assets/Resources/Rat_Problem/Room_"
				+ RoomPreString + RoomNumber + "/XML";
			mind.xml_sound_location = "Rat_Problem/Room_"
				+ RoomPreString + RoomNumber + "/Audio";
			
		}
		if(mind.playerActiveQuest == "FamilyCrypt"){
			mind.xml_location = "Assets/Resources/FamilyCrypt/Room_"
				+ RoomPreString + RoomNumber + "/XML";
			mind.xml_sound_location = "FamilyCrypt/Room_"
				+ RoomPreString + RoomNumber + "/Audio";
			
		}
		if(mind.playerActiveQuest == "Goblins"){
			mind.xml_location = "Assets/Resources/Goblins/Room_"
				+ RoomPreString + RoomNumber + "/XML";
			mind.xml_sound_location = "Goblins/Room_"
				+ RoomPreString + RoomNumber + "/Audio";	
		}
		if(mind.playerActiveQuest == "Mushrooms"){
			mind.xml_location = "Assets/Resources/Mushrooms/Room_"
				+ RoomPreString + RoomNumber + "/XML";
			mind.xml_sound_location = "Mushrooms/Room_"
				+ RoomPreString + RoomNumber + "/Audio";
		}
		

		
		// Creating class instance for data storing
		myData = new Quest();
		
		_FileLocation = mind.xml_location;
		_FileName = mind.xml_name;
		
		//Loading the XML data
		LoadXML();
 
		// When no asset loads, _data is null and the empty Quest created above is kept.
		if (_data != null && _data != "")
		{
			//Loading data from XML keys ad fields
			myData = (Quest) DeserializeObject(_data);
		}
	}
	
	public virtual void Update () {
		// show quest started on screen
			if(mind.levelDone == true && mind.levelDoneText == true && show == false){
				show = true;
				mind.quest_title = myData.Title;
				mind.quest_body = myData.Body;
				mind.info_AudioSourceName = myData.AudioSourceName;
				mind.info_AudioVolume = myData.AudioVolume;
				mind.info_AudioFadeInDelay = myData.AudioFadeInDelay;
				
				// set level done save file
				if(mind.playerActiveQuest == "Rat_Problem"){
					// Read, add one, write back. GetInt gives 0 for a missing key, so player 2
					// finishing Rat_Problem the first time stores "2 Quest1" = 1.
					counter = PlayerPrefs.GetInt(_PlayerName + " Quest1");
					counter++;
					PlayerPrefs.SetInt(_PlayerName + " Quest1", counter);
					achievements.ratmapIs ++;
				}
				if(mind.playerActiveQuest == "FamilyCrypt"){
					counter = PlayerPrefs.GetInt(_PlayerName + " Quest2");
					counter++;
					PlayerPrefs.SetInt(_PlayerName + " Quest2", counter);
					achievements.cryptmapIs ++;
				}

				if(mind.playerActiveQuest == "Goblins"){
					counter = PlayerPrefs.GetInt(_PlayerName + " Quest3");
					counter++;
					PlayerPrefs.SetInt(_PlayerName + " Quest3", counter);
					achievements.goblinmapIs ++;
				}
				if(mind.playerActiveQuest == "Mushrooms"){
					counter = PlayerPrefs.GetInt(_PlayerName + " Quest4");
					counter++;
					PlayerPrefs.SetInt(_PlayerName + " Quest4", counter);
					achievements.mushroommapIs ++;
				}
				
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
        // Builds a Quest from the string's UTF-8 bytes. XmlSerializer matches XML elements to
        // Quest's public fields by name.
        XmlSerializer xs = new XmlSerializer(typeof(Quest));
        MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
        XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
        return xs.Deserialize(memoryStream);
    }
	
	/// <summary>
	/// Holt Daten aus der XML Datei
	/// </summary>
    public virtual void LoadXML(){
				// txt stays null unless the active quest matches one of these folders.
				// Resources.Load also returns null for a missing asset. In either case _data ends
				// null, and Start keeps the empty Quest.
				TextAsset txt = null;
				if(mind.playerActiveQuest == "Rat_Problem"){
					 txt = (TextAsset)Resources.Load("Rat_Problem/Room_"
				+ RoomPreString + RoomNumber + "/XML/" + _FileName);
				}
				if(mind.playerActiveQuest == "FamilyCrypt"){
			         txt = (TextAsset)Resources.Load("FamilyCrypt/Room_"
				+ RoomPreString + RoomNumber + "/XML/" + _FileName);
				}
				if(mind.playerActiveQuest == "Goblins"){
			         txt = (TextAsset)Resources.Load("Goblins/Room_"
				+ RoomPreString + RoomNumber + "/XML/" + _FileName);	
				}
				if(mind.playerActiveQuest == "Mushrooms"){
			         txt = (TextAsset)Resources.Load("Mushrooms/Room_"
				+ RoomPreString + RoomNumber + "/XML/" + _FileName);
				}
 
        string result = null;
        XmlTextReader reader;
 
        if(txt != null)
        {
            reader = new XmlTextReader (new System.IO.StringReader (txt.text));
            // Read walks every node, and result becomes the full text once any node is read.
            // Malformed XML makes XmlTextReader throw here, before deserialization is reached.
            while (reader.Read ()){
                result = txt.text;
            }
        }
        _data = result;
    }
}
