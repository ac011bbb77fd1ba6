/*
 * Holds the text and audio settings that an Info XML file deserializes into.
 */
using System;

[Serializable()]
public class Info
{
	public bool ShowStory;
	public string Title;
	public string Body;
	public string AudioSourceName;
	public float AudioVolume;
	public float AudioFadeInDelay;
}
