/*
 * Runs an in-game pause overlay drawn with Unity's immediate-mode GUI. Escape or PauseButton
 * slides a 1024-unit panel in with an iTween value tween, freezes time once the slide ends, and
 * slides it back out on the next toggle. The panel switches between four screens by the menu
 * string: a start screen with a quit prompt, an achievements browser, visual settings and sound
 * settings. Most choices are held in fields and only reach the static mind state, QualitySettings,
 * Screen or PlayerPrefs through OK, Back, unpause or quit. Achievements are rebuilt from
 * per-player PlayerPrefs counters by FillArray each time that screen opens, and confirming quit
 * saves, then BackToMenu loads the main menu scene and destroys this object.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class PauseMenu : MonoBehaviour
{
    /// <summary>
    /// Height of the virtual canvas that every GUI rect is laid out in. OnGUI scales by
    /// Screen.height divided by this value, so with 1000 and a 1080-pixel-high screen one layout
    /// unit is 1.08 pixels.
    /// </summary>
    public float nativeVerticalResolution = 1000f;
    /// <summary>
    /// Player number copied from mind in Start. It prefixes every PlayerPrefs key this class reads
    /// or writes; string concatenation turns player 2 plus " MusicVolume" into the key "2
    /// MusicVolume".
    /// </summary>
    private int _PlayerName;
    /// <summary>
    /// Found by the name platz1 in Start, and only when the active quest is not Town. The Visual
    /// menu's OK sends it PositionOnScreen under the same condition after the resolution changes.
    /// </summary>
    public GameObject platz;
    /// <summary>
    /// Ids of earned achievements, cleared and refilled by FillArray in ascending id order. OnGUI
    /// maps the id at achCounter to a texture.
    /// </summary>
    public UnityScript.Lang.Array achArray = new UnityScript.Lang.Array();
    /// <summary>
    /// Index into achArray of the achievement on screen. The browser's arrows wrap it inside
    /// 0..alength.
    /// </summary>
    public int achCounter = 0;
    /// <summary>
    /// Last browse step: 1 after plus, -1 after minus, 0 before any press. When the entry at
    /// achCounter is null, OnGUI keeps stepping in this direction.
    /// </summary>
    public int direction = 0;
    /// <summary>
    /// Last valid index of achArray, set by FillArray to its length minus one. A value of -1 means
    /// nothing is earned and makes OnGUI show the empty message instead of the browser.
    /// </summary>
    public int alength = 0;
    /// <summary>
    /// Effects volume in 0..1, held here while the sound screen edits it in steps of 0.1. It
    /// reaches mind.sfx_volume only on the sound screen's Back or on unpause through Escape or
    /// PauseButton.
    /// </summary>
    public float sampleVolume = 1f;
    /// <summary>
    /// Music volume in 0..1, also stepped by 0.1. Unlike the effects volume, every change is pushed
    /// to mind.music_volume at once.
    /// </summary>
    public float musicVolume = 0.5f;
    /// <summary>
    /// MessageSkin is the normal skin for panel contents. BigSkin is swapped in for titles and a
    /// few buttons, and OnGUI switches back after each of those.
    /// </summary>
    public GUISkin MessageSkin = null;
    public GUISkin BigSkin = null;
    /// <summary>
    /// button_click_sound plays on almost every menu button at sampleVolume. sampleClip previews a
    /// new effects level, and the banner clips play when the panel starts moving up or down.
    /// </summary>
    public AudioClip button_click_sound = null;
    public AudioClip sampleClip = null;
    public AudioClip musicClip = null;
    public AudioClip banner_up_sound = null;
    public AudioClip banner_down_sound = null;
    /// <summary>
    /// Set by PauseButton and consumed by the next Update, where it toggles the menu exactly as
    /// Escape does.
    /// </summary>
    public bool pausebuttonnew = false;
    /// <summary>
    /// True from the moment the menu opens until the slide-down tween completes and InventoryDown
    /// clears it. OnGUI draws nothing while it is false.
    /// </summary>
    public bool showMe = false;
    /// <summary>
    /// Name of the screen drawn inside the panel. OnGUI compares it against Startmenu,
    /// Achievementsmenu, Visualmenu and Soundmenu, and opening the menu resets it to Startmenu.
    /// </summary>
    public string menu;
    /// <summary>
    /// Textures drawn on the OnGUI buttons and labels, assigned from outside this class.
    /// </summary>
    public Texture2D backToGameButton = null;
    public Texture2D quitToTitleButton = null;
    public Texture2D visualOptionsButton = null;
    public Texture2D achievementButton = null;
    public Texture2D soundOptionsButton = null;
    public Texture2D background = null;
    public Texture2D radioEnabled = null;
    public Texture2D radioDisabled = null;
    public Texture2D yesButton = null;
    public Texture2D noButton = null;
    public Texture2D plusButton = null;
    public Texture2D minusButton = null;
    public Texture2D okButton = null;
    public Texture2D backButton = null;
    public Texture2D resolutionBackground = null;
    /// <summary>
    /// Vertical offset of the panel, written by the tween through BackgroundMove. 1174 parks the
    /// panel below the canvas and 0 centres it, so Start resets it to 1174.
    /// </summary>
    private int tween_inv1_y = 1174;
    /// <summary>
    /// True once an upward slide has started and false once a downward one has. BannerUpAndDown
    /// checks it so that a repeated up or down request does nothing.
    /// </summary>
    private bool up = false;
    public Vector2 res;
    /// <summary>
    /// Screen.currentResolution captured in Start, used only to find its index in resolutions.
    /// </summary>
    public Resolution lastRes;
    /// <summary>
    /// Highest valid index into resolutions. Start counts it up from -1, so it ends at Length - 1,
    /// and the resolution arrows wrap between 0 and this value.
    /// </summary>
    public int wieviele = 0;
    /// <summary>
    /// Index of the resolution shown and applied by the Visual menu. Start points it at the last
    /// entry equal to lastRes; if no entry matches it stays at 0.
    /// </summary>
    public int stelle = 0;
    public Resolution[] resolutions = null;
    /// <summary>
    /// Pending visual settings. Radio clicks in OnGUI change only these flags, and nothing reaches
    /// QualitySettings, Screen or mind until OK is pressed.
    /// </summary>
    public bool toggle_fullscreen = false;
    public bool toggle_fastest = false;
    public bool toggle_fast = false;
    public bool toggle_simple = false;
    public bool toggle_good = false;
    public bool toggle_beautiful = false;
    public bool toggle_fantastic = false;
    /// <summary>
    /// Action button placement pair, kept opposite to each other. Start and, during a quest start,
    /// Update copy them from mind.actionButtonsTop; OK writes them back.
    /// </summary>
    public bool toggle_ButtonsUP = false;
    public bool toggle_ButtonsDown = false;
    /// <summary>
    /// Set by the quit button to show the confirmation prompt. While it is set, the other
    /// start-screen buttons ignore clicks.
    /// </summary>
    public bool quit = false;
    /// <summary>
    /// Set by the Yes button. Update then starts BackToMenu on every frame that finds it set; the
    /// No button clears it.
    /// </summary>
    public bool quitYES = false;
    /// <summary>
    /// Texture picked for the current achievement id. An id without a texture branch leaves the
    /// previous picture on screen.
    /// </summary>
    public Texture2D showpic;
    /// <summary>
    /// Only its width and height are read, to size and centre the achievement picture.
    /// </summary>
    public Texture2D rat1pic;
    /// <summary>
    /// Thresholds for the three tiers of each achievement family, compared with &gt;= in FillArray.
    /// A tier is earned once its PlayerPrefs counter reaches that value; for example, 60 rat kills
    /// pass ratLvl1 (25) and ratLvl2 (50) but not ratLvl3 (75).
    /// </summary>
    public int ratLvl1 = 25;
    public int ratLvl2 = 50;
    public int ratLvl3 = 75;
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
    public int zomLvl1 = 55;
    public int zomLvl2 = 111;
    public int zomLvl3 = 222;
    public int spitLvl1 = 25;
    public int spitLvl2 = 50;
    public int spitLvl3 = 75;
    public int magLvl1 = 25;
    public int magLvl2 = 50;
    public int magLvl3 = 75;
    public int lootLvl1 = 50;
    public int lootLvl2 = 150;
    public int lootLvl3 = 250;
    public int findLvl1 = 50;
    public int findLvl2 = 100;
    public int findLvl3 = 150;
    public int disableLvl1 = 50;
    public int disableLvl2 = 100;
    public int disableLvl3 = 150;
    public int chestLvl1 = 25;
    public int chestLvl2 = 50;
    public int chestLvl3 = 75;
    public int trapdieLvl1 = 3;
    public int trapdieLvl2 = 10;
    public int trapdieLvl3 = 20;
    public int passLvl1 = 111;
    public int passLvl2 = 333;
    public int passLvl3 = 666;
    public int healingLvl1 = 500;
    public int healingLvl2 = 1250;
    public int healingLvl3 = 2500;
    public int huntingLvl1 = 50;
    public int huntingLvl2 = 100;
    public int huntingLvl3 = 200;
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
    public int ratmapLvl1 = 3;
    public int ratmapLvl2 = 6;
    public int ratmapLvl3 = 12;
    public int cryptmapLvl1 = 3;
    public int cryptmapLvl2 = 6;
    public int cryptmapLvl3 = 12;
    public int goblinmapLvl1 = 3;
    public int goblinmapLvl2 = 6;
    public int goblinmapLvl3 = 12;
    public int mushroommapLvl1 = 3;
    public int mushroommapLvl2 = 6;
    public int mushroommapLvl3 = 12;
    
    /// <summary>
    /// Records the state that the menus edit, so each screen opens showing the settings in effect:
    /// both volumes from mind, the resolution list and the current entry's index, the quality and
    /// fullscreen flags, and the action button placement.
    /// </summary>
    public virtual void Start ()
    {
        _PlayerName = mind.playerNumber;
        // platz is looked up only outside Town. The one place that messages it checks the same
        // condition.
        if (mind.playerActiveQuest != "Town")
            platz = (GameObject)GameObject.Find("platz1");
        
        // The panel starts parked below the canvas so the first slide-up starts from offscreen.
        tween_inv1_y = 1174;
        musicVolume = mind.music_volume;
        sampleVolume = mind.sfx_volume;
        lastRes = Screen.currentResolution;
        resolutions = Screen.resolutions;
        // Starting at -1 makes wieviele end at the last index. With three resolutions it ends at
        // 2, and if the middle entry equals lastRes, stelle becomes 1.
        wieviele = -1;
        int i = 0;
        Resolution[] allResolutions = resolutions;
        for (; i < allResolutions.Length; i++)
        {
            Resolution res = allResolutions[i];
            wieviele++;
            if (lastRes.Equals(res))
                stelle = wieviele;
        }
        
        // Exactly one quality flag is set for levels 0 to 5. A level outside that range leaves all
        // six false, and OK then applies no quality level.
        if (QualitySettings.GetQualityLevel() == 0)
            toggle_fastest = true;
        
        if (QualitySettings.GetQualityLevel() == 1)
            toggle_fast = true;
        
        if (QualitySettings.GetQualityLevel() == 2)
            toggle_simple = true;
        
        if (QualitySettings.GetQualityLevel() == 3)
            toggle_good = true;
        
        if (QualitySettings.GetQualityLevel() == 4)
            toggle_beautiful = true;
        
        if (QualitySettings.GetQualityLevel() == 5)
            toggle_fantastic = true;
        
        // Left false when windowed, so the fullscreen radio starts off.
        if (Screen.fullScreen)
            toggle_fullscreen = true;
        
        // Copies the shared placement flag into the two radio flags, keeping exactly one of them
        // set.
        if (mind.actionButtonsTop)
        {
            toggle_ButtonsUP = true;
            toggle_ButtonsDown = false;
        }
        else
        {
            toggle_ButtonsUP = false;
            toggle_ButtonsDown = true;
        }
    }
    
    /// <summary>
    /// Each frame, handles the pause toggle from Escape or PauseButton, re-mirrors the action
    /// button flags while mind.questStart is set, and runs the exit coroutine once quit has been
    /// confirmed.
    /// </summary>
    public virtual void Update ()
    {
        // While mind.questStart is set, both action button flags are overwritten every frame from
        // mind. A radio choice on the Visual menu that OK has not yet stored is therefore reset
        // here.
        if (mind.questStart)
        {
            if (mind.actionButtonsTop)
            {
                toggle_ButtonsUP = true;
                toggle_ButtonsDown = false;
            }
            else
            {
                toggle_ButtonsUP = false;
                toggle_ButtonsDown = true;
            }
        }
        
        // Escape and the PauseButton flag share one toggle. The flag is cleared first so that one
        // request toggles only once.
        if (Input.GetKeyDown(KeyCode.Escape) || pausebuttonnew)
        {
            pausebuttonnew = false;
            // Opening: start the slide-up, mark the menu as shown here and in mind, and land on
            // the start screen. Time is not frozen here but by Pause when the tween completes.
            if (!showMe)
            {
                BannerUpAndDown("up");
                showMe = true;
                mind.showPause = true;
                menu = "Startmenu";
            }
            else
            {
                // Closing: time scale goes back to 1 before the slide-down starts, and both
                // volumes are pushed to mind with change_audio raised. showMe stays true until
                // InventoryDown runs, so a press during the slide lands here again and
                // BannerUpAndDown ignores it because up is already false.
                Time.timeScale = 1f;
                BannerUpAndDown("down");
                mind.change_audio = true;
                mind.music_volume = musicVolume;
                mind.sfx_volume = sampleVolume;
            }
        }
        
        // Checked every frame, so a new BackToMenu coroutine starts on each frame while the flag
        // stays set. The first one to finish destroys this object, which stops the rest.
        if (quitYES)
            StartCoroutine(BackToMenu());
    }
    
    /// <summary>
    /// Draws the panel while showMe is true, with one block per screen chosen by menu. Buttons act
    /// in the same OnGUI pass that draws them, so changing menu takes effect from the next GUI
    /// pass.
    /// </summary>
    public virtual void OnGUI ()
    {
        // A negative depth draws this GUI above GUI with higher depth values.
        GUI.depth = -2;
        // Scales all GUI so layout happens on a canvas nativeVerticalResolution units tall. Its
        // width in those units follows the aspect ratio; for example, 1920x1080 gives 1000 / 1080
        // * 1920 ≈ 1777.8.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1));
        float nativeHorizontalResolution = nativeVerticalResolution / Screen.height * Screen.width;
        if (showMe)
        {
            GUI.skin = MessageSkin;
            // Centres a 1024x1024 group horizontally and shifts it down by tween_inv1_y. With 1000
            // units the top sits at 500 - 512 + 1174 = 1162 when parked, below the visible 1000,
            // and at -12 when fully up. All later rects are relative to this group.
            GUI.BeginGroup(new Rect(nativeHorizontalResolution / 2 - 512, nativeVerticalResolution / 2 - 512 + tween_inv1_y, 1024, 1024));
            if (menu == "Startmenu")
            {
                GUI.skin = BigSkin;
                GUI.Label(new Rect(437, 250, 150, 50), "PAUSE");
                GUI.skin = MessageSkin;
                // Here the button is drawn before !quit is tested, so it stays visible but inert
                // during the quit prompt. The sound and achievement buttons test !quit first and
                // are not drawn at all while the prompt shows.
                if (GUI.Button(new Rect(384, 350, 256, 64), backToGameButton) && !quit)
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    // Unlike the Escape path, this close does not copy the volumes to mind. The
                    // Sound menu's Back button has already done that when it was used.
                    Time.timeScale = 1f;
                    BannerUpAndDown("down");
                }
                
                if (GUI.Button(new Rect(384, 430, 256, 64), visualOptionsButton) && !quit)
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    menu = "Visualmenu";
                }
                
                if (!quit && GUI.Button(new Rect(384, 510, 256, 64), soundOptionsButton))
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    menu = "Soundmenu";
                }
                
                if (!quit && GUI.Button(new Rect(384, 590, 256, 64), achievementButton))
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    // The list is rebuilt from PlayerPrefs on every visit, and browsing restarts
                    // at the first earned achievement.
                    achCounter = 0;
                    FillArray();
                    menu = "Achievementsmenu";
                }
                
                // The quit button stays active during the prompt. Pressing it again only replays
                // the click.
                if (GUI.Button(new Rect(384, 700, 256, 64), quitToTitleButton))
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    if (!quit)
                        quit = true;
                }
                
                if (quit)
                {
                    // The prompt is drawn after the start buttons so it appears over them.
                    GUI.Label(new Rect(212, 400, 600, 300), background);
                    GUI.Label(new Rect(312, 500, 400, 50), "Are You Sure?");
                    if (GUI.Button(new Rect(292, 550, 200, 100), yesButton))
                    {
                        AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                        Camera.main.gameObject.SendMessage("fadeOut");
                        // Taken from this object or its children. It is used only outside Town.
                        Load_and_Save ls = (Load_and_Save)GetComponentInChildren(typeof(Load_and_Save));
                        // In Town only the two quest keys are written under the player prefix.
                        // Elsewhere the save is left to SaveHero.
                        if (mind.playerActiveQuest == "Town")
                        {
                            PlayerPrefs.SetString(_PlayerName + " ActiveQuest", mind.playerActiveQuest);
                            PlayerPrefs.SetString(_PlayerName + " LastQuest", mind.playerLastQuest);
                        }
                        else
                        {
                            ls.SaveHero();
                        }
                        
                        // quitYES hands the exit to Update and BackToMenu. Meanwhile time is
                        // unfrozen and the panel slides down while the camera fades.
                        quitYES = true;
                        Time.timeScale = 1f;
                        BannerUpAndDown("down");
                    }
                    
                    if (GUI.Button(new Rect(532, 550, 200, 100), noButton))
                    {
                        AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                        // Clearing both flags dismisses the prompt and makes the other
                        // start-screen buttons respond again.
                        quit = false;
                        quitYES = false;
                    }
                }
            }
            
            if (menu == "Achievementsmenu")
            {
                GUI.skin = BigSkin;
                GUI.Label(new Rect(347, 250, 330, 50), "Achievements");
                GUI.skin = MessageSkin;
                // alength is -1 when nothing is earned, which selects the empty message below
                // instead of the browser.
                if (alength >= 0)
                {
                    if (achArray[achCounter] != null)
                    {
                        // Each id produced by FillArray is tested against the ids that have a
                        // texture under Resources/achievements. Ids without a branch here, such as
                        // 19 to 21 or 28 to 60, leave showpic unchanged.
                        if ((int)achArray[achCounter] == 1)
                            showpic = (Texture2D)Resources.Load("achievements/rat1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 2)
                            showpic = (Texture2D)Resources.Load("achievements/rat2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 3)
                            showpic = (Texture2D)Resources.Load("achievements/rat3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 4)
                            showpic = (Texture2D)Resources.Load("achievements/spider1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 5)
                            showpic = (Texture2D)Resources.Load("achievements/spider2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 6)
                            showpic = (Texture2D)Resources.Load("achievements/spider3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 7)
                            showpic = (Texture2D)Resources.Load("achievements/scorpion1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 8)
                            showpic = (Texture2D)Resources.Load("achievements/scorpion2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 9)
                            showpic = (Texture2D)Resources.Load("achievements/scorpion3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 10)
                            showpic = (Texture2D)Resources.Load("achievements/mummy1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 11)
                            showpic = (Texture2D)Resources.Load("achievements/mummy2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 12)
                            showpic = (Texture2D)Resources.Load("achievements/mummy3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 13)
                            showpic = (Texture2D)Resources.Load("achievements/goblin1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 14)
                            showpic = (Texture2D)Resources.Load("achievements/goblins2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 15)
                            showpic = (Texture2D)Resources.Load("achievements/goblins3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 16)
                            showpic = (Texture2D)Resources.Load("achievements/grunt1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 17)
                            showpic = (Texture2D)Resources.Load("achievements/grunt2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 18)
                            showpic = (Texture2D)Resources.Load("achievements/grunt3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 22)
                            showpic = (Texture2D)Resources.Load("achievements/spitter1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 23)
                            showpic = (Texture2D)Resources.Load("achievements/spitter2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 24)
                            showpic = (Texture2D)Resources.Load("achievements/spitter3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 25)
                            showpic = (Texture2D)Resources.Load("achievements/grub1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 26)
                            showpic = (Texture2D)Resources.Load("achievements/grub2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 27)
                            showpic = (Texture2D)Resources.Load("achievements/grub3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 61)
                            showpic = (Texture2D)Resources.Load("achievements/undead1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 62)
                            showpic = (Texture2D)Resources.Load("achievements/undead2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 63)
                            showpic = (Texture2D)Resources.Load("achievements/undead3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 64)
                            showpic = (Texture2D)Resources.Load("achievements/ratquest_replay1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 65)
                            showpic = (Texture2D)Resources.Load("achievements/ratquest_replay2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 66)
                            showpic = (Texture2D)Resources.Load("achievements/ratquest_replay3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 67)
                            showpic = (Texture2D)Resources.Load("achievements/family_quest_replay1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 68)
                            showpic = (Texture2D)Resources.Load("achievements/family_quest_replay2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 69)
                            showpic = (Texture2D)Resources.Load("achievements/family_quest_replay3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 70)
                            showpic = (Texture2D)Resources.Load("achievements/Goblin_Replay_Ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 71)
                            showpic = (Texture2D)Resources.Load("achievements/Goblin_Replay_Ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 72)
                            showpic = (Texture2D)Resources.Load("achievements/Goblin_Replay_Ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 73)
                            showpic = (Texture2D)Resources.Load("achievements/mushroom_quest_Ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 74)
                            showpic = (Texture2D)Resources.Load("achievements/mushroom_quest_Ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 75)
                            showpic = (Texture2D)Resources.Load("achievements/mushroom_quest_Ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 124)
                            showpic = (Texture2D)Resources.Load("achievements/loot1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 125)
                            showpic = (Texture2D)Resources.Load("achievements/loot2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 126)
                            showpic = (Texture2D)Resources.Load("achievements/loot3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 127)
                            showpic = (Texture2D)Resources.Load("achievements/findTrap_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 128)
                            showpic = (Texture2D)Resources.Load("achievements/findTrap_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 129)
                            showpic = (Texture2D)Resources.Load("achievements/findTrap_ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 130)
                            showpic = (Texture2D)Resources.Load("achievements/disableTrap_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 131)
                            showpic = (Texture2D)Resources.Load("achievements/disableTrap_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 132)
                            showpic = (Texture2D)Resources.Load("achievements/disableTrap_ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 133)
                            showpic = (Texture2D)Resources.Load("achievements/openChest_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 134)
                            showpic = (Texture2D)Resources.Load("achievements/openChest_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 135)
                            showpic = (Texture2D)Resources.Load("achievements/openChest_ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 136)
                            showpic = (Texture2D)Resources.Load("achievements/passTurn_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 137)
                            showpic = (Texture2D)Resources.Load("achievements/passTurn_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 138)
                            showpic = (Texture2D)Resources.Load("achievements/passTurn_ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 139)
                            showpic = (Texture2D)Resources.Load("achievements/hunting1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 140)
                            showpic = (Texture2D)Resources.Load("achievements/hunting2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 141)
                            showpic = (Texture2D)Resources.Load("achievements/hunting3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 142)
                            showpic = (Texture2D)Resources.Load("achievements/waterElemental_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 143)
                            showpic = (Texture2D)Resources.Load("achievements/waterElemental_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 144)
                            showpic = (Texture2D)Resources.Load("achievements/waterElemental_ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 145)
                            showpic = (Texture2D)Resources.Load("achievements/fireElemental_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 146)
                            showpic = (Texture2D)Resources.Load("achievements/fireElemental_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 147)
                            showpic = (Texture2D)Resources.Load("achievements/fireElemental_ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 148)
                            showpic = (Texture2D)Resources.Load("achievements/earthElemental_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 149)
                            showpic = (Texture2D)Resources.Load("achievements/earthElemental_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 150)
                            showpic = (Texture2D)Resources.Load("achievements/earthElemental_ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 151)
                            showpic = (Texture2D)Resources.Load("achievements/windElemental_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 152)
                            showpic = (Texture2D)Resources.Load("achievements/windElemental_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 153)
                            showpic = (Texture2D)Resources.Load("achievements/windElemental_ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 154)
                            showpic = (Texture2D)Resources.Load("achievements/bow_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 155)
                            showpic = (Texture2D)Resources.Load("achievements/bow_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 156)
                            showpic = (Texture2D)Resources.Load("achievements/bow_ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 157)
                            showpic = (Texture2D)Resources.Load("achievements/crossbow_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 158)
                            showpic = (Texture2D)Resources.Load("achievements/crossbow_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 159)
                            showpic = (Texture2D)Resources.Load("achievements/crossbow_ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 160)
                            showpic = (Texture2D)Resources.Load("achievements/sword_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 161)
                            showpic = (Texture2D)Resources.Load("achievements/sword_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 162)
                            showpic = (Texture2D)Resources.Load("achievements/sword_ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 163)
                            showpic = (Texture2D)Resources.Load("achievements/axe_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 164)
                            showpic = (Texture2D)Resources.Load("achievements/axe_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 165)
                            showpic = (Texture2D)Resources.Load("achievements/axe_ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 166)
                            showpic = (Texture2D)Resources.Load("achievements/blunt_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 167)
                            showpic = (Texture2D)Resources.Load("achievements/blunt_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 168)
                            showpic = (Texture2D)Resources.Load("achievements/blunt_ach3", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 169)
                            showpic = (Texture2D)Resources.Load("achievements/heal1_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 170)
                            showpic = (Texture2D)Resources.Load("achievements/heal2_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 171)
                            showpic = (Texture2D)Resources.Load("achievements/heal3_ach", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 172)
                            showpic = (Texture2D)Resources.Load("achievements/deathTrap_ach1", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 173)
                            showpic = (Texture2D)Resources.Load("achievements/deathTrap_ach2", typeof(Texture2D));
                        
                        if ((int)achArray[achCounter] == 174)
                            showpic = (Texture2D)Resources.Load("achievements/deathTrap_ach3", typeof(Texture2D));
                    }
                    else
                    {
                        // A null entry is skipped in the direction of the last step, wrapping at
                        // either end: forward from alength goes to 0, and back from 0 goes to
                        // alength. With direction 0 the counter stays put.
                        if (achCounter == alength && direction == 1 || achCounter == 0 && direction == -1)
                        {
                            if (direction == 1)
                                achCounter = 0;
                            
                            if (direction == -1)
                                achCounter = alength;
                        }
                        else
                        {
                            achCounter += direction;
                        }
                    }
                    
                    // Centred on the group's 1024-unit width using rat1pic's size, whichever
                    // texture is shown.
                    GUI.Label(new Rect(512 - rat1pic.width / 2, 300, rat1pic.width, rat1pic.height), showpic);
                    if (GUI.Button(new Rect(327, 575, 64, 64), minusButton))
                    {
                        AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                        // Minus wraps from 0 to alength. With three achievements (alength 2)
                        // repeated presses go 0 → 2 → 1 → 0.
                        if (achCounter == 0)
                            achCounter = alength;
                        else
                            --achCounter;
                        
                        direction = -1;
                    }
                    
                    if (GUI.Button(new Rect(652, 575, 64, 64), plusButton))
                    {
                        AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                        // Plus wraps from alength back to 0, so with alength 2 presses go 0 → 1 →
                        // 2 → 0.
                        if (achCounter == alength)
                            achCounter = 0;
                        else
                            achCounter++;
                        
                        direction = 1;
                    }
                }
                else
                {
                    GUI.Label(new Rect(112, 500, 800, 50), "You Haven't Earned Any Achievements Yet!");
                }
                
                // Back returns to the start screen. achCounter is reset and the list rebuilt the
                // next time the screen is opened.
                if (GUI.Button(new Rect(384, 700, 256, 64), backButton))
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    menu = "Startmenu";
                }
            }
            
            if (menu == "Visualmenu")
            {
                GUI.skin = BigSkin;
                GUI.Label(new Rect(347, 230, 330, 50), "Visual Options");
                GUI.skin = MessageSkin;
                // Drawn as a button only to show its background texture. The click result is
                // ignored.
                GUI.Button(new Rect(384, 300, 256, 64), resolutionBackground);
                // Shows the entry at stelle, for example 1920x1080, which is the pending choice
                // and not necessarily the current screen size.
                GUI.Label(new Rect(384, 310, 256, 50), string.Empty + resolutions[stelle].width + "x" + resolutions[stelle].height);
                // The arrows wrap stelle between 0 and wieviele. Nothing is applied until OK.
                if (GUI.Button(new Rect(314, 300, 63, 63), minusButton))
                {
                    if (stelle == 0)
                        stelle = wieviele;
                    else
                        --stelle;
                    
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                }
                
                if (GUI.Button(new Rect(647, 300, 63, 63), plusButton))
                {
                    if (stelle == wieviele)
                        stelle = 0;
                    else
                        ++stelle;
                    
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                }
                
                GUI.skin = MessageSkin;
                // A selected quality radio is drawn with the enabled texture as an inert button.
                // Clicking a disabled one selects it and clears the other five, so at most one
                // quality flag is set.
                if (toggle_fastest)
                    GUI.Button(new Rect(262, 380, 63, 63), radioEnabled);
                else if (GUI.Button(new Rect(262, 380, 63, 63), radioDisabled))
                {
                    toggle_fastest = true;
                    toggle_fast = false;
                    toggle_simple = false;
                    toggle_good = false;
                    toggle_beautiful = false;
                    toggle_fantastic = false;
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                }
                
                GUI.Label(new Rect(322, 390, 100, 50), "Fastest");
                if (toggle_fast)
                    GUI.Button(new Rect(480, 380, 63, 63), radioEnabled);
                else if (GUI.Button(new Rect(480, 380, 63, 63), radioDisabled))
                {
                    toggle_fast = true;
                    toggle_fastest = false;
                    toggle_simple = false;
                    toggle_good = false;
                    toggle_beautiful = false;
                    toggle_fantastic = false;
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                }
                
                GUI.Label(new Rect(532, 390, 90, 50), "Fast");
                if (toggle_simple)
                    GUI.Button(new Rect(672, 380, 63, 63), radioEnabled);
                else if (GUI.Button(new Rect(672, 380, 63, 63), radioDisabled))
                {
                    toggle_simple = true;
                    toggle_fast = false;
                    toggle_fastest = false;
                    toggle_good = false;
                    toggle_beautiful = false;
                    toggle_fantastic = false;
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                }
                
                GUI.Label(new Rect(732, 390, 110, 50), "Simpel");
                if (toggle_good)
                    GUI.Button(new Rect(262, 450, 63, 63), radioEnabled);
                else if (GUI.Button(new Rect(262, 450, 63, 63), radioDisabled))
                {
                    toggle_good = true;
                    toggle_fast = false;
                    toggle_simple = false;
                    toggle_fastest = false;
                    toggle_beautiful = false;
                    toggle_fantastic = false;
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                }
                
                GUI.Label(new Rect(322, 460, 90, 50), "Good");
                if (toggle_beautiful)
                    GUI.Button(new Rect(480, 450, 63, 63), radioEnabled);
                else if (GUI.Button(new Rect(480, 450, 63, 63), radioDisabled))
                {
                    toggle_beautiful = true;
                    toggle_fast = false;
                    toggle_simple = false;
                    toggle_good = false;
                    toggle_fastest = false;
                    toggle_fantastic = false;
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                }
                
                GUI.Label(new Rect(542, 460, 120, 50), "Beautiful");
                if (toggle_fantastic)
                    GUI.Button(new Rect(672, 450, 63, 63), radioEnabled);
                else if (GUI.Button(new Rect(672, 450, 63, 63), radioDisabled))
                {
                    toggle_fantastic = true;
                    toggle_fast = false;
                    toggle_simple = false;
                    toggle_good = false;
                    toggle_beautiful = false;
                    toggle_fastest = false;
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                }
                
                GUI.Label(new Rect(732, 460, 150, 50), "Fantastic");
                // Fullscreen is a single toggle rather than a group: clicking flips it either way.
                if (toggle_fullscreen)
                {
                    if (GUI.Button(new Rect(480, 520, 63, 63), radioEnabled))
                    {
                        toggle_fullscreen = false;
                        AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    }
                }
                else if (GUI.Button(new Rect(480, 520, 63, 63), radioDisabled))
                {
                    toggle_fullscreen = true;
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                }
                
                GUI.Label(new Rect(542, 530, 150, 50), "Fullscreen");
                // The two action button radios clear each other, like the quality group.
                if (toggle_ButtonsUP)
                    GUI.Button(new Rect(232, 580, 63, 63), radioEnabled);
                else if (GUI.Button(new Rect(232, 580, 63, 63), radioDisabled))
                {
                    toggle_ButtonsUP = true;
                    toggle_ButtonsDown = false;
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                }
                
                GUI.Label(new Rect(302, 590, 250, 50), "Actionbuttons Up");
                if (toggle_ButtonsDown)
                    GUI.Button(new Rect(612, 580, 63, 63), radioEnabled);
                else if (GUI.Button(new Rect(612, 580, 63, 63), radioDisabled))
                {
                    toggle_ButtonsUP = false;
                    toggle_ButtonsDown = true;
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                }
                
                GUI.Label(new Rect(662, 590, 290, 50), "Actionbuttons Down");
                // The OK button is drawn with the large skin.
                GUI.skin = BigSkin;
                if (GUI.Button(new Rect(384, 650, 256, 64), okButton))
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    // Only the selected level is applied, and with no flag set none of these calls
                    // run. The true argument also applies changes that are expensive to switch.
                    if (toggle_fastest)
                        QualitySettings.SetQualityLevel(0, true);
                    
                    if (toggle_fast)
                        QualitySettings.SetQualityLevel(1, true);
                    
                    if (toggle_simple)
                        QualitySettings.SetQualityLevel(2, true);
                    
                    if (toggle_good)
                        QualitySettings.SetQualityLevel(3, true);
                    
                    if (toggle_beautiful)
                        QualitySettings.SetQualityLevel(4, true);
                    
                    if (toggle_fantastic)
                        QualitySettings.SetQualityLevel(5, true);
                    
                    // Resolution and fullscreen mode are applied together, from the pending index
                    // and toggle.
                    if (toggle_fullscreen)
                        Screen.SetResolution(resolutions[stelle].width, resolutions[stelle].height, true);
                    else
                        Screen.SetResolution(resolutions[stelle].width, resolutions[stelle].height, false);
                    
                    if (toggle_ButtonsUP)
                        mind.actionButtonsTop = true;
                    
                    if (toggle_ButtonsDown)
                        mind.actionButtonsTop = false;
                    
                    // Uses the same Town test as the lookup in Start, so platz has been looked up
                    // whenever it is messaged here.
                    if (mind.playerActiveQuest != "Town")
                        platz.SendMessage("PositionOnScreen");
                    
                    // Raises resolutionChange for other code to react to, and TurnOff lowers it
                    // again after WaitForSeconds(0.5f). The menu stays open on this screen.
                    mind.resolutionChange = true;
                    StartCoroutine(TurnOff());
                }
                
                // Back keeps the pending flags as they are. They are shown unchanged on the next
                // visit until OK applies them.
                if (GUI.Button(new Rect(384, 730, 256, 64), backButton))
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    menu = "Startmenu";
                }
            }
            
            if (menu == "Soundmenu")
            {
                GUI.skin = BigSkin;
                GUI.Label(new Rect(347, 250, 330, 50), "Sound Options");
                GUI.skin = MessageSkin;
                GUI.Label(new Rect(197, 375, 330, 50), "Sound Volume");
                // Minus acts only while the volume is above 0. A step that lands below 0 through
                // float rounding is clamped to 0, and sampleClip plays at the new level as a
                // preview. For example, 0.5 becomes 0.4 and the label shows 4.
                if (GUI.Button(new Rect(512, 365, 64, 64), minusButton) && !(sampleVolume <= 0))
                {
                    sampleVolume -= 0.1f;
                    if (!(sampleVolume >= 0))
                        sampleVolume = 0;
                    
                    AudioSource.PlayClipAtPoint(sampleClip, transform.position, sampleVolume);
                }
                
                // Shows the volume as a whole step count, Mathf.Round(volume * 10), so 0.4 shows
                // as 4.
                GUI.Label(new Rect(572, 375, 50, 50), string.Empty + Mathf.Round(sampleVolume * 10));
                // Plus mirrors minus: it acts only below 1, clamps at 1, and previews the new
                // level.
                if (GUI.Button(new Rect(632, 365, 64, 64), plusButton) && !(sampleVolume >= 1))
                {
                    sampleVolume += 0.1f;
                    if (!(sampleVolume <= 1))
                        sampleVolume = 1;
                    
                    AudioSource.PlayClipAtPoint(sampleClip, transform.position, sampleVolume);
                }
                
                GUI.Label(new Rect(197, 475, 330, 50), "Musik Volume");
                // Music changes go to mind at once with change_audio raised, so the new level can
                // be heard while adjusting. The effects volume reaches mind only on Back or
                // unpause.
                if (GUI.Button(new Rect(512, 465, 64, 64), minusButton) && !(musicVolume <= 0))
                {
                    musicVolume -= 0.1f;
                    if (!(musicVolume >= 0))
                        musicVolume = 0;
                    
                    mind.music_volume = musicVolume;
                    mind.change_audio = true;
                }
                
                GUI.Label(new Rect(572, 475, 50, 50), string.Empty + Mathf.Round(musicVolume * 10));
                // From here on the music plus button and Back are drawn with the large skin.
                GUI.skin = BigSkin;
                if (GUI.Button(new Rect(632, 465, 64, 64), plusButton) && !(musicVolume >= 1))
                {
                    musicVolume += 0.1f;
                    if (!(musicVolume <= 1))
                        musicVolume = 1;
                    
                    mind.music_volume = musicVolume;
                    mind.change_audio = true;
                }
                
                // Back pushes both volumes to mind and stores them under player-prefixed keys, for
                // example "2 SFXVolume" for player 2, then raises change_audio.
                if (GUI.Button(new Rect(384, 700, 256, 64), backButton))
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    menu = "Startmenu";
                    mind.music_volume = musicVolume;
                    mind.sfx_volume = sampleVolume;
                    PlayerPrefs.SetFloat(_PlayerName + " MusicVolume", mind.music_volume);
                    PlayerPrefs.SetFloat(_PlayerName + " SFXVolume", mind.sfx_volume);
                    mind.change_audio = true;
                }
            }
            
            GUI.EndGroup();
        }
    }
    
    /// <summary>
    /// Starts a 0.5-second sine-eased value tween between 1174 (parked) and 0 (shown), delivered
    /// frame by frame to BackgroundMove. The up flag means "down" acts only when the banner is up
    /// and "up" only when it is down.
    /// </summary>
    public virtual void BannerUpAndDown(string what)
    {
        // On completion the down tween calls InventoryDown, which hides the panel only after it is
        // offscreen.
        if (up && what == "down")
        {
            AudioSource.PlayClipAtPoint(banner_down_sound, transform.position, sampleVolume);
            up = false;
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1174, "time", 0.5f, "onupdate", "BackgroundMove", "easetype", "easeInOutSine", "oncomplete", "InventoryDown"));
        }
        
        if (!up && what == "up")
        {
            AudioSource.PlayClipAtPoint(banner_up_sound, transform.position, sampleVolume);
            up = true;
            // On completion the up tween calls Pause, so time freezes only after the panel has
            // arrived.
            iTween.ValueTo(gameObject, iTween.Hash("from", 1174, "to", 0, "time", 0.5f, "onupdate", "BackgroundMove", "easetype", "easeInOutSine", "oncomplete", "Pause"));
        }
    }
    
    /// <summary>
    /// The tween's onupdate target. OnGUI reads the stored value as the panel's vertical offset.
    /// </summary>
    public virtual void BackgroundMove(int posiy)
    {
        tween_inv1_y = posiy;
    }

    /// <summary>
    /// Completion step of the slide-down: the menu is hidden here and in mind only once the panel
    /// has left the canvas.
    /// </summary>
    public virtual void InventoryDown()
    {
        showMe = false;
        mind.showPause = false;
    }
    
    /// <summary>
    /// Completion step of the slide-up: game time stops here, after the slide has run at normal
    /// time.
    /// </summary>
    public virtual void Pause()
    {
        Time.timeScale = 0f;
    }
    
    /// <summary>
    /// Rebuilds the earned list from per-player counters in PlayerPrefs, each key being the player
    /// number plus a suffix. Every counter is tested against three ascending thresholds, and each
    /// pass pushes one fixed id, so ids arrive in ascending order. Missing keys read as 0 and pass
    /// no positive threshold. For example, " monster1" = 60 with 25/50/75 pushes ids 1 and 2,
    /// giving alength 1.
    /// </summary>
    public virtual void FillArray()
    {
        achArray.Clear();
        if (PlayerPrefs.GetInt(_PlayerName + " monster1") >= ratLvl1)
            achArray.Push(1);
        
        if (PlayerPrefs.GetInt(_PlayerName + " monster1") >= ratLvl2)
            achArray.Push(2);
        
        if (PlayerPrefs.GetInt(_PlayerName + " monster1") >= ratLvl3)
            achArray.Push(3);
        
        if (PlayerPrefs.GetInt(_PlayerName + " monster2") >= spiLvl1)
            achArray.Push(4);
        
        if (PlayerPrefs.GetInt(_PlayerName + " monster2") >= spiLvl2)
            achArray.Push(5);
        
        if (PlayerPrefs.GetInt(_PlayerName + " monster2") >= spiLvl3)
            achArray.Push(6);
        
        if (PlayerPrefs.GetInt(_PlayerName + " monster3") >= scoLvl1)
            achArray.Push(7);
        
        if (PlayerPrefs.GetInt(_PlayerName + " monster3") >= scoLvl2)
            achArray.Push(8);
        
        if (PlayerPrefs.GetInt(_PlayerName + " monster3") >= scoLvl3)
            achArray.Push(9);

        if (PlayerPrefs.GetInt(_PlayerName + " monster4") >= mumLvl1)
            achArray.Push(10);

        if (PlayerPrefs.GetInt(_PlayerName + " monster4") >= mumLvl2)
            achArray.Push(11);

        if (PlayerPrefs.GetInt(_PlayerName + " monster4") >= mumLvl3)
            achArray.Push(12);

        if (PlayerPrefs.GetInt(_PlayerName + " monster5") >= gobLvl1)
            achArray.Push(13);

        if (PlayerPrefs.GetInt(_PlayerName + " monster5") >= gobLvl2)
            achArray.Push(14);

        if (PlayerPrefs.GetInt(_PlayerName + " monster5") >= gobLvl3)
            achArray.Push(15);

        if (PlayerPrefs.GetInt(_PlayerName + " monster6") >= gruLvl1)
            achArray.Push(16);

        if (PlayerPrefs.GetInt(_PlayerName + " monster6") >= gruLvl2)
            achArray.Push(17);

        if (PlayerPrefs.GetInt(_PlayerName + " monster6") >= gruLvl3)
            achArray.Push(18);

        // monster7, and monster9 through monster20, are compared against the gobLvl thresholds.
        if (PlayerPrefs.GetInt(_PlayerName + " monster7") >= gobLvl1)
            achArray.Push(19);

        if (PlayerPrefs.GetInt(_PlayerName + " monster7") >= gobLvl2)
            achArray.Push(20);

        if (PlayerPrefs.GetInt(_PlayerName + " monster7") >= gobLvl3)
            achArray.Push(21);

        if (PlayerPrefs.GetInt(_PlayerName + " monster8") >= spitLvl1)
            achArray.Push(22);

        if (PlayerPrefs.GetInt(_PlayerName + " monster8") >= spitLvl2)
            achArray.Push(23);

        if (PlayerPrefs.GetInt(_PlayerName + " monster8") >= spitLvl3)
            achArray.Push(24);

        if (PlayerPrefs.GetInt(_PlayerName + " monster9") >= gobLvl1)
            achArray.Push(25);

        if (PlayerPrefs.GetInt(_PlayerName + " monster9") >= gobLvl2)
            achArray.Push(26);

        if (PlayerPrefs.GetInt(_PlayerName + " monster9") >= gobLvl3)
            achArray.Push(27);

        if (PlayerPrefs.GetInt(_PlayerName + " monster10") >= gobLvl1)
            achArray.Push(28);

        if (PlayerPrefs.GetInt(_PlayerName + " monster10") >= gobLvl2)
            achArray.Push(29);

        if (PlayerPrefs.GetInt(_PlayerName + " monster10") >= gobLvl3)
            achArray.Push(30);

        if (PlayerPrefs.GetInt(_PlayerName + " monster11") >= gobLvl1)
            achArray.Push(31);

        if (PlayerPrefs.GetInt(_PlayerName + " monster11") >= gobLvl2)
            achArray.Push(32);

        if (PlayerPrefs.GetInt(_PlayerName + " monster11") >= gobLvl3)
            achArray.Push(33);

        if (PlayerPrefs.GetInt(_PlayerName + " monster12") >= gobLvl1)
            achArray.Push(34);

        if (PlayerPrefs.GetInt(_PlayerName + " monster12") >= gobLvl2)
            achArray.Push(35);

        if (PlayerPrefs.GetInt(_PlayerName + " monster12") >= gobLvl3)
            achArray.Push(36);

        if (PlayerPrefs.GetInt(_PlayerName + " monster13") >= gobLvl1)
            achArray.Push(37);

        if (PlayerPrefs.GetInt(_PlayerName + " monster13") >= gobLvl2)
            achArray.Push(38);

        if (PlayerPrefs.GetInt(_PlayerName + " monster13") >= gobLvl3)
            achArray.Push(39);

        if (PlayerPrefs.GetInt(_PlayerName + " monster14") >= gobLvl1)
            achArray.Push(40);

        if (PlayerPrefs.GetInt(_PlayerName + " monster14") >= gobLvl2)
            achArray.Push(41);

        if (PlayerPrefs.GetInt(_PlayerName + " monster14") >= gobLvl3)
            achArray.Push(42);

        if (PlayerPrefs.GetInt(_PlayerName + " monster15") >= gobLvl1)
            achArray.Push(43);

        if (PlayerPrefs.GetInt(_PlayerName + " monster15") >= gobLvl2)
            achArray.Push(44);

        if (PlayerPrefs.GetInt(_PlayerName + " monster15") >= gobLvl3)
            achArray.Push(45);

        if (PlayerPrefs.GetInt(_PlayerName + " monster16") >= gobLvl1)
            achArray.Push(46);

        if (PlayerPrefs.GetInt(_PlayerName + " monster16") >= gobLvl2)
            achArray.Push(47);

        if (PlayerPrefs.GetInt(_PlayerName + " monster16") >= gobLvl3)
            achArray.Push(48);

        if (PlayerPrefs.GetInt(_PlayerName + " monster17") >= gobLvl1)
            achArray.Push(49);

        if (PlayerPrefs.GetInt(_PlayerName + " monster17") >= gobLvl2)
            achArray.Push(50);

        if (PlayerPrefs.GetInt(_PlayerName + " monster17") >= gobLvl3)
            achArray.Push(51);

        if (PlayerPrefs.GetInt(_PlayerName + " monster18") >= gobLvl1)
            achArray.Push(52);

        if (PlayerPrefs.GetInt(_PlayerName + " monster18") >= gobLvl2)
            achArray.Push(53);

        if (PlayerPrefs.GetInt(_PlayerName + " monster18") >= gobLvl3)
            achArray.Push(54);

        if (PlayerPrefs.GetInt(_PlayerName + " monster19") >= gobLvl1)
            achArray.Push(55);

        if (PlayerPrefs.GetInt(_PlayerName + " monster19") >= gobLvl2)
            achArray.Push(56);

        if (PlayerPrefs.GetInt(_PlayerName + " monster19") >= gobLvl3)
            achArray.Push(57);

        if (PlayerPrefs.GetInt(_PlayerName + " monster20") >= gobLvl1)
            achArray.Push(58);

        if (PlayerPrefs.GetInt(_PlayerName + " monster20") >= gobLvl2)
            achArray.Push(59);

        if (PlayerPrefs.GetInt(_PlayerName + " monster20") >= gobLvl3)
            achArray.Push(60);

        // The zombie counter uses its own tiers of 55, 111 and 222 by default.
        if (PlayerPrefs.GetInt(_PlayerName + " zombie") >= zomLvl1)
            achArray.Push(61);

        if (PlayerPrefs.GetInt(_PlayerName + " zombie") >= zomLvl2)
            achArray.Push(62);

        if (PlayerPrefs.GetInt(_PlayerName + " zombie") >= zomLvl3)
            achArray.Push(63);

        // Quest completion counters: Quest1 to Quest4 each have their own thresholds.
        if (PlayerPrefs.GetInt(_PlayerName + " Quest1") >= ratmapLvl1)
            achArray.Push(64);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest1") >= ratmapLvl2)
            achArray.Push(65);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest1") >= ratmapLvl3)
            achArray.Push(66);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest2") >= cryptmapLvl1)
            achArray.Push(67);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest2") >= cryptmapLvl2)
            achArray.Push(68);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest2") >= cryptmapLvl3)
            achArray.Push(69);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest3") >= goblinmapLvl1)
            achArray.Push(70);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest3") >= goblinmapLvl2)
            achArray.Push(71);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest3") >= goblinmapLvl3)
            achArray.Push(72);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest4") >= mushroommapLvl1)
            achArray.Push(73);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest4") >= mushroommapLvl2)
            achArray.Push(74);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest4") >= mushroommapLvl3)
            achArray.Push(75);

        // Quest5 through Quest20 are compared against the ratmap thresholds.
        if (PlayerPrefs.GetInt(_PlayerName + " Quest5") >= ratmapLvl1)
            achArray.Push(76);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest5") >= ratmapLvl2)
            achArray.Push(77);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest5") >= ratmapLvl3)
            achArray.Push(78);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest6") >= ratmapLvl1)
            achArray.Push(79);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest6") >= ratmapLvl2)
            achArray.Push(80);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest6") >= ratmapLvl3)
            achArray.Push(81);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest7") >= ratmapLvl1)
            achArray.Push(82);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest7") >= ratmapLvl2)
            achArray.Push(83);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest7") >= ratmapLvl3)
            achArray.Push(84);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest8") >= ratmapLvl1)
            achArray.Push(85);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest8") >= ratmapLvl2)
            achArray.Push(86);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest8") >= ratmapLvl3)
            achArray.Push(87);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest9") >= ratmapLvl1)
            achArray.Push(88);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest9") >= ratmapLvl2)
            achArray.Push(89);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest9") >= ratmapLvl3)
            achArray.Push(90);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest10") >= ratmapLvl1)
            achArray.Push(91);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest10") >= ratmapLvl2)
            achArray.Push(92);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest10") >= ratmapLvl3)
            achArray.Push(93);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest11") >= ratmapLvl1)
            achArray.Push(94);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest11") >= ratmapLvl2)
            achArray.Push(95);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest11") >= ratmapLvl3)
            achArray.Push(96);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest12") >= ratmapLvl1)
            achArray.Push(97);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest12") >= ratmapLvl2)
            achArray.Push(98);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest12") >= ratmapLvl3)
            achArray.Push(99);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest13") >= ratmapLvl1)
            achArray.Push(100);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest13") >= ratmapLvl2)
            achArray.Push(101);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest13") >= ratmapLvl3)
            achArray.Push(102);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest14") >= ratmapLvl1)
            achArray.Push(103);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest14") >= ratmapLvl2)
            achArray.Push(104);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest14") >= ratmapLvl3)
            achArray.Push(105);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest15") >= ratmapLvl1)
            achArray.Push(106);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest15") >= ratmapLvl2)
            achArray.Push(107);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest15") >= ratmapLvl3)
            achArray.Push(108);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest16") >= ratmapLvl1)
            achArray.Push(109);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest16") >= ratmapLvl2)
            achArray.Push(110);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest16") >= ratmapLvl3)
            achArray.Push(111);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest17") >= ratmapLvl1)
            achArray.Push(112);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest17") >= ratmapLvl2)
            achArray.Push(113);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest17") >= ratmapLvl3)
            achArray.Push(114);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest18") >= ratmapLvl1)
            achArray.Push(115);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest18") >= ratmapLvl2)
            achArray.Push(116);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest18") >= ratmapLvl3)
            achArray.Push(117);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest19") >= ratmapLvl1)
            achArray.Push(118);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest19") >= ratmapLvl2)
            achArray.Push(119);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest19") >= ratmapLvl3)
            achArray.Push(120);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest20") >= ratmapLvl1)
            achArray.Push(121);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest20") >= ratmapLvl2)
            achArray.Push(122);

        if (PlayerPrefs.GetInt(_PlayerName + " Quest20") >= ratmapLvl3)
            achArray.Push(123);

        // Counters for loot, traps found and disabled, chests, passes, hunting, elemental kills,
        // weapon kills, healing and trap deaths each use their own threshold trio.
        if (PlayerPrefs.GetInt(_PlayerName + " loots") >= lootLvl1)
            achArray.Push(124);

        if (PlayerPrefs.GetInt(_PlayerName + " loots") >= lootLvl2)
            achArray.Push(125);

        if (PlayerPrefs.GetInt(_PlayerName + " loots") >= lootLvl3)
            achArray.Push(126);

        if (PlayerPrefs.GetInt(_PlayerName + " f_traps") >= findLvl1)
            achArray.Push(127);

        if (PlayerPrefs.GetInt(_PlayerName + " f_traps") >= findLvl2)
            achArray.Push(128);

        if (PlayerPrefs.GetInt(_PlayerName + " f_traps") >= findLvl3)
            achArray.Push(129);

        if (PlayerPrefs.GetInt(_PlayerName + " d_traps") >= disableLvl1)
            achArray.Push(130);

        if (PlayerPrefs.GetInt(_PlayerName + " d_traps") >= disableLvl2)
            achArray.Push(131);

        if (PlayerPrefs.GetInt(_PlayerName + " d_traps") >= disableLvl3)
            achArray.Push(132);

        if (PlayerPrefs.GetInt(_PlayerName + " chests") >= chestLvl1)
            achArray.Push(133);

        if (PlayerPrefs.GetInt(_PlayerName + " chests") >= chestLvl2)
            achArray.Push(134);

        if (PlayerPrefs.GetInt(_PlayerName + " chests") >= chestLvl3)
            achArray.Push(135);

        if (PlayerPrefs.GetInt(_PlayerName + " pass") >= passLvl1)
            achArray.Push(136);

        if (PlayerPrefs.GetInt(_PlayerName + " pass") >= passLvl2)
            achArray.Push(137);

        if (PlayerPrefs.GetInt(_PlayerName + " pass") >= passLvl3)
            achArray.Push(138);

        if (PlayerPrefs.GetInt(_PlayerName + " huntingmonster") >= huntingLvl1)
            achArray.Push(139);

        if (PlayerPrefs.GetInt(_PlayerName + " huntingmonster") >= huntingLvl2)
            achArray.Push(140);

        if (PlayerPrefs.GetInt(_PlayerName + " huntingmonster") >= huntingLvl3)
            achArray.Push(141);

        if (PlayerPrefs.GetInt(_PlayerName + " waterkills") >= waterLvl1)
            achArray.Push(142);

        if (PlayerPrefs.GetInt(_PlayerName + " waterkills") >= waterLvl2)
            achArray.Push(143);

        if (PlayerPrefs.GetInt(_PlayerName + " waterkills") >= waterLvl3)
            achArray.Push(144);

        if (PlayerPrefs.GetInt(_PlayerName + " firekills") >= fireLvl1)
            achArray.Push(145);

        if (PlayerPrefs.GetInt(_PlayerName + " firekills") >= fireLvl2)
            achArray.Push(146);

        if (PlayerPrefs.GetInt(_PlayerName + " firekills") >= fireLvl3)
            achArray.Push(147);

        if (PlayerPrefs.GetInt(_PlayerName + " earthkills") >= earthLvl1)
            achArray.Push(148);

        if (PlayerPrefs.GetInt(_PlayerName + " earthkills") >= earthLvl2)
            achArray.Push(149);

        if (PlayerPrefs.GetInt(_PlayerName + " earthkills") >= earthLvl3)
            achArray.Push(150);

        if (PlayerPrefs.GetInt(_PlayerName + " windkills") >= airLvl1)
            achArray.Push(151);

        if (PlayerPrefs.GetInt(_PlayerName + " windkills") >= airLvl2)
            achArray.Push(152);

        if (PlayerPrefs.GetInt(_PlayerName + " windkills") >= airLvl3)
            achArray.Push(153);

        if (PlayerPrefs.GetInt(_PlayerName + " bowkills") >= bowLvl1)
            achArray.Push(154);

        if (PlayerPrefs.GetInt(_PlayerName + " bowkills") >= bowLvl2)
            achArray.Push(155);

        if (PlayerPrefs.GetInt(_PlayerName + " bowkills") >= bowLvl3)
            achArray.Push(156);

        if (PlayerPrefs.GetInt(_PlayerName + " xbowkills") >= xbowLvl1)
            achArray.Push(157);

        if (PlayerPrefs.GetInt(_PlayerName + " xbowkills") >= xbowLvl2)
            achArray.Push(158);

        if (PlayerPrefs.GetInt(_PlayerName + " xbowkills") >= xbowLvl3)
            achArray.Push(159);

        if (PlayerPrefs.GetInt(_PlayerName + " swordkills") >= swordLvl1)
            achArray.Push(160);

        if (PlayerPrefs.GetInt(_PlayerName + " swordkills") >= swordLvl2)
            achArray.Push(161);

        if (PlayerPrefs.GetInt(_PlayerName + " swordkills") >= swordLvl3)
            achArray.Push(162);

        if (PlayerPrefs.GetInt(_PlayerName + " axekills") >= axeLvl1)
            achArray.Push(163);

        if (PlayerPrefs.GetInt(_PlayerName + " axekills") >= axeLvl2)
            achArray.Push(164);

        if (PlayerPrefs.GetInt(_PlayerName + " axekills") >= axeLvl3)
            achArray.Push(165);

        if (PlayerPrefs.GetInt(_PlayerName + " bluntkills") >= bluntLvl1)
            achArray.Push(166);

        if (PlayerPrefs.GetInt(_PlayerName + " bluntkills") >= bluntLvl2)
            achArray.Push(167);

        if (PlayerPrefs.GetInt(_PlayerName + " bluntkills") >= bluntLvl3)
            achArray.Push(168);

        if (PlayerPrefs.GetInt(_PlayerName + " healpoints") >= healingLvl1)
            achArray.Push(169);

        if (PlayerPrefs.GetInt(_PlayerName + " healpoints") >= healingLvl2)
            achArray.Push(170);

        if (PlayerPrefs.GetInt(_PlayerName + " healpoints") >= healingLvl3)
            achArray.Push(171);

        if (PlayerPrefs.GetInt(_PlayerName + " killed_by_trap") >= trapdieLvl1)
            achArray.Push(172);

        if (PlayerPrefs.GetInt(_PlayerName + " killed_by_trap") >= trapdieLvl2)
            achArray.Push(173);

        if (PlayerPrefs.GetInt(_PlayerName + " killed_by_trap") >= trapdieLvl3)
            achArray.Push(174);
        
        // length counts the pushed ids, so the last valid index is one less. With no ids this
        // gives -1, which OnGUI treats as the empty case.
        alength = achArray.length - 1;
    }

    /// <summary>
    /// Hook for a UI button or message. The request is handled on the next Update, the same way as
    /// Escape.
    /// </summary>
    public virtual void PauseButton()
    {
        pausebuttonnew = true;
    }
    
    /// <summary>
    /// Keeps mind.resolutionChange raised for half a second after OK, then lowers it.
    /// </summary>
    public virtual IEnumerator TurnOff()
    {
        yield return new WaitForSeconds(0.5f);
        mind.resolutionChange = false;
    }
    
    /// <summary>
    /// Exit sequence after quit is confirmed: raise GUIDIE at once, wait half a second, raise
    /// ALLDIE and EXIT, reset weapon state to the sword with melee range 1, clear showPause, then
    /// load the 3_MainMenu scene, raise changeScene and destroy this object.
    /// </summary>
    public virtual IEnumerator BackToMenu()
    {
        mind.GUIDIE = true;
        yield return new WaitForSeconds(0.5f);
        mind.ALLDIE = true;
        mind.EXIT = true;
        // The weapon fields are reset in pairs so the sword is the only active weapon, matching
        // the state the main menu expects to start from.
        mind.playerMeleeRange = 1f;
        mind.playerAtSword = true;
        mind.playerAtXBow = false;
        mind.playerAtBow = false;
        mind.pSword = true;
        mind.pXBow = false;
        mind.pBow = false;
        mind.showPause = false;
        // The scene switch completes later, so changeScene and Destroy still run in this frame.
        Application.LoadLevel("3_MainMenu");
        mind.changeScene = true;
        // Destroying the object also stops the other BackToMenu coroutines that Update started on
        // later frames.
        Destroy(gameObject);
    }
}
