/*
 * Runs the player character's side of a turn-based dungeon game, sharing all state through static
 * fields on mind and other static classes. Update is a per-frame state machine: it ends combat
 * four seconds after the last monster is gone and times recovery from trap hits and searches. It
 * also rolls initiative, steps through the turn order, and calls Heal, WarriorMagicAttack and Pass
 * every frame while their flags are set. The attack methods roll d20 checks against monster stats
 * and write damage, texts and animation codes into mind. Looting, FindTraps, DisableTraps and
 * PickLock each take two calls: the first starts the animation, and Update's call 2.5 seconds
 * later makes the roll.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class action_script : MonoBehaviour
{
    /// <summary>
    /// Copied from mind.elemental_attacking at the top of every Update, so it only mirrors that
    /// flag.
    /// </summary>
    public bool atacke;

    /// <summary>
    /// Spawned at the player's position when the turn-order display reaches the player's slot.
    /// </summary>
    public Transform icon1;
    public bool iconSend = false;

    /// <summary>
    /// HealEffect2 is spawned for healType 1220 and HealEffect for 1221 to 1224; WarriorMagicAttack
    /// picks one of the four elemental prefabs by ranges of magicType.
    /// </summary>
    public Transform HealEffect;
    public Transform HealEffect2;
    public Transform WhirlwindOfFire;
    public Transform FireElemental_prefab;
    public Transform WaterElemental_prefab;
    public Transform EarthElemental_prefab;
    public Transform WindElemental_prefab;

    public Transform Hittext;
    public Transform initiativeText;

    /// <summary>
    /// Looting and FindTraps pick one of the four fail clips with a 1 to 4 roll and play it at 0.4
    /// of soundVolume.
    /// </summary>
    public AudioClip lootSuccess1;
    public AudioClip lootSuccess2;
    public AudioClip lootSuccess3;
    public AudioClip lootFail1;
    public AudioClip lootFail2;
    public AudioClip lootFail3;
    public AudioClip lootFail4;
    public AudioClip trapSound;
    public AudioClip heal;
    public AudioClip magic1;
    public AudioClip magic2;
    public AudioClip magic3;
    public AudioClip magic4;

    /// <summary>
    /// Scales every clip played here. Loaded in Start, and reloaded from mind.sfx_volume whenever
    /// mind.change_audio is set.
    /// </summary>
    public float soundVolume = 1.0f;

    public AudioClip swapWeapon;

    /// <summary>
    /// Seconds it takes one point of negative search_malus to recover. Update raises search_malus
    /// by one each time this period passes, so a malus of -3 needs about 90 seconds to reach 0.
    /// </summary>
    public float malus_time = 30;
    public bool malus_counter;
    public float malus_counter_timer;

    /// <summary>
    /// Item index rolled on a successful loot, 0 to 345 inclusive, and copied to mind.item_number.
    /// </summary>
    public int whatIsIt;

    /// <summary>
    /// Time stamp shared by the search actions, Heal, WarriorMagicAttack and Pass. Update compares
    /// it with timeToFindLoot to fire the delayed search roll, and Pass uses it for its one-second
    /// and half-second gates.
    /// </summary>
    public float anim_time = 0;
    public float timeToFindLoot = 2.5f;
    public float timeToPlayLoot = 3.5f;
    /// <summary>
    /// Set once an action's animation has started, so the frame-driven method does not start it a
    /// second time; cleared when that action is reset. The search actions, Heal and
    /// WarriorMagicAttack all share this one flag.
    /// </summary>
    public bool playtherest = false;

    /// <summary>
    /// Number of creatures in the current initiative order: monstercount plus the player. The two
    /// arrays below are sized to it when the order is rolled.
    /// </summary>
    public int party;
    /// <summary>
    /// Initiative scores, sorted highest first. CreaturePlaces holds, at the same index, who rolled
    /// each score: 0 for the player, 1 and up for monsters.
    /// </summary>
    public int[] allTheCreatures;
    public int[] CreaturePlaces;
    /// <summary>
    /// Swap temporaries for the initiative sort.
    /// </summary>
    public int accu1;
    public int accu2;
    public int initiativeResult;
    /// <summary>
    /// Index into CreaturePlaces of the creature whose turn it is; reset to 0 when a round is
    /// rolled.
    /// </summary>
    public int who;

    /// <summary>
    /// While one of these is set, Update calls Heal, Pass or WarriorMagicAttack every frame. Each
    /// of those methods clears its own flag when its action is over.
    /// </summary>
    public bool atHealing = false;
    public bool atPassing = false;
    public bool atMagic = false;
    public bool healsuccess = false;

    /// <summary>
    /// State for IntelligenceTimer. regenerationTime is when the current timing span started,
    /// regenerationNewTime is in-combat time banked toward the next mana point, and isTiming tells
    /// whether a span is open.
    /// </summary>
    public float regenerationTime;
    public float regenerationNewTime = 0;
    public bool isTiming = false;
    public bool intelli_not_full = false;
    /// <summary>
    /// Start of the one-second pause before initiative is rolled. initiativeStart is set while that
    /// pause runs, and it also holds back the turn handoff.
    /// </summary>
    public float initiativeTimer;
    public bool initiativeStart;
    /// <summary>
    /// Next slot of the turn order to display; it advances one slot per frame while
    /// mind.showturncount is set.
    /// </summary>
    public int hh = 0;
    /// <summary>
    /// Set by EnemyAttack. When the hit, block or miss animation ends, Update restores the weapon's
    /// code and clears this flag.
    /// </summary>
    public bool iBlock = false;

    /// <summary>
    /// Player number read from mind in Start and put in front of every PlayerPrefs key, so player
    /// 3's loot count is stored under "3 loots".
    /// </summary>
    int _PlayerName;

    public Vector3 elemental_position;

    /// <summary>
    /// Stages of WarriorMagicAttack: magicsuccess is set once mana is spent, waitForElemental holds
    /// until the elemental attacks, and calculateMagic is set once its damage has been rolled.
    /// </summary>
    public bool magicsuccess;
    public bool waitForElemental;
    public bool calculateMagic;
    /// <summary>
    /// Remembers that combat was active, so Update can end it four seconds after monstercount drops
    /// to 0. warCMTimer holds the time that wait began.
    /// </summary>
    public bool warCombatmode;
    public float warCMTimer;
    public bool warCMTimerSet;
    /// <summary>
    /// Start of the half-second wait after a trap hit; when it runs out, Update clears the trap and
    /// search flags.
    /// </summary>
    public float warHittrapTimer;
    public bool warHittrapTimerSet;

    /// <summary>
    /// Copies the volume and player number once. Later volume changes reach soundVolume through the
    /// change_audio check in Update.
    /// </summary>
    public virtual void Start()
    {
        soundVolume = mind.sfx_volume;
        _PlayerName = mind.playerNumber;
    }

    /// <summary>
    /// Runs the per-frame flow in a fixed order: combat exit, trap recovery, action dispatch,
    /// search timing, animation resets, initiative, order display and turn handoff. Later blocks
    /// see flags that earlier blocks changed in the same frame.
    /// </summary>
    public virtual void Update()
    {
        atacke = mind.elemental_attacking;

        if (mind.combatMode)
        {
            warCombatmode = true;
            // A monster turn in progress cancels the exit timer, so the timer starts again once
            // the monster's turn counter is 0.
            if (mind.monsterturncount > 0)
            {
                warCMTimerSet = false;
            }
        }
        // Starts the four-second wait on the first frame in which combat has no monsters left.
        if (warCombatmode && mind.monstercount == 0 && warCMTimerSet == false)
        {
            warCMTimerSet = true;
            warCMTimer = Time.time;
        }

        if (mind.monstercount == 0 && warCMTimerSet)
        {
            // Example: the last monster dies at t=10; just after t=14 combat mode ends and every
            // turn, click, magic and elemental flag is reset, so the next fight starts with all of
            // them cleared.
            if (warCMTimer + 4 < Time.time)
            {
                mind.combatMode = false;
                warCMTimerSet = false;
                warCombatmode = false;
                mind.playerturncount = 0;
                mind.playerturn = false;
                mind.combatClickAttack = false;
                mind.combatClickDistance = false;
                atMagic = false;
                mind.elemental_attacking = false;
                mind.elemental_walking = false;
                waitForElemental = false;
                mind.combatClickMagic = false;
                mind.magic_now = false;
                playtherest = false;
                magicsuccess = false;
                mind.enemyLocked = false;
                mind.warriorToMonster = false;
            }
        }
        // Drops the timer if something else cleared hitByTrap_now, so a new trap hit gets a fresh
        // half second.
        if (warHittrapTimerSet)
        {
            if (!mind.hitByTrap_now)
                warHittrapTimerSet = false; ;
        }

        // TrapDamage sets hitByTrap_now only outside combat; the first frame that sees it starts
        // the wait.
        if (warHittrapTimerSet == false && mind.hitByTrap_now)
        {
            warHittrapTimerSet = true;
            warHittrapTimer = Time.time;
        }

        if (warHittrapTimerSet && mind.hitByTrap_now)
        {
            // After 0.5 s the player is marked idle and every search action is cancelled, so a
            // trap hit ends any search in progress.
            if (warHittrapTimer + 0.5f < Time.time)
            {
                warHittrapTimerSet = false;
                mind.animationIdle = true;
                playtherest = false;
                mind.looting_now = false;
                mind.findtraps_now = false;
                mind.disabletraps_now = false;
                mind.lockpicking_now = false;
                mind.animationEnd = false;
                mind.hitByTrap_now = false;
            }
        }

        if (mind.change_audio)
        {
            soundVolume = mind.sfx_volume;
        }

        // With no monsters left, the player's turn is cleared every frame except while a spell is
        // running, which lets WarriorMagicAttack finish first.
        if (mind.monstercount == 0)
        {
            if (!atMagic)
            {
                mind.playerturncount = 0;
                mind.playerturn = false;
                mind.combatClickAttack = false;
            }
        }

        // A weapon swap during combat (MeleeAttack or RangedAttack set pChange) picks the code for
        // the newly held weapon and marks the player idle. If several playerAt flags are set, the
        // last matching line wins.
        if (mind.pChange == true && mind.combatMode == true)
        {
            if (mind.playerAtSword) mind.hero_animations = 1;
            if (mind.playerAtXBow) mind.hero_animations = 12;
            if (mind.playerAtBow) mind.hero_animations = 22;
            if (mind.playerAtStaff) mind.hero_animations = 42;
            if (mind.playerAtHammer) mind.hero_animations = 32;
            mind.pChange = false;
            mind.animationIdle = true;
        }

        // Each running action moves one step per frame. TrapDamage runs once because it clears
        // activatedTrap, and IntelligenceTimer keeps running until no mana is left spent.
        if (atHealing) Heal();
        if (atMagic) WarriorMagicAttack();
        if (atPassing) Pass();
        if (mind.activatedTrap) TrapDamage();
        if (mind.intelli_not_full) IntelligenceTimer();

        // A negative search_malus starts a malus_time countdown. When it runs out the malus rises
        // by one, and if it is still negative the next frame starts another countdown.
        if (mind.search_malus < 0 && malus_counter == false)
        {
            malus_counter = true;
            malus_counter_timer = Time.time;
        }

        if (Time.time > malus_counter_timer + malus_time && malus_counter)
        {
            malus_counter = false;
            mind.search_malus++;
        }

        // Second half of a search. Once timeToFindLoot has passed since the action began, and
        // while a search animation code is still set, the matching method is called again.
        // playtherest is set before the call, so that call keeps anim_time and the roll happens
        // only once.
        if (Time.time > anim_time + timeToFindLoot)
        {
            if (mind.hero_animations == 4 || mind.hero_animations == 15 || mind.hero_animations == 25 || mind.hero_animations == 35 || mind.hero_animations == 45)
            {


                if (playtherest == false)
                {
                    playtherest = true;

                    // The flag set just before each call is what lets the method reach its roll;
                    // each method clears it after rolling.
                    if (mind.looting_now)
                    {
                        mind.searching = true;
                        Looting();
                    }
                    if (mind.findtraps_now)
                    {
                        mind.finding = true;
                        FindTraps();
                    }
                    if (mind.disabletraps_now)
                    {
                        mind.disabeling = true;
                        DisableTraps();
                    }
                    if (mind.lockpicking_now)
                    {
                        mind.lockpicking = true;
                        PickLock();
                    }
                }
            }
        }

        if (mind.animationEnd)
        {
            // These are the codes that Looting, FindTraps, DisableTraps and PickLock set. When
            // that animation ends, the weapon's code is restored and every search and trap flag is
            // cleared.
            if (mind.hero_animations == 4 || mind.hero_animations == 15 || mind.hero_animations == 25 || mind.hero_animations == 35 || mind.hero_animations == 45) 
            {
                if (mind.playerAtSword) mind.hero_animations = 1;
                if (mind.playerAtXBow) mind.hero_animations = 12;
                if (mind.playerAtBow) mind.hero_animations = 22;
                if (mind.playerAtStaff) mind.hero_animations = 42;
                if (mind.playerAtHammer) mind.hero_animations = 32;
                mind.animationIdle = true;
                playtherest = false;
                mind.looting_now = false;
                mind.findtraps_now = false;
                mind.disabletraps_now = false;
                mind.lockpicking_now = false;
                mind.animationEnd = false;
                mind.searching = false;
                mind.hitByTrap_now = false;
            }
        }

        if (!mind.combatMode)
        {
            if (mind.animationEnd)
            {
                // These are the codes set by a hit in EnemyAttack and by TrapDamage; outside
                // combat they are reset the same way when their animation ends.
                if (mind.hero_animations == 9 || mind.hero_animations == 21 || mind.hero_animations == 31 || mind.hero_animations == 46 || mind.hero_animations == 41)
                {
                    if (mind.playerAtSword) mind.hero_animations = 1;
                    if (mind.playerAtXBow) mind.hero_animations = 12;
                    if (mind.playerAtBow) mind.hero_animations = 22;
                    if (mind.playerAtStaff) mind.hero_animations = 42;
                    if (mind.playerAtHammer) mind.hero_animations = 32;
                    mind.animationIdle = true;
                    playtherest = false;
                    mind.looting_now = false;
                    mind.findtraps_now = false;
                    mind.disabletraps_now = false;
                    mind.lockpicking_now = false;
                    mind.animationEnd = false;
                    mind.hitByTrap_now = false;
                }
            }
        }

        if (mind.combatMode)
        {
            if (!mind.combatClickMagic)
            {
                if (!mind.combatClickDistance)
                {
                    // In combat, unless a spell or ranged click is under way, any pending search
                    // action is cancelled and the animation reset.
                    if (mind.looting_now || mind.findtraps_now || mind.disabletraps_now || mind.lockpicking_now)
                    {

                        if (mind.playerAtSword) mind.hero_animations = 1;
                        if (mind.playerAtXBow) mind.hero_animations = 12;
                        if (mind.playerAtBow) mind.hero_animations = 22;
                        if (mind.playerAtStaff) mind.hero_animations = 42;
                        if (mind.playerAtHammer) mind.hero_animations = 32;
                        mind.animationIdle = true;
                        playtherest = false;
                        mind.looting_now = false;
                        mind.findtraps_now = false;
                        mind.disabletraps_now = false;
                        mind.lockpicking_now = false;
                        mind.animationEnd = false;
                        mind.hitByTrap_now = false;
                    }
                }
            }
        }

        if (mind.combatMode)
        {
            // Runs every frame between rounds (combatModeStart false), both before the first order
            // is rolled and after each round ends.
            if (!mind.combatModeStart)
            {
                if (!mind.combatClickMagic)
                {
                    if (!mind.combatClickDistance)
                    {

                        // Player plus the current monsters. It is set before the one-second pause
                        // so the arrays match the creatures being rolled.
                        party = mind.monstercount + 1;

                        if (mind.playerAtSword) mind.hero_animations = 1;
                        if (mind.playerAtXBow) mind.hero_animations = 12;
                        if (mind.playerAtBow) mind.hero_animations = 22;
                        if (mind.playerAtStaff) mind.hero_animations = 42;
                        if (mind.playerAtHammer) mind.hero_animations = 32;
                        mind.animationIdle = true;
                        playtherest = false;
                        mind.looting_now = false;
                        mind.findtraps_now = false;
                        mind.disabletraps_now = false;
                        mind.lockpicking_now = false;
                        mind.healing_now = false;
                        mind.magic_now = false;
                        mind.animationEnd = false;
                        mind.enemyLocked = false;
                        mind.hitByTrap_now = false;

                        // If monsterNumber_dies holds a monster below 99, this frame zeroes
                        // monstercount, raises setting_new_monsternumber and resets the marker,
                        // instead of rolling; 99 is the value this file stores when it clears the
                        // marker.
                        if (mind.monstercount > 0 && mind.monsterNumber_dies < 99)
                        {
                            mind.setting_new_monsternumber = true;
                            mind.monstercount = 0;
                            mind.monsterNumber_dies = 99;
                        }
                        else
                        {
                            mind.setting_new_monsternumber = false;

                            // No monsters left, so combat ends here.
                            if (mind.monstercount == 0)
                            {
                                mind.combatMode = false;
                                mind.monsterNumber_dies = 99;
                            }
                            else
                            {
                                // The one-second pause comes first, then the roll.
                                if (initiativeStart == false)
                                {
                                    initiativeTimer = Time.time;
                                    initiativeStart = true;
                                }
                                if (initiativeStart)
                                {
                                    if (Time.time > initiativeTimer + 1)
                                    {
                                        initiativeStart = false;
                                        allTheCreatures = new int[party];
                                        CreaturePlaces = new int[party];

                                        // Slot 0 of Agilities is the player; monster agilities are
                                        // read from the later slots as they stand in mind.
                                        mind.Agilities[0] = mind.playerAgility;

                                        // Score = d20 (1 to 20) + Agility/2, plus
                                        // playerQuickReflexSkill for the player when QuickReflex
                                        // is set. Example: agility 10, roll 7, skill 2 gives 7 + 5
                                        // + 2 = 14. Integer division drops the half, so agility 11
                                        // also adds 5.
                                        for (int i1 = 0; i1 < party; i1++)
                                        {
                                            CreaturePlaces[i1] = i1;
                                            initiativeResult = UnityEngine.Random.Range(1, 21);
                                            if (i1 == 0)
                                            {
                                                if (mind.playerQuickReflex)
                                                    allTheCreatures[i1] = initiativeResult + (mind.Agilities[i1] / 2) + mind.playerQuickReflexSkill;
                                                else
                                                    allTheCreatures[i1] = initiativeResult + (mind.Agilities[i1] / 2);
                                            }
                                            else
                                                allTheCreatures[i1] = initiativeResult + (mind.Agilities[i1] / 2);
                                        }

                                        // Bubble sort, highest score first, with CreaturePlaces
                                        // swapped in step so each score keeps its owner. Only
                                        // strictly lower scores move, so ties keep index order,
                                        // and the player at index 0 goes before any monster it
                                        // ties. Example: scores [14, 17, 9] with places [0, 1, 2]
                                        // end as [17, 14, 9] and [1, 0, 2].
                                        for (int i2 = 0; i2 < party - 1; i2++)
                                        {
                                            for (int i3 = 0; i3 < party - 1; i3++)
                                            {
                                                if (allTheCreatures[i3] < allTheCreatures[i3 + 1])
                                                {
                                                    accu1 = allTheCreatures[i3 + 1];
                                                    allTheCreatures[i3 + 1] = allTheCreatures[i3];
                                                    allTheCreatures[i3] = accu1;

                                                    accu2 = CreaturePlaces[i3 + 1];
                                                    CreaturePlaces[i3 + 1] = CreaturePlaces[i3];
                                                    CreaturePlaces[i3] = accu2;
                                                }
                                            }
                                        }



                                        // Round start: no pending death, no turn held, the order
                                        // display starts again from slot 0, and who points at the
                                        // first creature.
                                        mind.monsterNumber_dies = 99;

                                        mind.combatModeStart = true;
                                        mind.monsterturn = false;
                                        mind.playerturn = false;
                                        who = 0;
                                        mind.showturncount = true;
                                        hh = 0;
                                    }



                                }
                            }
                        }
                    }
                }
            }
        }
        // Shows the turn order one slot per frame. A player slot spawns icon1 at the player with
        // its 1-based position as hitText. A monster slot passes its number through
        // monsterOrderNumber and showmonsterOrder, unless that flag is still set from an earlier
        // slot.
        if (mind.showturncount)
        {
            bool showed = false;
            bool showed_monster = false;
            // The bound is party, the count the order was rolled for; a monster that joins since
            // gets its place in the next round.
            var i2 = party;

            if (hh < i2)
            {
                if (CreaturePlaces[hh] == 0)
                {
                    if (showed == false)
                    {
                        mind.hitTextNumber = hh + 1;
                        mind.hitText = string.Empty + (hh + 1);
                        mind.hitTextposition = transform.position;

                        Instantiate(icon1, mind.hitTextposition, Quaternion.identity);

                        StartCoroutine(Waitabit());
                        showed = true;
                    }
                }

                if (CreaturePlaces[hh] > 0)
                {
                    if (mind.showmonsterOrder == false)
                    {
                        mind.hitTextNumber = hh + 1;
                        mind.hitText = string.Empty + (hh + 1);

                        mind.showmonsterOrder = true;
                        mind.monsterOrderNumber = CreaturePlaces[hh];
                        StartCoroutine(Waitabit());
                    }
                }
                // The slot counts as shown even when a monster slot found showmonsterOrder already
                // set.
                hh++;
            }

            // Past the last slot the display stops. It starts again each time the player's turn
            // begins, because that sets showturncount.
            if (hh >= i2)
            {
                hh = 0;
                mind.showturncount = false;
                showed = false;
            }

        }

        // Turn handoff. It runs only when no turn is held, the initiative pause is over and no
        // monster is dying.
        if (mind.combatModeStart)
        {
            if (!mind.monsterturn)
            {
                if (!mind.playerturn)
                {
                    if (initiativeStart == false)
                    {
                        if (!mind.monster_dies)
                        {

                            if (mind.nextCreature)
                            {
                                // A finished turn moves who to the next slot. After the last slot,
                                // combatModeStart is cleared, which sends Update back to the
                                // initiative block for a new roll. Example: with party 3 and who
                                // 2, the round ends.
                                if (who < party - 1)
                                {
                                    who++;
                                    mind.hitTextNumber = who;

                                    mind.nextCreature = false;
                                }
                                else
                                {
                                    mind.nextCreature = false;
                                    mind.combatModeStart = false;
                                }
                            }

                            if (mind.combatModeStart)
                            {

                                mind.initiativeMarker = who;
                                // The player gets 2 turn points and playerturn. A monster gets 2
                                // points and is named in monsterNow.
                                if (CreaturePlaces[who] == 0)
                                {
                                    mind.playerturn = true;
                                    mind.playerturncount = 2;

                                    mind.showturncount = true;
                                }
                                else
                                {
                                    // The slot of the monster held in monsterNumber_dies gets no
                                    // turn; asking for the next creature at once skips it.
                                    if (CreaturePlaces[who] != mind.monsterNumber_dies)
                                    {
                                        mind.monsterturn = true;
                                        mind.monsterNow = CreaturePlaces[who];
                                        mind.monsterturncount = 2;

                                        mind.enemyLocked = false;
                                    }
                                    else
                                    {
                                        mind.enemyLocked = false;
                                        mind.nextCreature = true;
                                        mind.monsterturncount = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // The player's turn ends when its points drop below 1, but it waits while
        // monster_was_hit_sound is still set.
        if (mind.playerturncount < 1)
        {
            if (mind.playerturn)
            {
                if (!mind.monster_was_hit_sound)
                {
                    mind.playerturn = false;
                    mind.nextCreature = true;
                }
            }


        }

        // A monster's turn ends the same way once its points drop below 1.
        if (mind.monsterturncount < 1)
        {
            if (mind.monsterturn)
            {
                mind.monsterturn = false;
                mind.nextCreature = true;
            }
        }


        // After EnemyAttack, restores the weapon's code when the reaction animation ends.
        if (iBlock)
        {
            if (mind.animationEnd)
            {
                if (mind.pSword) mind.hero_animations = 1;
                if (mind.playerAtXBow) mind.hero_animations = 12;
                if (mind.playerAtBow) mind.hero_animations = 22;
                if (mind.playerAtStaff) mind.hero_animations = 42;
                if (mind.playerAtHammer) mind.hero_animations = 32;
                mind.animationIdle = true;
                mind.animationEnd = false;
                iBlock = false;
            }
        }
    }

    /// <summary>
    /// Called twice per search. The first call, with playtherest false, sets the search animation
    /// and stamps anim_time; Update's call 2.5 s later, with searching set, makes the roll. Success
    /// needs d20 - search_malus (+ KeenEye skill) to reach loot_RollNeeded. Example: roll 9, malus
    /// -2, skill 3 gives 9 + 2 + 3 = 14, which succeeds against a need of 12.
    /// </summary>
    public virtual void Looting()
    {
        mind.animationIdle = false;

        if (mind.playerAtSword) mind.hero_animations = 4;
        if (mind.playerAtXBow) mind.hero_animations = 15;
        if (mind.playerAtBow) mind.hero_animations = 25;
        if (mind.playerAtStaff) mind.hero_animations = 45;
        if (mind.playerAtHammer) mind.hero_animations = 35;

        if (playtherest == false)
            anim_time = Time.time;

        if (mind.searching)
        {
            var r = UnityEngine.Random.Range(1, 21);
            // soundplay
            var r1 = UnityEngine.Random.Range(1, 5);
            var hit_sum = 0;

            hit_sum = r - mind.search_malus;
            if (mind.playerKeenEye) hit_sum += mind.playerKeenEyeSkill;

            // Each failure lowers search_malus by one; Update raises it again one step per
            // malus_time.
            if (hit_sum < mind.loot_RollNeeded)
            {
                mind.infoTextLabel = string.Format("You couldn't find anything!"); ;
                mind.search_malus--;
                if (r1 == 1) AudioSource.PlayClipAtPoint(lootFail1, transform.position, soundVolume * 0.4f);
                if (r1 == 2) AudioSource.PlayClipAtPoint(lootFail2, transform.position, soundVolume * 0.4f);
                if (r1 == 3) AudioSource.PlayClipAtPoint(lootFail3, transform.position, soundVolume * 0.4f);
                if (r1 == 4) AudioSource.PlayClipAtPoint(lootFail4, transform.position, soundVolume * 0.4f);
            }
            else
            {
                // Success gives 2 experience, picks item 0 to 345 and clears that loot slot in
                // Room_mind.room_loot. loot_room_now and loot_number_now count from 1, so both
                // indexes subtract 1.
                mind.infoTextLabel = "You found something!";
                mind.playerExperiencePoints = mind.playerExperiencePoints + 2;
                whatIsIt = UnityEngine.Random.Range(0, 346);
                mind.item_number = whatIsIt;
                Room_mind.room_loot[(mind.loot_room_now - 1), (mind.loot_number_now - 1)] = false;
                mind.loot_out = true;

                // Lifetime count per player in PlayerPrefs; achievements.lootIs gets the same
                // increment.
                var count = PlayerPrefs.GetInt(_PlayerName + " loots");
                count++;
                PlayerPrefs.SetInt(_PlayerName + " loots", count);
                achievements.lootIs = achievements.lootIs + 1;
            }
            mind.searching = false;
        }
    }

    /// <summary>
    /// Resolves one monster attack on the player. It hits when d20 + monster_WeaponBonus + (DEX or
    /// STR)/2 + playerLevel*2 reaches playerArmour + addArmor (the "&gt; armour - 1" test means at
    /// least armour). Damage is monster_MINDAMAGE dice, then cut by a block percentage. It always
    /// sets iBlock and clears monsterUsesDex, so DEX has to be chosen again before each attack.
    /// </summary>
    public virtual void EnemyAttack()
    {
        var myLevelReward = mind.playerLevel * 2;
        var lvlred = mind.playerLevel / 2;
        var hit_sum = 0;
        var hit_damage_start = 0;
        var blockPercent = 0;
        float damage = 0;

        var agi1 = 0;
        // agi1 = total agility / 4, counted by repeated subtraction; totals below 4, negatives
        // included, give 0.
        var INTELLI = mind.playerAgility + mind.addAGI;
        while (INTELLI >= 4)
        {
            agi1++;
            INTELLI -= 4;
        }

        hit_sum = UnityEngine.Random.Range(1, 21);

        if (mind.monsterUsesDex)
            hit_damage_start = (mind.monster_DEX / 2) + myLevelReward;
        else
            hit_damage_start = (mind.monster_STR / 2) + myLevelReward;
        if (hit_sum + mind.monster_WeaponBonus + hit_damage_start > (mind.playerArmour + mind.addArmor - 1))
        {
            // Each die rolls 1 to (MAXDAMAGE + playerLevel/2) / MINDAMAGE. Example: MINDAMAGE 2,
            // MAXDAMAGE 9, level 2 gives dice of 1 to 5 and a total of 2 to 10. With MINDAMAGE 0
            // no dice are rolled, damage stays 0 and the attack shows as a block.
            for (int i = 0; i < mind.monster_MINDAMAGE; i++)
            {
                damage = damage + UnityEngine.Random.Range(1, (((mind.monster_MAXDAMAGE + lvlred) / mind.monster_MINDAMAGE) + 1));
            }

            // Block base = 10 + (addBlock/2)*10 + agi1*4. Above 75 it is fixed at 80; otherwise it
            // is a roll from the base to 80. Example: addBlock 3 and agi1 3 give 10 + 10 + 12 =
            // 32, so 32 to 80 percent.
            if (10 + ((mind.addBlock / 2) * 10) + (agi1 * 4) > 75) blockPercent = 80;
            else blockPercent = UnityEngine.Random.Range(10 + ((mind.addBlock / 2) * 10) + (agi1 * 4), 81);

            // Mathf.Round rounds halves to the even number. Example: damage 10 and block 30 give
            // 10 - 3 = 7.
            var tohit = (int)(damage - UnityEngine.Mathf.Round(damage / 100 * blockPercent));

            // A positive result is added to playerHitpointsSubstraktor; 0 or less shows as a
            // block.
            if (tohit > 0)
            {

                mind.infoTextLabel = string.Format("{0}The monster hit you for {1}{2}{0} damage!"
                                                , Color.white, Color.red, tohit, Color.white);
                mind.hitText = "-" + tohit;
                mind.hitTextposition = transform.position;
                mind.hitTextposition.y = transform.position.y + 1;
                mind.hitTextColor = 1;
                Hit_Text_script.htColor = 1;
                mind.hitTextshow = true;

                if (mind.playerAtSword) mind.hero_animations = 9;
                if (mind.playerAtXBow) mind.hero_animations = 21;
                if (mind.playerAtBow) mind.hero_animations = 31;
                if (mind.playerAtStaff) mind.hero_animations = 46;
                if (mind.playerAtHammer) mind.hero_animations = 41;
                mind.animationIdle = false;

                mind.playerHitpointsSubstraktor = mind.playerHitpointsSubstraktor + tohit;
            }
            else
            {
                mind.infoTextLabel = "You blocked the attack!";
                mind.hitText = "Block!";
                mind.hitTextposition = transform.position;
                mind.hitTextposition.y = transform.position.y + 1;
                mind.hitTextColor = 4;
                Hit_Text_script.htColor = 4;
                mind.hitTextshow = true;
                if (mind.playerAtSword) mind.hero_animations = 8;
                if (mind.playerAtXBow) mind.hero_animations = 18;
                if (mind.playerAtBow) mind.hero_animations = 28;
                if (mind.playerAtStaff) mind.hero_animations = 48;
                if (mind.playerAtHammer) mind.hero_animations = 38;
                mind.animationIdle = false;
            }

        }
        else
        {
            mind.hitText = "Missed!";
            mind.infoTextLabel = "The monster missed";
            mind.hitTextposition = transform.position;
            mind.hitTextposition.y = transform.position.y + 1;
            mind.hitTextColor = 4;
            Hit_Text_script.htColor = 4;
            mind.hitTextshow = true;
            if (mind.playerAtSword) mind.hero_animations = 8;
            if (mind.playerAtXBow) mind.hero_animations = 18;
            if (mind.playerAtBow) mind.hero_animations = 28;
            if (mind.playerAtStaff) mind.hero_animations = 48;
            if (mind.playerAtHammer) mind.hero_animations = 38;
            mind.animationIdle = false;
        }

        iBlock = true;
        mind.monsterUsesDex = false;
    }
    /// <summary>
    /// Melee attack on the monster stats in mind. The crit chance is (luck/4) in 30; a crit hits
    /// regardless of armour, deals addMaxMeleeDamage and skips the block. Otherwise d20 +
    /// (STR+addSTR)/2 + addMeleeWeaponBonus must reach monster_AP.
    /// </summary>
    public virtual void WarriorAttack()
    {
        var myLevelReward = mind.playerLevel * 2;
        var hit_sum = 0;
        var hit_strenght_start = 0;
        var strenght1 = 0;
        var blockPercent = 0;
        float damage = 0;

        var critPercent = 0;
        bool iWantToCrit = false;

        // Example: luck 13 gives critPercent 3, so rolls 1 to 3 out of 30 crit, a 10% chance.
        var LUCK = mind.playerLuck + mind.addLUC;
        while (LUCK >= 4)
        {
            critPercent++;
            LUCK -= 4;
        }

        var critRoll = UnityEngine.Random.Range(1, 31);
        if (critRoll <= critPercent) iWantToCrit = true;

        hit_sum = UnityEngine.Random.Range(1, 21);

        hit_strenght_start = (mind.playerStrenght + mind.addSTR) / 2;


        var hit_sum1 = hit_sum + hit_strenght_start + mind.addMeleeWeaponBonus;

        if (hit_sum1 > (mind.monster_AP - 1) || iWantToCrit)
        {
            damage = 0;
            // Dice count = addMinMeleeDamage + total STR/4, and each die rolls 1 to
            // addMaxMeleeDamage / count. Example: min 2 and STR 9 give 4 dice; with max 12 each
            // die is 1 to 3, for 4 to 12 in total. When the count reaches the maximum, damage is
            // simply the maximum.
            var STRENGHT = mind.playerStrenght + mind.addSTR;
            while (STRENGHT >= 4)
            {
                strenght1++;
                STRENGHT -= 4;
            }

            if (mind.addMinMeleeDamage + strenght1 < mind.addMaxMeleeDamage)
            {
                for (int i = 0; i < mind.addMinMeleeDamage + strenght1; i++)
                {
                    damage = damage + UnityEngine.Random.Range(1, (((mind.addMaxMeleeDamage) / (mind.addMinMeleeDamage + strenght1)) + 1));
                }
            }
            else
            {
                damage = mind.addMaxMeleeDamage;
            }

            if (iWantToCrit) damage = mind.addMaxMeleeDamage;

            // Special Melee Weapons

            if (mind.playerMeleeMastery) damage = damage + (mind.playerMeleeMasterySkill * 2);
            // Mastery adds 2 per skill point, and a weapon-type bonus adds on top only when
            // pWeaponType matches its string exactly.
            if (mind.playerSwordMaster && mind.pWeaponType == "Sword") damage = damage + (mind.playerSwordMasterSkill * 2);
            if (mind.playerAxeMaster && mind.pWeaponType == "Axe") damage = damage + (mind.playerAxeMasterSkill * 2);
            if (mind.playerBluntMaster && mind.pWeaponType == "Blunt") damage = damage + (mind.playerBluntMasterSkill * 2);

            int tohit;
            if (iWantToCrit == false)
            {
                // Monster block rolls from monster_BLOCK/2 + playerLevel*2 up to 80 percent.
                // Example: BLOCK 20 at level 3 gives 16 to 80.
                blockPercent = UnityEngine.Random.Range(0 + (mind.monster_BLOCK / 2) + myLevelReward, 81);
                tohit = (int)(damage - UnityEngine.Mathf.Round(damage / 100 * blockPercent));
            }
            else
            {
                tohit = (int)damage;
                mind.criticalHit = true;
            }

            // A hit passes its damage through monster_was_hit and monster_damage; blocks and
            // misses set monster_has_blocked instead.
            if (tohit > 0)
            {
                mind.monster_was_hit = true;
                mind.monster_damage = tohit;
                mind.infoTextLabel = string.Format("{0}You hit the Monster for {1}{2}{0} Damage!"
                                                , Color.white, Color.red, tohit, Color.white);

                mind.hitText = "-" + tohit;
                mind.hitTextColor = 1;
                Hit_Text_script.htColor = 1;
            }
            else
            {
                mind.monster_has_blocked = true;
                mind.infoTextLabel = "The monster blocked the attack! ";
                mind.hitText = "Block!";
                mind.hitTextColor = 4;
                Hit_Text_script.htColor = 4;
            }
        }
        else
        {
            mind.monster_has_blocked = true;
            mind.hitText = "Missed!";
            mind.infoTextLabel = "You missed!";
            mind.hitTextColor = 4;
            Hit_Text_script.htColor = 4;
        }
    }

    /// <summary>
    /// Same rolls as WarriorAttack, but with DEX in place of STR, the distance weapon bonus and
    /// damage range, and the ranged mastery skills. Bow and XBow both set showarrows to 1 before
    /// rolling.
    /// </summary>
    public virtual void WarriorDistanceAttack()
    {
        if (mind.pWeaponType == "Bow")  mind.showarrows = 1;
        if (mind.pWeaponType == "XBow") mind.showarrows = 1;
        var myLevelReward = mind.playerLevel * 2;
        var hit_sum = 0;
        var hit_strenght_start = 0;
        var strenght1 = 0;
        var blockPercent = 0;
        float damage = 0;

        var critPercent = 0;
        bool iWantToCrit = false;

        var LUCK = mind.playerLuck + mind.addLUC;
        while (LUCK >= 4)
        {
            critPercent++;
            LUCK -= 4;
        }

        var critRoll = UnityEngine.Random.Range(1, 31);
        if (critRoll <= critPercent) iWantToCrit = true;

        hit_sum = UnityEngine.Random.Range(1, 21);

        hit_strenght_start = (mind.playerDexterity + mind.addDEX) / 2;


        var hit_sum1 = hit_sum + mind.addDistanceWeaponBonus + hit_strenght_start;

        if (hit_sum1 > (mind.monster_AP - 1) || iWantToCrit)
        {
            damage = 0;
            var STRENGHT = mind.playerDexterity + mind.addDEX;
            while (STRENGHT >= 4)
            {
                strenght1++;
                STRENGHT -= 4;
            }

            // Integer division drops the remainder. With addMinDistDamage 1 and DEX 12 there are 4
            // dice; with max 10 each die is 1 to 2, for 4 to 8 in total.
            if (mind.addMinDistDamage + strenght1 < mind.addMaxDistDamage)
            {
                for (int i = 0; i < mind.addMinDistDamage + strenght1; i++)
                {
                    damage = damage + UnityEngine.Random.Range(1, ((mind.addMaxDistDamage) / (mind.addMinDistDamage + strenght1) + 1));
                }
            }
            else
            {
                damage = mind.addMaxDistDamage;
            }

            if (iWantToCrit) damage = mind.addMaxDistDamage;

            // Special Distance Weapons

            if (mind.playerRangedMastery) damage = damage + (mind.playerRangedMasterySkill * 2);
            if (mind.playerBowExpert && mind.pWeaponType == "Bow") damage = damage + (mind.playerBowExpertSkill * 2);
            if (mind.playerCrossbowExpert && mind.pWeaponType == "XBow") damage = damage + (mind.playerCrossbowExpertSkill * 2);

            int tohit;
            if (iWantToCrit == false)
            {
                blockPercent = UnityEngine.Random.Range(0 + (mind.monster_BLOCK / 2) + myLevelReward, 81); 
                tohit = (int)(damage - UnityEngine.Mathf.Round(damage / 100 * blockPercent));
            }
            else
            {
                tohit = (int)damage;
                mind.criticalHit = true;
            }

            if (tohit > 0)
            {
                mind.monster_was_hit = true;
                mind.monster_damage = tohit;

                mind.infoTextLabel = string.Format("{0}You hit the Monster for {1}{2}{0} Damage!"
                                                , Color.white, Color.red, tohit, Color.white);
                mind.hitText = "-" + tohit;
                mind.hitTextColor = 1;
                Hit_Text_script.htColor = 1;
            }
            else
            {
                mind.hitText = "Block!";
                mind.infoTextLabel = "The monster blocked the attack! ";
                mind.hitTextColor = 4;
                Hit_Text_script.htColor = 4;
                mind.monster_has_blocked = true;
            }
        }
        else
        {
            mind.hitText = "Missed!";
            mind.infoTextLabel = "You missed! ";
            mind.hitTextColor = 4;
            Hit_Text_script.htColor = 4;
            mind.monster_has_blocked = true;
        }
    }
    /// <summary>
    /// Called every frame while atMagic is set. First, called with atMagic false and enough mana,
    /// it spends pMagicManapoints. Then it starts the cast animation and spawns an elemental. Last,
    /// it waits for mind.elemental_attacking, rolls damage once, and finishes when the player is
    /// idle and the elemental neither walks nor attacks.
    /// </summary>
    public virtual void WarriorMagicAttack()
    {
        // Mana left = INT + addINT - playerIntelligenceSubtraktor. Example: INT 12 with 5 spent
        // leaves 7, enough for a cost of 6.
        if (mind.playerIntelligence + mind.addINT - mind.playerIntelligenceSubtraktor >= mind.pMagicManapoints)
        {
            if (atMagic == false)
            {
                if (mind.pMagicEnabled)
                {
                    // intelli_not_full starts IntelligenceTimer, which returns the spent points
                    // over time.
                    mind.intelli_not_full = true;
                    mind.playerIntelligenceSubtraktor = mind.playerIntelligenceSubtraktor + mind.pMagicManapoints;
                    mind.magic_now = true;
                    magicsuccess = true;
                }
            }
        }


        if (playtherest == false)
        {
            if (magicsuccess)
            {
                if (mind.playerAtSword) mind.hero_animations = 7;
                if (mind.playerAtXBow) mind.hero_animations = 17;
                if (mind.playerAtBow) mind.hero_animations = 27;
                if (mind.playerAtStaff) mind.hero_animations = 47;
                if (mind.playerAtHammer) mind.hero_animations = 37;
                anim_time = Time.time;
                mind.animationIdle = false;

                // Offset from localPosition: z less 0.8 and y less 0.4.
                elemental_position = transform.localPosition;
                elemental_position.z -= 0.8f;
                elemental_position.y -= 0.4f;

                // magicType picks the clip and prefab: below 1204 fire, 1205 to 1209 water, 1210
                // to 1214 earth, 1215 to 1219 wind.
                if (mind.magicType < 1204)
                {
                    AudioSource.PlayClipAtPoint(magic1, transform.position, soundVolume);
                    Instantiate(FireElemental_prefab, elemental_position, Quaternion.identity);
                }
                if (mind.magicType > 1204 && mind.magicType < 1210)
                {
                    AudioSource.PlayClipAtPoint(magic3, transform.position, soundVolume);
                    Instantiate(WaterElemental_prefab, elemental_position, Quaternion.identity);
                }
                if (mind.magicType > 1209 && mind.magicType < 1215)
                {
                    AudioSource.PlayClipAtPoint(magic2, transform.position, soundVolume);
                    Instantiate(EarthElemental_prefab, elemental_position, Quaternion.identity);
                }

                if (mind.magicType > 1214 && mind.magicType < 1220)
                {
                    AudioSource.PlayClipAtPoint(magic4, transform.position, soundVolume);
                    Instantiate(WindElemental_prefab, elemental_position, Quaternion.identity);
                }


                mind.combatClickMagic = false;
                waitForElemental = true;
                playtherest = true;
                atMagic = true;
                mind.warriorToMonster = true;
                magicsuccess = false;
            }
        }

        // Once the cast is playing, the end of its animation restores the weapon's code, and the
        // first frame the elemental attacks releases the damage roll below.
        if (playtherest)
        {
            if (mind.animationEnd)
            {
                if (mind.playerAtSword)
                {
                    mind.hero_animations = 1;
                }

                if (mind.playerAtXBow) mind.hero_animations = 12;
                if (mind.playerAtBow) mind.hero_animations = 22;
                if (mind.playerAtStaff) mind.hero_animations = 42;
                if (mind.playerAtHammer) mind.hero_animations = 32;
                mind.animationEnd = false;
                mind.animationIdle = true;
            }

            // This only applies before the roll; once calculateMagic is set, waitForElemental
            // stays as it is.
            if (mind.elemental_attacking)
                if (calculateMagic == false)
                    waitForElemental = false;

            // The spell ends when the player is idle and the elemental has stopped; the flags are
            // reset so another spell can start.
            if (mind.animationIdle)
            {
                if (mind.elemental_attacking == false)
                    if (mind.elemental_walking == false)
                    {
                        calculateMagic = false;
                        mind.magic_now = false;
                        atMagic = false;
                        playtherest = false;
                        magicsuccess = false;
                        mind.combatClickMagic = false;
                        mind.enemyLocked = false;
                        if (mind.playerturn)
                        {
                            mind.turnInProgress = false;
                        }
                    }
            }
        }

        // Runs once per spell, on the frame waitForElemental drops. Setting both flags first keeps
        // later frames out. It spends one turn point.
        if (waitForElemental == false)
        {
            if (calculateMagic == false)
            {
                waitForElemental = true;
                calculateMagic = true;

                mind.playerturncount--;

                var hit_sum = 0;
                var hit_intelli_start = 0;
                var intelli1 = 0;
                var blockPercent = 0;
                float damage = 0;
                var hit_sum1 = 0;

                var critPercent = 0;
                bool iWantToCrit = false;

                var LUCK = mind.playerLuck + mind.addLUC;
                while (LUCK >= 4)
                {
                    critPercent++;
                    LUCK -= 4;
                }

                var critRoll = UnityEngine.Random.Range(1, 31);
                if (critRoll <= critPercent) iWantToCrit = true;

                // Hits when d20 + addMagicWeaponBonus + total INT/2 reaches monster_INT; crits
                // work as in WarriorAttack.
                hit_sum = UnityEngine.Random.Range(1, 21);

                hit_intelli_start = (mind.playerIntelligence + mind.addINT) / 2;


                hit_sum1 = hit_sum + mind.addMagicWeaponBonus + hit_intelli_start;
                if (hit_sum1 > (mind.monster_INT - 1) || iWantToCrit)
                {
                    damage = 0;
                    var INTELLI = mind.playerIntelligence + mind.addINT;
                    while (INTELLI >= 4)
                    {
                        intelli1++;
                        INTELLI -= 4;
                    }

                    // Dice count = addMinMagicDamage + total INT/4, with the same dice rule as the
                    // weapon attacks.
                    if (mind.addMinMagicDamage + intelli1 < mind.addMaxMagicDamage)
                    {
                        for (int i = 0; i < mind.addMinMagicDamage + intelli1; i++)
                        {
                            damage = damage + UnityEngine.Random.Range(1, ((mind.addMaxMagicDamage) / (mind.addMinMagicDamage + intelli1) + 1));
                        }
                    }
                    else
                    {
                        damage = mind.addMaxMagicDamage;
                    }

                    if (iWantToCrit)
                    {
                        damage = mind.addMaxMagicDamage;
                        mind.criticalHit = true;
                    }
                    // specials

                    if (mind.playerMagic) damage = damage + (mind.playerMagicSkill * 2);
                    // The spell's element also copies a value from the weapon stat tables, indexed
                    // by magicType, into the matching monster_*_damage field.
                    if (mind.pMagicType == "Fire") mind.monster_STR_damage = mind.weapon_STR[mind.magicType];
                    if (mind.pMagicType == "Water") mind.monster_AP_damage = mind.weapon_Armor[mind.magicType];
                    if (mind.pMagicType == "Wind") mind.monster_AGI_damage = mind.weapon_AGI[mind.magicType];
                    if (mind.pMagicType == "Earth") mind.monster_DEX_damage = mind.weapon_DEX[mind.magicType];

                    int tohit;
                    if (iWantToCrit == false)
                    {
                        // Magic block depends only on monster_BLOCK and tops out at 60 percent,
                        // with no level term. Example: BLOCK 30 gives 15 to 60.
                        blockPercent = UnityEngine.Random.Range(0 + (mind.monster_BLOCK / 2), 61);
                        tohit = (int)(damage - UnityEngine.Mathf.Round(damage / 100 * blockPercent));
                    }
                    else
                    {
                        tohit = (int)damage;
                    }

                    // magic_now stays set whether the elemental hits, is blocked or misses.
                    if (tohit > 0)
                    {
                        mind.infoTextLabel = string.Format("{0}Your elemental did {1}{2}{0} Damage!"
                                                        , Color.white, Color.red, tohit, Color.white);
                        mind.hitText = "-" + tohit;
                        mind.hitTextColor = 1;
                        Hit_Text_script.htColor = 1;

                        mind.monster_was_hit = true;
                        mind.monster_was_hit_sound = true;
                        mind.monster_damage = tohit;

                        mind.magic_now = true;
                    }
                    else
                    {
                        mind.hitText = "Block!";
                        mind.infoTextLabel = "The monster blocked your elemental! ";
                        mind.hitTextColor = 4;
                        Hit_Text_script.htColor = 4;
                        mind.monster_has_blocked = true;

                        mind.magic_now = true;
                    }
                }
                else
                {
                    mind.hitText = "Missed!";
                    mind.infoTextLabel = "Your elemental missed! ";
                    mind.hitTextColor = 4;
                    Hit_Text_script.htColor = 4;
                    mind.magic_now = true;
                    mind.monster_has_blocked = true;
                }

            }
        }
    }

    /// <summary>
    /// Switches the combat click to walking and records where the player stands.
    /// </summary>
    public virtual void WalkInCombat()
    {
        mind.combatClickAttack = false;
        mind.combatClickDistance = false;
        mind.combatClickMagic = false;
        mind.combatClickWalk = true;
        mind.playerstandshere = transform.position;
    }
    /// <summary>
    /// With a melee weapon in hand, a target, reach and no hit sound pending, it queues a melee
    /// click and locks the enemy. Without a melee weapon in hand it swaps to one the player owns;
    /// the checks run sword, staff, hammer, so the last owned one wins. In combat the swap costs a
    /// turn point; outside combat it also leaves the idle state.
    /// </summary>
    public virtual void MeleeAttack()
    {
        if (mind.enemyAtTarget)
        {
            if (mind.playerAtSword || mind.playerAtStaff || mind.playerAtHammer)
            {
                if (mind.tooFar == false)
                {
                    if (mind.monster_was_hit_sound == false)
                    {
                        mind.combatClickAttack = true;
                        mind.enemyLocked = true;
                    }
                }
            }
        }
        if (mind.combatMode == true && mind.playerAtSword == false && mind.playerAtStaff == false && mind.playerAtHammer == false)
        {
            AudioSource.PlayClipAtPoint(swapWeapon, transform.position, soundVolume);
            mind.pChange = true;
            mind.playerAtChange = true;
            if (mind.pSword)
            {
                mind.playerAtSword = true;
                mind.playerAtStaff = false;
                mind.playerAtHammer = false;
            }
            if (mind.pStaff)
            {
                mind.playerAtSword = false;
                mind.playerAtStaff = true;
                mind.playerAtHammer = false;
            }
            if (mind.pHammer)
            {
                mind.playerAtSword = false;
                mind.playerAtStaff = false;
                mind.playerAtHammer = true;
            }

            mind.playerAtXBow = false;
            mind.playerAtBow = false;
            mind.combatClickDistance = false;
            mind.combatClickWalk = false;
            // The swap uses one of the player's two turn points.
            mind.playerturncount--;
        }
        else if (mind.combatMode == false && mind.playerAtSword == false && mind.playerAtStaff == false && mind.playerAtHammer == false)
        {
            AudioSource.PlayClipAtPoint(swapWeapon, transform.position, soundVolume);
            mind.pChange = true;
            mind.playerAtChange = true;
            mind.animationIdle = false;

            if (mind.pSword)
            {
                mind.playerAtSword = true;
                mind.playerAtStaff = false;
                mind.playerAtHammer = false;
            }
            if (mind.pStaff)
            {
                mind.playerAtSword = false;
                mind.playerAtStaff = true;
                mind.playerAtHammer = false;
            }
            if (mind.pHammer)
            {
                mind.playerAtSword = false;
                mind.playerAtStaff = false;
                mind.playerAtHammer = true;
            }
            mind.playerAtXBow = false;
            mind.playerAtBow = false;
            mind.combatClickDistance = false;
            mind.combatClickWalk = false;
        }
        else
        {
            // Holding a melee weapon: only the other clicks are cleared, and a queued melee click
            // stays.
            mind.combatClickWalk = false;
            mind.combatClickDistance = false;
            mind.combatClickMagic = false;
        }
    }
    /// <summary>
    /// Runs every frame while atHealing is set. The first call with atHealing false and enough mana
    /// heals at once. Later calls play the cast, and when the player is idle again they clear the
    /// flags and, during the player's turn, spend a turn point.
    /// </summary>
    public virtual void Heal()
    {
        mind.combatClickAttack = false;
        mind.combatClickAttack = false;
        mind.combatClickDistance = false;
        mind.combatClickWalk = false;

        var healp = 0;

        if (mind.playerIntelligence + mind.addINT - mind.playerIntelligenceSubtraktor >= mind.pHealManapoints)
        {
            if (atHealing == false)
            {
                mind.intelli_not_full = true;
                mind.playerIntelligenceSubtraktor = mind.playerIntelligenceSubtraktor + mind.pHealManapoints;

                // Heal = addMinMagicHeal to addMaxMagicHeal inclusive, plus 2 per AdvancedHeal
                // point.
                healp = UnityEngine.Random.Range(mind.addMinMagicHeal, mind.addMaxMagicHeal + 1);

                if (mind.playerAdvancedHeal)
                    healp = healp + (mind.playerAdvancedHealSkill * 2);

                // The heal lowers the damage tally, which is clamped at 0. Example: tally 8 and
                // heal 11 give 0, not -3.
                mind.playerHitpointsSubstraktor = mind.playerHitpointsSubstraktor - healp;

                if (mind.playerHitpointsSubstraktor < 0) mind.playerHitpointsSubstraktor = 0;

                mind.infoTextLabel = string.Format("{0}You gained {1}{2}{0} HP!"
                                                    , Color.white, Color.green, healp, Color.white);

                mind.hitText = "+" + healp;
                mind.hitTextposition = transform.position;
                mind.hitTextposition.y = transform.position.y + 1;
                mind.hitTextColor = 2;
                Hit_Text_script.htColor = 2;
                mind.hitTextshow = true;
                mind.healing_now = true;
                healsuccess = true;

                // Lifetime healing per player in PlayerPrefs; achievements.healingIs grows by the
                // same amount.
                var healTotal = PlayerPrefs.GetInt(_PlayerName + " healpoints");
                healTotal = healTotal + healp;
                PlayerPrefs.SetInt(_PlayerName + " healpoints", healTotal);
                achievements.healingIs = achievements.healingIs + healp;
            }
        }

        if (playtherest == false)
        {
            if (healsuccess)
            {
                if (mind.playerAtSword) mind.hero_animations = 7;
                if (mind.playerAtXBow) mind.hero_animations = 17;
                if (mind.playerAtBow) mind.hero_animations = 27;
                if (mind.playerAtStaff) mind.hero_animations = 47;
                if (mind.playerAtHammer) mind.hero_animations = 37;
                mind.animationIdle = false;
                anim_time = Time.time;

                // healType 1220 uses HealEffect2 and 1221 to 1224 use HealEffect; any other value
                // plays no sound and spawns nothing, but the cast still goes on.
                if (mind.healType == 1220)
                {
                    AudioSource.PlayClipAtPoint(heal, transform.position, soundVolume);
                    Instantiate(HealEffect2, transform.position, Quaternion.identity);
                }
                if (mind.healType == 1221)
                {
                    AudioSource.PlayClipAtPoint(heal, transform.position, soundVolume);
                    Instantiate(HealEffect, transform.position, Quaternion.identity);
                }
                if (mind.healType == 1222)
                {
                    AudioSource.PlayClipAtPoint(heal, transform.position, soundVolume);
                    Instantiate(HealEffect, transform.position, Quaternion.identity);
                }
                if (mind.healType == 1223)
                {
                    AudioSource.PlayClipAtPoint(heal, transform.position, soundVolume);
                    Instantiate(HealEffect, transform.position, Quaternion.identity);
                }
                if (mind.healType == 1224)
                {
                    AudioSource.PlayClipAtPoint(heal, transform.position, soundVolume);
                    Instantiate(HealEffect, transform.position, Quaternion.identity);
                }
                playtherest = true;
                atHealing = true;
            }
        }

        if (playtherest)
        {
            if (mind.animationEnd)
            {
                if (mind.playerAtSword) mind.hero_animations = 1;
                if (mind.playerAtXBow) mind.hero_animations = 12;
                if (mind.playerAtBow) mind.hero_animations = 22;
                if (mind.playerAtStaff) mind.hero_animations = 42;
                if (mind.playerAtHammer) mind.hero_animations = 32;
                mind.animationIdle = true;
                mind.animationEnd = false;
            }
            // Once the player is idle again the heal is done; turnInProgress is released and a
            // turn point spent only during the player's turn.
            if (mind.animationIdle)
            {
                atHealing = false;
                playtherest = false;
                healsuccess = false;
                mind.healing_now = false;
                if (mind.playerturn)
                {
                    mind.turnInProgress = false;
                    mind.playerturncount--;
                }
            }
        }
    }


    /// <summary>
    /// Runs every frame while atPassing is set. At least 1 s after anim_time the pass starts and is
    /// counted; 0.5 s later it spends a turn point and clears the flags. Example: a pass that
    /// starts at t=10 spends its point just after t=10.5, and the next pass can't start before
    /// t=11.
    /// </summary>
    public virtual void Pass()
    {
        mind.combatClickAttack = false;
        mind.combatClickWalk = false;

        if (Time.time > anim_time + 1.0f)
        {
            if (!atPassing)
            {
                mind.infoTextLabel = string.Format("{0}You pass one Turn. "
                                                , Color.white);

                anim_time = Time.time;
                atPassing = true;
                mind.passing_now = true;

                var count = PlayerPrefs.GetInt(_PlayerName + " pass");
                count++;
                PlayerPrefs.SetInt(_PlayerName + " pass", count);
                achievements.passIs = achievements.passIs+1;
            }
        }
        if (atPassing)
        {
            if (Time.time > anim_time + 0.5f)
            {
                atPassing = false;
                mind.playerturncount--;
                mind.passing_now = false;
            }
        }
    }

    /// <summary>
    /// Ranged counterpart of MeleeAttack. With a bow or crossbow in hand and a target, it queues a
    /// distance click. Otherwise it swaps to the owned ranged weapon, the bow winning over the
    /// crossbow, at the cost of a turn point in combat.
    /// </summary>
    public virtual void RangedAttack()
    {
        if (mind.playerAtXBow)
        {
            if (mind.enemyAtTarget)
            {
                mind.combatClickDistance = true;
                mind.enemyLocked = true;
            }

        }
        if (mind.playerAtBow)
        {
            if (mind.enemyAtTarget)
            {
                mind.combatClickDistance = true;
                mind.enemyLocked = true;
            }

        }


        if (mind.combatMode == true && mind.playerAtXBow == false && mind.playerAtBow == false)
        {
            AudioSource.PlayClipAtPoint(swapWeapon, transform.position, soundVolume);
            mind.pChange = true;
            mind.playerAtChange = true;

            if (mind.pXBow)
            {
                mind.playerAtXBow = true;
                mind.playerAtBow = false;
            }
            if (mind.pBow)
            {
                mind.playerAtXBow = false;
                mind.playerAtBow = true;
            }


            mind.playerAtSword = false;
            mind.playerAtStaff = false;
            mind.playerAtHammer = false;
            mind.combatClickWalk = false;
            mind.playerturncount--;
        }
        else
        {
            if (mind.combatMode == false && mind.playerAtXBow == false && mind.playerAtBow == false)
            {
                AudioSource.PlayClipAtPoint(swapWeapon, transform.position, soundVolume);
                mind.pChange = true;
                mind.playerAtChange = true;
                mind.animationIdle = false;

                if (mind.pXBow)
                {
                    mind.playerAtXBow = true;
                    mind.playerAtBow = false;
                }
                if (mind.pBow)
                {
                    mind.playerAtXBow = false;
                    mind.playerAtBow = true;
                }

                mind.playerAtSword = false;
                mind.playerAtStaff = false;
                mind.playerAtHammer = false;
                mind.combatClickWalk = false;
            }

            // Runs whenever the in-combat swap branch is not taken, including a normal ranged
            // click.
            mind.combatClickAttack = false;
            mind.combatClickWalk = false;
            mind.combatClickMagic = false;
        }
    }

    /// <summary>
    /// Queues a spell click on the targeted enemy and clears the other clicks; without a target it
    /// changes nothing.
    /// </summary>
    public virtual void MagicAttack()
    {

        if (mind.enemyAtTarget)
        {
            mind.combatClickAttack = false;
            mind.combatClickDistance = false;
            mind.combatClickWalk = false;
            mind.combatClickMagic = true;
            mind.enemyLocked = true;
        }
    }
    /// <summary>
    /// Same two-call pattern as Looting. Each roll uses up a lock pick whether or not it succeeds.
    /// It succeeds when chestValue is at most d20 + total luck/2 (+ Thief skill). Example: luck 10,
    /// roll 8 and skill 2 give 15, which opens a chest of value 15. Success gives 10 experience.
    /// </summary>
    public virtual void PickLock()
    {
        mind.animationIdle = false;

        if (mind.playerAtSword) mind.hero_animations = 4;
        if (mind.playerAtXBow) mind.hero_animations = 15;
        if (mind.playerAtBow) mind.hero_animations = 25;
        if (mind.playerAtStaff) mind.hero_animations = 45;
        if (mind.playerAtHammer) mind.hero_animations = 35;

        if (playtherest == false)
            anim_time = Time.time;

        if (mind.lockpicking)
        {
            var r = UnityEngine.Random.Range(1, 21);
            var hit_sum = 0;

            mind.playerLockPicks = mind.playerLockPicks - 1;

            hit_sum = r + ((mind.playerLuck + mind.addLUC) / 2);
            if (mind.playerThief) hit_sum = hit_sum + mind.playerThiefSkill;

            if (mind.chestValue <= hit_sum)
            {
                mind.picklock_success = true;
                var count = PlayerPrefs.GetInt(_PlayerName + " chests");
                count++;
                PlayerPrefs.SetInt(_PlayerName + " chests", count);
                achievements.chestIs = achievements.chestIs+1;

                mind.infoTextLabel = string.Format("Awesome! You opened it!");
                mind.playerExperiencePoints = mind.playerExperiencePoints + 10;

            }
            else
            {
                mind.infoTextLabel = string.Format("Damn it! You broke your lock pick!");
            }

            mind.lockpicking = false;

            // Tutorial progress moves from 42 to 43 only when it stands at 42, whether the roll
            // succeeded or not.
            if (mind.playerActiveQuest == "Tutorial")
            {
                if (mind.tutorialGoal == 42) mind.tutorialGoal = 43;
            }
        }
    }
    /// <summary>
    /// Same two-call pattern. It succeeds when trapFindValue is at most d20 + total luck/2 (+
    /// TrapSpotter skill); success gives 5 experience and plays trapSound, and a miss plays one of
    /// the four fail clips.
    /// </summary>
    public virtual void FindTraps()
    {
        mind.animationIdle = false;

        if (mind.playerAtSword) mind.hero_animations = 4;
        if (mind.playerAtXBow) mind.hero_animations = 15;
        if (mind.playerAtBow) mind.hero_animations = 25;
        if (mind.playerAtStaff) mind.hero_animations = 45;
        if (mind.playerAtHammer) mind.hero_animations = 35;

        if (playtherest == false)
            anim_time = Time.time;

        if (mind.finding)
        {
            var r1 = UnityEngine.Random.Range(1, 5);

            var r = UnityEngine.Random.Range(1, 21);
            var hit_sum = 0;

            hit_sum = r + ((mind.playerLuck + mind.addLUC) / 2);
            if (mind.playerTrapSpotter) hit_sum = hit_sum + mind.playerTrapSpotterSkill;

            if (mind.trapFindValue <= hit_sum)
            {
                mind.findTrapSuccess = true;
                var count = PlayerPrefs.GetInt(_PlayerName + " f_traps");
                count++;
                PlayerPrefs.SetInt(_PlayerName + " f_traps", count);
                achievements.findIs = achievements.findIs+1;
                AudioSource.PlayClipAtPoint(trapSound, transform.position, soundVolume);
                mind.infoTextLabel = string.Format("Careful now! There is a trap!!");
                mind.playerExperiencePoints = mind.playerExperiencePoints + 5;
            }
            else
            {
                if (r1 == 1) AudioSource.PlayClipAtPoint(lootFail1, transform.position, soundVolume * 0.4f);
                if (r1 == 2) AudioSource.PlayClipAtPoint(lootFail2, transform.position, soundVolume * 0.4f);
                if (r1 == 3) AudioSource.PlayClipAtPoint(lootFail3, transform.position, soundVolume * 0.4f);
                if (r1 == 4) AudioSource.PlayClipAtPoint(lootFail4, transform.position, soundVolume * 0.4f);

                mind.infoTextLabel = string.Format("Everything seems normal!");
            }
            mind.finding = false;
            // Tutorial progress moves from 36 to 37 only when it stands at 36.
            if (mind.playerActiveQuest == "Tutorial")
            {
                if (mind.tutorialGoal == 36) mind.tutorialGoal = 37;
            }
        }

    }
    /// <summary>
    /// Same two-call pattern. It succeeds when trapDisableValue is at most d20 + total luck/4 +
    /// total DEX/2 (+ TrapExpert skill). Example: luck 8, DEX 14 and roll 10 give 10 + 2 + 7 = 19.
    /// Success gives 7 experience; failure sets disableTrapFault.
    /// </summary>
    public virtual void DisableTraps()
    {

        mind.animationIdle = false;

        if (mind.playerAtSword) mind.hero_animations = 4;
        if (mind.playerAtXBow) mind.hero_animations = 15;
        if (mind.playerAtBow) mind.hero_animations = 25;
        if (mind.playerAtStaff) mind.hero_animations = 45;
        if (mind.playerAtHammer) mind.hero_animations = 35;

        if (playtherest == false)
            anim_time = Time.time;

        if (mind.disabeling)
        {
            var r = UnityEngine.Random.Range(1, 21);
            var hit_sum = 0;

            hit_sum = r + ((mind.playerLuck + mind.addLUC) / 4) + ((mind.playerDexterity + mind.addDEX) / 2);
            if (mind.playerTrapExpert) hit_sum = hit_sum + mind.playerTrapExpertSkill;

            if (mind.trapDisableValue <= hit_sum)
            {
                mind.disableTrapSuccess = true;
                var count = PlayerPrefs.GetInt(_PlayerName + " d_traps");
                count++;
                PlayerPrefs.SetInt(_PlayerName + " d_traps", count);
                achievements.disableIs = achievements.disableIs+1;
                AudioSource.PlayClipAtPoint(trapSound, transform.position, soundVolume);
                mind.playerExperiencePoints = mind.playerExperiencePoints + 7;
                mind.infoTextLabel = string.Format("You disabled it.!");
            }
            else
            {
                mind.infoTextLabel = string.Format("This will hurt just a little bit...!");
                mind.disableTrapFault = true;
            }
            mind.disabeling = false;
            // Tutorial progress moves from 39 to 40 only when it stands at 39.
            if (mind.playerActiveQuest == "Tutorial")
            {
                if (mind.tutorialGoal == 39) mind.tutorialGoal = 40;
            }
        }
    }
    /// <summary>
    /// Runs once each time activatedTrap is set. Damage depends on the active quest: 1 to 10 for
    /// FamilyCrypt and Tutorial, 3 to 14 for Goblins, 5 to 19 for Mushrooms, and 0 for any other.
    /// Outside combat it also plays the hurt animation and sets hitByTrap_now, which Update clears
    /// 0.5 s later.
    /// </summary>
    public virtual void TrapDamage()
    {

        var damage = 0;

        if (mind.playerActiveQuest == "FamilyCrypt" || mind.playerActiveQuest == "Tutorial") damage = UnityEngine.Random.Range(1, 11); ;
        if (mind.playerActiveQuest == "Goblins") damage = UnityEngine.Random.Range(3, 15);
        if (mind.playerActiveQuest == "Mushrooms") damage = UnityEngine.Random.Range(5, 20);

        mind.hitText = "-" + damage;
        mind.hitTextposition = transform.position;
        mind.hitTextposition.y = transform.position.y + 1;
        mind.hitTextColor = 1;
        Hit_Text_script.htColor = 1;
        mind.hitTextshow = true;

        if (mind.combatMode == false)
        {
            if (mind.playerAtSword) mind.hero_animations = 9;
            if (mind.playerAtXBow) mind.hero_animations = 21;
            if (mind.playerAtBow) mind.hero_animations = 31;
            if (mind.playerAtStaff) mind.hero_animations = 46;
            if (mind.playerAtHammer) mind.hero_animations = 41;
            mind.animationIdle = false;
            mind.hitByTrap_now = true;
        }

        mind.playerHitpointsSubstraktor = mind.playerHitpointsSubstraktor + damage;
        mind.activatedTrap = false;

        // A trap death is counted when hit points left fall below 1.
        if ((mind.playerHitpoints - mind.playerHitpointsSubstraktor < 1))
        {
            var k1 = PlayerPrefs.GetInt(_PlayerName + " killed_by_trap");
            k1++;
            PlayerPrefs.SetInt(_PlayerName + " killed_by_trap", k1);
            achievements.trapdieIs = achievements.trapdieIs + 1;
        }
    }

    /// <summary>
    /// Returns one spent mana point per period of 20 s minus 2 per RegenerateMagic point. Out of
    /// combat it counts the time since regenerationTime. In combat it banks only the time from the
    /// start of other creatures' turns until the player's turn begins, and spends it one period at
    /// a time. It clears intelli_not_full once nothing is left spent.
    /// </summary>
    public virtual void IntelligenceTimer()
    {
        float regenBonus = 0;

        if (mind.playerturn == false)
        {
            if (isTiming == false)
            {
                isTiming = true;
                regenerationTime = Time.time;
            }
        }

        if (mind.playerRegenerateMagic) regenBonus = mind.playerRegenerateMagicSkill * 2;

        if (mind.combatMode == false)
        {
            // Example: skill 2 gives a bonus of 4, so a point returns every 16 s.
            if ((regenerationTime - regenBonus) + 20 < Time.time)
            {
                if (mind.playerIntelligenceSubtraktor > 0) mind.playerIntelligenceSubtraktor--;
                // restart timer
                regenerationTime = Time.time;
                isTiming = false;
                if (mind.playerIntelligenceSubtraktor < 1)
                {
                    mind.intelli_not_full = false;
                    isTiming = false;
                    regenerationNewTime = 0;
                }
                regenerationNewTime = 0;
            }
        }

        // On the player's turn the open span is added to the bank and closed; the next non-player
        // frame opens a new one.
        if (mind.playerturn)
        {
            if (isTiming)
            {
                regenerationNewTime = regenerationNewTime + (Time.time - regenerationTime);
                isTiming = false;
            }
        }

        // While points are still spent, the surplus carries over: a bank of 20 s with a 16 s
        // period returns a point and keeps 4 s.
        if (regenerationNewTime > 20 - regenBonus)
        {
            if (mind.playerIntelligenceSubtraktor > 0) mind.playerIntelligenceSubtraktor--;

            if (mind.playerIntelligenceSubtraktor < 1)
            {
                mind.intelli_not_full = false;
                isTiming = false;
                regenerationNewTime = 0;
            }

            regenerationNewTime = regenerationNewTime - (20 - regenBonus);
        }

    }

    /// <summary>
    /// Coroutine that waits one second of game time and ends; StartCoroutine returns at once, so
    /// Update goes on in the same frame.
    /// </summary>
    public virtual IEnumerator Waitabit()
    {

        yield return new WaitForSeconds(1);

    }
}
