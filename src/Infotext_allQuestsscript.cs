/*
 * Shows a closing congratulations panel while mind.allQuests is 0 and the player's stored "Quest4"
 * value is above zero, and parks it at x = -600 otherwise; LevelDoneOK sets allQuests to 1 in
 * memory and in PlayerPrefs, which hides the panel.
 */
using UnityEngine;

public class Infotext_allQuestsscript : MonoBehaviour {

	public SpriteText ueberschrift;
	public SpriteText meldetext;
	public int solved = -1;
	public int _PlayerName;
	
	public void Start ()
	{
		_PlayerName = mind.playerNumber;
		// The key is the player number followed by " Quest4", e.g. player 2 reads "2 Quest4"; a
		// missing key gives 0, which keeps the panel hidden, and the value is read only here, not
		// each frame.
		solved = PlayerPrefs.GetInt(_PlayerName + " Quest4");
	}
	
	public void Update ()
	{
		if (mind.allQuests == 0 && solved > 0)
		{
			Vector3 vec = this.transform.position;
			vec.x = 0;
			this.transform.position = vec;
			
			ueberschrift.Text = "Congratulations!";
			meldetext.Text = "Thank you for playing Dungeon Lore, but wait... your adventures are not complete.  Now is the time to re-visit the places you have once been and unlock even more achievements. Or perhaps develop a new character and start anew.  We hope you have enjoyed exploring the world of Dungeon Legend and would love to hear from you soon.  Be looking for new content in the future.";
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
		mind.allQuests = 1;
		PlayerPrefs.SetInt(_PlayerName + " allQuests", 1);
		PlayerPrefs.Save();
	}
}
