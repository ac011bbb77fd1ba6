/*
 * Runs the shop screen of the world map and the map's tooltips and buttons, using the static
 * `mind` fields and per-player PlayerPrefs keys as shared state. Start reads the player's 30
 * inventory slots and 11 magic slots, builds their icons through MakeIcons, and fills 30 shop
 * offers from the player's level, melee family, ranged choice and spell progress. OnGUI draws the
 * map tooltip and the pause button, and while the shop is open it draws the panel that iTween
 * slides in and out through InventoryMove1 and InventoryOff. A click on an inventory or shop slot
 * records the slot and its item number, sets the `dialog` lock and raises `mind.sellclick` or
 * `mind.buyclick` with `mind.buysellType`. SELL, BUY and ABORT then settle or cancel that pending
 * trade, moving gold, silver and copper (100 copper to a silver, 10 silver to a gold) and saving
 * the purse and slots. GoQuest starts one of the Load coroutines, which fade the main camera,
 * store the active quest and then set `mind.changeCameras`.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Runtime;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;
using Hashtable = System.Collections.Hashtable;
using Array = System.Array;
using Random = UnityEngine.Random;
using UnityScript.Lang;

[System.Serializable]
public class MAPGUI : MonoBehaviour
{
    /// <summary>
    /// MessageSkin styles the pause and leave buttons. BookSkin styles the shop panel and its slot
    /// buttons. ToolTipSkin styles only the money box. MAPToolTipSkin styles both the map tooltip
    /// and the item tooltip.
    /// </summary>
    public GUISkin MessageSkin;
    public GUISkin ToolTipSkin;
    public GUISkin MAPToolTipSkin;
    public GUISkin BookSkin;
    /// <summary>
    /// Height in virtual units of the item tooltip box. It starts at 250 for spells or 220 for
    /// other items, and each optional line appended to the text adds 30.
    /// </summary>
    private int ttHeight;
    /// <summary>
    /// Shared text buffer for the map tooltip and the item tooltip. It keeps its last value between
    /// frames, so a map name that matches none of the cases shows whatever text was built before.
    /// </summary>
    private string tttext;
    /// <summary>
    /// Its width and height size the shop group. Its height is also the distance the panel slides
    /// when it opens or closes.
    /// </summary>
    public Texture2D inventoryBackground;
    public Texture2D tooltipBackground;
    /// <summary>
    /// Drawn for inventory slots whose number is 1500 or more, such as the 9999 empty marker, and
    /// for shop or inventory slots emptied by a trade.
    /// </summary>
    public Texture2D emptyIcon;
    public Texture2D leaveButton;
    public Texture2D pauseButton;
    /// <summary>
    /// The spell, weapon, armour, jewellery and item textures below are picked by MakeIcons, which
    /// compares the `mind.weapon_Icon` string of the current item number with keys such as
    /// "healmagic1" or "sword3".
    /// </summary>
    public Texture2D heal1;
    public Texture2D heal2;
    public Texture2D heal3;
    public Texture2D heal4;
    public Texture2D heal5;
    public Texture2D wind1;
    public Texture2D wind2;
    public Texture2D wind3;
    public Texture2D wind4;
    public Texture2D wind5;
    public Texture2D earth1;
    public Texture2D earth2;
    public Texture2D earth3;
    public Texture2D earth4;
    public Texture2D earth5;
    public Texture2D water1;
    public Texture2D water2;
    public Texture2D water3;
    public Texture2D water4;
    public Texture2D water5;
    public Texture2D fire1;
    public Texture2D fire2;
    public Texture2D fire3;
    public Texture2D fire4;
    public Texture2D fire5;
    public Texture2D swordIcon;
    public Texture2D sword2Icon;
    public Texture2D sword3Icon;
    public Texture2D sword4Icon;
    public Texture2D sword5Icon;
    public Texture2D maceIcon;
    public Texture2D mace2Icon;
    public Texture2D mace3Icon;
    public Texture2D mace4Icon;
    public Texture2D mace5Icon;
    public Texture2D axeIcon;
    public Texture2D axe2Icon;
    public Texture2D axe3Icon;
    public Texture2D axe4Icon;
    public Texture2D axe5Icon;
    public Texture2D shieldIcon;
    public Texture2D shield2Icon;
    public Texture2D shield3Icon;
    public Texture2D shield4Icon;
    public Texture2D shield5Icon;
    public Texture2D xbowIcon;
    public Texture2D xbow2Icon;
    public Texture2D xbow3Icon;
    public Texture2D xbow4Icon;
    public Texture2D xbow5Icon;
    public Texture2D bowIcon;
    public Texture2D bow2Icon;
    public Texture2D bow3Icon;
    public Texture2D bow4Icon;
    public Texture2D bow5Icon;
    public Texture2D helmetIcon;
    public Texture2D helmet2Icon;
    public Texture2D helmet3Icon;
    public Texture2D helmet4Icon;
    public Texture2D helmet5Icon;
    public Texture2D armorIcon;
    public Texture2D armor2Icon;
    public Texture2D armor3Icon;
    public Texture2D armor4Icon;
    public Texture2D armor5Icon;
    public Texture2D casherIcon;
    public Texture2D casher2Icon;
    public Texture2D ringIcon;
    public Texture2D ring2Icon;
    public Texture2D ring3Icon;
    public Texture2D ring4Icon;
    public Texture2D ring5Icon;
    public Texture2D ring6Icon;
    public Texture2D ring7Icon;
    public Texture2D ring8Icon;
    public Texture2D earringIcon;
    public Texture2D earring2Icon;
    public Texture2D earring3Icon;
    public Texture2D earring4Icon;
    public Texture2D earring5Icon;
    public Texture2D earring6Icon;
    public Texture2D earring7Icon;
    public Texture2D earring8Icon;
    public Texture2D potionIcon;
    public Texture2D potion2Icon;
    public Texture2D potion3Icon;
    public Texture2D keyIcon;
    public Texture2D lockPickIcon;
    public Texture2D mushroomIcon;
    /// <summary>
    /// Virtual screen height used to scale the GUI. The shop group, the leave button and the
    /// half-screen split for tooltips are all placed in units derived from it.
    /// </summary>
    public float nativeVerticalResolution = 1200.0f;
    /// <summary>
    /// Copied from `mind.sfx_volume` at Start and again whenever `mind.change_audio` is set. It is
    /// applied to this object's AudioSource and passed to some of the one-shot clicks.
    /// </summary>
    public float sampleVolume = 1.0f;
    public float power = 1.0f;
    /// <summary>
    /// `money` plays on a sale, `drop_sound` and one of the three buy clips on a purchase, and the
    /// shop in and out clips when the panel opens or closes.
    /// </summary>
    public AudioClip money;
    public AudioClip button_click_sound;
    public AudioClip drop_sound;
    public AudioClip shopIn_sound;
    public AudioClip shopOut_sound;
    public AudioClip buy1_sound;
    public AudioClip buy2_sound;
    public AudioClip buy3_sound;
    /// <summary>
    /// The "MapCamera" object found at Start. MakePause sends it the "PauseButton" message.
    /// </summary>
    private GameObject ziel;
    private bool[] IButtonUsed1 = new bool[30];
    /// <summary>
    /// Icon for each inventory slot, kept in step with IButtonItemNumber1 by index. SELL and BUY
    /// change both together.
    /// </summary>
    private Texture[] IButtonIcon1 = new Texture[30];
    /// <summary>
    /// Item number under the mouse, looked up each GUI pass from the slot index held in
    /// GUI.tooltip.
    /// </summary>
    private int itemNumber;
    /// <summary>
    /// Boxed item numbers of the 30 inventory slots, with 9999 marking an empty slot. Because this
    /// is a UnityScript Array, reads go through UnboxInt32 and comparisons through RuntimeServices.
    /// </summary>
    private UnityScript.Lang.Array IButtonItemNumber1 = new UnityScript.Lang.Array(30);
    /// <summary>
    /// Magic slot numbers written by BUY when a spell is bought, in step with
    /// `mind.magicSlotNumber`.
    /// </summary>
    private UnityScript.Lang.Array MButtonItemNumber = new UnityScript.Lang.Array(11);
    /// <summary>
    /// Spell numbers read from the "MagSlot" keys at Start. They are used only to move each spell
    /// series' next offer forward.
    /// </summary>
    private UnityScript.Lang.Array myMagic = new UnityScript.Lang.Array(11);
    /// <summary>
    /// Icon for each shop offer, in step with ShopButton by index. Offers that are empty at Start
    /// keep a null icon.
    /// </summary>
    private Texture[] ShopButtonIcon = new Texture[30];
    /// <summary>
    /// Item numbers of the 30 shop offers, with 9999 meaning no offer. Index 0 to 2 hold the melee
    /// family's weapon, 5 and 6 the two ranged kinds, 7 to 9 the 500, 1000 and 1100 ranges, 10 to
    /// 14 the five spell series, and 15 to 24 items from the 1300 range.
    /// </summary>
    private UnityScript.Lang.Array ShopButton = new UnityScript.Lang.Array(30);
    /// <summary>
    /// Keeps the panel drawn. During a close it stays true until the tween's InventoryOff callback
    /// clears it, so the panel is still visible while it slides out.
    /// </summary>
    private bool showShop;
    private bool inv_pressed;
    /// <summary>
    /// True from ShowShop until a close begins. Every open and close path checks it, so a second
    /// tween cannot start while one is already running in the same direction.
    /// </summary>
    private bool inv1_ok;
    private Load_and_Save script;
    /// <summary>
    /// Next spell to offer in each of five series. The series start at 1200, 1205, 1210, 1215 and
    /// 1220 and each holds five numbers. A value of 9999 means the last spell of that series is
    /// already owned.
    /// </summary>
    private int magico1;
    private int magico2;
    private int magico3;
    private int magico4;
    private int magico5;
    /// <summary>
    /// Slide offset in virtual units, set by the tween through InventoryMove1. The group's top is
    /// this value minus the background height, so 0 hides the panel above the screen and the full
    /// height shows it at the top.
    /// </summary>
    private int tween_inv1_x;
    /// <summary>
    /// Set when the carried loot has been turned into money, so that conversion runs at most once
    /// per scene load.
    /// </summary>
    private bool lootsold;
    /// <summary>
    /// Carried weight. It starts from `mind.weightForShop`, drops by the loot weight and by each
    /// sale, rises with each purchase, and is written back to `mind.weightForShop`.
    /// </summary>
    private float itemweight;
    /// <summary>
    /// Local purse. After every change it is mirrored into `mind.playerGold`/Silver/Copper and
    /// saved under the "Gold", "Silver" and "Copper" keys.
    /// </summary>
    private int gold;
    private int silver;
    private int copper;
    /// <summary>
    /// Holds `mind.playerNumber` and is the prefix of every PlayerPrefs key used here. Player 3's
    /// first inventory slot, for example, is stored under "3 InvSlot0".
    /// </summary>
    public int _PlayerName;
    /// <summary>
    /// Highest item number of each range found in the inventory at Start, or 0 if none is found.
    /// From level 3 on, these values decide which upgrade each shop offer shows.
    /// </summary>
    private int myArmor;
    private int myHelmet;
    private int mySword;
    private int myAxe;
    private int myMace;
    private int myBow;
    private int myXbow;
    private int myShield;
    private float maxWeight;
    /// <summary>
    /// Output of MakeIcons. Callers set `mind.item_number`, call MakeIcons and then read this
    /// field. If no icon key matches, it keeps the texture from the previous call.
    /// </summary>
    private Texture2D icon;
    private int item;
    private bool getit;
    /// <summary>
    /// Click flags for the current GUI pass. OnGUI cancels them for item numbers that cannot be
    /// traded and turns an accepted click into a pending trade.
    /// </summary>
    private bool sellklicked;
    private bool buyklicked;
    private int mouseX;
    private int mouseY;
    /// <summary>
    /// oldSlot is the inventory slot of the last sell click, which SELL empties. newSlot is the
    /// shop slot of the last buy click, which BUY reads and may clear.
    /// </summary>
    private int oldSlot;
    private int newSlot;
    /// <summary>
    /// Item numbers read from the clicked slot at click time. SELL and BUY take the price and
    /// weight from these indexes into the `mind.weapon_*` arrays.
    /// </summary>
    private int sellNumber;
    private int buyNumber;
    /// <summary>
    /// Trade lock. While it is set, inventory clicks are ignored and no new trade starts. It is
    /// released by SELL, BUY or ABORT, or by AskMouse once the left mouse button is up.
    /// </summary>
    private bool dialog;
    /// <summary>
    /// The sold item and its icon, carried by SELL from the emptied inventory slot to a free shop
    /// offer.
    /// </summary>
    private int swapNumber;
    private Texture swapIcon;
    /// <summary>
    /// Choose the random offer for shop slot 17, which Start shows from level 3.
    /// </summary>
    private int randomRing1;
    private int randomRing2;
    private int randomrandomRing;
    /// <summary>
    /// myWeapon is the family of the last melee item that raised its family's highest number at
    /// Start. myDistance is "Bow", "XBow" or null, and the ranged offers depend on it.
    /// </summary>
    private string myWeapon;
    private string myDistance;
    
    
    /// <summary>
    /// Builds all state for the map scene in order: combat flags, purse and weight, the inventory
    /// scan, the spell progress, the level-based shop offers and finally the shop icons. Later
    /// steps read what earlier ones set (myWeapon, the my* highest items, magico1 to magico5), so
    /// the order cannot change.
    /// </summary>
    public virtual void Start ()
    {
        // Applies the current effects volume before any clip can play.
        sampleVolume = mind.sfx_volume;
        audio.volume = sampleVolume;
        ziel = GameObject.Find("MapCamera");
        // Clears the combat and turn flags in `mind` and selects the sword, so the map scene never
        // starts with combat state left from an earlier scene.
        mind.ALLDIE = false;
        mind.changeScene = false;
        _PlayerName = mind.playerNumber;
        mind.pSword = true;
        mind.pStaff = false;
        mind.pHammer = false;
        mind.pXBow = false;
        mind.pBow = false;
        mind.playerAtSword = true;
        mind.playerAtStaff = false;
        mind.playerAtHammer = false;
        mind.playerAtXBow = false;
        mind.playerAtBow = false;
        mind.playerHasDist = false;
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
        // Integer Random.Range excludes the upper bound: randomRing1 is 1311 to 1316, randomRing2
        // is 1326 to 1328, and the 1-or-2 roll picks which of the two is offered. A roll of 2, for
        // example, puts randomRing2 into slot 17.
        randomRing1 = Random.Range(1311, 1317);
        randomRing2 = Random.Range(1326, 1329);
        randomrandomRing = Random.Range(1, 3);
        if(randomrandomRing == 1)
            randomrandomRing = randomRing1;
        else
            randomrandomRing = randomRing2;
        // Carry limit computed as strength plus 35.
        maxWeight = mind.playerStrenght + 35.0f;
        script = (Load_and_Save)GetComponentInChildren(typeof(Load_and_Save));
        // Recounted in the loop below, where only empty slots among 0 to 14 are counted.
        mind.emptySlots = 0;
        // Starts the local purse from the shared one, so the money box is right before any loot is
        // sold.
        gold = mind.playerGold;
        silver = mind.playerSilver;
        copper = mind.playerCopper;
        itemweight = mind.weightForShop;
        // Reads each slot from "<player> InvSlot<i>". PlayerPrefs.GetInt returns 0 for a missing
        // key, and since 0 is below 1500 it goes through the item branch.
        for(int i = 0; i < 30; i++)
        {
            item = PlayerPrefs.GetInt((_PlayerName + " InvSlot") + i + string.Empty);
            // On a new game, 1321 and 1304 (the two items the tooltip marks as unsellable) are
            // removed from the slot and from the save, and the slot becomes empty.
            if(item == 1321 || item == 1304)
                if(mind.newGameInfoForShop)
                {
                    PlayerPrefs.SetInt((_PlayerName + " InvSlot") + i, 9999);
                    item = 9999;
                }
            // Numbers below 1500 are items and get an icon. Anything from 1500 up, including 9999,
            // is shown as empty.
            if(item < 1500)
            {
                mind.item_number = item;
                MakeIcons();
                IButtonIcon1[i] = icon;
                // Melee families by number: 400 and 408 to 411 count as sword, 401 and 412 to 415
                // as mace, 403 to 407 as axe, and 402 matches none. Because myWeapon changes
                // whenever a family's highest rises, slots holding 400 and then 412 end with
                // mySword 400, myMace 412 and myWeapon "Mace".
                if(item < 500)
                {
                    if(item == 400 || (item > 407 && item < 412))
                        if(mySword < item)
                        {
                            mySword = item;
                            myWeapon = "Sword";
                        }
                    if(item == 401 || (item > 411 && item < 416))
                        if(myMace < item)
                        {
                            myMace = item;
                            myWeapon = "Mace";
                        }
                    if(item > 402 && item < 408)
                        if(myAxe < item)
                        {
                            myAxe = item;
                            myWeapon = "Axe";
                        }
                }
                // The 1000 and 1100 ranges, the 500 shield range, the 700 bow range and the 600
                // crossbow range each keep only their highest number. The ranged checks also set
                // myDistance, and the kind found last wins.
                if(item > 999 && item < 1100)
                    if(myHelmet < item)
                        myHelmet = item;
                if(item > 1099 && item < 1200)
                    if(myArmor < item)
                        myArmor = item;
                if(item > 499 && item < 600)
                    if(myShield < item)
                        myShield = item;
                if(item > 699 && item < 800)
                    if(myBow < item)
                    {
                        myBow = item;
                        myDistance = "Bow";
                    }
                if(item > 599 && item < 700)
                    if(myXbow < item)
                    {
                        myXbow = item;
                        myDistance = "XBow";
                    }
            }
            else
            {
                IButtonIcon1[i] = emptyIcon;
                // Only the first 15 slots count toward `mind.emptySlots`.
                if(i < 15)
                    mind.emptySlots++;
            }
            // The raw value is stored, so slots keep their exact numbers, including 9999 and any
            // other empty marker.
            IButtonItemNumber1[i] = item;
        }
        // Clearing the flag limits the new-game cleanup above to the first map load.
        mind.newGameInfoForShop = false;
        // Every offer starts empty; the steps below fill only the slots the player qualifies for.
        for(int i = 0; i < 30; i++)
            ShopButton[i] = 9999;
        magico1 = 1200;
        magico2 = 1205;
        magico3 = 1210;
        magico4 = 1215;
        magico5 = 1220;
        // Each magic slot that equals a series' current next spell moves that series on by one,
        // and the last spell of a series moves it to 9999. Slots are scanned from 0 upward, so the
        // series only moves past spells stored in ascending slot order. Slots 6 to 8 holding 1200,
        // 1201 and 1202, for example, leave magico1 at 1203.
        for(int i = 0; i < 11; i++)
        {
            myMagic[i] = PlayerPrefs.GetInt((_PlayerName + " MagSlot") + i + string.Empty);
            if(RuntimeServices.EqualityOperator(myMagic[i], magico1))
                if(magico1 == 1204)
                    magico1 = 9999;
                else
                    magico1++;
            if(RuntimeServices.EqualityOperator(myMagic[i], magico2))
                if(magico2 == 1209)
                    magico2 = 9999;
                else
                    magico2++;
            if(RuntimeServices.EqualityOperator(myMagic[i], magico3))
                if(magico3 == 1214)
                    magico3 = 9999;
                else
                    magico3++;
            if(RuntimeServices.EqualityOperator(myMagic[i], magico4))
                if(magico4 == 1219)
                    magico4 = 9999;
                else
                    magico4++;
            if(RuntimeServices.EqualityOperator(myMagic[i], magico5))
                if(magico5 == 1224)
                    magico5 = 9999;
                else
                    magico5++;
        }
        // With no element chosen yet, all four element series are offered. Once one is chosen,
        // only that element's series is offered. The fifth series, slot 14, is offered in both
        // cases.
        if(mind.magicTypeSet == string.Empty)
        {
            ShopButton[10] = magico1;
            ShopButton[11] = magico2;
            ShopButton[12] = magico3;
            ShopButton[13] = magico4;
        }
        if(mind.magicTypeSet == "fire")
            ShopButton[10] = magico1;
        if(mind.magicTypeSet == "water")
            ShopButton[11] = magico2;
        if(mind.magicTypeSet == "earth")
            ShopButton[12] = magico3;
        if(mind.magicTypeSet == "wind")
            ShopButton[13] = magico4;
        ShopButton[14] = magico5;
        // Slot 24 always offers 1307, for which the tooltip shows the lock-pick count.
        ShopButton[24] = 1307;
        // A missing key reads as 0, which passes the "> -1" test. The crossbow check comes last,
        // so it wins when both skills pass.
        if(PlayerPrefs.GetInt((_PlayerName + " BowExpertSkill")) > -1)
            myDistance = "Bow";
        if(PlayerPrefs.GetInt((_PlayerName + " CrossbowExpertSkill")) > -1)
            myDistance = "XBow";
        // The level tiers add up: each higher tier overwrites slots set by lower ones. A level-3
        // sword user with mySword 408 gets slot 0 set to 400, then 408, then 409.
        if(mind.playerLevel >= 1)
        {
            if(myWeapon == "Sword")
                ShopButton[0] = 400;
            if(myWeapon == "Mace")
                ShopButton[1] = 401;
            if(myWeapon == "Axe")
                ShopButton[2] = 403;
            // A null myDistance passes both tests, so both ranged offers appear. A chosen kind
            // hides the other kind's offer.
            if(myDistance != "XBow")
                ShopButton[5] = 700;
            if(myDistance != "Bow")
                ShopButton[6] = 600;
            ShopButton[8] = 1000;
            ShopButton[9] = 1100;
            ShopButton[7] = 500;
            ShopButton[15] = 1301;
            ShopButton[16] = 1317;
            ShopButton[20] = 1318;
        }
        if(mind.playerLevel >= 2)
        {
            if(myWeapon == "Sword")
                ShopButton[0] = 408;
            if(myWeapon == "Mace")
                ShopButton[1] = 412;
            if(myWeapon == "Axe")
                ShopButton[2] = 404;
            ShopButton[8] = 1001;
            ShopButton[9] = 1101;
            ShopButton[7] = 501;
            ShopButton[21] = 1319;
        }
        // From level 3 each upgrade needs the previous tier to be owned. For example, slot 9
        // becomes 1102 only when myArmor is at least 1101; otherwise the level-2 offer stays.
        if(mind.playerLevel >= 3)
        {
            if(myArmor >= 1101)
                ShopButton[9] = 1102;
            if(myHelmet >= 1001)
                ShopButton[8] = 1002;
            if(mySword >= 408 && myWeapon == "Sword")
                ShopButton[0] = 409;
            if(myMace >= 412 && myWeapon == "Mace")
                ShopButton[1] = 413;
            if(myAxe >= 404 && myWeapon == "Axe")
                ShopButton[2] = 405;
            if(myBow >= 700)
                ShopButton[5] = 701;
            if(myXbow >= 600)
                ShopButton[6] = 601;
            if(myShield >= 501)
                ShopButton[7] = 502;
            ShopButton[22] = 1320;
            ShopButton[17] = randomrandomRing;
        }
        if(mind.playerLevel >= 4)
        {
            if(myArmor >= 1102)
                ShopButton[9] = 1103;
            if(myHelmet >= 1002)
                ShopButton[8] = 1003;
            if(mySword >= 409 && myWeapon == "Sword")
                ShopButton[0] = 410;
            if(myMace >= 413 && myWeapon == "Mace")
                ShopButton[1] = 414;
            if(myAxe >= 405 && myWeapon == "Axe")
                ShopButton[2] = 406;
            if(myBow >= 701)
                ShopButton[5] = 702;
            if(myXbow >= 601)
                ShopButton[6] = 602;
            if(myShield >= 502)
                ShopButton[7] = 503;
        }
        if(mind.playerLevel >= 5)
        {
            if(myArmor >= 1103)
                ShopButton[9] = 1104;
            if(myHelmet >= 1003)
                ShopButton[8] = 1004;
            if(mySword >= 410 && myWeapon == "Sword")
                ShopButton[0] = 411;
            if(myMace >= 414 && myWeapon == "Mace")
                ShopButton[1] = 415;
            if(myAxe >= 406 && myWeapon == "Axe")
                ShopButton[2] = 407;
            if(myBow >= 702)
                ShopButton[5] = 703;
            if(myXbow >= 602)
                ShopButton[6] = 603;
            if(myShield >= 503)
                ShopButton[7] = 504;
            ShopButton[18] = 1322;
            ShopButton[19] = 1324;
        }
        // Level 6 repeats the tier-5 melee upgrades and adds one more ranged tier.
        if(mind.playerLevel >= 6)
        {
            if(mySword >= 410 && myWeapon == "Sword")
                ShopButton[0] = 411;
            if(myMace >= 414 && myWeapon == "Mace")
                ShopButton[1] = 415;
            if(myAxe >= 406 && myWeapon == "Axe")
                ShopButton[2] = 407;
            if(myBow >= 703)
                ShopButton[5] = 704;
            if(myXbow >= 603)
                ShopButton[6] = 604;
        }
        // Level 7 replaces the two offers set at level 1 in slots 15 and 16.
        if(mind.playerLevel >= 7)
        {
            ShopButton[15] = 1323;
            ShopButton[16] = 1325;
        }
        // Builds an icon for every real offer. Empty offers (9999) fail the 1500 test and keep a
        // null icon.
        for(int i = 0; i < 30; i++)
        {
            // Because ShopButton holds boxed objects, the comparison goes through the runtime's
            // operator lookup instead of a plain int compare.
            if(RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", ShopButton[i], 1500)))
            {
                mind.item_number = RuntimeServices.UnboxInt32(ShopButton[i]);
                MakeIcons();
                ShopButtonIcon[i] = icon;
            }
        }
    }

    
    /// <summary>
    /// Reapplies the volume while `mind.change_audio` is set, and stops this object's clip once a
    /// scene change has begun, as the Load coroutines signal.
    /// </summary>
    public virtual void Update ()
    {
        if(mind.change_audio)
        {
            sampleVolume = mind.sfx_volume;
            audio.volume = sampleVolume;
        }
        if(mind.changeScene)
            audio.Stop();
    }

    
    /// <summary>
    /// Runs for each GUI event, so the buttons below report a click on the pass where Unity handles
    /// it. The item tooltip depends on GUI.tooltip, which Unity fills from the button content drawn
    /// in the same pass.
    /// </summary>
    public virtual void OnGUI ()
    {
        // GUI is scaled so the screen height equals 1200 virtual units. nativeHorizontalResolution
        // is the virtual screen width. For example, 1920x1080 gives a scale of 0.9, a
        // nativeHorizontalResolution of about 2133 and scaledx of about 1067.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3 ( Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1));
        float nativeHorizontalResolution = ((nativeVerticalResolution / Screen.height) * Screen.width);
        float scaledx = nativeHorizontalResolution / 2;
        GUI.skin = MAPToolTipSkin;
        Event e = Event.current;
        // Copies the mouse position into `mind` for the tooltip placement below.
        mind.mousePosition = e.mousePosition;
        // The map tooltip text depends on the map under the cursor. On the left half of the
        // virtual screen it is drawn to the right of the cursor; on the right half it is drawn to
        // the left. At exactly the midpoint neither test passes and no tooltip is drawn.
        if(mind.item_tooltip)
        {
            if(mind.mapName == "Shop")
                tttext = "The Shop!\n\n Sell all your Loot here and buy everything a growing adventurer needs!";
            if(mind.mapName == "Rat")
                tttext = "Rat Problem \n\nThe 'Alebeard Inn' needs\n your help! Kill everything\n that has more than 2 legs!";
            if(mind.mapName == "Family")
                tttext = "Family Amulet\n\nGo and find the 'Heart Of Steel' family amulet that has been left in the crypt. Return with the amulet and you shall be rewarded greatly!";
            if(mind.mapName == "Goblin")
                tttext = " Goblins \n\nGoblins have taken over the old church on the Mountain Side. Enter the ruins to free this place of the evil plague.";
            if(mind.mapName == "Mushroom")
                tttext = " Mushroom Hunt \n\nTravel to Deepfay Shore and collect 20 mushrooms. Return with the mushrooms so 'Gadia The Wise' can create a healing potion for the sick people of Deepfay Shore.";
            if(mind.mapName == "Encounter1" || mind.mapName == "Encounter2" || mind.mapName == "Encounter3" || mind.mapName == "Encounter4")
                tttext = " Hunting Grounds \n\nIn need of food and money?\nThe Hunting Grounds are\nthe perfect place!\nCareful though -Don't become\nthe prey!";
            if(!(e.mousePosition.x >= scaledx))
            {
                GUI.Box(new Rect((mind.mousePosition.x + 15), (mind.mousePosition.y - 150), 400, 300), tooltipBackground);
                GUI.Label(new Rect((mind.mousePosition.x + 25), (mind.mousePosition.y - 150), 380, 280), tttext);
            }
            if(!(e.mousePosition.x <= scaledx))
            {
                GUI.Box(new Rect((mind.mousePosition.x - 425), (mind.mousePosition.y - 150), 400, 300), tooltipBackground);
                GUI.Label(new Rect((mind.mousePosition.x - 415), (mind.mousePosition.y - 150), 380, 280), tttext);
            }
        }
        // The pause button is hidden while the pause screen shows. When it is pressed, any open
        // shop starts closing and MakePause waits for the slide before pausing.
        GUI.skin = MessageSkin;
        if(!mind.showPause)
            if(GUI.Button(new Rect(10, 10, 64, 64), pauseButton))
            {
                AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                if(inv1_ok && showShop)
                {
                    // The tween runs from the panel height to 0, calling InventoryMove1 on each
                    // step and InventoryOff at the end. `mind.showShop` is cleared at once, which
                    // hides the leave button, while the local showShop keeps the panel drawn
                    // during the slide.
                    iTween.ValueTo(gameObject, iTween.Hash("from", inventoryBackground.height, "to", 0, "time", 0.5f, "onupdate", "InventoryMove1", "easetype", "easeInOutSine", "oncomplete", "InventoryOff"));
                    mind.showShop = false;
                    inv1_ok = false;
                }
                StartCoroutine(MakePause());
            }
        // Everything up to EndGroup and the item tooltip is drawn only while the shop panel is
        // shown or sliding.
        if(showShop)
        {
            // Carried loot is turned into money once, on the first pass with positive loot weight.
            // Each coin type carries at most once and the tests are strict: 30 loot copper plus 80
            // owned gives 110, which becomes 10 copper and one more silver, while a total of
            // exactly 100 stays 100.
            if(!lootsold && !(mind.loot_weight <= 0))
            {
                lootsold = true;
                // Weight is recomputed from the shared value, minus the loot weight being sold.
                itemweight = mind.weightForShop;
                itemweight -= mind.loot_weight;
                gold = mind.loot_gold + mind.playerGold;
                silver = mind.loot_silver + mind.playerSilver;
                copper = mind.loot_copper + mind.playerCopper;
                if(copper > 100)
                {
                    copper -= 100;
                    silver += 1;
                }
                if(silver > 10)
                {
                    silver -= 10;
                    gold += 1;
                }
                mind.playerGold = gold;
                mind.playerSilver = silver;
                mind.playerCopper = copper;
                PlayerPrefs.SetInt((_PlayerName + " Gold"), mind.playerGold);
                PlayerPrefs.SetInt((_PlayerName + " Silver"), mind.playerSilver);
                PlayerPrefs.SetInt((_PlayerName + " Copper"), mind.playerCopper);
                // Zeroing and saving the loot values keeps the same loot from being paid again on
                // a later visit.
                mind.loot_gold = 0;
                mind.loot_silver = 0;
                mind.loot_copper = 0;
                mind.loot_weight = 0;
                PlayerPrefs.SetInt((_PlayerName + " LootGold"), mind.loot_gold);
                PlayerPrefs.SetInt((_PlayerName + " LootSilver"), mind.loot_silver);
                PlayerPrefs.SetInt((_PlayerName + " LootCopper"), mind.loot_copper);
                PlayerPrefs.SetInt((_PlayerName + " LootWeight"), (int)mind.loot_weight);
                PlayerPrefs.SetFloat((_PlayerName + " InvWeight"), itemweight);
                mind.soldLoot = true;
            }
            // The leave button is centred horizontally, 420 units below the middle of the virtual
            // screen, and is only drawn while `mind.showShop` is set. Closing plays the shop-out
            // clip.
            if(mind.showShop)
                if(GUI.Button(new Rect(((nativeVerticalResolution / Screen.height) * Screen.width) / 2 - 128, nativeVerticalResolution / 2 + 420, 256, 64), leaveButton))
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position);
                    if(inv1_ok && showShop)
                    {
                        iTween.ValueTo(gameObject, iTween.Hash("from", inventoryBackground.height, "to", 0, "time", 0.5f, "onupdate", "InventoryMove1", "easetype", "easeInOutSine", "oncomplete", "InventoryOff"));
                        mind.showShop = false;
                        inv1_ok = false;
                        if(audio.isPlaying)
                            audio.Stop();
                        audio.clip = shopOut_sound;
                        audio.Play();
                    }
                }
            GUI.skin = BookSkin;
            // The group is centred horizontally, and its top is tween_inv1_x minus the background
            // height. With a 900-unit background and an offset of 450 mid-slide, the group starts
            // at y = -450.
            GUI.BeginGroup(new Rect((((nativeVerticalResolution / Screen.height) * Screen.width) / 2 - inventoryBackground.width / 2), (tween_inv1_x - inventoryBackground.height), inventoryBackground.width, inventoryBackground.height));
            GUI.Label(new Rect(0, 0, inventoryBackground.width, inventoryBackground.height), inventoryBackground);
            GUI.skin = ToolTipSkin;
            // Shows the local purse, which SELL and BUY update, so the money box changes right
            // after a trade.
            GUI.Box(new Rect(550, 40, 400, 40), " ");
            GUI.Label(new Rect(550, 50, 400, 30), "Your Money: " + gold + "G " + silver + "S " + copper + "C");
            GUI.skin = BookSkin;
            // Inventory slots 0 to 24 are drawn on the right half in five 80-unit columns and five
            // 140-unit rows. Each button's tooltip is its slot index as text, which the item
            // tooltip uses to find the item. A click is ignored while the trade lock is set.
            if(GUI.Button(new Rect(545, 256, 64, 64), new GUIContent(IButtonIcon1[0], "0")))
                if(!dialog)
                {
                    oldSlot = 0;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(625, 256, 64, 64), new GUIContent(IButtonIcon1[1], "1")))
                if(!dialog)
                {
                    oldSlot = 1;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(705, 256, 64, 64), new GUIContent(IButtonIcon1[2], "2")))
                if(!dialog)
                {
                    oldSlot = 2;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(785, 256, 64, 64), new GUIContent(IButtonIcon1[3], "3")))
                if(!dialog)
                {
                    oldSlot = 3;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(865, 256, 64, 64), new GUIContent(IButtonIcon1[4], "4")))
                if(!dialog)
                {
                    oldSlot = 4;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(545, 396, 64, 64), new GUIContent(IButtonIcon1[5], "5")))
                if(!dialog)
                {
                    oldSlot = 5;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(625, 396, 64, 64), new GUIContent(IButtonIcon1[6], "6")))
                if(!dialog)
                {
                    oldSlot = 6;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(705, 396, 64, 64), new GUIContent(IButtonIcon1[7], "7")))
                if(!dialog)
                {
                    oldSlot = 7;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(785, 396, 64, 64), new GUIContent(IButtonIcon1[8], "8")))
                if(!dialog)
                {
                    oldSlot = 8;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(865, 396, 64, 64), new GUIContent(IButtonIcon1[9], "9")))
                if(!dialog)
                {
                    oldSlot = 9;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(545, 536, 64, 64), new GUIContent(IButtonIcon1[10], "10")))
                if(!dialog)
                {
                    oldSlot = 10;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(625, 536, 64, 64), new GUIContent(IButtonIcon1[11], "11")))
                if(!dialog)
                {
                    oldSlot = 11;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(705, 536, 64, 64), new GUIContent(IButtonIcon1[12], "12")))
                if(!dialog)
                {
                    oldSlot = 12;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(785, 536, 64, 64), new GUIContent(IButtonIcon1[13], "13")))
                if(!dialog)
                {
                    oldSlot = 13;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(865, 536, 64, 64), new GUIContent(IButtonIcon1[14], "14")))
                if(!dialog)
                {
                    oldSlot = 14;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(545, 676, 64, 64), new GUIContent(IButtonIcon1[15], "15")))
                if(!dialog)
                {
                    oldSlot = 15;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(625, 676, 64, 64), new GUIContent(IButtonIcon1[16], "16")))
                if(!dialog)
                {
                    oldSlot = 16;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(785, 816, 64, 64), new GUIContent(IButtonIcon1[17], "17")))
                if(!dialog)
                {
                    oldSlot = 17;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(785, 676, 64, 64), new GUIContent(IButtonIcon1[18], "18")))
                if(!dialog)
                {
                    oldSlot = 18;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[18]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(865, 676, 64, 64), new GUIContent(IButtonIcon1[19], "19")))
                if(!dialog)
                {
                    oldSlot = 19;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[19]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(545, 816, 64, 64), new GUIContent(IButtonIcon1[20], "20")))
                if(!dialog)
                {
                    oldSlot = 20;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[20]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(865, 816, 64, 64), new GUIContent(IButtonIcon1[21], "21")))
                if(!dialog)
                {
                    oldSlot = 21;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[21]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(705, 816, 64, 64), new GUIContent(IButtonIcon1[22], "22")))
                if(!dialog)
                {
                    oldSlot = 22;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(705, 676, 64, 64), new GUIContent(IButtonIcon1[23], "23")))
                if(!dialog)
                {
                    oldSlot = 23;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            if(GUI.Button(new Rect(625, 816, 64, 64), new GUIContent(IButtonIcon1[24], "24")))
                if(!dialog)
                {
                    oldSlot = 24;
                    sellNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
                    sellklicked = true;
                }
            // Shop offers 0 to 24 are drawn on the left half in the same grid. Buy clicks here are
            // taken even while the lock is set; the lock is applied when the click is turned into
            // a trade below.
            if(GUI.Button(new Rect(90, 256, 64, 64), new GUIContent(ShopButtonIcon[0], "0")))
            {
                newSlot = 0;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(170, 256, 64, 64), new GUIContent(ShopButtonIcon[1], "1")))
            {
                newSlot = 1;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(250, 256, 64, 64), new GUIContent(ShopButtonIcon[2], "2")))
            {
                newSlot = 2;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(330, 256, 64, 64), new GUIContent(ShopButtonIcon[3], "3")))
            {
                newSlot = 3;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(410, 256, 64, 64), new GUIContent(ShopButtonIcon[4], "4")))
            {
                newSlot = 4;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(90, 396, 64, 64), new GUIContent(ShopButtonIcon[5], "5")))
            {
                newSlot = 5;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(170, 396, 64, 64), new GUIContent(ShopButtonIcon[6], "6")))
            {
                newSlot = 6;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(250, 396, 64, 64), new GUIContent(ShopButtonIcon[7], "7")))
            {
                newSlot = 7;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(330, 396, 64, 64), new GUIContent(ShopButtonIcon[8], "8")))
            {
                newSlot = 8;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(410, 396, 64, 64), new GUIContent(ShopButtonIcon[9], "9")))
            {
                newSlot = 9;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(90, 536, 64, 64), new GUIContent(ShopButtonIcon[10], "10")))
            {
                newSlot = 10;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(170, 536, 64, 64), new GUIContent(ShopButtonIcon[11], "11")))
            {
                newSlot = 11;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(250, 536, 64, 64), new GUIContent(ShopButtonIcon[12], "12")))
            {
                newSlot = 12;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(330, 536, 64, 64), new GUIContent(ShopButtonIcon[13], "13")))
            {
                newSlot = 13;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(410, 536, 64, 64), new GUIContent(ShopButtonIcon[14], "14")))
            {
                newSlot = 14;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(90, 676, 64, 64), new GUIContent(ShopButtonIcon[15], "15")))
            {
                newSlot = 15;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(170, 676, 64, 64), new GUIContent(ShopButtonIcon[16], "16")))
            {
                newSlot = 16;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(250, 676, 64, 64), new GUIContent(ShopButtonIcon[17], "17")))
            {
                newSlot = 17;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(330, 676, 64, 64), new GUIContent(ShopButtonIcon[18], "18")))
            {
                newSlot = 18;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(410, 676, 64, 64), new GUIContent(ShopButtonIcon[19], "19")))
            {
                newSlot = 19;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(90, 816, 64, 64), new GUIContent(ShopButtonIcon[20], "20")))
            {
                newSlot = 20;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(170, 816, 64, 64), new GUIContent(ShopButtonIcon[21], "21")))
            {
                newSlot = 21;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(250, 816, 64, 64), new GUIContent(ShopButtonIcon[22], "22")))
            {
                newSlot = 22;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(330, 816, 64, 64), new GUIContent(ShopButtonIcon[23], "23")))
            {
                newSlot = 23;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            if(GUI.Button(new Rect(410, 816, 64, 64), new GUIContent(ShopButtonIcon[24], "24")))
            {
                newSlot = 24;
                buyNumber = RuntimeServices.UnboxInt32(ShopButton[newSlot]);
                buyklicked = true;
            }
            // When this pass had no click and a trade lock is set, AskMouse releases the lock once
            // the left button is no longer held.
            if(!sellklicked && !buyklicked && dialog)
                AskMouse();
            // Sell clicks on numbers outside 400 to 1500 cancel, which covers empty slots (9999),
            // as do clicks on the two unsellable items. Buy clicks outside the same range cancel
            // as well.
            if(sellNumber > 1500 || sellNumber < 400)
                sellklicked = false;
            if(sellNumber == 1321 || sellNumber == 1304)
                sellklicked = false;
            if(buyNumber > 1500 || buyNumber < 400)
                buyklicked = false;
            // An accepted sell sets the lock. If no sale is pending and the item is real, it hands
            // the item to `mind`. Clicking slot 3 holding 1100 leaves oldSlot 3, sellNumber 1100
            // and `mind.buysellType` 1100 for SELL.
            if(sellklicked && !dialog)
            {
                AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                dialog = true;
                if(!mind.sellclick && sellNumber < 9999)
                {
                    mind.sellclick = true;
                    mind.buysellType = sellNumber;
                    sellklicked = false;
                }
            }
            // An accepted buy follows the same steps, leaving newSlot and buyNumber for BUY.
            if(buyklicked && !dialog)
            {
                AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                dialog = true;
                if(!mind.buyclick && buyNumber < 9999)
                {
                    mind.buyclick = true;
                    mind.buysellType = buyNumber;
                    buyklicked = false;
                }
            }
            GUI.EndGroup();
            GUI.skin = MAPToolTipSkin;
            // GUI.tooltip holds the hovered button's slot index. Shop and inventory buttons share
            // the index strings "0" to "24", so the screen half decides which array the index
            // reads. No item tooltip is drawn while a trade is pending.
            if(!string.IsNullOrEmpty(GUI.tooltip) && !mind.buyclick && !mind.sellclick)
            {
                int slot = int.Parse(GUI.tooltip);
                if(!(e.mousePosition.x >= scaledx))
                    itemNumber = RuntimeServices.UnboxInt32(ShopButton[slot]);
                else
                {
                    itemNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[slot]);
                    itemNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[slot]);
                }
                // Spells 1200 to 1249 list their damage or healing range, any stat damage, any
                // missing level, the Intelligence needed and the price. The composed text then
                // replaces GUI.tooltip so the label below shows it.
                if(itemNumber > 1199 && itemNumber < 1250)
                {
                    ttHeight = 250;
                    tttext = string.Empty + mind.weapon_Description[itemNumber] + ".\n\n";
                    // Spells whose type is "Heal" label the same min and max values as healing
                    // instead of damage.
                    if(mind.weapon_Type[itemNumber] != "Heal")
                    {
                        tttext = tttext + "Damage: " + mind.weapon_MinDamage[itemNumber] + " - " + mind.weapon_MaxDamage[itemNumber] + "\n";
                        ttHeight += 30;
                    }
                    else
                    {
                        tttext = tttext + "Healing: " + mind.weapon_MinDamage[itemNumber] + " - " + mind.weapon_MaxDamage[itemNumber] + "\n";
                        ttHeight += 30;
                    }
                    if(mind.weapon_STR[itemNumber] != 0)
                    {
                        tttext = tttext + "Inflicts " + mind.weapon_STR[itemNumber] + " STR damage" + "\n";
                        ttHeight += 30;
                    }
                    if(mind.weapon_Armor[itemNumber] != 0)
                    {
                        tttext = tttext + "Inflicts " + mind.weapon_Armor[itemNumber] + " AP damage" + "\n";
                        ttHeight += 30;
                    }
                    if(mind.weapon_AGI[itemNumber] != 0)
                    {
                        tttext = tttext + "Inflicts " + mind.weapon_AGI[itemNumber] + " AGI damage" + "\n";
                        ttHeight += 30;
                    }
                    if(mind.weapon_DEX[itemNumber] != 0)
                    {
                        tttext = tttext + "Inflicts " + mind.weapon_DEX[itemNumber] + " DEX damage" + "\n";
                        ttHeight += 30;
                    }
                    // The level line appears only while the player is below the needed level.
                    if(mind.playerLevel < mind.weapon_NeededLevel[itemNumber])
                    {
                        tttext = tttext + "Requires: Level " + mind.weapon_NeededLevel[itemNumber] + "\n";
                        ttHeight += 30;
                    }
                    // The first spell of each element names the damage its series inflicts.
                    if(RuntimeServices.EqualityOperator(itemNumber, 1200))
                    {
                        tttext = tttext + "This Elemental can inflict STR damage!" + "\n";
                        ttHeight += 30;
                    }
                    if(RuntimeServices.EqualityOperator(itemNumber, 1205))
                    {
                        tttext = tttext + "This Elemental can inflict AP damage!" + "\n";
                        ttHeight += 30;
                    }
                    if(RuntimeServices.EqualityOperator(itemNumber, 1210))
                    {
                        tttext = tttext + "This Elemental can inflict AGI damage!" + "\n";
                        ttHeight += 30;
                    }
                    if(RuntimeServices.EqualityOperator(itemNumber, 1215))
                    {
                        tttext = tttext + "This Elemental can inflict DEX damage!" + "\n";
                        ttHeight += 30;
                    }
                    tttext = tttext + "Requires: " + mind.weapon_ManaPoints[itemNumber] + " Intelligence\n\n";
                    tttext = tttext + "Spell Cost:\n" + mind.weapon_Gold[itemNumber] + "G, " + mind.weapon_Silver[itemNumber] + "S, " + mind.weapon_Copper[itemNumber] + "C.\n";
                    GUI.tooltip = tttext;
                }
                // Other items, 400 to 1199 and 1251 to 1499, list each non-zero bonus on its own
                // line and grow the box by 30 per line. Number 1250 falls in neither range.
                if((itemNumber > 399 && itemNumber < 1200) || (itemNumber > 1250 && itemNumber < 1500))
                {
                    ttHeight = 220;
                    tttext = string.Empty + mind.weapon_Description[itemNumber] + ".\n";
                    if(mind.weapon_MinDamage[itemNumber] != 0)
                    {
                        tttext = tttext + "Damage: " + mind.weapon_MinDamage[itemNumber] + " - " + mind.weapon_MaxDamage[itemNumber] + "\n";
                        ttHeight += 30;
                    }
                    if(mind.weapon_Armor[itemNumber] != 0)
                    {
                        tttext = tttext + "Armor: " + mind.weapon_Armor[itemNumber] + "\n";
                        ttHeight += 30;
                    }
                    if(mind.weapon_WeaponBonus[itemNumber] != 0)
                    {
                        tttext = tttext + "Weaponbonus: " + mind.weapon_WeaponBonus[itemNumber] + ".\n";
                        ttHeight += 30;
                    }
                    if(mind.weapon_INT[itemNumber] != 0)
                    {
                        tttext = tttext + mind.weapon_INT[itemNumber] + " Intelligence Bonus" + "\n";
                        ttHeight += 30;
                    }
                    if(mind.weapon_STR[itemNumber] != 0)
                    {
                        tttext = tttext + mind.weapon_STR[itemNumber] + " Strenght Bonus" + "\n";
                        ttHeight += 30;
                    }
                    if(mind.weapon_DEX[itemNumber] != 0)
                    {
                        tttext = tttext + mind.weapon_DEX[itemNumber] + " Dexterity Bonus " + "\n";
                        ttHeight += 30;
                    }
                    if(mind.weapon_AGI[itemNumber] != 0)
                    {
                        tttext = tttext + mind.weapon_AGI[itemNumber] + " Agility Bonus " + "\n";
                        ttHeight += 30;
                    }
                    if(mind.weapon_LUC[itemNumber] != 0)
                    {
                        tttext = tttext + mind.weapon_LUC[itemNumber] + " Luck Bonus " + "\n";
                        ttHeight += 30;
                    }
                    if(mind.weapon_HP[itemNumber] != 0)
                    {
                        tttext = tttext + mind.weapon_HP[itemNumber] + " Hitpoint Bonus " + "\n";
                        ttHeight += 30;
                    }
                    if(mind.weapon_BLOCK[itemNumber] != 0)
                    {
                        tttext = tttext + mind.weapon_BLOCK[itemNumber] + " Block Bonus " + "\n";
                        ttHeight += 30;
                    }
                    // The price line is left out for the two unsellable items.
                    if(itemNumber != 1321 && itemNumber != 1304)
                        tttext = tttext + "Item Cost: \n" + mind.weapon_Gold[itemNumber] + "G, " + mind.weapon_Silver[itemNumber] + "S, " + mind.weapon_Copper[itemNumber] + "C";
                    // Stackable items show the player's current count instead of an inventory
                    // slot.
                    if(itemNumber == 1302)
                        tttext = tttext + "\n\nYou have " + mind.playerBowArrows + " Arrows";
                    if(itemNumber == 1303)
                        tttext = tttext + "\n\n You have " + mind.playerXBowArrows + " Bolts";
                    if(itemNumber == 1307)
                        tttext = tttext + "\n\n You have " + mind.playerLockPicks + " Pick Locks";
                    if(itemNumber == 1304)
                        tttext = tttext + "\n\n You cannot sell this item!";
                    if(itemNumber == 1321)
                        tttext = tttext + "\n\n You have " + mind.mushrooms + " Mushroom(s)\nYou cannot sell this item(s)!";
                    GUI.tooltip = tttext;
                }
                // Only item numbers below 9998 get a tooltip, so hovering an empty slot shows
                // nothing. The side switch uses a fixed x of 650 units rather than the screen
                // midpoint used for the map tooltip.
                if(itemNumber < 9998)
                    if(!(e.mousePosition.x >= 650))
                    {
                        GUI.Box(new Rect((mind.mousePosition.x + 30), (mind.mousePosition.y - 151), 330, ttHeight), tooltipBackground);
                        GUI.Label(new Rect((mind.mousePosition.x + 35), (mind.mousePosition.y - 151), 320, ttHeight), GUI.tooltip);
                    }
                    else
                    {
                        GUI.Box(new Rect((mind.mousePosition.x - 361), (mind.mousePosition.y - 151), 330, ttHeight), tooltipBackground);
                        GUI.Label(new Rect((mind.mousePosition.x - 356), (mind.mousePosition.y - 151), 330, ttHeight), GUI.tooltip);
                    }
            }
        }
    }

    
    /// <summary>
    /// Sets `mind.changeScene`, which makes Update stop this object's audio. It then asks the main
    /// camera to fade out, stores the quest under "&lt;player&gt; ActiveQuest", and after one
    /// second sets `mind.changeCameras`.
    /// </summary>
    public virtual IEnumerator LoadRat ()
    {
        mind.changeScene = true;
        AudioSource.PlayClipAtPoint(button_click_sound, transform.position);
        Camera.main.SendMessage("fadeOut");
        mind.playerActiveQuest = "Rat_Problem";
        PlayerPrefs.SetString((_PlayerName + " ActiveQuest"), mind.playerActiveQuest);
        yield return new WaitForSeconds(1.0f);
        mind.changeCameras = true;
    }

    
    /// <summary>
    /// Same sequence as LoadRat, storing "FamilyCrypt" as the active quest.
    /// </summary>
    public virtual IEnumerator LoadFamily ()
    {
        mind.changeScene = true;
        AudioSource.PlayClipAtPoint(button_click_sound, transform.position);
        Camera.main.SendMessage("fadeOut");
        mind.playerActiveQuest = "FamilyCrypt";
        PlayerPrefs.SetString((_PlayerName + " ActiveQuest"), mind.playerActiveQuest);
        yield return new WaitForSeconds(1.0f);
        mind.changeCameras = true;
    }

    
    /// <summary>
    /// Same sequence as LoadRat, storing "Goblins" as the active quest.
    /// </summary>
    public virtual IEnumerator LoadGoblin ()
    {
        mind.changeScene = true;
        AudioSource.PlayClipAtPoint(button_click_sound, transform.position);
        Camera.main.SendMessage("fadeOut");
        mind.playerActiveQuest = "Goblins";
        PlayerPrefs.SetString((_PlayerName + " ActiveQuest"), mind.playerActiveQuest);
        yield return new WaitForSeconds(1.0f);
        mind.changeCameras = true;
    }

    
    /// <summary>
    /// Same sequence as LoadRat, storing "Mushrooms" as the active quest.
    /// </summary>
    public virtual IEnumerator LoadMushroom ()
    {
        mind.changeScene = true;
        AudioSource.PlayClipAtPoint(button_click_sound, transform.position);
        Camera.main.SendMessage("fadeOut");
        mind.playerActiveQuest = "Mushrooms";
        PlayerPrefs.SetString((_PlayerName + " ActiveQuest"), mind.playerActiveQuest);
        yield return new WaitForSeconds(1.0f);
        mind.changeCameras = true;
    }

    
    /// <summary>
    /// Same sequence as LoadRat, but it also saves "&lt;player&gt; Enc1" as 1 and stores
    /// "Hunting1"; LoadHunting2 to LoadHunting4 do the same with their own encounter key and quest
    /// name.
    /// </summary>
    public virtual IEnumerator LoadHunting1 ()
    {
        mind.changeScene = true;
        PlayerPrefs.SetInt((_PlayerName + " Enc1"), 1);
        AudioSource.PlayClipAtPoint(button_click_sound, transform.position);
        Camera.main.SendMessage("fadeOut");
        mind.playerActiveQuest = "Hunting1";
        PlayerPrefs.SetString((_PlayerName + " ActiveQuest"), mind.playerActiveQuest);
        yield return new WaitForSeconds(1.0f);
        mind.changeCameras = true;
    }

    
    public virtual IEnumerator LoadHunting2 ()
    {
        mind.changeScene = true;
        PlayerPrefs.SetInt((_PlayerName + " Enc2"), 1);
        AudioSource.PlayClipAtPoint(button_click_sound, transform.position);
        Camera.main.SendMessage("fadeOut");
        mind.playerActiveQuest = "Hunting2";
        PlayerPrefs.SetString((_PlayerName + " ActiveQuest"), mind.playerActiveQuest);
        yield return new WaitForSeconds(1.0f);
        mind.changeCameras = true;
    }

    
    public virtual IEnumerator LoadHunting3 ()
    {
        mind.changeScene = true;
        PlayerPrefs.SetInt((_PlayerName + " Enc3"), 1);
        AudioSource.PlayClipAtPoint(button_click_sound, transform.position);
        Camera.main.SendMessage("fadeOut");
        mind.playerActiveQuest = "Hunting3";
        PlayerPrefs.SetString((_PlayerName + " ActiveQuest"), mind.playerActiveQuest);
        yield return new WaitForSeconds(1.0f);
        mind.changeCameras = true;
    }

    
    public virtual IEnumerator LoadHunting4 ()
    {
        mind.changeScene = true;
        PlayerPrefs.SetInt((_PlayerName + " Enc4"), 1);
        AudioSource.PlayClipAtPoint(button_click_sound, transform.position);
        Camera.main.SendMessage("fadeOut");
        mind.playerActiveQuest = "Hunting4";
        PlayerPrefs.SetString((_PlayerName + " ActiveQuest"), mind.playerActiveQuest);
        yield return new WaitForSeconds(1.0f);
        mind.changeCameras = true;
    }

    
    /// <summary>
    /// Completes the sale of sellNumber from inventory slot oldSlot: it credits the price, carries
    /// each coin type at most once, saves the purse and the emptied slot, and puts the item back on
    /// offer. A purse of 2G 9S 95C selling an item worth 0G 1S 10C reaches 105 copper and 10
    /// silver, then after carrying ends as 3G 1S 5C.
    /// </summary>
    public virtual void SELL ()
    {
        AudioSource.PlayClipAtPoint(money, transform.position);
        // The slot is freed whatever its index, so the count can grow past the 15 first slots that
        // Start counts.
        mind.emptySlots++;
        itemweight = itemweight - mind.weapon_Weight[sellNumber];
        mind.weightForShop = itemweight;
        gold += mind.weapon_Gold[sellNumber];
        silver += mind.weapon_Silver[sellNumber];
        copper += mind.weapon_Copper[sellNumber];
        mind.playerGold = gold;
        mind.playerSilver = silver;
        mind.playerCopper = copper;
        if(copper >= 100)
        {
            copper -= 100;
            mind.playerCopper = copper;
            silver += 1;
            mind.playerSilver = silver;
        }
        if(silver >= 10)
        {
            silver -= 10;
            mind.playerSilver = silver;
            gold += 1;
            mind.playerGold = gold;
        }
        // The save is updated before the in-memory arrays; the number and icon are copied just
        // below so they survive the clearing.
        PlayerPrefs.SetInt((_PlayerName + " InvSlot") + oldSlot + string.Empty, 9999);
        PlayerPrefs.SetInt((_PlayerName + " Gold"), mind.playerGold);
        PlayerPrefs.SetInt((_PlayerName + " Silver"), mind.playerSilver);
        PlayerPrefs.SetInt((_PlayerName + " Copper"), mind.playerCopper);
        swapNumber = RuntimeServices.UnboxInt32(IButtonItemNumber1[oldSlot]);
        swapIcon = IButtonIcon1[oldSlot];
        IButtonItemNumber1[oldSlot] = 9999;
        IButtonIcon1[oldSlot] = emptyIcon;
        // freeSlot finds the first empty offer among slots 0 to 28. Zero means "none found", so
        // slot 0 can never receive a sold item. A match with an offer that is already listed
        // cancels the re-listing.
        int freeSlot = 0;
        for(int i = 0; i < 29; i++)
        {
            if(RuntimeServices.EqualityOperator(ShopButton[i], 9999) && freeSlot == 0)
                freeSlot = i;
            if(RuntimeServices.EqualityOperator(ShopButton[i], swapNumber))
            {
                freeSlot = 0;
                break;
            }
        }
        if(freeSlot != 0)
        {
            // Writes the chosen shop slot and the item number to the Unity console.
            print(freeSlot);
            print(swapNumber);
            ShopButton[freeSlot] = swapNumber;
            ShopButtonIcon[freeSlot] = swapIcon;
            freeSlot = 0;
        }
        // Releasing both the pending-sale flag and the lock allows the next click.
        mind.sellclick = false;
        dialog = false;
    }

    
    /// <summary>
    /// Completes the purchase of buyNumber from shop slot newSlot: it plays a random buy clip,
    /// releases the lock, adds the weight, takes the price with borrowing, saves the purse, and
    /// then places the item by kind.
    /// </summary>
    public virtual void BUY ()
    {
        AudioSource.PlayClipAtPoint(drop_sound, transform.position);
        // The int range excludes the upper bound, so soundRoll is 1, 2 or 3.
        int soundRoll = Random.Range(1, 4);
        if(soundRoll == 1)
        {
            if(audio.isPlaying)
                audio.Stop();
            audio.clip = buy1_sound;
            audio.Play();
        }
        if(soundRoll == 2)
        {
            if(audio.isPlaying)
                audio.Stop();
            audio.clip = buy2_sound;
            audio.Play();
        }
        if(soundRoll == 3)
        {
            if(audio.isPlaying)
                audio.Stop();
            audio.clip = buy3_sound;
            audio.Play();
        }
        dialog = false;
        mind.emptySlots--;
        mind.buyclick = false;
        // Borrowing happens in order (copper, then silver, then gold), taking at most one unit
        // each time. A purse of 3G 1S 5C buying 0G 1S 10C gives copper -5, then 95 copper and 0
        // silver, then silver -1, then 9 silver and 2 gold, ending as 2G 9S 95C.
        itemweight += mind.weapon_Weight[buyNumber];
        mind.weightForShop = itemweight;
        copper -= mind.weapon_Copper[buyNumber];
        if(copper < 0)
        {
            copper += 100;
            silver -= 1;
        }
        if(silver < 0)
        {
            silver += 10;
            gold -= 1;
        }
        silver -= mind.weapon_Silver[buyNumber];
        if(silver < 0)
        {
            silver += 10;
            gold -= 1;
        }
        gold -= mind.weapon_Gold[buyNumber];
        mind.playerGold = gold;
        mind.playerSilver = silver;
        mind.playerCopper = copper;
        PlayerPrefs.SetInt((_PlayerName + " Gold"), mind.playerGold);
        PlayerPrefs.SetInt((_PlayerName + " Silver"), mind.playerSilver);
        PlayerPrefs.SetInt((_PlayerName + " Copper"), mind.playerCopper);
        mind.item_number = buyNumber;
        // Numbers below 1200 or above 1300 are items. Numbers 1200 to 1300 take the spell branch
        // further down.
        if(RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", ShopButton[newSlot], 1200)) || RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", ShopButton[newSlot], 1300)))
            if(!RuntimeServices.EqualityOperator(ShopButton[newSlot], 1300) && !RuntimeServices.EqualityOperator(ShopButton[newSlot], 1302) && !RuntimeServices.EqualityOperator(ShopButton[newSlot], 1303) && !RuntimeServices.EqualityOperator(ShopButton[newSlot], 1307))
            {
                // Ordinary items go into the first empty inventory slot (9999), both in memory and
                // in PlayerPrefs, taking the offer's icon with them.
                for(int i = 0; i < 30; i++)
                {
                    if(RuntimeServices.EqualityOperator(IButtonItemNumber1[i], 9999))
                    {
                        IButtonItemNumber1[i] = ShopButton[newSlot];
                        PlayerPrefs.SetInt((_PlayerName + " InvSlot") + i + string.Empty, RuntimeServices.UnboxInt32(ShopButton[newSlot]));
                        IButtonIcon1[i] = ShopButtonIcon[newSlot];
                        // Offers 1318, 1319 and 1320 stay in the shop after a purchase; any other
                        // bought offer is removed.
                        if(!RuntimeServices.EqualityOperator(ShopButton[newSlot], 1318) && !RuntimeServices.EqualityOperator(ShopButton[newSlot], 1319) && !RuntimeServices.EqualityOperator(ShopButton[newSlot], 1320))
                        {
                            ShopButton[newSlot] = 9999;
                            ShopButtonIcon[newSlot] = emptyIcon;
                        }
                        break;
                    }
                }
            }
            else
            {
                // 1302, 1303 and 1307 take no slot: they add 10 arrows, 10 bolts or 5 lock picks
                // and save the new count, and the offer stays in the shop.
                if(mind.item_number == 1302)
                {
                    mind.playerBowArrows += 10;
                    PlayerPrefs.SetInt((_PlayerName + " BowArrows"), mind.playerBowArrows);
                }
                if(mind.item_number == 1303)
                {
                    mind.playerXBowArrows += 10;
                    PlayerPrefs.SetInt((_PlayerName + " XBowArrows"), mind.playerXBowArrows);
                }
                if(mind.item_number == 1307)
                {
                    mind.playerLockPicks += 5;
                    PlayerPrefs.SetInt((_PlayerName + " LockPicks"), mind.playerLockPicks);
                }
            }
        else
        {
            // The first spell of each element (1200, 1205, 1210, 1215) goes to magic slot 6 and
            // fixes the element in `mind.magicTypeSet` and PlayerPrefs. The next four spells of
            // that series go to slots 7 to 10. Buying 1207, for example, saves it under "<player>
            // MagSlot8".
            if(mind.item_number == 1200)
            {
                MButtonItemNumber[6] = 1200;
                mind.magicSlotNumber[6] = 1200;
                mind.magicTypeSet = "fire";
                PlayerPrefs.SetString((_PlayerName + " MagicTypeSet"), mind.magicTypeSet);
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 6 + string.Empty, mind.magicSlotNumber[6]);
            }
            if(mind.item_number == 1201)
            {
                MButtonItemNumber[7] = mind.item_number;
                mind.magicSlotNumber[7] = 1201;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 7 + string.Empty, mind.magicSlotNumber[7]);
            }
            if(mind.item_number == 1202)
            {
                MButtonItemNumber[8] = mind.item_number;
                mind.magicSlotNumber[8] = 1202;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 8 + string.Empty, mind.magicSlotNumber[8]);
            }
            if(mind.item_number == 1203)
            {
                MButtonItemNumber[9] = mind.item_number;
                mind.magicSlotNumber[9] = 1203;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 9 + string.Empty, mind.magicSlotNumber[9]);
            }
            if(mind.item_number == 1204)
            {
                MButtonItemNumber[10] = mind.item_number;
                mind.magicSlotNumber[10] = 1204;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 10 + string.Empty, mind.magicSlotNumber[10]);
            }
            if(mind.item_number == 1205)
            {
                MButtonItemNumber[6] = mind.item_number;
                mind.magicSlotNumber[6] = 1205;
                mind.magicTypeSet = "water";
                PlayerPrefs.SetString((_PlayerName + " MagicTypeSet"), mind.magicTypeSet);
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 6 + string.Empty, mind.magicSlotNumber[6]);
            }
            if(mind.item_number == 1206)
            {
                MButtonItemNumber[7] = mind.item_number;
                mind.magicSlotNumber[7] = 1206;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 7 + string.Empty, mind.magicSlotNumber[7]);
            }
            if(mind.item_number == 1207)
            {
                MButtonItemNumber[8] = mind.item_number;
                mind.magicSlotNumber[8] = 1207;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 8 + string.Empty, mind.magicSlotNumber[8]);
            }
            if(mind.item_number == 1208)
            {
                MButtonItemNumber[9] = mind.item_number;
                mind.magicSlotNumber[9] = 1208;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 9 + string.Empty, mind.magicSlotNumber[9]);
            }
            if(mind.item_number == 1209)
            {
                MButtonItemNumber[10] = mind.item_number;
                mind.magicSlotNumber[10] = 1209;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 10 + string.Empty, mind.magicSlotNumber[10]);
            }
            if(mind.item_number == 1210)
            {
                MButtonItemNumber[6] = mind.item_number;
                mind.magicSlotNumber[6] = 1210;
                mind.magicTypeSet = "earth";
                PlayerPrefs.SetString((_PlayerName + " MagicTypeSet"), mind.magicTypeSet);
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 6 + string.Empty, mind.magicSlotNumber[6]);
            }
            if(mind.item_number == 1211)
            {
                MButtonItemNumber[7] = mind.item_number;
                mind.magicSlotNumber[7] = 1211;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 7 + string.Empty, mind.magicSlotNumber[7]);
            }
            if(mind.item_number == 1212)
            {
                MButtonItemNumber[8] = mind.item_number;
                mind.magicSlotNumber[8] = 1212;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 8 + string.Empty, mind.magicSlotNumber[8]);
            }
            if(mind.item_number == 1213)
            {
                MButtonItemNumber[9] = mind.item_number;
                mind.magicSlotNumber[9] = 1213;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 9 + string.Empty, mind.magicSlotNumber[9]);
            }
            if(mind.item_number == 1214)
            {
                MButtonItemNumber[10] = mind.item_number;
                mind.magicSlotNumber[10] = 1214;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 10 + string.Empty, mind.magicSlotNumber[10]);
            }
            if(mind.item_number == 1215)
            {
                MButtonItemNumber[6] = mind.item_number;
                mind.magicSlotNumber[6] = 1215;
                mind.magicTypeSet = "wind";
                PlayerPrefs.SetString((_PlayerName + " MagicTypeSet"), mind.magicTypeSet);
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 6 + string.Empty, mind.magicSlotNumber[6]);
            }
            if(mind.item_number == 1216)
            {
                MButtonItemNumber[7] = mind.item_number;
                mind.magicSlotNumber[7] = 1216;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 7 + string.Empty, mind.magicSlotNumber[7]);
            }
            if(mind.item_number == 1217)
            {
                MButtonItemNumber[8] = mind.item_number;
                mind.magicSlotNumber[8] = 1217;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 8 + string.Empty, mind.magicSlotNumber[8]);
            }
            if(mind.item_number == 1218)
            {
                MButtonItemNumber[9] = mind.item_number;
                mind.magicSlotNumber[9] = 1218;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 9 + string.Empty, mind.magicSlotNumber[9]);
            }
            if(mind.item_number == 1219)
            {
                MButtonItemNumber[10] = mind.item_number;
                mind.magicSlotNumber[10] = 1219;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 10 + string.Empty, mind.magicSlotNumber[10]);
            }
            // The fifth series, 1220 to 1224, goes to magic slots 1 to 5 and does not change the
            // chosen element.
            if(mind.item_number == 1220)
            {
                MButtonItemNumber[1] = mind.item_number;
                mind.magicSlotNumber[1] = 1220;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 1 + string.Empty, mind.magicSlotNumber[1]);
            }
            if(mind.item_number == 1221)
            {
                MButtonItemNumber[2] = mind.item_number;
                mind.magicSlotNumber[2] = 1221;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 2 + string.Empty, mind.magicSlotNumber[2]);
            }
            if(mind.item_number == 1222)
            {
                MButtonItemNumber[3] = mind.item_number;
                mind.magicSlotNumber[3] = 1222;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 3 + string.Empty, mind.magicSlotNumber[3]);
            }
            if(mind.item_number == 1223)
            {
                MButtonItemNumber[4] = mind.item_number;
                mind.magicSlotNumber[4] = 1223;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 4 + string.Empty, mind.magicSlotNumber[4]);
            }
            if(mind.item_number == 1224)
            {
                MButtonItemNumber[5] = mind.item_number;
                mind.magicSlotNumber[5] = 1224;
                PlayerPrefs.SetInt((_PlayerName + " MagSlot") + 5 + string.Empty, mind.magicSlotNumber[5]);
            }
            // The bought spell's offer is cleared. The next spell of the series is offered only
            // when Start runs again, since magico1 to magico5 are computed there.
            ShopButton[newSlot] = 9999;
            ShopButtonIcon[newSlot] = emptyIcon;
            // Buying from any of the four element series removes all four element offers, so after
            // the first choice no other element can be bought in this visit.
            if(mind.item_number < 1220)
            {
                ShopButton[10] = 9999;
                ShopButton[11] = 9999;
                ShopButton[12] = 9999;
                ShopButton[13] = 9999;
                ShopButtonIcon[10] = emptyIcon;
                ShopButtonIcon[11] = emptyIcon;
                ShopButtonIcon[12] = emptyIcon;
                ShopButtonIcon[13] = emptyIcon;
            }
        }
    }

    
    /// <summary>
    /// Cancels a pending trade: both pending flags and the lock are cleared, and slots, purse and
    /// offers stay unchanged.
    /// </summary>
    public virtual void ABORT ()
    {
        mind.buyclick = false;
        mind.sellclick = false;
        dialog = false;
    }

    
    /// <summary>
    /// Starts the Load coroutine that matches the current map name. Names without a case, such as
    /// "Shop", start nothing.
    /// </summary>
    public virtual void GoQuest ()
    {
        if(mind.mapName == "Rat")
            StartCoroutine(LoadRat());
        if(mind.mapName == "Family")
            StartCoroutine(LoadFamily());
        if(mind.mapName == "Goblin")
            StartCoroutine(LoadGoblin());
        if(mind.mapName == "Mushroom")
            StartCoroutine(LoadMushroom());
        if(mind.mapName == "Encounter1")
            StartCoroutine(LoadHunting1());
        if(mind.mapName == "Encounter2")
            StartCoroutine(LoadHunting2());
        if(mind.mapName == "Encounter3")
            StartCoroutine(LoadHunting3());
        if(mind.mapName == "Encounter4")
            StartCoroutine(LoadHunting4());
    }

    
    /// <summary>
    /// Called by name by iTween's "onupdate" with each step's value, which drives the panel's slide
    /// offset.
    /// </summary>
    public virtual void InventoryMove1 (int posix1)
    {
        tween_inv1_x = posix1;
    }

    
    /// <summary>
    /// Called by name by iTween's "oncomplete" when a close slide ends. Only then does the panel
    /// stop being drawn.
    /// </summary>
    public virtual void InventoryOff ()
    {
        showShop = false;
        mind.showShop = false;
    }

    
    /// <summary>
    /// Opens the shop only when it is fully closed, raising both flags at once so the leave button
    /// appears right away. The slide from 0 to the panel height has no completion callback.
    /// </summary>
    public virtual void ShowShop ()
    {
        if(!inv1_ok && !showShop)
        {
            inv1_ok = true;
            showShop = true;
            mind.showShop = true;
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", inventoryBackground.height, "time", 0.5f, "onupdate", "InventoryMove1", "easetype", "easeInOutSine"));
            if(audio.isPlaying)
                audio.Stop();
            audio.clip = shopIn_sound;
            audio.Play();
        }
    }

    
    /// <summary>
    /// Starts the close slide from 20 units past the panel height. Unlike the pause and leave
    /// buttons, it leaves `mind.showShop` set until InventoryOff, so the leave button stays visible
    /// during the slide.
    /// </summary>
    public virtual void DontShowShop ()
    {
        if(inv1_ok && showShop)
        {
            iTween.ValueTo(gameObject, iTween.Hash("from", inventoryBackground.height + 20, "to", 0, "time", 0.5f, "onupdate", "InventoryMove1", "easetype", "easeInOutSine", "oncomplete", "InventoryOff"));
            inv1_ok = false;
            if(audio.isPlaying)
                audio.Stop();
            audio.clip = shopOut_sound;
            audio.Play();
        }
    }

    
    /// <summary>
    /// Releases the trade lock once the left mouse button is no longer held, so a click that was
    /// filtered out or left pending does not block the next one.
    /// </summary>
    public virtual void AskMouse ()
    {
        if(!Input.GetMouseButton(0))
            dialog = false;
    }

    
    /// <summary>
    /// Turns `mind.item_number` into the `icon` texture in two steps. First, for numbers 1 to 9997,
    /// it sends a message to the loader object of that number's hundred-range, built from a prefix
    /// plus the number, so 412 sends "Sword412" to "swordLoader". Second, it matches
    /// `mind.weapon_Icon` for the same number against the known keys.
    /// </summary>
    public virtual void MakeIcons ()
    {
        GameObject loader = null;
        if(mind.item_number > 0 && mind.item_number < 9998)
        {
            if(mind.item_number > 399 && mind.item_number < 500)
            {
                loader = GameObject.Find("swordLoader");
                loader.SendMessage("Sword" + mind.item_number);
            }
            if(mind.item_number > 499 && mind.item_number < 600)
            {
                loader = GameObject.Find("shieldLoader");
                loader.SendMessage("ShieldType" + mind.item_number);
            }
            if(mind.item_number > 599 && mind.item_number < 700)
            {
                loader = GameObject.Find("xbowLoader");
                loader.SendMessage("CrossBow" + mind.item_number);
            }
            if(mind.item_number > 699 && mind.item_number < 800)
            {
                loader = GameObject.Find("bowLoader");
                loader.SendMessage("MakeBow" + mind.item_number);
            }
            if(mind.item_number > 799 && mind.item_number < 900)
            {
                loader = GameObject.Find("staffLoader");
                loader.SendMessage("MakeStaff" + mind.item_number);
            }
            if(mind.item_number > 899 && mind.item_number < 1000)
            {
                loader = GameObject.Find("hammerLoader");
                loader.SendMessage("MakeHammer" + mind.item_number);
            }
            if(mind.item_number > 999 && mind.item_number < 1100)
            {
                loader = GameObject.Find("armorLoader");
                loader.SendMessage("ArmorType" + mind.item_number);
            }
            if(mind.item_number > 1099 && mind.item_number < 1200)
            {
                loader = GameObject.Find("helmetLoader");
                loader.SendMessage("HelmetType" + mind.item_number);
            }
            if(mind.item_number > 1199 && mind.item_number < 1300)
            {
                loader = GameObject.Find("magicLoader");
                loader.SendMessage("MagicType" + mind.item_number);
            }
            if(mind.item_number > 1299 && mind.item_number < 1500)
            {
                loader = GameObject.Find("specialLoader");
                loader.SendMessage("SpecialType" + mind.item_number);
            }
        }
        // This lookup runs for every number, including 0 and 9998 or more, which skip the loaders.
        // When no key matches, `icon` keeps its previous value.
        if(mind.weapon_Icon[mind.item_number] == "sword1")
            icon = swordIcon;
        if(mind.weapon_Icon[mind.item_number] == "sword2")
            icon = sword2Icon;
        if(mind.weapon_Icon[mind.item_number] == "sword3")
            icon = sword3Icon;
        if(mind.weapon_Icon[mind.item_number] == "sword4")
            icon = sword4Icon;
        if(mind.weapon_Icon[mind.item_number] == "sword5")
            icon = sword5Icon;
        if(mind.weapon_Icon[mind.item_number] == "mace1")
            icon = maceIcon;
        if(mind.weapon_Icon[mind.item_number] == "mace2")
            icon = mace2Icon;
        if(mind.weapon_Icon[mind.item_number] == "mace3")
            icon = mace3Icon;
        if(mind.weapon_Icon[mind.item_number] == "mace4")
            icon = mace4Icon;
        if(mind.weapon_Icon[mind.item_number] == "mace5")
            icon = mace5Icon;
        if(mind.weapon_Icon[mind.item_number] == "axe1")
            icon = axeIcon;
        if(mind.weapon_Icon[mind.item_number] == "axe2")
            icon = axe2Icon;
        if(mind.weapon_Icon[mind.item_number] == "axe3")
            icon = axe3Icon;
        if(mind.weapon_Icon[mind.item_number] == "axe4")
            icon = axe4Icon;
        if(mind.weapon_Icon[mind.item_number] == "axe5")
            icon = axe5Icon;
        if(mind.weapon_Icon[mind.item_number] == "shield1")
            icon = shieldIcon;
        if(mind.weapon_Icon[mind.item_number] == "shield2")
            icon = shield2Icon;
        if(mind.weapon_Icon[mind.item_number] == "shield3")
            icon = shield3Icon;
        if(mind.weapon_Icon[mind.item_number] == "shield4")
            icon = shield4Icon;
        if(mind.weapon_Icon[mind.item_number] == "shield5")
            icon = shield5Icon;
        if(mind.weapon_Icon[mind.item_number] == "xbow1")
            icon = xbowIcon;
        if(mind.weapon_Icon[mind.item_number] == "xbow2")
            icon = xbow2Icon;
        if(mind.weapon_Icon[mind.item_number] == "xbow3")
            icon = xbow3Icon;
        if(mind.weapon_Icon[mind.item_number] == "xbow4")
            icon = xbow4Icon;
        if(mind.weapon_Icon[mind.item_number] == "xbow5")
            icon = xbow5Icon;
        if(mind.weapon_Icon[mind.item_number] == "bow1")
            icon = bowIcon;
        if(mind.weapon_Icon[mind.item_number] == "bow2")
            icon = bow2Icon;
        if(mind.weapon_Icon[mind.item_number] == "bow3")
            icon = bow3Icon;
        if(mind.weapon_Icon[mind.item_number] == "bow4")
            icon = bow4Icon;
        if(mind.weapon_Icon[mind.item_number] == "bow5")
            icon = bow5Icon;
        if(mind.weapon_Icon[mind.item_number] == "armor1")
            icon = armorIcon;
        if(mind.weapon_Icon[mind.item_number] == "armor2")
            icon = armor2Icon;
        if(mind.weapon_Icon[mind.item_number] == "armor3")
            icon = armor3Icon;
        if(mind.weapon_Icon[mind.item_number] == "armor4")
            icon = armor4Icon;
        if(mind.weapon_Icon[mind.item_number] == "armor5")
            icon = armor5Icon;
        if(mind.weapon_Icon[mind.item_number] == "helmet1")
            icon = helmetIcon;
        if(mind.weapon_Icon[mind.item_number] == "helmet2")
            icon = helmet2Icon;
        if(mind.weapon_Icon[mind.item_number] == "helmet3")
            icon = helmet3Icon;
        if(mind.weapon_Icon[mind.item_number] == "helmet4")
            icon = helmet4Icon;
        if(mind.weapon_Icon[mind.item_number] == "helmet5")
            icon = helmet5Icon;
        if(mind.weapon_Icon[mind.item_number] == "ring1")
            icon = ringIcon;
        if(mind.weapon_Icon[mind.item_number] == "ring2")
            icon = ring2Icon;
        if(mind.weapon_Icon[mind.item_number] == "ring3")
            icon = ring3Icon;
        if(mind.weapon_Icon[mind.item_number] == "ring4")
            icon = ring4Icon;
        if(mind.weapon_Icon[mind.item_number] == "ring5")
            icon = ring5Icon;
        if(mind.weapon_Icon[mind.item_number] == "ring6")
            icon = ring6Icon;
        if(mind.weapon_Icon[mind.item_number] == "ring7")
            icon = ring7Icon;
        if(mind.weapon_Icon[mind.item_number] == "ring8")
            icon = ring8Icon;
        if(mind.weapon_Icon[mind.item_number] == "earring1")
            icon = earringIcon;
        if(mind.weapon_Icon[mind.item_number] == "earring2")
            icon = earring2Icon;
        if(mind.weapon_Icon[mind.item_number] == "earring3")
            icon = earring3Icon;
        if(mind.weapon_Icon[mind.item_number] == "earring4")
            icon = earring4Icon;
        if(mind.weapon_Icon[mind.item_number] == "earring5")
            icon = earring5Icon;
        if(mind.weapon_Icon[mind.item_number] == "earring6")
            icon = earring6Icon;
        if(mind.weapon_Icon[mind.item_number] == "earring7")
            icon = earring7Icon;
        if(mind.weapon_Icon[mind.item_number] == "earring8")
            icon = earring8Icon;
        if(mind.weapon_Icon[mind.item_number] == "potion1")
            icon = potionIcon;
        if(mind.weapon_Icon[mind.item_number] == "potion2")
            icon = potion2Icon;
        if(mind.weapon_Icon[mind.item_number] == "potion3")
            icon = potion3Icon;
        if(mind.weapon_Icon[mind.item_number] == "firemagic1")
            icon = fire1;
        if(mind.weapon_Icon[mind.item_number] == "firemagic2")
            icon = fire2;
        if(mind.weapon_Icon[mind.item_number] == "firemagic3")
            icon = fire3;
        if(mind.weapon_Icon[mind.item_number] == "firemagic4")
            icon = fire4;
        if(mind.weapon_Icon[mind.item_number] == "firemagic5")
            icon = fire5;
        if(mind.weapon_Icon[mind.item_number] == "watermagic1")
            icon = water1;
        if(mind.weapon_Icon[mind.item_number] == "watermagic2")
            icon = water2;
        if(mind.weapon_Icon[mind.item_number] == "watermagic3")
            icon = water3;
        if(mind.weapon_Icon[mind.item_number] == "watermagic4")
            icon = water4;
        if(mind.weapon_Icon[mind.item_number] == "watermagic5")
            icon = water5;
        if(mind.weapon_Icon[mind.item_number] == "earthmagic1")
            icon = earth1;
        if(mind.weapon_Icon[mind.item_number] == "earthmagic2")
            icon = earth2;
        if(mind.weapon_Icon[mind.item_number] == "earthmagic3")
            icon = earth3;
        if(mind.weapon_Icon[mind.item_number] == "earthmagic4")
            icon = earth4;
        if(mind.weapon_Icon[mind.item_number] == "earthmagic5")
            icon = earth5;
        if(mind.weapon_Icon[mind.item_number] == "windmagic1")
            icon = wind1;
        if(mind.weapon_Icon[mind.item_number] == "windmagic2")
            icon = wind2;
        if(mind.weapon_Icon[mind.item_number] == "windmagic3")
            icon = wind3;
        if(mind.weapon_Icon[mind.item_number] == "windmagic4")
            icon = wind4;
        if(mind.weapon_Icon[mind.item_number] == "windmagic5")
            icon = wind5;
        if(mind.weapon_Icon[mind.item_number] == "healmagic1")
            icon = heal1;
        if(mind.weapon_Icon[mind.item_number] == "healmagic2")
            icon = heal2;
        if(mind.weapon_Icon[mind.item_number] == "healmagic3")
            icon = heal3;
        if(mind.weapon_Icon[mind.item_number] == "healmagic4")
            icon = heal4;
        if(mind.weapon_Icon[mind.item_number] == "healmagic5")
            icon = heal5;
        if(mind.weapon_Icon[mind.item_number] == "casher1")
            icon = casherIcon;
        if(mind.weapon_Icon[mind.item_number] == "casher2")
            icon = casher2Icon;
        if(mind.weapon_Icon[mind.item_number] == "lockpick")
            icon = lockPickIcon;
        if(mind.weapon_Icon[mind.item_number] == "key1")
            icon = keyIcon;
        if(mind.weapon_Icon[mind.item_number] == "mushroom")
            icon = mushroomIcon;
    }

    
    /// <summary>
    /// Waits 0.5 seconds, the length of the close slide started beside it, and then tells the map
    /// camera to pause.
    /// </summary>
    public virtual IEnumerator MakePause ()
    {
        yield return new WaitForSeconds(0.5f);
        ziel.SendMessage("PauseButton");
    }
}
