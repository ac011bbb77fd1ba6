/*
 * Holds the inspector-assigned assets for the component: audio clips, textures, GUI skins, item
 * prefabs and per-level values. It also keeps the working state for 30 inventory slots and 10
 * magic slots. When the component starts, Start resets every inventory slot and magic slot to an
 * empty marker and writes the same markers into the static arrays on mind, so both sides agree.
 * Start then copies the player's coins, strength-based carry limit and effects volume from mind,
 * and looks up the scene objects it needs by name.
 */
using UnityEngine;
using System;
using UnityScript.Lang;

[Serializable]
public partial class Inventory_GUI_script : MonoBehaviour
{
    public AudioClip pling;
    public AudioClip flipPage_sound;
    public AudioClip drinking_sound;
    public AudioClip magicbutton_sound;
    public AudioClip stonebutton_sound;
    public Texture2D ok;
    public Texture2D minus;
    public Texture2D NextButton;
    public Texture2D OKButton;
    public Texture2D levelUpBackground;
    private GameObject magicloader;
    private GameObject loader;
    private bool inventorybuttonnew;
    public Transform shield_prefab;
    public Transform shield2_prefab;
    public Transform shield3_prefab;
    public Transform shield4_prefab;
    public Transform shield5_prefab;
    public Transform shield6_prefab;
    public Transform shield7_prefab;
    public Transform sword_prefab;
    public Transform sword2_prefab;
    public Transform sword3_prefab;
    public Transform sword4_prefab;
    public Transform sword5_prefab;
    public Transform mace_prefab;
    public Transform mace2_prefab;
    public Transform mace3_prefab;
    public Transform mace4_prefab;
    public Transform mace5_prefab;
    public Transform axe_prefab;
    public Transform axe2_prefab;
    public Transform axe3_prefab;
    public Transform axe4_prefab;
    public Transform axe5_prefab;
    public Transform club_prefab;
    public Transform club2_prefab;
    public Transform helmet_prefab;
    public Transform helmet2_prefab;
    public Transform helmet3_prefab;
    public Transform helmet4_prefab;
    public Transform helmet5_prefab;
    public Transform helmet6_prefab;
    public Transform helmet7_prefab;
    public Transform armor_prefab;
    public Transform armor2_prefab;
    public Transform armor3_prefab;
    public Transform armor4_prefab;
    public Transform armor5_prefab;
    public Transform armor6_prefab;
    public Transform armor7_prefab;
    public Transform xbow_prefab;
    public Transform xbow2_prefab;
    public Transform xbow3_prefab;
    public Transform xbow4_prefab;
    public Transform xbow5_prefab;
    public Transform bow_prefab;
    public Transform bow2_prefab;
    public Transform bow3_prefab;
    public Transform bow4_prefab;
    public Transform bow5_prefab;
    public Transform staff_prefab;
    public Transform staff2_prefab;
    public Transform staff3_prefab;
    public Transform staff4_prefab;
    public Transform staff5_prefab;
    public Transform hammer_prefab;
    public Transform hammer2_prefab;
    public Transform hammer3_prefab;
    public Transform hammer4_prefab;
    public Transform hammer5_prefab;
    public Transform potion_prefab;
    public Transform potion2_prefab;
    public Transform key_prefab;
    public Transform key2_prefab;
    public Transform ring_prefab;
    public Transform ring2_prefab;
    public Transform earring_prefab;
    public Transform earring2_prefab;
    private AudioClip sound;
    public AudioClip money_loot_sound;
    public AudioClip button_click_sound;
    public AudioClip no_button_click_sound;
    public AudioClip combatSound;
    /// <summary>
    /// Starts at full volume, but Start replaces it with mind.sfx_volume, so this default only
    /// lasts until the component starts.
    /// </summary>
    private float sampleVolume = 1.0f;
    private bool inv1_ok;
    private bool inv2_ok;
    /// <summary>
    /// Default to 0 until other code sets them.
    /// </summary>
    private int tween_inv1_x;
    private int tween_inv2_x;
    private int inv_counter;
    private float power;
    /// <summary>
    /// Parallel arrays of five entries each, one entry per position, so an index into one refers to
    /// the same position in the other two.
    /// </summary>
    private string[] playerskills = new string[5];
    private int[] playerskillsSkill = new int[5];
    private int[] slot = new int[5];
    private int skillAddition;
    private int statsAddition;
    private int magicAddition;
    /// <summary>
    /// Set once in Start from the player's strength plus 15, so it does not follow later strength
    /// changes unless reassigned.
    /// </summary>
    private float maxWeight;
    private bool potionTimer;
    private int potionAdd;
    private float potionStartTime;
    private int tempGivenStatpoints;
    private int tempGivenSkillpoints;
    private int giveStr;
    private int giveDex;
    private int giveInt;
    private int giveLuc;
    private int giveAgi;
    private int giveSkill1;
    private int giveSkill2;
    private int giveSkill3;
    private int giveSkill4;
    private int giveSkill5;
    private bool statsDone;
    private bool statsAdded;
    private bool skillDone;
    private bool skillAdded;
    /// <summary>
    /// Public serialized field, so a value set in the Unity Inspector replaces this 1200 default.
    /// </summary>
    public float nativeVerticalResolution = 1200.0f;
    public GUISkin MessageSkin;
    public GUISkin ToolTipSkin;
    public GUISkin BookSkin;
    public GUISkin BookSkin_right;
    public GUISkin BookSkin_left;
    public GUISkin book2Skin_left;
    public GUISkin book3Skin_white;
    public Texture2D bookmark;
    public Texture2D bookmark_levelUp;
    private Texture2D bookm;
    public Texture2D inventoryBackground;
    public Texture2D skillBackground;
    public Texture2D emptyIcon;
    public Texture2D lootIcon;
    public Texture2D nextPage;
    public Texture2D firstPage;
    public Texture2D heal1;
    public Texture2D heal2disable;
    public Texture2D heal2;
    public Texture2D heal3disable;
    public Texture2D heal3;
    public Texture2D heal4disable;
    public Texture2D heal4;
    public Texture2D heal5disable;
    public Texture2D heal5;
    public Texture2D wind1disable;
    public Texture2D wind1;
    public Texture2D wind2disable;
    public Texture2D wind2;
    public Texture2D wind3disable;
    public Texture2D wind3;
    public Texture2D wind4disable;
    public Texture2D wind4;
    public Texture2D wind5disable;
    public Texture2D wind5;
    public Texture2D earth1disable;
    public Texture2D earth1;
    public Texture2D earth2disable;
    public Texture2D earth2;
    public Texture2D earth3disable;
    public Texture2D earth3;
    public Texture2D earth4disable;
    public Texture2D earth4;
    public Texture2D earth5disable;
    public Texture2D earth5;
    public Texture2D water1disable;
    public Texture2D water1;
    public Texture2D water2disable;
    public Texture2D water2;
    public Texture2D water3disable;
    public Texture2D water3;
    public Texture2D water4disable;
    public Texture2D water4;
    public Texture2D water5disable;
    public Texture2D water5;
    public Texture2D fire1disable;
    public Texture2D fire1;
    public Texture2D fire2disable;
    public Texture2D fire2;
    public Texture2D fire3disable;
    public Texture2D fire3;
    public Texture2D fire4disable;
    public Texture2D fire4;
    public Texture2D fire5disable;
    public Texture2D fire5;
    public Texture2D magicemptyenable;
    public Texture2D selectedMagic;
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
    public Texture2D shield6Icon;
    public Texture2D shield7Icon;
    public Texture2D xbowIcon;
    public Texture2D xbow2Icon;
    public Texture2D xbow3Icon;
    public Texture2D xbow4Icon;
    public Texture2D xbow5Icon;
    public Texture2D staffIcon;
    public Texture2D staff2Icon;
    public Texture2D staff3Icon;
    public Texture2D staff4Icon;
    public Texture2D staff5Icon;
    public Texture2D bowIcon;
    public Texture2D bow2Icon;
    public Texture2D bow3Icon;
    public Texture2D bow4Icon;
    public Texture2D bow5Icon;
    public Texture2D hammerIcon;
    public Texture2D hammer2Icon;
    public Texture2D hammer3Icon;
    public Texture2D hammer4Icon;
    public Texture2D hammer5Icon;
    public Texture2D helmetIcon;
    public Texture2D helmet2Icon;
    public Texture2D helmet3Icon;
    public Texture2D helmet4Icon;
    public Texture2D helmet5Icon;
    public Texture2D helmet6Icon;
    public Texture2D helmet7Icon;
    public Texture2D armorIcon;
    public Texture2D armor2Icon;
    public Texture2D armor3Icon;
    public Texture2D armor4Icon;
    public Texture2D armor5Icon;
    public Texture2D armor6Icon;
    public Texture2D armor7Icon;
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
    public Texture2D key2Icon;
    public Texture2D key3Icon;
    public Texture2D LockPickIcon;
    public Texture2D armulettIcon;
    public Texture2D mushroomIcon;
    public Texture2D garbageIcon;
    public Texture2D dragIcon;
    public int dragiconNumber;
    public bool dragTheIcon;
    public bool dropTheIcon;
    public int bbb;
    public int aaa;
    public bool getit;
    public bool iUseAMeleeWeapon;
    public bool iUseADistWeapon;
    public bool iUseAShieldlessWeapon;
    public bool iUseAShield;
    /// <summary>
    /// IButtonUsed1, IButtonIcon1 and IButtonItemNumber1 are parallel 30-entry arrays indexed by
    /// inventory slot. Start resets all three for slots 0 to 29.
    /// </summary>
    public bool[] IButtonUsed1 = new bool[30];
    public Texture[] IButtonIcon1 = new Texture[30];
    /// <summary>
    /// A UnityScript dynamic array, so its entries are stored as objects and an item number read
    /// from it has to be cast back to an int.
    /// </summary>
    public UnityScript.Lang.Array IButtonItemNumber1 = new UnityScript.Lang.Array(30);
    /// <summary>
    /// Start fills only indices 1 to 10 of the magic arrays. Index 0 keeps its default: null here,
    /// false in MButtonSet and 0 in MButtonItemNumber. Indices 11 to 29 of the two 30-entry arrays
    /// are not touched by Start either.
    /// </summary>
    private Texture[] MButtonIcon = new Texture[11];
    private int[] MButtonItemNumber = new int[30];
    private bool[] MButtonSet = new bool[30];
    private GameObject warrior;
    private bool showInventory;
    private bool inv_pressed;
    public int itemNumber;
    private string intemName;
    private string itemDescription;
    private int itemGold;
    private int itemSilver;
    private int itemCopper;
    private float itemWeight;
    private Vector2 TooltipPosition;
    private string tttext;
    /// <summary>
    /// Default tooltip height of 150 until other code changes it.
    /// </summary>
    private int ttHeight = 150;
    private int slotNumber;
    private int slotNumberWeight;
    private int oldSlot;
    private int gold;
    private int silver;
    private int copper;
    private float Itemweight;
    private int loot_gold;
    private int loot_silver;
    private int loot_copper;
    private bool paid;
    /// <summary>
    /// Defaults to true, and as a public field the Unity Inspector can override it.
    /// </summary>
    public bool loadAllValues = true;
    private int healtboost;
    private bool page2;
    private bool showLevelUp;
    private int levelupSkillpoints;
    private int levelupStatspoints;
    private int levelupManapoints;
    private int spendedSkillpoints;
    private int spendedStatspoints;
    private int spendedManapoints;
    private Vector2 healselector;
    private Vector2 magicselector;
    private bool magicselectorSet;
    private Load_and_Save script;
    private int nowlevel;
    /// <summary>
    /// Only level2 has an initializer (300). level3 through level30 stay 0 unless set in the Unity
    /// Inspector or by other code.
    /// </summary>
    public int level2 = 300;
    public int level3;
    public int level4;
    public int level5;
    public int level6;
    public int level7;
    public int level8;
    public int level9;
    public int level10;
    public int level11;
    public int level12;
    public int level13;
    public int level14;
    public int level15;
    public int level16;
    public int level17;
    public int level18;
    public int level19;
    public int level20;
    public int level21;
    public int level22;
    public int level23;
    public int level24;
    public int level25;
    public int level26;
    public int level27;
    public int level28;
    public int level29;
    public int level30;
    public Texture2D background;

