/*
 * Reads one info XML file from disk at scene start, deserializes it into an Info2 and copies its
 * story flag, title, body and audio settings into mind. It then destroys its own game object at
 * the end of that first frame. The path comes from mind.xml_location and mind.xml_name, which must
 * already be set when Start runs.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

[System.Serializable]
public class Info2
{
  public bool ShowStory;
  public string Title;
  public string Body;
  public string AudioSourceName;
  public float AudioVolume;
  public float AudioFadeInDelay;
}



[System.Serializable]
public class XML_Info_script : MonoBehaviour
{
	Info2 myData;
	
	string _data;
	string _FileLocation;
	string _FileName;
	public virtual void Start ()
	{
		myData  = new Info2();
		 _FileLocation = mind.xml_location;
		
		 _FileName = mind.xml_name;
		LoadXML ();
		
		// _data comes straight from ReadToEnd and so is never null. An empty file skips
		// deserializing and leaves mind's info values untouched.
		if(_data.ToString() != string.Empty)
		{
		
			myData = DeserializeObject(_data) as Info2;
			
			mind.info_ShowStory = myData.ShowStory;
			
			mind.info_Title = myData.Title;
			mind.info_Body = myData.Body;
			mind.info_AudioSourceName = myData.AudioSourceName;
			mind.info_AudioVolume = myData.AudioVolume;
			mind.info_AudioFadeInDelay = myData.AudioFadeInDelay;
			
			print (myData.Title);
			
		}
		
	}
	
	public virtual void LateUpdate ()
	{
		
		
		// LateUpdate runs after Start and the first Update, so the object lives for a single
		// frame. The copied values stay in mind after it is gone.
		Destroy (this.gameObject);
		
		
	}
	
	
	public virtual string UTF8ByteArrayToString (byte[] characters)
	{
		
		
		UTF8Encoding  encoding = new UTF8Encoding ();
		
		
		string constructedString = encoding.GetString (characters);
		
		
		
		return (constructedString);
	}
	
	
	public virtual byte[] StringToUTF8ByteArray (string pXmlString)
	{
		
		
		
		UTF8Encoding  encoding = new UTF8Encoding ();
		
		
		byte[]byteArray = encoding.GetBytes (pXmlString);
		
		
		
		return byteArray;
	}
	
	[Boo.Lang.DuckTyped]
	public virtual object DeserializeObject (string pXmlizedString)
	{
		
		XmlSerializer serializer = new XmlSerializer (typeof(Info2));
		
		MemoryStream memoryStream = new MemoryStream (StringToUTF8ByteArray (pXmlizedString));
		
		XmlTextWriter xmlTextWriter = new XmlTextWriter (memoryStream, Encoding.UTF8);
		
		
		return serializer.Deserialize (memoryStream);
	}
	
	
	
	public virtual void LoadXML ()
	{
		
		// Location and name are joined with a forward slash. File.OpenText throws if the file is
		// absent, so unlike the Resources-based loaders there is no empty-data fallback.
		StreamReader r = File.OpenText (_FileLocation + "/" + _FileName);
		string _info = r.ReadToEnd ();
		r.Close ();
		
		
		_data = _info;
		
	}
}
