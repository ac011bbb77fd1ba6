/*
 * Runs the HUD's action-button bar and status bars from shared fields on mind. Each Update lays
 * out the bar when mind asks for it, then refreshes the info text and the HP, mana and XP bars and
 * labels. It turns number keys 0 to 9 into a pending action and runs that action's handler. Only
 * then does it work out which buttons are enabled. Each handler checks its button's enabled flag
 * and moves tutorial steps forward where they match. Field actions set mind's in-progress flag,
 * then the handler plays a sound and sends a named message to the warrior object found in Start.
 * Because handlers run before the enable flags are worked out again, a key press is judged against
 * the previous frame's button states.
 */
using System;

[Serializable]
public class catch_buttons : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// One button per action; Update sets their controlIsEnabled flags and the handlers read them
    /// back as their first test.
    /// </summary>
    public UIButton attackB;
    public UIButton disableB;
    public UIButton distanceB;
    public UIButton healB;
    public UIButton lockpickB;
    public UIButton lootB;
    public UIButton magicB;
    public UIButton passB;
    public UIButton searchB;
    public UIButton walkB;
    public UnityEngine.Transform textfield;
    public SpriteText lockpickLabel;
    public SpriteText lootLabel;
    /// <summary>
    /// Last shared info text seen; a change from it starts a new four-second display window.
    /// </summary>
    string oldInfoText;
    public SpriteText infoTextLabel;
    /// <summary>
    /// Time.time at which the current info text expires.
    /// </summary>
    float timer;
    public SpriteText lifeLabel;
    public UIProgressBar lifeBar;
    /// <summary>
    /// Fill fraction for lifeBar, current over maximum HP; hpMax and hpIs hold the numbers shown in
    /// the label.
    /// </summary>
    public float hpWidth;
    public int hpMax;
    public int hpIs;
    public SpriteText manaLabel;
    public UIProgressBar manaBar;
    public float mpWidth;
    public int mpMax;
    public int mpIs;
    public SpriteText xpLabel;
    public UIProgressBar xpBar;
    public float xpWidth;
    public int xpMax;
    public int xpIs;
    /// <summary>
    /// button_click_sound is played by the combat-style handlers, dice1_sound by looting,
    /// searching, disabling and lock picking.
    /// </summary>
    public UnityEngine.AudioClip button_click_sound;
    public UnityEngine.AudioClip dice1_sound;
    public float sampleVolume;
    int malus;
    /// <summary>
    /// Target of every action message; looked up by name in Start.
    /// </summary>
    UnityEngine.GameObject warrior;
    bool is_pressed;
    /// <summary>
    /// Pending action key; 99 matches no case, so the switch in Update does nothing until a number
    /// key is pressed, and a handler sets it back to 99 once its button is enabled.
    /// </summary>
    int witchKey = 99;
    bool releaseKey;
    bool aktiv;

    public catch_buttons()
    {
        this.sampleVolume = 1.0f;
        this.releaseKey = true;
        this.aktiv = true;
    }
    public virtual void Start()
    {
        // GameObject.Find matches only an active object with exactly this name; all handlers send
        // their messages to it.
        warrior = UnityEngine.GameObject.Find("warrior_prefab");
        sampleVolume = mind.sfx_volume;
        // Mirrored layout: the buttons sit at local y 184 with the text at -21 when
        // actionButtonsTop is set, and at -184 with the text at 21 otherwise; each Vector3 copy is
        // changed and written back because positions are returned by value.
        if (mind.actionButtonsTop)
        {
            {
                int buttonsY = 184;
                UnityEngine.Vector3 buttonsPosition = this.transform.localPosition;
                float assignedButtonsY;
                buttonsPosition.y = assignedButtonsY = buttonsY;
                UnityEngine.Vector3 assignedButtonsPosition;
                this.transform.localPosition = assignedButtonsPosition = buttonsPosition;
                int textY = -21;
                UnityEngine.Vector3 textPosition = textfield.localPosition;
                float assignedTextY;
                textPosition.y = assignedTextY = textY;
                UnityEngine.Vector3 assignedTextPosition;
                textfield.localPosition = assignedTextPosition = textPosition;
            }
        }
        else
        {
            {
                int buttonsY = -184;
                UnityEngine.Vector3 buttonsPosition = this.transform.localPosition;
                float assignedButtonsY;
                buttonsPosition.y = assignedButtonsY = buttonsY;
                UnityEngine.Vector3 assignedButtonsPosition;
                this.transform.localPosition = assignedButtonsPosition = buttonsPosition;
                int textY = 21;
                UnityEngine.Vector3 textPosition = textfield.localPosition;
                float assignedTextY;
                textPosition.y = assignedTextY = textY;
                UnityEngine.Vector3 assignedTextPosition;
                textfield.localPosition = assignedTextPosition = textPosition;
            }
        }
    }

    public virtual void Update()
    {
        // Reapplies the Start layout only while mind raises one of these flags; nothing here
        // clears them.
        if (mind.resolutionChange || mind.questStart)
        {
            if (mind.actionButtonsTop)
            {
                {
                    int buttonsY = 184;
                    UnityEngine.Vector3 buttonsPosition = this.transform.localPosition;
                    float assignedButtonsY;
                    buttonsPosition.y = assignedButtonsY = buttonsY;
                    UnityEngine.Vector3 assignedButtonsPosition;
                    this.transform.localPosition = assignedButtonsPosition = buttonsPosition;
                    int textY = -21;
                    UnityEngine.Vector3 textPosition = textfield.localPosition;
                    float assignedTextY;
                    textPosition.y = assignedTextY = textY;
                    UnityEngine.Vector3 assignedTextPosition;
                    textfield.localPosition = assignedTextPosition = textPosition;
                }
            }
            else
            {
                {
                    int buttonsY = -184;
                    UnityEngine.Vector3 buttonsPosition = this.transform.localPosition;
                    float assignedButtonsY;
                    buttonsPosition.y = assignedButtonsY = buttonsY;
                    UnityEngine.Vector3 assignedButtonsPosition;
                    this.transform.localPosition = assignedButtonsPosition = buttonsPosition;
                    int textY = 21;
                    UnityEngine.Vector3 textPosition = textfield.localPosition;
                    float assignedTextY;
                    textPosition.y = assignedTextY = textY;
                    UnityEngine.Vector3 assignedTextPosition;
                    textfield.localPosition = assignedTextPosition = textPosition;
                }
            }
        }
        // Picks up a new effects volume only on frames where mind.change_audio is set.
        if (mind.change_audio)
            sampleVolume = mind.sfx_volume;
        // A new message posted at Time.time 10 is shown until 14.
        if (oldInfoText != mind.infoTextLabel)
        {
            timer = UnityEngine.Time.time + 4.0f;
            oldInfoText = mind.infoTextLabel;
        }
        // Once the deadline passes, the shared text is emptied. On the next frame that empty
        // string counts as a change, so oldInfoText becomes empty and a later message, even the
        // same one, gets a fresh four seconds. Posting identical text while it is still shown does
        // not extend the deadline.
        if (!(timer >= UnityEngine.Time.time))
            mind.infoTextLabel = String.Empty;
        infoTextLabel.Text = mind.infoTextLabel;
        // The lock-pick count becomes text by being appended to an empty string.
        lockpickLabel.Text = Boo.Lang.Runtime.RuntimeServices.op_Addition(String.Empty, mind.playerLockPicks);
        // Current HP is base plus bonus minus damage taken: 20 + 5 - 10 = 15 of 25 gives a fill of
        // 0.6. The 1.0f factor forces float division, so a total of zero yields infinity or NaN
        // rather than an exception.
        hpWidth = (1.0f * (mind.playerHitpoints + mind.addHP - mind.playerHitpointsSubstraktor)) / (mind.playerHitpoints + mind.addHP);
        hpMax = mind.playerHitpoints + mind.addHP;
        hpIs = (mind.playerHitpoints + mind.addHP - mind.playerHitpointsSubstraktor);
        // Mana follows the same pattern: intelligence 10, bonus 2 and 3 spent give (10 + 2 - 3) /
        // 12 = 0.75. The 1.0f multiplies only playerIntelligence, but that already makes the whole
        // expression float.
        mpWidth = ((1.0f * mind.playerIntelligence + mind.addINT) - mind.playerIntelligenceSubtraktor) / (mind.playerIntelligence + mind.addINT);
        mpMax = mind.playerIntelligence + mind.addINT;
        mpIs = (mind.playerIntelligence + mind.addINT) - mind.playerIntelligenceSubtraktor;
        // XP fill measures progress within the current level: 150 points, with the level starting
        // at 100 and the next at 200, gives (150 - 100) / (200 - 100) = 0.5. xpMax and xpIs keep
        // the raw totals.
        xpWidth = (1.0f * mind.playerExperiencePoints - mind.oldLevelPoints) / (mind.neededPoints - mind.oldLevelPoints);
        xpMax = mind.neededPoints;
        xpIs = mind.playerExperiencePoints;
        lifeBar.Value = hpWidth;
        manaBar.Value = mpWidth;
        xpBar.Value = xpWidth;
        // Each label is a chain of concatenations: a colour value, then current and maximum as in
        // 15 / 25; the XP label shows only the total points.
        lifeLabel.Text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(String.Empty, UnityEngine.Color.black), String.Empty), hpIs), " / "), hpMax);
        manaLabel.Text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(String.Empty, UnityEngine.Color.black), String.Empty), mpIs), " / "), mpMax);
        xpLabel.Text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(String.Empty, UnityEngine.Color.black), String.Empty), mind.playerExperiencePoints);
        // When several number keys go down in one frame, the last test wins; witchKey keeps its
        // value across frames.
        if (UnityEngine.Input.GetKeyDown("1"))
            witchKey = 1;
        if (UnityEngine.Input.GetKeyDown("2"))
            witchKey = 2;
        if (UnityEngine.Input.GetKeyDown("3"))
            witchKey = 3;
        if (UnityEngine.Input.GetKeyDown("4"))
            witchKey = 4;
        if (UnityEngine.Input.GetKeyDown("5"))
            witchKey = 5;
        if (UnityEngine.Input.GetKeyDown("6"))
            witchKey = 6;
        if (UnityEngine.Input.GetKeyDown("7"))
            witchKey = 7;
        if (UnityEngine.Input.GetKeyDown("8"))
            witchKey = 8;
        if (UnityEngine.Input.GetKeyDown("9"))
            witchKey = 9;
        if (UnityEngine.Input.GetKeyDown("0"))
            witchKey = 0;
        // The selected handler runs every frame until one of them resets witchKey, so a key
        // pressed while its button is disabled keeps retrying until the button turns on or another
        // number key replaces it.
        switch (witchKey)
        {
            case 1:
                Attack();
                break;
            case 2:
                DistanceAttack();
                break;
            case 3:
                Walk();
                break;
            case 4:
                MagicAttack();
                break;
            case 5:
                Pass();
                break;
            case 6:
                Healing();
                break;
            case 7:
                Looting();
                break;
            case 8:
                Searching();
                break;
            case 9:
                Disabeling();
                break;
            case 0:
                Lockpicking();
                break;
        }
        // Turn buttons come on only on the player's turn with turns left, an idle animation, no
        // pass, heal or spell in progress and monster_was_hit_sound false. The attack button is
        // driven through its control state instead, ACTIVE here, which is what Attack tests.
        if (mind.combatMode && mind.playerturn && mind.playerturncount > 0 && !mind.passing_now && !mind.healing_now && !mind.magic_now && mind.animationIdle && !mind.monster_was_hit_sound)
        {
            {
                walkB.controlIsEnabled = true;
                attackB.controlIsEnabled = true;
                attackB.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
                healB.controlIsEnabled = true;
                passB.controlIsEnabled = true;
                distanceB.controlIsEnabled = true;
                magicB.controlIsEnabled = true;
            }
        }
        else
        {
            {
                // Outside that window attackB keeps its controlIsEnabled value and only drops to
                // NORMAL state.
                walkB.controlIsEnabled = false;
                attackB.SetControlState(UIButton.CONTROL_STATE.NORMAL);
                healB.controlIsEnabled = false;
                passB.controlIsEnabled = false;
                distanceB.controlIsEnabled = false;
                magicB.controlIsEnabled = false;
            }
        }
        // Everything from here runs after the combat block and can override it, so statement order
        // decides the final state. A trapFindValue of 999 or more keeps searching off.
        if (!mind.combatMode && !mind.findtraps_now && mind.trapFindValue < 999)
            searchB.controlIsEnabled = true;
        else
            searchB.controlIsEnabled = false;
        // Loot is offered only out of combat, with loot available and no looting already running.
        if (!mind.looting_now && !mind.combatMode && mind.xml_loot)
            lootB.controlIsEnabled = true;
        else
            lootB.controlIsEnabled = false;
        if (mind.picklock && !mind.combatMode && mind.playerLockPicks > 0)
            lockpickB.controlIsEnabled = true;
        else
            lockpickB.controlIsEnabled = false;
        // Too far from the target: attack falls back to NORMAL state, which Attack accepts only
        // when no playerAt flag is set.
        if (mind.tooFar)
            attackB.SetControlState(UIButton.CONTROL_STATE.NORMAL);
        if (mind.trapIsNear && !mind.combatMode)
            disableB.controlIsEnabled = true;
        else
            disableB.controlIsEnabled = false;
        // Healing is switched on out of combat, then off by any action in progress, and finally
        // off by lack of mana; the last check wins.
        if (!mind.healing_now && !mind.combatMode)
            healB.controlIsEnabled = true;
        if (mind.healing_now || mind.passing_now || mind.looting_now || mind.findtraps_now || mind.disabletraps_now || mind.lockpicking_now)
            healB.controlIsEnabled = false;
        // The distance button needs a distance weapon in every case; out of combat it also needs
        // combatClickDistance to be false.
        if (mind.playerHasDist && !mind.combatMode && !mind.combatClickDistance)
            distanceB.controlIsEnabled = true;
        if (!mind.playerHasDist)
            distanceB.controlIsEnabled = false;
        // Out of combat, magic is on when no spell is running; in combat the turn block's value
        // stands unless the animation is busy or a pass is running.
        if (!mind.magic_now && !mind.combatMode)
            magicB.controlIsEnabled = true;
        if (mind.combatMode)
            if (!mind.animationIdle || mind.passing_now)
                magicB.controlIsEnabled = false;
        // Final mana gate shared with MagicAttack: intelligence 10, bonus 2 and 5 spent leave 7,
        // below a cost of 8, so the button is off whatever was set above.
        if (!mind.pMagicEnabled || (mind.playerIntelligence + mind.addINT - mind.playerIntelligenceSubtraktor) < mind.pMagicManapoints)
            magicB.controlIsEnabled = false;
        if ((mind.playerIntelligence + mind.addINT - mind.playerIntelligenceSubtraktor) < mind.pHealManapoints)
            healB.controlIsEnabled = false;
    }

    /// <summary>
    /// Clears the pending key once walkB is enabled; the click and WalkInCombat happen only in
    /// combat on the player's turn.
    /// </summary>
    public virtual void Walk()
    {
        bool isEnabled = true;
        if (walkB.controlIsEnabled == isEnabled)
        {
            witchKey = 99;
            if (mind.combatMode && mind.playerturn)
            {
                UnityEngine.AudioSource.PlayClipAtPoint(button_click_sound, this.transform.position, sampleVolume);
                warrior.SendMessage("WalkInCombat");
            }
        }
    }
    public virtual void Attack()
    {
        // Because && binds tighter than ||, this reads as (NORMAL state and no playerAt flag) or
        // (ACTIVE state and no pending hit sound).
        if (((attackB.controlState == UIButton.CONTROL_STATE.NORMAL && !mind.playerAtSword && !mind.playerAtStaff && !mind.playerAtHammer) || (attackB.controlState == UIButton.CONTROL_STATE.ACTIVE) && !mind.monster_was_hit_sound))
            if ((mind.playerActiveQuest == "Tutorial" && mind.tutorialGoal > 19) || mind.playerActiveQuest != "Tutorial")
            {
                if (mind.playerActiveQuest == "Tutorial")
                    if (mind.tutorialGoal == 20)
                        mind.tutorialGoal = 21;
                witchKey = 99;
                // The in-combat attack plays the click. The else branch can run only out of
                // combat, because its in-combat half repeats the first test. There it sends
                // MeleeAttack without a sound when no playerAt flag or combatClickDistance is set.
                if (mind.combatMode && mind.playerturn && mind.animationIdle && mind.playerturncount > 0)
                {
                    UnityEngine.AudioSource.PlayClipAtPoint(button_click_sound, this.transform.position, sampleVolume);
                    warrior.SendMessage("MeleeAttack");
                }
                else if ((mind.playerturn && mind.combatMode && mind.animationIdle && mind.playerturncount > 0 || !mind.combatMode))
                    if (!mind.playerAtSword && !mind.playerAtStaff && !mind.playerAtHammer && !mind.combatClickDistance)
                        warrior.SendMessage("MeleeAttack");
            }
    }

    public virtual void DistanceAttack()
    {
        bool isEnabled = true;
        if ((distanceB.controlIsEnabled == isEnabled))
            if ((mind.playerActiveQuest == "Tutorial" && mind.tutorialGoal > 13) || mind.playerActiveQuest != "Tutorial")
            {
                // The tutorial allows ranged attacks from step 14; steps 14 and 17 each advance by
                // one, and since the tests run in order, 14 becomes 15 and stops there.
                if (mind.playerActiveQuest == "Tutorial")
                    if ((mind.tutorialGoal == 14 || mind.tutorialGoal == 17))
                    {
                        if (mind.tutorialGoal == 14)
                            mind.tutorialGoal = 15;
                        if (mind.tutorialGoal == 17)
                            mind.tutorialGoal = 18;
                    }
                witchKey = 99;
                // A ranged attack needs a distance weapon and combatClickDistance false; in combat
                // it also needs the player's turn and an idle animation, and out of combat no
                // other action may be running.
                if ((mind.combatMode && mind.playerturn && !mind.combatClickDistance && mind.playerHasDist && mind.animationIdle || !mind.combatMode && !mind.combatClickDistance && mind.playerHasDist && !mind.magic_now && !mind.disabletraps_now && !mind.lockpicking_now && !mind.healing_now && !mind.looting_now && !mind.findtraps_now))
                {
                    UnityEngine.AudioSource.PlayClipAtPoint(button_click_sound, this.transform.position, sampleVolume);
                    warrior.SendMessage("RangedAttack");
                }
            }
    }

    public virtual void MagicAttack()
    {
        bool isEnabled = true;
        if ((magicB.controlIsEnabled == isEnabled))
            if ((mind.playerActiveQuest == "Tutorial" && mind.tutorialGoal > 28) || mind.playerActiveQuest != "Tutorial")
                if ((magicB.controlIsEnabled == isEnabled))
                {
                    // The tutorial allows casting from step 29, which moves to 30.
                    if (mind.playerActiveQuest == "Tutorial")
                        if (mind.tutorialGoal == 29)
                            mind.tutorialGoal = 30;
                    witchKey = 99;
                    if ((mind.combatMode && mind.playerturn && !mind.magic_now && mind.animationIdle || !mind.combatMode && !mind.magic_now && !mind.disabletraps_now && !mind.lockpicking_now && !mind.healing_now && !mind.looting_now && !mind.findtraps_now && !mind.combatClickDistance))
                    {
                        // The click plays before the mana check, so with too little mana or magic
                        // disabled the player hears it but no MagicAttack is sent.
                        UnityEngine.AudioSource.PlayClipAtPoint(button_click_sound, this.transform.position, sampleVolume);
                        if ((mind.playerIntelligence + mind.addINT - mind.playerIntelligenceSubtraktor) < mind.pMagicManapoints || !mind.pMagicEnabled)
                            return;
                        warrior.SendMessage("MagicAttack");
                    }
                }
    }

    /// <summary>
    /// No turn test here; the enabled flag from Update carries it. The click plays, then with
    /// playerHitpointsSubstraktor below 1, so no HP missing, nothing is sent.
    /// </summary>
    public virtual void Healing()
    {
        bool isEnabled = true;
        if ((healB.controlIsEnabled == isEnabled))
        {
            witchKey = 99;
            UnityEngine.AudioSource.PlayClipAtPoint(button_click_sound, this.transform.position, sampleVolume);
            if (mind.playerHitpointsSubstraktor < 1)
                return;
            warrior.SendMessage("Heal");
        }
    }

    public virtual void Pass()
    {
        bool isEnabled = true;
        if ((passB.controlIsEnabled == isEnabled))
        {
            // Tutorial step 21 moves to 22 even when the pass is then refused; the message goes
            // out only in combat on the player's turn with no pass running.
            if (mind.playerActiveQuest == "Tutorial")
                if (mind.tutorialGoal == 21)
                    mind.tutorialGoal = 22;
            witchKey = 99;
            if (mind.combatMode && mind.playerturn && !mind.passing_now)
            {
                UnityEngine.AudioSource.PlayClipAtPoint(button_click_sound, this.transform.position, sampleVolume);
                warrior.SendMessage("Pass");
            }
        }
    }

    public virtual void Looting()
    {
        bool isEnabled = true;
        if ((lootB.controlIsEnabled == isEnabled))
        {
            witchKey = 99;
            // Two paths: outside the tutorial, looting starts when loot is available and nothing
            // else is running; in the tutorial it needs step 3 or later, moving 3 to 4. Setting
            // looting_now before the message blocks a second start and makes Update disable lootB
            // the next frame.
            if (mind.xml_loot && mind.playerActiveQuest != "Tutorial" && !mind.looting_now && !mind.combatMode && !mind.combatClickDistance && !mind.magic_now && !mind.disabletraps_now && !mind.lockpicking_now && !mind.healing_now && !mind.findtraps_now)
            {
                mind.looting_now = true;
                // Only this non-tutorial path clears atPlayerWaypoint.
                mind.atPlayerWaypoint = false;
                UnityEngine.AudioSource.PlayClipAtPoint(dice1_sound, this.transform.position, sampleVolume);
                warrior.SendMessage("Looting");
            }
            if (mind.xml_loot && mind.playerActiveQuest == "Tutorial" && mind.tutorialGoal > 2)
            {
                if (mind.tutorialGoal == 3)
                    mind.tutorialGoal = 4;
                if (!mind.looting_now && !mind.combatMode && !mind.combatClickDistance && !mind.magic_now && !mind.disabletraps_now && !mind.lockpicking_now && !mind.healing_now && !mind.findtraps_now)
                {
                    mind.looting_now = true;
                    UnityEngine.AudioSource.PlayClipAtPoint(dice1_sound, this.transform.position, sampleVolume);
                    warrior.SendMessage("Looting");
                }
            }
        }
    }

    public virtual void Searching()
    {
        bool isEnabled = true;
        if ((searchB.controlIsEnabled == isEnabled))
        {
            // Tutorial step 35 moves to 36; setting findtraps_now below also makes Update turn
            // searchB off on the next frame.
            if (mind.playerActiveQuest == "Tutorial")
                if (mind.tutorialGoal == 35)
                    mind.tutorialGoal = 36;
            witchKey = 99;
            if (!mind.combatMode && !mind.findtraps_now && mind.trapFindValue < 999 && !mind.lockpicking_now && !mind.healing_now && !mind.looting_now && !mind.disabletraps_now && !mind.magic_now && !mind.combatClickDistance)
            {
                mind.findtraps_now = true;
                UnityEngine.AudioSource.PlayClipAtPoint(dice1_sound, this.transform.position, sampleVolume);
                warrior.SendMessage("FindTraps");
            }
        }
    }

    public virtual void Disabeling()
    {
        bool isEnabled = true;
        if ((disableB.controlIsEnabled == isEnabled))
        {
            if (mind.playerActiveQuest == "Tutorial")
                if (mind.tutorialGoal == 38)
                    mind.tutorialGoal = 39;
            witchKey = 99;
            // Needs a trap nearby and no other action in progress; in the tutorial, step 38
            // becomes 39 above.
            if (!mind.combatMode && !mind.disabletraps_now && !mind.lockpicking_now && !mind.healing_now && !mind.looting_now && !mind.findtraps_now && !mind.magic_now && !mind.combatClickDistance && mind.trapIsNear)
            {
                mind.disabletraps_now = true;
                UnityEngine.AudioSource.PlayClipAtPoint(dice1_sound, this.transform.position, sampleVolume);
                warrior.SendMessage("DisableTraps");
            }
        }
    }

    public virtual void Lockpicking()
    {
        bool isEnabled = true;
        if ((lockpickB.controlIsEnabled == isEnabled))
        {
            if (mind.playerActiveQuest == "Tutorial")
                if (mind.tutorialGoal == 43)
                    mind.tutorialGoal = 44;
            witchKey = 99;
            // Needs mind.picklock set and at least one lock pick; in the tutorial, step 43 becomes
            // 44 above.
            if (!mind.combatMode && !mind.lockpicking_now && !mind.healing_now && !mind.looting_now && !mind.findtraps_now && !mind.magic_now && !mind.combatClickDistance && !mind.disabletraps_now && mind.playerLockPicks > 0 && mind.picklock)
            {
                mind.lockpicking_now = true;
                UnityEngine.AudioSource.PlayClipAtPoint(dice1_sound, this.transform.position, sampleVolume);
                warrior.SendMessage("PickLock");
            }
        }
    }

    /// <summary>
    /// Unlike Start and Update, this writes the world-space position and leaves textfield where it
    /// is.
    /// </summary>
    public virtual void NewPosition()
    {
        if (mind.actionButtonsTop)
        {
            {
                int buttonsY = 184;
                UnityEngine.Vector3 buttonsPosition = this.transform.position;
                float assignedButtonsY;
                buttonsPosition.y = assignedButtonsY = buttonsY;
                UnityEngine.Vector3 assignedButtonsPosition;
                this.transform.position = assignedButtonsPosition = buttonsPosition;
            }
        }
        else
        {
            {
                int buttonsY = -184;
                UnityEngine.Vector3 buttonsPosition = this.transform.position;
                float assignedButtonsY;
                buttonsPosition.y = assignedButtonsY = buttonsY;
                UnityEngine.Vector3 assignedButtonsPosition;
                this.transform.position = assignedButtonsPosition = buttonsPosition;
            }
        }
    }

    /// <summary>
    /// Coroutine: after 0.2 seconds it enables the turn buttons and sets attack to ACTIVE. Update
    /// rewrites most of these flags every frame, so the change holds only until the next Update
    /// unless the turn conditions also hold.
    /// </summary>
    public virtual System.Collections.IEnumerator ActivateButtons()
    {
        yield return new UnityEngine.WaitForSeconds(0.2f);
        walkB.controlIsEnabled = true;
        attackB.controlIsEnabled = true;
        attackB.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
        healB.controlIsEnabled = true;
        passB.controlIsEnabled = true;
        distanceB.controlIsEnabled = true;
        magicB.controlIsEnabled = true;
    }
    public virtual void Main()
    {
    }
}
