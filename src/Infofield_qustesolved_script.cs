/*
 * Slides a quest-solved panel to x = 0 while mind.levelDoneText and mind.shownext are both set,
 * filling it from mind.quest_title and mind.quest_body, and to x = -600 otherwise; LevelDoneOK
 * clears both flags to hide it.
 */
using UnityEngine;

public class Infofield_qustesolved_script : MonoBehaviour {
	public SpriteText ueberschrift;
	public SpriteText meldetext;

	// Update is called once per frame
	public void Update ()
	{
		if (mind.levelDoneText && mind.shownext)
		{
			Vector3 vec = this.transform.position;
			vec.x = 0;
			this.transform.position = vec;
			
			ueberschrift.Text = mind.quest_title;
			meldetext.Text = mind.quest_body;
		}
		else
		{
			Vector3 vec2 = this.transform.position;
			vec2.x = -600;
			this.transform.position = vec2;
		}
	}

	public void LevelDoneOK ()
	{
		mind.levelDoneText = false;
		mind.shownext = false;
	}
}
