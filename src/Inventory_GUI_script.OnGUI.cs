/*
 * Each time Unity's immediate-mode GUI calls OnGUI, this draws hover tooltips for items and
 * weapons, a sliding inventory book and a two-step level-up dialog. The book holds bag, equipment
 * and spell slots, plus the player's level, name, money, stats and skills. Most of the state it
 * reads lives in the shared mind object, and some it writes back: the carried-over money, the shop
 * weight and the remaining level-up points. Clicking a slot starts the DRAGDROP coroutine or calls
 * SwapMagie, and each slot's tooltip string carries its index, which the tooltip pass at the end
 * parses to find the hovered slot. The level-up dialog moves through the statsDone, statsAdded and
 * skillDone flags, and an iTween value tween slides the book open and shut.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Inventory_GUI_script : MonoBehaviour
{
    /// <summary>
    /// Unity may call this several times per frame, once per GUI event. Each pass therefore redraws
    /// everything, and every state change made here, such as the money carry or the point spending,
    /// can happen on any event, not only on repaint.
    /// </summary>
    public virtual void OnGUI()
    {
        // Scales all GUI coordinates by Screen.height / nativeVerticalResolution, so the layout
        // numbers below live in a virtual space nativeVerticalResolution units tall. With a
        // nativeVerticalResolution of 768 on a 1920x1080 screen the factor is 1080 / 768 =
        // 1.40625, and a 64-unit slot is drawn 90 pixels wide.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1f));
        // Virtual width that keeps the screen's aspect ratio: 768 / 1080 * 1920 = 1365.33 in the
        // same example. The book is centred on half of this width.
        float scaledWidth = nativeVerticalResolution / Screen.height * Screen.width;
        GUI.skin = this.MessageSkin;
        // The tooltip boxes drawn next use this skin.
        GUI.skin = this.ToolTipSkin;
        // Kept in a local because the tooltip placement, the screen-half tests and the drag icon
        // all read the mouse position of the same event.
        Event current = Event.current;
        // Published through mind. The tooltip boxes below are placed from this copy, so they
        // follow the cursor of the current event.
        mind.mousePosition = current.mousePosition;
        // Base height of the weapon tooltip, which grows by 30 for each stat line added below. It
        // is reset on every pass so that the += additions don't pile up across calls.
        this.ttHeight = 150;
        // The item tooltip is asked for through a mind flag rather than through a GUI control's
        // tooltip. It is drawn whenever that flag is up, even while the book is closed.
        if (mind.item_tooltip)
        {
            this.itemNumber = mind.item_number;
            // Builds the name, the description and a price in gold, silver and copper from the
            // item_ tables, indexed by mind.item_number. Boo's op_Addition joins each value into
            // the text.
            this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, mind.item_name[this.itemNumber]), "! \n"), mind.item_description[this.itemNumber]), ".\n"), "With the value of: \n"), mind.item_gold[this.itemNumber]), " G, "), mind.item_silver[this.itemNumber]), " S,  "), mind.item_copper[this.itemNumber]), " C.");
            if (mind.item_number < 400)
                this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, mind.item_name[this.itemNumber]), "! \n"), mind.item_description[this.itemNumber]), ".\n"), "With the value of: \n"), mind.item_gold[this.itemNumber]), " G, "), mind.item_silver[this.itemNumber]), " S, "), mind.item_copper[this.itemNumber]), " C.");
            // With the cursor in the upper half, the 350 by 150 box hangs below the cursor.
            // Otherwise the box is raised by its full height, so its bottom edge meets the cursor.
            if (current.mousePosition.y < Screen.height / 2)
            {
                // Box and Label share one rectangle so the text sits on the background texture.
                // The 5-unit offset moves the box to the right of the cursor point.
                GUI.Box(new Rect(mind.mousePosition.x + 5f, mind.mousePosition.y, 350f, 150f), background);
                GUI.Label(new Rect(mind.mousePosition.x + 5f, mind.mousePosition.y, 350f, 150f), tttext);
            }
            else
            {
                // Raised by the fixed 150 height: a cursor at y 500 puts the box from 350 to 500.
                GUI.Box(new Rect(mind.mousePosition.x + 5f, mind.mousePosition.y - 150f, 350f, 150f), background);
                GUI.Label(new Rect(mind.mousePosition.x + 5f, mind.mousePosition.y - 150f, 350f, 150f), tttext);
            }
        }
        // This flag is independent of the item flag above. If both are up, both tooltips are
        // drawn, and this one lands on top because it is drawn later.
        if (mind.weapon_tooltip)
        {
            this.itemNumber = mind.item_number;
            // Starts from the description and then appends one line per non-zero stat, so a stat
            // of zero adds neither a line nor height.
            this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, mind.weapon_Description[this.itemNumber]), ".\n");
            if (mind.weapon_MinDamage[this.itemNumber] != 0)
            {
                // The damage range becomes a line only when the minimum is non-zero, so a weapon
                // with minimum 0 shows no damage line even if its maximum is set. With only the
                // damage and armor lines present, ttHeight is 150 + 30 + 30 = 210.
                this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Damage: "), mind.weapon_MinDamage[this.itemNumber]), " - "), mind.weapon_MaxDamage[this.itemNumber]), "\n");
                this.ttHeight += 30;
            }
            if (mind.weapon_Armor[this.itemNumber] != 0)
            {
                // Armor reads as 'Armor: n' on its own line, and only for a non-zero value.
                this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Armor: "), mind.weapon_Armor[this.itemNumber]), "\n");
                this.ttHeight += 30;
            }
            if (mind.weapon_WeaponBonus[this.itemNumber] != 0)
            {
                // A non-zero weapon bonus gets its own line ending in a full stop.
                this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Weaponbonus: "), mind.weapon_WeaponBonus[this.itemNumber]), ".\n");
                this.ttHeight += 30;
            }
            if (mind.weapon_INT[this.itemNumber] != 0)
            {
                // Bonus lines put the number before the label, so a value of 3 reads '3
                // Intelligence Bonus'.
                this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_INT[this.itemNumber]), " Intelligence Bonus\n");
                this.ttHeight += 30;
            }
            if (mind.weapon_STR[this.itemNumber] != 0)
            {
                this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_STR[this.itemNumber]), " Strength Bonus\n");
                this.ttHeight += 30;
            }
            if (mind.weapon_DEX[this.itemNumber] != 0)
            {
                this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_DEX[this.itemNumber]), " Dexterity Bonus \n");
                this.ttHeight += 30;
            }
            if (mind.weapon_AGI[this.itemNumber] != 0)
            {
                this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_AGI[this.itemNumber]), " Agility Bonus \n");
                this.ttHeight += 30;
            }
            if (mind.weapon_LUC[this.itemNumber] != 0)
            {
                this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_LUC[this.itemNumber]), " Luck Bonus \n");
                this.ttHeight += 30;
            }
            if (mind.weapon_HP[this.itemNumber] != 0)
            {
                this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_HP[this.itemNumber]), " Hitpoint Bonus \n");
                this.ttHeight += 30;
            }
            // This is the last of the ten non-zero checks. With every one of them true, the box is
            // 150 + 10 × 30 = 450 tall.
            if (mind.weapon_BLOCK[this.itemNumber] != 0)
            {
                this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_BLOCK[this.itemNumber]), " Block Bonus \n");
                this.ttHeight += 30;
            }
            // The price line is appended whatever stats were listed, and it adds no height.
            this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "With the value of: \n"), mind.weapon_Gold[this.itemNumber]), " G, "), mind.weapon_Silver[this.itemNumber]), " S,  "), mind.weapon_Copper[this.itemNumber]), " C.\n");
            // For these two item numbers the whole text is replaced by the bare description, which
            // drops the stat and price lines built above.
            if (mind.item_number == 1321 || mind.item_number == 1304)
                this.tttext = RuntimeServices.op_Addition(string.Empty, mind.weapon_Description[this.itemNumber]);
            // Not drawn while the book or the level-up dialog is open, unlike the item tooltip
            // above.
            if (!this.showLevelUp && !this.showInventory)
            {
                if (current.mousePosition.y < Screen.height / 2)
                {
                    // Uses the same half-screen rule as the item tooltip but with the grown
                    // height, so a taller tooltip is raised further. At ttHeight 210 and cursor y
                    // 600, the raised box spans 390 to 600.
                    GUI.Box(new Rect(mind.mousePosition.x + 5f, mind.mousePosition.y, 350f, this.ttHeight), background);
                    GUI.Label(new Rect(mind.mousePosition.x + 5f, mind.mousePosition.y, 350f, this.ttHeight), tttext);
                }
                else
                {
                    // Raised by the grown height so the bottom edge meets the cursor.
                    GUI.Box(new Rect(mind.mousePosition.x + 5f, mind.mousePosition.y - this.ttHeight, 350f, this.ttHeight), background);
                    GUI.Label(new Rect(mind.mousePosition.x + 5f, mind.mousePosition.y - this.ttHeight, 350f, this.ttHeight), tttext);
                }
            }
        }
        // The book panel and its slot buttons draw with this skin. The later labels switch between
        // the left and right page skins.
        GUI.skin = this.BookSkin;
        if (this.showInventory)
        {
            // Copies the carried weight into mind on every pass while the book is open, so
            // weightForShop holds the value from the latest open pass.
            mind.weightForShop = this.Itemweight;
            // Everything up to EndGroup is positioned relative to this group. It is centred
            // horizontally on scaledWidth, and its top is tween_inv1_x minus the group's own
            // height. At a value of 0 the group lies wholly above the top edge, and it slides down
            // as the value grows towards 928 or 868.
            GUI.BeginGroup(new Rect(scaledWidth / 2f - this.inventoryBackground.width / 2, this.tween_inv1_x - this.inventoryBackground.height, this.inventoryBackground.width, this.inventoryBackground.height));
            // The background texture is drawn as a label that fills the group, so it sits beneath
            // the buttons drawn after it.
            GUI.Label(new Rect(0.0f, 0.0f, this.inventoryBackground.width, this.inventoryBackground.height), this.inventoryBackground);
            // Each slot is a 64-unit button with a 5-unit gap (85, 154, 223, ...). Its icon comes
            // from IButtonIcon1, and its tooltip string is the slot index, which the tooltip pass
            // at the end parses to look up IButtonItemNumber1. A click records the slot in oldSlot
            // before DRAGDROP starts, so the value is in place when StartCoroutine_Auto runs the
            // coroutine up to its first yield.
            if (GUI.Button(new Rect(85f, 573f, 64f, 64f), new GUIContent(this.IButtonIcon1[0], "0")))
            {
                this.oldSlot = 0;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            if (GUI.Button(new Rect(154f, 573f, 64f, 64f), new GUIContent(this.IButtonIcon1[1], "1")))
            {
                this.oldSlot = 1;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            if (GUI.Button(new Rect(223f, 573f, 64f, 64f), new GUIContent(this.IButtonIcon1[2], "2")))
            {
                this.oldSlot = 2;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            if (GUI.Button(new Rect(292f, 573f, 64f, 64f), new GUIContent(this.IButtonIcon1[3], "3")))
            {
                this.oldSlot = 3;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            // Slots 4 and 5 of each row, and equipment slots 15 to 24, are not drawn while the
            // level-up dialog is up. A button that isn't drawn can't be clicked or hovered, so
            // these slots give no tooltip then either.
            if (!this.showLevelUp)
            {
                if (GUI.Button(new Rect(361f, 573f, 64f, 64f), new GUIContent(this.IButtonIcon1[4], "4")))
                {
                    this.oldSlot = 4;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
                if (GUI.Button(new Rect(430f, 573f, 64f, 64f), new GUIContent(this.IButtonIcon1[5], "5")))
                {
                    this.oldSlot = 5;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
            }
            // The second bag row sits 69 units below the first (573 + 69 = 642), and the third row
            // follows at 711.
            if (GUI.Button(new Rect(85f, 642f, 64f, 64f), new GUIContent(this.IButtonIcon1[6], "6")))
            {
                this.oldSlot = 6;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            if (GUI.Button(new Rect(154f, 642f, 64f, 64f), new GUIContent(this.IButtonIcon1[7], "7")))
            {
                this.oldSlot = 7;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            if (GUI.Button(new Rect(223f, 642f, 64f, 64f), new GUIContent(this.IButtonIcon1[8], "8")))
            {
                this.oldSlot = 8;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            if (GUI.Button(new Rect(292f, 642f, 64f, 64f), new GUIContent(this.IButtonIcon1[9], "9")))
            {
                this.oldSlot = 9;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            if (!this.showLevelUp)
            {
                if (GUI.Button(new Rect(361f, 642f, 64f, 64f), new GUIContent(this.IButtonIcon1[10], "10")))
                {
                    this.oldSlot = 10;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
                if (GUI.Button(new Rect(430f, 642f, 64f, 64f), new GUIContent(this.IButtonIcon1[11], "11")))
                {
                    this.oldSlot = 11;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
            }
            // The third row jumps from 14 to 25, 26 and 27, because the indices in between belong
            // to the equipment slots drawn further down. IButtonIcon1 and IButtonItemNumber1
            // therefore need at least 28 entries.
            if (GUI.Button(new Rect(85f, 711f, 64f, 64f), new GUIContent(this.IButtonIcon1[12], "12")))
            {
                this.oldSlot = 12;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            if (GUI.Button(new Rect(154f, 711f, 64f, 64f), new GUIContent(this.IButtonIcon1[13], "13")))
            {
                this.oldSlot = 13;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            if (GUI.Button(new Rect(223f, 711f, 64f, 64f), new GUIContent(this.IButtonIcon1[14], "14")))
            {
                this.oldSlot = 14;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            if (GUI.Button(new Rect(292f, 711f, 64f, 64f), new GUIContent(this.IButtonIcon1[25], "25")))
            {
                this.oldSlot = 25;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            if (GUI.Button(new Rect(361f, 711f, 64f, 64f), new GUIContent(this.IButtonIcon1[26], "26")))
            {
                this.oldSlot = 26;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            if (GUI.Button(new Rect(430f, 711f, 64f, 64f), new GUIContent(this.IButtonIcon1[27], "27")))
            {
                this.oldSlot = 27;
                this.StartCoroutine_Auto(this.DRAGDROP());
            }
            // The equipment slots are 64-unit buttons in columns at x 284, 352 and 423, plus four
            // 32-unit buttons in a row at y 439.
            if (!this.showLevelUp)
            {
                // Slots 15 and 16 stack in the column at x 352, 70 units apart.
                if (GUI.Button(new Rect(352f, 302f, 64f, 64f), new GUIContent(this.IButtonIcon1[15], "15")))
                {
                    this.oldSlot = 15;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
                if (GUI.Button(new Rect(352f, 372f, 64f, 64f), new GUIContent(this.IButtonIcon1[16], "16")))
                {
                    this.oldSlot = 16;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
                // Slot 17 is one of the four small 32-unit slots.
                if (GUI.Button(new Rect(314f, 439f, 32f, 32f), new GUIContent(this.IButtonIcon1[17], "17")))
                {
                    this.oldSlot = 17;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
                if (GUI.Button(new Rect(284f, 302f, 64f, 64f), new GUIContent(this.IButtonIcon1[18], "18")))
                {
                    this.oldSlot = 18;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
                if (GUI.Button(new Rect(284f, 372f, 64f, 64f), new GUIContent(this.IButtonIcon1[19], "19")))
                {
                    this.oldSlot = 19;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
                if (GUI.Button(new Rect(350f, 439f, 32f, 32f), new GUIContent(this.IButtonIcon1[20], "20")))
                {
                    this.oldSlot = 20;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
                if (GUI.Button(new Rect(388f, 439f, 32f, 32f), new GUIContent(this.IButtonIcon1[21], "21")))
                {
                    this.oldSlot = 21;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
                if (GUI.Button(new Rect(423f, 302f, 64f, 64f), new GUIContent(this.IButtonIcon1[22], "22")))
                {
                    this.oldSlot = 22;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
                if (GUI.Button(new Rect(423f, 372f, 64f, 64f), new GUIContent(this.IButtonIcon1[23], "23")))
                {
                    this.oldSlot = 23;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
                if (GUI.Button(new Rect(425f, 439f, 32f, 32f), new GUIContent(this.IButtonIcon1[24], "24")))
                {
                    this.oldSlot = 24;
                    this.StartCoroutine_Auto(this.DRAGDROP());
                }
            }
            // Carries loose coins upward, at most one step of each per pass. Copper 250 becomes
            // 150 plus one silver in this pass, and later passes keep carrying until copper is
            // below 100. Silver gained here can tip silver into gold in the same pass: copper 120
            // and silver 9 become copper 20, silver 0 and one more gold.
            this.copper = mind.playerCopper;
            this.silver = mind.playerSilver;
            this.gold = mind.playerGold;
            if (this.copper >= 100)
            {
                this.copper = this.copper - 100;
                this.silver = this.silver + 1;
            }
            if (this.silver >= 10)
            {
                this.silver = this.silver - 10;
                this.gold = this.gold + 1;
            }
            // Written back, so the carried values become the player's money and not just what the
            // page shows.
            mind.playerGold = this.gold;
            mind.playerSilver = this.silver;
            mind.playerCopper = this.copper;
            GUI.skin = this.BookSkin_right;
            GUI.skin = this.BookSkin_left;
            // Numbers are turned into text by joining them onto an empty string.
            GUI.Label(new Rect(430f, 205f, 40f, 30f), RuntimeServices.op_Addition(string.Empty, mind.playerLevel));
            GUI.Label(new Rect(120f, 205f, 270f, 30f), RuntimeServices.op_Addition(string.Empty, mind.playerName));
            // The money shown here is this pass's carried values, while the loot coins beside it
            // come straight from mind.
            GUI.Label(new Rect(855f, 248f, 100f, 30f), RuntimeServices.op_Addition(string.Empty, this.gold.ToString()));
            GUI.Label(new Rect(855f, 278f, 100f, 30f), RuntimeServices.op_Addition(string.Empty, this.silver.ToString()));
            GUI.Label(new Rect(855f, 308f, 100f, 30f), RuntimeServices.op_Addition(string.Empty, this.copper.ToString()));
            GUI.Label(new Rect(665f, 248f, 100f, 30f), RuntimeServices.op_Addition(string.Empty, mind.loot_gold));
            GUI.Label(new Rect(665f, 278f, 100f, 30f), RuntimeServices.op_Addition(string.Empty, mind.loot_silver));
            GUI.Label(new Rect(665f, 308f, 100f, 30f), RuntimeServices.op_Addition(string.Empty, mind.loot_copper));
            // Each stat shows the base value plus its matching add field in mind. Strength 12 with
            // addSTR 3 shows 15.
            GUI.Label(new Rect(195f, 254f, 70f, 30f), RuntimeServices.op_Addition(string.Empty, mind.playerStrenght + mind.addSTR));
            GUI.Label(new Rect(195f, 284f, 70f, 30f), RuntimeServices.op_Addition(string.Empty, mind.playerDexterity + mind.addDEX));
            GUI.Label(new Rect(195f, 314f, 70f, 30f), RuntimeServices.op_Addition(string.Empty, mind.playerIntelligence + mind.addINT));
            GUI.Label(new Rect(195f, 344f, 70f, 30f), RuntimeServices.op_Addition(string.Empty, mind.playerAgility + mind.addAGI));
            GUI.Label(new Rect(195f, 374f, 70f, 30f), RuntimeServices.op_Addition(string.Empty, mind.playerLuck + mind.addLUC));
            GUI.Label(new Rect(195f, 403f, 70f, 30f), RuntimeServices.op_Addition(string.Empty, mind.playerHitpoints + mind.addHP));
            GUI.Label(new Rect(195f, 433f, 70f, 30f), RuntimeServices.op_Addition(string.Empty, mind.playerArmour + mind.addArmor));
            // Experience is shown on its own, with no add field.
            GUI.Label(new Rect(195f, 463f, 100f, 30f), RuntimeServices.op_Addition(string.Empty, mind.playerExperiencePoints));
            GUI.skin = this.book2Skin_left;
            GUI.skin = this.BookSkin_right;
            // The five skill names, with their levels below, are read from playerskills and
            // playerskillsSkill by the same index 0 to 4. Both arrays need at least five entries.
            GUI.Label(new Rect(500f, 400f, 350f, 40f), RuntimeServices.op_Addition(this.playerskills[0], ":"));
            GUI.Label(new Rect(500f, 435f, 350f, 40f), RuntimeServices.op_Addition(this.playerskills[1], ":"));
            GUI.Label(new Rect(500f, 470f, 350f, 40f), RuntimeServices.op_Addition(this.playerskills[2], ":"));
            GUI.Label(new Rect(500f, 505f, 350f, 40f), RuntimeServices.op_Addition(this.playerskills[3], ":"));
            GUI.Label(new Rect(500f, 540f, 350f, 40f), RuntimeServices.op_Addition(this.playerskills[4], ":"));
            GUI.skin = this.BookSkin_left;
            // Levels are drawn with the left skin at x 860, on the same rows as the names.
            GUI.Label(new Rect(860f, 400f, 50f, 40f), RuntimeServices.op_Addition(string.Empty, this.playerskillsSkill[0]));
            GUI.Label(new Rect(860f, 435f, 50f, 40f), RuntimeServices.op_Addition(string.Empty, this.playerskillsSkill[1]));
            GUI.Label(new Rect(860f, 470f, 50f, 40f), RuntimeServices.op_Addition(string.Empty, this.playerskillsSkill[2]));
            GUI.Label(new Rect(860f, 505f, 50f, 40f), RuntimeServices.op_Addition(string.Empty, this.playerskillsSkill[3]));
            GUI.Label(new Rect(860f, 540f, 50f, 40f), RuntimeServices.op_Addition(string.Empty, this.playerskillsSkill[4]));
            // Highlight frames extend 4 units beyond a 64-unit slot on each side, 72 in all, at
            // the points held in healselector and magicselector. A selector at 809, 642 gets a
            // frame from 805, 638.
            GUI.DrawTexture(new Rect(this.healselector.x - 4f, this.healselector.y - 4f, 72f, 72f), selectedMagic, ScaleMode.ScaleToFit);
            GUI.DrawTexture(new Rect(this.magicselector.x - 4f, this.magicselector.y - 4f, 72f, 72f), selectedMagic, ScaleMode.ScaleToFit);
            // Spell slots pass their own position and index to SwapMagie. The tooltip string is
            // the index into MButtonIcon and MButtonItemNumber, 1 to 10, laid out right to left: 5
            // to 1 on the upper row and 10 to 6 on the lower one.
            if (GUI.Button(new Rect(809f, 642f, 64f, 64f), new GUIContent(this.MButtonIcon[5], "5")))
                this.SwapMagie(809, 642, 5);
            if (GUI.Button(new Rect(739f, 642f, 64f, 64f), new GUIContent(this.MButtonIcon[4], "4")))
                this.SwapMagie(739, 642, 4);
            if (GUI.Button(new Rect(671f, 642f, 64f, 64f), new GUIContent(this.MButtonIcon[3], "3")))
                this.SwapMagie(671, 642, 3);
            // Spell slots 1 and 2 are not drawn during level-up, like the left-out bag slots.
            if (!this.showLevelUp)
            {
                if (GUI.Button(new Rect(601f, 642f, 64f, 64f), new GUIContent(this.MButtonIcon[2], "2")))
                    this.SwapMagie(601, 642, 2);
                if (GUI.Button(new Rect(532f, 642f, 64f, 64f), new GUIContent(this.MButtonIcon[1], "1")))
                    this.SwapMagie(532, 642, 1);
            }
            // The whole lower spell row stays clickable during level-up.
            if (GUI.Button(new Rect(809f, 712f, 64f, 64f), new GUIContent(this.MButtonIcon[10], "10")))
                this.SwapMagie(809, 712, 10);
            if (GUI.Button(new Rect(739f, 712f, 64f, 64f), new GUIContent(this.MButtonIcon[9], "9")))
                this.SwapMagie(739, 712, 9);
            if (GUI.Button(new Rect(671f, 712f, 64f, 64f), new GUIContent(this.MButtonIcon[8], "8")))
                this.SwapMagie(671, 712, 8);
            if (GUI.Button(new Rect(601f, 712f, 64f, 64f), new GUIContent(this.MButtonIcon[7], "7")))
                this.SwapMagie(601, 712, 7);
            if (GUI.Button(new Rect(532f, 712f, 64f, 64f), new GUIContent(this.MButtonIcon[6], "6")))
                this.SwapMagie(532, 712, 6);
            // First level-up step, choosing stats. give* counts the points chosen for each stat
            // and tempGivenStatpoints holds their sum. The Next button sets statsDone once every
            // granted point is placed.
            if (this.showLevelUp && !this.statsDone)
            {
                // Mirrors the unspent points into mind on every pass: 5 granted and 0 spent shows
                // 5.
                mind.levelupStatspoints = this.levelupStatspoints - this.spendedStatspoints;
                // Nothing in this step changes spendedStatspoints, so the dialog stays up while
                // the counters are adjusted.
                if (this.spendedStatspoints < this.levelupStatspoints)
                {
                    GUI.skin = this.BookSkin;
                    // The dialog is drawn inside the book group, so its position follows the book
                    // as it slides.
                    GUI.Label(new Rect(250f, 200f, 512f, 512f), this.levelUpBackground);
                    GUI.Label(new Rect(250f, 240f, 500f, 50f), "Please Distribute 5 Stats Points");
                    GUI.skin = this.BookSkin_right;
                    GUI.Label(new Rect(280f, 320f, 140f, 50f), "Strength :");
                    GUI.Label(new Rect(280f, 370f, 140f, 50f), "Dexterity :");
                    GUI.Label(new Rect(280f, 420f, 140f, 50f), "Intelligence :");
                    GUI.Label(new Rect(280f, 470f, 140f, 50f), "Agility :");
                    GUI.Label(new Rect(280f, 520f, 140f, 50f), "Luck : ");
                    GUI.skin = this.BookSkin_left;
                    // These are the current stats without the points picked in the counters, which
                    // appear on the right as '+ n'.
                    GUI.Label(new Rect(440f, 320f, 100f, 50f), RuntimeServices.op_Addition(string.Empty, mind.playerStrenght + mind.addSTR));
                    GUI.Label(new Rect(440f, 370f, 100f, 50f), RuntimeServices.op_Addition(string.Empty, mind.playerDexterity + mind.addDEX));
                    GUI.Label(new Rect(440f, 420f, 100f, 50f), RuntimeServices.op_Addition(string.Empty, mind.playerIntelligence + mind.addINT));
                    GUI.Label(new Rect(440f, 470f, 100f, 50f), RuntimeServices.op_Addition(string.Empty, mind.playerAgility + mind.addAGI));
                    GUI.Label(new Rect(440f, 520f, 100f, 50f), RuntimeServices.op_Addition(string.Empty, mind.playerLuck + mind.addLUC));
                    // The minus button plays the click sound on every press but only lowers a
                    // counter that is above 0. Neither giveStr nor the total can go negative.
                    if (GUI.Button(new Rect(500f, 325f, 32f, 32f), this.minus))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.giveStr > 0)
                        {
                            this.giveStr = this.giveStr - 1;
                            this.tempGivenStatpoints = this.tempGivenStatpoints - 1;
                        }
                    }
                    // The plus button (the ok texture) adds only while the total is below the
                    // granted points. With 5 granted, once five points are placed further presses
                    // do nothing until a minus frees one. The same pair of rules holds for each
                    // stat below.
                    if (GUI.Button(new Rect(560f, 325f, 32f, 32f), this.ok))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.tempGivenStatpoints < this.levelupStatspoints)
                        {
                            this.giveStr = this.giveStr + 1;
                            this.tempGivenStatpoints = this.tempGivenStatpoints + 1;
                        }
                    }
                    if (GUI.Button(new Rect(500f, 375f, 32f, 32f), this.minus))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.giveDex > 0)
                        {
                            this.giveDex = this.giveDex - 1;
                            this.tempGivenStatpoints = this.tempGivenStatpoints - 1;
                        }
                    }
                    if (GUI.Button(new Rect(560f, 375f, 32f, 32f), this.ok))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.tempGivenStatpoints < this.levelupStatspoints)
                        {
                            this.giveDex = this.giveDex + 1;
                            this.tempGivenStatpoints = this.tempGivenStatpoints + 1;
                        }
                    }
                    if (GUI.Button(new Rect(500f, 425f, 32f, 32f), this.minus))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.giveInt > 0)
                        {
                            this.giveInt = this.giveInt - 1;
                            this.tempGivenStatpoints = this.tempGivenStatpoints - 1;
                        }
                    }
                    if (GUI.Button(new Rect(560f, 425f, 32f, 32f), this.ok))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.tempGivenStatpoints < this.levelupStatspoints)
                        {
                            this.giveInt = this.giveInt + 1;
                            this.tempGivenStatpoints = this.tempGivenStatpoints + 1;
                        }
                    }
                    if (GUI.Button(new Rect(500f, 475f, 32f, 32f), this.minus))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.giveAgi > 0)
                        {
                            this.giveAgi = this.giveAgi - 1;
                            this.tempGivenStatpoints = this.tempGivenStatpoints - 1;
                        }
                    }
                    if (GUI.Button(new Rect(560f, 475f, 32f, 32f), this.ok))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.tempGivenStatpoints < this.levelupStatspoints)
                        {
                            this.giveAgi = this.giveAgi + 1;
                            this.tempGivenStatpoints = this.tempGivenStatpoints + 1;
                        }
                    }
                    if (GUI.Button(new Rect(500f, 525f, 32f, 32f), this.minus))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.giveLuc > 0)
                        {
                            this.giveLuc = this.giveLuc - 1;
                            this.tempGivenStatpoints = this.tempGivenStatpoints - 1;
                        }
                    }
                    if (GUI.Button(new Rect(560f, 525f, 32f, 32f), this.ok))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.tempGivenStatpoints < this.levelupStatspoints)
                        {
                            this.giveLuc = this.giveLuc + 1;
                            this.tempGivenStatpoints = this.tempGivenStatpoints + 1;
                        }
                    }
                    // Shows the points picked so far for each stat, e.g. '+ 2'.
                    GUI.Label(new Rect(630f, 320f, 100f, 50f), RuntimeServices.op_Addition("+ ", this.giveStr));
                    GUI.Label(new Rect(630f, 370f, 100f, 50f), RuntimeServices.op_Addition("+ ", this.giveDex));
                    GUI.Label(new Rect(630f, 420f, 100f, 50f), RuntimeServices.op_Addition("+ ", this.giveInt));
                    GUI.Label(new Rect(630f, 470f, 100f, 50f), RuntimeServices.op_Addition("+ ", this.giveAgi));
                    GUI.Label(new Rect(630f, 520f, 100f, 50f), RuntimeServices.op_Addition("+ ", this.giveLuc));
                    // The && short-circuits, so GUI.Button isn't called and no Next button exists
                    // until the total equals the granted points.
                    if (this.tempGivenStatpoints == this.levelupStatspoints && GUI.Button(new Rect(370f, 620f, 256f, 64f), this.NextButton))
                    {
                        AudioSource.PlayClipAtPoint(this.stonebutton_sound, this.transform.position, this.sampleVolume);
                        // The block that applies the points is checked right after this one, so
                        // setting statsDone lets the points be applied in this same pass.
                        this.statsDone = true;
                    }
                }
                // A hero loaded with only skill points left (saved between the two steps) has no
                // stat to give, so the step is done and the skills follow.
                else
                    this.statsDone = true;
            }
            // Second step. Each chosen point is applied by setting statsAddition to the stat's
            // code, 1 to 5 in the order strength, dexterity, intelligence, agility, luck, then
            // calling SpendStatsPoints once. A giveStr of 2 makes two calls with statsAddition 1.
            if (this.showLevelUp && this.statsDone && !this.statsAdded)
            {
                int strStep;
                for (strStep = 0; strStep < this.giveStr; strStep = strStep + 1)
                {
                    this.statsAddition = 1;
                    this.SpendStatsPoints();
                }
                int dexStep;
                for (dexStep = 0; dexStep < this.giveDex; dexStep = dexStep + 1)
                {
                    this.statsAddition = 2;
                    this.SpendStatsPoints();
                }
                int intStep;
                for (intStep = 0; intStep < this.giveInt; intStep = intStep + 1)
                {
                    this.statsAddition = 3;
                    this.SpendStatsPoints();
                }
                int agiStep;
                for (agiStep = 0; agiStep < this.giveAgi; agiStep = agiStep + 1)
                {
                    this.statsAddition = 4;
                    this.SpendStatsPoints();
                }
                int lucStep;
                for (lucStep = 0; lucStep < this.giveLuc; lucStep = lucStep + 1)
                {
                    this.statsAddition = 5;
                    this.SpendStatsPoints();
                }
                // statsAdded guards the loops above, so the points are applied once even though
                // OnGUI keeps running.
                this.statsAdded = true;
                // Recomputed after the calls, so it reflects whatever those calls did to
                // spendedStatspoints.
                mind.levelupStatspoints = this.levelupStatspoints - this.spendedStatspoints;
            }
            // Third step, choosing skills, with the same counter rules as the stats: giveSkill1 to
            // giveSkill5 count per row, tempGivenSkillpoints holds their sum, and
            // levelupSkillpoints caps it.
            if (this.showLevelUp && this.statsAdded)
            {
                mind.levelupSkillpoints = this.levelupSkillpoints - this.spendedSkillpoints;
                // As with stats, nothing in this step changes spendedSkillpoints, so the dialog
                // stays up while the counters are adjusted.
                if (this.spendedSkillpoints < this.levelupSkillpoints)
                {
                    GUI.skin = this.BookSkin;
                    // Reuses the background and position of the stats dialog.
                    GUI.Label(new Rect(250f, 200f, 512f, 512f), this.levelUpBackground);
                    GUI.Label(new Rect(250f, 240f, 500f, 50f), "Please distribute 4 Skill Points");
                    GUI.skin = this.BookSkin_right;
                    // Locals hold the display names, so the shortened forms never touch
                    // playerskills itself.
                    string skillLabel1 = (string) null;
                    string skillLabel2 = (string) null;
                    string skillLabel3 = (string) null;
                    // Only the first three rows are checked. A name equal to exactly this full
                    // text is shown in the shorter form, and any other text is shown unchanged.
                    // The book page above still shows the full names.
                    skillLabel1 = !(this.playerskills[0] == "Master Of The Elements (0/2)") ? this.playerskills[0] : "Master O.T. Elements (0/2)";
                    skillLabel2 = !(this.playerskills[1] == "Master Of The Elements (0/2)") ? this.playerskills[1] : "Master O.T. Elements (0/2)";
                    skillLabel3 = !(this.playerskills[2] == "Master Of The Elements (0/2)") ? this.playerskills[2] : "Master O.T. Elements (0/2)";
                    GUI.Label(new Rect(230f, 320f, 320f, 50f), RuntimeServices.op_Addition(skillLabel1, ":"));
                    GUI.Label(new Rect(230f, 370f, 320f, 50f), RuntimeServices.op_Addition(skillLabel2, ":"));
                    GUI.Label(new Rect(230f, 420f, 320f, 50f), RuntimeServices.op_Addition(skillLabel3, ":"));
                    GUI.Label(new Rect(230f, 470f, 320f, 50f), RuntimeServices.op_Addition(this.playerskills[3], ":"));
                    GUI.Label(new Rect(230f, 520f, 320f, 50f), RuntimeServices.op_Addition(this.playerskills[4], ":"));
                    GUI.skin = this.BookSkin_left;
                    // Current skill levels. The chosen points appear separately as '+ n' at x 685.
                    GUI.Label(new Rect(560f, 320f, 100f, 50f), RuntimeServices.op_Addition(string.Empty, this.playerskillsSkill[0]));
                    GUI.Label(new Rect(560f, 370f, 100f, 50f), RuntimeServices.op_Addition(string.Empty, this.playerskillsSkill[1]));
                    GUI.Label(new Rect(560f, 420f, 100f, 50f), RuntimeServices.op_Addition(string.Empty, this.playerskillsSkill[2]));
                    GUI.Label(new Rect(560f, 470f, 100f, 50f), RuntimeServices.op_Addition(string.Empty, this.playerskillsSkill[3]));
                    GUI.Label(new Rect(560f, 520f, 100f, 50f), RuntimeServices.op_Addition(string.Empty, this.playerskillsSkill[4]));
                    // One minus and plus pair per skill row, 50 units apart. The sound plays on
                    // every press, and the counter changes only within the limits.
                    if (GUI.Button(new Rect(600f, 325f, 32f, 32f), this.minus))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.giveSkill1 > 0)
                        {
                            this.giveSkill1 = this.giveSkill1 - 1;
                            this.tempGivenSkillpoints = this.tempGivenSkillpoints - 1;
                        }
                    }
                    if (GUI.Button(new Rect(640f, 325f, 32f, 32f), this.ok))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        // With 4 granted and 3 placed, one more plus press is taken, and the press
                        // after that leaves the counters alone.
                        if (this.tempGivenSkillpoints < this.levelupSkillpoints)
                        {
                            this.giveSkill1 = this.giveSkill1 + 1;
                            this.tempGivenSkillpoints = this.tempGivenSkillpoints + 1;
                        }
                    }
                    if (GUI.Button(new Rect(600f, 375f, 32f, 32f), this.minus))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.giveSkill2 > 0)
                        {
                            this.giveSkill2 = this.giveSkill2 - 1;
                            this.tempGivenSkillpoints = this.tempGivenSkillpoints - 1;
                        }
                    }
                    if (GUI.Button(new Rect(640f, 375f, 32f, 32f), this.ok))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.tempGivenSkillpoints < this.levelupSkillpoints)
                        {
                            this.giveSkill2 = this.giveSkill2 + 1;
                            this.tempGivenSkillpoints = this.tempGivenSkillpoints + 1;
                        }
                    }
                    if (GUI.Button(new Rect(600f, 425f, 32f, 32f), this.minus))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.giveSkill3 > 0)
                        {
                            this.giveSkill3 = this.giveSkill3 - 1;
                            this.tempGivenSkillpoints = this.tempGivenSkillpoints - 1;
                        }
                    }
                    if (GUI.Button(new Rect(640f, 425f, 32f, 32f), this.ok))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.tempGivenSkillpoints < this.levelupSkillpoints)
                        {
                            this.giveSkill3 = this.giveSkill3 + 1;
                            this.tempGivenSkillpoints = this.tempGivenSkillpoints + 1;
                        }
                    }
                    if (GUI.Button(new Rect(600f, 475f, 32f, 32f), this.minus))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.giveSkill4 > 0)
                        {
                            this.giveSkill4 = this.giveSkill4 - 1;
                            this.tempGivenSkillpoints = this.tempGivenSkillpoints - 1;
                        }
                    }
                    if (GUI.Button(new Rect(640f, 475f, 32f, 32f), this.ok))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.tempGivenSkillpoints < this.levelupSkillpoints)
                        {
                            this.giveSkill4 = this.giveSkill4 + 1;
                            this.tempGivenSkillpoints = this.tempGivenSkillpoints + 1;
                        }
                    }
                    if (GUI.Button(new Rect(600f, 525f, 32f, 32f), this.minus))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.giveSkill5 > 0)
                        {
                            this.giveSkill5 = this.giveSkill5 - 1;
                            this.tempGivenSkillpoints = this.tempGivenSkillpoints - 1;
                        }
                    }
                    if (GUI.Button(new Rect(640f, 525f, 32f, 32f), this.ok))
                    {
                        AudioSource.PlayClipAtPoint(this.magicbutton_sound, this.transform.position, this.sampleVolume);
                        if (this.tempGivenSkillpoints < this.levelupSkillpoints)
                        {
                            this.giveSkill5 = this.giveSkill5 + 1;
                            this.tempGivenSkillpoints = this.tempGivenSkillpoints + 1;
                        }
                    }
                    // Chosen skill points for each row, shown as '+ n'.
                    GUI.Label(new Rect(685f, 320f, 100f, 50f), RuntimeServices.op_Addition("+ ", this.giveSkill1));
                    GUI.Label(new Rect(685f, 370f, 100f, 50f), RuntimeServices.op_Addition("+ ", this.giveSkill2));
                    GUI.Label(new Rect(685f, 420f, 100f, 50f), RuntimeServices.op_Addition("+ ", this.giveSkill3));
                    GUI.Label(new Rect(685f, 470f, 100f, 50f), RuntimeServices.op_Addition("+ ", this.giveSkill4));
                    GUI.Label(new Rect(685f, 520f, 100f, 50f), RuntimeServices.op_Addition("+ ", this.giveSkill5));
                    // OK appears only once every skill point is placed. It sets skillDone, which
                    // the next block acts on in this same pass.
                    if (this.tempGivenSkillpoints == this.levelupSkillpoints && GUI.Button(new Rect(370f, 600f, 256f, 64f), this.OKButton))
                    {
                        AudioSource.PlayClipAtPoint(this.stonebutton_sound, this.transform.position, this.sampleVolume);
                        this.skillDone = true;
                    }
                }
            }
            // Last step: applies each skill point by calling SpendPoints once with skillAddition
            // set to that row's playerskills index, 0 to 4. It then clears the step flags and the
            // granted and spent counts, so the dialog closes and a later level-up starts again
            // from the first step.
            if (this.showLevelUp && this.skillDone)
            {
                int skillStep1;
                // skillAddition 0 matches playerskills[0], the name shown on the first row.
                for (skillStep1 = 0; skillStep1 < this.giveSkill1; skillStep1 = skillStep1 + 1)
                {
                    this.skillAddition = 0;
                    this.SpendPoints();
                }
                int skillStep2;
                for (skillStep2 = 0; skillStep2 < this.giveSkill2; skillStep2 = skillStep2 + 1)
                {
                    this.skillAddition = 1;
                    this.SpendPoints();
                }
                int skillStep3;
                for (skillStep3 = 0; skillStep3 < this.giveSkill3; skillStep3 = skillStep3 + 1)
                {
                    this.skillAddition = 2;
                    this.SpendPoints();
                }
                int skillStep4;
                for (skillStep4 = 0; skillStep4 < this.giveSkill4; skillStep4 = skillStep4 + 1)
                {
                    this.skillAddition = 3;
                    this.SpendPoints();
                }
                int skillStep5;
                for (skillStep5 = 0; skillStep5 < this.giveSkill5; skillStep5 = skillStep5 + 1)
                {
                    this.skillAddition = 4;
                    this.SpendPoints();
                }
                // Clearing showLevelUp also switches the bookmark below back to the plain one in
                // this pass, and brings the left-out slots back on the next pass.
                this.statsAdded = false;
                this.skillDone = false;
                this.showLevelUp = false;
                this.statsDone = false;
                mind.levelupSkillpoints = this.levelupSkillpoints - this.spendedSkillpoints;
                // The granted and spent counts return to 0 in both this script and mind.
                this.levelupSkillpoints = 0;
                mind.levelupSkillpoints = 0;
                this.levelupStatspoints = 0;
                mind.levelupStatspoints = 0;
                this.spendedSkillpoints = 0;
                this.spendedStatspoints = 0;
            }
            // Closes the group opened at the top of the book block, and must stay balanced with
            // that BeginGroup.
            GUI.EndGroup();
        }
        // The bookmark texture follows the level-up state, and is chosen even while the book is
        // closed.
        if (this.showLevelUp)
            this.bookm = this.bookmark_levelUp;
        else
            this.bookm = this.bookmark;
        // A toggle comes from a press recorded in inventorybuttonnew, taken only when
        // mind.monsterturn is clear, or from an open pause screen. A press made while monsterturn
        // is set keeps its flag and acts on a later pass.
        if ((this.inventorybuttonnew && !mind.monsterturn) || mind.showPause)
        {
            // Cleared at once, so one press causes one toggle.
            this.inventorybuttonnew = false;
            // Closing happens only while the book is open and nothing is held (getit). The tween
            // runs from the open position back to 0 over half a second and calls InventoryOff at
            // the end. Nothing here clears showInventory, so the book is still drawn as it slides
            // away.
            if (this.inv1_ok && !this.getit)
            {
                // Cleared before the tween starts, so another request while it runs can't start a
                // second close.
                this.inv1_ok = false;
                // The open position, 928 or 868, depends on mind.actionButtonsTop. The close tween
                // starts from the same value the open tween ended at.
                if (mind.actionButtonsTop)
                    iTween.ValueTo(this.gameObject, iTween.Hash(new object[]
                    {
                        "from",
                        928,
                        "to",
                        0,
                        "time",
                        0.5f,
                        "onupdate",
                        "InventoryMove1",
                        "easetype",
                        "easeInOutSine",
                        "oncomplete",
                        "InventoryOff"
                    }));
                else
                    iTween.ValueTo(this.gameObject, iTween.Hash(new object[]
                    {
                        "from",
                        868,
                        "to",
                        0,
                        "time",
                        0.5f,
                        "onupdate",
                        "InventoryMove1",
                        "easetype",
                        "easeInOutSine",
                        "oncomplete",
                        "InventoryOff"
                    }));
            }
            // This check follows the close branch, but showInventory is still true right after a
            // close, so a single request never closes and reopens in one pass. A pause request can
            // close an open book but never opens one.
            if (!this.inv1_ok && !this.showInventory && !mind.showPause)
            {
                this.inv1_ok = true;
                this.showInventory = true;
                // Kept in step with the local flag so readers of mind see the book as open.
                mind.showInventory = true;
                if (mind.actionButtonsTop)
                    iTween.ValueTo(this.gameObject, iTween.Hash(new object[]
                    {
                        "from",
                        0,
                        "to",
                        928,
                        "time",
                        0.5f,
                        "onupdate",
                        "InventoryMove1",
                        "easetype",
                        "easeInOutSine"
                    }));
                else
                    iTween.ValueTo(this.gameObject, iTween.Hash(new object[]
                    {
                        "from",
                        0,
                        "to",
                        868,
                        "time",
                        0.5f,
                        "onupdate",
                        "InventoryMove1",
                        "easetype",
                        "easeInOutSine"
                    }));
            }
        }
        // Hover tooltips for slots. GUI.tooltip holds the tooltip string of the control under the
        // mouse, which here is a slot index. Nothing is shown while something is held or during
        // level-up.
        GUI.skin = this.BookSkin;
        if (!string.IsNullOrEmpty(GUI.tooltip) && !this.getit && !this.showLevelUp)
        {
            // Every control in this method that carries a tooltip must use a plain number, because
            // the string is parsed here.
            this.aaa = int.Parse(GUI.tooltip);
            // The same index means a different table depending on the half of the screen. On the
            // right half it reads the spell slots (MButtonItemNumber, indices 1 to 10). On the
            // left half it reads the inventory and equipment slots (IButtonItemNumber1, indices 0
            // to 27). The mouse is in the scaled units of GUI.matrix, so the half is scaledWidth's.
            if (current.mousePosition.x > scaledWidth / 2)
            {
                // An entry of 9997 gets the text 'No Spell'.
                if (this.MButtonItemNumber[this.aaa] == 9997)
                {
                    GUI.tooltip = "No Spell";
                    // Because itemNumber becomes 9997, the drawing test at the end draws no box.
                    this.itemNumber = this.MButtonItemNumber[this.aaa];
                }
                else
                {
                    this.itemNumber = this.MButtonItemNumber[this.aaa];
                    // Spell entries from 1200 to 1249 get a text built from the weapon_ tables. It
                    // holds the description, a damage range (or a healing range for the 'Heal'
                    // type), each non-zero stat it inflicts, a level requirement and the
                    // Intelligence it requires.
                    if (this.itemNumber > 1199 && this.itemNumber < 1250)
                    {
                        // Starts at 200 and grows by 30 for each added line, as in the weapon
                        // tooltip.
                        this.ttHeight = 200;
                        // Every spell text starts with the description and a full stop.
                        this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, mind.weapon_Description[this.itemNumber]), ".\n");
                        // Only the label differs between the two branches; both read the same
                        // MinDamage and MaxDamage fields.
                        if (mind.weapon_Type[this.itemNumber] != "Heal")
                        {
                            this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Damage: "), mind.weapon_MinDamage[this.itemNumber]), " - "), mind.weapon_MaxDamage[this.itemNumber]), "\n");
                            this.ttHeight += 30;
                        }
                        else
                        {
                            this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Healing: "), mind.weapon_MinDamage[this.itemNumber]), " - "), mind.weapon_MaxDamage[this.itemNumber]), "\n");
                            this.ttHeight += 30;
                        }
                        // Stat damage lines are added only for non-zero values, so STR 2 reads
                        // 'Inflicts 2 STR damage'.
                        if (mind.weapon_STR[this.itemNumber] != 0)
                        {
                            this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Inflicts "), mind.weapon_STR[this.itemNumber]), " STR damage"), "\n");
                            this.ttHeight += 30;
                        }
                        if (mind.weapon_Armor[this.itemNumber] != 0)
                        {
                            this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Inflicts "), mind.weapon_Armor[this.itemNumber]), " AP damage"), "\n");
                            this.ttHeight += 30;
                        }
                        if (mind.weapon_AGI[this.itemNumber] != 0)
                        {
                            this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Inflicts "), mind.weapon_AGI[this.itemNumber]), " AGI damage"), "\n");
                            this.ttHeight += 30;
                        }
                        if (mind.weapon_DEX[this.itemNumber] != 0)
                        {
                            this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Inflicts "), mind.weapon_DEX[this.itemNumber]), " DEX damage"), "\n");
                            this.ttHeight += 30;
                        }
                        // Shown only while the player is below the required level: a level-5 spell
                        // shows it at level 4 but not at level 5.
                        if (mind.playerLevel < mind.weapon_NeededLevel[this.itemNumber])
                        {
                            this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Requires: Level "), mind.weapon_NeededLevel[this.itemNumber]), "\n");
                            this.ttHeight += 30;
                        }
                        // Always appended; the weapon_ManaPoints value is labelled as the
                        // Intelligence the spell requires.
                        this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Requires: "), mind.weapon_ManaPoints[this.itemNumber]), " Intelligence\n\n");
                        // Replaces the index string in GUI.tooltip with the built text, which the
                        // box at the end shows.
                        GUI.tooltip = this.tttext;
                    }
                }
            }
            else if (RuntimeServices.EqualityOperator(this.IButtonItemNumber1[this.aaa], 9999))
                this.itemNumber = RuntimeServices.UnboxInt32(this.IButtonItemNumber1[this.aaa]);
            else
            {
                // Reached for any entry other than 9999. A 9999 entry only sets itemNumber above,
                // and because 9999 isn't below 9997 the drawing test at the end skips it. Entries
                // are boxed, so they are unboxed to int here.
                this.itemNumber = RuntimeServices.UnboxInt32(this.IButtonItemNumber1[this.aaa]);
                // Below 400 the text comes from the item_ tables, in the same layout as the
                // mind-driven item tooltip at the top.
                if (this.itemNumber < 400)
                    GUI.tooltip = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, mind.item_name[this.itemNumber]), "! \n"), mind.item_description[this.itemNumber]), ".\n"), "With the value of: \n"), mind.item_gold[this.itemNumber]), " G, "), mind.item_silver[this.itemNumber]), " S,  "), mind.item_copper[this.itemNumber]), " C.");
                // For 400 to 1199 and 1251 to 1499, the weapon_ text follows the same per-stat
                // rules as the weapon tooltip at the top, starting from a height of 200.
                if (this.itemNumber > 399 && this.itemNumber < 1200 || this.itemNumber > 1250 && this.itemNumber < 1500)
                {
                    this.ttHeight = 200;
                    this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, mind.weapon_Description[this.itemNumber]), ".\n");
                    if (mind.weapon_MinDamage[this.itemNumber] != 0)
                    {
                        this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Damage: "), mind.weapon_MinDamage[this.itemNumber]), " - "), mind.weapon_MaxDamage[this.itemNumber]), "\n");
                        this.ttHeight += 30;
                    }
                    if (mind.weapon_Armor[this.itemNumber] != 0)
                    {
                        this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Armor: "), mind.weapon_Armor[this.itemNumber]), "\n");
                        this.ttHeight += 30;
                    }
                    if (mind.weapon_WeaponBonus[this.itemNumber] != 0)
                    {
                        this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, "Weaponbonus: "), mind.weapon_WeaponBonus[this.itemNumber]), ".\n");
                        this.ttHeight += 30;
                    }
                    if (mind.weapon_INT[this.itemNumber] != 0)
                    {
                        this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_INT[this.itemNumber]), " Intelligence Bonus\n");
                        this.ttHeight += 30;
                    }
                    if (mind.weapon_STR[this.itemNumber] != 0)
                    {
                        this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_STR[this.itemNumber]), " Strength Bonus\n");
                        this.ttHeight += 30;
                    }
                    if (mind.weapon_DEX[this.itemNumber] != 0)
                    {
                        this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_DEX[this.itemNumber]), " Dexterity Bonus \n");
                        this.ttHeight += 30;
                    }
                    if (mind.weapon_AGI[this.itemNumber] != 0)
                    {
                        this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_AGI[this.itemNumber]), " Agility Bonus \n");
                        this.ttHeight += 30;
                    }
                    if (mind.weapon_LUC[this.itemNumber] != 0)
                    {
                        this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_LUC[this.itemNumber]), " Luck Bonus \n");
                        this.ttHeight += 30;
                    }
                    if (mind.weapon_HP[this.itemNumber] != 0)
                    {
                        this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_HP[this.itemNumber]), " Hitpoint Bonus \n");
                        this.ttHeight += 30;
                    }
                    if (mind.weapon_BLOCK[this.itemNumber] != 0)
                    {
                        this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.weapon_BLOCK[this.itemNumber]), " Block Bonus \n");
                        this.ttHeight += 30;
                    }
                    // This item number also gets mind.mushrooms appended, so 7 reads '7 of 20!'.
                    if (this.itemNumber == 1321)
                        this.tttext = RuntimeServices.op_Addition(RuntimeServices.op_Addition(this.tttext, mind.mushrooms), " of 20!");
                    // The built text replaces the index string in GUI.tooltip for the box below.
                    GUI.tooltip = this.tttext;
                }
            }
            // Draws only for numbers below 9997, which leaves out the 9997 and 9999 entries. The
            // box is a fixed 250 square, raised 151 above the cursor.
            if (this.itemNumber < 9997)
            {
                // Left of x 750 in GUI units, the box sits 50 to the right of the cursor.
                // Otherwise it sits 301 to the left, its 250 width plus a 51 gap, so a cursor at x
                // 900 gives a box from 599 to 849.
                if (current.mousePosition.x < 750f)
                {
                    GUI.Box(new Rect(mind.mousePosition.x + 50f, mind.mousePosition.y - 151f, 250f, 250f), background);
                    // The label shares the box's rectangle and shows whatever GUI.tooltip holds
                    // after the branches above.
                    GUI.Label(new Rect(mind.mousePosition.x + 50f, mind.mousePosition.y - 151f, 250f, 250f), GUI.tooltip);
                }
                else
                {
                    GUI.Box(new Rect(mind.mousePosition.x - 301f, mind.mousePosition.y - 151f, 250f, 250f), background);
                    GUI.Label(new Rect(mind.mousePosition.x - 301f, mind.mousePosition.y - 151f, 250f, 250f), GUI.tooltip);
                }
            }
        }
        // The held icon needs both dragTheIcon and getit. It is drawn last in the method, so it
        // lies over the book and the tooltips.
        if (!this.dragTheIcon || !this.getit)
            return;
        // Offset by half its 100-unit size, so the icon's centre follows the cursor. It is drawn
        // outside any group, in the scaled GUI space.
        GUI.Label(new Rect(current.mousePosition.x - 50f, current.mousePosition.y - 50f, 100f, 100f), this.dragIcon);
    }
}
