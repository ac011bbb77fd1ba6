/*
 * Runs once per frame to keep the inventory screen in step with the mind object. Other code raises
 * a flag on mind, and the matching block here acts on it and, in many cases, lowers it, so most
 * requests are handled once. The method keeps the experience bar bounds current and applies
 * level-ups, rearranges equipment when the combat stance changes, and hands load requests on to
 * script. It also slides the panel on the i key and files a picked-up item as coins, loot, a spell
 * or a slot entry. Carried weight, coin totals and the slot arrays are kept here and copied into
 * mind.
 */
using UnityEngine;

public partial class Inventory_GUI_script : MonoBehaviour {
	/// <summary>
	/// Unity calls this every frame, and the blocks always run in the same order. So the experience
	/// bounds are settled before level-ups are checked, and a stance change is applied before a new
	/// item is placed in the same frame.
	/// </summary>
	public virtual void Update() {
		// The volume is copied only while mind.change_audio is set. The flag is not lowered here,
		// so the copy repeats every frame until other code clears it.
		if (mind.change_audio) sampleVolume = mind.sfx_volume;
		// PotionTimer runs on every frame for as long as potionTimer stays true.
		if (potionTimer) PotionTimer();
		// Hides the level-up panel once the unspent skill and stat points add up to zero.
		if (showLevelUp && mind.levelupSkillpoints + mind.levelupStatspoints == 0) showLevelUp = false;
		// Opens the panel when points are waiting and it is hidden, and takes a snapshot of the
		// three point counts at that moment. While the panel stays open, these copies are not
		// refreshed from mind.
		if (!(showLevelUp) && mind.levelupSkillpoints + mind.levelupStatspoints > 0) {
			levelupSkillpoints = mind.levelupSkillpoints;
			levelupStatspoints = mind.levelupStatspoints;
			levelupManapoints = mind.levelupManapoints;
			showLevelUp = true;
		}
		// Neither flag is lowered here, so each call repeats every frame while its flag stays set.
		if (mind.deleteKey) DeleteTheKey();
		if (mind.deleteMushroom) DeleteTheMushroom();
		// A batch of loot arrives through mind. Its weight is added to the carried total, and the
		// loot coin counts are copied over, replacing the old ones rather than adding to them.
		// Lowering the flag makes sure the weight is added only once, and weightForShop then takes
		// the new total.
		if (mind.weight_loaded) {
			Itemweight += mind.loot_weight;
			loot_copper = mind.loot_copper;
			loot_silver = mind.loot_silver;
			loot_gold = mind.loot_gold;
			mind.weight_loaded = false;
			mind.weightForShop = Itemweight;
		}
		// This ladder sets the bounds of the experience bar: oldLevelPoints is where the current
		// level starts and neededPoints is where it ends. Every test that passes overwrites the
		// one before it, so the highest threshold reached wins. Example: experience of at least
		// level3 but below level4 passes the level2 and level3 tests and fails every later one
		// (with rising thresholds). It ends with neededPoints = level4 and oldLevelPoints =
		// level3.
		if (mind.playerExperiencePoints < level2) {
			mind.neededPoints = level2;
			mind.oldLevelPoints = 0;
			nowlevel = level2;
		}
		if (mind.playerExperiencePoints >= level2) {
			mind.neededPoints = level3;
			mind.oldLevelPoints = level2;
			nowlevel = level3;
		}
		if (mind.playerExperiencePoints >= level3) {
			mind.neededPoints = level4;
			mind.oldLevelPoints = level3;
			nowlevel = level4;
		}
		if (mind.playerExperiencePoints >= level4) {
			mind.neededPoints = level5;
			mind.oldLevelPoints = level4;
			nowlevel = level5;
		}
		if (mind.playerExperiencePoints >= level5) {
			mind.neededPoints = level6;
			mind.oldLevelPoints = level5;
			nowlevel = level6;
		}
		if (mind.playerExperiencePoints >= level6) {
			mind.neededPoints = level7;
			mind.oldLevelPoints = level6;
			nowlevel = level7;
		}
		if (mind.playerExperiencePoints >= level7) {
			mind.neededPoints = level8;
			mind.oldLevelPoints = level7;
			nowlevel = level8;
		}
		if (mind.playerExperiencePoints >= level8) {
			mind.neededPoints = level9;
			mind.oldLevelPoints = level8;
			nowlevel = level9;
		}
		if (mind.playerExperiencePoints >= level9) {
			mind.neededPoints = level10;
			mind.oldLevelPoints = level9;
			nowlevel = level10;
		}
		if (mind.playerExperiencePoints >= level10) {
			mind.neededPoints = level11;
			mind.oldLevelPoints = level10;
			nowlevel = level11;
		}
		if (mind.playerExperiencePoints >= level11) {
			mind.neededPoints = level12;
			mind.oldLevelPoints = level11;
			nowlevel = level12;
		}
		if (mind.playerExperiencePoints >= level12) {
			mind.neededPoints = level13;
			mind.oldLevelPoints = level12;
			nowlevel = level13;
		}
		if (mind.playerExperiencePoints >= level13) {
			mind.neededPoints = level14;
			mind.oldLevelPoints = level13;
			nowlevel = level14;
		}
		if (mind.playerExperiencePoints >= level14) {
			mind.neededPoints = level15;
			mind.oldLevelPoints = level14;
			nowlevel = level15;
		}
		if (mind.playerExperiencePoints >= level15) {
			mind.neededPoints = level16;
			mind.oldLevelPoints = level15;
			nowlevel = level16;
		}
		if (mind.playerExperiencePoints >= level16) {
			mind.neededPoints = level17;
			mind.oldLevelPoints = level16;
			nowlevel = level17;
		}
		if (mind.playerExperiencePoints >= level17) {
			mind.neededPoints = level18;
			mind.oldLevelPoints = level17;
			nowlevel = level18;
		}
		if (mind.playerExperiencePoints >= level18) {
			mind.neededPoints = level19;
			mind.oldLevelPoints = level18;
			nowlevel = level19;
		}
		if (mind.playerExperiencePoints >= level19) {
			mind.neededPoints = level20;
			mind.oldLevelPoints = level19;
			nowlevel = level20;
		}
		if (mind.playerExperiencePoints >= level20) {
			mind.neededPoints = level21;
			mind.oldLevelPoints = level20;
			nowlevel = level21;
		}
		if (mind.playerExperiencePoints >= level21) {
			mind.neededPoints = level22;
			mind.oldLevelPoints = level21;
			nowlevel = level22;
		}
		if (mind.playerExperiencePoints >= level22) {
			mind.neededPoints = level23;
			mind.oldLevelPoints = level22;
			nowlevel = level23;
		}
		if (mind.playerExperiencePoints >= level23) {
			mind.neededPoints = level24;
			mind.oldLevelPoints = level23;
			nowlevel = level24;
		}
		if (mind.playerExperiencePoints >= level24) {
			mind.neededPoints = level25;
			mind.oldLevelPoints = level24;
			nowlevel = level25;
		}
		if (mind.playerExperiencePoints >= level25) {
			mind.neededPoints = level26;
			mind.oldLevelPoints = level25;
			nowlevel = level26;
		}
		if (mind.playerExperiencePoints >= level26) {
			mind.neededPoints = level27;
			mind.oldLevelPoints = level26;
			nowlevel = level27;
		}
		if (mind.playerExperiencePoints >= level27) {
			mind.neededPoints = level28;
			mind.oldLevelPoints = level27;
			nowlevel = level28;
		}
		if (mind.playerExperiencePoints >= level28) {
			mind.neededPoints = level29;
			mind.oldLevelPoints = level28;
			nowlevel = level29;
		}
		if (mind.playerExperiencePoints >= level29) {
			mind.neededPoints = level30;
			mind.oldLevelPoints = level29;
			nowlevel = level30;
		}
		// At or past level30 there is no next threshold, so both bounds and nowlevel are held at
		// level30.
		if (mind.playerExperiencePoints >= level30) {
			mind.neededPoints = level30;
			mind.oldLevelPoints = level30;
			nowlevel = level30;
		}
		// Each level-up block fires only when experience has reached the next threshold and
		// mind.playerLevel is exactly the level below it. The hitpoint gain is 10 plus twice the
		// current level: 12 at level 1, 14 at level 2, up to 68 at level 29. levelUpSign is raised
		// before LevelUp is called. If LevelUp raises mind.playerLevel and experience already
		// covers a further threshold, a later block can fire in the same frame.
		if (mind.playerExperiencePoints >= level2 && mind.playerLevel == 1) {
			mind.playerHitpoints += 12;
			mind.levelUpSign = true;
			nowlevel = level3;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level3 && mind.playerLevel == 2) {
			mind.playerHitpoints += 14;
			mind.levelUpSign = true;
			nowlevel = level4;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level4 && mind.playerLevel == 3) {
			mind.playerHitpoints += 16;
			mind.levelUpSign = true;
			nowlevel = level5;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level5 && mind.playerLevel == 4) {
			mind.playerHitpoints += 18;
			mind.levelUpSign = true;
			nowlevel = level5;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level6 && mind.playerLevel == 5) {
			mind.playerHitpoints += 20;
			mind.levelUpSign = true;
			nowlevel = level6;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level7 && mind.playerLevel == 6) {
			mind.playerHitpoints += 22;
			mind.levelUpSign = true;
			nowlevel = level7;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level8 && mind.playerLevel == 7) {
			mind.playerHitpoints += 24;
			mind.levelUpSign = true;
			nowlevel = level8;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level9 && mind.playerLevel == 8) {
			mind.playerHitpoints += 26;
			mind.levelUpSign = true;
			nowlevel = level9;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level10 && mind.playerLevel == 9) {
			mind.playerHitpoints += 28;
			mind.levelUpSign = true;
			nowlevel = level10;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level11 && mind.playerLevel == 10) {
			mind.playerHitpoints += 30;
			mind.levelUpSign = true;
			nowlevel = level11;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level12 && mind.playerLevel == 11) {
			mind.playerHitpoints += 32;
			mind.levelUpSign = true;
			nowlevel = level12;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level13 && mind.playerLevel == 12) {
			mind.playerHitpoints += 34;
			mind.levelUpSign = true;
			nowlevel = level13;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level14 && mind.playerLevel == 13) {
			mind.playerHitpoints += 36;
			mind.levelUpSign = true;
			nowlevel = level14;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level15 && mind.playerLevel == 14) {
			mind.playerHitpoints += 38;
			mind.levelUpSign = true;
			nowlevel = level15;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level16 && mind.playerLevel == 15) {
			mind.playerHitpoints += 40;
			mind.levelUpSign = true;
			nowlevel = level16;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level17 && mind.playerLevel == 16) {
			mind.playerHitpoints += 42;
			mind.levelUpSign = true;
			nowlevel = level17;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level18 && mind.playerLevel == 17) {
			mind.playerHitpoints += 44;
			mind.levelUpSign = true;
			nowlevel = level18;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level19 && mind.playerLevel == 18) {
			mind.playerHitpoints += 46;
			mind.levelUpSign = true;
			nowlevel = level19;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level20 && mind.playerLevel == 19) {
			mind.playerHitpoints += 48;
			mind.levelUpSign = true;
			nowlevel = level20;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level21 && mind.playerLevel == 20) {
			mind.playerHitpoints += 50;
			mind.levelUpSign = true;
			nowlevel = level21;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level22 && mind.playerLevel == 21) {
			mind.playerHitpoints += 52;
			mind.levelUpSign = true;
			nowlevel = level22;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level23 && mind.playerLevel == 22) {
			mind.playerHitpoints += 54;
			mind.levelUpSign = true;
			nowlevel = level23;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level24 && mind.playerLevel == 23) {
			mind.playerHitpoints += 56;
			mind.levelUpSign = true;
			nowlevel = level24;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level25 && mind.playerLevel == 24) {
			mind.playerHitpoints += 58;
			mind.levelUpSign = true;
			nowlevel = level25;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level26 && mind.playerLevel == 25) {
			mind.playerHitpoints += 60;
			mind.levelUpSign = true;
			nowlevel = level26;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level27 && mind.playerLevel == 26) {
			mind.playerHitpoints += 62;
			mind.levelUpSign = true;
			nowlevel = level27;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level28 && mind.playerLevel == 27) {
			mind.playerHitpoints += 64;
			mind.levelUpSign = true;
			nowlevel = level28;
			LevelUp();
		}
		if (mind.playerExperiencePoints >= level29 && mind.playerLevel == 28) {
			mind.playerHitpoints += 66;
			mind.levelUpSign = true;
			nowlevel = level29;
			LevelUp();
		}
		// Level 29 is the last level handled here, since no block tests playerLevel 30.
		if (mind.playerExperiencePoints >= level30 && mind.playerLevel == 29) {
			mind.playerHitpoints += 68;
			mind.levelUpSign = true;
			nowlevel = level30;
			LevelUp();
		}
		// healtboost is four times the heal boost skill (skill 3 gives 12). It is recomputed every
		// frame while mind.playerHealBoost is set, and otherwise keeps its last value.
		if (mind.playerHealBoost) healtboost = mind.playerHealBoostSkill * 4;
		// A stance change rearranges the equipped gear. Before each RemoveValues, MakeArmor or
		// SetArmorValues call, mind.item_number is loaded with the item from the slot being
		// handled: 19 for the melee weapon, 23 for the shield, 18 for the ranged weapon. This
		// overwrites whatever number mind.item_number held before.
		if (mind.playerAtChange) {
			// Crossbow stance flags the melee weapon for destruction and removes its values. It
			// does the same for the shield unless a shieldless weapon is held. It then builds the
			// ranged weapon in slot 18 with MakeArmor(5) and applies its distance values.
			if (mind.playerAtXBow) {
				if (iUseAMeleeWeapon) {
					mind.destroyMeleeWeapon = true;
					mind.item_number = (int)IButtonItemNumber1[19];
					RemoveValues("melee");
				}
				// The shield is removed only while no shieldless weapon is flagged. The staff and
				// hammer code raises that flag in the same blocks where it removes the shield's
				// values.
				if (iUseAShield && !iUseAShieldlessWeapon) {
					mind.destroyShieldWeapon = true;
					mind.item_number = (int)IButtonItemNumber1[23];
					RemoveValues("armor");
				}
				mind.item_number = (int)IButtonItemNumber1[18];
				MakeArmor(5);
				SetArmorValues("dist");
				mind.playerAtChange = false;
			}
			// Bow stance takes the same steps as the crossbow stance, except that the slot 18
			// weapon is built with MakeArmor(6).
			if (mind.playerAtBow) {
				if (iUseAMeleeWeapon) {
					mind.destroyMeleeWeapon = true;
					mind.item_number = (int)IButtonItemNumber1[19];
					RemoveValues("melee");
				}
				if (iUseAShield && !iUseAShieldlessWeapon) {
					mind.destroyShieldWeapon = true;
					mind.item_number = (int)IButtonItemNumber1[23];
					RemoveValues("armor");
				}
				mind.item_number = (int)IButtonItemNumber1[18];
				MakeArmor(6);
				SetArmorValues("dist");
				mind.playerAtChange = false;
			}
			// Sword stance drops any ranged weapon and rebuilds the melee weapon with MakeArmor(1)
			// and the shield with MakeArmor(2), applying the values of each. It also clears the
			// shieldless flag, so a shield counts again.
			if (mind.playerAtSword) {
				if (iUseADistWeapon) {
					mind.destroyDistWeapon = true;
					mind.item_number = (int)IButtonItemNumber1[18];
					RemoveValues("dist");
				}
				if (iUseAMeleeWeapon) {
					mind.item_number = (int)IButtonItemNumber1[19];
					MakeArmor(1);
					SetArmorValues("melee");
				}
				if (iUseAShield) {
					mind.item_number = (int)IButtonItemNumber1[23];
					MakeArmor(2);
					SetArmorValues("armor");
				}
				iUseAShieldlessWeapon = false;
				mind.playerAtChange = false;
			}
			// Staff stance and hammer stance drop the ranged weapon and rebuild slot 19 with
			// MakeArmor(7) or MakeArmor(8). They remove the shield unless the shieldless flag is
			// already set, and then raise that flag. Because the flag is raised after the shield
			// test, the first switch still removes the shield.
			if (mind.playerAtStaff) {
				if (iUseADistWeapon) {
					mind.destroyDistWeapon = true;
					mind.item_number = (int)IButtonItemNumber1[18];
					RemoveValues("dist");
				}
				if (iUseAMeleeWeapon) {
					mind.item_number = (int)IButtonItemNumber1[19];
					MakeArmor(7);
					SetArmorValues("melee");
				}
				if (iUseAShield && !iUseAShieldlessWeapon) {
					mind.destroyShieldWeapon = true;
					mind.item_number = (int)IButtonItemNumber1[23];
					RemoveValues("armor");
				}
				mind.playerAtChange = false;
				iUseAShieldlessWeapon = true;
			}
			if (mind.playerAtHammer) {
				if (iUseADistWeapon) {
					mind.destroyDistWeapon = true;
					mind.item_number = (int)IButtonItemNumber1[18];
					RemoveValues("dist");
				}
				if (iUseAMeleeWeapon) {
					mind.item_number = (int)IButtonItemNumber1[19];
					MakeArmor(8);
					SetArmorValues("melee");
				}
				if (iUseAShield && !iUseAShieldlessWeapon) {
					mind.destroyShieldWeapon = true;
					mind.item_number = (int)IButtonItemNumber1[23];
					RemoveValues("armor");
				}
				mind.playerAtChange = false;
				iUseAShieldlessWeapon = true;
			}
		}
		// PlayClipAtPoint plays a one-shot clip at this object's position at the current volume.
		// The flag is lowered at once, so the sound plays once per request.
		if (mind.playMoneysound) {
			AudioSource.PlayClipAtPoint(money_loot_sound, transform.position, sampleVolume);
			mind.playMoneysound = false;
		}
		// Starts a hero load at most once. loadAllValues is cleared and mind.playerLoad is raised
		// before script.LoadHero runs, so later frames skip this block while playerLoad stays set.
		if (loadAllValues && !(mind.playerLoad)) {
			mind.playerLoad = true;
			mind.alldone = true;
			loadAllValues = false;
			script.LoadHero();
		}
		// Item loading is passed on every frame the flag is up; the flag is not lowered here.
		if (mind.playerItemLoad) script.HeroItemLoad();
		// Mana loading happens in two stages: ManaLoad repeats until mind.manalevelLoaded is set,
		// and then HeroManaLoad and Skillmaker follow. The second test reads the flag again
		// instead of using else, so if ManaLoad sets it, both stages run in the same frame.
		if (mind.playerManaLoad) {
			if (!(mind.manalevelLoaded)) ManaLoad();
			if (mind.manalevelLoaded) {
				script.HeroManaLoad();
				Skillmaker();
			}
		}
		// The i key toggles the panel only on the frame it goes down. inv_pressed stays set until
		// the key is released, so holding the key does not toggle it again. The key is ignored
		// while mind.monsterturn or mind.isPause is set.
		if (Input.GetKeyDown("i") && !(inv_pressed) && !(mind.monsterturn) && !(mind.isPause)) {
			// Pressing the key during the Tutorial quest at goal 11 moves the tutorial on to goal
			// 12.
			if (mind.playerActiveQuest == "Tutorial" && mind.tutorialGoal == 11) mind.tutorialGoal++;
			// Closing is blocked while getit is set. The iTween tween runs a value from the open
			// offset down to 0 over half a second, calling InventoryMove1 with each value and
			// InventoryOff at the end. The offset is 928 when the action buttons are on top and
			// 868 otherwise, the same pair of values used when opening.
			if (inv1_ok && !(getit)) {
				inv1_ok = false;
				if (mind.actionButtonsTop) iTween.ValueTo(gameObject, iTween.Hash(new object[] {"from",928,"to",0,"time",0.5f,"onupdate","InventoryMove1","easetype","easeInOutSine","oncomplete","InventoryOff"}));
				 else iTween.ValueTo(gameObject, iTween.Hash(new object[] {"from",868,"to",0,"time",0.5f,"onupdate","InventoryMove1","easetype","easeInOutSine","oncomplete","InventoryOff"}));
			}
			// Opening also requires showInventory to be false. So the press that has just cleared
			// inv1_ok above does not reopen the panel while showInventory is still set. The flag
			// is set and copied into mind before the tween runs from 0 up to the offset.
			if (!(inv1_ok) && !(showInventory)) {
				inv1_ok = true;
				showInventory = true;
				mind.showInventory = true;
				if (mind.actionButtonsTop) iTween.ValueTo(gameObject, iTween.Hash(new object[] {"from",0,"to",928,"time",0.5f,"onupdate","InventoryMove1","easetype","easeInOutSine"}));
				 else iTween.ValueTo(gameObject, iTween.Hash(new object[] {"from",0,"to",868,"time",0.5f,"onupdate","InventoryMove1","easetype","easeInOutSine"}));
			}
			inv_pressed = true;
		}
		// If the key is released while mind.monsterturn is set, inv_pressed stays true until a
		// later release.
		if (Input.GetKeyUp("i") && inv_pressed && !(mind.monsterturn)) inv_pressed = false;
		// An item that is not going to the inventory only closes both tooltips, and its flag is
		// lowered.
		if (mind.item_NotToInv) {
			mind.weapon_tooltip = false;
			mind.item_tooltip = false;
			mind.item_NotToInv = false;
		}
		// Files the picked-up item by mind.item_number. Coins, loot and spells are handled first
		// and set paid, which the slot loop below checks; anything else is placed in an equipment
		// or general slot. If no branch takes the item, item_ToInv stays raised and the whole
		// placement runs again on the next frame.
		if (mind.item_ToInv) {
			mind.weapon_tooltip = false;
			mind.item_tooltip = false;
			// Coin pickups are numbers 306 to 399, or any item typed Money; because && binds
			// tighter than ||, the Money test stands on its own. Money items hold int values in
			// weapon_Gold, weapon_Silver and weapon_Copper. The others hold text that int.Parse
			// converts, which throws FormatException if the text is not a whole number.
			if (mind.item_number > 305 && mind.item_number < 400 || mind.weapon_Type[mind.item_number] == "Money") {
				if (mind.weapon_Type[mind.item_number] == "Money") {
					gold += mind.weapon_Gold[mind.item_number];
					silver += mind.weapon_Silver[mind.item_number];
					copper += mind.weapon_Copper[mind.item_number];
				}
				 else {
					gold += int.Parse(mind.item_gold[mind.item_number]);
					silver += int.Parse(mind.item_silver[mind.item_number]);
					copper += int.Parse(mind.item_copper[mind.item_number]);
				}
				// Example: 95 copper plus 40 gives 135, which becomes 35 copper and one more
				// silver. If silver then goes past 10, say to 12, it becomes 2 silver and one more
				// gold.
				if (copper > 100) {
					copper -= 100;
					silver += 1;
				}
				if (silver > 10) {
					silver -= 10;
					gold += 1;
				}
				// The new totals are copied into mind. The pickup sound plays through this
				// object's own AudioSource at the current volume.
				mind.playerGold = gold;
				mind.playerSilver = silver;
				mind.playerCopper = copper;
				paid = true;
				mind.item_ToInv = false;
				audio.clip = money_loot_sound;
				audio.volume = sampleVolume;
				audio.Play();
			}
			// Loot items 1 to 304 have their weight parsed from text as a float. The weight is
			// added both to the carried total and to mind.loot_weight. Their coin value is added
			// to the loot totals with the same carry as above, and the results are copied into
			// mind.
			if (mind.item_number < 305 && mind.item_number > 0) {
				Itemweight += float.Parse(mind.item_weight[mind.item_number]);
				mind.loot_weight += float.Parse(mind.item_weight[mind.item_number]);
				loot_gold += int.Parse(mind.item_gold[mind.item_number]);
				loot_silver += int.Parse(mind.item_silver[mind.item_number]);
				loot_copper += int.Parse(mind.item_copper[mind.item_number]);
				if (loot_copper > 100) {
					loot_copper -= 100;
					loot_silver += 1;
				}
				if (loot_silver > 10) {
					loot_silver -= 10;
					loot_gold += 1;
				}
				mind.loot_gold = loot_gold;
				mind.loot_silver = loot_silver;
				mind.loot_copper = loot_copper;
				mind.item_ToInv = false;
				paid = true;
			}
			// Spells 1200 to 1249 go to the magic bar, not the inventory. Fire, water, earth and
			// wind spells (1200 to 1219) come in runs of five that share bar slots 6 to 10, using
			// slot = 6 + (number − 1200) mod 5. So 1207 lands in slot 8 and replaces whatever
			// spell was there. Heal spells 1220 to 1224 take slots 1 to 5.
			if (mind.item_number > 1199 && mind.item_number < 1250) {
				if (mind.item_number == 1200) {
					MButtonItemNumber[6] = 1200;
					mind.magicSlotNumber[6] = 1200;
					MButtonSet[6] = true;
					MButtonIcon[6] = fire1;
				}
				if (mind.item_number == 1201) {
					MButtonItemNumber[7] = mind.item_number;
					mind.magicSlotNumber[7] = 1201;
					MButtonSet[7] = true;
					MButtonIcon[7] = fire2;
				}
				if (mind.item_number == 1202) {
					MButtonItemNumber[8] = mind.item_number;
					mind.magicSlotNumber[8] = 1202;
					MButtonSet[8] = true;
					MButtonIcon[8] = fire3;
				}
				if (mind.item_number == 1203) {
					MButtonItemNumber[9] = mind.item_number;
					mind.magicSlotNumber[9] = 1203;
					MButtonSet[9] = true;
					MButtonIcon[9] = fire4;
				}
				if (mind.item_number == 1204) {
					MButtonItemNumber[10] = mind.item_number;
					mind.magicSlotNumber[10] = 1204;
					MButtonSet[10] = true;
					MButtonIcon[10] = fire5;
				}
				if (mind.item_number == 1205) {
					MButtonItemNumber[6] = mind.item_number;
					mind.magicSlotNumber[6] = 1205;
					MButtonSet[6] = true;
					MButtonIcon[6] = water1;
				}
				if (mind.item_number == 1206) {
					MButtonItemNumber[7] = mind.item_number;
					mind.magicSlotNumber[7] = 1206;
					MButtonSet[7] = true;
					MButtonIcon[7] = water2;
				}
				if (mind.item_number == 1207) {
					MButtonItemNumber[8] = mind.item_number;
					mind.magicSlotNumber[8] = 1207;
					MButtonSet[8] = true;
					MButtonIcon[8] = water3;
				}
				if (mind.item_number == 1208) {
					MButtonItemNumber[9] = mind.item_number;
					mind.magicSlotNumber[9] = 1208;
					MButtonSet[9] = true;
					MButtonIcon[9] = water4;
				}
				if (mind.item_number == 1209) {
					MButtonItemNumber[10] = mind.item_number;
					mind.magicSlotNumber[10] = 1209;
					MButtonSet[10] = true;
					MButtonIcon[10] = water5;
				}
				if (mind.item_number == 1210) {
					MButtonItemNumber[6] = mind.item_number;
					mind.magicSlotNumber[6] = 1210;
					MButtonSet[6] = true;
					MButtonIcon[6] = earth1;
				}
				if (mind.item_number == 1211) {
					MButtonItemNumber[7] = mind.item_number;
					mind.magicSlotNumber[7] = 1211;
					MButtonSet[7] = true;
					MButtonIcon[7] = earth2;
				}
				if (mind.item_number == 1212) {
					MButtonItemNumber[8] = mind.item_number;
					mind.magicSlotNumber[8] = 1212;
					MButtonSet[8] = true;
					MButtonIcon[8] = earth3;
				}
				if (mind.item_number == 1213) {
					MButtonItemNumber[9] = mind.item_number;
					mind.magicSlotNumber[9] = 1213;
					MButtonSet[9] = true;
					MButtonIcon[9] = earth4;
				}
				if (mind.item_number == 1214) {
					MButtonItemNumber[10] = mind.item_number;
					mind.magicSlotNumber[10] = 1214;
					MButtonSet[10] = true;
					MButtonIcon[10] = earth5;
				}
				if (mind.item_number == 1215) {
					MButtonItemNumber[6] = mind.item_number;
					mind.magicSlotNumber[6] = 1215;
					MButtonSet[6] = true;
					MButtonIcon[6] = wind1;
				}
				if (mind.item_number == 1216) {
					MButtonItemNumber[7] = mind.item_number;
					mind.magicSlotNumber[7] = 1216;
					MButtonSet[7] = true;
					MButtonIcon[7] = wind2;
				}
				if (mind.item_number == 1217) {
					MButtonItemNumber[8] = mind.item_number;
					mind.magicSlotNumber[8] = 1217;
					MButtonSet[8] = true;
					MButtonIcon[8] = wind3;
				}
				if (mind.item_number == 1218) {
					MButtonItemNumber[9] = mind.item_number;
					mind.magicSlotNumber[9] = 1218;
					MButtonSet[9] = true;
					MButtonIcon[9] = wind4;
				}
				if (mind.item_number == 1219) {
					MButtonItemNumber[10] = mind.item_number;
					mind.magicSlotNumber[10] = 1219;
					MButtonSet[10] = true;
					MButtonIcon[10] = wind5;
				}
				if (mind.item_number == 1220) {
					MButtonItemNumber[1] = mind.item_number;
					mind.magicSlotNumber[1] = 1220;
					MButtonSet[1] = true;
					MButtonIcon[1] = heal1;
				}
				if (mind.item_number == 1221) {
					MButtonItemNumber[2] = mind.item_number;
					mind.magicSlotNumber[2] = 1221;
					MButtonSet[2] = true;
					MButtonIcon[2] = heal2;
				}
				if (mind.item_number == 1222) {
					MButtonItemNumber[3] = mind.item_number;
					mind.magicSlotNumber[3] = 1222;
					MButtonSet[3] = true;
					MButtonIcon[3] = heal3;
				}
				if (mind.item_number == 1223) {
					MButtonItemNumber[4] = mind.item_number;
					mind.magicSlotNumber[4] = 1223;
					MButtonSet[4] = true;
					MButtonIcon[4] = heal4;
				}
				if (mind.item_number == 1224) {
					MButtonItemNumber[5] = mind.item_number;
					mind.magicSlotNumber[5] = 1224;
					MButtonSet[5] = true;
					MButtonIcon[5] = heal5;
				}
				// paid is set even for 1225 to 1249, which match none of the slot blocks above.
				// The slot loop never places any number from 1200 to 1249.
				paid = true;
				mind.item_ToInv = false;
				// If the picked-up spell is the one currently selected, its stats are copied in at
				// once. A spell from 1220 up is matched against healType and refreshes the heal
				// range and the heal mana cost. The elemental ones are matched against magicType
				// and refresh damage. Both cases write addMagicWeaponBonus.
				if (mind.item_number > 1219 && mind.item_number < 1250) {
					if (mind.healType == mind.item_number) {
						mind.addMinMagicHeal = mind.weapon_MinDamage[mind.item_number];
						mind.addMaxMagicHeal = mind.weapon_MaxDamage[mind.item_number];
						mind.addMagicWeaponBonus = mind.weapon_WeaponBonus[mind.item_number];
						mind.pHealManapoints = mind.weapon_ManaPoints[mind.item_number];
					}
				}
				 else if (mind.magicType == mind.item_number) {
					mind.addMinMagicDamage = mind.weapon_MinDamage[mind.item_number];
					mind.addMaxMagicDamage = mind.weapon_MaxDamage[mind.item_number];
					mind.addMagicWeaponBonus = mind.weapon_WeaponBonus[mind.item_number];
					mind.pMagicManapoints = mind.weapon_ManaPoints[mind.item_number];
				}
			}
			// The slot loop. Each pass lowers mind.alldone and, unless paid is set, first tries
			// the fixed equipment slots: 19 melee, 23 shield, 18 ranged, 16 armor, 15 helmet, 17
			// and 21 earrings, 20 and 24 rings. Only after those does it try general slot a. The
			// first branch that takes the item clears item_ToInv and breaks, so at most one item
			// is placed per frame.
			for (int a = 0; a < 30; a++) {
				slotNumber = a;
				mind.alldone = false;
				if (!(paid)) {
					// A melee weapon numbered 400 to 499 goes to slot 19 when it is free, and its
					// icon name picks the texture. It is built and its values applied only at a
					// sword, staff or hammer stance; otherwise mind.alldone is raised at once.
					// pSword is set in both cases.
					if (mind.item_number > 399 && mind.item_number < 500 && !(IButtonUsed1[19])) {
						Itemweight += mind.weapon_Weight[mind.item_number];
						IButtonUsed1[19] = true;
						IButtonItemNumber1[19] = mind.item_number;
						mind.inventorySlotNumber[19] = mind.item_number;
						if (mind.weapon_Icon[mind.item_number] == "sword1") IButtonIcon1[19] = swordIcon;
						if (mind.weapon_Icon[mind.item_number] == "sword2") IButtonIcon1[19] = sword2Icon;
						if (mind.weapon_Icon[mind.item_number] == "sword3") IButtonIcon1[19] = sword3Icon;
						if (mind.weapon_Icon[mind.item_number] == "sword4") IButtonIcon1[19] = sword4Icon;
						if (mind.weapon_Icon[mind.item_number] == "sword5") IButtonIcon1[19] = sword5Icon;
						if (mind.weapon_Icon[mind.item_number] == "mace1") IButtonIcon1[19] = maceIcon;
						if (mind.weapon_Icon[mind.item_number] == "mace2") IButtonIcon1[19] = mace2Icon;
						if (mind.weapon_Icon[mind.item_number] == "mace3") IButtonIcon1[19] = mace3Icon;
						if (mind.weapon_Icon[mind.item_number] == "mace4") IButtonIcon1[19] = mace4Icon;
						if (mind.weapon_Icon[mind.item_number] == "mace5") IButtonIcon1[19] = mace5Icon;
						if (mind.weapon_Icon[mind.item_number] == "axe1") IButtonIcon1[19] = axeIcon;
						if (mind.weapon_Icon[mind.item_number] == "axe2") IButtonIcon1[19] = axe2Icon;
						if (mind.weapon_Icon[mind.item_number] == "axe3") IButtonIcon1[19] = axe3Icon;
						if (mind.weapon_Icon[mind.item_number] == "axe4") IButtonIcon1[19] = axe4Icon;
						if (mind.weapon_Icon[mind.item_number] == "axe5") IButtonIcon1[19] = axe5Icon;
						if (mind.playerAtSword || mind.playerAtStaff || mind.playerAtHammer) {
							MakeArmor(1);
							SetArmorValues("melee");
						}
						 else mind.alldone = true;
						mind.pSword = true;
						mind.pStaff = false;
						mind.pHammer = false;
						mind.item_ToInv = false;
						a = 0;
						break;
					}
					// A shield numbered 500 to 599 takes slot 23 and always marks a shield as in
					// use. It is built and applied only at sword stance.
					if (mind.item_number > 499 && mind.item_number < 600 && !(IButtonUsed1[23])) {
						Itemweight += mind.weapon_Weight[mind.item_number];
						IButtonUsed1[23] = true;
						IButtonItemNumber1[23] = mind.item_number;
						mind.inventorySlotNumber[23] = mind.item_number;
						if (mind.weapon_Icon[mind.item_number] == "shield1") IButtonIcon1[23] = shieldIcon;
						if (mind.weapon_Icon[mind.item_number] == "shield2") IButtonIcon1[23] = shield2Icon;
						if (mind.weapon_Icon[mind.item_number] == "shield3") IButtonIcon1[23] = shield3Icon;
						if (mind.weapon_Icon[mind.item_number] == "shield4") IButtonIcon1[23] = shield4Icon;
						if (mind.weapon_Icon[mind.item_number] == "shield5") IButtonIcon1[23] = shield5Icon;
						if (mind.weapon_Icon[mind.item_number] == "shield6") IButtonIcon1[23] = shield6Icon;
						if (mind.weapon_Icon[mind.item_number] == "shield7") IButtonIcon1[23] = shield7Icon;
						iUseAShield = true;
						if (mind.playerAtSword) {
							MakeArmor(2);
							SetArmorValues("armor");
						}
						 else mind.alldone = true;
						a = 0;
						mind.item_ToInv = false;
						break;
					}
					// Crossbows (600 to 699) and bows (700 to 799) compete for slot 18. Whichever
					// arrives first holds the slot, and the other goes on to the general branch.
					// Both set showarrows, put casherIcon into slot 22, and apply their values
					// only when the stance matches their own type.
					if (mind.item_number > 599 && mind.item_number < 700 && !(IButtonUsed1[18])) {
						Itemweight += mind.weapon_Weight[mind.item_number];
						IButtonUsed1[18] = true;
						IButtonItemNumber1[18] = mind.item_number;
						mind.inventorySlotNumber[18] = mind.item_number;
						if (mind.weapon_Icon[mind.item_number] == "xbow1") IButtonIcon1[18] = xbowIcon;
						if (mind.weapon_Icon[mind.item_number] == "xbow2") IButtonIcon1[18] = xbow2Icon;
						if (mind.weapon_Icon[mind.item_number] == "xbow3") IButtonIcon1[18] = xbow3Icon;
						if (mind.weapon_Icon[mind.item_number] == "xbow4") IButtonIcon1[18] = xbow4Icon;
						if (mind.weapon_Icon[mind.item_number] == "xbow5") IButtonIcon1[18] = xbow5Icon;
						mind.showarrows = 1;
						IButtonIcon1[22] = casherIcon;
						mind.pXBow = true;
						mind.pBow = false;
						iUseADistWeapon = true;
						mind.playerHasDist = true;
						if (mind.playerAtXBow) {
							MakeArmor(5);
							SetArmorValues("dist");
						}
						 else mind.alldone = true;
						mind.item_ToInv = false;
						a = 0;
						break;
					}
					if (mind.item_number > 699 && mind.item_number < 800 && !(IButtonUsed1[18])) {
						Itemweight += mind.weapon_Weight[mind.item_number];
						IButtonUsed1[18] = true;
						IButtonItemNumber1[18] = mind.item_number;
						mind.inventorySlotNumber[18] = mind.item_number;
						if (mind.weapon_Icon[mind.item_number] == "bow1") IButtonIcon1[18] = bowIcon;
						if (mind.weapon_Icon[mind.item_number] == "bow2") IButtonIcon1[18] = bow2Icon;
						if (mind.weapon_Icon[mind.item_number] == "bow3") IButtonIcon1[18] = bow3Icon;
						if (mind.weapon_Icon[mind.item_number] == "bow4") IButtonIcon1[18] = bow4Icon;
						if (mind.weapon_Icon[mind.item_number] == "bow5") IButtonIcon1[18] = bow5Icon;
						mind.showarrows = 1;
						IButtonIcon1[22] = casherIcon;
						mind.pBow = true;
						mind.pXBow = false;
						iUseADistWeapon = true;
						mind.playerHasDist = true;
						if (mind.playerAtBow) {
							MakeArmor(6);
							SetArmorValues("dist");
						}
						 else mind.alldone = true;
						mind.item_ToInv = false;
						a = 0;
						break;
					}
					// A staff (800 to 899), like a hammer (900 to 999) below, takes slot 19; at a
					// melee stance it is built and flagged shieldless. A shield already in use is
					// then removed, with mind.item_number switched to the shield's number for
					// RemoveValues. The break comes straight after, so nothing later in this
					// frame's loop reads the staff's number.
					if (mind.item_number > 799 && mind.item_number < 900 && !(IButtonUsed1[19])) {
						Itemweight += mind.weapon_Weight[mind.item_number];
						IButtonUsed1[19] = true;
						IButtonItemNumber1[19] = mind.item_number;
						mind.inventorySlotNumber[19] = mind.item_number;
						if (mind.weapon_Icon[mind.item_number] == "staff1") IButtonIcon1[19] = staffIcon;
						if (mind.weapon_Icon[mind.item_number] == "staff2") IButtonIcon1[19] = staff2Icon;
						if (mind.weapon_Icon[mind.item_number] == "staff3") IButtonIcon1[19] = staff3Icon;
						if (mind.weapon_Icon[mind.item_number] == "staff4") IButtonIcon1[19] = staff4Icon;
						if (mind.weapon_Icon[mind.item_number] == "staff5") IButtonIcon1[19] = staff5Icon;
						if (mind.playerAtSword || mind.playerAtStaff || mind.playerAtHammer) {
							MakeArmor(7);
							iUseAShieldlessWeapon = true;
							SetArmorValues("melee");
							if (iUseAShield) {
								mind.item_number = (int)IButtonItemNumber1[23];
								mind.destroyShieldWeapon = true;
								RemoveValues("armor");
							}
						}
						 else mind.alldone = true;
						mind.pSword = false;
						mind.pStaff = true;
						mind.pHammer = false;
						mind.item_ToInv = false;
						a = 0;
						break;
					}
					if (mind.item_number > 899 && mind.item_number < 1000 && !(IButtonUsed1[19])) {
						Itemweight += mind.weapon_Weight[mind.item_number];
						IButtonUsed1[19] = true;
						IButtonItemNumber1[19] = mind.item_number;
						mind.inventorySlotNumber[19] = mind.item_number;
						if (mind.weapon_Icon[mind.item_number] == "hammer1") IButtonIcon1[19] = hammerIcon;
						if (mind.weapon_Icon[mind.item_number] == "hammer2") IButtonIcon1[19] = hammer2Icon;
						if (mind.weapon_Icon[mind.item_number] == "hammer3") IButtonIcon1[19] = hammer3Icon;
						if (mind.weapon_Icon[mind.item_number] == "hammer4") IButtonIcon1[19] = hammer4Icon;
						if (mind.weapon_Icon[mind.item_number] == "hammer5") IButtonIcon1[19] = hammer5Icon;
						if (mind.playerAtSword || mind.playerAtStaff || mind.playerAtHammer) {
							MakeArmor(8);
							iUseAShieldlessWeapon = true;
							SetArmorValues("melee");
							if (iUseAShield) {
								mind.item_number = (int)IButtonItemNumber1[23];
								mind.destroyShieldWeapon = true;
								RemoveValues("armor");
							}
						}
						 else mind.alldone = true;
						mind.pSword = false;
						mind.pStaff = false;
						mind.pHammer = true;
						mind.item_ToInv = false;
						a = 0;
						break;
					}
					// Armor (1000 to 1099) and helmets (1100 to 1199) are built and applied at any
					// stance, into slots 16 and 15 respectively.
					if (mind.item_number > 999 && mind.item_number < 1100 && !(IButtonUsed1[16])) {
						Itemweight += mind.weapon_Weight[mind.item_number];
						IButtonUsed1[16] = true;
						IButtonItemNumber1[16] = mind.item_number;
						mind.inventorySlotNumber[16] = mind.item_number;
						if (mind.weapon_Icon[mind.item_number] == "armor1") IButtonIcon1[16] = armorIcon;
						if (mind.weapon_Icon[mind.item_number] == "armor2") IButtonIcon1[16] = armor2Icon;
						if (mind.weapon_Icon[mind.item_number] == "armor3") IButtonIcon1[16] = armor3Icon;
						if (mind.weapon_Icon[mind.item_number] == "armor4") IButtonIcon1[16] = armor4Icon;
						if (mind.weapon_Icon[mind.item_number] == "armor5") IButtonIcon1[16] = armor5Icon;
						if (mind.weapon_Icon[mind.item_number] == "armor6") IButtonIcon1[16] = armor6Icon;
						if (mind.weapon_Icon[mind.item_number] == "armor7") IButtonIcon1[16] = armor7Icon;
						MakeArmor(4);
						SetArmorValues("armor");
						mind.item_ToInv = false;
						a = 0;
						break;
					}
					if (mind.item_number > 1099 && mind.item_number < 1200 && !(IButtonUsed1[15])) {
						Itemweight += mind.weapon_Weight[mind.item_number];
						IButtonUsed1[15] = true;
						IButtonItemNumber1[15] = mind.item_number;
						mind.inventorySlotNumber[15] = mind.item_number;
						if (mind.weapon_Icon[mind.item_number] == "helmet1") IButtonIcon1[15] = helmetIcon;
						if (mind.weapon_Icon[mind.item_number] == "helmet2") IButtonIcon1[15] = helmet2Icon;
						if (mind.weapon_Icon[mind.item_number] == "helmet3") IButtonIcon1[15] = helmet3Icon;
						if (mind.weapon_Icon[mind.item_number] == "helmet4") IButtonIcon1[15] = helmet4Icon;
						if (mind.weapon_Icon[mind.item_number] == "helmet5") IButtonIcon1[15] = helmet5Icon;
						if (mind.weapon_Icon[mind.item_number] == "helmet6") IButtonIcon1[15] = helmet6Icon;
						if (mind.weapon_Icon[mind.item_number] == "helmet7") IButtonIcon1[15] = helmet7Icon;
						MakeArmor(3);
						SetArmorValues("armor");
						mind.item_ToInv = false;
						a = 0;
						break;
					}
					// Earrings are 1314 to 1317 plus 1324, 1325, 1328 and 1329. The first goes to
					// slot 17, and a second one goes to slot 21 when 17 is taken. Only their
					// values are applied; there is no MakeArmor call.
					if ((mind.item_number > 1313 && mind.item_number < 1318 || (mind.item_number == 1324 || mind.item_number == 1325 || mind.item_number == 1328 || mind.item_number == 1329)) && !(IButtonUsed1[17])) {
						Itemweight += mind.weapon_Weight[mind.item_number];
						IButtonUsed1[17] = true;
						IButtonItemNumber1[17] = mind.item_number;
						mind.inventorySlotNumber[17] = mind.item_number;
						if (mind.weapon_Icon[mind.item_number] == "earring1") IButtonIcon1[17] = earringIcon;
						if (mind.weapon_Icon[mind.item_number] == "earring2") IButtonIcon1[17] = earring2Icon;
						if (mind.weapon_Icon[mind.item_number] == "earring3") IButtonIcon1[17] = earring3Icon;
						if (mind.weapon_Icon[mind.item_number] == "earring4") IButtonIcon1[17] = earring4Icon;
						if (mind.weapon_Icon[mind.item_number] == "earring5") IButtonIcon1[17] = earring5Icon;
						if (mind.weapon_Icon[mind.item_number] == "earring6") IButtonIcon1[17] = earring6Icon;
						if (mind.weapon_Icon[mind.item_number] == "earring7") IButtonIcon1[17] = earring7Icon;
						if (mind.weapon_Icon[mind.item_number] == "earring8") IButtonIcon1[17] = earring8Icon;
						SetArmorValues("armor");
						mind.item_ToInv = false;
						a = 0;
						break;
					}
					if ((mind.item_number > 1313 && mind.item_number < 1318 || (mind.item_number == 1324 || mind.item_number == 1325 || mind.item_number == 1328 || mind.item_number == 1329)) && !(IButtonUsed1[21])) {
						Itemweight += mind.weapon_Weight[mind.item_number];
						IButtonUsed1[21] = true;
						IButtonItemNumber1[21] = mind.item_number;
						mind.inventorySlotNumber[21] = mind.item_number;
						if (mind.weapon_Icon[mind.item_number] == "earring1") IButtonIcon1[21] = earringIcon;
						if (mind.weapon_Icon[mind.item_number] == "earring2") IButtonIcon1[21] = earring2Icon;
						if (mind.weapon_Icon[mind.item_number] == "earring3") IButtonIcon1[21] = earring3Icon;
						if (mind.weapon_Icon[mind.item_number] == "earring4") IButtonIcon1[21] = earring4Icon;
						if (mind.weapon_Icon[mind.item_number] == "earring5") IButtonIcon1[21] = earring5Icon;
						if (mind.weapon_Icon[mind.item_number] == "earring6") IButtonIcon1[21] = earring6Icon;
						if (mind.weapon_Icon[mind.item_number] == "earring7") IButtonIcon1[21] = earring7Icon;
						if (mind.weapon_Icon[mind.item_number] == "earring8") IButtonIcon1[21] = earring8Icon;
						SetArmorValues("armor");
						mind.item_ToInv = false;
						a = 0;
						break;
					}
					// Rings are 1311 to 1313 plus 1301, 1322, 1323, 1326 and 1327. They fill slot
					// 20 first and then slot 24, in the same way.
					if ((mind.item_number > 1310 && mind.item_number < 1314 || (mind.item_number == 1301 || mind.item_number == 1322 || mind.item_number == 1323 || mind.item_number == 1326 || mind.item_number == 1327)) && !(IButtonUsed1[20])) {
						Itemweight += mind.weapon_Weight[mind.item_number];
						IButtonUsed1[20] = true;
						IButtonItemNumber1[20] = mind.item_number;
						mind.inventorySlotNumber[20] = mind.item_number;
						if (mind.weapon_Icon[mind.item_number] == "ring1") IButtonIcon1[20] = ringIcon;
						if (mind.weapon_Icon[mind.item_number] == "ring2") IButtonIcon1[20] = ring2Icon;
						if (mind.weapon_Icon[mind.item_number] == "ring3") IButtonIcon1[20] = ring3Icon;
						if (mind.weapon_Icon[mind.item_number] == "ring4") IButtonIcon1[20] = ring4Icon;
						if (mind.weapon_Icon[mind.item_number] == "ring5") IButtonIcon1[20] = ring5Icon;
						if (mind.weapon_Icon[mind.item_number] == "ring6") IButtonIcon1[20] = ring6Icon;
						if (mind.weapon_Icon[mind.item_number] == "ring7") IButtonIcon1[20] = ring7Icon;
						if (mind.weapon_Icon[mind.item_number] == "ring8") IButtonIcon1[20] = ring8Icon;
						SetArmorValues("armor");
						mind.item_ToInv = false;
						a = 0;
						break;
					}
					if ((mind.item_number > 1310 && mind.item_number < 1314 || (mind.item_number == 1301 || mind.item_number == 1322 || mind.item_number == 1323 || mind.item_number == 1326 || mind.item_number == 1327)) && !(IButtonUsed1[24])) {
						Itemweight += mind.weapon_Weight[mind.item_number];
						IButtonUsed1[24] = true;
						IButtonItemNumber1[24] = mind.item_number;
						mind.inventorySlotNumber[24] = mind.item_number;
						if (mind.weapon_Icon[mind.item_number] == "ring1") IButtonIcon1[24] = ringIcon;
						if (mind.weapon_Icon[mind.item_number] == "ring2") IButtonIcon1[24] = ring2Icon;
						if (mind.weapon_Icon[mind.item_number] == "ring3") IButtonIcon1[24] = ring3Icon;
						if (mind.weapon_Icon[mind.item_number] == "ring4") IButtonIcon1[24] = ring4Icon;
						if (mind.weapon_Icon[mind.item_number] == "ring5") IButtonIcon1[24] = ring5Icon;
						if (mind.weapon_Icon[mind.item_number] == "ring6") IButtonIcon1[24] = ring6Icon;
						if (mind.weapon_Icon[mind.item_number] == "ring7") IButtonIcon1[24] = ring7Icon;
						if (mind.weapon_Icon[mind.item_number] == "ring8") IButtonIcon1[24] = ring8Icon;
						SetArmorValues("armor");
						mind.item_ToInv = false;
						a = 0;
						break;
					}
					// General placement covers anything from 400 to 1199, or 1251 to 1499 unless
					// typed Money, when slot a is free. The equipment tests come first in every
					// pass, so this branch only sees items whose equipment slot is already taken
					// or that have no equipment slot.
					if ((mind.item_number > 399 && mind.item_number < 1200 || mind.item_number > 1250 && mind.item_number < 1500 && mind.weapon_Type[mind.item_number] != "Money") && !(IButtonUsed1[a])) {
						// A loader object is found by name and sent a message made of a prefix
						// plus the item number; item 1005, for example, sends ArmorType1005 to
						// armorLoader. GameObject.Find returns null when no active object has that
						// name. SendMessage reports an error when no component has a matching
						// method.
						if (mind.item_number > 0 && mind.item_number < 9998) {
							if (mind.item_number > 399 && mind.item_number < 500) {
								loader = GameObject.Find("swordLoader");
								loader.SendMessage("Sword" + mind.item_number);
							}
							if (mind.item_number > 499 && mind.item_number < 600) {
								loader = GameObject.Find("shieldLoader");
								loader.SendMessage("ShieldType" + mind.item_number);
							}
							if (mind.item_number > 599 && mind.item_number < 700) {
								loader = GameObject.Find("xbowLoader");
								loader.SendMessage("CrossBow" + mind.item_number);
							}
							if (mind.item_number > 699 && mind.item_number < 800) {
								loader = GameObject.Find("bowLoader");
								loader.SendMessage("MakeBow" + mind.item_number);
							}
							if (mind.item_number > 799 && mind.item_number < 900) {
								loader = GameObject.Find("staffLoader");
								loader.SendMessage("MakeStaff" + mind.item_number);
							}
							if (mind.item_number > 899 && mind.item_number < 1000) {
								loader = GameObject.Find("hammerLoader");
								loader.SendMessage("MakeHammer" + mind.item_number);
							}
							if (mind.item_number > 999 && mind.item_number < 1100) {
								loader = GameObject.Find("armorLoader");
								loader.SendMessage("ArmorType" + mind.item_number);
							}
							if (mind.item_number > 1099 && mind.item_number < 1200) {
								loader = GameObject.Find("helmetLoader");
								loader.SendMessage("HelmetType" + mind.item_number);
							}
							if (mind.item_number > 1199 && mind.item_number < 1300) {
								loader = GameObject.Find("magicLoader");
								loader.SendMessage("MagicType" + mind.item_number);
							}
							if (mind.item_number > 1299 && mind.item_number < 1500) {
								loader = GameObject.Find("specialLoader");
								loader.SendMessage("SpecialType" + mind.item_number);
							}
						}
						// Weight is added only once the item actually gets a slot, whether here or
						// in one of the equipment branches.
						Itemweight += mind.weapon_Weight[mind.item_number];
						IButtonUsed1[a] = true;
						IButtonItemNumber1[a] = mind.item_number;
						mind.inventorySlotNumber[a] = mind.item_number;
						// The icon name picks the slot texture, and a match also raises
						// mind.alldone. An icon name missing from this list leaves the slot's
						// previous texture in place, and alldone stays lowered from the start of
						// the pass.
						if (mind.weapon_Icon[mind.item_number] == "sword1") {
							IButtonIcon1[a] = swordIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "sword2") {
							IButtonIcon1[a] = sword2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "sword3") {
							IButtonIcon1[a] = sword3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "sword4") {
							IButtonIcon1[a] = sword4Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "sword5") {
							IButtonIcon1[a] = sword5Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "mace1") {
							IButtonIcon1[a] = maceIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "mace2") {
							IButtonIcon1[a] = mace2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "mace3") {
							IButtonIcon1[a] = mace3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "mace4") {
							IButtonIcon1[a] = mace4Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "mace5") {
							IButtonIcon1[a] = mace5Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "axe1") {
							IButtonIcon1[a] = axeIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "axe2") {
							IButtonIcon1[a] = axe2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "axe3") {
							IButtonIcon1[a] = axe3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "axe4") {
							IButtonIcon1[a] = axe4Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "axe5") {
							IButtonIcon1[a] = axe5Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "shield1") {
							IButtonIcon1[a] = shieldIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "shield2") {
							IButtonIcon1[a] = shield2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "shield3") {
							IButtonIcon1[a] = shield3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "shield4") {
							IButtonIcon1[a] = shield4Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "shield5") {
							IButtonIcon1[a] = shield5Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "shield6") {
							IButtonIcon1[a] = shield6Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "shield7") {
							IButtonIcon1[a] = shield7Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "xbow1") {
							IButtonIcon1[a] = xbowIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "xbow2") {
							IButtonIcon1[a] = xbow2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "xbow3") {
							IButtonIcon1[a] = xbow3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "xbow4") {
							IButtonIcon1[a] = xbow4Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "xbow5") {
							IButtonIcon1[a] = xbow5Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "bow1") {
							IButtonIcon1[a] = bowIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "bow2") {
							IButtonIcon1[a] = bow2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "bow3") {
							IButtonIcon1[a] = bow3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "bow4") {
							IButtonIcon1[a] = bow4Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "bow5") {
							IButtonIcon1[a] = bow5Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "staff1") {
							IButtonIcon1[a] = staffIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "staff2") {
							IButtonIcon1[a] = staff2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "staff3") {
							IButtonIcon1[a] = staff3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "staff4") {
							IButtonIcon1[a] = staff4Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "staff5") {
							IButtonIcon1[a] = staff5Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "hammer1") {
							IButtonIcon1[a] = hammerIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "hammer2") {
							IButtonIcon1[a] = hammer2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "hammer3") {
							IButtonIcon1[a] = hammer3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "hammer4") {
							IButtonIcon1[a] = hammer4Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "hammer5") {
							IButtonIcon1[a] = hammer5Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "armor1") {
							IButtonIcon1[a] = armorIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "armor2") {
							IButtonIcon1[a] = armor2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "armor3") {
							IButtonIcon1[a] = armor3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "armor4") {
							IButtonIcon1[a] = armor4Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "armor5") {
							IButtonIcon1[a] = armor5Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "armor6") {
							IButtonIcon1[a] = armor6Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "armor7") {
							IButtonIcon1[a] = armor7Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "helmet1") {
							IButtonIcon1[a] = helmetIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "helmet2") {
							IButtonIcon1[a] = helmet2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "helmet3") {
							IButtonIcon1[a] = helmet3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "helmet4") {
							IButtonIcon1[a] = helmet4Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "helmet5") {
							IButtonIcon1[a] = helmet5Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "helmet6") {
							IButtonIcon1[a] = helmet6Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "helmet7") {
							IButtonIcon1[a] = helmet7Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "ring1") {
							IButtonIcon1[a] = ringIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "ring2") {
							IButtonIcon1[a] = ring2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "ring3") {
							IButtonIcon1[a] = ring3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "ring4") {
							IButtonIcon1[a] = ring4Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "ring5") {
							IButtonIcon1[a] = ring5Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "ring6") {
							IButtonIcon1[a] = ring6Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "ring7") {
							IButtonIcon1[a] = ring7Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "ring8") {
							IButtonIcon1[a] = ring8Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "earring1") {
							IButtonIcon1[a] = earringIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "earring2") {
							IButtonIcon1[a] = earring2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "earring3") {
							IButtonIcon1[a] = earring3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "earring4") {
							IButtonIcon1[a] = earring4Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "earring5") {
							IButtonIcon1[a] = earring5Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "earring6") {
							IButtonIcon1[a] = earring6Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "earring7") {
							IButtonIcon1[a] = earring7Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "earring8") {
							IButtonIcon1[a] = earring8Icon;
							mind.alldone = true;
						}
						// Key, potion and mushroom icons appear only in this general branch.
						if (mind.weapon_Icon[mind.item_number] == "key1") {
							IButtonIcon1[a] = keyIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "key2") {
							IButtonIcon1[a] = key2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "key3") {
							IButtonIcon1[a] = key3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "potion1") {
							IButtonIcon1[a] = potionIcon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "potion2") {
							IButtonIcon1[a] = potion2Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "potion3") {
							IButtonIcon1[a] = potion3Icon;
							mind.alldone = true;
						}
						if (mind.weapon_Icon[mind.item_number] == "mushroom") {
							IButtonIcon1[a] = mushroomIcon;
							mind.alldone = true;
						}
						mind.item_ToInv = false;
						a = 0;
						break;
					}
				}
				// paid is lowered at the end of each pass, so it is false again by the time the
				// next item arrives.
				paid = false;
			}
			// After every pickup attempt, the shop's copy of the carried weight is refreshed,
			// whether or not an item was placed.
			mind.weightForShop = Itemweight;
		}
	}
}
