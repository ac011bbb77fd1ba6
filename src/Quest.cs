using System.Xml.Serialization;
using System;
using UnityEngine;

/// <summary>
/// Class Quest beinhaltet alle tags der xml datei
/// </summary>
[System.Serializable]
public class Quest{
	/// <summary>
	/// Field names must match the XML element names for XmlSerializer to fill them.
	/// </summary>
	public bool ShowStory;
	public string Title;
	public string Body;
	public string AudioSourceName;
	public float AudioVolume;
	public float AudioFadeInDelay;
}
