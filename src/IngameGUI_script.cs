/*
 * Runs the in-dungeon HUD logic by watching flags on the static mind class each frame: door events
 * become room loads, exit clicks become returns to town or to the main menu, info and level-done
 * flags play sounds, and the combat flag slides a combat banner with iTween. Each transition is a
 * coroutine that fades the camera, waits, resets combat, trap and animation flags on mind, then
 * calls Application.LoadLevel. The key and mushroom flags mind.deleteKey and mind.deleteMushroom
 * block leaving, since exits, BackToTown and Kill's reload run only while both are false.
 * mind.ALLDIE, checked in LateUpdate, starts Kill, which resets state and reloads the initialize
 * scene unless mind.EXIT is set.
 */
using UnityEngine;
using System.Collections;

public class IngameGUI_script : MonoBehaviour {

	private AudioClip sound;
	public AudioClip door1_sound;
	public AudioClip door2_sound;
	public AudioClip door3_sound;
	public AudioClip door4_sound;
	public AudioClip door5_sound;
	public AudioClip dice1_sound;
	public AudioClip leveldone_sound;
	public AudioClip button_click_sound;
	public AudioClip no_button_click_sound;
	public AudioClip combatSound;
	
	/// <summary>
	/// Vertical offset of the combat banner, written by CombatMove as iTween interpolates between
	/// -50 and 0.
	/// </summary>
	public int tween_com_y = -50;
	public bool showCombat = false;
	public bool playSolved = false;
	public bool shownext = false;
	/// <summary>
	/// Remembers that the slide-in tween was started, so each combat start and end runs its tween
	/// once instead of every frame.
	/// </summary>
	public bool iShowCombatmode = false;
	public float sampleVolume = 1.0f;
	private float power;
	/// <summary>
	/// True once an info message's sound has started; cleared when mind.xml_info goes false, so the
	/// next message plays its own sound.
	/// </summary>
	private bool is_audio = false;

	//Hotkeys und eingabe 
	
	private bool is_pressed = false;
	private int witchKey = 0;
	private bool releaseKey = true;

	//variablen für Lifebar etc
	
	private float hpWidth;
	private float mpWidth;
	private float xpWidth;
	private float monsterhpWidth;
	private float hpDif;
	private float mpDif;
	private float monsterhpDif;	
	
	/// <summary>
	/// Once set, Update starts BackToTown again every frame; BackToTown clears goTown only when
	/// both delete flags are false, so the return is retried until they are.
	/// </summary>
	private bool goTown = false;	
	private bool goMenu = false;	
	
	//variablen für Lebensanzeige
	
	public float nativeVerticalResolution = 1200.0f;
	public GUISkin MessageSkin;
	public GUISkin SmallNumbersRedSkin;
	public GUISkin SmallNumbersGreenSkin;
	public GUISkin ToolTipSkin;
	public GUISkin bannerSkinLeft;
	public GUISkin bannerSkinRight;
		  
	public Texture2D leveldoneTexture;
	public Texture2D background;
	
	// Statusvariablen
	
	public int malus = 0;	
	public string number;
	public string arrows;
	public string lockpicks;
	public bool isSearching = false;	
	public bool isHealing = false;	
	public bool isPassing = false;	
	public bool isDisabeling = false;	
	public bool isFindTraps = false;
	public bool isLockpicking = false;
	public bool isMagic = false;
	public bool isDistance = false;
	private int healtboost = 0;
	/// <summary>
	/// Set in Start after the key and mushroom arrays were cleared; Update then raises the delete
	/// flags once item loading allows it.
	/// </summary>
	private bool deleteIt = false;
	private GameObject warrior;
	
	public bool combatMode = false;
	
	public void Start ()
	{
		warrior = GameObject.Find("warrior_prefab");
		sampleVolume = mind.sfx_volume;
		
		// setze letzte variablen für mushroom und key zurück
		if ((mind.playerActiveQuest != mind.playerLastQuest && mind.playerLastQuest != "Town" && mind.playerActiveQuest != "Town") || mind.lastLoadedPlayerNumber != mind.playerNumber)
		{
			// Clears when moving between two different non-Town quests or when a different player
			// was loaded last; e.g. quest to Town and back into the same quest keeps keys and
			// mushrooms. Indices 1 to 19 by 1 to 9 are cleared, index 0 of either dimension is
			// left as is.
			for (int m = 1; m < 20; m++)
			{
				for (int n = 1; n < 10; n++)
				{
					mind.keyForDoor[m,n] = false;
					mind.mushroomInRoom[m,n] = false;
				}
			}
			deleteIt = true;
		}
		
		
		// A crossbow or bow drawn in the last room is put away as a change of stance, which puts
		// the sword's and shield's values back on the hero (Inventory_GUI_script).
		if (mind.playerAtXBow || mind.playerAtBow) mind.playerAtChange = true;
		mind.playerAtSword = true;
		mind.pSword = true;
		mind.pXBow = false;
		mind.pBow = false;
		mind.playerAtBow = false;
		mind.playerAtXBow = false;
		// The sword's idle code goes with the sword: Player_script walks only below the drawn
		// weapon's action codes, so a crossbow's code kept from the last room would stop him.
		mind.hero_animations = 1;

		// Every scene starts out of combat.
		mind.combatMode = false;
	}

