/*
 * Slides an info panel to x = 0 while mind.xml_info and mind.info_ShowStory are both set, showing
 * mind.info_Title and mind.info_Body, and to x = -600 otherwise.
 */
using UnityEngine;

public class Infofield_script : MonoBehaviour {
	public SpriteText ueberschrift;
	public SpriteText meldetext;

	public void Update ()
	{
		if (mind.xml_info && mind.info_ShowStory)
		{
			Vector3 vec = this.transform.position;
			vec.x = 0;
			this.transform.position = vec;
			
			ueberschrift.Text = mind.info_Title;
			meldetext.Text = mind.info_Body;
		}
		else
		{
			Vector3 vec2 = this.transform.position;
			vec2.x = -600;
			this.transform.position = vec2;
		}
	}
	
	public void InfoOK ()
	{
		mind.xml_info = false;
		mind.info_ShowStory = false;
		
		// Closing a message during the Tutorial quest advances mind.tutorialGoal by one.
		if (mind.playerActiveQuest == "Tutorial")
		{
			mind.tutorialGoal ++;
			print(mind.tutorialGoal);
		}
	}
}
