/*
 * Waits one timer period after the scene starts, then reads item entries from the XML_Loot/Items
 * text asset into mind's item arrays and fades the main camera out. One more timer period later it
 * loads the 3_MainMenu scene. Update drives this as a two-stage timer using waitigTime, timer and
 * the ready flag.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
[System.Serializable]
public class Items
{
  
}
[System.Serializable]
public class loot_item_script : MonoBehaviour
{
	public int i = 0;
	public UnityScript.Lang.Array itemname = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array itemdescript = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array itemgold = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array itemsilver = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array itemweight = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array itemcopper = new UnityScript.Lang.Array();
	public float waitigTime;
	public float timer = 1;
	public bool ready;
	
	string _data;
	string _FileLocation;
	string _FileName;
	public virtual void Start ()
	{
		waitigTime = Time.time;
	}
	
	public virtual void Update ()
	{
		// First stage, which fires only once: on the first frame where more than timer seconds
		// have passed since waitigTime. Resetting waitigTime after the fade gives one more period
		// before the scene switch. For example, with timer 1, loading at 1.3 s moves the menu load
		// to just after 2.3 s. If _data is empty, the clock is not reset, and the check below
		// loads the menu in the same frame.
		if (!(waitigTime + timer >= Time.time) && !ready) {
			ready = !ready;
			
			LoadXML ();
			
			
			if (!string.IsNullOrEmpty (_data)) {
				
				DeserializeObject (_data);
				
				Camera.main.SendMessage ("fadeOut");
				
				waitigTime = Time.time;
				
			}
		}
		if (!(waitigTime + timer >= Time.time) && ready) {
			Application.LoadLevel ("3_MainMenu");
			
		}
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
	public virtual object DeserializeObject2 (string pXmlizedString)
	{
		
		XmlSerializer serializer = new XmlSerializer (typeof(Items));
		
		MemoryStream memoryStream = new MemoryStream (StringToUTF8ByteArray (pXmlizedString));
		
		XmlTextWriter xmlTextWriter = new XmlTextWriter (memoryStream, Encoding.UTF8);
		
		
		return serializer.Deserialize (memoryStream);
	}
	[Boo.Lang.DuckTyped]
	public virtual object DeserializeObject (string pXmlizedString)
	{
		
		XmlSerializer serializer = new XmlSerializer (typeof(Items));
		
		MemoryStream memoryStream = new MemoryStream (StringToUTF8ByteArray (pXmlizedString));
		
		XmlTextWriter xmlTextWriter = new XmlTextWriter (memoryStream, Encoding.UTF8);
		
		return serializer.Deserialize (memoryStream);
	}
	
	
	
	
	
	
	/// <summary>
	/// Name, Description, Gold, Silver and Copper each write to slot i, and only Weight advances i.
	/// Weight must therefore close each item, or fields after it land in the next item's slot. i is
	/// reset first so that a reload overwrites from slot 0.
	/// </summary>
	public virtual void LoadXML ()
	{
		i = 0;
		TextAsset txt = (TextAsset)Resources.Load ("XML_Loot/Items");
		
		XmlTextReader reader;
		
		
		string contents = null ;
		
		if (txt != null) {
			reader = new XmlTextReader (new StringReader (txt.text) );
			while (reader.Read ()) {
				
				if (reader.IsStartElement ("Name"))
					mind.item_name [i] = reader.ReadString ();
				
				
				if (reader.IsStartElement ("Description"))
					mind.item_description [i] = reader.ReadString ();
				
				if (reader.IsStartElement ("Gold"))
					mind.item_gold [i] = reader.ReadString ();
				if (reader.IsStartElement ("Silver"))
					mind.item_silver [i] = reader.ReadString ();
				if (reader.IsStartElement ("Copper"))
					mind.item_copper [i] = reader.ReadString ();
				if (reader.IsStartElement ("Weight")) {
					mind.item_weight [i] = reader.ReadString ();
					i++;
				}
				
				
				
				
				contents = txt.text;
			}
		}
		// contents stays null when the asset is missing. Update's IsNullOrEmpty check then skips
		// the deserialize and the fade.
		_data = contents;
		
	}
}
