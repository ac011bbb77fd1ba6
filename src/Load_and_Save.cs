/*
 * Saves and restores one hero's state in Unity PlayerPrefs, using keys made of the player number,
 * a space and a field name, such as "3 Gold". SaveHero copies the shared mind values into those
 * keys; LoadHero reads most of them back and sets flags that mark item loading as pending.
 * HeroItemLoad and HeroManaLoad then rebuild inventory and magic slots one slot per call. They
 * send a named message to a loader object in the scene, then hand the item code to other code
 * through mind.item_number and mind.item_ToInv. The cursors ii, teil2 and rr carry each stage's
 * progress between calls, and HeroItemLoad's last step sets the flag that starts HeroManaLoad.
 */
using UnityEngine;

[System.Serializable]
public class Load_and_Save : MonoBehaviour
{
    /// <summary>
    /// Holds the player number, not a name; each method copies it again from mind.playerNumber
    /// before building keys.
    /// </summary>
    public int _PlayerName;
    GameObject loader;
    /// <summary>
    /// Phase flag for HeroItemLoad: false while slots 27 down to 15 are read, true while slots 0 up
    /// to 15 are read.
    /// </summary>
    public  bool teil2;
    /// <summary>
    /// Inventory slot cursor for HeroItemLoad, kept between calls; zero with teil2 false means a
    /// fresh start.
    /// </summary>
    public int ii;
    /// <summary>
    /// Magic slot cursor for HeroManaLoad, starting at 1 and reset to 1 when that stage ends.
    /// </summary>
    public int rr = 1;
    /// <summary>
    /// Looked up again by name on every HeroManaLoad call.
    /// </summary>
    public GameObject magicloader;
	
