/*
 * Handles character progression and inventory slot clicks for the inventory GUI, reading and
 * writing the player state held in mind. Skillmaker builds the visible list of learned skills and
 * the slot map from list row to skill id. SpendPoints reads that map through skillAddition, then
 * calls Skillmaker again to refresh the labels. LevelUp grants stat and skill points, which
 * SpendStatsPoints and SpendPoints use up one at a time. SlotClickGenerator runs as a coroutine
 * that drops, swaps or picks up the dragged item at oldSlot, and equips or unequips it through
 * MakeArmor, SetArmorValues and RemoveValues.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using Boo;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Inventory_GUI_script : MonoBehaviour
{
	/// <summary>
	/// Rebuilds the skill list in a fixed order, for only the skills the player has learned. row
	/// counts the filled entries, so learned skills sit next to each other with no gaps, and
	/// slot[row] stores each entry's skill id for SpendPoints. For example, with only Master Of The
	/// Elements and Thief learned, row 0 shows 'Master Of The Elements (n/2)' with slot 3, and row
	/// 1 shows 'Thief (n/2)' with slot 7.
	/// </summary>
	public void Skillmaker()
	{
		int row = 0;
		if ((mind.playerAdvancedHeal))
		{
			// The label shows progress toward the next skill level, and its divisor matches the
			// threshold SpendPoints uses, which is 2 here.
			playerskills[row] = "Advanced Heal (" + mind.playerAdvancedHealSkillPoints + "/2)";
			playerskillsSkill[row] = mind.playerAdvancedHealSkill;
			slot[row] = 1;
			row++;
			slot[row] = 1;
		}
		if ((mind.playerRegenerateMagic))
		{
			// Regenerate Magic is the one skill whose label shows /4, matching the four points
			// SpendPoints needs before it raises this skill's level.
			playerskills[row] = "Regenerate Magic (" + mind.playerRegenerateMagicSkillPoints + "/4)";
			playerskillsSkill[row] = mind.playerRegenerateMagicSkill;
			slot[row] = 2;
			row++;
		}
		if ((mind.playerMagic))
		{
			playerskills[row] = "Master Of The Elements (" + mind.playerMagicSkillPoints + "/2)";
			playerskillsSkill[row] = mind.playerMagicSkill;
			slot[row] = 3;
			row++;
		}
		if ((mind.playerSwordMaster))
		{
			playerskills[row] = "Sword Master (" + mind.playerSwordMasterSkillPoints + "/2)";
			playerskillsSkill[row] = mind.playerSwordMasterSkill;
			slot[row] = 4;
			row++;
		}
		if ((mind.playerBluntMaster))
		{
			playerskills[row] = "Blunt Weapon Master (" + mind.playerBluntMasterSkillPoints + "/2)";
			playerskillsSkill[row] = mind.playerBluntMasterSkill;
			slot[row] = 5;
			row++;
		}
		if ((mind.playerAxeMaster))
		{
			playerskills[row] = "Axe Master (" + mind.playerAxeMasterSkillPoints + "/2)";
			playerskillsSkill[row] = mind.playerAxeMasterSkill;
			slot[row] = 6;
			row++;
		}
		if ((mind.playerThief))
		{
			playerskills[row] = "Thief (" + mind.playerThiefSkillPoints + "/2)";
			playerskillsSkill[row] = mind.playerThiefSkill;
			slot[row] = 7;
			row++;
		}
		if ((mind.playerQuickReflex))
		{
			playerskills[row] = "Quick Reflex (" + mind.playerQuickReflexSkillPoints + "/2)";
			playerskillsSkill[row] = mind.playerQuickReflexSkill;
			slot[row] = 8;
			row++;
		}
		if ((mind.playerBowExpert))
		{
			playerskills[row] = "Bow Expert (" + mind.playerBowExpertSkillPoints + "/2)";
			playerskillsSkill[row] = mind.playerBowExpertSkill;
			slot[row] = 9;
			row++;
		}
		if ((mind.playerCrossbowExpert))
		{
			playerskills[row] = "Crossbow Expert (" + mind.playerCrossbowExpertSkillPoints + "/2)";
			playerskillsSkill[row] = mind.playerCrossbowExpertSkill;
			slot[row] = 10;
			row++;
		}
		if ((mind.playerKeenEye))
		{
			playerskills[row] = "Keen Eye (" + mind.playerKeenEyeSkillPoints + "/2)";
			playerskillsSkill[row] = mind.playerKeenEyeSkill;
			slot[row] = 11;
			row++;
		}
	}

	/// <summary>
	/// Grants one level's worth of points and resets the per-level allocation state, so the
	/// level-up round starts fresh. Each level adds 4 skill points and 5 stat points to both this
	/// component's counters and mind's, so the two copies move in step. For example, with 3 unspent
	/// skill points left, the player now has 7.
	/// </summary>
	public void LevelUp()
	{
		// Plays the level-up sound at this object's position before any state changes.
		AudioSource.PlayClipAtPoint(pling, transform.position, sampleVolume);
		mind.playerLevel++;
		// The points below are added to what is already there, never replaced, so unspent points
		// from earlier levels carry over.
		showLevelUp = true;
		levelupSkillpoints = levelupSkillpoints + 4;
		mind.levelupSkillpoints = mind.levelupSkillpoints + 4;
		levelupStatspoints = levelupStatspoints + 5;
		mind.levelupStatspoints = mind.levelupStatspoints + 5;
		// Clears the points handed out so far in this round and the per-stat and per-skill
		// tallies, so counts from the previous round don't carry into this one.
		tempGivenStatpoints = 0;
		tempGivenSkillpoints = 0;
		giveStr = 0;
		giveDex = 0;
		giveInt = 0;
		giveLuc = 0;
		giveAgi = 0;
		giveSkill1 = 0;
		giveSkill2 = 0;
		giveSkill3 = 0;
		giveSkill4 = 0;
		giveSkill5 = 0;
		// Reopens both the stats and the skills phase by clearing their done and added flags.
		statsDone = false;
		statsAdded = false;
		skillDone = false;
		skillAdded = false;
	}
 
	/// <summary>
	/// Spends one skill point on the skill shown in row skillAddition. slot translates the row to a
	/// skill id, so Skillmaker must have run since the set of learned skills last changed. Each
	/// skill keeps a point counter that rolls over: at the threshold the counter goes back to 0 and
	/// the skill level rises by one. For example, Sword Master at 1 point rises to 2, which equals
	/// the threshold, so it resets to 0 and playerSwordMasterSkill goes up by one.
	/// </summary>
	public void SpendPoints()
	{
		// An id outside 1 to 11 matches no branch, so no skill changes, but spendedSkillpoints is
		// still counted below.
		int skill = slot[skillAddition];
		if (skill == 1)
			{
				mind.playerAdvancedHealSkillPoints++;
				if ((mind.playerAdvancedHealSkillPoints == 2))
				{
					mind.playerAdvancedHealSkillPoints = 0;
					mind.playerAdvancedHealSkill++;
				}
			}
			else
				if (skill == 2)
				{
					// Regenerate Magic needs 4 points per level instead of 2.
					mind.playerRegenerateMagicSkillPoints++;
					if ((mind.playerRegenerateMagicSkillPoints == 4))
					{
						mind.playerRegenerateMagicSkillPoints = 0;
						mind.playerRegenerateMagicSkill++;
					}
				}
				else
					if (skill == 3)
					{
						mind.playerMagicSkillPoints++;
						if ((mind.playerMagicSkillPoints == 2))
						{
							mind.playerMagicSkillPoints = 0;
							mind.playerMagicSkill++;
						}
					}
					else
						if (skill == 4)
						{
							mind.playerSwordMasterSkillPoints++;
							if ((mind.playerSwordMasterSkillPoints == 2))
							{
								mind.playerSwordMasterSkillPoints = 0;
								mind.playerSwordMasterSkill++;
							}
						}
						else
							if (skill == 5)
							{
								mind.playerBluntMasterSkillPoints++;
								if ((mind.playerBluntMasterSkillPoints == 2))
								{
									mind.playerBluntMasterSkillPoints = 0;
									mind.playerBluntMasterSkill++;
								}
							}
							else
								if (skill == 6)
								{
									mind.playerAxeMasterSkillPoints++;
									if ((mind.playerAxeMasterSkillPoints == 2))
									{
										mind.playerAxeMasterSkillPoints = 0;
										mind.playerAxeMasterSkill++;
									}
								}
								else
									if (skill == 7)
									{
										mind.playerThiefSkillPoints++;
										if ((mind.playerThiefSkillPoints == 2))
										{
											mind.playerThiefSkillPoints = 0;
											mind.playerThiefSkill++;
										}
									}
									else
										if (skill == 8)
										{
											mind.playerQuickReflexSkillPoints++;
											if ((mind.playerQuickReflexSkillPoints == 2))
											{
												mind.playerQuickReflexSkillPoints = 0;
												mind.playerQuickReflexSkill++;
											}
										}
										else
											if (skill == 9)
											{
												mind.playerBowExpertSkillPoints++;
												if ((mind.playerBowExpertSkillPoints == 2))
												{
													mind.playerBowExpertSkillPoints = 0;
													mind.playerBowExpertSkill++;
												}
											}
											else
												if (skill == 10)
												{
													mind.playerCrossbowExpertSkillPoints++;
													if ((mind.playerCrossbowExpertSkillPoints == 2))
													{
														mind.playerCrossbowExpertSkillPoints = 0;
														mind.playerCrossbowExpertSkill++;
													}
												}
												else
													if (skill == 11)
													{
														mind.playerKeenEyeSkillPoints++;
														if ((mind.playerKeenEyeSkillPoints == 2))
														{
															mind.playerKeenEyeSkillPoints = 0;
															mind.playerKeenEyeSkill++;
														}
													}
		// Counts the spent point, then rebuilds the list so the '(n/2)' labels show the new
		// counter.
		spendedSkillpoints++;
		Skillmaker();
	}

	/// <summary>
	/// Adds one point to the stat chosen by statsAddition: 1 strength, 2 dexterity, 3 intelligence,
	/// 4 agility, 5 luck. Any other value changes no stat but still counts as a spent point.
	/// </summary>
	public void SpendStatsPoints()
	{
		int stat = statsAddition;
		if (stat == 1)
			mind.playerStrenght++;
		else
			if (stat == 2)
				mind.playerDexterity++;
			else
				if (stat == 3)
					mind.playerIntelligence++;
				else
					if (stat == 4)
						mind.playerAgility++;
					else
						if (stat == 5)
							mind.playerLuck++;
		spendedStatspoints++;
	}

	/// <summary>
	/// Copies the heal and magic selector positions stored in mind into this component's own
	/// selectors, one coordinate at a time. It then sets manalevelLoaded in mind to record that the
	/// copy has been made.
	/// </summary>
	public void ManaLoad()
	{
		healselector.x = mind.pHealSelector.x;
		healselector.y = mind.pHealSelector.y;
		magicselector.x = mind.pMagicSelector.x;
		magicselector.y = mind.pMagicSelector.y;
		mind.manalevelLoaded = true;
	}

	/// <summary>
	/// Ends a temporary +5 potion bonus once 120 seconds of game time have passed since
	/// potionStartTime. potionAdd picks the stat: 1 intelligence, 2 strength, 3 dexterity, 4
	/// agility, 5 luck. For example, a potion drunk at Time.time 30 expires on the first call after
	/// Time.time passes 150. Before that, the method changes nothing.
	/// </summary>
	public void PotionTimer()
	{
        // Time.time is seconds since the game started, so this compares absolute times rather than
        // counting down.
        if (potionStartTime + 120 < Time.time)
		{
			potionTimer = false;
			if ((potionAdd == 1))
			{
				mind.addINT = (mind.addINT - 5);
				// Intelligence also lowers playerIntelligenceSubtraktor, clamped at 0: a value of
				// 3 drops to -2 and is then raised back to 0.
				mind.playerIntelligenceSubtraktor = (mind.playerIntelligenceSubtraktor - 5);
				if ((mind.playerIntelligenceSubtraktor < 0))
					mind.playerIntelligenceSubtraktor = 0;
			}
			if (potionAdd == 2) mind.addSTR = (mind.addSTR - 5);
			if (potionAdd == 3) mind.addDEX = (mind.addDEX - 5);
			if (potionAdd == 4) mind.addAGI = (mind.addAGI - 5);
			if (potionAdd == 5) mind.addLUC = (mind.addLUC - 5);
		}
	}

	/// <summary>
	/// Coroutine wrapper for a click on inventory slot oldSlot. Each GetEnumerator call builds a
	/// new enumerator bound to the same owner, so every run starts from state 0 with its own swap
	/// fields.
	/// </summary>
	[System.Serializable]		
	internal sealed class SlotClickGenerator : GenericGenerator<WaitForSeconds> {
		/// <summary>
		/// The inventory component whose slot arrays, drag state and equipment methods the click
		/// acts on.
		/// </summary>
		internal Inventory_GUI_script owner;
		
		public SlotClickGenerator(Inventory_GUI_script owner) {
			this.owner = owner;
		}
		
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator() {
			return new SlotClickEnumerator(owner);
		}
		
		/// <summary>
		/// State machine for one slot click. Item number 9999 marks an empty slot. State 0 handles
		/// the click at once, and the only path that pauses is a swap, which yields a 0.1 second
		/// WaitForSeconds and finishes in state 2. Every other path ends the run by returning false
		/// from state 0. Slots below 15 or above 24 accept any item, while slots 15 to 24 accept
		/// only set number ranges, such as 400 to 499 or 800 to 999 for slot 19 and 500 to 599 for
		/// slot 23.
		/// </summary>
		[System.Serializable]
		internal sealed class SlotClickEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator {
			/// <summary>
			/// Item that was being dragged when a swap began, held across the wait so state 2 can
			/// put it into the slot.
			/// </summary>
			internal int swapNumber;
			/// <summary>
			/// Icon of that same item, kept alongside swapNumber for the same reason.
			/// </summary>
			internal Texture2D swapIcon;
			internal Inventory_GUI_script owner;
			
			public SlotClickEnumerator(Inventory_GUI_script owner) {
				this.owner = owner;
			}
			
			public override bool MoveNext () {
				// _state is 0 on the first MoveNext and 2 after the swap's wait. State 1, set by
				// YieldDefault just before a false return, matches no case and falls to the final
				// return false.
				switch (this._state) {
				case 0:
					// Clears leftover swap data before deciding what this click does.
					this.swapNumber = 0;
                    this.swapIcon = null;
                    // Drop case: the slot holds 9999 and getit is set, meaning an item is being
                    // dragged onto an empty slot.
                    if ((RuntimeServices.EqualityOperator(this.owner.IButtonItemNumber1[this.owner.oldSlot], 9999) && this.owner.getit))
                    {
                        // Item 1318 dropped on slot 15 calls DrinkPotion before the fit check. Its
                        // number is outside slot 15's 1100 to 1199 range, so it is not placed
                        // there.
                        if (this.owner.oldSlot == 15 && this.owner.dragiconNumber == 1318) this.owner.DrinkPotion();
                        // The item fits if the slot is outside 15 to 24, or if its number is in
                        // the slot's allowed set. For example, slot 18 takes 600 to 799, slot 16
                        // takes 1000 to 1099, and slots 17 and 21 take 1314 to 1317 or 1324, 1325,
                        // 1328 and 1329. An item that fails this test falls through to the end of
                        // state 0 and stays on the cursor.
                        if (this.owner.oldSlot < 15 || this.owner.oldSlot > 24
                            || (this.owner.oldSlot == 18 && this.owner.dragiconNumber > 599 && this.owner.dragiconNumber < 800)
                            || (this.owner.oldSlot == 19 && ((this.owner.dragiconNumber > 399 && this.owner.dragiconNumber < 500) || (this.owner.dragiconNumber > 799 && this.owner.dragiconNumber < 1000)))
                            || (this.owner.oldSlot == 23 && this.owner.dragiconNumber > 499 && this.owner.dragiconNumber < 600)
                            || (this.owner.oldSlot == 15 && this.owner.dragiconNumber > 1099 && this.owner.dragiconNumber < 1200)
                            || (this.owner.oldSlot == 16 && this.owner.dragiconNumber > 999 && this.owner.dragiconNumber < 1100)
                            || ((this.owner.oldSlot == 17 || this.owner.oldSlot == 21) && ((this.owner.dragiconNumber > 1313 && this.owner.dragiconNumber < 1318) || this.owner.dragiconNumber == 1324 || this.owner.dragiconNumber == 1325 || this.owner.dragiconNumber == 1328 || this.owner.dragiconNumber == 1329))
                            || ((this.owner.oldSlot == 20 || this.owner.oldSlot == 24) && (this.owner.dragiconNumber == 1301 || this.owner.dragiconNumber == 1322 || this.owner.dragiconNumber == 1323 || this.owner.dragiconNumber == 1326 || this.owner.dragiconNumber == 1327 || (this.owner.dragiconNumber > 1310 && this.owner.dragiconNumber < 1314))))
                        {
                            AudioSource.PlayClipAtPoint(this.owner.button_click_sound, this.owner.transform.position, this.owner.sampleVolume);
                            // The item number goes into both the GUI array and
                            // mind.inventorySlotNumber, and later pick-ups and swaps read the GUI
                            // copy, so both are written together.
                            this.owner.IButtonItemNumber1[this.owner.oldSlot] = this.owner.dragiconNumber;
                            mind.inventorySlotNumber[this.owner.oldSlot] = this.owner.dragiconNumber;
                            this.owner.IButtonIcon1[this.owner.oldSlot] = this.owner.dragIcon;
                            this.owner.IButtonUsed1[this.owner.oldSlot] = true;
                            // Clearing getit and dragTheIcon ends the drag now that the item lives
                            // in the slot.
                            this.owner.getit = false;
                            this.owner.dragTheIcon = false;
                            // mind.item_number tells MakeArmor, SetArmorValues and RemoveValues
                            // which item to act on, so it is set before each of those calls.
                            mind.item_number = this.owner.dragiconNumber;
                            // Slots 15 and 16 build their item through MakeArmor (3 and 4) and
                            // then apply its values. Slots 17, 20, 21 and 24 only apply values.
                            if (this.owner.oldSlot == 15)
                            {
                                this.owner.MakeArmor(3);
                                this.owner.SetArmorValues("armor");
                            }
                            if (this.owner.oldSlot == 16)
                            {
                                this.owner.MakeArmor(4);
                                this.owner.SetArmorValues("armor");
                            }
                            if (this.owner.oldSlot == 17 || this.owner.oldSlot == 20 || this.owner.oldSlot == 21 || this.owner.oldSlot == 24)
                                this.owner.SetArmorValues("armor");
                            // The slot 23 item is only built while playerAtSword is set, but
                            // iUseAShield is recorded either way, so later weapon changes can
                            // build or remove it.
                            if (this.owner.oldSlot == 23)
                            {
                                if ((mind.playerAtSword))
                                {
                                    this.owner.MakeArmor(2);
                                    this.owner.SetArmorValues("armor");
                                }
                                this.owner.iUseAShield = true;
                            }
                            // Slot 19 builds the weapon only while a melee mode is active;
                            // otherwise only the mode flags below change.
                            if ((this.owner.oldSlot == 19))
                            {
                                if (((mind.playerAtSword || mind.playerAtStaff) || mind.playerAtHammer))
                                {
                                    mind.pChange = true;
                                    // For 400 to 499, if the previous weapon was shieldless and a
                                    // shield is equipped, the shield in slot 23 is rebuilt first,
                                    // with item_number pointing at slot 23. item_number is then
                                    // set back to the dropped weapon before MakeArmor(1) builds
                                    // it.
                                    if ((this.owner.dragiconNumber > 399 && this.owner.dragiconNumber < 500))
                                    {
                                        if ((this.owner.iUseAShieldlessWeapon && this.owner.iUseAShield))
                                        {
                                            mind.item_number = RuntimeServices.UnboxInt32(this.owner.IButtonItemNumber1[23]);
                                            this.owner.MakeArmor(2);
                                            this.owner.SetArmorValues("armor");
                                        }
                                        mind.item_number = this.owner.dragiconNumber;
                                        this.owner.MakeArmor(1);
                                    }
                                    // For 800 to 899, an equipped shield is removed while in sword
                                    // mode, then MakeArmor(7) builds the weapon after item_number
                                    // is reset to it.
                                    if ((this.owner.dragiconNumber > 799 && this.owner.dragiconNumber < 900))
                                    {
                                        if ((this.owner.iUseAShield && mind.playerAtSword))
                                        {
                                            mind.item_number = RuntimeServices.UnboxInt32(this.owner.IButtonItemNumber1[23]);
                                            mind.destroyShieldWeapon = true;
                                            this.owner.RemoveValues("armor");
                                        }
                                        mind.item_number = this.owner.dragiconNumber;
                                        this.owner.MakeArmor(7);
                                    }
                                    // Same as the range above, but for 900 to 999 and
                                    // MakeArmor(8).
                                    if ((this.owner.dragiconNumber > 899 && this.owner.dragiconNumber < 1000))
                                    {
                                        if ((this.owner.iUseAShield && mind.playerAtSword))
                                        {
                                            mind.item_number = RuntimeServices.UnboxInt32(this.owner.IButtonItemNumber1[23]);
                                            mind.destroyShieldWeapon = true;
                                            this.owner.RemoveValues("armor");
                                        }
                                        mind.item_number = this.owner.dragiconNumber;
                                        this.owner.MakeArmor(8);
                                    }
                                }
                                // These range checks run whether or not a melee mode is active, so
                                // pSword, pStaff and pHammer follow the weapon now in slot 19.
                                // Slot 19 only accepts 400 to 499 or 800 to 999, so exactly one of
                                // the three ends up true.
                                if ((this.owner.dragiconNumber > 399 && this.owner.dragiconNumber < 500))
                                {
                                    this.owner.iUseAShieldlessWeapon = false;
                                    mind.pSword = true;
                                    mind.pStaff = false;
                                    mind.pHammer = false;
                                }
                                if ((this.owner.dragiconNumber > 799 && this.owner.dragiconNumber < 900))
                                {
                                    this.owner.iUseAShieldlessWeapon = true;
                                    mind.pSword = false;
                                    mind.pStaff = true;
                                    mind.pHammer = false;
                                }
                                if ((this.owner.dragiconNumber > 899 && this.owner.dragiconNumber < 1000))
                                {
                                    this.owner.iUseAShieldlessWeapon = true;
                                    mind.pSword = false;
                                    mind.pStaff = false;
                                    mind.pHammer = true;
                                }
                                // item_number is reset to the new weapon because the shield
                                // branches above may have pointed it at slot 23.
                                mind.item_number = this.owner.dragiconNumber;
                                this.owner.iUseAMeleeWeapon = true;
                                this.owner.SetArmorValues("melee");
                            }
                            // Slot 18 builds with MakeArmor(5) for 600 to 699 or MakeArmor(6) for
                            // 700 to 799, but only in a ranged mode. It then sets pXBow or pBow to
                            // match, sets showarrows to 1 and puts casherIcon into slot 22.
                            if ((this.owner.oldSlot == 18))
                            {
                                if ((mind.playerAtXBow || mind.playerAtBow))
                                {
                                    mind.pChange = true;
                                    if ((this.owner.dragiconNumber > 599 && this.owner.dragiconNumber < 700))
                                    {
                                        this.owner.MakeArmor(5);
                                        this.owner.SetArmorValues("dist");
                                    }
                                    if ((this.owner.dragiconNumber > 699 && this.owner.dragiconNumber < 800))
                                    {
                                        this.owner.MakeArmor(6);
                                        this.owner.SetArmorValues("dist");
                                    }
                                }
                                if ((this.owner.dragiconNumber > 599 && this.owner.dragiconNumber < 700))
                                {
                                    mind.pXBow = true;
                                    mind.pBow = false;
                                    mind.showarrows = 1;
                                }
                                if ((this.owner.dragiconNumber > 699 && this.owner.dragiconNumber < 800))
                                {
                                    mind.pXBow = false;
                                    mind.pBow = true;
                                    mind.showarrows = 1;
                                }
                                this.owner.iUseADistWeapon = true;
                                mind.playerHasDist = true;
                                this.owner.IButtonIcon1[22] = this.owner.casherIcon;
                            }  
       						// A successful drop needs no wait, so the coroutine ends here without
       						// yielding.
       						return false;
                        }
                    }
                    // The slot holds an item, so the click either swaps it with the dragged one or
                    // picks it up.
                    if (!RuntimeServices.EqualityOperator(this.owner.IButtonItemNumber1[this.owner.oldSlot], 9999))
                    {
                        // Swap case. Dropping 1318, 1319 or 1320 on slot 15 calls DrinkPotion
                        // first, whether or not the swap then goes ahead.
                        if (this.owner.getit)
                        {
                            // getit
                            if ((this.owner.oldSlot == 15))
                                if (this.owner.dragiconNumber == 1318 || this.owner.dragiconNumber == 1319 || this.owner.dragiconNumber == 1320) this.owner.DrinkPotion();
                            // Same fit test as the drop case. If it fails, nothing changes and the
                            // run ends at the end of state 0.
                            if (this.owner.oldSlot < 15 || this.owner.oldSlot > 24
                                || (this.owner.oldSlot == 18 && this.owner.dragiconNumber > 599 && this.owner.dragiconNumber < 800)
                                || (this.owner.oldSlot == 19 && ((this.owner.dragiconNumber > 399 && this.owner.dragiconNumber < 500) || (this.owner.dragiconNumber > 799 && this.owner.dragiconNumber < 1000)))
                                || (this.owner.oldSlot == 23 && this.owner.dragiconNumber > 499 && this.owner.dragiconNumber < 600)
                                || (this.owner.oldSlot == 15 && this.owner.dragiconNumber > 1099 && this.owner.dragiconNumber < 1200)
                                || (this.owner.oldSlot == 16 && this.owner.dragiconNumber > 999 && this.owner.dragiconNumber < 1100)
                                || ((this.owner.oldSlot == 17 || this.owner.oldSlot == 21) && ((this.owner.dragiconNumber > 1313 && this.owner.dragiconNumber < 1318) || this.owner.dragiconNumber == 1324 || this.owner.dragiconNumber == 1325 || this.owner.dragiconNumber == 1328 || this.owner.dragiconNumber == 1329))
                                || ((this.owner.oldSlot == 20 || this.owner.oldSlot == 24) && (this.owner.dragiconNumber == 1301 || this.owner.dragiconNumber == 1322 || this.owner.dragiconNumber == 1323 || this.owner.dragiconNumber == 1326 || this.owner.dragiconNumber == 1327 || (this.owner.dragiconNumber > 1310 && this.owner.dragiconNumber < 1314))))
                            {
                                AudioSource.PlayClipAtPoint(this.owner.button_click_sound, this.owner.transform.position, this.owner.sampleVolume);
                                // The dragged item is parked in swapNumber and swapIcon, and the
                                // slot's item becomes the dragged one. This lets the old item's
                                // effects come off here before the new item's effects go on in
                                // state 2.
                                this.swapNumber = this.owner.dragiconNumber;
                                this.swapIcon = this.owner.dragIcon;
                                this.owner.dragiconNumber = RuntimeServices.UnboxInt32(this.owner.IButtonItemNumber1[this.owner.oldSlot]);
                                this.owner.dragIcon = (Texture2D)this.owner.IButtonIcon1[this.owner.oldSlot];
                                // item_number now names the outgoing item, which the RemoveValues
                                // calls below take off.
                                mind.item_number = this.owner.dragiconNumber;
                                if ((this.owner.oldSlot == 15))
                                {
                                    mind.destroyHelmetWeapon = true;
                                    this.owner.RemoveValues("armor");
                                }
                                if ((this.owner.oldSlot == 16))
                                {
                                    mind.destroyArmorWeapon = true;
                                    this.owner.RemoveValues("armor");
                                }
                                if ((this.owner.oldSlot == 17 || this.owner.oldSlot == 20 || this.owner.oldSlot == 21 || this.owner.oldSlot == 24))
                                    this.owner.RemoveValues("armor");
                                if (((this.owner.oldSlot == 23 && mind.playerAtSword)))
                                {
                                    mind.destroyShieldWeapon = true;
                                    this.owner.RemoveValues("armor");
                                }
                                // Removing a melee weapon outside sword mode rebuilds the slot 23
                                // shield with MakeArmor(2) and clears iUseAShieldlessWeapon.
                                if ((this.owner.oldSlot == 19))
                                    if (((mind.playerAtSword || mind.playerAtStaff) || mind.playerAtHammer))
                                    {
                                        mind.destroyMeleeWeapon = true;
                                        this.owner.RemoveValues("melee");
                                        if ((!mind.playerAtSword && this.owner.iUseAShield))
                                        {
                                            mind.item_number = RuntimeServices.UnboxInt32(this.owner.IButtonItemNumber1[23]);
                                            this.owner.MakeArmor(2);
                                            this.owner.SetArmorValues("armor");
                                            this.owner.iUseAShieldlessWeapon = false;
                                        }
                                    }
                                // Removing a ranged weapon in a ranged mode also sets showarrows
                                // to 0 and empties the slot 22 icon.
                                if ((this.owner.oldSlot == 18))
                                    if (((mind.playerAtXBow || mind.playerAtBow)))
                                    {
                                        mind.destroyDistWeapon = true;
                                        this.owner.RemoveValues("dist");
                                        mind.showarrows = 0;
                                        this.owner.IButtonIcon1[22] = this.owner.emptyIcon;
                                    }
                                // Waits 0.1 seconds between taking the old item off and putting
                                // the new one on; MoveNext then resumes at case 2.
                                return this.Yield(2, new WaitForSeconds(0.1f));
                            }
                        }
                        else
                        {
                            // notgetit
                            AudioSource.PlayClipAtPoint(this.owner.button_click_sound, this.owner.transform.position, this.owner.sampleVolume);
                            // Pick-up case: the slot's item becomes the dragged item, and the slot
                            // is reset to 9999 with emptyIcon in both arrays.
                            this.owner.dragiconNumber = RuntimeServices.UnboxInt32(this.owner.IButtonItemNumber1[this.owner.oldSlot]);
                            this.owner.dragIcon = (Texture2D)this.owner.IButtonIcon1[this.owner.oldSlot];
                            this.owner.IButtonItemNumber1[this.owner.oldSlot] = 9999;
                            mind.inventorySlotNumber[this.owner.oldSlot] = 9999;
                            this.owner.IButtonIcon1[this.owner.oldSlot] = this.owner.emptyIcon;
                            this.owner.IButtonUsed1[this.owner.oldSlot] = false;
                            // Setting getit and dragTheIcon starts the drag, so the next slot
                            // click is handled as a drop or a swap.
                            this.owner.getit = true;
                            this.owner.dragTheIcon = true;
                            mind.item_number = this.owner.dragiconNumber;
                            if (this.owner.oldSlot == 15)
                            {
                                mind.destroyHelmetWeapon = true;
                                this.owner.RemoveValues("armor");
                            }
                            if (this.owner.oldSlot == 16)
                            {
                                mind.destroyArmorWeapon = true;
                                this.owner.RemoveValues("armor");
                            }
                            if ((this.owner.oldSlot == 17 || this.owner.oldSlot == 20 || this.owner.oldSlot == 21 || this.owner.oldSlot == 24))
                                this.owner.RemoveValues("armor");
                            // iUseAShield is cleared even outside sword mode, since slot 23 is now
                            // empty.
                            if ((this.owner.oldSlot == 23))
                            {
                                if ((mind.playerAtSword))
                                {
                                    mind.destroyShieldWeapon = true;
                                    this.owner.RemoveValues("armor");
                                }
                                this.owner.iUseAShield = false;
                            }
                            // After a weapon leaves slot 19, whatever mode was active, the player
                            // is put back into sword mode with pSword set, both weapon-use flags
                            // cleared and pChange raised.
                            if ((this.owner.oldSlot == 19))
                            {
                                if (((mind.playerAtSword || mind.playerAtStaff) || mind.playerAtHammer))
                                {
                                    this.owner.RemoveValues("melee");
                                    mind.destroyMeleeWeapon = true;
                                    if ((!mind.playerAtSword && this.owner.iUseAShield))
                                    {
                                        mind.item_number = RuntimeServices.UnboxInt32(this.owner.IButtonItemNumber1[23]);
                                        this.owner.MakeArmor(2);
                                        this.owner.SetArmorValues("armor");
                                    }
                                }
                                // drop melee weapon without replacing it
                                mind.playerAtSword = true;
                                mind.playerAtStaff = false;
                                mind.playerAtHammer = false;
                                mind.pSword = true;
                                mind.pStaff = false;
                                mind.pHammer = false;
                                this.owner.iUseAShieldlessWeapon = false;
                                this.owner.iUseAMeleeWeapon = false;
                                mind.pChange = true;
                            }
                            // Taking out a ranged weapon in a ranged mode rebuilds the slot 19
                            // weapon that matches pSword, pStaff or pHammer. In the sword case it
                            // also rebuilds the slot 23 shield, and item_number points at the
                            // right slot before each MakeArmor call.
                            if ((this.owner.oldSlot == 18))
                            {
                                if (((mind.playerAtXBow || mind.playerAtBow)))
                                {
                                    this.owner.RemoveValues("dist");
                                    mind.destroyDistWeapon = true;
                                    if ((mind.pSword))
                                    {
                                        mind.playerAtSword = true;
                                        mind.item_number = RuntimeServices.UnboxInt32(this.owner.IButtonItemNumber1[19]);
                                        this.owner.MakeArmor(1);
                                        this.owner.SetArmorValues("melee");
                                        if ((this.owner.iUseAShield))
                                        {
                                            mind.item_number = RuntimeServices.UnboxInt32(this.owner.IButtonItemNumber1[23]);
                                            this.owner.MakeArmor(2);
                                            this.owner.SetArmorValues("armor");
                                        }
                                    }
                                    if ((mind.pStaff))
                                    {
                                        mind.item_number = RuntimeServices.UnboxInt32(this.owner.IButtonItemNumber1[19]);
                                        mind.playerAtStaff = true;
                                        this.owner.MakeArmor(7);
                                        this.owner.SetArmorValues("melee");
                                    }
                                    if ((mind.pHammer))
                                    {
                                        mind.item_number = RuntimeServices.UnboxInt32(this.owner.IButtonItemNumber1[19]);
                                        mind.playerAtHammer = true;
                                        this.owner.MakeArmor(8);
                                        this.owner.SetArmorValues("melee");
                                    }
                                }

                                // The ranged and combat-click flags are cleared whether or not a
                                // ranged mode was active, so none of them stays set once slot 18
                                // is empty.
                                mind.pXBow = false;
                                mind.pBow = false;
                                mind.playerAtBow = false;
                                mind.playerAtXBow = false;
                                this.owner.iUseADistWeapon = false;
                                mind.playerHasDist = false;
                                mind.enemyAtTarget = false;
                                mind.combatClickAttack = false;
                                mind.combatClickWalk = false;
                                mind.combatClickDistance = false;
                                mind.combatClickMagic = false;
                                this.owner.IButtonIcon1[22] = this.owner.emptyIcon;
                                mind.showarrows = 0;
                                mind.pChange = true;
                            }
						}
					}
					// YieldDefault moves the state to 1, and the false return ends the run; any
					// later MoveNext also returns false.
					this.YieldDefault(1);
					return false;
                // Second half of a swap: the parked item goes into the slot. getit stays true
                // because the slot's former item is now the dragged one.
                case 2:
                    this.owner.IButtonItemNumber1[this.owner.oldSlot] = this.swapNumber;
                    mind.inventorySlotNumber[this.owner.oldSlot] = this.swapNumber;
                    this.owner.IButtonIcon1[this.owner.oldSlot] = swapIcon;
                    this.owner.getit = true;
                    this.owner.dragTheIcon = true;
                    // item_number now names the incoming item for the builders below.
                    mind.item_number = this.swapNumber;    
                    if (this.owner.oldSlot == 15)
                    {
                        this.owner.MakeArmor(3);
                        this.owner.SetArmorValues("armor");
                    }
                    if (this.owner.oldSlot == 16)
                    {
                        this.owner.MakeArmor(4);
                        this.owner.SetArmorValues("armor");
                    }
                    if ((this.owner.oldSlot == 17 || this.owner.oldSlot == 20 || this.owner.oldSlot == 21 || this.owner.oldSlot == 24))
                        this.owner.SetArmorValues("armor");
                    // The slot 23 item is rebuilt only in sword mode.
                    if ((this.owner.oldSlot == 23 && mind.playerAtSword))
                    {
                        this.owner.MakeArmor(2);
                        this.owner.SetArmorValues("armor");
                    }
                    if ((this.owner.oldSlot == 19))
                    {
                        if (((mind.playerAtSword || mind.playerAtStaff) || mind.playerAtHammer))
                        {
                            mind.pChange = true;
                            if ((this.swapNumber > 399 && this.swapNumber < 500))
                            {
                                this.owner.MakeArmor(1);
                                this.owner.SetArmorValues("melee");
                            }
                            // For 800 to 899, an equipped shield is removed first: item_number
                            // points at slot 23 for RemoveValues, then goes back to swapNumber
                            // before MakeArmor(7). Unlike the drop case, sword mode is not
                            // required for this removal.
                            if ((this.swapNumber > 799 && this.swapNumber < 900))
                            {
                                if ((this.owner.iUseAShield))
                                {
                                    mind.item_number = RuntimeServices.UnboxInt32(this.owner.IButtonItemNumber1[23]);
                                    mind.destroyShieldWeapon = true;
                                    this.owner.RemoveValues("armor");
                                    mind.item_number = this.swapNumber;
                                }
                                // destroyShield & recreate for new weapon
                                this.owner.MakeArmor(7);
                                this.owner.SetArmorValues("melee");
                            }
                            // Same as the range above, but for 900 to 999 and MakeArmor(8).
                            if ((this.swapNumber > 899 && this.swapNumber < 1000))
                            {
                                if ((this.owner.iUseAShield))
                                {
                                    mind.item_number = RuntimeServices.UnboxInt32(this.owner.IButtonItemNumber1[23]);
                                    mind.destroyShieldWeapon = true;
                                    this.owner.RemoveValues("armor");
                                    mind.item_number = this.swapNumber;
                                }
                                // destroyShield & recreate for new weapon
                                this.owner.MakeArmor(8);
                                this.owner.SetArmorValues("melee");
                            }
                        }
                        // Mode flags follow the new weapon's range even when no melee mode is
                        // active, matching the drop case.
                        if ((this.swapNumber > 399 && this.swapNumber < 500))
                        {
                            this.owner.iUseAShieldlessWeapon = false;
                            mind.pSword = true;
                            mind.pStaff = false;
                            mind.pHammer = false;
                        }
                        if ((this.swapNumber > 799 && this.swapNumber < 900))
                        {
                            this.owner.iUseAShieldlessWeapon = true;
                            mind.pSword = false;
                            mind.pStaff = true;
                            mind.pHammer = false;
                        }
                        if ((this.swapNumber > 899 && this.swapNumber < 1000))
                        {
                            this.owner.iUseAShieldlessWeapon = true;
                            mind.pSword = false;
                            mind.pStaff = false;
                            mind.pHammer = true;
                        }
                    }
                    // In a ranged mode, slot 18 rebuilds the ranged weapon with MakeArmor(5) or
                    // MakeArmor(6). It then sets pXBow or pBow, showarrows and the slot 22 icon
                    // from swapNumber's range.
                    if ((this.owner.oldSlot == 18))
                    {
                        if ((mind.playerAtXBow || mind.playerAtBow))
                        {
                            if ((this.swapNumber > 599 && this.swapNumber < 700))
                            {
                                this.owner.MakeArmor(5);
                                this.owner.SetArmorValues("dist");
                            }
                            if ((this.swapNumber > 699 && this.swapNumber < 800))
                            {
                                this.owner.MakeArmor(6);
                                this.owner.SetArmorValues("dist");
                            }
                            mind.pChange = true;
                        }
                        if ((this.swapNumber > 599 && this.swapNumber < 700))
                        {
                            mind.pXBow = true;
                            mind.pBow = false;
                            mind.showarrows = 1;
                        }
                        if ((this.swapNumber > 699 && this.swapNumber < 800))
                        {
                            mind.pXBow = false;
                            mind.pBow = true;
                            mind.showarrows = 1;
                        }
                        this.owner.IButtonIcon1[22] = this.owner.casherIcon;
                    }
					// Ends the swap run, since state 1 matches no case.
					this.YieldDefault(1);
					return false;
				}
				// Reached for state 1 or any other state that has no case.
				return false; 
			}
		}
	}

	/// <summary>
	/// Sets inventorybuttonnew unless mind.isPause is set. During the Tutorial quest, it also
	/// advances the goal by one when the goal is 11, 12, 31 or 32. For example, goal 11 becomes 12
	/// after one call and 13 after a second. This tutorial check runs even while paused.
	/// </summary>
	public void InventoryButton()
	{
		if (!mind.isPause)
			inventorybuttonnew = true;
        if (mind.playerActiveQuest == "Tutorial")
            if (mind.tutorialGoal == 11 || mind.tutorialGoal == 12 || mind.tutorialGoal == 31 || mind.tutorialGoal == 32)
                mind.tutorialGoal++;
	}

	public void PAUSE()
	{
	}

	public void Main()
	{
	}
}