	public void  OnGUI ()
	{
		// Scales all GUI so the screen height equals 1200 units; on a 600-pixel-high screen the
		// scale is 0.5.
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3((Screen.height) / nativeVerticalResolution, (Screen.height) / nativeVerticalResolution, 1));
		// Screen width in those units: at 1920x1080 it is 1200/1080*1920 ≈ 2133, so the 512-wide
		// texture starts at x ≈ 810 and is centred.
		float adjustedWidth = nativeVerticalResolution / Screen.height * Screen.width;
		
		GUI.skin = MessageSkin;
		// The level-done image shows only until shownext is set when the sound ends; the
		// quest-solved panel then takes over.
		if (mind.levelDoneText && (!mind.shownext))
			GUI.DrawTexture (new Rect(adjustedWidth/2-512/2, nativeVerticalResolution/2-256/2, 512, 256), leveldoneTexture);
	}

	//Neuen Raum laden --> ist das Tür-Event!!!

	public void  Update ()
	{
		// This local hides the field of the same name and is always true, so the check below just
		// asks whether mind.xml_door is set.
		bool is_pressed = true;
		
		if (deleteIt)
		{
			// Waits while mind.playerItemLoad is set, except in Town; recording
			// lastLoadedPlayerNumber keeps Start's player check from firing again for this player.
			if (!mind.playerItemLoad || mind.playerActiveQuest == "Town")
			{
				mind.deleteKey = true;
				mind.deleteMushroom = true;
				mind.mushrooms = 0;
				mind.lastLoadedPlayerNumber = mind.playerNumber;
				if (mind.playerActiveQuest == "Town") {mind.newGameInfoForShop = true;}
				deleteIt = false;
			}
		}
		
		// A locked door opens only if keyForDoor holds a key for mind.keyroom and mind.keydoor;
		// without one xml_door stays set and the check repeats each frame.
		if (mind.xml_door == is_pressed)
		{
			if (mind.door_Locked)
			{
				if (mind.keyForDoor[mind.keyroom,mind.keydoor])
				{
					mind.xml_door = false;
					StartCoroutine(LoadNextRoom());
					// Using a key raises deleteKey, which holds back exits until it is cleared.
					mind.deleteKey = true;
				}
			}
			else
			{
				mind.xml_door = false;
				StartCoroutine(LoadNextRoom());
			}				
		} 

		// Leaving needs both the exit flag and a click, with both delete flags false; the Tutorial
		// returns to the main menu, every other quest to town.
		if (mind.exit && !mind.deleteKey && !mind.deleteMushroom && mind.exitClicked)
		{
			mind.exitClicked = false;
			mind.exit = false;
			if (mind.playerActiveQuest == "Tutorial")
			{
				goMenu = true;
				Camera.main.SendMessage("fadeOut");
				StartCoroutine(BackToMenu());
			}
			else
			{
				// A finished level raises both delete flags, so BackToTown waits, retried through
				// goTown, until they are cleared.
				if (mind.levelDone) {mind.deleteKey = true; mind.deleteMushroom = true;}
				goTown = true;
				StartCoroutine(BackToTown());
			}
		}

		if (goTown) {StartCoroutine(BackToTown());}
		if (goMenu) {StartCoroutine(BackToMenu());}

		if(mind.change_audio)
		{
			sampleVolume = mind.sfx_volume;
			// ChangeAudioToOff clears mind.change_audio one frame later, so this block may run,
			// and start the coroutine, more than once.
			StartCoroutine(ChangeAudioToOff());
		}		
		
		// Remaining points are base plus bonus minus what was spent; e.g. 40 HP plus 10 bonus with
		// 15 damage leaves 35.
		hpDif = mind.playerHitpoints + mind.addHP - mind.playerHitpointsSubstraktor;
		mpDif = mind.playerIntelligence + mind.addINT - mind.playerIntelligenceSubtraktor;
		monsterhpDif = mind.monster_MAXHP - mind.monster_HP;
		// Widths are the percentage of the maximum times 0.64, so a full bar is 64; 35 of 50 HP is
		// 70 percent, giving 44.8.
		hpWidth = (hpDif / ((1.0f* (mind.playerHitpoints + mind.addHP)) / 100))*.64f;              // starting size calculated elsewhere
		mpWidth = (mpDif / ((1.0f* (mind.playerIntelligence + mind.addINT)) / 100))*.64f;
		xpWidth = (mind.playerExperiencePoints / ((1.0f* mind.neededPoints) / 100))*.64f;
		monsterhpWidth = (mind.monster_HP / ((1.0f* mind.monster_MAXHP) / 100))*.64f;
		
		// Keeps spent intelligence from exceeding the maximum; this frame's mpWidth was already
		// computed before the cap.
		if (mind.playerIntelligenceSubtraktor > mind.playerIntelligence + mind.addINT)
		{
			mind.playerIntelligenceSubtraktor = mind.playerIntelligence + mind.addINT;
		}
		
		if (mind.playDicesound)
		{
			AudioSource.PlayClipAtPoint(dice1_sound, this.transform.position, sampleVolume);
			mind.playDicesound = false;
		
		}

		// Copies mind's action flags into this component's public fields.
		isSearching = mind.looting_now;
		isLockpicking = mind.lockpicking_now;
		isFindTraps = mind.findtraps_now;
		isDisabeling = mind.disabletraps_now;
		isHealing = mind.healing_now;
		isPassing = mind.passing_now;
		
		//Sound & Nachricht anzeigen
		if (is_audio)
		{
			if (!mind.xml_info) {is_audio = !is_audio;}
		}
		
		// Each new info message loads its clip from Resources at
		// xml_sound_location/info_AudioSourceName, plays it once and sets mind.music_isSilent
		// while it runs.
		if (mind.xml_info)
		{
			if (!is_audio)
			{
				mind.music_isSilent = true;
				sound = (AudioClip)Resources.Load(mind.xml_sound_location + "/" + mind.info_AudioSourceName, typeof(AudioClip));		
				power = sampleVolume;
				is_audio = !is_audio;
				
				audio.clip = sound;
				audio.volume = power;
				audio.Play();
			}
		}
		
		// playSolved makes the level-done sound play once per display; it resets when
		// mind.levelDoneText goes false.
		if (!mind.levelDoneText) 
		{
			shownext = false;
			playSolved = false;
		}
		if (mind.levelDoneText && !playSolved)
		{
			mind.music_isSilent = true;
			
			sound = leveldone_sound;
			audio.clip = sound;
			audio.volume = sampleVolume;
			audio.Play();
			playSolved = true;
		}
		
		// When this object's audio stops, music is allowed again and a pending level-done message
		// moves on by setting shownext, which switches from the OnGUI image to the quest-solved
		// panel.
		if (!audio.isPlaying)
		{
			if (mind.music_isSilent) {mind.music_isSilent = false;}
			if (mind.levelDoneText) {shownext = true; mind.shownext = true;}
		}
			
		// Kampfmodusanzeige ein/aus
		if (mind.combatMode && !mind.playerturn && !mind.monsterturn && !iShowCombatmode)
		{
			showCombat = true;
			// iTween calls CombatMove with each value between -50 and 0 over half a second with a
			// spring ease.
			iTween.ValueTo(gameObject, iTween.Hash("from", -50, "to", 0, "time", 0.5f, "onupdate","CombatMove", "easetype","spring"));
			iShowCombatmode = true;
		}
		if (!mind.combatMode && iShowCombatmode)
		{
			iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", -50, "time", 0.5f, "onupdate","CombatMove", "easetype","spring","oncomplete","CombatOff"));
			iShowCombatmode = false;
			
		}
		
	}
	
	public void  CombatMove (int posy)
	{
		tween_com_y = posy;
	}
	
	public void  CombatOff ()
	{
		showCombat = false;
	}
	
	// Lade nächsten Raum nach Tür-Event
	
	public IEnumerator  LoadNextRoom ()
	{
		// The Mushrooms quest plays no door sound and instead stops the current sound and closes
		// the info message; elsewhere door IDs 01 to 10 pick one of five sounds in pairs, and any
		// other ID plays none.
		if (mind.playerActiveQuest != "Mushrooms") 
		{
			if (mind.door_ID == "Door_01" || mind.door_ID == "Door_02")
			{
				audio.clip = door1_sound;
				audio.volume = sampleVolume;
				audio.Play();
			}
			if (mind.door_ID == "Door_03" || mind.door_ID == "Door_04")
			{
				audio.clip = door2_sound;
				audio.volume = sampleVolume;
				audio.Play();
			}
			if (mind.door_ID == "Door_05" || mind.door_ID == "Door_06")
			{
				audio.clip = door3_sound;
				audio.volume = sampleVolume;
				audio.Play();
			}
			if (mind.door_ID == "Door_07" || mind.door_ID == "Door_08")
			{
				audio.clip = door4_sound;
				audio.volume = sampleVolume;
				audio.Play();
			}
			if (mind.door_ID == "Door_09" || mind.door_ID == "Door_10")
			{
				audio.clip = door5_sound;
				audio.volume = sampleVolume;
				audio.Play();
			}
		}
		else
		{
			audio.Stop();
			mind.xml_info = false;
		}
		
		mind.changeScene = true;
		Camera.main.SendMessage("fadeOut");
		// The one-second wait lets the fade and the door sound run before state is reset and the
		// scene changes.
		yield return new WaitForSeconds(1.0f);

		// loot zurück auf false korrigiert Bug der möglicherweise bei alten rations aufgetreten ist.
		mind.xml_loot = false;

		//Zustände zurücksetzen

		mind.combatMode = false;
		mind.combatModeStart = false;
		mind.playerturn = false;
		mind.monsterturn = false;
		mind.enemyAtTarget = false;
		mind.enemyLocked = false;
		mind.turnInProgress = false;
		mind.nextCreature = false;
		mind.combatTargetNow = false;
		mind.combatClickWalk = false;
		mind.combatClickAttack = false;
		mind.combatClickMagic = false;
		mind.combatClickDistance = false;
		mind.aMonsterAttacks = false;
		mind.passing_now = false;
		mind.healing_now = false;
		mind.magic_now = false;
		mind.animationAttack = false;
		mind.warriorToMonster = false;
		mind.monsterToWarrior = false;
		mind.monsteranimationEnd = true;
		mind.trapDisableValue = 999;
		mind.trapFindValue = 999;
		mind.trapIsNear = false;
 		mind.atPlayerWaypoint = false;
		mind.monstercount = 0;
		// Clears playerwayInScene indices 0 through 8.
		for (int le = 1; le < 10; le++)
		{
			mind.playerwayInScene[le-1] = false;
		}
		// The next scene is the one named by mind.door_OpensToRoom.
		Application.LoadLevel(mind.door_OpensToRoom);
	}	
	

	public void  LateUpdate ()
	{
		// While mind.ALLDIE stays set, a new Kill coroutine starts every frame until this object
		// is destroyed.
		if (mind.ALLDIE)
		{
			StartCoroutine(Kill());	
		}
	}	
	
	public IEnumerator  Kill ()
	{
		//Zustände zurücksetzen
		
		for (int q = 1; q < 20; q++)
		{
			// Clears playerwayInScene indices 0 through 8.
			for (int w = 1; w < 10; w++)
			{
				mind.playerwayInScene[w-1] = false;
			}
		}
		mind.xml_loot = false;
		mind.combatMode = false;
		mind.combatModeStart = false;
		mind.combatTargetNow = false;
		mind.combatClickWalk = false;
		mind.combatClickAttack = false;
		mind.combatClickMagic = false;
		mind.combatClickDistance = false;
		mind.combatCross = false;
		mind.playerturn = false;
		mind.monsterturn = false;
		mind.enemyAtTarget = false;
		mind.enemyLocked = false;
		mind.turnInProgress = false;
		mind.nextCreature = false;
		mind.passing_now = false;
		mind.healing_now = false;
		mind.magic_now = false;
		mind.intelli_not_full = false;
		mind.aMonsterAttacks = false;
		mind.cheatblocker = false;
		mind.monsterToWarrior = false;
		mind.warriorToMonster = false;
		mind.monsteranimationEnd = false;
		mind.animationAttack = false;
		mind.search_malus = 0;
		mind.playerHitpointsSubstraktor = 0;
		mind.playerIntelligenceSubtraktor = 0;
		mind.monstercount = 0;
		mind.playerMeleeRange = 1;
		Room_mind.monsterCount = 0;
		
		// Clears all 20 slots of Room_mind's hunting arrays.
		for (int rm = 0; rm < 20; rm++)
		{
			Room_mind.hunting_monster[rm] = 0;
			Room_mind.hunting_monster_alive[rm] = false;
		}
		
		mind.hitByTrap_now = false;
		mind.activatedTrap = false;
		mind.animationIdle = true;
		mind.cheatblocker = false;
		mind.animationEnd = false;
		mind.trapDisableValue = 999;
		mind.trapFindValue = 999;
		mind.oldRoom = 0;
		mind.atPlayerWaypoint = false;


		yield return new WaitForSeconds(0.4f);
		// Reload and self-destruction happen only when both delete flags are false; otherwise a
		// later Kill from LateUpdate tries again.
		if (!mind.deleteKey && !mind.deleteMushroom)
		{
			mind.playerIsDead = false;
			// When BackToMenu has set mind.EXIT, initialize is not loaded over the main menu.
			if (!mind.EXIT)
				Application.LoadLevel("initialize");
			Destroy(gameObject);
		}		
	}
	
	public IEnumerator  BackToTown ()
	{
		// Does nothing while either delete flag is set, and goTown stays true so Update calls it
		// again.
		if (!mind.deleteKey && !mind.deleteMushroom)
		{
			goTown = false;
			Camera.main.SendMessage("fadeOut");
			
			// Hunting quests and finished levels store "nix" as the last quest, so the next quest
			// entered never matches it and Start always clears keys and mushrooms there.
			if (mind.playerActiveQuest == "Hunting1" || mind.playerActiveQuest == "Hunting2" || mind.playerActiveQuest == "Hunting3" || mind.playerActiveQuest == "Hunting4")
			{
				mind.playerLastQuest = "nix";
				Room_mind.monsterCount = 0;
			}
			else {mind.playerLastQuest = mind.playerActiveQuest;}
			
			if (mind.levelDone)
			{
				mind.playerLastQuest = "nix"; 
				mind.levelDone = false;
			}
			mind.playerActiveQuest = "Town";
			// Saves the hero through a Load_and_Save component on this object or its children,
			// after the active quest is set to Town.
			Load_and_Save script = (Load_and_Save)GetComponentInChildren(typeof(Load_and_Save));
			script.SaveHero();
			
			//Zustände zurücksetzen
			
			mind.xml_loot = false;
			mind.combatMode = false;
			mind.combatModeStart = false;
			mind.combatClickWalk = false;
			mind.combatClickAttack = false;
			mind.combatClickMagic = false;
			mind.combatClickDistance = false;
			mind.combatCross = false;
			mind.playerturn = false;
			mind.monsterturn = false;
			mind.enemyAtTarget = false;
			mind.enemyLocked = false;
			mind.turnInProgress = false;
			mind.nextCreature = false;
			mind.animationAttack = false;
			mind.passing_now = false;
			mind.healing_now = false;
			mind.magic_now = false;
			mind.monstercount = 0;
			mind.trapDisableValue = 999;
			mind.trapFindValue = 999;
			mind.search_malus = 0;
			
			// Waits for the fade before the Map scene is loaded.
			yield return new WaitForSeconds(1.0f);
			
			mind.exit = false;
			mind.changeScene = true;
			mind.oldRoom = 0;
			mind.gameLoaded = true;
			mind.questStart = true;
			Application.LoadLevel("Map");
			mind.playerToTown = true;
			Destroy(gameObject);
		}
	}
	/// <summary>
	/// Unity treats the yielded Type object as a one-frame wait, so mind.change_audio clears on the
	/// next frame.
	/// </summary>
	public IEnumerator  ChangeAudioToOff ()  
	{
		yield return typeof(WaitForEndOfFrame); 
		mind.change_audio = false;
	}
	
	/// <summary>
	/// Waits 0.5 s, raises mind.GUIDIE, waits 0.5 s more, then raises ALLDIE, which makes
	/// LateUpdate start Kill, and EXIT, which keeps Kill from loading initialize; the sword stance
	/// is restored before the main menu loads.
	/// </summary>
	public IEnumerator  BackToMenu ()
	{
		mind.playerLastQuest = "nix";
		mind.tutorialGoal = 0;
		
		yield return new WaitForSeconds(0.5f);

		mind.GUIDIE = true;

		yield return new WaitForSeconds(0.5f);

		mind.ALLDIE = true;
		mind.changeScene = true;
		mind.EXIT = true;
		mind.playerMeleeRange = 1.0f;
		mind.playerAtSword = true;
		mind.playerAtXBow = false;
		mind.playerAtBow = false;
		mind.pSword = true;
		mind.pXBow = false;
		mind.pBow = false;
		
		Application.LoadLevel("3_MainMenu");
		Destroy(gameObject);

	}	
}
