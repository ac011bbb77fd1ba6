public partial class Inventory_GUI_script : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Equips an item by spawning its prefab and setting the matching flags on mind. The category
    /// comes from what, and the item's name comes from mind.weapon_Prefab[mind.item_number], so set
    /// mind.item_number before calling. Every name check is a separate if, not else-if, so each one
    /// runs. Only a name that matches one of them creates an object. If the name matches none in
    /// the chosen block, nothing is created, but the block's closing flags are still set. A what
    /// outside 1 to 8 does nothing.
    /// </summary>
    public virtual void MakeArmor(int what)
    {
        // Category 2 covers the names shield1 to shield7. Only this block sets mind.shieldToHand
        // and touches no weapon-type or playerAt flags, so equipping a shield leaves the current
        // weapon state as it is.
        if (what == 2)
        {
            // Shields are spawned at (1,1,1), while every other category uses the origin; keep
            // this if the shield prefabs are positioned relative to it. The returned instance is
            // not kept here.
            if (mind.weapon_Prefab[mind.item_number] == "shield1")
            {
                UnityEngine.Object.Instantiate(shield_prefab, new UnityEngine.Vector3(1, 1, 1), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "shield2")
            {
                UnityEngine.Object.Instantiate(shield2_prefab, new UnityEngine.Vector3(1, 1, 1), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "shield3")
            {
                UnityEngine.Object.Instantiate(shield3_prefab, new UnityEngine.Vector3(1, 1, 1), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "shield4")
            {
                UnityEngine.Object.Instantiate(shield4_prefab, new UnityEngine.Vector3(1, 1, 1), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "shield5")
            {
                UnityEngine.Object.Instantiate(shield5_prefab, new UnityEngine.Vector3(1, 1, 1), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "shield6")
            {
                UnityEngine.Object.Instantiate(shield6_prefab, new UnityEngine.Vector3(1, 1, 1), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "shield7")
            {
                UnityEngine.Object.Instantiate(shield7_prefab, new UnityEngine.Vector3(1, 1, 1), UnityEngine.Quaternion.identity);
            }

            // Runs whether or not a shield name matched above.
            mind.shieldToHand = true;
        }

        // Category 1 holds swords, maces, axes and clubs. Each sets pWeaponType from its family:
        // swords give "Sword", maces and clubs give "Blunt", axes give "Axe". For example, item
        // name "mace3" spawns mace3_prefab and leaves pWeaponType as "Blunt".
        if (what == 1)
        {
            if (mind.weapon_Prefab[mind.item_number] == "sword1")
            {
                UnityEngine.Object.Instantiate(sword_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Sword";
            }

            if (mind.weapon_Prefab[mind.item_number] == "sword2")
            {
                UnityEngine.Object.Instantiate(sword2_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Sword";
            }

            if (mind.weapon_Prefab[mind.item_number] == "sword3")
            {
                UnityEngine.Object.Instantiate(sword3_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Sword";
            }

            if (mind.weapon_Prefab[mind.item_number] == "sword4")
            {
                UnityEngine.Object.Instantiate(sword4_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Sword";
            }

            if (mind.weapon_Prefab[mind.item_number] == "sword5")
            {
                UnityEngine.Object.Instantiate(sword5_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Sword";
            }

            if (mind.weapon_Prefab[mind.item_number] == "mace1")
            {
                UnityEngine.Object.Instantiate(mace_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "mace2")
            {
                UnityEngine.Object.Instantiate(mace2_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "mace3")
            {
                UnityEngine.Object.Instantiate(mace3_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "mace4")
            {
                UnityEngine.Object.Instantiate(mace4_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "mace5")
            {
                UnityEngine.Object.Instantiate(mace5_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "axe1")
            {
                UnityEngine.Object.Instantiate(axe_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Axe";
            }

            if (mind.weapon_Prefab[mind.item_number] == "axe2")
            {
                UnityEngine.Object.Instantiate(axe2_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Axe";
            }

            if (mind.weapon_Prefab[mind.item_number] == "axe3")
            {
                UnityEngine.Object.Instantiate(axe3_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Axe";
            }

            if (mind.weapon_Prefab[mind.item_number] == "axe4")
            {
                UnityEngine.Object.Instantiate(axe4_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Axe";
            }

            if (mind.weapon_Prefab[mind.item_number] == "axe5")
            {
                UnityEngine.Object.Instantiate(axe5_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Axe";
            }

            if (mind.weapon_Prefab[mind.item_number] == "club1")
            {
                UnityEngine.Object.Instantiate(club_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "club2")
            {
                UnityEngine.Object.Instantiate(club2_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            // The whole category counts as the sword stance, maces and axes included.
            // playerAtSword, playerAtStaff and playerAtHammer are kept with only one true;
            // categories 7 and 8 set the same three flags the other way.
            mind.playerAtSword = true;
            mind.playerAtStaff = false;
            mind.playerAtHammer = false;
            mind.swordToHand = true;
            mind.pSword = true;
        }

        // Category 3 covers helmet1 to helmet7. Only mind.helmetToHead is set, so no weapon flags
        // change.
        if (what == 3)
        {
            if (mind.weapon_Prefab[mind.item_number] == "helmet1")
            {
                UnityEngine.Object.Instantiate(helmet_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "helmet2")
            {
                UnityEngine.Object.Instantiate(helmet2_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "helmet3")
            {
                UnityEngine.Object.Instantiate(helmet3_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "helmet4")
            {
                UnityEngine.Object.Instantiate(helmet4_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "helmet5")
            {
                UnityEngine.Object.Instantiate(helmet5_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "helmet6")
            {
                UnityEngine.Object.Instantiate(helmet6_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "helmet7")
            {
                UnityEngine.Object.Instantiate(helmet7_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            mind.helmetToHead = true;
        }

        // Category 4 covers armor1 to armor7. It sets only mind.armorToBody.
        if (what == 4)
        {
            if (mind.weapon_Prefab[mind.item_number] == "armor1")
            {
                UnityEngine.Object.Instantiate(armor_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "armor2")
            {
                UnityEngine.Object.Instantiate(armor2_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "armor3")
            {
                UnityEngine.Object.Instantiate(armor3_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "armor4")
            {
                UnityEngine.Object.Instantiate(armor4_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "armor5")
            {
                UnityEngine.Object.Instantiate(armor5_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "armor6")
            {
                UnityEngine.Object.Instantiate(armor6_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            if (mind.weapon_Prefab[mind.item_number] == "armor7")
            {
                UnityEngine.Object.Instantiate(armor7_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
            }

            mind.armorToBody = true;
        }

        // Category 5 covers xbow1 to xbow5, and each sets pWeaponType to "XBow".
        if (what == 5)
        {
            if (mind.weapon_Prefab[mind.item_number] == "xbow1")
            {
                UnityEngine.Object.Instantiate(xbow_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "XBow";
            }

            if (mind.weapon_Prefab[mind.item_number] == "xbow2")
            {
                UnityEngine.Object.Instantiate(xbow2_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "XBow";
            }

            if (mind.weapon_Prefab[mind.item_number] == "xbow3")
            {
                UnityEngine.Object.Instantiate(xbow3_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "XBow";
            }

            if (mind.weapon_Prefab[mind.item_number] == "xbow4")
            {
                UnityEngine.Object.Instantiate(xbow4_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "XBow";
            }

            if (mind.weapon_Prefab[mind.item_number] == "xbow5")
            {
                UnityEngine.Object.Instantiate(xbow5_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "XBow";
            }

            // playerAtXBow and playerAtBow are kept opposite; category 6 sets them the other way
            // round.
            mind.playerAtXBow = true;
            mind.playerAtBow = false;
            mind.xbowToHand = true;
            mind.pXBow = true;
        }

        // Category 6 covers bow1 to bow5, with pWeaponType "Bow".
        if (what == 6)
        {
            if (mind.weapon_Prefab[mind.item_number] == "bow1")
            {
                UnityEngine.Object.Instantiate(bow_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Bow";
            }

            if (mind.weapon_Prefab[mind.item_number] == "bow2")
            {
                UnityEngine.Object.Instantiate(bow2_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Bow";
            }

            if (mind.weapon_Prefab[mind.item_number] == "bow3")
            {
                UnityEngine.Object.Instantiate(bow3_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Bow";
            }

            if (mind.weapon_Prefab[mind.item_number] == "bow4")
            {
                UnityEngine.Object.Instantiate(bow4_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Bow";
            }

            if (mind.weapon_Prefab[mind.item_number] == "bow5")
            {
                UnityEngine.Object.Instantiate(bow5_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Bow";
            }

            mind.playerAtXBow = false;
            mind.playerAtBow = true;
            mind.bowToHand = true;
            mind.pBow = true;
        }

        // Category 7 covers staff1 to staff5. These report pWeaponType "Blunt", the same as maces
        // and hammers.
        if (what == 7)
        {
            if (mind.weapon_Prefab[mind.item_number] == "staff1")
            {
                UnityEngine.Object.Instantiate(staff_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "staff2")
            {
                UnityEngine.Object.Instantiate(staff2_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "staff3")
            {
                UnityEngine.Object.Instantiate(staff3_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "staff4")
            {
                UnityEngine.Object.Instantiate(staff4_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "staff5")
            {
                UnityEngine.Object.Instantiate(staff5_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            // Only playerAtStaff is left true among the three melee stance flags.
            mind.playerAtSword = false;
            mind.playerAtStaff = true;
            mind.playerAtHammer = false;
            mind.staffToHand = true;
            mind.pStaff = true;
        }

        // Category 8 covers hammer1 to hammer5, also typed "Blunt".
        if (what == 8)
        {
            if (mind.weapon_Prefab[mind.item_number] == "hammer1")
            {
                UnityEngine.Object.Instantiate(hammer_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "hammer2")
            {
                UnityEngine.Object.Instantiate(hammer2_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "hammer3")
            {
                UnityEngine.Object.Instantiate(hammer3_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "hammer4")
            {
                UnityEngine.Object.Instantiate(hammer4_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            if (mind.weapon_Prefab[mind.item_number] == "hammer5")
            {
                UnityEngine.Object.Instantiate(hammer5_prefab, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity);
                mind.pWeaponType = "Blunt";
            }

            // Only playerAtHammer is left true among the three melee stance flags.
            mind.playerAtSword = false;
            mind.playerAtStaff = false;
            mind.playerAtHammer = true;
            mind.hammerToHand = true;
            mind.pHammer = true;
        }
    }

    /// <summary>
    /// Adds the current item's stat deltas onto mind's running add* totals. All lookups use
    /// mind.item_number. RemoveValues undoes exactly this, and it must be called with the same
    /// item_number and the same types string. Example: if weapon_STR[n] is 3 and addSTR is 10,
    /// equipping makes it 13, and RemoveValues("melee") for n brings it back to 10. An unknown
    /// types string adds nothing but still sets mind.alldone.
    /// </summary>
    public virtual void SetArmorValues(string types)
    {
        // Melee items add the weapon bonus, min/max melee damage and the eight shared stats. They
        // also raise iUseAMeleeWeapon.
        if (types == "melee")
        {
            iUseAMeleeWeapon = true;
            // Uses += rather than =, so several equipped items stack into the same totals.
            mind.addMeleeWeaponBonus += mind.weapon_WeaponBonus[mind.item_number];
            mind.addMinMeleeDamage += mind.weapon_MinDamage[mind.item_number];
            mind.addMaxMeleeDamage += mind.weapon_MaxDamage[mind.item_number];
            mind.addINT += mind.weapon_INT[mind.item_number];
            mind.addSTR += mind.weapon_STR[mind.item_number];
            mind.addDEX += mind.weapon_DEX[mind.item_number];
            mind.addAGI += mind.weapon_AGI[mind.item_number];
            mind.addLUC += mind.weapon_LUC[mind.item_number];
            mind.addHP += mind.weapon_HP[mind.item_number];
            mind.addBlock += mind.weapon_BLOCK[mind.item_number];
            mind.addArmor += mind.weapon_Armor[mind.item_number];
        }

        // Armor pieces add only the eight shared stats, with no damage or weapon bonus.
        if (types == "armor")
        {
            // Item numbers 500 to 599 inclusive also raise iUseAShield. Other armor numbers leave
            // that flag untouched, so 499 and 600 do not count.
            if (mind.item_number > 499 && mind.item_number < 600)
                iUseAShield = true;
            mind.addINT += mind.weapon_INT[mind.item_number];
            mind.addSTR += mind.weapon_STR[mind.item_number];
            mind.addDEX += mind.weapon_DEX[mind.item_number];
            mind.addAGI += mind.weapon_AGI[mind.item_number];
            mind.addLUC += mind.weapon_LUC[mind.item_number];
            mind.addHP += mind.weapon_HP[mind.item_number];
            mind.addBlock += mind.weapon_BLOCK[mind.item_number];
            mind.addArmor += mind.weapon_Armor[mind.item_number];
        }

        // Distance weapons feed the separate distance bonus and damage totals instead of the melee
        // ones, and also set mind.playerHasDist.
        if (types == "dist")
        {
            iUseADistWeapon = true;
            mind.playerHasDist = true;
            mind.addDistanceWeaponBonus += mind.weapon_WeaponBonus[mind.item_number];
            mind.addMinDistDamage += mind.weapon_MinDamage[mind.item_number];
            mind.addMaxDistDamage += mind.weapon_MaxDamage[mind.item_number];
            mind.addINT += mind.weapon_INT[mind.item_number];
            mind.addSTR += mind.weapon_STR[mind.item_number];
            mind.addDEX += mind.weapon_DEX[mind.item_number];
            mind.addAGI += mind.weapon_AGI[mind.item_number];
            mind.addLUC += mind.weapon_LUC[mind.item_number];
            mind.addHP += mind.weapon_HP[mind.item_number];
            mind.addBlock += mind.weapon_BLOCK[mind.item_number];
            mind.addArmor += mind.weapon_Armor[mind.item_number];
        }

        // Set after any branch, including when types matched none.
        mind.alldone = true;
    }

    /// <summary>
    /// Subtracts what SetArmorValues added for the same types, field for field. It reads the table
    /// entry for mind.item_number now, so an unchanged table gives an exact reversal. It does not
    /// touch the iUse flags, playerHasDist or alldone. An unknown types string changes nothing.
    /// </summary>
    public virtual void RemoveValues(string types)
    {
        // The melee branch mirrors the add side: bonus, min/max melee damage and the eight shared
        // stats.
        if (types == "melee")
        {
            mind.addMeleeWeaponBonus -= mind.weapon_WeaponBonus[mind.item_number];
            mind.addMinMeleeDamage -= mind.weapon_MinDamage[mind.item_number];
            mind.addMaxMeleeDamage -= mind.weapon_MaxDamage[mind.item_number];
            mind.addINT -= mind.weapon_INT[mind.item_number];
            mind.addSTR -= mind.weapon_STR[mind.item_number];
            mind.addDEX -= mind.weapon_DEX[mind.item_number];
            mind.addAGI -= mind.weapon_AGI[mind.item_number];
            mind.addLUC -= mind.weapon_LUC[mind.item_number];
            mind.addHP -= mind.weapon_HP[mind.item_number];
            mind.addBlock -= mind.weapon_BLOCK[mind.item_number];
            mind.addArmor -= mind.weapon_Armor[mind.item_number];
        }

        // The armor branch removes only the eight shared stats, matching the armor branch of
        // SetArmorValues.
        if (types == "armor")
        {
            mind.addINT -= mind.weapon_INT[mind.item_number];
            mind.addSTR -= mind.weapon_STR[mind.item_number];
            mind.addDEX -= mind.weapon_DEX[mind.item_number];
            mind.addAGI -= mind.weapon_AGI[mind.item_number];
            mind.addLUC -= mind.weapon_LUC[mind.item_number];
            mind.addHP -= mind.weapon_HP[mind.item_number];
            mind.addBlock -= mind.weapon_BLOCK[mind.item_number];
            mind.addArmor -= mind.weapon_Armor[mind.item_number];
        }

        // The distance branch reverses the distance bonus and damage totals plus the shared stats.
        if (types == "dist")
        {
            mind.addDistanceWeaponBonus -= mind.weapon_WeaponBonus[mind.item_number];
            mind.addMinDistDamage -= mind.weapon_MinDamage[mind.item_number];
            mind.addMaxDistDamage -= mind.weapon_MaxDamage[mind.item_number];
            mind.addINT -= mind.weapon_INT[mind.item_number];
            mind.addSTR -= mind.weapon_STR[mind.item_number];
            mind.addDEX -= mind.weapon_DEX[mind.item_number];
            mind.addAGI -= mind.weapon_AGI[mind.item_number];
            mind.addLUC -= mind.weapon_LUC[mind.item_number];
            mind.addHP -= mind.weapon_HP[mind.item_number];
            mind.addBlock -= mind.weapon_BLOCK[mind.item_number];
            mind.addArmor -= mind.weapon_Armor[mind.item_number];
        }
    }

    /// <summary>
    /// Applies the effect of the potion whose number is in mind.item_number. It then removes that
    /// item's weight from Itemweight, ends the drag state and plays the drinking sound. Items other
    /// than 1318, 1319 and 1320 get no effect, but the weight, drag and sound steps still run for
    /// them.
    /// </summary>
    public virtual void DrinkPotion()
    {
        // Lowers playerHitpointsSubstraktor by the item's weapon_HP value.
        if (mind.item_number == 1318)
        {
            mind.playerHitpointsSubstraktor -= mind.weapon_HP[mind.item_number];

            // Clamps at zero so the subtractor never goes negative. Example: a subtractor of 20
            // with weapon_HP 30 becomes -10, then 0.
            if (mind.playerHitpointsSubstraktor < 0)
                mind.playerHitpointsSubstraktor = 0;
        }

        // Same pattern for playerIntelligenceSubtraktor, using the item's weapon_INT value and the
        // same zero clamp.
        if (mind.item_number == 1319)
        {
            mind.playerIntelligenceSubtraktor -= mind.weapon_INT[mind.item_number];

            if (mind.playerIntelligenceSubtraktor < 0)
                mind.playerIntelligenceSubtraktor = 0;
        }

        // Gives +5 to one stat chosen at random.
        if (mind.item_number == 1320)
        {
            // The int overload of Random.Range excludes its upper bound, so number is 1 to 5, and
            // each branch below is reachable. Example: 3 gives addDEX += 5.
            int number = UnityEngine.Random.Range(1, 6);

            if (number == 1)
                mind.addINT += 5;
            if (number == 2)
                mind.addSTR += 5;
            if (number == 3)
                mind.addDEX += 5;
            if (number == 4)
                mind.addAGI += 5;
            if (number == 5)
                mind.addLUC += 5;

            // Keeps which stat was raised in potionAdd, and potionStartTime/potionTimer mark when
            // the boost began. This state is held on the component, not on mind.
            potionAdd = number;

            potionStartTime = UnityEngine.Time.time;
            potionTimer = true;
        }

        // Runs for every item passed in, not only the three handled above.
        Itemweight -= mind.weapon_Weight[mind.item_number];

        // Clears the drag state so the drunk item is no longer held by the cursor.
        getit = false;
        dragTheIcon = false;

        // PlayClipAtPoint creates a temporary audio source at this object's position and needs no
        // AudioSource on it.
        UnityEngine.AudioSource.PlayClipAtPoint(drinking_sound, transform.position, sampleVolume);
    }

    /// <summary>
    /// Draws a text label beside the mouse for mind.item_number. It draws only while
    /// mind.item_tooltip is true. It calls GUI.Label, and Unity only honors that inside OnGUI, so
    /// call ToolTip from there.
    /// </summary>
    public virtual void ToolTip()
    {
        // The local only holds true, so the check below is the same as mind.item_tooltip being
        // true.
        bool tooltip = true;

        if (mind.item_tooltip == tooltip)
        {
            // The number is also stored in the itemNumber field, so it stays available after the
            // call.
            itemNumber = mind.item_number;
            // Builds the text from name, description, gold/silver/copper value and weight. Every
            // item_* table must have an entry at itemNumber.
            string tooltips = string.Empty + mind.item_name[itemNumber] + "! \n" + mind.item_description[itemNumber] + ".\n" + " With the value of: " +
                mind.item_gold[itemNumber] + " Gold \n" +
                " and " + mind.item_silver[itemNumber] + " Silver \n" +
                " and " + mind.item_copper[itemNumber] + " copper.\n " + " With a weight of " + mind.item_weight[itemNumber];

            // The label sits 30 pixels right of the stored mouse position, in a fixed 250 by 250
            // box.
            UnityEngine.GUI.Label(new UnityEngine.Rect(mind.mousePosition.x + 30, mind.mousePosition.y, 250, 250), tooltips);
        }
    }

    /// <summary>
    /// Only stores the target x in tween_inv1_x; nothing here moves the panel.
    /// </summary>
    public virtual void InventoryMove1(int posix1)
    {
        tween_inv1_x = posix1;
    }

    /// <summary>
    /// Hides the inventory both on this component and on mind, which keeps the two showInventory
    /// flags in step.
    /// </summary>
    public virtual void InventoryOff()
    {
        showInventory = false;
        mind.showInventory = false;
    }

    /// <summary>
    /// Drops the item being dragged out of the inventory. It does nothing unless getit is true, so
    /// calling it with no drag in progress is harmless.
    /// </summary>
    public virtual void emptyTheInventory()
    {
        if (getit == true)
        {
            // Makes the dragged item the current item, so later code that reads mind.item_number
            // sees it.
            mind.item_number = dragiconNumber;

            // Weight is only subtracted for numbers below 1500, so higher numbers leave Itemweight
            // unchanged and are never looked up in weapon_Weight.
            if (dragiconNumber < 1500)
                Itemweight -= mind.weapon_Weight[mind.item_number];

            // Numbers from 1300 upward also raise specialitemOut. Example: 1320 changes the weight
            // and sets the flag, while 1600 sets the flag only.
            if (dragiconNumber > 1299)
                mind.specialitemOut = true;

            // Signals that an item has left the inventory.
            mind.loot_out = true;

            // Ends the drag, as DrinkPotion does.
            getit = false;
            dragTheIcon = false;
        }
    }

    /// <summary>
    /// Scans all 28 inventory slots and clears every used slot holding item 1304, 1305 or 1306, not
    /// only the first one found.
    /// </summary>
    public virtual void DeleteTheKey()
    {
        int i = 0;

        // Skipping unused slots keeps free slots from being cleared twice or having weight
        // subtracted.
        for (; i < 28; i++)
            if (IButtonUsed1[i])
                if (object.Equals(IButtonItemNumber1[i], 1304) || object.Equals(IButtonItemNumber1[i], 1305) || object.Equals(IButtonItemNumber1[i], 1306))
                {
                    // Reads the weight before the slot number is overwritten below, so this step
                    // must stay ahead of the reset.
                    Itemweight -= mind.weapon_Weight[(int)IButtonItemNumber1[i]];
                    IButtonUsed1[i] = false;
                    IButtonIcon1[i] = emptyIcon;
                    // 9999 is written both here and in mind.inventorySlotNumber, so the
                    // component's view and mind's view of the slot agree.
                    IButtonItemNumber1[i] = 9999;
                    mind.inventorySlotNumber[i] = 9999;
                }

        i = 0;
        // Clears the request flag so the removal is not repeated.
        mind.deleteKey = false;
    }

    /// <summary>
    /// Same slot scan as DeleteTheKey, but for item 1321. It also ends by clearing
    /// mind.deleteMushroom.
    /// </summary>
    public virtual void DeleteTheMushroom()
    {
        int i = 0;

        // Each used slot holding 1321 is cleared and its weight subtracted.
        for (; i < 28; i++)
            if (IButtonUsed1[i])
                if (object.Equals(IButtonItemNumber1[i], 1321))
                {
                    Itemweight -= mind.weapon_Weight[(int)IButtonItemNumber1[i]];
                    IButtonUsed1[i] = false;
                    IButtonIcon1[i] = emptyIcon;
                    IButtonItemNumber1[i] = 9999;
                    mind.inventorySlotNumber[i] = 9999;
                }

        i = 0;
        // Clears the request flag so the removal is not repeated.
        mind.deleteMushroom = false;
    }

    /// <summary>
    /// Handles a click on a magic button. cx and cy are the button position, and isset is both its
    /// index in MButtonSet and the offset into the spell tables. cy chooses the row: 642 for heal,
    /// 712 for the attack spell. Any other value only plays the click sound. A button whose
    /// MButtonSet entry is false leaves the selection unchanged.
    /// </summary>
    public virtual void SwapMagie(int cx, int cy, int isset)
    {
        // The sound plays before any check, so every click is heard even when nothing gets
        // selected.
        UnityEngine.AudioSource.PlayClipAtPoint(magicbutton_sound, transform.position, sampleVolume);

        ////////////////////////////////////// Heal

        if (cy == 642)
        {
            // Moves both the local healselector and mind.pHealSelector to the clicked position.
            if (MButtonSet[isset] == true)
            {
                healselector.x = cx;
                healselector.y = cy;

                mind.pHealSelector.x = cx;
                mind.pHealSelector.y = cy;

                // Heal values come from table index 1219 + isset; for example, isset 2 reads index
                // 1221. These use =, not +=, so a new selection replaces the previous one.
                // addMagicWeaponBonus is shared with the attack row, so whichever row was clicked
                // last sets it.
                mind.addMinMagicHeal = mind.weapon_MinDamage[1219 + isset];
                mind.addMaxMagicHeal = mind.weapon_MaxDamage[1219 + isset];
                mind.addMagicWeaponBonus = mind.weapon_WeaponBonus[1219 + isset];
                mind.pHealManapoints = mind.weapon_ManaPoints[1219 + isset];

                // Keeps the chosen table index for the heal.
                mind.healType = 1219 + isset;
            }
        }

        ////////////////////////////////////// Normal Sp

        if (cy == 712)
        {
            // The selector updates whenever the button is set, even if magicTypeSet matches none
            // of the four element names below. In that case no spell values change.
            if (MButtonSet[isset] == true)
            {
                magicselector.x = cx;
                magicselector.y = cy;

                mind.pMagicSelector.x = cx;
                mind.pMagicSelector.y = cy;

                // Each element reads its own slice of the tables: fire from 1194, water from 1199,
                // earth from 1204, wind from 1209, each plus isset. Example: fire with isset 2
                // reads index 1196.
                if (mind.magicTypeSet == "fire")
                {
                    mind.addMinMagicDamage = mind.weapon_MinDamage[1194 + isset];
                    mind.addMaxMagicDamage = mind.weapon_MaxDamage[1194 + isset];
                    mind.addMagicWeaponBonus = mind.weapon_WeaponBonus[1194 + isset];
                    mind.pMagicManapoints = mind.weapon_ManaPoints[1194 + isset];

                    mind.pMagicType = "Fire";
                    mind.pMagicEnabled = true;

                    // The chosen index goes into mind.magicType, along with the element name and
                    // the enabled flag.
                    mind.magicType = 1194 + isset;
                }

                if (mind.magicTypeSet == "wind")
                {
                    mind.addMinMagicDamage = mind.weapon_MinDamage[1209 + isset];
                    mind.addMaxMagicDamage = mind.weapon_MaxDamage[1209 + isset];
                    mind.addMagicWeaponBonus = mind.weapon_WeaponBonus[1209 + isset];
                    mind.pMagicManapoints = mind.weapon_ManaPoints[1209 + isset];

                    mind.pMagicType = "Wind";
                    mind.pMagicEnabled = true;

                    mind.magicType = 1209 + isset;
                }

                if (mind.magicTypeSet == "water")
                {
                    mind.addMinMagicDamage = mind.weapon_MinDamage[1199 + isset];
                    mind.addMaxMagicDamage = mind.weapon_MaxDamage[1199 + isset];
                    mind.addMagicWeaponBonus = mind.weapon_WeaponBonus[1199 + isset];
                    mind.pMagicManapoints = mind.weapon_ManaPoints[1199 + isset];

                    mind.pMagicType = "Water";
                    mind.pMagicEnabled = true;

                    mind.magicType = 1199 + isset;
                }

                if (mind.magicTypeSet == "earth")
                {
                    mind.addMinMagicDamage = mind.weapon_MinDamage[1204 + isset];
                    mind.addMaxMagicDamage = mind.weapon_MaxDamage[1204 + isset];
                    mind.addMagicWeaponBonus = mind.weapon_WeaponBonus[1204 + isset];
                    mind.pMagicManapoints = mind.weapon_ManaPoints[1204 + isset];

                    mind.pMagicType = "Earth";
                    mind.pMagicEnabled = true;

                    mind.magicType = 1204 + isset;
                }
            }
        }
    }
}
