using UnityEngine;
using System.Collections;

[System.Serializable]
public class MainMenu_GUI_script : MonoBehaviour {
	public float nativeVerticalResolution = 1000f;
	public float sampleVolume = 1f;
	public float power = 1f;
	public float musicVolume = 0.5f;
	
	// Skins
	public GUISkin MessageSkin;
	public GUISkin MessageSkinLeft;
	public GUISkin BigSkin;
	public GUISkin SmalleftSkin;
	public GUISkin SmalrightSkin;
	public GUISkin DescriptionSkin;
		
	// Tweening Variables
		
	private int tween_inv1_y;
	private int tween_cred_y;
		
	private bool creditsUp;
	private bool up = true;
		
	// Tex2Ds
	public Texture2D background;
	public Texture2D dices;
	
	public float logotimer = 9f;
	public bool fader;
	public float starttimer;
	
	public Texture2D logo;

	// SFX And Music Audio Clips
	public AudioClip dices_sound;
	public AudioClip banner_up_sound;
	public AudioClip banner_down_sound;
	public AudioClip button_click_sound;
	public AudioClip sampleClip;
	public AudioClip musicClip;
	public AudioClip gong;
		
	// Cool Variables...
	public string menu;
	public bool start;
	public bool createChar;
	public bool create2;
	public bool create3;
	public int intV;
	public int strV;
	public int dexV;
	public int agiV;
	public int lucV;
	public int healV;
	public int reduce;
	public int increase;
	public int skilladdition;
	public int i;
		
	// Toggles
	public bool toggle_adv_heal = false;
	public bool toggle_reg_magic = false;
	public bool toggle_sw_master = false;
	public bool toggle_blunt_master = false;
	public bool toggle_axe_master = false;
	public bool toggle_keen_eye = false;
	public bool toggle_thief = false;
	public bool toggle_quick_reflex = false;
	public bool toggle_bow_expert = false;
	public bool toggle_cross_expert = false;
	public bool toggle_magic = false;
		
	public bool rolledTheDices = false;
	public bool loadChar;
	public bool visual;
	public bool sound;
	public bool credits;
	public bool beginGame;
	public bool selectSlot;	
		
	// Login...
	public int _PlayerName = 1;
	public string Namestring;
	public string[] skills = new string[5];
	public string name1;
	public string name2;
	public string name3;
	public bool playerSelected;
		
	// Resolution
	public Vector2 res;
	public Resolution lastRes;
	public int wieviele;
	public int stelle;
	public Resolution[] resolutions;
		
	// Visual Toggles
	public bool toggle_fullscreen = false;
	public bool toggle_fastest = false;
	public bool toggle_fast = false;
	public bool toggle_simple = false;
	public bool toggle_good = false;
	public bool toggle_beautiful = false;
	public bool toggle_fantastic = false;
		
	// Actionbutton Toggles
		
	public bool toggle_ButtonsUP = false;
	public bool toggle_ButtonsDown = false;

	public void Start () {
		// make Sure That Exit Persistens Is Over
		mind.EXIT = false;
		
		// Make Sure That "StartMenu" is the first meny which is shown
		menu = "Startmenu";
		
		// make Sure That The Player Hasn't Collected any Skill Boost Stones
		mind.playerAdvancedHealSkill = -1;
		mind.playerHealBoostSkill = -1;
		mind.playerRegenerateMagicSkill = -1;
		mind.playerMagicFocusSkill = -1;
		mind.playerMagicSkill = -1;
		mind.playerFireMagicSkill = -1;
		mind.playerEarthMagicSkill = -1;
		mind.playerWindMagicSkill = -1;
		mind.playerWaterMagicSkill = -1;
		mind.playerSwordMasterSkill = -1;
		mind.playerBluntMasterSkill = -1;
		mind.playerAxeMasterSkill = -1;
		mind.playerTrapSpotterSkill = -1;
		mind.playerTrapExpertSkill = -1;
		mind.playerThiefSkill = -1;
		mind.playerMasterThiefSkill = -1;
		mind.playerQuickReflexSkill = -1;
		mind.playerBowExpertSkill = -1;
		mind.playerCrossbowExpertSkill = -1;
		mind.playerRangedMasterySkill = -1;
		mind.playerMeleeMasterySkill = -1;
		mind.playerKeenEyeSkill = -1;
		
		// Load Name Strings for loging
		name1 = PlayerPrefs.GetString(1 + " Player Name");
		if(name1 == string.Empty)
			name1 = "Empty";
		name2 = PlayerPrefs.GetString(2 + " Player Name");
		if(name2 == string.Empty)
			name2 = "Empty";
		name3 = PlayerPrefs.GetString(3 + " Player Name");
		if(name3 == string.Empty)
			name3 = "Empty";
		
		// Getting Sreen Resolution Right
		lastRes = Screen.currentResolution;
		resolutions = Screen.resolutions;
		
		wieviele = -1;
		foreach(Resolution r in resolutions)
		{
			wieviele++;
			if(lastRes.Equals(r))
				stelle = wieviele;
		}
		
		// Set Visual Toggle On-Off
		if(QualitySettings.GetQualityLevel() == 0)
			toggle_fastest = true;
		if(QualitySettings.GetQualityLevel() == 1)
			toggle_fast = true;
		if(QualitySettings.GetQualityLevel() == 2)
			toggle_simple = true;
		if(QualitySettings.GetQualityLevel() == 3)
			toggle_good = true;
		if(QualitySettings.GetQualityLevel() == 4)
			toggle_beautiful = true;
		if(QualitySettings.GetQualityLevel() == 5)
			toggle_fantastic = true;
		if(Screen.fullScreen)
			toggle_fullscreen = true;
			
		// Set ActionButtons On-Off
		if(mind.actionButtonsTop)
		{
			toggle_ButtonsUP = true;
			toggle_ButtonsDown = false;
		}
		else
		{
			toggle_ButtonsUP = false;
			toggle_ButtonsDown = true;
		}
	}
	
	public void Update () {
	}

