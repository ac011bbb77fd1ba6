/*
 * Holds the game's shared state as public static fields on one class, so any script reads and
 * writes them through the class name without finding an instance; the MonoBehaviour base adds no
 * behaviour here. Because the fields are static they outlive scene loads: values set before
 * Application.LoadLevel, as HuntingExit_script does, are still there in the next scene, and a
 * field changes only when some code writes it. Scene objects also feed it, for instance
 * Playerwaypoint filling the playerway arrays from its Start. The class has no methods, so every
 * rule about these values is kept only by the scripts that write them.
 */
using System;

[Serializable]
public class mind : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// NonSerialized appears on every field, but Unity does not serialize static fields in any
    /// case, so none of these show in the Inspector or get saved with a scene; their starting
    /// values come only from the initializers written here or from type defaults.
    /// </summary>
    [NonSerialized]
    public static UnityEngine.Vector3 player_start_position;
    /// <summary>
    /// Quaternion fields such as this one, combatTargetRotation, combatCrossRotation and the
    /// equipment rotations start as all zeros rather than Quaternion.identity, which is not a valid
    /// rotation, so they must be written before a transform uses them.
    /// </summary>
    [NonSerialized]
    public static UnityEngine.Quaternion player_start_rotation;
    [NonSerialized]
    public static bool new_click;
    /// <summary>
    /// The only bool here with an explicit initializer: it starts true, while every other bool,
    /// including the bool arrays, starts false.
    /// </summary>
    [NonSerialized]
    public static bool actionButtonsTop = true;
    [NonSerialized]
    public static UnityEngine.Vector3 targetcircle;
    [NonSerialized]
    public static UnityEngine.Vector3 rangecircle;
    [NonSerialized]
    public static bool doubleclick;
    [NonSerialized]
    public static bool showInventory;
    [NonSerialized]
    public static bool atPlayerWaypoint;
    [NonSerialized]
    public static float targetwaypointDistance;
    [NonSerialized]
    public static float startwaypointDistance;
    [NonSerialized]
    public static UnityEngine.Vector3 waypointstart;
    [NonSerialized]
    public static bool resolutionChange;
    [NonSerialized]
    public static int initiativeMarker;
    [NonSerialized]
    public static UnityEngine.Vector3 hitTextposition;
    [NonSerialized]
    public static string hitText;
    [NonSerialized]
    public static int hitTextColor;
    [NonSerialized]
    public static bool criticalHit;
    [NonSerialized]
    public static bool hitTextshow;
    [NonSerialized]
    public static bool hitTextSpecial;
    [NonSerialized]
    public static bool hitTextStay;
    [NonSerialized]
    public static int hitTextNumber;
    [NonSerialized]
    public static int who;
    [NonSerialized]
    public static bool levelUpSign;
    [NonSerialized]
    public static string infoTextLabel;
    [NonSerialized]
    public static int levelupSkillpoints;
    [NonSerialized]
    public static int levelupStatspoints;
    [NonSerialized]
    public static int levelupManapoints;
    [NonSerialized]
    public static int playerNumber;
    [NonSerialized]
    public static int lastLoadedPlayerNumber;
    [NonSerialized]
    public static bool newGameInfoForShop;
    [NonSerialized]
    public static string playerName;
    [NonSerialized]
    public static int playerLevel;
    [NonSerialized]
    public static int playerStrenght;
    [NonSerialized]
    public static int playerDexterity;
    [NonSerialized]
    public static int playerIntelligence;
    [NonSerialized]
    public static int playerAgility;
    [NonSerialized]
    public static int playerLuck;
    [NonSerialized]
    public static float playerUnits;
    [NonSerialized]
    public static int playerHitpoints;
    [NonSerialized]
    public static int playerArmour;
    [NonSerialized]
    public static int oldLevelPoints;
    [NonSerialized]
    public static int neededPoints;
    /// <summary>
    /// Each bool flag from playerAdvancedHeal down to playerKeenEye has a matching pair of int
    /// fields further down, named with the Skill and SkillPoints suffixes, so adding or renaming a
    /// skill means touching all three fields.
    /// </summary>
    [NonSerialized]
    public static bool playerAdvancedHeal;
    [NonSerialized]
    public static bool playerHealBoost;
    [NonSerialized]
    public static bool playerRegenerateMagic;
    [NonSerialized]
    public static bool playerMagicFocus;
    [NonSerialized]
    public static bool playerMagic;
    [NonSerialized]
    public static bool playerFireMagic;
    [NonSerialized]
    public static bool playerEarthMagic;
    [NonSerialized]
    public static bool playerWindMagic;
    [NonSerialized]
    public static bool playerWaterMagic;
    [NonSerialized]
    public static bool playerSwordMaster;
    [NonSerialized]
    public static bool playerBluntMaster;
    [NonSerialized]
    public static bool playerAxeMaster;
    [NonSerialized]
    public static bool playerTrapSpotter;
    [NonSerialized]
    public static bool playerTrapExpert;
    [NonSerialized]
    public static bool playerThief;
    [NonSerialized]
    public static bool playerMasterThief;
    [NonSerialized]
    public static bool playerQuickReflex;
    [NonSerialized]
    public static bool playerBowExpert;
    [NonSerialized]
    public static bool playerCrossbowExpert;
    [NonSerialized]
    public static bool playerRangedMastery;
    [NonSerialized]
    public static bool playerMeleeMastery;
    [NonSerialized]
    public static bool playerKeenEye;
    /// <summary>
    /// Every Skill int starts at -1 rather than the default 0, while each matching SkillPoints int
    /// starts at 0. A Skill field still at -1 can therefore be told apart from one that some code
    /// has set to 0.
    /// </summary>
    [NonSerialized]
    public static int playerAdvancedHealSkill = -1;
    [NonSerialized]
    public static int playerAdvancedHealSkillPoints;
    [NonSerialized]
    public static int playerHealBoostSkill = -1;
    [NonSerialized]
    public static int playerHealBoostSkillPoints;
    [NonSerialized]
    public static int playerRegenerateMagicSkill = -1;
    [NonSerialized]
    public static int playerRegenerateMagicSkillPoints;
    [NonSerialized]
    public static int playerMagicFocusSkill = -1;
    [NonSerialized]
    public static int playerMagicFocusSkillPoints;
    [NonSerialized]
    public static int playerMagicSkill = -1;
    [NonSerialized]
    public static int playerMagicSkillPoints;
    [NonSerialized]
    public static int playerFireMagicSkill = -1;
    [NonSerialized]
    public static int playerFireMagicSkillPoints;
    [NonSerialized]
    public static int playerEarthMagicSkill = -1;
    [NonSerialized]
    public static int playerEarthMagicSkillPoints;
    [NonSerialized]
    public static int playerWindMagicSkill = -1;
    [NonSerialized]
    public static int playerWindMagicSkillPoints;
    [NonSerialized]
    public static int playerWaterMagicSkill = -1;
    [NonSerialized]
    public static int playerWaterMagicSkillPoints;
    [NonSerialized]
    public static int playerSwordMasterSkill = -1;
    [NonSerialized]
    public static int playerSwordMasterSkillPoints;
    [NonSerialized]
    public static int playerBluntMasterSkill = -1;
    [NonSerialized]
    public static int playerBluntMasterSkillPoints;
    [NonSerialized]
    public static int playerAxeMasterSkill = -1;
    [NonSerialized]
    public static int playerAxeMasterSkillPoints;
    [NonSerialized]
    public static int playerTrapSpotterSkill = -1;
    [NonSerialized]
    public static int playerTrapSpotterSkillPoints;
    [NonSerialized]
    public static int playerTrapExpertSkill = -1;
    [NonSerialized]
    public static int playerTrapExpertSkillPoints;
    [NonSerialized]
    public static int playerThiefSkill = -1;
    [NonSerialized]
    public static int playerThiefSkillPoints;
    [NonSerialized]
    public static int playerMasterThiefSkill = -1;
    [NonSerialized]
    public static int playerMasterThiefSkillPoints;
    [NonSerialized]
    public static int playerQuickReflexSkill = -1;
    [NonSerialized]
    public static int playerQuickReflexSkillPoints;
    [NonSerialized]
    public static int playerBowExpertSkill = -1;
    [NonSerialized]
    public static int playerBowExpertSkillPoints;
    [NonSerialized]
    public static int playerCrossbowExpertSkill = -1;
    [NonSerialized]
    public static int playerCrossbowExpertSkillPoints;
    [NonSerialized]
    public static int playerRangedMasterySkill = -1;
    [NonSerialized]
    public static int playerRangedMasterySkillPoints;
    [NonSerialized]
    public static int playerMeleeMasterySkill = -1;
    [NonSerialized]
    public static int playerMeleeMasterySkillPoints;
    [NonSerialized]
    public static int playerKeenEyeSkill = -1;
    [NonSerialized]
    public static int playerKeenEyeSkillPoints;
    [NonSerialized]
    public static string magicTypeSet;
    [NonSerialized]
    public static int playerMagicLevel;
    [NonSerialized]
    public static int playerExperiencePoints;
    /// <summary>
    /// Money is kept as three separate ints. The same Gold, Silver and Copper split repeats for
    /// monster rewards, loot and the per-item prices in the weapon_ tables. No code here converts
    /// between the denominations or caps any value, so carrying from one to another is left to the
    /// code that writes them.
    /// </summary>
    [NonSerialized]
    public static int playerGold;
    [NonSerialized]
    public static int playerSilver;
    [NonSerialized]
    public static int playerCopper;
    /// <summary>
    /// HuntingExit_script sets this to Town when the player enters its trigger. Like the other
    /// strings without an initializer it starts null, so any read before an assignment returns
    /// null.
    /// </summary>
    [NonSerialized]
    public static string playerActiveQuest;
    [NonSerialized]
    public static bool playerToTown;
    [NonSerialized]
    public static int playerRoom;
    /// <summary>
    /// Starts at 1, while playerDistRange and playerMagicRange start at 0, so until other code
    /// writes them only the melee range is nonzero.
    /// </summary>
    [NonSerialized]
    public static float playerMeleeRange = 1;
    [NonSerialized]
    public static float playerDistRange;
    [NonSerialized]
    public static float playerMagicRange;
    /// <summary>
    /// Starts at 1, unlike playerMagicLevel, which starts at 0.
    /// </summary>
    [NonSerialized]
    public static int playerMagicHealLevel = 1;
    /// <summary>
    /// These four arrays of 12 entries are parallel: index i describes the waypoint whose
    /// Playerwaypoint.myNumber is i. Playerwaypoint.Start sets InScene[i] to true and copies the
    /// waypoint's position and neighbour numbers. For example, a waypoint with myNumber 3,
    /// nextNumber 4 and beforeNumber 2 writes Next[3] = 4 and Before[3] = 2. A scene load does not
    /// by itself clear entries from an earlier scene, and an index outside 0 to 11 throws
    /// IndexOutOfRangeException.
    /// </summary>
    [NonSerialized]
    public static bool[] playerwayInScene = new bool[12];
    [NonSerialized]
    public static UnityEngine.Vector3[] playerwayPosition = new UnityEngine.Vector3[12];
    /// <summary>
    /// Next and Before hold indices back into these same arrays. Reading the entry at that index
    /// gives the neighbour's data, but only once that neighbour's own Start has registered it.
    /// </summary>
    [NonSerialized]
    public static int[] playerwayNext = new int[12];
    [NonSerialized]
    public static int[] playerwayBefore = new int[12];
    [NonSerialized]
    public static int playerBowArrows;
    [NonSerialized]
    public static int playerXBowArrows;
    [NonSerialized]
    public static int playerLockPicks;
    [NonSerialized]
    public static int playerIntelligenceSubtraktor;
    [NonSerialized]
    public static int playerHitpointsSubstraktor;
    [NonSerialized]
    public static bool playerIsDead;
    /// <summary>
    /// These add fields are kept apart from the base player stats above, and no code here sums the
    /// two. Writing addSTR, for instance, leaves playerStrenght unchanged.
    /// </summary>
    [NonSerialized]
    public static int addINT;
    [NonSerialized]
    public static int addSTR;
    [NonSerialized]
    public static int addDEX;
    [NonSerialized]
    public static int addAGI;
    [NonSerialized]
    public static int addLUC;
    [NonSerialized]
    public static int addHP;
    [NonSerialized]
    public static int addBlock;
    [NonSerialized]
    public static int addArmor;
    [NonSerialized]
    public static int addMeleeWeaponBonus;
    [NonSerialized]
    public static int addDistanceWeaponBonus;
    [NonSerialized]
    public static int addMagicWeaponBonus;
    [NonSerialized]
    public static int addMinMeleeDamage;
    [NonSerialized]
    public static int addMaxMeleeDamage;
    [NonSerialized]
    public static int addMinDistDamage;
    [NonSerialized]
    public static int addMaxDistDamage;
    [NonSerialized]
    public static int addMinMagicDamage;
    [NonSerialized]
    public static int addMaxMagicDamage;
    [NonSerialized]
    public static int addMinMagicHeal;
    [NonSerialized]
    public static int addMaxMagicHeal;
    /// <summary>
    /// The monster_ fields form a single set of scalars, not arrays, so they can hold only one
    /// creature's values at a time; loading another creature into them overwrites the previous one.
    /// </summary>
    [NonSerialized]
    public static bool monsterIsLoading;
    [NonSerialized]
    public static string monster_Description;
    [NonSerialized]
    public static int monster_STR;
    [NonSerialized]
    public static int monster_DEX;
    [NonSerialized]
    public static int monster_CON;
    [NonSerialized]
    public static int monster_INT;
    [NonSerialized]
    public static int monster_AGI;
    [NonSerialized]
    public static int monster_LUC;
    [NonSerialized]
    public static float monster_UNITS;
    [NonSerialized]
    public static int monster_BLOCK;
    [NonSerialized]
    public static int monster_HP;
    [NonSerialized]
    public static int monster_AP;
    [NonSerialized]
    public static int monster_WeaponBonus;
    [NonSerialized]
    public static int monster_EXPVAL;
    [NonSerialized]
    public static int monster_MINDAMAGE;
    [NonSerialized]
    public static int monster_MAXDAMAGE;
    [NonSerialized]
    public static float monster_AggroRange;
    [NonSerialized]
    public static float monster_MeleeRange;
    [NonSerialized]
    public static float monster_MagicRange;
    [NonSerialized]
    public static float monster_ProjectileRange;
    [NonSerialized]
    public static int monster_Gold;
    [NonSerialized]
    public static int monster_Silver;
    [NonSerialized]
    public static int monster_Copper;
    [NonSerialized]
    public static int monster_MAXHP;
    [NonSerialized]
    public static int bossMonsterLoot;
    [NonSerialized]
    public static bool monsterUsesDex;
    [NonSerialized]
    public static int weapon_ItemNumber;
    [NonSerialized]
    public static bool manalevelLoaded;
    /// <summary>
    /// monster_damage sits beside four separate damage ints, one per stat, and this class does not
    /// derive any of them from the others, so each is only as current as the code that last wrote
    /// it.
    /// </summary>
    [NonSerialized]
    public static int monster_damage;
    [NonSerialized]
    public static int monster_STR_damage;
    [NonSerialized]
    public static int monster_AP_damage;
    [NonSerialized]
    public static int monster_AGI_damage;
    [NonSerialized]
    public static int monster_DEX_damage;
    [NonSerialized]
    public static bool monster_has_blocked;
    [NonSerialized]
    public static bool monster_was_hit;
    [NonSerialized]
    public static bool monster_was_hit_sound;
    [NonSerialized]
    public static bool monster_dies;
    [NonSerialized]
    public static bool playMoneysound;
    [NonSerialized]
    public static bool playDicesound;
    [NonSerialized]
    public static int monsterNumber_dies;
    [NonSerialized]
    public static bool setting_new_monsternumber;
    [NonSerialized]
    public static int monsterObjectNumber;
    [NonSerialized]
    public static int waypointcount;
    [NonSerialized]
    public static int way1;
    [NonSerialized]
    public static int way2;
    [NonSerialized]
    public static int way3;
    [NonSerialized]
    public static int way4;
    [NonSerialized]
    public static int ratType;
    [NonSerialized]
    public static int spiderType;
    [NonSerialized]
    public static int scorpionType;
    [NonSerialized]
    public static int mummyType;
    [NonSerialized]
    public static int zombieType;
    [NonSerialized]
    public static int goblinType;
    [NonSerialized]
    public static int gruntType;
    [NonSerialized]
    public static int spitterType;
    [NonSerialized]
    public static int grubType;
    [NonSerialized]
    public static bool newMonsterIsLocked;
    /// <summary>
    /// InAggro and Agilities both have 11 entries, indices 0 to 10, so a single index in that range
    /// fits both.
    /// </summary>
    [NonSerialized]
    public static bool[] InAggro = new bool[11];
    [NonSerialized]
    public static int[] Agilities = new int[11];
    [NonSerialized]
    public static bool passing_now;
    [NonSerialized]
    public static bool healing_now;
    [NonSerialized]
    public static bool magic_now;
    [NonSerialized]
    public static bool intelli_not_full;
    [NonSerialized]
    public static bool elemental_walking;
    [NonSerialized]
    public static bool elemental_attacking;
    [NonSerialized]
    public static bool tooFar;
    /// <summary>
    /// When the player enters its trigger, HuntingExit_script clears playerturn, monsterturn,
    /// turnInProgress, nextCreature, combatMode, combatModeStart, enemyAtTarget, enemyLocked,
    /// combatClickDistance and animationAttack together. A new combat flag that must not carry over
    /// into the Map scene has to be added to that list.
    /// </summary>
    [NonSerialized]
    public static bool playerturn;
    [NonSerialized]
    public static bool monsterturn;
    [NonSerialized]
    public static int playerturncount;
    [NonSerialized]
    public static int monsterturncount;
    [NonSerialized]
    public static bool showturncount;
    [NonSerialized]
    public static bool showmonsterOrder;
    [NonSerialized]
    public static int monsterOrderNumber;
    [NonSerialized]
    public static int monsterNow;
    [NonSerialized]
    public static bool turnInProgress;
    [NonSerialized]
    public static int monsteranimation;
    [NonSerialized]
    public static int monstercount;
    [NonSerialized]
    public static bool combatMode;
    [NonSerialized]
    public static bool combatModeStart;
    [NonSerialized]
    public static bool nextCreature;
    [NonSerialized]
    public static UnityEngine.Vector3 combatTargetPosition;
    [NonSerialized]
    public static UnityEngine.Quaternion combatTargetRotation;
    [NonSerialized]
    public static bool combatTargetNow;
    [NonSerialized]
    public static bool combatClickWalk;
    [NonSerialized]
    public static bool combatClickAttack;
    [NonSerialized]
    public static bool combatClickMagic;
    [NonSerialized]
    public static bool combatClickDistance;
    [NonSerialized]
    public static bool animBow;
    [NonSerialized]
    public static bool combatCross;
    [NonSerialized]
    public static UnityEngine.Vector3 combatCrossPosition;
    [NonSerialized]
    public static UnityEngine.Quaternion combatCrossRotation;
    [NonSerialized]
    public static UnityEngine.Vector3 combatRangeRing;
    [NonSerialized]
    public static UnityEngine.Vector3 combatEnemyPosition;
    [NonSerialized]
    public static bool enemyLocked;
    [NonSerialized]
    public static UnityEngine.Vector3 playerstandshere;
    [NonSerialized]
    public static UnityEngine.Vector3 monsterstandshere;
    [NonSerialized]
    public static bool enemyAtTarget;
    [NonSerialized]
    public static int enemyNumber;
    [NonSerialized]
    public static bool aMonsterAttacks;
    [NonSerialized]
    public static int magicType;
    [NonSerialized]
    public static bool cheatblocker;
    [NonSerialized]
    public static int healType;
    [NonSerialized]
    public static int hero_animations;
    [NonSerialized]
    public static bool animationEnd;
    [NonSerialized]
    public static bool animationIdle;
    [NonSerialized]
    public static bool animationAttack;
    [NonSerialized]
    public static bool monsteranimationEnd;
    [NonSerialized]
    public static bool monsterToWarrior;
    [NonSerialized]
    public static bool warriorToMonster;
    [NonSerialized]
    public static UnityEngine.Vector3 helmet_position;
    [NonSerialized]
    public static UnityEngine.Vector3 armor_position;
    [NonSerialized]
    public static UnityEngine.Vector3 sword_position;
    [NonSerialized]
    public static UnityEngine.Vector3 shield_position;
    [NonSerialized]
    public static UnityEngine.Quaternion helmet_rotation;
    [NonSerialized]
    public static UnityEngine.Quaternion armor_rotation;
    [NonSerialized]
    public static UnityEngine.Quaternion sword_rotation;
    [NonSerialized]
    public static UnityEngine.Quaternion shield_rotation;
    [NonSerialized]
    public static bool shieldToHand;
    [NonSerialized]
    public static bool swordToHand;
    [NonSerialized]
    public static bool helmetToHead;
    [NonSerialized]
    public static bool armorToBody;
    [NonSerialized]
    public static bool xbowToHand;
    [NonSerialized]
    public static bool bowToHand;
    [NonSerialized]
    public static bool staffToHand;
    [NonSerialized]
    public static bool hammerToHand;
    [NonSerialized]
    public static bool destroyMeleeWeapon;
    [NonSerialized]
    public static bool destroyShieldWeapon;
    [NonSerialized]
    public static bool destroyHelmetWeapon;
    [NonSerialized]
    public static bool destroyArmorWeapon;
    [NonSerialized]
    public static bool destroyDistWeapon;
    [NonSerialized]
    public static bool playerAtChange;
    [NonSerialized]
    public static bool playerAtSword;
    [NonSerialized]
    public static bool playerAtXBow;
    [NonSerialized]
    public static bool playerAtBow;
    [NonSerialized]
    public static bool playerAtStaff;
    [NonSerialized]
    public static bool playerAtHammer;
    [NonSerialized]
    public static bool playerHasDist;
    [NonSerialized]
    public static bool pSword;
    [NonSerialized]
    public static bool pXBow;
    [NonSerialized]
    public static bool pBow;
    [NonSerialized]
    public static bool pStaff;
    [NonSerialized]
    public static bool pHammer;
    [NonSerialized]
    public static bool pChange;
    [NonSerialized]
    public static string pWeaponType;
    [NonSerialized]
    public static string pMagicType;
    [NonSerialized]
    public static bool pMagicEnabled;
    [NonSerialized]
    public static int pMagicManapoints;
    [NonSerialized]
    public static int pHealManapoints;
    [NonSerialized]
    public static UnityEngine.Vector2 pHealSelector;
    [NonSerialized]
    public static UnityEngine.Vector2 pMagicSelector;
    [NonSerialized]
    public static bool playerLoad;
    [NonSerialized]
    public static bool playerSave;
    [NonSerialized]
    public static bool playerItemLoad;
    [NonSerialized]
    public static bool playerManaLoad;
    [NonSerialized]
    public static bool alldone;
    [NonSerialized]
    public static int tutorialGoal;
    [NonSerialized]
    public static int allQuests;
    [NonSerialized]
    public static bool weight_loaded;
    /// <summary>
    /// Both volumes start at 0.0, not 1.0, and both music flags start false, until some code
    /// assigns them.
    /// </summary>
    [NonSerialized]
    public static float sfx_volume;
    [NonSerialized]
    public static float music_volume;
    [NonSerialized]
    public static bool music_isSilent;
    [NonSerialized]
    public static bool music_isOff;
    [NonSerialized]
    public static bool load_xml;
    [NonSerialized]
    public static string xml_name;
    [NonSerialized]
    public static string xml_location;
    [NonSerialized]
    public static string xml_sound_location;
    [NonSerialized]
    public static bool xml_info;
    [NonSerialized]
    public static bool xml_door;
    [NonSerialized]
    public static bool xml_loot;
    [NonSerialized]
    public static bool new_room;
    [NonSerialized]
    public static bool info_ShowStory;
    [NonSerialized]
    public static string info_Title;
    [NonSerialized]
    public static string info_Body;
    [NonSerialized]
    public static string info_AudioSourceName;
    [NonSerialized]
    public static float info_AudioVolume;
    [NonSerialized]
    public static float info_AudioFadeInDelay;
    [NonSerialized]
    public static string loot_ID;
    [NonSerialized]
    public static bool loot_ShowRandomItems;
    [NonSerialized]
    public static int loot_MaxRandomItems;
    [NonSerialized]
    public static int loot_RollNeeded;
    [NonSerialized]
    public static string loot_SpecialItems;
    [NonSerialized]
    public static int loot_room_now;
    [NonSerialized]
    public static int loot_number_now;
    [NonSerialized]
    public static bool loot_position1;
    [NonSerialized]
    public static bool loot_position2;
    [NonSerialized]
    public static bool loot_position3;
    [NonSerialized]
    public static bool loot_position4;
    [NonSerialized]
    public static bool looting_now;
    [NonSerialized]
    public static bool findtraps_now;
    [NonSerialized]
    public static bool disabletraps_now;
    [NonSerialized]
    public static bool lockpicking_now;
    [NonSerialized]
    public static bool hitByTrap_now;
    [NonSerialized]
    public static bool loot_out;
    [NonSerialized]
    public static float loot_weight;
    [NonSerialized]
    public static int loot_silver;
    [NonSerialized]
    public static int loot_gold;
    [NonSerialized]
    public static int loot_copper;
    [NonSerialized]
    public static int item_number;
    [NonSerialized]
    public static string door_ID;
    [NonSerialized]
    public static string door_OpensToRoom;
    [NonSerialized]
    public static bool door_Trap;
    [NonSerialized]
    public static bool door_Locked;
    [NonSerialized]
    public static UnityEngine.Vector2 mousePosition;
    [NonSerialized]
    public static bool item_tooltip;
    [NonSerialized]
    public static bool item_ToInv;
    [NonSerialized]
    public static bool item_NotToInv;
    [NonSerialized]
    public static bool specialitemOut;
    [NonSerialized]
    public static int keyroom;
    [NonSerialized]
    public static int keydoor;
    [NonSerialized]
    public static bool deleteKey;
    [NonSerialized]
    public static int mushrooms;
    [NonSerialized]
    public static bool deleteMushroom;
    [NonSerialized]
    public static bool weapon_tooltip;
    /// <summary>
    /// Parallel tables of 1500 entries: one item number indexes every weapon_ array at once, so
    /// weapon_Type[n], weapon_MinDamage[n] and weapon_Gold[n] all describe item n. They are
    /// allocated once by these initializers and never resized here, which limits valid numbers to 0
    /// through 1499. The string tables start with null entries and the numeric ones with 0 until
    /// filled.
    /// </summary>
    [NonSerialized]
    public static string[] weapon_Description = new string[1500];
    [NonSerialized]
    public static string[] weapon_Type = new string[1500];
    [NonSerialized]
    public static string[] weapon_Icon = new string[1500];
    [NonSerialized]
    public static string[] weapon_Prefab = new string[1500];
    [NonSerialized]
    public static int[] weapon_NeededLevel = new int[1500];
    [NonSerialized]
    public static bool[] weapon_Curse = new bool[1500];
    [NonSerialized]
    public static string[] weapon_Cursetype = new string[1500];
    [NonSerialized]
    public static int[] weapon_INT = new int[1500];
    [NonSerialized]
    public static int[] weapon_STR = new int[1500];
    [NonSerialized]
    public static int[] weapon_DEX = new int[1500];
    [NonSerialized]
    public static int[] weapon_AGI = new int[1500];
    [NonSerialized]
    public static int[] weapon_LUC = new int[1500];
    [NonSerialized]
    public static int[] weapon_HP = new int[1500];
    [NonSerialized]
    public static int[] weapon_BLOCK = new int[1500];
    [NonSerialized]
    public static int[] weapon_MinDamage = new int[1500];
    [NonSerialized]
    public static int[] weapon_MaxDamage = new int[1500];
    [NonSerialized]
    public static int[] weapon_Armor = new int[1500];
    [NonSerialized]
    public static int[] weapon_WeaponBonus = new int[1500];
    [NonSerialized]
    public static int[] weapon_ManaPoints = new int[1500];
    [NonSerialized]
    public static int[] weapon_Gold = new int[1500];
    [NonSerialized]
    public static int[] weapon_Silver = new int[1500];
    [NonSerialized]
    public static int[] weapon_Copper = new int[1500];
    [NonSerialized]
    public static float[] weapon_Weight = new float[1500];
    /// <summary>
    /// 41 slots, indices 0 to 40. magicSlotNumber and manaSet below are both 26 long, so one index
    /// from 0 to 25 fits both.
    /// </summary>
    [NonSerialized]
    public static int[] inventorySlotNumber = new int[41];
    [NonSerialized]
    public static int[] magicSlotNumber = new int[26];
    [NonSerialized]
    public static int[] manaSet = new int[26];
    /// <summary>
    /// A second, separate item table of 367 entries, indices 0 to 366, which is not the same range
    /// as the weapon_ tables. Unlike those tables it stores prices and weight as strings, so
    /// readers must parse them before doing any arithmetic.
    /// </summary>
    [NonSerialized]
    public static string[] item_name = new string[367];
    [NonSerialized]
    public static string[] item_description = new string[367];
    [NonSerialized]
    public static string[] item_gold = new string[367];
    [NonSerialized]
    public static string[] item_silver = new string[367];
    [NonSerialized]
    public static string[] item_copper = new string[367];
    [NonSerialized]
    public static string[] item_weight = new string[367];
    /// <summary>
    /// HuntingExit_script resets this to 0 when the player enters its trigger.
    /// </summary>
    [NonSerialized]
    public static int oldRoom;
    [NonSerialized]
    public static bool gameLoaded;
    [NonSerialized]
    public static int showarrows;
    /// <summary>
    /// keyForDoor and mushroomInRoom are both 21 by 11 grids, with the first index 0 to 20 and the
    /// second 0 to 10, so one pair of indices addresses the same cell in both.
    /// </summary>
    [NonSerialized]
    public static bool[,] keyForDoor = new bool[21, 11];
    [NonSerialized]
    public static bool[,] mushroomInRoom = new bool[21, 11];
    [NonSerialized]
    public static int search_malus;
    [NonSerialized]
    public static bool searching;
    [NonSerialized]
    public static bool finding;
    [NonSerialized]
    public static bool disabeling;
    [NonSerialized]
    public static bool lockpicking;
    [NonSerialized]
    public static bool ALLDIE;
    [NonSerialized]
    public static bool GUIDIE;
    [NonSerialized]
    public static bool EXIT;
    [NonSerialized]
    public static bool levelDone;
    [NonSerialized]
    public static bool masterIsDead;
    [NonSerialized]
    public static bool levelDoneText;
    [NonSerialized]
    public static bool shownext;
    /// <summary>
    /// EXIT and exit are two distinct fields that differ only in case; C# treats them as separate,
    /// so writing one leaves the other unchanged.
    /// </summary>
    [NonSerialized]
    public static bool exit;
    [NonSerialized]
    public static bool exitClicked;
    [NonSerialized]
    public static string quest_title;
    [NonSerialized]
    public static string quest_body;
    /// <summary>
    /// HuntingExit_script sets changeScene and questStart to true just before it loads Map. Because
    /// they are static, they keep that value into the new scene until some code clears them.
    /// </summary>
    [NonSerialized]
    public static bool changeScene;
    [NonSerialized]
    public static bool questStart;
    [NonSerialized]
    public static int waypointnumber;
    [NonSerialized]
    public static bool move_waypoint;
    [NonSerialized]
    public static bool destroy_waypoint;
    [NonSerialized]
    public static float waypoint_dist;
    [NonSerialized]
    public static bool wayleft;
    [NonSerialized]
    public static bool waypointset;
    [NonSerialized]
    public static bool waydouble;
    [NonSerialized]
    public static bool wayback;
    [NonSerialized]
    public static bool picklock;
    [NonSerialized]
    public static bool picklock_success;
    [NonSerialized]
    public static int chestValue;
    [NonSerialized]
    public static int chestItem;
    [NonSerialized]
    public static bool disableTrapSuccess;
    [NonSerialized]
    public static bool disableTrapFault;
    [NonSerialized]
    public static bool activatedTrap;
    [NonSerialized]
    public static bool findTrapSuccess;
    [NonSerialized]
    public static int trapDisableValue;
    /// <summary>
    /// Starts at 999 rather than the default 0, while trapDisableValue starts at 0.
    /// </summary>
    [NonSerialized]
    public static int trapFindValue = 999;
    [NonSerialized]
    public static bool disableTrapClick;
    [NonSerialized]
    public static bool trapIsNear;
    /// <summary>
    /// Unlike playerActiveQuest, which starts null, this field is initialized, so string members
    /// can be called on it before any assignment without a null check.
    /// </summary>
    [NonSerialized]
    public static string playerLastQuest = string.Empty;
    [NonSerialized]
    public static bool showShop;
    [NonSerialized]
    public static bool showPause;
    [NonSerialized]
    public static bool instatiating;
    [NonSerialized]
    public static bool isPause;
    [NonSerialized]
    public static bool change_audio;
    [NonSerialized]
    public static bool changeCameras;
    [NonSerialized]
    public static int objectNumber;
    [NonSerialized]
    public static int monsterNumberIsDead;
    [NonSerialized]
    public static bool InMap;
    [NonSerialized]
    public static float weightForShop;
    [NonSerialized]
    public static bool soldLoot;
    [NonSerialized]
    public static bool sellclick;
    [NonSerialized]
    public static bool buyclick;
    [NonSerialized]
    public static int buysellType;
    [NonSerialized]
    public static int emptySlots;
    [NonSerialized]
    public static string mapName;
}