    /// <summary>
    /// Unity calls Start once, before the component's first Update. Everything read from mind here
    /// is a snapshot taken at that moment.
    /// </summary>
    public virtual void Start()
    {
        // GetComponentInChildren searches this GameObject and then its children, and returns null
        // if no Load_and_Save is found. The cast keeps that null, so script can be null.
        this.script = (Load_and_Save)this.GetComponentInChildren(typeof(Load_and_Save));
        // Each of the 30 slots is marked empty in the local arrays and in
        // mind.inventorySlotNumber. mind.inventorySlotNumber must therefore hold at least 30
        // entries, or the loop throws IndexOutOfRangeException.
        for (int i = 0; i < 30; i++)
        {
            this.IButtonUsed1[i] = false;
            // emptyIcon is assigned in the Inspector. If it is left unassigned, every slot icon
            // becomes null.
            this.IButtonIcon1[i] = this.emptyIcon;
            // 9999 is the item number for an empty inventory slot. Writing it to both arrays keeps
            // the local slots and mind's copy in step from the start.
            this.IButtonItemNumber1[i] = 9999;
            mind.inventorySlotNumber[i] = 9999;
        }
        // Runs from 1 to 10, so mind.magicSlotNumber must have at least 11 entries. Index 0 is
        // skipped in both the local arrays and mind's array.
        for (int i = 1; i < 11; i++)
        {
            this.MButtonSet[i] = false;
            this.MButtonIcon[i] = this.emptyIcon;
            // Empty magic slots use 9997, a different marker from the 9999 used by empty inventory
            // slots, so the two kinds of empty can be told apart.
            this.MButtonItemNumber[i] = 9997;
            mind.magicSlotNumber[i] = 9997;
        }
        // The coins are copied by value. A later change to mind.playerCopper, playerSilver or
        // playerGold is not seen here unless copied again.
        this.copper = mind.playerCopper;
        this.silver = mind.playerSilver;
        this.gold = mind.playerGold;
        // GameObject.Find matches by name and returns only active objects. If no active object has
        // that name, warrior and magicloader are null.
        this.warrior = GameObject.Find("warrior_prefab");
        this.magicloader = GameObject.Find("magicLoader");
        // For example, a strength of 10 gives a carry limit of 25.0, and a strength of 0 still
        // allows 15.0.
        this.maxWeight = mind.playerStrenght + 15.0f;
        // Replaces the 1.0 default with the current effects volume from mind.
        this.sampleVolume = mind.sfx_volume;
    }
}