	public void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1));
		float nativeHorizontalResoulution = nativeVerticalResolution / Screen.height * Screen.width;
		
		GUI.skin = MessageSkin;
		// Background Image
		GUI.BeginGroup(new Rect(	nativeHorizontalResoulution/2 - background.width /2, 
									nativeVerticalResolution/2 - background.height /2 + tween_inv1_y, 
									background.width, 
									background.height));
		GUI.Label(new Rect(0, 0, background.width, background.height), background);
		
		// Startmeu
		if(menu == "Startmenu")
		{
			// Start To Create A New Character
			if(GUI.Button(	new Rect(	background.width/2-(165), 
										275, 
										330, 
										50), 
							"Create Character") )
			{
				AudioSource.PlayClipAtPoint(
						button_click_sound, 
						transform.position, 
						sampleVolume);
				BannerUpAndDown("down");
				selectSlot = true;
				
			}
			
			// Load A Character To Play With
			if(GUI.Button(	new Rect(	background.width/2-(165), 
										335, 
										330, 
										50), 
							"Load Character") )
			{
				AudioSource.PlayClipAtPoint(
						button_click_sound, 
						transform.position, 
						sampleVolume);
				BannerUpAndDown("down");
				loadChar = true;
				
			}
			
			// Adjust Visual Setup Like Resolution, Qualitylevel And ActionButton Position
			if(GUI.Button(	new Rect(	background.width/2-(165), 
										395, 
										330, 
										50), 
							"Visual Options") )
			{
				AudioSource.PlayClipAtPoint(
						button_click_sound, 
						transform.position, 
						sampleVolume);
				BannerUpAndDown("down");
				visual = true;
				
			}
			
			// Adjust Sound Setup Like Music- and SFX-Volume
			if(GUI.Button(	new Rect(	background.width/2-(165), 
										455, 
										330, 
										50), 
							"Sound Options") )
			{
				AudioSource.PlayClipAtPoint(
						button_click_sound, 
						transform.position, 
						sampleVolume);
				BannerUpAndDown("down");
				sound = true;
				
			}
			
			// Show Credits
			if(GUI.Button(	new Rect(	background.width/2-(165), 
										515, 
										330, 
										50), 
							"Credits") )
			{
				AudioSource.PlayClipAtPoint(
						button_click_sound, 
						transform.position, 
						sampleVolume);
				BannerUpAndDown("down");
				credits = true;
				CreditsUp();
				
			}
			
			// Quit The Game... :(
			if(GUI.Button(	new Rect(	background.width/2-(165), 
										655, 
										330, 
										50), 
							"Exit") )
			{
				Application.Quit();
			}
		}
		
		// Serlect A Slot To Create Or Overwrite
		if(menu == "Selectmenu")
		{
			// Titile
			GUI.Label(	new Rect(	background.width/2-(165), 
									175, 
									330, 
									150), 
						"Select An Empty Slot \n\nOr A Slot to Overwrite");
			
			// Skin
			GUI.skin = BigSkin;
			
			// First Player
			if(GUI.Button(	new Rect(	background.width/2-(125), 
										350, 
										250, 
										50), 
							name1)) 
			{
				_PlayerName = 1;
				mind.playerNumber = 1;
				BannerUpAndDown("down");
				createChar = true;
			}
			
			// Second Player
			if(GUI.Button(	new Rect(	background.width/2-(125), 
										450, 
										250, 
										50), 
							name2) )
			{
				_PlayerName = 2;
				mind.playerNumber = 2;
				BannerUpAndDown("down");
				createChar = true;
			}
			
			// Third Player
			if(GUI.Button(	new Rect(	background.width/2-(125), 
										550, 
										250, 
										50), 
							name3) )
			{
				_PlayerName = 3;
				mind.playerNumber = 3;
				BannerUpAndDown("down");
				createChar = true;
			}
			
			// Back Button
			GUI.skin = BigSkin;
			
			if(GUI.Button(	new Rect(	background.width/2-(75), 
										760, 
										150, 
										50), 
							"Back") )
			{
				AudioSource.PlayClipAtPoint(
						button_click_sound, 
						transform.position, 
						sampleVolume);
				BannerUpAndDown("down");
				start = true;
				selectSlot = false;
				
			}
			GUI.skin = MessageSkin;
		}
		
		// First Create Menu, Rolling The Dices...
		if(menu == "Createmenu")
		{
			// Instructions, Write A Name...
			GUI.Label(	new Rect(	background.width/2-(165), 
									175, 
									330, 
									150), 
						"Create Your Warrior\n\nFirst Type Your Name");
						
			Namestring = GUI.TextField(	new Rect(	background.width/2-(165), 
													320, 
													330, 
													50), 
										Namestring, 
										25);
										
			mind.playerName = Namestring;
			if(Namestring.Length > 0)
			{
				// Dices... 
				GUI.Label(	new Rect(	background.width/2-(165), 
										370, 
										330, 
										50), 
							"Roll Your Statistics");
				
				if(GUI.Button(	new Rect(	background.width/2-(64), 
											430, 
											128, 
											128), 
								dices) )
				{
					
					
					audio.Stop();
					audio.clip = dices_sound;
					audio.volume = sampleVolume;
					audio.Play();
					
					rolledTheDices = true;
					intV = 0;
					strV = 0;
					dexV = 0;
					agiV = 0;
					lucV = 0;
					healV = 0;
					MakeValues();
					
				}
			
			}
			
			if(!rolledTheDices)
			{
				// Skin
				GUI.skin = BigSkin;
				if(GUI.Button(	new Rect(	background.width/2-(75), 
											760, 
											150, 
											50), 
								"Back") )
					{
						AudioSource.PlayClipAtPoint(
								button_click_sound, 
								transform.position, 
								sampleVolume);
						BannerUpAndDown("down");
						start = true;
						createChar = false;
						
					}	
			}
			
			if(rolledTheDices)
			{
				if(intV+strV+dexV+agiV+lucV != 20)
					Niveau();
				
				mind.playerStrenght = strV;
				mind.playerIntelligence = intV;
				mind.playerDexterity = dexV;
				mind.playerAgility = agiV;
				mind.playerLuck = lucV;
				mind.playerHitpoints = healV;
				
				// Values Shown On Screen
				GUI.Label(	new Rect(	background.width/2-(350), 
										600, 
										700, 
										150), 
							"Intelligence: "+intV+"   Strength: "+strV+"\n"+"Dexterity: "+dexV+"   Agility: "+agiV+"\n"+"Luck: "+lucV+"   Hitpoints: "+healV);
				
				// Back or Next Buttons and skin
				GUI.skin = BigSkin;
				if(GUI.Button(	new Rect(	background.width/2-(170), 
										760, 
										150, 
										50), 
							"Back") )
					{
						AudioSource.PlayClipAtPoint(
								button_click_sound, 
								transform.position, 
								sampleVolume);
						BannerUpAndDown("down");
						start = true;
						createChar = false;
						
					}
					if(GUI.Button(	new Rect(	background.width/2+(20), 
										760, 
										150, 
										50), 
							"Next") )
					{
						AudioSource.PlayClipAtPoint(
								button_click_sound, 
								transform.position, 
								sampleVolume);
						BannerUpAndDown("down");
						create2 = true;
						createChar = false;
						
					}
			}
			
			GUI.skin = MessageSkin;
		}
		
		// Choose Skills
		if(menu == "Createmenu2")
		{
			// Instructions
			GUI.Label(	new Rect(	background.width/2-(165), 
									145, 
									330, 
									50), 
						"Choose 5 Skills");
			
			// First Column Skills
			GUI.skin = SmalleftSkin;
			toggle_adv_heal = GUI.Toggle(new Rect(160,200,250,40), toggle_adv_heal, "Advanced Heal");
			GUI.skin = DescriptionSkin;
			GUI.Label(	new Rect(	500, 
									205, 
									400, 
									35), 
						"(2/1) Add +2 HP to rolled heal result");
						
			GUI.skin = SmalleftSkin;
			toggle_reg_magic = GUI.Toggle(new Rect(160,245,300,40), toggle_reg_magic, "Regenerate Magic");
			GUI.skin = DescriptionSkin;
			GUI.Label(	new Rect(	500, 
									250, 
									400, 
									35), 
						"(4/1) Faster MP regeneration (2 seconds)");
								
			GUI.skin = SmalleftSkin;
			toggle_magic = GUI.Toggle(new Rect(160,290,300,40), toggle_magic, "Master of the Elements");
			GUI.skin = DescriptionSkin;
			GUI.Label(	new Rect(	500, 
									295, 
									400, 
									35), 
						"(2/1) Adds +2 Dam. to elemental spells");
						
			GUI.skin = SmalleftSkin;
			toggle_sw_master = GUI.Toggle(new Rect(160,335,300,40), toggle_sw_master, "Sword Master");	
			GUI.skin = DescriptionSkin;	
			if(toggle_sw_master)
			{
				toggle_blunt_master = false;
				toggle_axe_master = false;
			}
			GUI.Label(	new Rect(	500, 
									340, 
									400, 
									35), 
						"(2/1) Adds +2 Dam. to attacks using swords");

			GUI.skin = SmalleftSkin;			
			toggle_blunt_master = GUI.Toggle(new Rect(160,380,300,40), toggle_blunt_master, "Blunt Weapon Master");
			GUI.skin = DescriptionSkin;
			if(toggle_blunt_master)
			{
				toggle_axe_master = false;
				toggle_sw_master = false;
			}
			GUI.Label(	new Rect(	500, 
									385, 
									400, 
									35), 
						"(2/1) Adds +2 Dam. to attacks w. blunt weapons");

			GUI.skin = SmalleftSkin;
			toggle_axe_master = GUI.Toggle(new Rect(160,425,300,40), toggle_axe_master, "Axe Master");
			GUI.skin = DescriptionSkin;
			if(toggle_axe_master)
			{
				toggle_blunt_master = false;
				toggle_sw_master = false;
			}
			GUI.Label(	new Rect(	500, 
									430, 
									400, 
									35), 
						"(2/1) Adds +2 Dam. to attacks w. Axe weapons");
			
			GUI.skin = SmalleftSkin;						
			toggle_thief = GUI.Toggle(new Rect(160,470,300,40), toggle_thief, "Thief");	
			GUI.skin = DescriptionSkin;			
			GUI.Label(	new Rect(	500, 
									475, 
									400, 
									35), 
						"(2/1) Adds +1 to Lock Pick checks");

			GUI.skin = SmalleftSkin;						
			toggle_quick_reflex = GUI.Toggle(new Rect(160,515,300,40), toggle_quick_reflex, "Quick Reflex");	
			GUI.skin = DescriptionSkin;				
			GUI.Label(	new Rect(	500, 
									520, 
									400, 
									35), 
						"(2/1) Adds +1 to initiative checks");

			GUI.skin = SmalleftSkin;			
			toggle_bow_expert = GUI.Toggle(new Rect(160,560,300,40), toggle_bow_expert, "Bow Expert");	
			GUI.skin = DescriptionSkin;
			if(toggle_bow_expert)
				toggle_cross_expert = false;		
			GUI.Label(	new Rect(	500, 
									565, 
									400, 
									35), 
						"(2/1) Adds +2 Dam. to attacks w. bows");

			GUI.skin = SmalleftSkin;
			toggle_cross_expert = GUI.Toggle(new Rect(160,605,300,40), toggle_cross_expert, "Crossbow Expert");	
			GUI.skin = DescriptionSkin;
			if(toggle_cross_expert)
				toggle_bow_expert = false;
			GUI.Label(	new Rect(	500, 
									610, 
									400, 
									35), 
						"(2/1) Adds +2 Dam. with Crossbows");
			
			GUI.skin = SmalleftSkin;						
			toggle_keen_eye = GUI.Toggle(new Rect(160,650,300,40), toggle_keen_eye, "Keen Eye");	
			GUI.skin = DescriptionSkin;
			GUI.Label(	new Rect(	500, 
									655, 
									400, 
									35), 
						"(2/1) Adds +1 to Loot roll checks");
			
			// Autmatic Skill adjudster
			// DO NOT EDIT!!! TAKES SKILLS OFF WHEN 5 SKILLS HAS BEEN REACHED
			GUI.skin = BigSkin;	
			
			skilladdition = 0;
			
			if(toggle_adv_heal)
				skilladdition++;
			if(toggle_reg_magic)
				skilladdition++;
			if(toggle_sw_master)
				skilladdition++;
			if(toggle_blunt_master)
				skilladdition++;
			if(toggle_axe_master)
				skilladdition++;
			if(toggle_keen_eye)
				skilladdition++;
			if(toggle_thief)
				skilladdition++;
			if(toggle_quick_reflex)
				skilladdition++;
			if(toggle_bow_expert)
				skilladdition++;
			if(toggle_cross_expert)
				skilladdition++;
			if(toggle_magic)
				skilladdition++;
			
			if(skilladdition != 5)
			{
				// If not 5 Skills selected show only back button
				if(GUI.Button(	new Rect(	background.width/2-(75), 
											770, 
											150, 
											50), 
								"Back") )
				{
					AudioSource.PlayClipAtPoint(
							button_click_sound, 
							transform.position, 
							sampleVolume);
					BannerUpAndDown("down");
					createChar = true;
					create2 = false;
				}
			}
			else
			{
				// When 5 skills are sselected, back and next button appear.
				if(GUI.Button(	new Rect(	background.width/2-(170), 
											770, 
											150, 
											50), 
								"Back") )
				{
					AudioSource.PlayClipAtPoint(
							button_click_sound, 
							transform.position, 
							sampleVolume);
					BannerUpAndDown("down");
					createChar = true;
					create2 = false;
				}
				if(GUI.Button(	new Rect(	background.width/2+(20), 
											770, 
											150, 
											50), 
								"Next") )
				{
					AudioSource.PlayClipAtPoint(
							button_click_sound, 
							transform.position, 
							sampleVolume);
					BannerUpAndDown("down");
					create3 = true;
					create2 = false;
				}
			}
			
			GUI.skin = MessageSkin;
		}
		
		// Final Screen confirm character setting
		if(menu == "Createmenu3")
		{
			// Headline Player Name
			GUI.skin = BigSkin;
			GUI.Label(	new Rect(	background.width/2-(265), 
										175, 
										530, 
										100),
						mind.playerName);
			
			// Skills
			ShowSkills();
			
			// Stats
			GUI.skin = MessageSkinLeft;
			GUI.Label(	new Rect(	background.width/2-(250), 
										250, 
										500, 
										50), 
						"Player Values:");
			GUI.Label(	new Rect(	background.width/2-(250), 
										300, 
										500, 
										550), 
						"Hitpoints: "+healV+"\n"+
						"Intelligence: "+intV+"\n"+
						"Strength: "+strV+"\n"+
						"Dexterity: "+dexV+"\n"+
						"Agility: "+agiV+"\n"+
						"Luck: "+lucV);
			
			// Skills
			GUI.Label(	new Rect(	background.width/2+(50), 
										250, 
										500, 
										50), 
						"Skills:");
			GUI.Label(	new Rect(	background.width/2+(50), 
										300, 
										500, 
										500), 
						"" +
						skills[0]+"\n"+
						skills[1]+"\n"+
						skills[2]+"\n"+
						skills[3]+"\n"+
						skills[4]);
			
			// Back or Next Buttons and skin
			GUI.skin = BigSkin;
			if(GUI.Button(	new Rect(	background.width/2-(170), 
										760, 
										150, 
										50), 
						"Back") )
				{
					AudioSource.PlayClipAtPoint(
							button_click_sound, 
							transform.position, 
							sampleVolume);
					BannerUpAndDown("down");
					create2 = true;
					create3 = false;
					
				}
				if(GUI.Button(	new Rect(	background.width/2+(20), 
										760, 
										150, 
										50), 
						"Next") )
				{
					AudioSource.PlayClipAtPoint(
							button_click_sound, 
							transform.position, 
							sampleVolume);
					BannerUpAndDown("down");
					beginGame = true;
					create3 = false;
					
					// SAVING NEW PLAYER
							PlayerPrefs.SetString(_PlayerName + " Player Name", mind.playerName);
							// SAVE DEFAUTLS
							PlayerPrefs.SetInt(_PlayerName + " Level", 1);
							PlayerPrefs.SetInt(_PlayerName + " Strenght", mind.playerStrenght);
							PlayerPrefs.SetInt(_PlayerName + " Dexterity", mind.playerDexterity);
							PlayerPrefs.SetInt(_PlayerName + " Intelligence", mind.playerIntelligence);
							PlayerPrefs.SetInt(_PlayerName + " Agility", mind.playerAgility);
							PlayerPrefs.SetInt(_PlayerName + " Luck", mind.playerLuck);
							PlayerPrefs.SetFloat(_PlayerName + " Units", 2);
							PlayerPrefs.SetInt(_PlayerName + " Hitpoints", mind.playerHitpoints);
							PlayerPrefs.SetInt(_PlayerName + " Armour", 10);
							PlayerPrefs.SetInt(_PlayerName + " ExperiencePoints", 0);
							PlayerPrefs.SetInt(_PlayerName + " Gold", 0);
							PlayerPrefs.SetInt(_PlayerName + " Silver", 0);
							PlayerPrefs.SetInt(_PlayerName + " Copper", 0);
							
							PlayerPrefs.SetString(_PlayerName + " ActiveQuest", "Town");
							PlayerPrefs.SetString(_PlayerName + " LastQuest", "Town");
							PlayerPrefs.SetInt(_PlayerName + " room", 1);
							PlayerPrefs.SetFloat(_PlayerName + " MusicVolume", musicVolume);
							PlayerPrefs.SetFloat(_PlayerName + " SFXVolume", power);
							PlayerPrefs.SetInt(_PlayerName + " ActionButtonsTop", 1);
							
							//Quest Enc.
							PlayerPrefs.SetInt(_PlayerName + " Enc1", 0);
							PlayerPrefs.SetInt(_PlayerName + " Enc2", 0);
							PlayerPrefs.SetInt(_PlayerName + " Enc3", 0);
							PlayerPrefs.SetInt(_PlayerName + " Enc4", 0);
							
							//score
							PlayerPrefs.SetInt(_PlayerName + " Quest1", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest2", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest3", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest4", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest5", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest6", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest7", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest8", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest9", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest10", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest11", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest12", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest13", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest14", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest15", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest16", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest17", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest18", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest19", 0);
							PlayerPrefs.SetInt(_PlayerName + " Quest20", 0);
							
							PlayerPrefs.SetInt(_PlayerName + " monster1", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster2", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster3", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster4", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster5", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster6", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster7", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster8", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster9", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster10", 0);
							
							PlayerPrefs.SetInt(_PlayerName + " monster11", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster12", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster13", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster14", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster15", 0);
							PlayerPrefs.SetInt(_PlayerName + " zombie", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster16", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster17", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster18", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster19", 0);
							PlayerPrefs.SetInt(_PlayerName + " monster20", 0);
							
							PlayerPrefs.SetInt(_PlayerName + " loots", 0);
							PlayerPrefs.SetInt(_PlayerName + " f_traps", 0);
							PlayerPrefs.SetInt(_PlayerName + " d_traps", 0);
							PlayerPrefs.SetInt(_PlayerName + " chests", 0);
							PlayerPrefs.SetInt(_PlayerName + " pass", 0);
							PlayerPrefs.SetInt(_PlayerName + " huntingmonster", 0);
							PlayerPrefs.SetInt(_PlayerName + " magicskills", 0);
							PlayerPrefs.SetInt(_PlayerName + " bowkills", 0);
							PlayerPrefs.SetInt(_PlayerName + " xbowkills", 0);
							PlayerPrefs.SetInt(_PlayerName + " swordkills", 0);
							PlayerPrefs.SetInt(_PlayerName + " axekills", 0);
							PlayerPrefs.SetInt(_PlayerName + " bluntkills", 0);
							PlayerPrefs.SetInt(_PlayerName + " summa", 0);
							PlayerPrefs.SetInt(_PlayerName + " healpoints", 0);
							PlayerPrefs.SetInt(_PlayerName + " healcopper", 0);
							PlayerPrefs.SetInt(_PlayerName + " healsilver", 0);
							PlayerPrefs.SetInt(_PlayerName + " healgold", 0);
							PlayerPrefs.SetInt(_PlayerName + " killed_by_trap", 0);
							
							
							PlayerPrefs.SetInt(_PlayerName + " AdvancedHealSkill", mind.playerAdvancedHealSkill);
							PlayerPrefs.SetInt(_PlayerName + " RegenerateMagicSkill", mind.playerRegenerateMagicSkill);
							PlayerPrefs.SetString(_PlayerName + " MagicTypeSet", "");
							PlayerPrefs.SetInt(_PlayerName + " MagicSkill", mind.playerMagicSkill);
							PlayerPrefs.SetInt(_PlayerName + " SwordMasterSkill", mind.playerSwordMasterSkill);
							PlayerPrefs.SetInt(_PlayerName + " BluntMasterSkill", mind.playerBluntMasterSkill);
							PlayerPrefs.SetInt(_PlayerName + " AxeMasterSkill", mind.playerAxeMasterSkill);
							PlayerPrefs.SetInt(_PlayerName + " ThiefSkill", mind.playerThiefSkill);
							PlayerPrefs.SetInt(_PlayerName + " QuickReflexSkill", mind.playerQuickReflexSkill);
							PlayerPrefs.SetInt(_PlayerName + " BowExpertSkill", mind.playerBowExpertSkill);
							PlayerPrefs.SetInt(_PlayerName + " CrossbowExpertSkill", mind.playerCrossbowExpertSkill);
							PlayerPrefs.SetInt(_PlayerName + " KeenEyeSkill", mind.playerKeenEyeSkill);
							
							PlayerPrefs.SetInt(_PlayerName + " AdvancedHealSkillPoints", 0);
							PlayerPrefs.SetInt(_PlayerName + " RegenerateMagicSkillPoints", 0);
							PlayerPrefs.SetInt(_PlayerName + " MagicSkillPoints", 0);
							PlayerPrefs.SetInt(_PlayerName + " SwordMasterSkillPoints", 0);
							PlayerPrefs.SetInt(_PlayerName + " BluntMasterSkillPoints", 0);
							PlayerPrefs.SetInt(_PlayerName + " AxeMasterSkillPoints", 0);
							PlayerPrefs.SetInt(_PlayerName + " ThiefSkillPoints", 0);
							PlayerPrefs.SetInt(_PlayerName + " QuickReflexSkillPoints", 0);
							PlayerPrefs.SetInt(_PlayerName + " BowExpertSkillPoints", 0);
							PlayerPrefs.SetInt(_PlayerName + " CrossbowExpertSkillPoints", 0);
							PlayerPrefs.SetInt(_PlayerName + " KeenEyeSkillPoints", 0);
							
							PlayerPrefs.SetInt(_PlayerName + " MagicHealLevel", 5);
							PlayerPrefs.SetInt(_PlayerName + " MagicLevel", 5);
							
							PlayerPrefs.SetFloat(_PlayerName + " LootWeight", 0);
							PlayerPrefs.SetInt(_PlayerName + " LootGold", 0);
							PlayerPrefs.SetInt(_PlayerName + " LootSilver", 0);
							PlayerPrefs.SetInt(_PlayerName + " LootCopper", 0);
							PlayerPrefs.SetFloat(_PlayerName + " InvWeight", 0);
							PlayerPrefs.SetInt(_PlayerName + " BowArrows", 1);
							PlayerPrefs.SetInt(_PlayerName + " XBowArrows", 1);
							PlayerPrefs.SetInt(_PlayerName + " LockPicks", 0);
							
							PlayerPrefs.SetInt(_PlayerName + " levelupSkillpoints", mind.levelupSkillpoints);
							PlayerPrefs.SetInt(_PlayerName + " levelupStatspoints", mind.levelupStatspoints);
					
							
							PlayerPrefs.SetInt(_PlayerName + " Healselectorx", 532);
							PlayerPrefs.SetInt(_PlayerName + " Healselectory", 638);
							PlayerPrefs.SetInt(_PlayerName + " Magicselectorx", -1000);
							PlayerPrefs.SetInt(_PlayerName + " Magicselectory", -1000);
							
							PlayerPrefs.SetInt(_PlayerName + " MagicType", 0);
							PlayerPrefs.SetInt(_PlayerName + " HealType", 1220);
							
							
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+0+"", 9999);
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+1+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+2+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+3+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+4+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+5+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+6+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+7+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+8+"", 9999);
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+9+"", 9999);
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+10+"", 9999);
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+11+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+12+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+13+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+14+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+15+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+16+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+17+"", 9999);
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+18+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+19+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+20+"", 9999);
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+21+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+22+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+23+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+24+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+25+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+26+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+27+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+28+"", 9999); 
							PlayerPrefs.SetInt(_PlayerName + " InvSlot"+29+"", 9999); 
							
							for(int h = 0 ; h < 11 ; h++)
							{
								PlayerPrefs.SetInt(_PlayerName + " MagSlot"+h+"", 0);
								PlayerPrefs.SetInt(_PlayerName + " MagSet"+h+"", 0);
							}
	
							
							PlayerPrefs.SetInt(_PlayerName + " MagSlot1", 1220);
							
							PlayerPrefs.SetInt(_PlayerName + " MagSet1", 1);
							
							//set item in the inventory
							
							//Sword im Inventory: oder nicht
							PlayerPrefs.SetInt(_PlayerName + " InvSlot18", 1100);
							PlayerPrefs.SetInt(_PlayerName + " InvSlot19", 1000);
							PlayerPrefs.SetInt(_PlayerName + " InvSlot26", 500);
							
							if(mind.playerBluntMasterSkill<0 && mind.playerAxeMasterSkill <0){
							PlayerPrefs.SetInt(_PlayerName + " InvSlot22", 400);
							PlayerPrefs.SetFloat(_PlayerName + " InvWeight", 6.5f);
							}
							if(mind.playerBluntMasterSkill>=0){
							PlayerPrefs.SetInt(_PlayerName + " InvSlot22", 401);
							PlayerPrefs.SetFloat(_PlayerName + " InvWeight", 6.7f);
							}
							if(mind.playerAxeMasterSkill >=0){
							PlayerPrefs.SetInt(_PlayerName + " InvSlot22", 403);
							PlayerPrefs.SetFloat(_PlayerName + " InvWeight", 7.5f);
							}						
							
							
				
							// PLAYER VARIABLES
							mind.playerLevel = PlayerPrefs.GetInt(_PlayerName + " Level");
							mind.playerStrenght = PlayerPrefs.GetInt(_PlayerName + " Strenght");
							mind.playerDexterity = PlayerPrefs.GetInt(_PlayerName + " Dexterity");
							mind.playerIntelligence = PlayerPrefs.GetInt(_PlayerName + " Intelligence");
							mind.playerAgility = PlayerPrefs.GetInt(_PlayerName + " Agility");
							mind.playerLuck = PlayerPrefs.GetInt(_PlayerName + " Luck");
							mind.playerUnits = PlayerPrefs.GetFloat(_PlayerName + " Units");
							mind.playerHitpoints = PlayerPrefs.GetInt(_PlayerName + " Hitpoints");
							mind.playerArmour = PlayerPrefs.GetInt(_PlayerName + " Armour");
							mind.playerExperiencePoints = PlayerPrefs.GetInt(_PlayerName + " ExperiencePoints");
							mind.playerGold = PlayerPrefs.GetInt(_PlayerName + " Gold");
							mind.playerSilver = PlayerPrefs.GetInt(_PlayerName + " Silver");
							mind.playerCopper = PlayerPrefs.GetInt(_PlayerName + " Copper");
							mind.playerActiveQuest = PlayerPrefs.GetString(_PlayerName + " ActiveQuest");
							mind.playerLastQuest = PlayerPrefs.GetString(_PlayerName + " LastQuest");
							mind.playerRoom = PlayerPrefs.GetInt(_PlayerName + " room");
							mind.music_volume = PlayerPrefs.GetFloat(_PlayerName + " MusicVolume");
							mind.sfx_volume = PlayerPrefs.GetFloat(_PlayerName + " SFXVolume");
							if(PlayerPrefs.GetInt(_PlayerName + " ActionButtonsTop") != 0)
								mind.actionButtonsTop = true;
							else
								mind.actionButtonsTop = false;
							
							mind.playerAdvancedHealSkill = PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkill");
							mind.playerRegenerateMagicSkill = PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkill");
							mind.magicTypeSet = PlayerPrefs.GetString(_PlayerName + " MagicTypeSet");
							mind.playerMagicSkill = PlayerPrefs.GetInt(_PlayerName + " MagicSkill");
							mind.playerSwordMasterSkill = PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkill");
							mind.playerBluntMasterSkill = PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkill");
							mind.playerAxeMasterSkill = PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkill");
							mind.playerThiefSkill = PlayerPrefs.GetInt(_PlayerName + " ThiefSkill");
							mind.playerQuickReflexSkill = PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkill");
							mind.playerBowExpertSkill = PlayerPrefs.GetInt(_PlayerName + " BowExpertSkill");
							mind.playerCrossbowExpertSkill = PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkill");
							mind.playerKeenEyeSkill = PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkill");
							
							mind.playerAdvancedHealSkillPoints = PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkillPoints");
							mind.playerRegenerateMagicSkillPoints = PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkillPoints");
							mind.playerMagicFocusSkillPoints = PlayerPrefs.GetInt(_PlayerName + " MagicFocusSkillPoints");
							mind.playerSwordMasterSkillPoints = PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkillPoints");
							mind.playerBluntMasterSkillPoints = PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkillPoints");
							mind.playerAxeMasterSkillPoints = PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkillPoints");
							mind.playerThiefSkillPoints = PlayerPrefs.GetInt(_PlayerName + " ThiefSkillPoints");
							mind.playerQuickReflexSkillPoints = PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkillPoints");
							mind.playerBowExpertSkillPoints = PlayerPrefs.GetInt(_PlayerName + " BowExpertSkillPoints");
							mind.playerCrossbowExpertSkillPoints = PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkillPoints");
							mind.playerKeenEyeSkillPoints = PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkillPoints");
							
							mind.playerMagicHealLevel = PlayerPrefs.GetInt(_PlayerName + " MagicHealLevel");
							mind.playerMagicLevel = PlayerPrefs.GetInt(_PlayerName + " MagicLevel");
							
							mind.loot_weight = PlayerPrefs.GetFloat(_PlayerName + " LootWeight");
							mind.loot_gold = PlayerPrefs.GetInt(_PlayerName + " LootGold");
							mind.loot_silver = PlayerPrefs.GetInt(_PlayerName + " LootSilver");
							mind.loot_copper = PlayerPrefs.GetInt(_PlayerName + " LootCopper");
							mind.weightForShop = PlayerPrefs.GetFloat(_PlayerName + " InvWeight");
							mind.playerBowArrows = PlayerPrefs.GetInt(_PlayerName + " BowArrows");
							mind.playerXBowArrows = PlayerPrefs.GetInt(_PlayerName + " XBowArrows");
							mind.playerLockPicks = PlayerPrefs.GetInt(_PlayerName + " LockPicks");
							
							mind.levelupSkillpoints = PlayerPrefs.GetInt(_PlayerName + " levelupSkillpoints");
							mind.levelupStatspoints = PlayerPrefs.GetInt(_PlayerName + " levelupStatspoints");
							mind.levelupManapoints = PlayerPrefs.GetInt(_PlayerName + " levelupManapoints");
							
							mind.pHealSelector.x = PlayerPrefs.GetInt(_PlayerName + " Healselectorx");
							mind.pHealSelector.y = PlayerPrefs.GetInt(_PlayerName + " Healselectory");
							mind.pMagicSelector.x = PlayerPrefs.GetInt(_PlayerName + " Magicselectorx");
							mind.pMagicSelector.y = PlayerPrefs.GetInt(_PlayerName + " Magicselectory");
							mind.magicType = PlayerPrefs.GetInt(_PlayerName + " MagicType");
							mind.healType = PlayerPrefs.GetInt(_PlayerName + " HealType");
			
							
							if(mind.playerAdvancedHealSkill >= 0)
								mind.playerAdvancedHeal = true;
							if(mind.playerRegenerateMagicSkill >=0 )
								mind.playerRegenerateMagic = true;
							if(mind.playerMagicSkill >= 0)
								mind.playerMagic = true;
							if(mind.playerSwordMasterSkill >= 0)
								mind.playerSwordMaster = true;
							if(mind.playerBluntMasterSkill >= 0)
								mind.playerBluntMaster = true;
							if(mind.playerAxeMasterSkill >= 0)
								mind.playerAxeMaster = true;
							if(mind.playerThiefSkill >= 0)
								mind.playerThief = true;
							if(mind.playerQuickReflexSkill >= 0)
								mind.playerQuickReflex = true;
							if(mind.playerBowExpertSkill >= 0)
								mind.playerBowExpert = true;
							if(mind.playerCrossbowExpertSkill >= 0)
								mind.playerCrossbowExpert = true;
							if(mind.playerKeenEyeSkill >= 0)
								mind.playerKeenEye = true;
						
						
				
				}
			
		}
		
		// Select a Player To Load
		if(menu == "Loadmenu")
		{
			// Headline
			GUI.Label(	new Rect(	background.width/2-(165), 
									175, 
									330, 
									50), 
						"Load Your Warrior");


			name1 = PlayerPrefs.GetString(1 + " Player Name");
			name2 = PlayerPrefs.GetString(2 + " Player Name");
			name3 = PlayerPrefs.GetString(3 + " Player Name");
			GUI.skin = BigSkin;
			
			// First Player
			if(GUI.Button(	new Rect(	background.width/2-(125), 
										250, 
										250, 
										50), 
							name1) &&
							name1 != string.Empty) 
			{
				playerSelected = true;
				
				_PlayerName = 1;
				
				mind.playerNumber = 1;
				
				AudioSource.PlayClipAtPoint(
							gong, 
							transform.position, 
							sampleVolume);
			}
			
			// Second Player
			if(GUI.Button(	new Rect(	background.width/2-(125), 
										320, 
										250, 
										50), 
							name2) && 
							name2 != string.Empty)
			{
				playerSelected = true;
				
				_PlayerName = 2;
				
				mind.playerNumber = 2;
				
				AudioSource.PlayClipAtPoint(
							gong, 
							transform.position, 
							sampleVolume);
			}
			
			// Third Player
			if(GUI.Button(	new Rect(	background.width/2-(125), 
										390, 
										250, 
										50), 
							name3) && 
							name3 != string.Empty)
			{
				playerSelected = true;
				
				_PlayerName = 3;
				
				mind.playerNumber = 3;
				
				AudioSource.PlayClipAtPoint(
							gong, 
							transform.position, 
							sampleVolume);
			}
			
			// On player Selected, show name and start button
			if(playerSelected)
			{
				// Show Name
				mind.playerName = PlayerPrefs.GetString(_PlayerName + " Player Name");
				GUI.skin = BigSkin;
				GUI.Label(	new Rect(	background.width/2-(265), 
											460, 
											530, 
											100),
							mind.playerName);
				GUI.skin = MessageSkin;
				GUI.Label(	new Rect(	background.width/2-(165), 
											560, 
											330, 
											50), 
							"is ready to play");
				
				// Startbutton
				GUI.skin = BigSkin;
				if(GUI.Button(	new Rect(	background.width/2-(165), 
											670, 
											330, 
											50), 
								"Start The Game") )
				{
					AudioSource.PlayClipAtPoint(
							button_click_sound, 
							transform.position, 
							sampleVolume);
				
					// Load Player Data
					mind.playerLevel = PlayerPrefs.GetInt(_PlayerName + " Level");
					mind.playerStrenght = PlayerPrefs.GetInt(_PlayerName + " Strenght");
					mind.playerDexterity = PlayerPrefs.GetInt(_PlayerName + " Dexterity");
					mind.playerIntelligence = PlayerPrefs.GetInt(_PlayerName + " Intelligence");
					mind.playerAgility = PlayerPrefs.GetInt(_PlayerName + " Agility");
					mind.playerLuck = PlayerPrefs.GetInt(_PlayerName + " Luck");
					mind.playerUnits = PlayerPrefs.GetFloat(_PlayerName + " Units");
					mind.playerHitpoints = PlayerPrefs.GetInt(_PlayerName + " Hitpoints");
					mind.playerArmour = PlayerPrefs.GetInt(_PlayerName + " Armour");
					mind.playerExperiencePoints = PlayerPrefs.GetInt(_PlayerName + " ExperiencePoints");
					mind.playerGold = PlayerPrefs.GetInt(_PlayerName + " Gold");
					mind.playerSilver = PlayerPrefs.GetInt(_PlayerName + " Silver");
					mind.playerCopper = PlayerPrefs.GetInt(_PlayerName + " Copper");
					mind.playerActiveQuest = PlayerPrefs.GetString(_PlayerName + " ActiveQuest");
					PlayerPrefs.SetString(_PlayerName + " LastQuest", "Town");
					mind.playerLastQuest = "Town";
					mind.playerRoom = PlayerPrefs.GetInt(_PlayerName + " room");
					mind.music_volume = PlayerPrefs.GetFloat(_PlayerName + " MusicVolume");
					mind.sfx_volume = PlayerPrefs.GetFloat(_PlayerName + " SFXVolume");
					if(PlayerPrefs.GetInt(_PlayerName + " ActionButtonsTop") != 0)
						mind.actionButtonsTop = true;
					else
						mind.actionButtonsTop = false;
					
					mind.playerAdvancedHealSkill = PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkill");
					mind.playerRegenerateMagicSkill = PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkill");
					mind.magicTypeSet = PlayerPrefs.GetString(_PlayerName + " MagicTypeSet");
					mind.playerMagicSkill = PlayerPrefs.GetInt(_PlayerName + " MagicSkill");
					mind.playerSwordMasterSkill = PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkill");
					mind.playerBluntMasterSkill = PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkill");
					mind.playerAxeMasterSkill = PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkill");
					mind.playerThiefSkill = PlayerPrefs.GetInt(_PlayerName + " ThiefSkill");
					mind.playerQuickReflexSkill = PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkill");
					mind.playerBowExpertSkill = PlayerPrefs.GetInt(_PlayerName + " BowExpertSkill");
					mind.playerCrossbowExpertSkill = PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkill");
					mind.playerKeenEyeSkill = PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkill");
					
					mind.playerAdvancedHealSkillPoints = PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkillPoints");
					mind.playerRegenerateMagicSkillPoints = PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkillPoints");
					mind.playerMagicSkillPoints = PlayerPrefs.GetInt(_PlayerName + " MagicSkillPoints");
					mind.playerSwordMasterSkillPoints = PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkillPoints");
					mind.playerBluntMasterSkillPoints = PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkillPoints");
					mind.playerAxeMasterSkillPoints = PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkillPoints");
					mind.playerThiefSkillPoints = PlayerPrefs.GetInt(_PlayerName + " ThiefSkillPoints");
					mind.playerQuickReflexSkillPoints = PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkillPoints");
					mind.playerBowExpertSkillPoints = PlayerPrefs.GetInt(_PlayerName + " BowExpertSkillPoints");
					mind.playerCrossbowExpertSkillPoints = PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkillPoints");
					mind.playerKeenEyeSkillPoints = PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkillPoints");
					
					mind.playerMagicHealLevel = PlayerPrefs.GetInt(_PlayerName + " MagicHealLevel");
					mind.playerMagicLevel = PlayerPrefs.GetInt(_PlayerName + " MagicLevel");
					
					mind.loot_weight = PlayerPrefs.GetFloat(_PlayerName + " LootWeight");
					mind.loot_gold = PlayerPrefs.GetInt(_PlayerName + " LootGold");
					mind.loot_silver = PlayerPrefs.GetInt(_PlayerName + " LootSilver");
					mind.loot_copper = PlayerPrefs.GetInt(_PlayerName + " LootCopper");
					mind.weightForShop = PlayerPrefs.GetFloat(_PlayerName + " InvWeight");
					mind.playerBowArrows = PlayerPrefs.GetInt(_PlayerName + " BowArrows");
					mind.playerXBowArrows = PlayerPrefs.GetInt(_PlayerName + " XBowArrows");
					mind.playerLockPicks = PlayerPrefs.GetInt(_PlayerName + " LockPicks");
					
					mind.levelupSkillpoints = PlayerPrefs.GetInt(_PlayerName + " levelupSkillpoints");
					mind.levelupStatspoints = PlayerPrefs.GetInt(_PlayerName + " levelupStatspoints");
					mind.levelupManapoints = PlayerPrefs.GetInt(_PlayerName + " levelupManapoints");
					
					mind.pHealSelector.x = PlayerPrefs.GetInt(_PlayerName + " Healselectorx");
					mind.pHealSelector.y = PlayerPrefs.GetInt(_PlayerName + " Healselectory");
					mind.pMagicSelector.x = PlayerPrefs.GetInt(_PlayerName + " Magicselectorx");
					mind.pMagicSelector.y = PlayerPrefs.GetInt(_PlayerName + " Magicselectory");
					mind.magicType = PlayerPrefs.GetInt(_PlayerName + " MagicType");
					mind.healType = PlayerPrefs.GetInt(_PlayerName + " HealType");
					
		
					
					if(mind.playerAdvancedHealSkill >= 0)
						mind.playerAdvancedHeal = true;
					if(mind.playerRegenerateMagicSkill >=0 )
						mind.playerRegenerateMagic = true;
					if(mind.playerMagicSkill >= 0)
						mind.playerMagic = true;
					if(mind.playerSwordMasterSkill >= 0)
						mind.playerSwordMaster = true;
					if(mind.playerBluntMasterSkill >= 0)
						mind.playerBluntMaster = true;
					if(mind.playerAxeMasterSkill >= 0)
						mind.playerAxeMaster = true;
					if(mind.playerThiefSkill >= 0)
						mind.playerThief = true;
					if(mind.playerQuickReflexSkill >= 0)
						mind.playerQuickReflex = true;
					if(mind.playerBowExpertSkill >= 0)
						mind.playerBowExpert = true;
					if(mind.playerCrossbowExpertSkill >= 0)
						mind.playerCrossbowExpert = true;
					if(mind.playerKeenEyeSkill >= 0)
						mind.playerKeenEye = true;
					
					BannerUpAndDown("down");
					beginGame = true;
					loadChar = false;
				}
			}
			
			
			
			// Back
			if(GUI.Button(	new Rect(	background.width/2-(75), 
										760, 
										150, 
										50), 
							"Back") )
			{
				
				AudioSource.PlayClipAtPoint(
						button_click_sound, 
						transform.position, 
						sampleVolume);
				BannerUpAndDown("down");
				start = true;
				loadChar = false;
				
			}
		}
		
		// Visual Settings
		if(menu == "Visualmenu")
		{
			// Heading
			GUI.Label(	new Rect(	background.width/2-(165), 
									175, 
									330, 
									50), 
						"Visual Options");
			
			// Resolution
			GUI.skin = BigSkin;
			GUI.Label(	new Rect(	background.width/2-(300), 
									280, 
									600, 
									50), 
						""+resolutions[stelle].width+"x"+resolutions[stelle].height
						);
			if(GUI.Button(	new Rect(	background.width/2-(185),
										275, 
										50, 
										50), 
							"<") )
				{
					if(stelle == 0)
						stelle = wieviele;
					else stelle--;
				}
				if(GUI.Button(	new Rect(	background.width/2+(140), 
										275, 
										50, 
										50), 
							">") )
				{
					if(stelle == wieviele)
						stelle = 0;
					else stelle++;
				}
				
				
			
			// Qualitychooser
			GUI.skin = MessageSkin;
			toggle_fastest = GUI.Toggle(new Rect(background.width/2-(175),350,150,50), toggle_fastest, "Fastest");
			if(toggle_fastest)
			{
				toggle_fast = false;
				toggle_simple = false;
				toggle_good = false;
				toggle_beautiful = false;
				toggle_fantastic = false;
			}
			
			toggle_fast = GUI.Toggle(new Rect(background.width/2-(175),400,150,50), toggle_fast, "Fast");
			if(toggle_fast)
			{
				toggle_fastest = false;
				toggle_simple = false;
				toggle_good = false;
				toggle_beautiful = false;
				toggle_fantastic = false;
			}
			
			toggle_simple = GUI.Toggle(new Rect(background.width/2-(175),450,150,50), toggle_simple, "Simple");
			if(toggle_simple)
			{
				toggle_fast = false;
				toggle_fastest = false;
				toggle_good = false;
				toggle_beautiful = false;
				toggle_fantastic = false;
			}
			
			toggle_good = GUI.Toggle(new Rect(background.width/2+(50),350,150,50), toggle_good, "Good");
			if(toggle_good)
			{
				toggle_fast = false;
				toggle_simple = false;
				toggle_fastest = false;
				toggle_beautiful = false;
				toggle_fantastic = false;
			}
			
			toggle_beautiful = GUI.Toggle(new Rect(background.width/2+(50),400,150,50), toggle_beautiful, "Beatiful");
			if(toggle_beautiful)
			{
				toggle_fast = false;
				toggle_simple = false;
				toggle_good = false;
				toggle_fastest = false;
				toggle_fantastic = false;
			}
			
			toggle_fantastic = GUI.Toggle(new Rect(background.width/2+(50),450,150,50), toggle_fantastic, "Fantastic");
			if(toggle_fantastic)
			{
				toggle_fast = false;
				toggle_simple = false;
				toggle_good = false;
				toggle_beautiful = false;
				toggle_fastest = false;
			}
			
			
			// Fullscreen Toggle
			toggle_fullscreen = GUI.Toggle(new Rect(background.width/2-(75),510,150,50), toggle_fullscreen, "Fullscreen");
			
			 // Actionbuttons Selection
			 toggle_ButtonsUP = GUI.Toggle(new Rect(background.width/2-(325),570,300,50), toggle_ButtonsUP, "Actionbuttons Up");
			if(toggle_ButtonsUP)
				toggle_ButtonsDown = false;
			
			toggle_ButtonsDown = GUI.Toggle(new Rect(background.width/2+(50),570,300,50), toggle_ButtonsDown, "Actionbuttons Down");
			if(toggle_ButtonsDown)
				toggle_ButtonsUP = false;
			
			GUI.skin = BigSkin;
			if(GUI.Button(	new Rect(	background.width/2-(175), 
										680, 
										350, 
										50), 
							"Change Settings") )
			{
				
				if(toggle_fastest)
					QualitySettings.SetQualityLevel(0, true);
				if(toggle_fast)
					QualitySettings.SetQualityLevel(1, true);
				if(toggle_simple)
					QualitySettings.SetQualityLevel(2, true);
				if(toggle_good)
					QualitySettings.SetQualityLevel(3, true);
				if(toggle_beautiful)
					QualitySettings.SetQualityLevel(4, true);
				if(toggle_fantastic)
					QualitySettings.SetQualityLevel(5, true);
				
				if(toggle_fullscreen)
					Screen.SetResolution(resolutions[stelle].width, resolutions[stelle].height, true);
				else
					Screen.SetResolution(resolutions[stelle].width, resolutions[stelle].height, false);
					
				if(toggle_ButtonsUP)
					mind.actionButtonsTop = true;
				if(toggle_ButtonsDown)
					mind.actionButtonsTop = false;
			
			}
				
			// Back
			GUI.skin = BigSkin;
			if(GUI.Button(	new Rect(	background.width/2-(75), 
										760, 
										150, 
										50), 
							"Back") )
			{
				AudioSource.PlayClipAtPoint(
						button_click_sound, 
						transform.position, 
						sampleVolume);
				BannerUpAndDown("down");
				start = true;
				visual = false;
			}
		}
		
		// Sound Settings
		if(menu == "Soundmenu")
		{
			// Heading
			GUI.Label(	new Rect(	background.width/2-(165), 
									175, 
									330, 
									50), 
						"Sound Options");
			GUI.skin = MessageSkin;
			GUI.Label(	new Rect(	background.width/2-(315), 
									375, 
									330, 
									50), 
						"Sound Volume");
			
			// SampleVolume Descend
			GUI.skin = BigSkin;
			if(GUI.Button(	new Rect(	background.width/2+(0), 
										375, 
										50, 
										50), 
							"-" ) && 
							sampleVolume > 0)
			{
				sampleVolume -= 0.1f;
				if(sampleVolume >= 0)
				{}
				else
					sampleVolume = 0;
				AudioSource.PlayClipAtPoint(
						sampleClip, 
						transform.position, 
						sampleVolume);
			}
			
			// Number
			GUI.skin = MessageSkin;
			GUI.Label(	new Rect(	background.width/2+(60), 
									375, 
									50, 
									50), 
						""+Mathf.Round(sampleVolume*10));
						
			// SampleVolume Ascend
			GUI.skin = BigSkin;
			if(GUI.Button(	new Rect(	background.width/2+(120), 
										375, 
										50, 
										50), 
							"+") && 
							sampleVolume < 1)
			{
				sampleVolume += 0.1f;
				if(sampleVolume <= 1)
				{}
				else
					sampleVolume = 1;
				AudioSource.PlayClipAtPoint(
						sampleClip, 
						transform.position, 
						sampleVolume);
			}
			
			
			// Musik descend
			GUI.skin = MessageSkin;
			GUI.Label(	new Rect(	background.width/2-(315), 
									475, 
									330, 
									50), 
						"Musik Volume");
			
			GUI.skin = BigSkin;
			if(GUI.Button(	new Rect(	background.width/2+(0), 
										475, 
										50, 
										50), 
							"-" ) && 
							musicVolume > 0)
			{
				musicVolume -= 0.1f;
				if(musicVolume >= 0)
				{}
				else
					musicVolume = 0;
				audio.Stop();
				audio.clip = musicClip;
				audio.volume = musicVolume;
				audio.Play();
			}
			
			// Musicnumber display
			GUI.skin = MessageSkin;
			GUI.Label(	new Rect(	background.width/2+(60), 
									475, 
									50, 
									50), 
						""+Mathf.Round(musicVolume*10));
					
			// Musik Ascend
			GUI.skin = BigSkin;
			if(GUI.Button(	new Rect(	background.width/2+(120), 
										475, 
										50, 
										50), 
							"+" ) && 
							musicVolume < 1)
			{
				musicVolume += 0.1f;
				if(musicVolume <= 1)
				{}
				else
					musicVolume = 1;
				audio.Stop();
				audio.clip = musicClip;
				audio.volume = musicVolume;
				audio.Play();
			}
			
			// Back
			GUI.skin = BigSkin;
			if(GUI.Button(	new Rect(	background.width/2-(75), 
										760, 
										150, 
										50), 
							"Back") )
			{
				AudioSource.PlayClipAtPoint(
						button_click_sound, 
						transform.position, 
						sampleVolume);
				BannerUpAndDown("down");
				start = true;
				sound = false;
				audio.Stop();
				// SAVE AUDIO STUFF
				mind.music_volume = musicVolume;
				mind.sfx_volume = sampleVolume;
			}
		}
		
		// Credits Menu
		if(menu == "Creditsmenu")
		{
			// Heading
			GUI.Label(	new Rect(	background.width/2-(165), 
									175, 
									330, 
									50), 
						"Credits");
			
			// Scrolling Credits
			GUI.BeginGroup(new Rect(200, 250, 774, 500));
			
			GUI.BeginGroup(new Rect(0, tween_cred_y, 774, 3300));
			
			GUI.skin = MessageSkinLeft;
			GUI.Label(	new Rect(	120, 
										0, 
										400, 
										100),
							logo);
			
			GUI.Label(	new Rect(	0, 
										150, 
										600, 
										3300), 
							"Developed By:\n\n\n"+
							"Peter Varga\n"+
							"   - Project Lead / Art-Director / Artist\n\n"+
							"Lukas Lindqvist\n"+
							"   - Programming / Rigging / Animation\n\n\n"+
							"Additional Helping Hands:\n\n\n"+
							"Mira Varga\n"+
							"   - Administration / Legal\n\n"+
							"Daniel Oren\n"+
							"   - Soundtrack / Sound Effect\n\n"+
							"Walter Birch\n"+
							"   - Character/Creature Modelling\n\n"+
							"Ming Ho Chua\n"+
							"   - Character/Creature Texturing\n\n"+
							"Foxglove Studio (Nils Berg)\n"+
							"   - Concept Art / Illustration\n\n\n"+
							"Special Thanks to:\n\n\n"+
							"Owen Brennan\n"+
							"   - For writing quest logs\n\n"+
							"Kevin Brennan\n"+
							"   - For some modeling work\n\n\n"+
							"Special people and friends:\n\n\n"+
							"Simon Carter - Unity Technologies\n"+
							"Paul Whitmore - Unity Technologies\n"+
							"Henry Ashford - Unity Technologies\n"+
							"Erik Dahl Moen - Unity Technologies\n"+
							"Laura Finch - Unity Technologies\n"+
							"The rest of the Unity Tech. Team\n"+
							"Robert Stahl\n"+
							"Mark Pennington\n"+
							"Gregory Hale\n"+
							"Stefan Kroll\n"+
							"Julia Brandt\n"+
							"Felix Varga\n"+
							"Victor Lane\n"+
							"Adrian Du Pont\n"+
							"Tobias Lindqvist\n"+
							"Jens 'Kiko' Rauch\n"+
							"Oliver Steinfeld\n"+
							"\nMr. Coffee\n"+
							"Earl Grey  ");
							
							GUI.EndGroup();
			
			GUI.EndGroup();
				
				// Back
			GUI.skin = BigSkin;
			if(GUI.Button(	new Rect(	background.width/2-(75), 
										760, 
										150, 
										50), 
							"Back") )
			{
				AudioSource.PlayClipAtPoint(
						button_click_sound, 
						transform.position, 
						sampleVolume);
				BannerUpAndDown("down");
				start = true;
				credits = false;
				creditsUp = false;
			}
		}
		
		// Some Group Closing Stuff and Skin Setting
		GUI.EndGroup();
		GUI.skin = MessageSkin;
	}
	
	public void BannerUpAndDown(string what)
	{
		if(up && what == "down")
		{
			AudioSource.PlayClipAtPoint(
						banner_down_sound, 
						transform.position, 
						sampleVolume);
			up = false;
			iTween.ValueTo(	gameObject, iTween.Hash("from", 0, 
													"to", background.height + 150, 
													"time", .5f, 
													"onupdate", "BackgroundMove", 
													"easetype", "easeInOutSine", 
													"oncomplete", "InventoryDown") );
		}
		if(!up && what == "up")
		{
			AudioSource.PlayClipAtPoint(
						banner_up_sound, 
						transform.position, 
						sampleVolume);
			up = true;
			iTween.ValueTo(	gameObject, iTween.Hash("from", background.height + 150, 
													"to", 0, 
													"time", .5f, 
													"onupdate", "BackgroundMove", 
													"easetype", "easeInOutSine") );
		}
	}
	
	public void CreditsUp()
	{
		if(!creditsUp)
		{
			iTween.ValueTo(	gameObject, iTween.Hash("from", 500, 
													"to", -2500, 
													"time", 70f, 
													"onupdate", "CreditsMove", 
													"easetype", "linear", 
													"oncomplete", "StartAgain") );
			creditsUp = true;
		}
	}
	public void CreditsMove(int poscy)
	{
		tween_cred_y = poscy;
	}
	
	public void StartAgain()
	{
		if(menu == "Creditsmenu")
		{
			creditsUp = false;
			CreditsUp();
		}
	}
	
	public void BackgroundMove(int posiy)
	{
		tween_inv1_y = posiy;
	}
	
	public IEnumerator InventoryDown()
	{
		// Select some menu
		if(start)
			menu = "Startmenu";
		if(selectSlot)
			menu = "Selectmenu";
		if(createChar)
			menu = "Createmenu";
		if(create2)
			menu = "Createmenu2";
		if(create3)
			menu = "Createmenu3";
		if(loadChar)
			menu = "Loadmenu";
		if(visual)
			menu = "Visualmenu";
		if(sound)
		{
			menu = "Soundmenu";
			audio.Stop();
			audio.clip = musicClip;
		}
		if(credits)
		{
			// Credit Time
			starttimer = Time.time;
			menu = "Creditsmenu";
		}
		
		// Start to Play...
		if(beginGame)
		{
			print("EY");
			Camera.main.SendMessage("fadeOut");
			yield return new WaitForSeconds(1);
			// End
			Application.LoadLevel("initialize");
		}
		if(!beginGame)
			BannerUpAndDown("up");
	}
	
	public void MakeValues()
	{
		intV = Random.Range(2,7);
		strV = Random.Range(2,7);
		dexV = Random.Range(2,7);
		agiV = Random.Range(2,7);
		lucV = Random.Range(2,7);
		healV = Random.Range(20,35);
	
	}
	
	public void Niveau()
	{
		if(intV+strV+dexV+agiV+lucV > 20)
		{
			reduce = Random.Range(1,6);
			if(reduce == 1)
				if(intV >= 3)
					intV--;
				else
					reduce = 2;
			if(reduce == 2)
				if(strV >= 3)
					strV--;
				else
					reduce = 3;
			if(reduce == 3)
				if(dexV >= 3)
					dexV--;
				else
					reduce = 4;
			if(reduce == 4)
				if(agiV >= 3)
					agiV--;
				else
					reduce = 5;
			if(reduce == 5)
				if(lucV >= 3)
					lucV--;
				else
					reduce = 1;
		}
		if(intV+strV+dexV+agiV+lucV < 20)
		{
			increase = Random.Range(1,6);
			if(increase == 1)
				if(intV < 6)
					intV++;
				else
					increase = 2;
			if(increase == 2)
				if(strV < 6)
					strV++;
				else
					increase = 3;
			if(increase == 3)
				if(dexV < 6)
					dexV++;
				else
					increase = 4;
			if(increase == 4)
				if(agiV < 6)
					agiV++;
				else
					increase = 5;
			if(increase == 5)
				if(lucV < 6)
					lucV++;
				else
					increase = 1;
		}
	}
	
	public void ShowSkills()
	{
			mind.playerAdvancedHeal = false;
			mind.playerAdvancedHealSkill = -1;
			mind.playerRegenerateMagic = false;
			mind.playerRegenerateMagicSkill = -1;
			mind.playerMagic = false;
			mind.playerMagicSkill = -1;
			mind.playerSwordMaster = false;
			mind.playerSwordMasterSkill = -1;
			mind.playerBluntMaster = false;
			mind.playerBluntMasterSkill = -1;
			mind.playerAxeMaster = false;
			mind.playerAxeMasterSkill = -1;
			mind.playerThief = false;
			mind.playerThiefSkill = -1;
			mind.playerQuickReflex = false;
			mind.playerQuickReflexSkill = -1;
			mind.playerBowExpert = false;
			mind.playerBowExpertSkill = -1;
			mind.playerCrossbowExpert = false;
			mind.playerCrossbowExpertSkill = -1;
			mind.playerKeenEye = false;
			mind.playerKeenEyeSkill = -1;
			i = 0;
			if(toggle_adv_heal)
			{
				skills[i] = "Advanced Heal";
				mind.playerAdvancedHeal = true;
				mind.playerAdvancedHealSkill = 0;
				i++;
			}
			if(toggle_reg_magic)
			{
				skills[i] = "Regenerate Magic";
				mind.playerRegenerateMagic = true;
				mind.playerRegenerateMagicSkill = 0;
				i++;
			}
			if(toggle_magic)
			{
				skills[i] = "Master Of The Elements";
				mind.playerMagic = true;
				mind.playerMagicSkill = 0;
				i++;
			}			
			if(toggle_sw_master)
			{
				skills[i] = "Sword Master";
				mind.playerSwordMaster =true;
				mind.playerSwordMasterSkill = 0;
				i++;
			}
			if(toggle_blunt_master)
			{
				skills[i] = "Blunt Weapon Master";
				mind.playerBluntMaster = true;
				mind.playerBluntMasterSkill = 0;
				i++;
			}
			if(toggle_axe_master)
			{
				skills[i] = "Axe Master";
				mind.playerAxeMaster = true;
				mind.playerAxeMasterSkill = 0;
				i++;
			}
			if(toggle_thief)
			{
				skills[i] = "Thief";
				mind.playerThief = true;
				mind.playerThiefSkill = 0;
				i++;
			}
			if(toggle_quick_reflex)
			{
				skills[i] = "Quick Reflex";
				mind.playerQuickReflex = true;
				mind.playerQuickReflexSkill = 0;
				i++;
			}
			if(toggle_bow_expert)
			{
				skills[i] = "Bow Expert";
				mind.playerBowExpert = true;
				mind.playerBowExpertSkill = 0;
				i++;
			}
			if(toggle_cross_expert)
			{
				skills[i] = "Crossbow Expert";
				mind.playerCrossbowExpert = true;
				mind.playerCrossbowExpertSkill = 0;
				i++;
			}
			if(toggle_keen_eye)
			{
				skills[i] = "Keen Eye";
				mind.playerKeenEye = true;
				mind.playerKeenEyeSkill = 0;
			}
	}
}
