/// <summary>
/// Runs the main menu: choosing, creating and loading one of three hero slots plus a tutorial slot,
/// and adjusting video, audio and action-button settings. Start resets the shared static fields on
/// mind, labels the slot buttons from PlayerPrefs and mirrors the current quality, fullscreen and
/// resolution into toggle fields, which UI callbacks later flip and SetChanges applies. Creating a
/// hero follows this order: a slot click, a name commit, a dice roll that Update balances to a stat
/// total of 20, exactly five skills, then Summary. The three *PlayerStart methods write and read
/// the slot's PlayerPrefs keys and raise youCanLoad, which Update turns into LoadIt's fade and
/// scene load.
/// </summary>
[System.Serializable]
public class mainmenu : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Panel manager that JetztErst asks to bring in the panel named MainPanel one second after
    /// Start.
    /// </summary>
    public UIPanelManager startmenu;

    /// <summary>
    /// Name entry field for a new hero; Update registers MyCommitDelegate1 as its commit handler.
    /// </summary>
    public UITextField txtField1;

    /// <summary>
    /// Slot buttons for creating (newButton) and loading (loadButton); Start labels both buttons of
    /// a slot with that slot's saved name.
    /// </summary>
    public UIButton newButton1;
    public UIButton loadButton1;
    /// <summary>
    /// Saved name of slot 1 as read in Start, or the text Empty when nothing is stored;
    /// LoadSlot1Clicked compares against that text before arming a load. name2 and name3 work the
    /// same way for slots 2 and 3.
    /// </summary>
    public string name1;

    public UIButton newButton2;
    public UIButton loadButton2;
    public string name2;

    public UIButton newButton3;
    public UIButton loadButton3;
    public string name3;

    /// <summary>
    /// Object whose audio component plays when a filled slot is picked for loading.
    /// </summary>
    public UnityEngine.GameObject gongSound;

    /// <summary>
    /// resolutionShowButton shows the resolution at index stelle as width x height; VideoPlus and
    /// VideoMinus rewrite its text when the index moves.
    /// </summary>
    public UIButton resolutionShowButton;
    public UIButton resolutionPlusButton;
    public UIButton resolutionMinusButton;

    /// <summary>
    /// Radio buttons for quality levels 0 to 5 in that order; Start calls SetState(0) on the one
    /// matching the current level.
    /// </summary>
    public UIRadioBtn t_fastest;
    public UIRadioBtn t_fast;
    public UIRadioBtn t_simple;
    public UIRadioBtn t_good;
    public UIRadioBtn t_beautiful;
    public UIRadioBtn t_fantastic;
    /// <summary>
    /// Fullscreen and action-button placement toggles; Start sets their visual state from the
    /// current screen mode and mind.actionButtonsTop.
    /// </summary>
    public UIStateToggleBtn t_fullscreen;
    public UIStateToggleBtn t_actionUp;
    public UIStateToggleBtn t_actionDown;

    public UIButton soundPlusButton;
    /// <summary>
    /// The minus buttons' labels, not the plus buttons', show the current volume as a whole number
    /// from 0 to 10.
    /// </summary>
    public UIButton soundMinusButton;

    public UIButton musicPlusButton;
    public UIButton musicMinusButton;

    /// <summary>
    /// Prompt line on the creation screen; cleared in Start, then set by ShowHint and by the first
    /// name commit.
    /// </summary>
    public SpriteText title2;

    /// <summary>
    /// Dice button; hidden in Start and by Update whenever diceAktiv is false, shown by
    /// MyCommitDelegate1 once a name is committed.
    /// </summary>
    public UnityEngine.GameObject diceButton;

    /// <summary>
    /// Stat labels on the creation screen, rewritten by Update every frame once the dice have been
    /// rolled.
    /// </summary>
    public SpriteText agiText;
    public SpriteText dexText;
    public SpriteText lucText;
    public SpriteText intText;
    public SpriteText strText;
    public SpriteText hpText;

    /// <summary>
    /// buttonToNew3 becomes enabled only after MakeValues has rolled; buttonToNew4 is enabled only
    /// while exactly five skills are selected.
    /// </summary>
    public UIButton buttonToNew3;
    public UIButton buttonToNew4;

    /// <summary>
    /// Skill toggle buttons whose on and off states are driven by Check1 to Check11.
    /// </summary>
    public UIStateToggleBtn t_Axe;
    public UIStateToggleBtn t_Blunt;
    public UIStateToggleBtn t_Sword;
    public UIStateToggleBtn t_Bow;
    public UIStateToggleBtn t_Xbow;
    public UIStateToggleBtn t_Keen;
    public UIStateToggleBtn t_Quick;
    public UIStateToggleBtn t_Thief;
    public UIStateToggleBtn t_Elements;
    public UIStateToggleBtn t_Regenerate;
    public UIStateToggleBtn t_Heal;

    /// <summary>
    /// Labels of the summary screen, filled by Summary from mind.playerName, skills and the rolled
    /// stats.
    /// </summary>
    public SpriteText nameText;
    public SpriteText skill1Text;
    public SpriteText skill2Text;
    public SpriteText skill3Text;
    public SpriteText skill4Text;
    public SpriteText skill5Text;

    public SpriteText sumAgi;
    public SpriteText sumInt;
    public SpriteText sumDex;
    public SpriteText sumLuc;
    public SpriteText sumStr;
    public SpriteText sumHP;

    /// <summary>
    /// Set by QuitIt; Update clears it and starts the Quit coroutine once per request.
    /// </summary>
    public bool appQuit;

    /// <summary>
    /// Load panel labels and button, reset by LoadScreen and filled by the LoadSlot methods.
    /// </summary>
    public SpriteText loadName;
    public SpriteText loadText;

    public UnityEngine.GameObject loadHeroButton;

	/// <summary>
	/// Slot number used as the prefix of every PlayerPrefs key: 1 to 3 for the visible slots and 4
	/// for the tutorial. For example, with slot 2 the gold amount is stored under the key "2 Gold".
	/// </summary>
	public int _PlayerName = 1;

	/// <summary>
	/// Volumes in the range 0 to 1, changed in steps of 0.1 by the Sound and Music methods and
	/// saved with a hero when one is created.
	/// </summary>
	public float sampleVolume = 1;
	public float power = 1;
	public float musicVolume = 0.5f;
	
	/// <summary>
	/// 1 when action buttons are on top and 0 otherwise; Update derives it from toggle_ButtonsUP
	/// and the create methods store it under ActionButtonsTop.
	/// </summary>
	public int actionbuttonInt;
	
	/// <summary>
	/// Rolled stats. MakeValues draws them and Niveau nudges them one point at a time until
	/// intelligence, strength, dexterity, agility and luck sum to 20; healV holds hitpoints and is
	/// not part of that sum.
	/// </summary>
	public int intV;
	public int strV;
	public int dexV;
	public int agiV;
	public int lucV;
	public int healV;

	/// <summary>
	/// Index 1 to 5 of the stat Niveau tries to change, in the order intelligence, strength,
	/// dexterity, agility, luck; it can be redirected to a later index inside one call.
	/// </summary>
	public int reduce;
	public int increase;
	/// <summary>
	/// Number of skill toggles currently on, kept in step by Check1 to Check11; Update enables
	/// buttonToNew4 only when it is exactly 5.
	/// </summary>
	public int skilladdition;
	/// <summary>
	/// Next free index in skills while ShowSkills fills it.
	/// </summary>
	public int i;
	
	/// <summary>
	/// One flag per skill toggle. ShowSkills turns the flags that are on into entries in skills and
	/// into mind's skill fields.
	/// </summary>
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
	
	public string Namestring;
	/// <summary>
	/// Five display names, matching the count of five skills that Update requires before enabling
	/// buttonToNew4. ShowSkills overwrites from index 0 and leaves later entries as they were.
	/// </summary>
	public string[] skills = new string[5];
	
	/// <summary>
	/// diceAktiv becomes true after the first non-empty name commit. rolledTheDices becomes true
	/// after the first roll, and from then on Update balances and shows the stats every frame.
	/// </summary>
	public bool diceAktiv = false;
	public bool rolledTheDices = false;
	public bool playerSelected = false;
	
	public UnityEngine.Vector2 res;
	/// <summary>
	/// Resolution in effect at Start, used only to find its position in resolutions.
	/// </summary>
	public UnityEngine.Resolution lastRes;
	/// <summary>
	/// Index of the last entry in resolutions, counted in Start; it starts at -1 so that after
	/// counting it equals the entry count minus one.
	/// </summary>
	public int wieviele;
	/// <summary>
	/// Selected index into resolutions. It starts at the current resolution's index, or stays 0 if
	/// no entry equals it, and VideoPlus and VideoMinus wrap it at both ends.
	/// </summary>
	public int stelle;
	
	public UnityEngine.Resolution[] resolutions;

	/// <summary>
	/// Pending video settings. The CheckQuality methods keep the six quality flags mutually
	/// exclusive, and SetChanges is the only place they are applied.
	/// </summary>
	public bool toggle_fullscreen = false;
	public bool toggle_fastest = false;
	public bool toggle_fast = false;
	public bool toggle_simple = false;
	public bool toggle_good = false;
	public bool toggle_beautiful = false;
	public bool toggle_fantastic = false;
	/// <summary>
	/// Pending action-button placement; Start turns on exactly one of the two from
	/// mind.actionButtonsTop.
	/// </summary>
	public bool toggle_ButtonsUP = false;
	public bool toggle_ButtonsDown = false;
	
	/// <summary>
	/// Raised by the three *PlayerStart methods. Update clears it and starts LoadIt, so one request
	/// starts one load.
	/// </summary>
	public bool youCanLoad = false;
	/// <summary>
	/// Update moves this transform to the local origin once the dice are rolled, and to 100 units
	/// up otherwise.
	/// </summary>
	public UnityEngine.Transform tooltipDingen;


	
	/// <summary>
	/// Prepares the menu each time the scene starts. The slot labels, quality radio buttons and
	/// resolution label are filled from state read earlier in this method, so the resolution list
	/// must be counted before the final label reads resolutions[stelle].
	/// </summary>
	public virtual void Start() {
		mind.GUIDIE = false;
		mind.changeScene = false;
		
		// Pushes the inspector default volumes into mind so the game's volume fields match the
		// labels set next; for example Round(0.5 * 10) gives the label 5.
		mind.sfx_volume = sampleVolume;
		mind.music_volume = musicVolume;
		
		musicMinusButton.Text =  "" + UnityEngine.Mathf.Round(musicVolume*10);
		soundMinusButton.Text =  "" + UnityEngine.Mathf.Round(sampleVolume*10);
		mind.EXIT = false;
		
		// Clears every skill flag and sets every skill level to -1. Throughout this class -1 means
		// the skill is not taken and 0 or more means it is, which is how the *PlayerStart methods
		// rebuild the flags.
		mind.playerAdvancedHeal = false;
		mind.playerRegenerateMagic = false;
		mind.playerMagic = false;
		mind.playerSwordMaster = false;
		mind.playerBluntMaster = false;
		mind.playerAxeMaster = false;
		mind.playerThief = false;
		mind.playerQuickReflex = false;
		mind.playerBowExpert = false;
		mind.playerCrossbowExpert = false;
		mind.playerKeenEye = false;
		
		mind.playerMagicSkill = -1;
		mind.playerAdvancedHealSkill = -1;
		mind.playerHealBoostSkill = -1;
		mind.playerRegenerateMagicSkill  = -1;
		mind.playerMagicFocusSkill = -1;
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
		
		// Stat labels stay blank until a roll fills them through Update.
		title2.Text = "";
		agiText.Text = "";
		lucText.Text = "";
		dexText.Text = "";
		intText.Text = "";
		strText.Text = "";
		hpText.Text = "";
		
		// The dice stay hidden until a name is committed.
		diceButton.active = false;
		
		// Both forward buttons start disabled; MakeValues enables the first and Update the second.
		buttonToNew3.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		buttonToNew4.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		
		// Brings in the main panel after a one-second delay without blocking the rest of Start.
		StartCoroutine (JetztErst() );
		
		//Player 1 Menu
		name1 = UnityEngine.PlayerPrefs.GetString("" + 1 + " Player Name");
		// A slot with no stored name is shown as Empty on both of its buttons, and the LoadSlot
		// methods refuse any slot carrying that label.
		if (name1 == "") name1 = "Empty";
		newButton1.Text = name1;
		loadButton1.Text = name1;
		
		//Player 2 Menu
		name2 = UnityEngine.PlayerPrefs.GetString("" + 2 + " Player Name");
		if (name2 == "") name2 = "Empty";
		newButton2.Text = name2;
		loadButton2.Text = name2;
		
		//Player 3 Menu
		name3 = UnityEngine.PlayerPrefs.GetString("" + 3 + " Player Name");
		if (name3 == "") name3 = "Empty";
		newButton3.Text = name3;
		loadButton3.Text = name3;
		
		// Resolution.Equals compares the struct's fields, so stelle is set only where an entry
		// matches the current resolution in all of them.
		lastRes = UnityEngine.Screen.currentResolution;
		resolutions = UnityEngine.Screen.resolutions;
		
		wieviele = -1;
		// Counts entries so that wieviele ends at the last index, while stelle records where the
		// current resolution appears. With four resolutions and the current one third, wieviele
		// ends at 3 and stelle at 2.
		foreach (UnityEngine.Resolution auflösung in resolutions){
			
			wieviele++;
			if(lastRes.Equals(auflösung)) stelle = wieviele;
		}
		
		// Marks the flag and radio button of the active quality level 0 to 5. At most one branch
		// matches, because the level is a single value.
		if(UnityEngine.QualitySettings.GetQualityLevel() == 0){
			toggle_fastest = true;
			t_fastest.SetState (0);
		}
		if(UnityEngine.QualitySettings.GetQualityLevel() == 1){
			toggle_fast = true;
			t_fast.SetState (0);
		}
		if(UnityEngine.QualitySettings.GetQualityLevel() == 2){
			toggle_simple = true;
			t_simple.SetState (0);
		}
		if(UnityEngine.QualitySettings.GetQualityLevel() == 3){
			toggle_good = true;
			t_good.SetState (0);
		}
		if(UnityEngine.QualitySettings.GetQualityLevel() == 4){
			toggle_beautiful = true;
			t_beautiful.SetState (0);
		}
		if(UnityEngine.QualitySettings.GetQualityLevel() == 5){
			toggle_fantastic = true;
			t_fantastic.SetState (0);
		}
		
		// Mirrors the current fullscreen state into the toggle, so SetChanges keeps it unless the
		// user flips it.
		if(UnityEngine.Screen.fullScreen){
			toggle_fullscreen = true;
			t_fullscreen.SetToggleState("on");
		}
		
		// Exactly one of the two placement toggles ends up on, both in the flags and on screen.
		if(mind.actionButtonsTop){
			toggle_ButtonsUP = true;
			t_actionUp.SetToggleState("on");
			toggle_ButtonsDown = false;
			t_actionDown.SetToggleState("off");
		} else {
			toggle_ButtonsUP = false;
			t_actionUp.SetToggleState("off");
			toggle_ButtonsDown = true;
			t_actionDown.SetToggleState("on");
		}
		
		// Shows the resolution found above, or the first entry if the current one was not in the
		// list.
		resolutionShowButton.Text = "" + resolutions[stelle].width + "x" + resolutions[stelle].height;
		
	}

	/// <summary>
	/// Runs every frame and is where the flags set by UI callbacks take effect: placement, pending
	/// load or quit, dice visibility, stat balancing and the fifth-skill gate.
	/// </summary>
	public virtual void Update () {

		// Copies the pending placement into mind every frame, so a placement change reaches mind
		// even before SetChanges runs. actionbuttonInt is the 1 or 0 form that is saved with a new
		// hero.
		if(toggle_ButtonsUP){
			mind.actionButtonsTop = true;
			actionbuttonInt = 1;
		} else {
			mind.actionButtonsTop = false;
			actionbuttonInt = 0;
		}


		// Each flag is cleared before its coroutine starts, so a request starts one coroutine
		// rather than one per frame.
		if(youCanLoad) { youCanLoad = false; StartCoroutine (LoadIt() ); }
		if(appQuit) { appQuit = false; StartCoroutine (Quit() ); }
		txtField1.SetCommitDelegate(MyCommitDelegate1);
		
		// Keeps the dice hidden until MyCommitDelegate1 sets diceAktiv.
		if(!diceAktiv) diceButton.active = false;
		
		if(rolledTheDices){
			
			// Niveau moves one point per frame, so the total reaches 20 over several frames while
			// the labels and mind show the in-between values. For example, rolls summing to 24
			// need four frames of reductions, and rolls summing to 17 need three increases.
			if(intV + strV + dexV + agiV + lucV != 20) Niveau();
			// The balanced stats and hitpoints are pushed into mind every frame after a roll,
			// ready for NewPlayerStart to save.
			mind.playerStrenght = strV;
			mind.playerIntelligence = intV;
			mind.playerDexterity = dexV;
			mind.playerAgility = agiV;
			mind.playerLuck = lucV;
			mind.playerHitpoints = healV;
			
			agiText.Text = "Agility : " + agiV;
			lucText.Text = "Luck : " + lucV;
			dexText.Text = "Dexterity : " + dexV;
			intText.Text = "Intelligence : " + intV;
			strText.Text = "Strength : " + strV;
			hpText.Text = "Hitpoints : " + healV;
			
			// The tooltip transform is shown in place only after a roll and moved away otherwise.
			tooltipDingen.localPosition = new UnityEngine.Vector3(0,0,0);
			
		} else tooltipDingen.localPosition = new UnityEngine.Vector3(0,100,0);
		
		// buttonToNew4 follows skilladdition: it is enabled when exactly five skills are on and
		// disabled in every frame where the count is anything else.
		if(skilladdition == 5 && !buttonToNew4.controlIsEnabled) buttonToNew4.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		if(skilladdition != 5) buttonToNew4.SetControlState(UIButton.CONTROL_STATE.DISABLED);
	}

	/// <summary>
	/// Coroutine started from Start; it waits one second, then brings in the panel named MainPanel.
	/// </summary>
	public virtual System.Collections.IEnumerator JetztErst() {
		
		yield return new UnityEngine.WaitForSeconds(1);
		
		startmenu.BringIn("MainPanel");
	}

	/// <summary>
	/// Resets the load panel so it shows no hero and no load button until a filled slot is picked.
	/// </summary>
	public virtual void LoadScreen() {
		
		loadHeroButton.active = false;
		loadName.Text = "";
		loadText.Text = "";
	}

	/// <summary>
	/// Shows the prompt to press Enter after typing a name.
	/// </summary>
	public virtual void ShowHint() => title2.Text = "Press Enter when done.";

	/// <summary>
	/// Commit handler for the name field, and an empty entry changes nothing. The first non-empty
	/// commit zeroes the stats and asks for a roll. Later commits only replace mind.playerName and
	/// keep the rolled stats, because diceAktiv is already true.
	/// </summary>
	public virtual void MyCommitDelegate1(IKeyFocusable field) {
		if(field.Content.Length > 0) {
			mind.playerName = field.Content;
			if(!diceAktiv){
				intV = 0;
				strV = 0;
				dexV = 0;
				agiV = 0;
				lucV = 0;
				healV = 0;
				title2.Text = "Roll The Dice For Your Stats";
			}
			diceAktiv = true;
			diceButton.active = true;
			
		}
	}

	/// <summary>
	/// Selects slot 1 as the target for a new hero; Slot2Clicked and Slot3Clicked do the same for
	/// slots 2 and 3. Both _PlayerName and mind.playerNumber carry the choice.
	/// </summary>
	public virtual void Slot1Clicked() {
		
		_PlayerName = 1;
		mind.playerNumber = 1;
	}

	public virtual void Slot2Clicked() {
		
		_PlayerName = 2;
		mind.playerNumber = 2;
	}

	public virtual void Slot3Clicked() {
		
		_PlayerName = 3;
		mind.playerNumber = 3;
	}

	/// <summary>
	/// Arms loading of slot 1 only if it holds a saved name: it sets the slot, shows the name with
	/// the ready text, reveals the load button and plays the gong. An empty slot is ignored, so any
	/// earlier choice stays in place.
	/// </summary>
	public virtual void LoadSlot1Clicked() {
		
		if(name1 != "Empty") {
			_PlayerName = 1;
			mind.playerNumber = 1;
			loadName.Text = name1;
			loadText.Text = "is ready to Play";
			loadHeroButton.active = true;
			gongSound.audio.Play();
		}
	}

	/// <summary>
	/// Same steps as LoadSlot1Clicked, for slot 2.
	/// </summary>
	public virtual void LoadSlot2Clicked() {
		
		if(name2 != "Empty") {
			_PlayerName = 2;
			mind.playerNumber = 2;
			loadName.Text = name2;
			loadText.Text = "is ready to Play";
			loadHeroButton.active = true;
			gongSound.audio.Play();
		}
	}

	/// <summary>
	/// Same steps as LoadSlot1Clicked, for slot 3.
	/// </summary>
	public virtual void LoadSlot3Clicked() {
		
		if(name3 != "Empty") {
			_PlayerName = 3;
			mind.playerNumber = 3;
			loadName.Text = name3;
			loadText.Text = "is ready to Play";
			loadHeroButton.active = true;
			gongSound.audio.Play();
		}
	}

	/// <summary>
	/// Rolls new stats. UnityEngine.Random.Range with int arguments excludes the upper bound, so
	/// each stat is 2 to 6 and hitpoints are 20 to 34. The total of 10 to 30 is then corrected to
	/// 20 by Niveau, called from Update. A second roll replaces all values and restarts that
	/// correction.
	/// </summary>
	public virtual void MakeValues() {
		
		intV =  UnityEngine.Random.Range(2, 7);
		strV =  UnityEngine.Random.Range(2, 7);
		dexV =  UnityEngine.Random.Range(2, 7);
		agiV =  UnityEngine.Random.Range(2, 7);
		lucV =  UnityEngine.Random.Range(2, 7);
		healV = UnityEngine.Random.Range(20, 35);
		buttonToNew3.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		rolledTheDices = true;
	}

	/// <summary>
	/// Moves the stat total one point toward 20 per call. A random index from 1 to 5 picks the
	/// stat, and if that stat is already at the bound (2 when lowering, 6 when raising) the choice
	/// passes to the next stat in the chain. The chain ends at luck: if the chosen stat and every
	/// later one sit at the bound, nothing changes and the next frame tries again. Stats stay
	/// within 2 to 6.
	/// </summary>
	public virtual void Niveau() {
		
		if(intV+strV+dexV+agiV+lucV > 20) {
			// Example: with a total of 22, reduce comes out 3 while dexV is 2, so reduce becomes 4
			// and agility drops by one if it is above 2, giving 21.
			reduce = UnityEngine.Random.Range(1, 6);
			// Each line runs only when reduce holds its index, so a redirect set on one line is
			// picked up by the line below it in the same call.
			if(reduce == 1) if (intV > 2) intV--; else reduce = 2;
			if(reduce == 2) if (strV > 2) strV--; else reduce = 3;
			if(reduce == 3) if (dexV > 2) dexV--; else reduce = 4;
			if(reduce == 4) if (agiV > 2) agiV--; else reduce = 5;
			if(reduce == 5) if (lucV > 2) lucV--; else reduce = 1;
			}
		// Checked after the lowering step, so a total that was above 20 can at most reach 20 and
		// this branch does not also run.
		if(intV+strV+dexV+agiV+lucV < 20) {
			increase = UnityEngine.Random.Range(1, 6);
			if(increase == 1) if (intV < 6) intV++; else increase = 2;
			if(increase == 2) if (strV < 6) strV++; else increase = 3;
			if(increase == 3) if (dexV < 6) dexV++; else increase = 4;
			if(increase == 4) if (agiV < 6) agiV++; else increase = 5;
			if(increase == 5) if (lucV < 6) lucV++; else increase = 1;
			}
	}

	/// <summary>
	/// Toggles advanced heal and keeps skilladdition equal to the number of skills that are on.
	/// Check2, Check3, Check7, Check8 and Check11 work the same way for their own skills.
	/// </summary>
	public virtual void Check1() {
		
		if(!toggle_adv_heal){
			toggle_adv_heal = true;
			t_Heal.SetToggleState("on");
			skilladdition++;
		} else {
			toggle_adv_heal = false;
			t_Heal.SetToggleState("off");
			skilladdition--;
		}
	}

	public virtual void Check2() {
		
		if(!toggle_reg_magic){
			toggle_reg_magic = true;
			t_Regenerate.SetToggleState("on");
			skilladdition++;
		} else {
			toggle_reg_magic = false;
			t_Regenerate.SetToggleState("off");
			skilladdition--;
		}
	}

	public virtual void Check3() {
		
		if(!toggle_magic){
			toggle_magic = true;
			t_Elements.SetToggleState("on");
			skilladdition++;
		} else {
			toggle_magic = false;
			t_Elements.SetToggleState("off");
			skilladdition--;
		}
	}

	/// <summary>
	/// Turns sword mastery on or off. Sword, blunt and axe mastery exclude each other: turning one
	/// on switches off whichever of the other two is on and takes back its count, so the count
	/// rises by one only when none was on. Example: with axe on and a count of 3, Check4 leaves
	/// sword on, axe off and the count at 3.
	/// </summary>
	public virtual void Check4() {
		
		if(!toggle_sw_master){
			toggle_sw_master = true;
			t_Sword.SetToggleState("on");
			if(toggle_axe_master) {
				t_Axe.SetToggleState("off");
				toggle_axe_master = false;
				skilladdition--;
			}
			if(toggle_blunt_master) {
				t_Blunt.SetToggleState("off");
				toggle_blunt_master = false;
				skilladdition--;
			}
			skilladdition++;
		} else {
			t_Sword.SetToggleState("off");
			toggle_sw_master = false;
			skilladdition--;
		}
	}

	/// <summary>
	/// Blunt-mastery side of the three-way exclusion described for Check4.
	/// </summary>
	public virtual void Check5() {
		
		if(!toggle_blunt_master){
			toggle_blunt_master = true;
			t_Blunt.SetToggleState("on");
			if(toggle_axe_master) {
				t_Axe.SetToggleState("off");
				toggle_axe_master = false;
				skilladdition--;
			}
			if(toggle_sw_master) {
				t_Sword.SetToggleState("off");
				toggle_sw_master = false;
				skilladdition--;
			}
			skilladdition++;
		} else {
			t_Blunt.SetToggleState("off");
			toggle_blunt_master = false;
			skilladdition--;
		}
	}

	/// <summary>
	/// Axe-mastery side of the same three-way exclusion.
	/// </summary>
	public virtual void Check6() {
		
		if(!toggle_axe_master){
			toggle_axe_master = true;
			t_Axe.SetToggleState("on");
			if(toggle_blunt_master) {
				t_Blunt.SetToggleState("off");
				toggle_blunt_master = false;
				skilladdition--;
			}
			if(toggle_sw_master) {
				t_Sword.SetToggleState("off");
				toggle_sw_master = false;
				skilladdition--;
			}
			skilladdition++;
		} else {
			t_Axe.SetToggleState("off");
			toggle_axe_master = false;
			skilladdition--;
		}
	}

	public virtual void Check7() {
		
		if(!toggle_thief){
			toggle_thief = true;
			t_Thief.SetToggleState("on");
			skilladdition++;
		} else {
			t_Thief.SetToggleState("off");
			toggle_thief = false;
			skilladdition--;
		}
	}

	public virtual void Check8() {
		
		if(!toggle_quick_reflex){
			toggle_quick_reflex = true;
			t_Quick.SetToggleState("on");
			skilladdition++;
		} else {
			t_Quick.SetToggleState("off");
			toggle_quick_reflex = false;
			skilladdition--;
		}
	}

	/// <summary>
	/// Bow and crossbow expertise exclude each other in the same way as the melee masteries;
	/// Check10 is the crossbow side.
	/// </summary>
	public virtual void Check9() {
		
		if(!toggle_bow_expert){
			toggle_bow_expert = true;
			t_Bow.SetToggleState("on");
			if(toggle_cross_expert) {
				toggle_cross_expert = false;
				t_Xbow.SetToggleState("off");
				skilladdition--;
			}
			skilladdition++;
		} else {
			t_Bow.SetToggleState("off");
			toggle_bow_expert = false;
			skilladdition--;
		}
	}

	public virtual void Check10() {
		
		if(!toggle_cross_expert){
			toggle_cross_expert = true;
			t_Xbow.SetToggleState("on");
			if(toggle_bow_expert) {
				toggle_bow_expert = false;
				t_Bow.SetToggleState("off");
				skilladdition--;
			}
			skilladdition++;
		} else {
			toggle_cross_expert = false;
			t_Xbow.SetToggleState("off");
			skilladdition--;
		}
	}

	public virtual void Check11() {
		
		if(!toggle_keen_eye){
			toggle_keen_eye = true;
			t_Keen.SetToggleState("on");
			skilladdition++;
		} else {
			toggle_keen_eye = false;
			t_Keen.SetToggleState("off");
			skilladdition--;
		}
	}

	/// <summary>
	/// Fills the summary screen. ShowSkills runs first because it fills skills and mind's skill
	/// fields, which the labels here and NewPlayerStart afterwards read. The stat labels show the
	/// balanced values from the roll.
	/// </summary>
	public virtual void Summary() {
		
		ShowSkills();
		
		nameText.Text = mind.playerName;
		skill1Text.Text = skills[0];
		skill2Text.Text = skills[1];
		skill3Text.Text = skills[2];
		skill4Text.Text = skills[3];
		skill5Text.Text = skills[4];
		
		sumAgi.Text = "Agility : " + agiV;
		sumInt.Text = "Intelligence : " + intV;
		sumDex.Text = "Dexterity : " + dexV;
		sumLuc.Text = "Luck : " + lucV;
		sumStr.Text = "Strength : " + strV;
		sumHP.Text = "Hitpoints : " + healV;
	}

	/// <summary>
	/// Rebuilds the chosen skills from the toggle flags. It first clears every skill flag and level
	/// in mind, so running it again after a change leaves nothing behind. It then walks the flags
	/// in a fixed order, and for each flag that is on it writes the display name at skills[i], sets
	/// the mind flag and sets the level to 0. Entries come out in this order, not in click order.
	/// </summary>
	public virtual void ShowSkills() {
		
		i = 0;

		mind.playerAdvancedHeal = false;
		mind.playerRegenerateMagic = false;
		mind.playerMagic = false;
		mind.playerSwordMaster = false;
		mind.playerBluntMaster = false;
		mind.playerAxeMaster = false;
		mind.playerThief = false;
		mind.playerQuickReflex = false;
		mind.playerBowExpert = false;
		mind.playerCrossbowExpert = false;
		mind.playerKeenEye = false;
		mind.playerAdvancedHealSkill = -1;
		mind.playerRegenerateMagicSkill = -1;
		mind.playerMagicSkill = -1;
		mind.playerSwordMasterSkill = -1;
		mind.playerBluntMasterSkill = -1;
		mind.playerAxeMasterSkill = -1;
		mind.playerThiefSkill = -1;
		mind.playerQuickReflexSkill = -1;
		mind.playerBowExpertSkill = -1;
		mind.playerCrossbowExpertSkill = -1;
		mind.playerKeenEyeSkill = -1;

		if(toggle_adv_heal) {
			skills[i] = "Advanced Heal";
			mind.playerAdvancedHeal = true;
			mind.playerAdvancedHealSkill = 0;
			i++;
		}
		if(toggle_reg_magic) {
			skills[i] = "Regenerate Magic";
			mind.playerRegenerateMagic = true;
			mind.playerRegenerateMagicSkill = 0;
			i++;
		}
		if(toggle_magic) {
			skills[i] = "Master Of The Elements";
			mind.playerMagic = true;
			mind.playerMagicSkill = 0;
			i++;
		}
		if(toggle_sw_master) {
			skills[i] = "Sword Master";
			mind.playerSwordMaster = true;
			mind.playerSwordMasterSkill = 0;
			i++;
		}
		if(toggle_blunt_master) {
			skills[i] = "Blunt Weapon Master";
			mind.playerBluntMaster = true;
			mind.playerBluntMasterSkill = 0;
			i++;
		}
		if(toggle_axe_master) {
			skills[i] = "Axe Master";
			mind.playerAxeMaster = true;
			mind.playerAxeMasterSkill = 0;
			i++;
		}
		if(toggle_thief) {
			skills[i] = "Thief";
			mind.playerThief = true;
			mind.playerThiefSkill = 0;
			i++;
		}
		if(toggle_quick_reflex) {
			skills[i] = "Quick Reflex";
			mind.playerQuickReflex = true;
			mind.playerQuickReflexSkill = 0;
			i++;
		}
		if(toggle_bow_expert) {
			skills[i] = "Bow Expert";
			mind.playerBowExpert = true;
			mind.playerBowExpertSkill = 0;
			i++;
		}
		if(toggle_cross_expert) {
			skills[i] = "Crossbow Expert";
			mind.playerCrossbowExpert = true;
			mind.playerCrossbowExpertSkill = 0;
			i++;
		}
		if(toggle_keen_eye) {
			skills[i] = "Keen Eye";
			mind.playerKeenEye = true;
			mind.playerKeenEyeSkill = 0;
			i++;
		}
	}

	/// <summary>
	/// Creates a fresh save for slot _PlayerName and loads it into mind. It writes a full set of
	/// starting keys built from the stats and skill levels already in mind, reads them back, and
	/// finally raises youCanLoad so Update starts LoadIt. It depends on ShowSkills having set the
	/// skill levels, because the saved skill keys and the starting weapon entry come from them.
	/// </summary>
	public virtual void NewPlayerStart() {
		
		// One fixed name gets preset high stats here, before they are saved below, and further
		// changes after the defaults are written.
		if(mind.playerName == "SirSample") {
			mind.playerStrenght = 30;
			mind.playerDexterity = 30;
			mind.playerIntelligence = 30;
			mind.playerLuck = 30;
			mind.playerHitpoints = 150;
		}
		
		// Neither special name is saved as the slot name here; each is replaced further down by
		// its own fixed name, which is saved instead.
		if(mind.playerName != "SirSample" &&  mind.playerName != "SackVollGold") UnityEngine.PlayerPrefs.SetString(_PlayerName + " Player Name" , mind.playerName);
		
		// Defaults for a new hero: level 1, the stats from mind, armour 10 and no money. Any keys
		// already present for this slot are overwritten.
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " allQuests" , 0);
		
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Level" , 1);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Strenght" , mind.playerStrenght);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Dexterity" , mind.playerDexterity);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Intelligence" , mind.playerIntelligence);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Agility" , mind.playerAgility);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Luck" , mind.playerLuck);
		UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " Units" , 2);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Hitpoints" , mind.playerHitpoints);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Armour" , 10);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " ExperiencePoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Gold" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Silver" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Copper" , 0);
		
		// Runs after the defaults, so these values replace the zero gold and armour 10 just
		// written, and the hero is renamed in both the save and mind.
		if(mind.playerName == "SirSample") {
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Gold" , 10000);
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Armour" , 30);
			UnityEngine.PlayerPrefs.SetString(_PlayerName + " Player Name", " Master Blaster ");
			mind.playerName = " Master Blaster ";
		}
		
		if(mind.playerName == "SackVollGold") {
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Gold" , 5000);
			UnityEngine.PlayerPrefs.SetString(_PlayerName + " Player Name", "Kroesus");
			mind.playerName = "Kroesus";
		}
		
		// A new hero starts in room 1 with both the active and the last quest set to Town.
		UnityEngine.PlayerPrefs.SetString(_PlayerName + " ActiveQuest" , "Town");
		UnityEngine.PlayerPrefs.SetString(_PlayerName + " LastQuest" , "Town");
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " room" , 1);
		// Saves the menu's current volumes and button placement with the hero.
		UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " MusicVolume" , musicVolume);
		UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " SFXVolume" , sampleVolume);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " ActionButtonsTop" , actionbuttonInt);
		
		// Resets every per-slot counter kept under these keys to 0, so a slot reused for a new
		// hero starts clean.
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Enc1" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Enc2" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Enc3" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Enc4" , 0);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest1" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest2" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest3" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest4" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest5" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest6" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest7" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest8" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest9" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest10" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest11" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest12" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest13" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest14" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest15" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest16" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest17" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest18" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest19" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest20" , 0);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster1" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster2" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster3" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster4" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster5" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster6" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster7" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster8" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster9" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster10" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster11" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster12" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster13" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster14" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster15" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " zombie" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster16" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster17" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster18" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster19" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster20" , 0);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " loots" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " f_traps" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " d_traps" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " chests" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " pass" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " huntingmonster" , 0);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " magicskills" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " bowkills" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " xbowkills" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " swordkills" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " axekills" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " bluntkills" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " summa" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " healpoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " healcopper" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " healsilver" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " healgold" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " killed_by_trap" , 0);
		
		// Each skill level is -1 when not taken or 0 when chosen, as set by ShowSkills.
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " AdvancedHealSkill" , mind.playerAdvancedHealSkill);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " RegenerateMagicSkill" , mind.playerRegenerateMagicSkill);
		
		// A new hero starts with no magic type set.
		UnityEngine.PlayerPrefs.SetString(_PlayerName + " MagicTypeSet" , "");
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagicSkill" , mind.playerMagicSkill);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " SwordMasterSkill" , mind.playerSwordMasterSkill);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " BluntMasterSkill" , mind.playerBluntMasterSkill);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " AxeMasterSkill" , mind.playerAxeMasterSkill);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " ThiefSkill" , mind.playerThiefSkill);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " QuickReflexSkill" , mind.playerQuickReflexSkill);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " BowExpertSkill" , mind.playerBowExpertSkill);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " CrossbowExpertSkill" , mind.playerCrossbowExpertSkill);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " KeenEyeSkill" , mind.playerKeenEyeSkill);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " AdvancedHealSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " RegenerateMagicSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagicSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " SwordMasterSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " BluntMasterSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " AxeMasterSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " ThiefSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " QuickReflexSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " BowExpertSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " CrossbowExpertSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " KeenEyeSkillPoints" , 0);
		
		// Magic and heal levels start at 5, the bow and crossbow arrow counts at 1, and lock picks
		// at 0.
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagicHealLevel" , 5);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagicLevel" , 5);
		UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " LootWeight" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " LootGold" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " LootSilver" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " LootCopper" , 0);
		UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " InvWeight" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " BowArrows" , 1);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " XBowArrows" , 1);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " LockPicks" , 0);
		
		// Saves mind's current level-up points as they stand, without resetting them.
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " levelupSkillpoints" , mind.levelupSkillpoints);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " levelupStatspoints" , mind.levelupStatspoints);
		
		// Fixed starting values for the heal and magic selectors and types, read back below into
		// mind.pHealSelector, mind.pMagicSelector, mind.magicType and mind.healType.
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Healselectorx" , 532);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Healselectory" , 642);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Magicselectorx" , -1000);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Magicselectory" , -1000);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagicType" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " HealType" , 1220);
		
		// Fills all 30 inventory slots (0 to 29) with 9999 and all 11 magic slots (0 to 10) with 0
		// first, so the specific writes that follow replace only their own slots.
		for (int slot=0; slot<30; slot++) UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot" + slot + "", 9999);
		
		for (int x=0; x<11; x++) {
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagSlot" + x + "", 0);
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagSet" + x + "", 0);
		}
		
		// Starting entries written over the filled defaults: one magic slot marked as set, and
		// three inventory slots.
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagSlot1" , 1220);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagSet1" , 1);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot15" , 1100);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot16" , 1000);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot23" , 500);
		
		// The value in inventory slot 19 and the starting weight depend on the melee mastery: 400
		// and 6.5 with neither blunt nor axe, 401 and 6.7 with blunt, 403 and 7.5 with axe. Check5
		// and Check6 exclude each other, so at most one of the last two branches applies.
		if(mind.playerBluntMasterSkill < 0 && mind.playerAxeMasterSkill < 0) {
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot19" , 400);
			UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " InvWeight" , 6.5f);
		}
		if(mind.playerBluntMasterSkill >= 0) {
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot19" , 401);
			UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " InvWeight" , 6.7f);
		}
		if(mind.playerAxeMasterSkill >= 0) {
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot19" , 403);
			UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " InvWeight" , 7.5f);
		}
		
		// Reads the saved keys back into mind, so mind ends up holding what was stored, including
		// a renamed special name. Keys not written in this method, such as levelupManapoints, come
		// back as PlayerPrefs' default of 0.
		mind.playerName = UnityEngine.PlayerPrefs.GetString(_PlayerName + " Player Name");
		mind.allQuests = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " allQuests");
		mind.playerLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Level");
		mind.playerStrenght = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Strenght");
		mind.playerDexterity = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Dexterity");
		mind.playerIntelligence = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Intelligence");
		mind.playerAgility = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Agility");
		mind.playerLuck = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Luck");
		mind.playerUnits = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " Units");
		mind.playerHitpoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Hitpoints");
		mind.playerArmour = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Armour");
		mind.playerExperiencePoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ExperiencePoints");
		mind.playerGold = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Gold");
		mind.playerSilver = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Silver");
		mind.playerCopper = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Copper");
		mind.playerActiveQuest = UnityEngine.PlayerPrefs.GetString(_PlayerName + " ActiveQuest");
		mind.playerLastQuest = UnityEngine.PlayerPrefs.GetString(_PlayerName + " LastQuest");
		mind.playerRoom = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " room");
		mind.music_volume = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " MusicVolume");
		mind.sfx_volume = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " SFXVolume");
		
		// Placement is stored as an int; only 1 means top.
		if(UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ActionButtonsTop") == 1) mind.actionButtonsTop = true; else mind.actionButtonsTop = false;
		 
		mind.playerAdvancedHealSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkill");
		mind.playerRegenerateMagicSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkill");
		
		mind.magicTypeSet = UnityEngine.PlayerPrefs.GetString(_PlayerName + " MagicTypeSet");
		mind.playerMagicSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicSkill");
		mind.playerSwordMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkill");
		mind.playerBluntMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkill");
		mind.playerAxeMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkill");
		mind.playerThiefSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ThiefSkill");
		mind.playerQuickReflexSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkill");
		mind.playerBowExpertSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowExpertSkill");
		mind.playerCrossbowExpertSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkill");
		mind.playerKeenEyeSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkill");
		
		mind.playerAdvancedHealSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkillPoints");
		mind.playerRegenerateMagicSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkillPoints");
		mind.playerMagicFocusSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicFocusSkillPoints");
		mind.playerSwordMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkillPoints");
		mind.playerBluntMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkillPoints");
		mind.playerAxeMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkillPoints");
		mind.playerThiefSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ThiefSkillPoints");
		mind.playerQuickReflexSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkillPoints");
		mind.playerBowExpertSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowExpertSkillPoints");
		mind.playerCrossbowExpertSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkillPoints");
		mind.playerKeenEyeSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkillPoints");
		
		mind.playerMagicHealLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicHealLevel");
		mind.playerMagicLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicLevel");
		
		mind.loot_weight = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " LootWeight");
		mind.loot_gold = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootGold");
		mind.loot_silver = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootSilver");
		mind.loot_copper = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootCopper");
		
		mind.weightForShop = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " InvWeight");
		
		mind.playerBowArrows = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowArrows");
		mind.playerXBowArrows = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " XBowArrows");
		mind.playerLockPicks = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LockPicks");
		
		mind.levelupSkillpoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " levelupSkillpoints");
		mind.levelupStatspoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " levelupStatspoints");
		mind.levelupManapoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " levelupManapoints");
		
		// A second read of the same keys. This pass writes Town as the last quest and assigns it
		// directly, which matches the value already saved for a new hero.
		mind.playerLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Level");
		mind.playerStrenght = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Strenght");
		mind.playerDexterity = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Dexterity");
		mind.playerIntelligence = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Intelligence");
		mind.playerAgility = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Agility");
		mind.playerLuck = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Luck");
		mind.playerUnits = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " Units");
		mind.playerHitpoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Hitpoints");
		mind.playerArmour = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Armour");
		mind.playerExperiencePoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ExperiencePoints");
		mind.playerGold = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Gold");
		mind.playerSilver = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Silver");
		mind.playerCopper = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Copper");
		mind.playerActiveQuest = UnityEngine.PlayerPrefs.GetString(_PlayerName + " ActiveQuest");
		UnityEngine.PlayerPrefs.SetString(_PlayerName + " LastQuest" , "Town");
		mind.playerLastQuest = "Town";
		mind.playerRoom = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " room");
		mind.music_volume = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " MusicVolume");
		mind.sfx_volume = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " SFXVolume");
		
		if(UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ActionButtonsTop") == 1) mind.actionButtonsTop = true; else mind.actionButtonsTop = false;
		 
		mind.playerAdvancedHealSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkill");
		mind.playerRegenerateMagicSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkill");
		
		mind.magicTypeSet = UnityEngine.PlayerPrefs.GetString(_PlayerName + " MagicTypeSet");
		mind.playerMagicSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicSkill");
		mind.playerSwordMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkill");
		mind.playerBluntMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkill");
		mind.playerAxeMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkill");
		mind.playerThiefSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ThiefSkill");
		mind.playerQuickReflexSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkill");
		mind.playerBowExpertSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowExpertSkill");
		mind.playerCrossbowExpertSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkill");
		mind.playerKeenEyeSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkill");
		
		mind.playerAdvancedHealSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkillPoints");
		mind.playerRegenerateMagicSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkillPoints");
		mind.playerMagicSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicSkillPoints");
		mind.playerSwordMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkillPoints");
		mind.playerBluntMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkillPoints");
		mind.playerAxeMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkillPoints");
		mind.playerThiefSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ThiefSkillPoints");
		mind.playerQuickReflexSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkillPoints");
		mind.playerBowExpertSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowExpertSkillPoints");
		mind.playerCrossbowExpertSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkillPoints");
		mind.playerKeenEyeSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkillPoints");
		
		mind.playerMagicHealLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicHealLevel");
		mind.playerMagicLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicLevel");
		
		mind.loot_weight = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " LootWeight");
		mind.loot_gold = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootGold");
		mind.loot_silver = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootSilver");
		mind.loot_copper = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootCopper");
		
		mind.weightForShop = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " InvWeight");
		
		mind.playerBowArrows = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowArrows");
		mind.playerXBowArrows = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " XBowArrows");
		
		// Derives each skill flag from its level, where 0 or more means taken. Flags are only set
		// to true here, so they rely on ShowSkills having cleared them.
		if(mind.playerAdvancedHealSkill >= 0) mind.playerAdvancedHeal = true;
		if(mind.playerRegenerateMagicSkill >= 0) mind.playerRegenerateMagic = true;
		if(mind.playerMagicSkill >= 0) mind.playerMagic = true;
		if(mind.playerSwordMasterSkill >= 0) mind.playerSwordMaster = true;
		if(mind.playerBluntMasterSkill >= 0) mind.playerBluntMaster = true;
		if(mind.playerAxeMasterSkill >= 0) mind.playerAxeMaster = true;
		if(mind.playerThiefSkill >= 0) mind.playerThief = true;
		if(mind.playerQuickReflexSkill >= 0) mind.playerQuickReflex = true;
		if(mind.playerBowExpertSkill >= 0) mind.playerBowExpert = true;
		if(mind.playerCrossbowExpertSkill >= 0) mind.playerCrossbowExpert = true;
		if(mind.playerKeenEyeSkill >= 0) mind.playerKeenEye = true;
		
		// Selector positions are stored as ints and assigned to the x and y components.
		mind.pHealSelector.x = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Healselectorx");
		mind.pHealSelector.y = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Healselectory");
		mind.pMagicSelector.x = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Magicselectorx");
		mind.pMagicSelector.y = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Magicselectory");
		mind.magicType = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicType");
		mind.healType = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " HealType");
		
		if(mind.playerAdvancedHealSkill >= 0) mind.playerAdvancedHeal = true;
		if(mind.playerRegenerateMagicSkill >= 0) mind.playerRegenerateMagic = true;
		if(mind.playerMagicSkill >= 0) mind.playerMagic = true;
		if(mind.playerSwordMasterSkill >= 0) mind.playerSwordMaster = true;
		if(mind.playerBluntMasterSkill >= 0) mind.playerBluntMaster = true;
		if(mind.playerAxeMasterSkill >= 0) mind.playerAxeMaster = true;
		if(mind.playerThiefSkill >= 0) mind.playerThief = true;
		if(mind.playerQuickReflexSkill >= 0) mind.playerQuickReflex = true;
		if(mind.playerBowExpertSkill >= 0) mind.playerBowExpert = true;
		if(mind.playerCrossbowExpertSkill >= 0) mind.playerCrossbowExpert = true;
		if(mind.playerKeenEyeSkill >= 0) mind.playerKeenEye = true;
		
		// Update picks this up on the next frame and starts LoadIt.
		youCanLoad = true;
	}

	/// <summary>
	/// Loads an existing save for slot _PlayerName into mind. The only thing it writes is the last
	/// quest, which is reset to Town. Like NewPlayerStart, it derives skill flags from levels of 0
	/// or more and ends by raising youCanLoad. A slot that was never saved reads back PlayerPrefs'
	/// defaults of 0 for numbers; the LoadSlot methods show the load button only for named slots.
	/// </summary>
	public virtual void OldPlayerStart() {
		
		mind.allQuests = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " allQuests");
		mind.playerName = UnityEngine.PlayerPrefs.GetString(_PlayerName + " Player Name");
		mind.playerLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Level");
		mind.playerStrenght = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Strenght");
		mind.playerDexterity = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Dexterity");
		mind.playerIntelligence = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Intelligence");
		mind.playerAgility = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Agility");
		mind.playerLuck = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Luck");
		mind.playerUnits = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " Units");
		mind.playerHitpoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Hitpoints");
		mind.playerArmour = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Armour");
		mind.playerExperiencePoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ExperiencePoints");
		mind.playerGold = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Gold");
		mind.playerSilver = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Silver");
		mind.playerCopper = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Copper");
		mind.playerActiveQuest = UnityEngine.PlayerPrefs.GetString(_PlayerName + " ActiveQuest");
		// On load the last quest is reset to Town in both the save and mind, whatever was stored
		// before.
		UnityEngine.PlayerPrefs.SetString(_PlayerName + " LastQuest" , "Town");
		mind.playerLastQuest = "Town";
		mind.playerRoom = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " room");
		mind.music_volume = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " MusicVolume");
		mind.sfx_volume = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " SFXVolume");
		
		if(UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ActionButtonsTop") == 1) mind.actionButtonsTop = true; else mind.actionButtonsTop = false;
		 
		mind.playerAdvancedHealSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkill");
		mind.playerRegenerateMagicSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkill");
		
		mind.magicTypeSet = UnityEngine.PlayerPrefs.GetString(_PlayerName + " MagicTypeSet");
		mind.playerMagicSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicSkill");
		mind.playerSwordMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkill");
		mind.playerBluntMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkill");
		mind.playerAxeMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkill");
		mind.playerThiefSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ThiefSkill");
		mind.playerQuickReflexSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkill");
		mind.playerBowExpertSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowExpertSkill");
		mind.playerCrossbowExpertSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkill");
		mind.playerKeenEyeSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkill");
		
		mind.playerAdvancedHealSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkillPoints");
		mind.playerRegenerateMagicSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkillPoints");
		mind.playerMagicSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicSkillPoints");
		mind.playerSwordMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkillPoints");
		mind.playerBluntMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkillPoints");
		mind.playerAxeMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkillPoints");
		mind.playerThiefSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ThiefSkillPoints");
		mind.playerQuickReflexSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkillPoints");
		mind.playerBowExpertSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowExpertSkillPoints");
		mind.playerCrossbowExpertSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkillPoints");
		mind.playerKeenEyeSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkillPoints");
		
		mind.playerMagicHealLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicHealLevel");
		mind.playerMagicLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicLevel");
		
		mind.loot_weight = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " LootWeight");
		mind.loot_gold = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootGold");
		mind.loot_silver = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootSilver");
		mind.loot_copper = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootCopper");
		
		mind.weightForShop = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " InvWeight");
		
		mind.playerBowArrows = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowArrows");
		mind.playerXBowArrows = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " XBowArrows");
		
		// Lock picks and the level-up points are read here as well; a missing key reads back as 0.
		mind.playerLockPicks = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LockPicks");
		
		mind.levelupSkillpoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " levelupSkillpoints");
		mind.levelupStatspoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " levelupStatspoints");
		mind.levelupManapoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " levelupManapoints");
		
		mind.pHealSelector.x = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Healselectorx");
		mind.pHealSelector.y = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Healselectory");
		mind.pMagicSelector.x = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Magicselectorx");
		mind.pMagicSelector.y = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Magicselectory");
		mind.magicType = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicType");
		mind.healType = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " HealType");
		
		// Only sets flags to true. A flag is never cleared here, so this relies on Start having
		// cleared all of them when the menu opened.
		if(mind.playerAdvancedHealSkill >= 0) mind.playerAdvancedHeal = true;
		if(mind.playerRegenerateMagicSkill >= 0) mind.playerRegenerateMagic = true;
		if(mind.playerMagicSkill >= 0) mind.playerMagic = true;
		if(mind.playerSwordMasterSkill >= 0) mind.playerSwordMaster = true;
		if(mind.playerBluntMasterSkill >= 0) mind.playerBluntMaster = true;
		if(mind.playerAxeMasterSkill >= 0) mind.playerAxeMaster = true;
		if(mind.playerThiefSkill >= 0) mind.playerThief = true;
		if(mind.playerQuickReflexSkill >= 0) mind.playerQuickReflex = true;
		if(mind.playerBowExpertSkill >= 0) mind.playerBowExpert = true;
		if(mind.playerCrossbowExpertSkill >= 0) mind.playerCrossbowExpert = true;
		if(mind.playerKeenEyeSkill >= 0) mind.playerKeenEye = true;
		
		// Update picks this up on the next frame and starts LoadIt.
		youCanLoad = true;
	}

	/// <summary>
	/// Builds and loads a fixed tutorial hero in slot 4, which is separate from the three visible
	/// slots and is rewritten on every call. Stats, skills, items and the active quest are
	/// hard-coded rather than rolled, and mind.tutorialGoal is reset to 0. As in NewPlayerStart,
	/// the keys are then read back into mind and youCanLoad is raised.
	/// </summary>
	public virtual void TutorialPlayerStart() {
		
		mind.playerNumber = 4;
		_PlayerName = 4;

		mind.tutorialGoal = 0;
		mind.playerName = "Tutorialis";
		// The tutorial name is saved under slot 4 only and never shown on the three slot buttons,
		// which Start reads from slots 1 to 3.
		UnityEngine.PlayerPrefs.SetString(_PlayerName + " Player Name" , "Tutorialis");
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Level" , 1);
		// Fixed tutorial stats sum to 18, and hitpoints are 25 rather than a rolled value.
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Strenght" , 4);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Dexterity" , 3);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Intelligence" , 4);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Agility" , 4);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Luck" , 3);
		UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " Units" , 2);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Hitpoints" , 25);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Armour" , 10);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " ExperiencePoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Gold" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Silver" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Copper" , 0);
		// The tutorial hero starts with Tutorial as its active quest. The last quest is Town, and
		// the read-back below sets it to Town again.
		UnityEngine.PlayerPrefs.SetString(_PlayerName + " ActiveQuest" , "Tutorial");
		UnityEngine.PlayerPrefs.SetString(_PlayerName + " LastQuest" , "Town");
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " room" , 1);
		UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " MusicVolume" , musicVolume);
		UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " SFXVolume" , sampleVolume);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " ActionButtonsTop" , actionbuttonInt);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Enc1" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Enc2" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Enc3" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Enc4" , 0);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest1" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest2" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest3" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest4" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest5" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest6" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest7" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest8" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest9" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest10" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest11" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest12" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest13" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest14" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest15" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest16" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest17" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest18" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest19" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Quest20" , 0);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster1" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster2" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster3" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster4" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster5" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster6" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster7" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster8" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster9" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster10" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster11" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster12" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster13" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster14" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster15" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " zombie" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster16" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster17" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster18" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster19" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " monster20" , 0);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " loots" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " f_traps" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " d_traps" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " chests" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " pass" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " huntingmonster" , 0);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " magicskills" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " bowkills" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " xbowkills" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " swordkills" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " axekills" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " bluntkills" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " summa" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " healpoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " healcopper" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " healsilver" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " healgold" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " killed_by_trap" , 0);
		
		// Tutorial skill levels are fixed: 0 for advanced heal, sword mastery, thief, crossbow and
		// keen eye, and -1 for the rest. The flags follow from these when the keys are read back.
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " AdvancedHealSkill" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " RegenerateMagicSkill" , -1);
		// Unlike a new hero, the tutorial starts with fire as its magic type and with its own
		// magic selector position and type.
		UnityEngine.PlayerPrefs.SetString(_PlayerName + " MagicTypeSet" , "fire");
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagicSkill" , -1);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " SwordMasterSkill" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " BluntMasterSkill" , -1);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " AxeMasterSkill" , -1);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " ThiefSkill" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " QuickReflexSkill" , -1);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " BowExpertSkill" , -1);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " CrossbowExpertSkill" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " KeenEyeSkill" , 0);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " AdvancedHealSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " RegenerateMagicSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagicSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " SwordMasterSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " BluntMasterSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " AxeMasterSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " ThiefSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " QuickReflexSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " BowExpertSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " CrossbowExpertSkillPoints" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " KeenEyeSkillPoints" , 0);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagicHealLevel" , 5);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagicLevel" , 5);
		UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " LootWeight" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " LootGold" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " LootSilver" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " LootCopper" , 0);
		UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " InvWeight" , 0);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " BowArrows" , 1);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " XBowArrows" , 1);
		// The tutorial hero starts with 5 lock picks, where a new hero gets 0.
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " LockPicks" , 5);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " levelupSkillpoints" , mind.levelupSkillpoints);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " levelupStatspoints" , mind.levelupStatspoints);
		
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Healselectorx" , 532);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Healselectory" , 642);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Magicselectorx" , 532);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " Magicselectory" , 712);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagicType" , 1200);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " HealType" , 1220);
		
		// Same default fill as in NewPlayerStart: 9999 in all 30 inventory slots and 0 in all 11
		// magic slots, before the specific entries.
		for (int slot=0; slot<30; slot++) UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot" + slot + "", 9999);
		
		for (int x=0; x<11; x++) {
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagSlot" + x + "", 0);
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagSet" + x + "", 0);
		}
		
		// The tutorial adds a second magic entry in MagSlot5 and places its items in different
		// inventory slots from a new hero.
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagSlot1" , 1220);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagSet1" , 1);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagSlot5" , 1200);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " MagSet5" , 1);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot18" , 1100);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot19" , 1000);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot26" , 500);
		UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot21" , 600);
		
		// Same three-way choice of value and starting weight as in NewPlayerStart, here written to
		// inventory slot 22.
		if(mind.playerBluntMasterSkill < 0 && mind.playerAxeMasterSkill < 0) {
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot22" , 400);
			UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " InvWeight" , 6.5f);
		}
		if(mind.playerBluntMasterSkill >= 0) {
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot22" , 401);
			UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " InvWeight" , 6.7f);
		}
		if(mind.playerAxeMasterSkill >= 0) {
			UnityEngine.PlayerPrefs.SetInt(_PlayerName + " InvSlot22" , 403);
			UnityEngine.PlayerPrefs.SetFloat(_PlayerName + " InvWeight" , 7.5f);
		}
		
		// Reads the tutorial save back into mind; the block further down reads it again with the
		// last quest forced to Town.
		mind.playerLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Level");
		mind.playerStrenght = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Strenght");
		mind.playerDexterity = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Dexterity");
		mind.playerIntelligence = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Intelligence");
		mind.playerAgility = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Agility");
		mind.playerLuck = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Luck");
		mind.playerUnits = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " Units");
		mind.playerHitpoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Hitpoints");
		mind.playerArmour = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Armour");
		mind.playerExperiencePoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ExperiencePoints");
		mind.playerGold = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Gold");
		mind.playerSilver = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Silver");
		mind.playerCopper = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Copper");
		mind.playerActiveQuest = UnityEngine.PlayerPrefs.GetString(_PlayerName + " ActiveQuest");
		mind.playerLastQuest = UnityEngine.PlayerPrefs.GetString(_PlayerName + " LastQuest");
		mind.playerRoom = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " room");
		mind.music_volume = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " MusicVolume");
		mind.sfx_volume = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " SFXVolume");
		
		if(UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ActionButtonsTop") == 1) mind.actionButtonsTop = true; else mind.actionButtonsTop = false;
		 
		mind.playerAdvancedHealSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkill");
		mind.playerRegenerateMagicSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkill");
		
		mind.magicTypeSet = UnityEngine.PlayerPrefs.GetString(_PlayerName + " MagicTypeSet");
		mind.playerMagicSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicSkill");
		mind.playerSwordMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkill");
		mind.playerBluntMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkill");
		mind.playerAxeMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkill");
		mind.playerThiefSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ThiefSkill");
		mind.playerQuickReflexSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkill");
		mind.playerBowExpertSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowExpertSkill");
		mind.playerCrossbowExpertSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkill");
		mind.playerKeenEyeSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkill");
		
		mind.playerAdvancedHealSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkillPoints");
		mind.playerRegenerateMagicSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkillPoints");
		mind.playerSwordMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkillPoints");
		mind.playerBluntMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkillPoints");
		mind.playerAxeMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkillPoints");
		mind.playerThiefSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ThiefSkillPoints");
		mind.playerQuickReflexSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkillPoints");
		mind.playerBowExpertSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowExpertSkillPoints");
		mind.playerCrossbowExpertSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkillPoints");
		mind.playerKeenEyeSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkillPoints");
		
		mind.playerMagicHealLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicHealLevel");
		mind.playerMagicLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicLevel");
		
		mind.loot_weight = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " LootWeight");
		mind.loot_gold = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootGold");
		mind.loot_silver = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootSilver");
		mind.loot_copper = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootCopper");
		
		mind.weightForShop = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " InvWeight");
		
		mind.playerBowArrows = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowArrows");
		mind.playerXBowArrows = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " XBowArrows");
		mind.playerLockPicks = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LockPicks");
		
		mind.levelupSkillpoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " levelupSkillpoints");
		mind.levelupStatspoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " levelupStatspoints");
		mind.levelupManapoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " levelupManapoints");
		
		mind.playerLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Level");
		mind.playerStrenght = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Strenght");
		mind.playerDexterity = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Dexterity");
		mind.playerIntelligence = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Intelligence");
		mind.playerAgility = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Agility");
		mind.playerLuck = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Luck");
		mind.playerUnits = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " Units");
		mind.playerHitpoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Hitpoints");
		mind.playerArmour = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Armour");
		mind.playerExperiencePoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ExperiencePoints");
		mind.playerGold = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Gold");
		mind.playerSilver = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Silver");
		mind.playerCopper = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Copper");
		mind.playerActiveQuest = UnityEngine.PlayerPrefs.GetString(_PlayerName + " ActiveQuest");
		UnityEngine.PlayerPrefs.SetString(_PlayerName + " LastQuest" , "Town");
		mind.playerLastQuest = "Town";
		mind.playerRoom = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " room");
		mind.music_volume = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " MusicVolume");
		mind.sfx_volume = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " SFXVolume");
		
		if(UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ActionButtonsTop") == 1) mind.actionButtonsTop = true; else mind.actionButtonsTop = false;
		 
		mind.playerAdvancedHealSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkill");
		mind.playerRegenerateMagicSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkill");
		
		mind.magicTypeSet = UnityEngine.PlayerPrefs.GetString(_PlayerName + " MagicTypeSet");
		mind.playerMagicSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicSkill");
		mind.playerSwordMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkill");
		mind.playerBluntMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkill");
		mind.playerAxeMasterSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkill");
		mind.playerThiefSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ThiefSkill");
		mind.playerQuickReflexSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkill");
		mind.playerBowExpertSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowExpertSkill");
		mind.playerCrossbowExpertSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkill");
		mind.playerKeenEyeSkill = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkill");
		
		mind.playerAdvancedHealSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AdvancedHealSkillPoints");
		mind.playerRegenerateMagicSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " RegenerateMagicSkillPoints");
		mind.playerMagicSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicSkillPoints");
		mind.playerSwordMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " SwordMasterSkillPoints");
		mind.playerBluntMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BluntMasterSkillPoints");
		mind.playerAxeMasterSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " AxeMasterSkillPoints");
		mind.playerThiefSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " ThiefSkillPoints");
		mind.playerQuickReflexSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " QuickReflexSkillPoints");
		mind.playerBowExpertSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowExpertSkillPoints");
		mind.playerCrossbowExpertSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " CrossbowExpertSkillPoints");
		mind.playerKeenEyeSkillPoints = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " KeenEyeSkillPoints");
		
		mind.playerMagicHealLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicHealLevel");
		mind.playerMagicLevel = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicLevel");
		
		mind.loot_weight = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " LootWeight");
		mind.loot_gold = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootGold");
		mind.loot_silver = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootSilver");
		mind.loot_copper = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " LootCopper");
		
		mind.weightForShop = UnityEngine.PlayerPrefs.GetFloat(_PlayerName + " InvWeight");
		
		mind.playerBowArrows = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " BowArrows");
		mind.playerXBowArrows = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " XBowArrows");
		
		if(mind.playerAdvancedHealSkill >= 0) mind.playerAdvancedHeal = true;
		if(mind.playerRegenerateMagicSkill >= 0) mind.playerRegenerateMagic = true;
		if(mind.playerMagicSkill >= 0) mind.playerMagic = true;
		if(mind.playerSwordMasterSkill >= 0) mind.playerSwordMaster = true;
		if(mind.playerBluntMasterSkill >= 0) mind.playerBluntMaster = true;
		if(mind.playerAxeMasterSkill >= 0) mind.playerAxeMaster = true;
		if(mind.playerThiefSkill >= 0) mind.playerThief = true;
		if(mind.playerQuickReflexSkill >= 0) mind.playerQuickReflex = true;
		if(mind.playerBowExpertSkill >= 0) mind.playerBowExpert = true;
		if(mind.playerCrossbowExpertSkill >= 0) mind.playerCrossbowExpert = true;
		if(mind.playerKeenEyeSkill >= 0) mind.playerKeenEye = true;
		
		mind.pHealSelector.x = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Healselectorx");
		mind.pHealSelector.y = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Healselectory");
		mind.pMagicSelector.x = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Magicselectorx");
		mind.pMagicSelector.y = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " Magicselectory");
		mind.magicType = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " MagicType");
		mind.healType = UnityEngine.PlayerPrefs.GetInt(_PlayerName + " HealType");
		
		if(mind.playerAdvancedHealSkill >= 0) mind.playerAdvancedHeal = true;
		if(mind.playerRegenerateMagicSkill >= 0) mind.playerRegenerateMagic = true;
		if(mind.playerMagicSkill >= 0) mind.playerMagic = true;
		if(mind.playerSwordMasterSkill >= 0) mind.playerSwordMaster = true;
		if(mind.playerBluntMasterSkill >= 0) mind.playerBluntMaster = true;
		if(mind.playerAxeMasterSkill >= 0) mind.playerAxeMaster = true;
		if(mind.playerThiefSkill >= 0) mind.playerThief = true;
		if(mind.playerQuickReflexSkill >= 0) mind.playerQuickReflex = true;
		if(mind.playerBowExpertSkill >= 0) mind.playerBowExpert = true;
		if(mind.playerCrossbowExpertSkill >= 0) mind.playerCrossbowExpert = true;
		if(mind.playerKeenEyeSkill >= 0) mind.playerKeenEye = true;
		
		// Update picks this up on the next frame and starts LoadIt.
		youCanLoad = true;
	}

	/// <summary>
	/// Coroutine started by Update when youCanLoad is set. After one second it sends fadeOut to the
	/// main camera and sets mind.changeScene. After one more second it loads the scene named
	/// initialize, so the scene change comes two seconds after the request.
	/// </summary>
	public virtual System.Collections.IEnumerator LoadIt() {
		
		yield return new UnityEngine.WaitForSeconds(1);
		
		UnityEngine.Camera.main.SendMessage("fadeOut");
		mind.changeScene = true;
		yield return new UnityEngine.WaitForSeconds(1);
		UnityEngine.Application.LoadLevel("initialize");
	}

	/// <summary>
	/// Flips the pending fullscreen choice; nothing changes on screen until SetChanges.
	/// </summary>
	public virtual void CheckFullscreen() => toggle_fullscreen = !toggle_fullscreen;

	/// <summary>
	/// Each CheckQuality method turns on its own level's flag and clears the other five, so
	/// SetChanges sees at most one level selected.
	/// </summary>
	public virtual void CheckQualityFastest() {
		toggle_fastest = true;
		toggle_fast = false;
		toggle_simple = false;
		toggle_good = false;
		toggle_beautiful = false;
		toggle_fantastic = false;
	}

	public virtual void CheckQualityFast() {
		toggle_fastest = false;
		toggle_fast = true;
		toggle_simple = false;
		toggle_good = false;
		toggle_beautiful = false;
		toggle_fantastic = false;
	}

	public virtual void CheckQualitySimple() {
		toggle_fastest = false;
		toggle_fast = false;
		toggle_simple = true;
		toggle_good = false;
		toggle_beautiful = false;
		toggle_fantastic = false;
	}

	public virtual void CheckQualityGood() {
		toggle_fastest = false;
		toggle_fast = false;
		toggle_simple = false;
		toggle_good = true;
		toggle_beautiful = false;
		toggle_fantastic = false;
	}

	public virtual void CheckQualityBeautiful() {
		toggle_fastest = false;
		toggle_fast = false;
		toggle_simple = false;
		toggle_good = false;
		toggle_beautiful = true;
		toggle_fantastic = false;
	}

	public virtual void CheckQualityFantastic() {
		toggle_fastest = false;
		toggle_fast = false;
		toggle_simple = false;
		toggle_good = false;
		toggle_beautiful = false;
		toggle_fantastic = true;
	}

	/// <summary>
	/// Selects top placement; a click while it is already on top does nothing. It switches the down
	/// toggle off on screen, and Update copies the new value into mind on the next frame.
	/// CheckActionbuttonsDown is the mirror image.
	/// </summary>
	public virtual void CheckActionbuttonsUp() {
		if(!toggle_ButtonsUP){
			toggle_ButtonsUP = true;
			toggle_ButtonsDown = false;
			t_actionDown.SetToggleState("off");
		}
	}

	public virtual void CheckActionbuttonsDown() {
		if(!toggle_ButtonsDown){
			toggle_ButtonsUP = false;
			toggle_ButtonsDown = true;
			t_actionUp.SetToggleState("off");
		}
	}

	/// <summary>
	/// Steps to the next resolution and wraps from the last index, wieviele, back to 0; with three
	/// entries the order is 0, 1, 2, 0. The choice takes effect only in SetChanges.
	/// </summary>
	public virtual void VideoPlus() {
		if(stelle == wieviele) stelle = 0; else stelle++;
		resolutionShowButton.Text = "" + resolutions[stelle].width + "x" + resolutions[stelle].height;
	}

	/// <summary>
	/// Steps back to the previous resolution and wraps from 0 to the last index.
	/// </summary>
	public virtual void VideoMinus() {
		if(stelle == 0) stelle = wieviele; else stelle--;
		resolutionShowButton.Text = "" + resolutions[stelle].width + "x" + resolutions[stelle].height;
	}

	/// <summary>
	/// Raises the effects volume by 0.1 up to 1, pushes it into mind and shows it on the minus
	/// button as 0 to 10. Because of the clamp and the rounding in the label, repeated 0.1 steps
	/// that drift slightly still show a whole number and never pass 1.
	/// </summary>
	public virtual void SoundPlus() {
		if(sampleVolume < 1){
			sampleVolume += 0.1f;
			if(sampleVolume > 1) sampleVolume = 1;
		}
		mind.sfx_volume = sampleVolume;
		soundMinusButton.Text =  "" + UnityEngine.Mathf.Round(sampleVolume*10);
	}
	
	/// <summary>
	/// Lowers the effects volume by 0.1 down to 0, with the same clamp, push into mind and label.
	/// </summary>
	public virtual void SoundMinus() {
		if(sampleVolume > 0){
			sampleVolume -= 0.1f;
			if(sampleVolume < 0) sampleVolume = 0;
		}
		mind.sfx_volume = sampleVolume;
		soundMinusButton.Text =  "" + UnityEngine.Mathf.Round(sampleVolume*10);
	}

	/// <summary>
	/// Music counterpart of SoundPlus: +0.1 up to 1, pushed into mind.music_volume and shown on the
	/// music minus button.
	/// </summary>
	public virtual void MusicPlus() {
		if(musicVolume < 1){
			musicVolume += 0.1f;
			if(musicVolume > 1) musicVolume = 1;
		}
		mind.music_volume = musicVolume;
		musicMinusButton.Text =  "" + UnityEngine.Mathf.Round(musicVolume*10);
	}

	/// <summary>
	/// Music counterpart of SoundMinus: -0.1 down to 0, with the same push and label.
	/// </summary>
	public virtual void MusicMinus() {
		if(musicVolume > 0){
			musicVolume -= 0.1f;
			if(musicVolume < 0) musicVolume = 0;
		}
		mind.music_volume = musicVolume;
		musicMinusButton.Text =  "" + UnityEngine.Mathf.Round(musicVolume*10);
	}

	/// <summary>
	/// Applies the pending choices: the selected quality level with expensive changes applied, the
	/// resolution at stelle in fullscreen or windowed mode, and the action-button placement in
	/// mind. If no quality flag is on, the level stays as it is.
	/// </summary>
	public virtual void SetChanges() {
		if(toggle_fastest) UnityEngine.QualitySettings.SetQualityLevel(0, true);
		if(toggle_fast) UnityEngine.QualitySettings.SetQualityLevel(1, true);
		if(toggle_simple) UnityEngine.QualitySettings.SetQualityLevel(2, true);
		if(toggle_good) UnityEngine.QualitySettings.SetQualityLevel(3, true);
		if(toggle_beautiful) UnityEngine.QualitySettings.SetQualityLevel(4, true);
		if(toggle_fantastic) UnityEngine.QualitySettings.SetQualityLevel(5, true);
		
		if(toggle_fullscreen) UnityEngine.Screen.SetResolution(resolutions[stelle].width, resolutions[stelle].height, true); else UnityEngine.Screen.SetResolution(resolutions[stelle].width, resolutions[stelle].height, false);
		
		if(toggle_ButtonsUP) mind.actionButtonsTop = true;
		if(toggle_ButtonsDown) mind.actionButtonsTop = false;
	}
	
	/// <summary>
	/// Requests a quit; Update starts Quit on the next frame.
	/// </summary>
	public virtual void QuitIt() => appQuit = true;

	/// <summary>
	/// Waits one second, sends fadeOut to the main camera, waits one more second, then asks the
	/// application to quit.
	/// </summary>
	public virtual System.Collections.IEnumerator Quit() {
		
		yield return new UnityEngine.WaitForSeconds(1);
		UnityEngine.Camera.main.SendMessage("fadeOut");
		yield return new UnityEngine.WaitForSeconds(1);
		UnityEngine.Application.Quit();
	}

	/// <summary>
	/// Opens a fixed legal page in the system browser; TERMS and POLICY do the same for their own
	/// pages.
	/// </summary>
	public virtual void EULA() => UnityEngine.Application.OpenURL("http://tos.publisher.example/legalapp/mobileeula/US/en/OTHER/");
	
	public virtual void TERMS() => UnityEngine.Application.OpenURL("http://tos.publisher.example/legalapp/WEBTERMS/US/en/PC/");
	
	public virtual void POLICY() => UnityEngine.Application.OpenURL("http://tos.publisher.example/legalapp/WEBPRIVACY/US/en/PC/");
	
	public virtual void Main() {
	}
}
