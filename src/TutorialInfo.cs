/*
 * Plain record that XmlSerializer fills from an info XML file, using the public parameterless
 * constructor.
 */
using System;
using System.Xml.Serialization;


[System.Serializable]
public class TutorialInfo
{
	public bool ShowStory = false;
	public string Title;
	public string Body;

	public string AudioSourceName;
	public float AudioVolume;
	public float AudioFadeInDelay;

	public TutorialInfo()
	{}
}