	/// <summary>
	/// Picks up the current player number as soon as the component starts.
	/// </summary>
	public void Start () {
	
	_PlayerName = mind.playerNumber;
		
	}
	
	
	public void Update () {
	
	}
	
	
	
	
	    /// <summary>
	    /// Writes every saved field for the current player number, then clears mind.playerSave. The
	    /// ints, floats and strings go under their own keys; the bool and the two selector vectors
	    /// are converted first.
	    /// </summary>
	    public void SaveHero () {
	   
	   
_PlayerName = mind.playerNumber;
	
	
	// With player number 3 this key is "3 allQuests"; every key below follows the same
	// number-space-name pattern.
	PlayerPrefs.SetInt (_PlayerName +" allQuests", mind.allQuests);
	PlayerPrefs.SetString (_PlayerName + " Player Name", mind.playerName);
	
	PlayerPrefs.SetInt (_PlayerName +" Level", mind.playerLevel);

	PlayerPrefs.SetInt (_PlayerName +" Strenght", mind.playerStrenght);
	PlayerPrefs.SetInt (_PlayerName +" Dexterity", mind.playerDexterity);
	PlayerPrefs.SetInt (_PlayerName +" Intelligence", mind.playerIntelligence);
	
	PlayerPrefs.SetInt (_PlayerName +" Agility", mind.playerAgility);
	PlayerPrefs.SetInt (_PlayerName + " Luck", mind.playerLuck);
	PlayerPrefs.SetFloat (_PlayerName +" Units", mind.playerUnits);
	
	
	PlayerPrefs.SetInt (_PlayerName +" Hitpoints", mind.playerHitpoints);
	PlayerPrefs.SetInt (_PlayerName +" Armour", mind.playerArmour);
	
	PlayerPrefs.SetInt (_PlayerName +" ExperiencePoints", mind.playerExperiencePoints);
	PlayerPrefs.SetInt (_PlayerName +" Gold", mind.playerGold);
	PlayerPrefs.SetInt (_PlayerName +" Silver", mind.playerSilver);
	PlayerPrefs.SetInt (_PlayerName +" Copper", mind.playerCopper);
	
	
	PlayerPrefs.SetString (_PlayerName +" ActiveQuest", mind.playerActiveQuest);
	PlayerPrefs.SetString (_PlayerName +" LastQuest", mind.playerLastQuest);
	PlayerPrefs.SetInt (_PlayerName +" room", mind.playerRoom);
	
	PlayerPrefs.SetFloat (_PlayerName + " MusicVolume", mind.music_volume);
	PlayerPrefs.SetFloat (_PlayerName + " SFXVolume", mind.sfx_volume);
	
	// PlayerPrefs has no bool type, so the flag is stored as 1 for true and 0 for false.
	if (mind.actionButtonsTop) PlayerPrefs.SetInt (_PlayerName + " ActionButtonsTop", 1); else
	PlayerPrefs.SetInt (_PlayerName + " ActionButtonsTop", 0);
	
	PlayerPrefs.SetInt (_PlayerName +" AdvancedHealSkill", mind.playerAdvancedHealSkill);
	PlayerPrefs.SetInt (_PlayerName +" RegenerateMagicSkill", mind.playerRegenerateMagicSkill);
	PlayerPrefs.SetString (_PlayerName + " MagicTypeSet", mind.magicTypeSet);

	
	PlayerPrefs.SetInt (_PlayerName +" MagicSkill", mind.playerMagicSkill);
	
	
	PlayerPrefs.SetInt (_PlayerName +" SwordMasterSkill", mind.playerSwordMasterSkill);
	
	PlayerPrefs.SetInt (_PlayerName +" BluntMasterSkill", mind.playerBluntMasterSkill);
	
	PlayerPrefs.SetInt (_PlayerName +" AxeMasterSkill", mind.playerAxeMasterSkill);
	
	PlayerPrefs.SetInt (_PlayerName +" ThiefSkill", mind.playerThiefSkill);
	
	PlayerPrefs.SetInt (_PlayerName +" QuickReflexSkill", mind.playerQuickReflexSkill);
	
	PlayerPrefs.SetInt (_PlayerName +" BowExpertSkill", mind.playerBowExpertSkill);
	
	PlayerPrefs.SetInt (_PlayerName +" CrossbowExpertSkill", mind.playerCrossbowExpertSkill);
	PlayerPrefs.SetInt (_PlayerName +" KeenEyeSkill", mind.playerKeenEyeSkill);

	PlayerPrefs.SetInt (_PlayerName +" AdvancedHealSkillPoints", mind.playerAdvancedHealSkillPoints);
	PlayerPrefs.SetInt (_PlayerName +" RegenerateMagicSkillPoints", mind.playerRegenerateMagicSkillPoints);
	PlayerPrefs.SetInt (_PlayerName +" MagicSkillPoints", mind.playerMagicSkillPoints);
	PlayerPrefs.SetInt (_PlayerName +" SwordMasterSkillPoints", mind.playerSwordMasterSkillPoints);
	
	PlayerPrefs.SetInt (_PlayerName +" BluntMasterSkillPoints", mind.playerBluntMasterSkillPoints);
	
	PlayerPrefs.SetInt (_PlayerName +" AxeMasterSkillPoints", mind.playerAxeMasterSkillPoints);

	
	PlayerPrefs.SetInt (_PlayerName +" ThiefSkillPoints", mind.playerThiefSkillPoints);
	
	PlayerPrefs.SetInt (_PlayerName +" QuickReflexSkillPoints", mind.playerQuickReflexSkillPoints);
	
	PlayerPrefs.SetInt (_PlayerName +" BowExpertSkillPoints", mind.playerBowExpertSkillPoints);

	PlayerPrefs.SetInt (_PlayerName +" CrossbowExpertSkillPoints", mind.playerCrossbowExpertSkillPoints);
	PlayerPrefs.SetInt (_PlayerName +" KeenEyeSkillPoints", mind.playerKeenEyeSkillPoints);
	
	PlayerPrefs.SetInt (_PlayerName +" MagicLevel", mind.playerMagicLevel);
	
	PlayerPrefs.SetFloat (_PlayerName +" LootWeight", mind.loot_weight);
	PlayerPrefs.SetInt (_PlayerName +" LootGold", mind.loot_gold);
	PlayerPrefs.SetInt (_PlayerName +" LootSilver", mind.loot_silver);
	PlayerPrefs.SetInt (_PlayerName +" LootCopper", mind.loot_copper);
	PlayerPrefs.SetFloat (_PlayerName +" InvWeight", mind.weightForShop);
	PlayerPrefs.SetInt (_PlayerName +" BowArrows", mind.playerBowArrows);
	PlayerPrefs.SetInt (_PlayerName +" XBowArrows", mind.playerXBowArrows);
	PlayerPrefs.SetInt (_PlayerName +" LockPicks", mind.playerLockPicks);
	
	PlayerPrefs.SetInt (_PlayerName + " levelupSkillpoints", mind.levelupSkillpoints);
	PlayerPrefs.SetInt (_PlayerName + " levelupStatspoints", mind.levelupStatspoints);
	PlayerPrefs.SetInt (_PlayerName + " levelupManapoints", mind.levelupManapoints);
	
	// Only whole numbers survive: a selector at x = 3.7 is stored as 3.
	PlayerPrefs.SetInt (_PlayerName + " Healselectorx", (int)mind.pHealSelector.x);
	PlayerPrefs.SetInt (_PlayerName + " Healselectory", (int)mind.pHealSelector.y);
	PlayerPrefs.SetInt (_PlayerName + " Magicselectorx", (int)mind.pMagicSelector.x);
	PlayerPrefs.SetInt (_PlayerName + " Magicselectory", (int)mind.pMagicSelector.y);
	PlayerPrefs.SetInt (_PlayerName + " MagicType", mind.magicType);
	PlayerPrefs.SetInt (_PlayerName + " HealType", mind.healType);
	
	// Writes all 30 inventory slots, keys "InvSlot0" to "InvSlot29"; HeroItemLoad reads back only
	// slots 0 to 27.
	for (var snr=0; snr < 30; snr++) 
		{
	PlayerPrefs.SetInt (_PlayerName + " InvSlot"+snr+"", mind.inventorySlotNumber[snr]);
	
	}
	
	// Writes magic slots and mana sets 0 to 10; HeroManaLoad reads back 1 to 10.
	for (var ml=0; ml < 11; ml++) 
		{
	PlayerPrefs.SetInt (_PlayerName + " MagSlot"+ml+"", mind.magicSlotNumber[ml]);
	PlayerPrefs.SetInt (_PlayerName + " MagSet"+ml+"", mind.manaSet[ml]);
	}
	// Clears the save request in mind once every key is written.
	mind.playerSave = false;			

	}
	
			
			/// <summary>
			/// Restores the hero from PlayerPrefs for mind.playerNumber. It does not touch the
			/// inventory or magic slots; those come later from HeroItemLoad and HeroManaLoad.
			/// </summary>
			public void LoadHero () {
		mind.pMagicEnabled = false;
		// These bonus totals are not stored, so they are zeroed here; otherwise values from the
		// hero played before would stay in mind.
		mind.addMeleeWeaponBonus = 0;
		mind.addMinMeleeDamage = 0;
		mind.addMaxMeleeDamage = 0;
		mind.addINT = 0;
		mind.addSTR = 0;
		mind.addDEX = 0;
		mind.addAGI = 0;
		mind.addLUC = 0;
		mind.addHP = 0;
		mind.addBlock = 0;
		mind.addArmor = 0;
		mind.addDistanceWeaponBonus = 0;
		mind.addMinDistDamage = 0;
		mind.addMaxDistDamage = 0;

		
		
		// Load Playername
		_PlayerName = mind.playerNumber;

		// Load Variables
		mind.allQuests = PlayerPrefs.GetInt(_PlayerName + " allQuests");
		// PlayerPrefs returns 0, 0.0 or an empty string for a key never written, so an unsaved
		// player number loads as all zeros.
		mind.playerName = PlayerPrefs.GetString(_PlayerName + " Player Name");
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
		mind.playerRoom = PlayerPrefs.GetInt (_PlayerName + " room");
		
		mind.music_volume = PlayerPrefs.GetFloat (_PlayerName + " MusicVolume");
		mind.sfx_volume = PlayerPrefs.GetFloat (_PlayerName + " SFXVolume");
		
		// Any stored value other than 1, including a missing key, gives false.
		if (PlayerPrefs.GetInt(_PlayerName + " ActionButtonsTop") == 1) mind.actionButtonsTop = true;  else mind.actionButtonsTop = false;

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
		mind.playerXBowArrows= PlayerPrefs.GetInt(_PlayerName + " XBowArrows");
		mind.playerLockPicks = PlayerPrefs.GetInt(_PlayerName + " LockPicks");
		
		mind.levelupSkillpoints = PlayerPrefs.GetInt (_PlayerName + " levelupSkillpoints");
		mind.levelupStatspoints = PlayerPrefs.GetInt (_PlayerName + " levelupStatspoints");
		mind.levelupManapoints = PlayerPrefs.GetInt (_PlayerName + " levelupManapoints");
		
		// The saved whole numbers go back into the float components, so a selector saved from 3.7
		// comes back as 3.
		mind.pHealSelector.x = PlayerPrefs.GetInt (_PlayerName + " Healselectorx");
		mind.pHealSelector.y = PlayerPrefs.GetInt (_PlayerName + " Healselectory");
		mind.pMagicSelector.x = PlayerPrefs.GetInt (_PlayerName + " Magicselectorx");
		mind.pMagicSelector.y = PlayerPrefs.GetInt (_PlayerName + " Magicselectory");
		mind.magicType = PlayerPrefs.GetInt (_PlayerName + " MagicType");
		mind.healType = PlayerPrefs.GetInt (_PlayerName + " HealType");
		// Magic Enabled?
		if(mind.magicType > 0) mind.pMagicEnabled = true;
		
		// Like the bonuses above, these are not saved and restart at zero.
		mind.playerHitpointsSubstraktor  = 0;
		mind.playerIntelligenceSubtraktor = 0;

		// Clears the load request and marks loading steps as pending; playerItemLoad stays true
		// until HeroItemLoad finishes slot 15 of its second phase.
		mind.playerLoad = false;
		mind.weight_loaded = true;
		mind.gameLoaded = true;
		mind.playerItemLoad = true;
		mind.questStart = true;
}


