/*
 * Watches thirty per-player progress counters and, when a counter lands exactly on one of its
 * three tier values, pops up a centred badge picture with a title and a single sound. Start loads
 * each counter from PlayerPrefs under a key made from the player number. It also marks any counter
 * already sitting on a tier, so a loaded save is not announced again. Update polls the static
 * counters every frame, clears that mark once a counter leaves its tiers, and raises a show flag
 * when it lands on one. OnGUI draws every raised badge and starts ResetPics, which after three
 * seconds lowers all show flags and re-arms the sound together. Healing alone raises on
 * at-or-above tests and keeps a persisted per-tier flag.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Each category is a parallel set of fields: a static counter, a private announced mark, three
/// tier values and a public show flag. Start, Update, OnGUI and ResetPics each repeat one block per
/// category, so adding a category means adding a block to all four.
/// </summary>
[System.Serializable]
public class achievements : MonoBehaviour {

	/// <summary>
	/// Public and static, so one copy is shared by every instance and by any other class that
	/// writes it. Start overwrites them from PlayerPrefs, and Update rereads them each frame, so a
	/// change made after Start is acted on in the next Update. Every category except healing
	/// compares its counter to the tiers by exact equality.
	/// </summary>
	public static int ratIs, gobIs, scoIs, spiIs, mumIs, gruIs, lootIs, zomIs, spitIs, magIs, findIs, disableIs, chestIs, trapdieIs,
	passIs, healingIs, huntingIs, fireIs, waterIs, airIs, earthIs, swordIs, bluntIs, axeIs, bowIs, xbowIs, ratmapIs, cryptmapIs, goblinmapIs,
	mushroommapIs;

	/// <summary>
	/// Height of the virtual canvas the badges are laid out in; OnGUI scales it to the real screen
	/// height. It is a divisor there, so it must be positive. With 1000 on a 720-pixel-tall screen
	/// the scale is 0.72.
	/// </summary>
	public float nativeVerticalResolution = 1000;

	// It can be useful (but not necessary) to have a GUISkin on hand for fancy GUI stuff
	// Don't assign it here in script, we'll do it in the inspector

	public GUISkin MessageSkin;

	/// <summary>
	/// Per-category mark meaning the counter's current tier value has already been announced, or
	/// was already on a tier when Start ran. Update raises it together with the show flag and
	/// lowers it only when the counter is on none of the three tiers. That way a counter resting on
	/// a tier for many frames shows its badge once.
	/// </summary>
	private bool stillIsRat, stillIsGob, stillIsSco, stillIsSpi, stillIsMum, stillIsGru, stillIsLoot, stillIsZom, stillIsSpit, stillIsMag, stillIsFind, stillIsDisable, 
	stillIsChest, stillIsTrapdie, stillIsPass, stillIsHealing, stillIsHunting, stillIsFire, stillIsWater, stillIsAir, stillIsEarth, stillIsSword, stillIsBlunt,
	stillIsAxe, stillIsBow, stillIsXbow, stillIsRatmap, stillIsCryptmap, stillIsMushroommap, stillIsGoblinmap;

	/// <summary>
	/// Tier values for the rat counter; a badge fires only when the counter equals one of them. A
	/// counter that steps past a value without ever holding it in an Update gets no badge for that
	/// tier. Being public serialized fields, inspector values replace these initializers.
	/// </summary>
	public int ratLvl1 = 25;
	public int ratLvl2 = 50;
	public int ratLvl3 = 75;

	/// <summary>
	/// Same 25/50/75 pattern as rat. In OnGUI each tier is tested with its own if, so if two tiers
	/// held the same value the later tier's picture and title would be the ones drawn.
	/// </summary>
	public int gobLvl1 = 25;
	public int gobLvl2 = 50;
	public int gobLvl3 = 75;

	public int scoLvl1 = 25;
	public int scoLvl2 = 50;
	public int scoLvl3 = 75;

	public int spiLvl1 = 25;
	public int spiLvl2 = 50;
	public int spiLvl3 = 75;

	public int mumLvl1 = 25;
	public int mumLvl2 = 50;
	public int mumLvl3 = 75;

	public int gruLvl1 = 25;
	public int gruLvl2 = 50;
	public int gruLvl3 = 75;

	/// <summary>
	/// Zombie tiers are 55, 111 and 222, unlike the 25/50/75 used by the other monster categories.
	/// Start reads the counter from the key ending in " zombie" rather than a numbered monster key.
	/// </summary>
	public int zomLvl1 = 55;
	public int zomLvl2 = 111;
	public int zomLvl3 = 222;

	public int spitLvl1 = 25;
	public int spitLvl2 = 50;
	public int spitLvl3 = 75;

	public int magLvl1 = 25;
	public int magLvl2 = 50;
	public int magLvl3 = 75;

	/// <summary>
	/// Loot tiers are spaced 100 apart after the first, so with these defaults the badges fire at
	/// exactly 50, 150 and 250.
	/// </summary>
	public int lootLvl1 = 50;
	public int lootLvl2 = 150;
	public int lootLvl3 = 250;

	public int findLvl1 = 50;
	public int findLvl2 = 100;
	public int findLvl3 = 150;

	public int disableLvl1 = 50;
	public int disableLvl2 = 100;
	public int disableLvl3 = 150;

	/// <summary>
	/// Chest counter tiers. Right below, the trapdie tiers start much lower at 3, so the first
	/// trapdie badge fires when that counter equals 3.
	/// </summary>
	public int chestLvl1 = 25;
	public int chestLvl2 = 50;
	public int chestLvl3 = 75;
	public int trapdieLvl1 = 3;
	public int trapdieLvl2 = 10;
	public int trapdieLvl3 = 20;

	/// <summary>
	/// Pass tiers 111/333/666. Like every equality-tested category, only these exact values raise a
	/// badge, not the counts between them.
	/// </summary>
	public int passLvl1 = 111;
	public int passLvl2 = 333;
	public int passLvl3 = 666;
	
	/// <summary>
	/// Healing tiers are compared with &gt;= in Update and OnGUI but with == in Start. Each tier is
	/// paired with a persisted flag (healcopper, healsilver, healgold), so a tier is announced at
	/// most once per player, including across sessions.
	/// </summary>
	public int healingLvl1 = 250;
	public int healingLvl2 = 500;
	public int healingLvl3 = 750;
	
	public int huntingLvl1 = 50;
	public int huntingLvl2 = 100;
	public int huntingLvl3 = 200;

	/// <summary>
	/// The four element categories share the tiers 10/35/85. Their counters are read from the
	/// firekills, waterkills, windkills and earthkills keys.
	/// </summary>
	public int fireLvl1 = 10;
	public int fireLvl2 = 35;
	public int fireLvl3 = 85;
	
	public int waterLvl1 = 10;
	public int waterLvl2 = 35;
	public int waterLvl3 = 85;

	public int airLvl1 = 10;
	public int airLvl2 = 35;
	public int airLvl3 = 85;

	public int earthLvl1 = 10;
	public int earthLvl2 = 35;
	public int earthLvl3 = 85;
	
	/// <summary>
	/// The five weapon categories (sword, blunt, axe, bow, xbow) share the tiers 200/400/800, each
	/// read from its own "...kills" key.
	/// </summary>
	public int swordLvl1 = 200;
	public int swordLvl2 = 400;
	public int swordLvl3 = 800;
	
	public int bluntLvl1 = 200;
	public int bluntLvl2 = 400;
	public int bluntLvl3 = 800;
	
	public int axeLvl1 = 200;
	public int axeLvl2 = 400;
	public int axeLvl3 = 800;
	
	public int bowLvl1 = 200;
	public int bowLvl2 = 400;
	public int bowLvl3 = 800;
	
	public int xbowLvl1 = 200;
	public int xbowLvl2 = 400;
	public int xbowLvl3 = 800;

	/// <summary>
	/// The four map categories use small tiers of 3, 6 and 12. Start reads them from the keys
	/// Quest1 to Quest4 in the order ratmap, cryptmap, goblinmap, mushroommap.
	/// </summary>
	public int ratmapLvl1 = 3;
	public int ratmapLvl2 = 6;
	public int ratmapLvl3 = 12;

	public int cryptmapLvl1 =3;
	public int cryptmapLvl2 = 6;
	public int cryptmapLvl3 = 12;

	public int goblinmapLvl1 = 3;
	public int goblinmapLvl2 = 6;
	public int goblinmapLvl3 = 12;

	public int mushroommapLvl1 = 3;
	public int mushroommapLvl2 = 6;
	public int mushroommapLvl3 = 12;




	// Show = to start flag achievements
	public bool showRat, showGob, showSco, showSpi, showMum, showGru, showLoot, showZom, showSpit, showMag, showFind, showDisable, showChest,
	showTrapdie, showPass, showHealing, showHunting, showFire, showWater, showAir, showEarth, showSword, showBlunt,
	showAxe, showBow, showXbow, showRatmap, showCryptmap, showGoblinmap, showMushroommap;


	/// <summary>
	/// One gate shared by every badge. The first block OnGUI runs after a reset plays the clip and
	/// sets this, so badges raised within the same three-second window share one sound. ResetPics
	/// clears it.
	/// </summary>
	bool onesound = false;
	public Texture2D textBackground;
	/// <summary>
	/// Only its width and height are read: every badge, not just the rat one, is drawn in a rect
	/// sized from this texture. It must therefore be assigned in the inspector whenever any badge
	/// can be shown.
	/// </summary>
	public Texture2D rat1pic;
	/// <summary>
	/// Played through AudioSource.PlayClipAtPoint at this component's position, at the volume taken
	/// from mind.sfx_volume in Start.
	/// </summary>
	public AudioClip sound;
	// Volume used for the achievement sound.
	float sampleVolume = 1;

	/// <summary>
	/// Shared by all badge blocks. A block assigns it only when its counter equals one of its
	/// tiers. If the counter moves off the tier while the badge is still up, that block draws
	/// whatever texture and title were last assigned by any block.
	/// </summary>
	Texture2D picture;
	/// <summary>
	/// Cached copies of the persisted healing-tier flags, where 1 means that tier has been shown.
	/// PlayerPrefs.GetInt gives 0 for a missing key and this file only ever writes 1, so in this
	/// file they hold 0 or 1.
	/// </summary>
	int healcopper, healsilver, healgold;
	string achieveText;
	/// <summary>
	/// Player number used as the prefix of every PlayerPrefs key; for example 2 makes the rat key
	/// "2 monster1".
	/// </summary>
	int _PlayerName;
	/// <summary>
	/// Set while a ResetPics run is waiting, so the many StartCoroutine calls OnGUI makes during
	/// those three seconds end at once instead of stacking timers.
	/// </summary>
	bool resetRunning;



	/// <summary>
	/// Runs once before this component's first Update, so every mark it sets is in place before
	/// Update can raise anything. Without the marks, a save whose ratIs is exactly 25 would show
	/// Rat Hunter again on the first frame. A counter loaded between tiers, such as 30, stays
	/// unmarked, and that does no harm because only a tier value can raise a badge.
	/// </summary>
	void Start () 
	{
		//use sfx volume
		sampleVolume = mind.sfx_volume;

		// Read only here, so every key used for the life of this component carries the player
		// number present when Start ran.
		_PlayerName = mind.playerNumber;

		// GetInt returns 0 when the key does not exist, and 0 is not among the default tiers, so a
		// new player starts with nothing marked.
		ratIs = PlayerPrefs.GetInt(_PlayerName + " monster1");
		if(ratIs == ratLvl1 || ratIs == ratLvl2 || ratIs == ratLvl3)
		{
			stillIsRat = true;
		}

		// Keys do not follow field order: gob reads monster5, spi monster2, sco monster3, mum
		// monster4, gru monster6, spit monster8 and mag monster9. Keep these pairings when
		// editing.
		gobIs = PlayerPrefs.GetInt(_PlayerName + " monster5");
		if(gobIs == gobLvl1 || gobIs == gobLvl2 || gobIs == gobLvl3)
		{
			stillIsGob = true;
		}

		spiIs = PlayerPrefs.GetInt(_PlayerName + " monster2");
		if(spiIs == spiLvl1 || spiIs == spiLvl2 || spiIs == spiLvl3)
		{
			stillIsSpi = true;
		}

		scoIs = PlayerPrefs.GetInt(_PlayerName + " monster3");
		if(scoIs == scoLvl1 || scoIs == scoLvl2 || scoIs == scoLvl3)
		{
			stillIsSco = true;
		}

		mumIs = PlayerPrefs.GetInt(_PlayerName + " monster4");
		if(mumIs == mumLvl1 || mumIs == mumLvl2 || mumIs == mumLvl3)
		{
			stillIsMum = true;
		}

		gruIs = PlayerPrefs.GetInt(_PlayerName + " monster6");
		if(gruIs == gruLvl1 || gruIs == gruLvl2 || gruIs == gruLvl3)
		{
			stillIsGru = true;
		}

		// The one monster counter with a named key instead of a numbered one; its tiers
		// (55/111/222) differ too.
		zomIs = PlayerPrefs.GetInt(_PlayerName + " zombie");
		if(zomIs == zomLvl1 || zomIs == zomLvl2 || zomIs == zomLvl3)
		{
			stillIsZom = true;
		}

		spitIs = PlayerPrefs.GetInt(_PlayerName + " monster8");
		if(spitIs == spitLvl1 || spitIs == spitLvl2 || spitIs == spitLvl3)
		{
			stillIsSpit = true;
		}
		
		magIs = PlayerPrefs.GetInt(_PlayerName + " monster9");
		if(magIs == magLvl1 || magIs == magLvl2 || magIs == magLvl3)
		{
			stillIsMag = true;
		}


		// Map counters use the Quest1 to Quest4 keys; with default tiers a value of 3, 6 or 12
		// marks the category.
		ratmapIs = PlayerPrefs.GetInt(_PlayerName + " Quest1");
		if(ratmapIs == ratmapLvl1 || ratmapIs == ratmapLvl2 || ratmapIs == ratmapLvl3)
		{
			stillIsRatmap = true;
		}

		cryptmapIs = PlayerPrefs.GetInt(_PlayerName + " Quest2");
		if(cryptmapIs == cryptmapLvl1 || cryptmapIs == cryptmapLvl2 || cryptmapIs == cryptmapLvl3)
		{
			stillIsCryptmap = true;
		}


		goblinmapIs = PlayerPrefs.GetInt(_PlayerName + " Quest3");
		if(goblinmapIs == goblinmapLvl1 || goblinmapIs == goblinmapLvl2 || goblinmapIs == goblinmapLvl3)
		{
			stillIsGoblinmap = true;
		}

		mushroommapIs = PlayerPrefs.GetInt(_PlayerName + " Quest4");
		if(mushroommapIs == mushroommapLvl1 || mushroommapIs == mushroommapLvl2 || mushroommapIs == mushroommapLvl3)
		{
			stillIsMushroommap = true;
		}
	
		//loot
		lootIs = PlayerPrefs.GetInt(_PlayerName + " loots");
		if(lootIs == lootLvl1 || lootIs == lootLvl2 || lootIs == lootLvl3)
		{
			stillIsLoot = true;
		}
		
		// Two separate counters, f_traps for the find badges and d_traps for the disable badges,
		// both with tiers 50/100/150.
		findIs = PlayerPrefs.GetInt(_PlayerName + " f_traps");
		if(findIs == findLvl1 || findIs == findLvl2 || findIs == findLvl3)
		{
			stillIsFind = true;
		}
		
		disableIs = PlayerPrefs.GetInt(_PlayerName + " d_traps");
		if(disableIs == disableLvl1 || disableIs == disableLvl2 || disableIs == disableLvl3)
		{
			stillIsDisable = true;
		}
		
		chestIs = PlayerPrefs.GetInt(_PlayerName + " chests");
		if(chestIs == chestLvl1 || chestIs == chestLvl2 || chestIs == chestLvl3)
		{
			stillIsChest = true;
		}
		
		// The trapdie counter comes from the killed_by_trap key; with tiers 3/10/20 a loaded value
		// of 10 marks it.
		trapdieIs = PlayerPrefs.GetInt(_PlayerName + " killed_by_trap");
		if(trapdieIs == trapdieLvl1 || trapdieIs == trapdieLvl2 || trapdieIs == trapdieLvl3)
		{
			stillIsTrapdie = true;
		}
		
		passIs = PlayerPrefs.GetInt(_PlayerName + " pass");
		if(passIs == passLvl1 || passIs == passLvl2 || passIs == passLvl3)
		{
			stillIsPass = true;
		}

		//healing
		healingIs = PlayerPrefs.GetInt(_PlayerName + " healpoints");
		// The persisted healing-tier flags are loaded here and used both by the mark below and by
		// Update's raise test.
		healcopper = PlayerPrefs.GetInt(_PlayerName + " healcopper");
		healsilver = PlayerPrefs.GetInt(_PlayerName + " healsilver");
		healgold = PlayerPrefs.GetInt(_PlayerName + " healgold");
		// Marks healing only when the counter sits exactly on a tier whose flag is already 1.
		// Example: healingIs 250 with healcopper 1 is marked. With healingIs 300 and healcopper 1
		// nothing is marked, and Update's >= test also stays false because the flag is 1. With 300
		// and healcopper 0, Update raises the badge on the first frame.
		if((healingIs == healingLvl1 && healcopper == 1) || 
			(healingIs == healingLvl2 && healsilver == 1) || 
			(healingIs == healingLvl3 && healgold == 1))
		{
			stillIsHealing = true;
		}
		
		// The hunting counter is read from the huntingmonster key, with tiers 50/100/200.
		huntingIs = PlayerPrefs.GetInt(_PlayerName + " huntingmonster");
		if(huntingIs == huntingLvl1 || huntingIs == huntingLvl2 || huntingIs == huntingLvl3)
		{
			stillIsHunting = true;
		}
		
		fireIs = PlayerPrefs.GetInt(_PlayerName + " firekills");
		if(fireIs == fireLvl1 || fireIs == fireLvl2 || fireIs == fireLvl3)
		{
			stillIsFire = true;
		}
		
		waterIs = PlayerPrefs.GetInt(_PlayerName + " waterkills");
		if(waterIs == waterLvl1 || waterIs == waterLvl2 || waterIs == waterLvl3)
		{
			stillIsWater = true;
		}
		
		airIs = PlayerPrefs.GetInt(_PlayerName + " windkills");
		if(airIs == airLvl1 || airIs == airLvl2 || airIs == airLvl3)
		{
			stillIsAir = true;
		}
		
		earthIs = PlayerPrefs.GetInt(_PlayerName + " earthkills");
		if(earthIs == earthLvl1 || earthIs == earthLvl2 || earthIs == earthLvl3)
		{
			stillIsEarth = true;
		}

		// The weapon keys are read in the order sword, axe, blunt, bow, xbow; order does not
		// matter here since each block touches only its own fields.
		swordIs = PlayerPrefs.GetInt(_PlayerName + " swordkills");
		if(swordIs == swordLvl1 || swordIs == swordLvl2 || swordIs == swordLvl3)
		{
			stillIsSword = true;
		}	
		
		axeIs = PlayerPrefs.GetInt(_PlayerName + " axekills");
		if(axeIs == axeLvl1 || axeIs == axeLvl2 || axeIs == axeLvl3)
		{
			stillIsAxe = true;
		}
		
		bluntIs = PlayerPrefs.GetInt(_PlayerName + " bluntkills");
		if(bluntIs == bluntLvl1 || bluntIs == bluntLvl2 || bluntIs == bluntLvl3)
		{
			stillIsBlunt = true;
		}
		
		bowIs = PlayerPrefs.GetInt(_PlayerName + " bowkills");
		if(bowIs == bowLvl1 || bowIs == bowLvl2 || bowIs == bowLvl3)
		{
			stillIsBow = true;
		}
		
		xbowIs = PlayerPrefs.GetInt(_PlayerName + " xbowkills");
		if(xbowIs == xbowLvl1 || xbowIs == xbowLvl2 || xbowIs == xbowLvl3)
		{
			stillIsXbow = true;
		}	
	}

	/// <summary>
	/// Runs every frame after Start. For each category the clear step comes before the raise step.
	/// A mark is cleared only when Update sees a value on none of the tiers. So a counter that
	/// moves straight from one tier to another between two frames, say 25 to 50, keeps its mark,
	/// and the second tier is not announced.
	/// </summary>
	void Update ()
	{
		//check if still same and clean them
		if(stillIsRat == true && ratIs != ratLvl1 && ratIs != ratLvl2 && ratIs != ratLvl3)
		{
			// Worked trace: ratIs 25 raises the badge and the mark; at 26 this clears the mark; at
			// 50 the raise step below fires again for the second tier.
			stillIsRat = false;
		}

		if(stillIsGob == true && gobIs != gobLvl1 && gobIs != gobLvl2 && gobIs != gobLvl3)
		{
			stillIsGob = false;
		}

		if(stillIsSco == true && scoIs != scoLvl1 && scoIs != scoLvl2 && scoIs != scoLvl3)
		{
			stillIsSco = false;
		}

		if(stillIsSpi == true && spiIs != spiLvl1 && spiIs != spiLvl2 && spiIs != spiLvl3)
		{
			stillIsSpi = false;
		}

		if(stillIsMum == true && mumIs != mumLvl1 && mumIs != mumLvl2 && mumIs != mumLvl3)
		{
			stillIsMum = false;
		}

		if(stillIsGru == true && gruIs != gruLvl1 && gruIs != gruLvl2 && gruIs != gruLvl3)
		{
			stillIsGru = false;
		}


		// Same clear rule with zombie tiers: 55 or 111 keep the mark; 56 clears it.
		if(stillIsZom == true && zomIs != zomLvl1 && zomIs != zomLvl2 && zomIs != zomLvl3)
		{
			stillIsZom = false;
		}

		if(stillIsSpit == true && spitIs != spitLvl1 && spitIs != spitLvl2 && spitIs != spitLvl3)
		{
			stillIsSpit = false;
		}

		if(stillIsMag == true && magIs != magLvl1 && magIs != magLvl2 && magIs != magLvl3)
		{
			stillIsMag = false;
		}

		//Rat
		if(ratIs == ratLvl1 || ratIs == ratLvl2 || ratIs == ratLvl3)
		{
			//only one time
			if(stillIsRat == false)
			{
				// Only raises the flag; OnGUI picks the picture and title by which tier ratIs
				// equals, and ResetPics lowers the flag three seconds after the timer starts.
				showRat = true;
				//only once in that game
				stillIsRat = true;
			}
		}

		//Goblin
		if(gobIs == gobLvl1 || gobIs == gobLvl2 || gobIs == gobLvl3)
		{
			//only one time
			if(stillIsGob == false)
			{
				// Several show flags may be raised in one frame. OnGUI draws each one in the same
				// rect, in its own block order, which is not the order used here.
				showGob = true;
				//only once in that game
				stillIsGob = true;
			}
		}

		//Scorpion
		if(scoIs == scoLvl1 || scoIs == scoLvl2 || scoIs == scoLvl3)
		{
			//only one time
			if(stillIsSco == false)
			{
				showSco = true;
				//only once in that game
				stillIsSco = true;
			}
		}

		//Spider
		if(spiIs == spiLvl1 || spiIs == spiLvl2 || spiIs == spiLvl3)
		{
			//only one time
			if(stillIsSpi == false)
			{
				showSpi = true;
				//only once in that game
				stillIsSpi = true;
			}
		}

		//Mummy
		if(mumIs == mumLvl1 || mumIs == mumLvl2 || mumIs == mumLvl3)
		{
			//only one time
			if(stillIsMum == false)
			{
				showMum = true;
				//only once in that game
				stillIsMum = true;
			}
		}

		//Grunt
		if(gruIs == gruLvl1 || gruIs == gruLvl2 || gruIs == gruLvl3)
		{
			//only one time
			if(stillIsGru == false)
			{
				showGru = true;
				//only once in that game
				stillIsGru = true;
			}
		}

		//Zombie
		if(zomIs == zomLvl1 || zomIs == zomLvl2 || zomIs == zomLvl3)
		{
			//only one time
			if(stillIsZom == false)
			{
				// With default tiers this fires when zomIs becomes 55, 111 or 222 while the mark
				// is down.
				showZom = true;
				//only once in that game
				stillIsZom = true;
			}
		}

		//Spitting Plant
		if(spitIs == spitLvl1 || spitIs == spitLvl2 || spitIs == spitLvl3)
		{
			//only one time
			if(stillIsSpit == false)
			{
				showSpit = true;
				//only once in that game
				stillIsSpit = true;
			}
		}

		//Mag Grub
		if(magIs == magLvl1 || magIs == magLvl2 || magIs == magLvl3)
		{
			//only one time
			if(stillIsMag == false)
			{
				// Raising a flag while another badge's three-second window is running makes it
				// share that window. The ResetPics already waiting lowers it along with the rest.
				showMag = true;
				//only once in that game
				stillIsMag = true;
			}
		}



		//check if still same stage and clean them if different
		if(stillIsRatmap == true && ratmapIs != ratmapLvl1 && ratmapIs != ratmapLvl2 && ratmapIs != ratmapLvl3)
		{
			// The map categories repeat the same clear-then-raise pair, with all four clears done
			// before their four raises.
			stillIsRatmap = false;
		}

		if(stillIsCryptmap == true && cryptmapIs != cryptmapLvl1 && cryptmapIs != cryptmapLvl2 && cryptmapIs != cryptmapLvl3)
		{
			stillIsCryptmap = false;
		}

		if(stillIsGoblinmap == true && goblinmapIs != goblinmapLvl1 && goblinmapIs != goblinmapLvl2 && goblinmapIs != goblinmapLvl3)
		{
			stillIsGoblinmap = false;
		}

		if(stillIsMushroommap == true && mushroommapIs != mushroommapLvl1 && mushroommapIs != mushroommapLvl2 && mushroommapIs != mushroommapLvl3)
		{
			stillIsMushroommap = false;
		}

		//ratmap
		if(ratmapIs == ratmapLvl1 || ratmapIs == ratmapLvl2 || ratmapIs == ratmapLvl3)
		{
			//only one time
			if(stillIsRatmap == false)
			{
				// With default tiers, this fires on ratmapIs 3, 6 or 12.
				showRatmap = true;
				//only once in that game
				stillIsRatmap = true;
			}
		}

		//cryptmap

		if(cryptmapIs == cryptmapLvl1 || cryptmapIs == cryptmapLvl2 || cryptmapIs == cryptmapLvl3)
		{
			//only one time
			if(stillIsCryptmap == false)
			{
				showCryptmap = true;
				//only once in that game
				stillIsCryptmap = true;
			}
		}

		//goblin map
		if(goblinmapIs == goblinmapLvl1 || goblinmapIs == goblinmapLvl2 || goblinmapIs == goblinmapLvl3)
		{
			//only one time
			if(stillIsGoblinmap == false)
			{
				showGoblinmap = true;
				//only once in that game
				stillIsGoblinmap = true;
			}
		}

		//mushroom map
		if(mushroommapIs == mushroommapLvl1 || mushroommapIs == mushroommapLvl2 || mushroommapIs == mushroommapLvl3)
		{
			//only one time
			if(stillIsMushroommap == false)
			{
				showMushroommap = true;
				//only once in that game
				stillIsMushroommap = true;
			}
		}

		//check if still same and clean them
		if(stillIsLoot == true && lootIs != lootLvl1 && lootIs != lootLvl2 && lootIs != lootLvl3)
		{
			// From here on, each category does its clear and raise next to each other. The result
			// is the same as grouping them, because each pair touches only its own fields.
			stillIsLoot = false;
		}
		
		//Loot
		if(lootIs == lootLvl1 || lootIs == lootLvl2 || lootIs == lootLvl3)
		{
			//only one time
			if(stillIsLoot == false)
			{
				// With default tiers this fires at lootIs 50, 150 or 250 while the mark is down.
				showLoot = true;
				//only once in that game
				stillIsLoot = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsFind == true && findIs != findLvl1 && findIs != findLvl2 && findIs != findLvl3)
		{
			stillIsFind = false;
		}
		
		//Find
		if(findIs == findLvl1 || findIs == findLvl2 || findIs == findLvl3)
		{
			//only one time
			if(stillIsFind == false)
			{
				showFind = true;
				//only once in that game
				stillIsFind = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsDisable == true && disableIs != disableLvl1 && disableIs != disableLvl2 && disableIs != disableLvl3)
		{
			stillIsDisable = false;
		}
		
		//disable
		if(disableIs == disableLvl1 || disableIs == disableLvl2 || disableIs == disableLvl3)
		{
			//only one time
			if(stillIsDisable == false)
			{
				showDisable = true;
				//only once in that game
				stillIsDisable = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsHealing == true && healingIs != healingLvl1 && healingIs != healingLvl2 && healingIs != healingLvl3)
		{
			// The clear step uses exact tier equality, even though the raise test below uses >=.
			// So the mark drops as soon as healingIs is, for example, 251. A new raise then needs
			// a tier whose flag is still not 1.
			stillIsHealing = false;
		}
		
		//healing
		if((healingIs >= healingLvl1 && healcopper != 1) || 
			(healingIs >= healingLvl2 && healsilver != 1) || 
			(healingIs >= healingLvl3 && healgold != 1))
		{
			//only one time
			if(stillIsHealing == false)
			{
				// Raised when any tier reached has a flag other than 1. Example: healingIs 520,
				// healcopper 1, healsilver 0 makes the second clause true. OnGUI, which runs after
				// Update in the same frame, then writes healsilver 1, so no clause holds again
				// until healingIs reaches 750 while healgold is not 1.
				showHealing = true;
				//only once in that game
				stillIsHealing = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsChest == true && chestIs != chestLvl1 && chestIs != chestLvl2 && chestIs != chestLvl3)
		{
			stillIsChest = false;
		}
		
		//chest
		if(chestIs == chestLvl1 || chestIs == chestLvl2 || chestIs == chestLvl3)
		{
			//only one time
			if(stillIsChest == false)
			{
				showChest = true;
				//only once in that game
				stillIsChest = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsHunting == true && huntingIs != huntingLvl1 && huntingIs != huntingLvl2 && huntingIs != huntingLvl3)
		{
			// Hunting uses tiers 50/100/200, so 150 is a value that clears the mark without
			// raising anything.
			stillIsHunting = false;
		}
		
		//hunting
		if(huntingIs == huntingLvl1 || huntingIs == huntingLvl2 || huntingIs == huntingLvl3)
		{
			//only one time
			if(stillIsHunting == false)
			{
				showHunting = true;
				//only once in that game
				stillIsHunting = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsTrapdie == true && trapdieIs != trapdieLvl1 && trapdieIs != trapdieLvl2 && trapdieIs != trapdieLvl3)
		{
			stillIsTrapdie = false;
		}
		
		//trapdie
		if(trapdieIs == trapdieLvl1 || trapdieIs == trapdieLvl2 || trapdieIs == trapdieLvl3)
		{
			//only one time
			if(stillIsTrapdie == false)
			{
				// With default tiers this fires when trapdieIs is 3, 10 or 20.
				showTrapdie = true;
				//only once in that game
				stillIsTrapdie = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsPass == true && passIs != passLvl1 && passIs != passLvl2 && passIs != passLvl3)
		{
			stillIsPass = false;
		}
		
		//pass
		if(passIs == passLvl1 || passIs == passLvl2 || passIs == passLvl3)
		{
			//only one time
			if(stillIsPass == false)
			{
				// With default tiers this fires at passIs 111, 333 or 666.
				showPass = true;
				//only once in that game
				stillIsPass = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsFire == true && fireIs != fireLvl1 && fireIs != fireLvl2 && fireIs != fireLvl3)
		{
			stillIsFire = false;
		}
		
		//fire
		if(fireIs == fireLvl1 || fireIs == fireLvl2 || fireIs == fireLvl3)
		{
			//only one time
			if(stillIsFire == false)
			{
				// The element categories all fire at 10, 35 or 85 with default tiers.
				showFire = true;
				//only once in that game
				stillIsFire = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsWater == true && waterIs != waterLvl1 && waterIs != waterLvl2 && waterIs != waterLvl3)
		{
			stillIsWater = false;
		}
		
		//water
		if(waterIs == waterLvl1 || waterIs == waterLvl2 || waterIs == waterLvl3)
		{
			//only one time
			if(stillIsWater == false)
			{
				showWater = true;
				//only once in that game
				stillIsWater = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsAir == true && airIs != airLvl1 && airIs != airLvl2 && airIs != airLvl3)
		{
			stillIsAir = false;
		}
		
		//air
		if(airIs == airLvl1 || airIs == airLvl2 || airIs == airLvl3)
		{
			//only one time
			if(stillIsAir == false)
			{
				showAir = true;
				//only once in that game
				stillIsAir = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsEarth == true && earthIs != earthLvl1 && earthIs != earthLvl2 && earthIs != earthLvl3)
		{
			stillIsEarth = false;
		}
		
		//earth
		if(earthIs == earthLvl1 || earthIs == earthLvl2 || earthIs == earthLvl3)
		{
			//only one time
			if(stillIsEarth == false)
			{
				showEarth = true;
				//only once in that game
				stillIsEarth = true;
			}
		}

		//check if still same and clean them
		if(stillIsSword == true && swordIs != swordLvl1 && swordIs != swordLvl2 && swordIs != swordLvl3)
		{
			stillIsSword = false;
		}
		
		//sword
		if(swordIs == swordLvl1 || swordIs == swordLvl2 || swordIs == swordLvl3)
		{
			//only one time
			if(stillIsSword == false)
			{
				// The weapon categories all fire at 200, 400 or 800 with default tiers.
				showSword = true;
				//only once in that game
				stillIsSword = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsBlunt == true && bluntIs != bluntLvl1 && bluntIs != bluntLvl2 && bluntIs != bluntLvl3)
		{
			stillIsBlunt = false;
		}
		
		//blunt
		if(bluntIs == bluntLvl1 || bluntIs == bluntLvl2 || bluntIs == bluntLvl3)
		{
			//only one time
			if(stillIsBlunt == false)
			{
				showBlunt = true;
				//only once in that game
				stillIsBlunt = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsAxe == true && axeIs != axeLvl1 && axeIs != axeLvl2 && axeIs != axeLvl3)
		{
			stillIsAxe = false;
		}
		
		//axe
		if(axeIs == axeLvl1 || axeIs == axeLvl2 || axeIs == axeLvl3)
		{
			//only one time
			if(stillIsAxe == false)
			{
				showAxe = true;
				//only once in that game
				stillIsAxe = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsBow == true && bowIs != bowLvl1 && bowIs != bowLvl2 && bowIs != bowLvl3)
		{
			stillIsBow = false;
		}
		
		//bow
		if(bowIs == bowLvl1 || bowIs == bowLvl2 || bowIs == bowLvl3)
		{
			//only one time
			if(stillIsBow == false)
			{
				showBow = true;
				//only once in that game
				stillIsBow = true;
			}
		}
		
		//check if still same and clean them
		if(stillIsXbow == true && xbowIs != xbowLvl1 && xbowIs != xbowLvl2 && xbowIs != xbowLvl3)
		{
			stillIsXbow = false;
		}
		
		//xbow
		if(xbowIs == xbowLvl1 || xbowIs == xbowLvl2 || xbowIs == xbowLvl3)
		{
			//only one time
			if(stillIsXbow == false)
			{
				// Last raise step; nothing in Update lowers a show flag, that is left to
				// ResetPics.
				showXbow = true;
				//only once in that game
				stillIsXbow = true;
			}
		}
	}

	/// <summary>
	/// Draws every raised badge and starts ResetPics, one run at a time. All badges share one rect, one
	/// picture field, one title field and one sound gate.
	/// </summary>
	void OnGUI()
	{	
		// A uniform scale, so every rect below is in a virtual space nativeVerticalResolution
		// units tall. Example: a 1080-pixel screen with 1000 gives 1.08, so the 400-unit title
		// rect is 432 pixels wide.
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity,
		                           new Vector3 (Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1));

		// Virtual width that keeps the screen's aspect ratio. Example: 1000 / 1080 * 1920 ≈
		// 1777.8, so every badge is centred at x ≈ 888.9.
		float GUIhorizontalResolution = nativeVerticalResolution / Screen.height * Screen.width;

		// Set on each call so the labels drawn below use the skin assigned in the inspector.
		GUI.skin = MessageSkin;

		//RAT
		if(showRat == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				// Plays through a temporary source at this object's position using the
				// sampleVolume read in Start. Setting onesound next keeps the later OnGUI passes
				// in the window silent.
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}

			// Three separate ifs, not else-if. If ratIs equals none of the tiers, none runs and
			// picture and achieveText keep whatever an earlier block last set.
			if(ratIs == ratLvl1)
			{
				// Loaded from a Resources folder by path on each OnGUI pass while the badge is up,
				// and OnGUI can run more than once per frame. The path must match the asset name
				// under achievements.
				picture = (Texture2D) Resources.Load ("achievements/rat1_ach", typeof (Texture2D));
				achieveText = "Rat Hunter";
			}
			if(ratIs == ratLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/rat2_ach", typeof (Texture2D));
				achieveText = "Rat Exterminator";
			}
			if(ratIs == ratLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/rat3_ach", typeof (Texture2D));
				achieveText = "Rat Daddy";
			}
		
			// The picture is centred on the virtual canvas using rat1pic's size. Example: on the
			// 1777.8-wide canvas with a 256x256 rat1pic, x = 888.9 - 128 = 760.9 and y = 500 - 128
			// = 372.
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
		
			// Title box 400 wide and centred, 50 units below the picture's bottom edge. With a
			// 256-high rat1pic, y = 500 + 128 + 50 = 678.
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
		
			// Called on each pass while the badge is up; the resetRunning guard makes only the
			// first call start a timer.
			StartCoroutine (ResetPics());
		}

		//Scorpion
		if(showSco == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				// If the rat badge is also up, this block's picture and title draw over it in the
				// same rect, and no second sound plays because the gate is already set.
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(scoIs == scoLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/scorpion1_ach", typeof (Texture2D));
				achieveText = "Scorpion Hunter";
			}
			if(scoIs == scoLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/scorpion2_ach", typeof (Texture2D));
				achieveText = "Scorpion Crusher";
			}
			if(scoIs == scoLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/scorpion3_ach", typeof (Texture2D));
				achieveText = "Scorpion King!";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}


		//Spider
		if(showSpi == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(spiIs == spiLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/spider1_ach", typeof (Texture2D));
				achieveText = "Spider Hunter";
			}
			if(spiIs == spiLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/spider2_ach", typeof (Texture2D));
				achieveText = "Spider Rider";
			}
			if(spiIs == spiLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/spider3_ach", typeof (Texture2D));
				achieveText = "Spider Master";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}

		//Mummy
		if(showMum == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(mumIs == mumLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/mummy1_ach", typeof (Texture2D));
				achieveText = "Mummy Hunter";
			}
			if(mumIs == mumLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/mummy2_ach", typeof (Texture2D));
				achieveText = "Mummy Calls";
			}
			if(mumIs == mumLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/mummy3_ach", typeof (Texture2D));
				achieveText = "Grandmaster Mummy";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}

		//goblin
		if(showGob == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(gobIs == gobLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/goblin1_ach", typeof (Texture2D));
				// Goblin textures use the paths goblin1_ach, goblins2_ach and goblins3_ach; the
				// first differs from the other two, so the names must be kept as written.
				achieveText = "Green and Mean";
			}
			if(gobIs == gobLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/goblins2_ach", typeof (Texture2D));
				achieveText = "Green blood";
			}
			if(gobIs == gobLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/goblins3_ach", typeof (Texture2D));
				achieveText = "Little Hulk!";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}

		//Grunt
		if(showGru == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(gruIs == gruLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/grunt1_ach", typeof (Texture2D));
				achieveText = "Grunt Grunt!";
			}
			if(gruIs == gruLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/grunt2_ach", typeof (Texture2D));
				achieveText = "Snort and Grunt";
			}
			if(gruIs == gruLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/grunt3_ach", typeof (Texture2D));
				achieveText = "Grunt Mastery";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}

		//Zombie
		if(showZom == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(zomIs == zomLvl1)
			{
				// With default tiers, zomIs 55 picks this first picture and title.
				picture = (Texture2D) Resources.Load ("achievements/undead1_ach", typeof (Texture2D));
				achieveText = "The Walking Dead";
			}
			if(zomIs == zomLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/undead2_ach", typeof (Texture2D));
				achieveText = "We Eat Brains";
			}
			if(zomIs == zomLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/undead3_ach", typeof (Texture2D));
				achieveText = "Braaaains!";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}

		//Spitting Plant
		if(showSpit == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(spitIs == spitLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/spitter1_ach", typeof (Texture2D));
				achieveText = "Nasty Spitter!";
			}
			if(spitIs == spitLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/spitter2_ach", typeof (Texture2D));
				achieveText = "Spit Back";
			}
			if(spitIs == spitLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/spitter3_ach", typeof (Texture2D));
				achieveText = "Spitter Hitter";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}

		//Mag Grub
		if(showMag == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(magIs == magLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/grub1_ach", typeof (Texture2D));
				achieveText = "Maggot Hunter";
			}
			if(magIs == magLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/grub2_ach", typeof (Texture2D));
				achieveText = "Squeeze Me!";
			}
			if(magIs == magLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/grub3_ach", typeof (Texture2D));
				achieveText = "Burst With Joy!";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}

		//ratmap
		if(showRatmap == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(ratmapIs == ratmapLvl1)
			{
				// Map badges draw their titles in the same 400x100 box as the other badges, so
				// longer titles rely on the skin to fit.
				picture = (Texture2D) Resources.Load ("achievements/ratquest_replay1_ach", typeof (Texture2D));
				achieveText = "Cleaning Spree";
			}
			if(ratmapIs == ratmapLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/ratquest_replay2_ach", typeof (Texture2D));
				achieveText = "Relentless Rat Hunter";
			}
			if(ratmapIs == ratmapLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/ratquest_replay3_ach", typeof (Texture2D));
				achieveText = "Passionate Cleaner!";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}

		//cryptmap
		if(showCryptmap == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(cryptmapIs == cryptmapLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/family_quest_replay1_ach", typeof (Texture2D));
				achieveText = "Coffin Master!";
			}
			if(cryptmapIs == cryptmapLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/family_quest_replay2_ach", typeof (Texture2D));
				achieveText = "Grave Digger!";
			}
			if(cryptmapIs == cryptmapLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/family_quest_replay3_ach", typeof (Texture2D));
				achieveText = "Undertaker!";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}

		//goblinmap
		if(showGoblinmap == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(goblinmapIs == goblinmapLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/Goblin_Replay_Ach1", typeof (Texture2D));
				achieveText = "Green Rage";
			}
			if(goblinmapIs == goblinmapLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/Goblin_Replay_Ach2", typeof (Texture2D));
				achieveText = "Greenery";
			}
			if(goblinmapIs == goblinmapLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/Goblin_Replay_Ach3", typeof (Texture2D));
				achieveText = "Green Till Death";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}

		//mushroommap
		if(showMushroommap == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(mushroommapIs == mushroommapLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/mushroom_quest_Ach1", typeof (Texture2D));
				achieveText = "Mushroom!";
			}
			if(mushroommapIs == mushroommapLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/mushroom_quest_Ach2", typeof (Texture2D));
				achieveText = "Shroooms";
			}
			if(mushroommapIs == mushroommapLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/mushroom_quest_Ach3", typeof (Texture2D));
				achieveText = "Shroom Harvester";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}

		//loot
		if(showLoot == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(lootIs == lootLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/loot1_ach", typeof (Texture2D));
				achieveText = "Good Eye!";
			}
			if(lootIs == lootLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/loot2_ach", typeof (Texture2D));
				achieveText = "Peek-A-Boo";
			}
			if(lootIs == lootLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/loot3_ach", typeof (Texture2D));
				achieveText = "The Watchful Eye";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//find
		if(showFind == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(findIs == findLvl1)
			{
				// The texture names for this category put the tier number after "_ach"
				// (findTrap_ach1) rather than before it, as the monster badges do (rat1_ach).
				picture = (Texture2D) Resources.Load ("achievements/findTrap_ach1", typeof (Texture2D));
				achieveText = "Trap Spotter";
			}
			if(findIs == findLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/findTrap_ach2", typeof (Texture2D));
				achieveText = "There You are!";
			}
			if(findIs == findLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/findTrap_ach3", typeof (Texture2D));
				achieveText = "Gotcha!";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}	
		
		//disable
		if(showDisable == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(disableIs == disableLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/disableTrap_ach1", typeof (Texture2D));
				achieveText = "Well done!";
			}
			if(disableIs == disableLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/disableTrap_ach2", typeof (Texture2D));
				achieveText = "Trapper";
			}
			if(disableIs == disableLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/disableTrap_ach3", typeof (Texture2D));
				achieveText = "Trap Master";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}	
		
		//chest
		if(showChest == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(chestIs == chestLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/openChest_ach1", typeof (Texture2D));
				achieveText = "Thief";
			}
			if(chestIs == chestLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/openChest_ach2", typeof (Texture2D));
				achieveText = "Master Thief!";
			}
			if(chestIs == chestLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/openChest_ach3", typeof (Texture2D));
				achieveText = "Chief Thief!";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//pass
		if(showPass == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(passIs == passLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/passTurn_ach1", typeof (Texture2D));
				achieveText = "Time is Ticking!";
			}
			if(passIs == passLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/passTurn_ach2", typeof (Texture2D));
				achieveText = "Tick-Tock!";
			}
			if(passIs == passLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/passTurn_ach3", typeof (Texture2D));
				achieveText = "What time is it?";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//healing
		if(showHealing == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			// Tested against 0 and then set to 1 in the same branch, so it runs on the first OnGUI
			// pass only. Later passes in the three-second window keep drawing the picture and
			// title fields it set.
			if(healingIs >= healingLvl1 && healcopper == 0)
			{
				picture = (Texture2D) Resources.Load ("achievements/heal1_ach", typeof (Texture2D));
				healcopper = 1;
				//set when complete
				PlayerPrefs.SetInt(_PlayerName + " healcopper", 1);
				achieveText = "Doctor!";
			}
			// Not else-if. With healingIs 800 and all three flags 0, all three branches run in one
			// pass and all three flags are saved. The last one, heal3 with Healer of Wounds, is
			// what gets drawn, so the lower two tiers never appear on their own.
			if(healingIs >= healingLvl2 && healsilver == 0)
			{
				picture = (Texture2D) Resources.Load ("achievements/heal2_ach", typeof (Texture2D));
				healsilver = 1;
				//set when complete
				PlayerPrefs.SetInt(_PlayerName + " healsilver", 1);
				achieveText = "Priest!";
			}
			// Example: healingIs 760, healcopper 1, healsilver 1, healgold 0. Only this branch
			// runs; it saves healgold 1, after which Update's raise test can no longer be true.
			if(healingIs >= healingLvl3 && healgold == 0)
			{
				picture = (Texture2D) Resources.Load ("achievements/heal3_ach", typeof (Texture2D));
				healgold = 1;
				//set when complete
				PlayerPrefs.SetInt(_PlayerName + " healgold", 1);
				achieveText = "Healer of Wounds";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//hunting
		if(showHunting == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(huntingIs == huntingLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/hunting1_ach", typeof (Texture2D));
				achieveText = "Hunter";
			}
			if(huntingIs == huntingLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/hunting2_ach", typeof (Texture2D));
				achieveText = "Hunting and Skinning";
			}
			if(huntingIs == huntingLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/hunting3_ach", typeof (Texture2D));
				achieveText = "Monster Hunter Supreme";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//trapdie
		if(showTrapdie == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(trapdieIs == trapdieLvl1)
			{
				// With default tiers this branch is taken when trapdieIs is exactly 3.
				picture = (Texture2D) Resources.Load ("achievements/deathTrap_ach1", typeof (Texture2D));
				achieveText = "Oooops!";
			}
			if(trapdieIs == trapdieLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/deathTrap_ach2", typeof (Texture2D));
				achieveText = "Come on now!!";
			}
			if(trapdieIs == trapdieLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/deathTrap_ach3", typeof (Texture2D));
				achieveText = "Seriously!?";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//fire
		if(showFire == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(fireIs == fireLvl1)
			{
				// With default tiers this branch is taken at fireIs 10; 35 and 85 pick the next
				// two.
				picture = (Texture2D) Resources.Load ("achievements/fireElemental_ach1", typeof (Texture2D));
				achieveText = "Burn Baby!";
			}
			if(fireIs == fireLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/fireElemental_ach2", typeof (Texture2D));
				achieveText = "Burns Like Hell!";
			}
			if(fireIs == fireLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/fireElemental_ach3", typeof (Texture2D));
				achieveText = "That is Hot!";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//water
		if(showWater == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(waterIs == waterLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/waterElemental_ach1", typeof (Texture2D));
				achieveText = "Sure is Wet";
			}
			if(waterIs == waterLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/waterElemental_ach2", typeof (Texture2D));
				achieveText = "Holy Diver";
			}
			if(waterIs == waterLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/waterElemental_ach3", typeof (Texture2D));
				achieveText = "Are You a Fish?";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//air
		if(showAir == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(airIs == airLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/windElemental_ach1", typeof (Texture2D));
				achieveText = "Take a Breeze";
			}
			if(airIs == airLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/windElemental_ach2", typeof (Texture2D));
				achieveText = "Fresh Air";
			}
			if(airIs == airLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/windElemental_ach3", typeof (Texture2D));
				achieveText = "Windy";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//earth
		if(showEarth == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(earthIs == earthLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/earthElemental_ach1", typeof (Texture2D));
				achieveText = "Smell The Dust!";
			}
			if(earthIs == earthLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/earthElemental_ach2", typeof (Texture2D));
				achieveText = "Mother Earth";
			}
			if(earthIs == earthLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/earthElemental_ach3", typeof (Texture2D));
				achieveText = "Earthling";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//sword
		if(showSword == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(swordIs == swordLvl1)
			{
				// With default tiers this branch is taken at swordIs 200.
				picture = (Texture2D) Resources.Load ("achievements/sword_ach1", typeof (Texture2D));
				achieveText = "Heart Of Steal!";
			}
			if(swordIs == swordLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/sword_ach2", typeof (Texture2D));
				achieveText = "Hail and Kill";
			}
			if(swordIs == swordLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/sword_ach3", typeof (Texture2D));
				achieveText = "The Warriors Prayer";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//blunt
		if(showBlunt == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(bluntIs == bluntLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/blunt_ach1", typeof (Texture2D));
				achieveText = "Blunt";
			}
			if(bluntIs == bluntLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/blunt_ach2", typeof (Texture2D));
				achieveText = "Whoosh!";
			}
			if(bluntIs == bluntLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/blunt_ach3", typeof (Texture2D));
				achieveText = "BAM!";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//axe
		if(showAxe == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(axeIs == axeLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/axe_ach1", typeof (Texture2D));
				achieveText = "Wood Shop";
			}
			if(axeIs == axeLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/axe_ach2", typeof (Texture2D));
				achieveText = "Sharp As A Razor Blade!";
			}
			if(axeIs == axeLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/axe_ach3", typeof (Texture2D));
				achieveText = "Timber!";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//bow
		if(showBow == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(bowIs == bowLvl1)
			{
				picture = (Texture2D) Resources.Load ("achievements/bow_ach1", typeof (Texture2D));
				achieveText = "Good shot!";
			}
			if(bowIs == bowLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/bow_ach2", typeof (Texture2D));
				achieveText = "Bullseye";
			}
			if(bowIs == bowLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/bow_ach3", typeof (Texture2D));
				achieveText = "Robin Hood!";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			StartCoroutine (ResetPics());
		}
		
		//crossbow
		if(showXbow == true)
		{
			//sound - once trigger for sound
			if(onesound == false)
			{
				AudioSource.PlayClipAtPoint(sound, transform.position, sampleVolume);
				onesound = true;
			}
			
			if(xbowIs == xbowLvl1)
			{
				// Last block drawn, so when several badges are up at once the crossbow badge ends
				// up on top.
				picture = (Texture2D) Resources.Load ("achievements/crossbow_ach1", typeof (Texture2D));
				achieveText = "A Steady Hand";
			}
			if(xbowIs == xbowLvl2)
			{
				picture = (Texture2D) Resources.Load ("achievements/crossbow_ach2", typeof (Texture2D));
				achieveText = "Cattle Gun";
			}
			if(xbowIs == xbowLvl3)
			{
				picture = (Texture2D) Resources.Load ("achievements/crossbow_ach3", typeof (Texture2D));
				achieveText = "Accomplished Marksman";
			}
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -rat1pic.width / 2, nativeVerticalResolution / 2 - rat1pic.height/2,
			                   rat1pic.width, rat1pic.height),picture);
			
			GUI.Label(new Rect(GUIhorizontalResolution / 2 -200, nativeVerticalResolution / 2 + rat1pic.height / 2 + 50,
			                   400, 100), achieveText);
			
			// Like every block above, it only starts a timer if none is waiting; otherwise it
			// joins the one already running.
			StartCoroutine (ResetPics());
		}
	}

	/// <summary>
	/// Started from OnGUI. StartCoroutine runs the body at once up to its first yield, so
	/// resetRunning is already true when OnGUI makes its next call, and that call exits.
	/// </summary>
	public IEnumerator ResetPics()
	{
		// Repeated starts during the wait end here without touching any flag.
		if(resetRunning) yield break;
		resetRunning = true;
		// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the badges stay up until
		// time runs again.
		yield return new WaitForSeconds (3);

		// All show flags are lowered together, not only the one that started the timer. A badge
		// raised 2.5 seconds into a window is shown for about half a second and without a sound of
		// its own.
		showRat = false;
		showGob = false;
		showSco = false;
		showSpi = false;
		showMum = false;
		showGru = false;
		showZom = false;
		showSpit = false;
		showMag = false;
		
		// Re-arms the shared sound gate, so the next badge raised after this plays the clip again.
		onesound = false;

		//maps from quest
		showRatmap = false;
		showCryptmap = false;
		showGoblinmap = false;
		showMushroommap = false;

		// Lowering show flags leaves the announced marks untouched, so a counter still resting on
		// a tier is not raised again by the next Update.
		showLoot = false;
		showFind = false;
		showDisable = false;
		showChest = false;
		showPass = false;
		showHealing = false;
		showHunting = false;
		showTrapdie = false;
		showFire = false;
		showWater = false;
		showAir = false;
		showEarth = false;
		showSword = false;
		showBlunt = false;
		showAxe = false;
		showBow = false;
		showXbow = false;
		// Cleared last, after every flag is down, so the next badge OnGUI draws starts a fresh
		// three-second window.
		resetRunning = false;
	}
}