	/// <summary>
	/// Restores inventory slots one step per call, keeping its place in ii and teil2. Phase one
	/// walks slots 27 down to 15 and advances on every call. Phase two walks slots 0 up to 15 and
	/// advances only when mind.alldone is true. For each slot, an item code inside one of the
	/// ranges below goes as a method-name message to the matching loader object found by name. That
	/// object must exist in the scene, since GameObject.Find returns null when none matches.
	/// </summary>
	public void HeroItemLoad () {

	// Start Player Name

	_PlayerName = mind.playerNumber;


		int item_ArmorLoad = 0;


	// On the first call of a load, start phase one at slot 27.
	if (ii == 0 && teil2 == false) ii = 27;

	// Phase one, slots 27 down to 15.
	if (ii > 14 && teil2 == false) {		

		item_ArmorLoad = PlayerPrefs.GetInt (_PlayerName + " InvSlot"+ii+"");

		 // Codes of 9998 and above are treated as empty slots: no loader is called and nothing is
		 // handed off.
		 if (item_ArmorLoad < 9998)
			{
			
		
		// The hundreds range picks the loader and the message prefix: code 512 finds
		// "shieldLoader" and sends "ShieldType512", and code 1040 sends "ArmorType1040" to
		// "armorLoader".
		if (item_ArmorLoad > 399 && item_ArmorLoad < 500) {		
		loader = GameObject.Find("swordLoader");
		loader.SendMessage("Sword" + item_ArmorLoad + "");
			}
		
		if (item_ArmorLoad > 499 && item_ArmorLoad < 600) {		
		loader = GameObject.Find("shieldLoader");
		loader.SendMessage("ShieldType" + item_ArmorLoad + "");
			}

		if (item_ArmorLoad > 599 && item_ArmorLoad < 700) {		
		loader = GameObject.Find("xbowLoader");
		loader.SendMessage("CrossBow" + item_ArmorLoad + "");
			}

		if (item_ArmorLoad > 699 && item_ArmorLoad < 800) {		
		loader = GameObject.Find("bowLoader");
		loader.SendMessage("MakeBow" + item_ArmorLoad + "");
			}
		
		if (item_ArmorLoad > 799 && item_ArmorLoad < 900) {		
		loader = GameObject.Find("staffLoader");
		loader.SendMessage("MakeStaff" + item_ArmorLoad + "");
			}

		if (item_ArmorLoad > 899 && item_ArmorLoad < 1000) {		
		loader = GameObject.Find("hammerLoader");
		loader.SendMessage("MakeHammer" + item_ArmorLoad + "");
			}

		if (item_ArmorLoad > 999 && item_ArmorLoad < 1100) {		
		loader = GameObject.Find("armorLoader");
		loader.SendMessage ("ArmorType" + item_ArmorLoad + "");
			}
		
		if (item_ArmorLoad > 1099 && item_ArmorLoad < 1200) {
		loader = GameObject.Find("helmetLoader");
		loader.SendMessage ("HelmetType" + item_ArmorLoad + "");
			}

		// Codes 1200 to 1299, and codes below 400, match no loader, but in phase one they are
		// still handed off below.
		if (item_ArmorLoad > 1299 && item_ArmorLoad < 1500) {
		loader = GameObject.Find("specialLoader");
		loader.SendMessage ("SpecialType" + item_ArmorLoad + "");
			}

		
		
		// Hands the code on through mind and clears alldone, which phase two then waits for before
		// it moves on.
		mind.item_number  = item_ArmorLoad;

		mind.item_ToInv = true;
		mind.alldone = false;
		} // yes it is less than 9998
		// Phase one moves to the next slot whether or not the item was handled.
		ii = ii - 1;
		
	}
	// Reached in the same call that finished slot 15, so phase two starts at once and reads slot 0
	// in this call as well.
	if (ii == 14 && teil2 == false) {
		teil2 = true;
		ii = 0;
	}


	// Phase two, slots 0 up to 15; here the loader message is sent on every call for the current
	// slot, including calls that only wait.
	if (ii < 16 && teil2 == true) {
	
	item_ArmorLoad = PlayerPrefs.GetInt (_PlayerName + " InvSlot"+ii+"");
	
	 if (item_ArmorLoad < 9998)
			{
				if (item_ArmorLoad > 399 && item_ArmorLoad < 500) {		
		loader = GameObject.Find("swordLoader");
		loader.SendMessage("Sword" + item_ArmorLoad + "");
	}
		
		if (item_ArmorLoad > 499 && item_ArmorLoad < 600) {		
		loader = GameObject.Find("shieldLoader");
		loader.SendMessage("ShieldType" + item_ArmorLoad + "");
	}

		if (item_ArmorLoad > 599 && item_ArmorLoad < 700) {		
		loader = GameObject.Find("xbowLoader");
		loader.SendMessage("CrossBow" + item_ArmorLoad + "");
	}

		if (item_ArmorLoad > 699 && item_ArmorLoad < 800) {		
		loader = GameObject.Find("bowLoader");
		loader.SendMessage("MakeBow" + item_ArmorLoad + "");
	}
		
		if (item_ArmorLoad > 799 && item_ArmorLoad < 900) {		
		loader = GameObject.Find("staffLoader");
		loader.SendMessage("MakeStaff" + item_ArmorLoad + "");
	}

		if (item_ArmorLoad > 899 && item_ArmorLoad < 1000) {		
		loader = GameObject.Find("hammerLoader");
		loader.SendMessage("MakeHammer" + item_ArmorLoad + "");
	}

		if (item_ArmorLoad > 999 && item_ArmorLoad < 1100) {		
		loader = GameObject.Find("armorLoader");
		loader.SendMessage ("ArmorType" + item_ArmorLoad + "");
	}
		
		if (item_ArmorLoad > 1099 && item_ArmorLoad < 1200) {
		loader = GameObject.Find("helmetLoader");
		loader.SendMessage ("HelmetType" + item_ArmorLoad + "");
	}
		
		if (item_ArmorLoad > 1299 && item_ArmorLoad < 1500) {
		loader = GameObject.Find("specialLoader");
		loader.SendMessage ("SpecialType" + item_ArmorLoad + "");
	}
		
		// Hands the code off only when the previous one has been taken (item_ToInv false) and
		// finished (alldone true).
		if (mind.item_ToInv == false && mind.alldone == true) {
		mind.item_number  = item_ArmorLoad;
		mind.item_ToInv = true;
		} // if to inv is false
		} // yes it is less than 9998
			// The cursor stays on the same slot until alldone is true, so one slot can take
			// several calls.
			if (mind.alldone == true)ii = ii + 1;
	} // teil2 is true
	
	// After slot 15 of phase two, ends item loading, resets the phase flag and marks mana loading
	// as pending; ii stays at 16 until HeroManaLoad resets it.
	if (ii==16 && teil2 == true)  {
			mind.playerItemLoad = false;
			teil2 = false;
			mind.playerManaLoad = true;
			mind.item_ToInv = false;
		} // item loader true
} // void item load			
			
			
/// <summary>
/// Restores magic slots 1 to 10 one per call, but only while mind.manalevelLoaded is true. It
/// copies each slot and mana set into mind's arrays. A slot code from 1 to 9996 is handed off
/// through mind.item_number and item_ToInv and sent to the magic loader, so saved code 25 sends
/// "MagicType25". Unlike phase two of HeroItemLoad, rr advances on every call without waiting.
/// </summary>
public void HeroManaLoad ()  {

	// Start Player Name

	_PlayerName = mind.playerNumber;



// GameObject.Find returns null when no object is named "magicLoader"; the SendMessage below then
// fails.
magicloader = GameObject.Find("magicLoader");
// Does nothing until manalevelLoaded is set, and stops reading once rr reaches 11.
if (rr < 11 && mind.manalevelLoaded == true) {
mind.magicSlotNumber[rr] = PlayerPrefs.GetInt(_PlayerName + " MagSlot"+rr+"");
mind.manaSet[rr] = PlayerPrefs.GetInt(_PlayerName + " MagSet"+rr+"");

	// Zero and codes of 9997 and above are treated as empty and only copied into the arrays.
	if (mind.magicSlotNumber[rr] < 9997 && mind.magicSlotNumber[rr] > 0) {
	mind.item_number = mind.magicSlotNumber[rr];
	mind.item_ToInv = true;
	magicloader.SendMessage ("MagicType" + mind.magicSlotNumber[rr] + "");
	} // if anything to load
	
// Advances on every call, even when the slot was empty.
rr = rr + 1;


} // if done less than 11
	// The stage ends only after slot 10 and once item_ToInv has been cleared, so it waits for the
	// last handed-off magic code to be taken.
	if (rr == 11 && mind.manalevelLoaded == true && mind.item_ToInv == false) {
	mind.playerManaLoad = false;
	mind.manalevelLoaded = false;
	mind.item_ToInv = false;
	// Resets both cursors so the next load starts HeroItemLoad at slot 27 and HeroManaLoad at slot
	// 1.
	ii = 0;
	rr = 1;
	} // end of ManaLoad

} // start void

	
	// Set up main
		public void Main () {

		}
}
