/*
 * Draws the map screen's modal trade dialogs with Unity's immediate-mode GUI: a sold-loot notice,
 * buy and sell confirmations, and notices for too little money, a full backpack or an item already
 * owned. State is read from and written to the static mind class. Each button choice goes back to
 * the MapCamera object through SendMessage as ABORT, SELL or BUY. The private flags lessMoney,
 * noRoom and haveIt are raised by the buy check and drawn on the next OnGUI pass. The buy
 * confirmation stays hidden until those flags are cleared.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class MAP_DIALOG : MonoBehaviour
{
    private int _PlayerName;
    /// <summary>
    /// Shared latch for every dialog: while false, the next dialog drawn takes its position from
    /// the cursor; once true, the position stays fixed. Button presses reset it so the next dialog
    /// is placed anew.
    /// </summary>
    private bool getit;
    /// <summary>
    /// Volume for the click clips and the component's own audio source, refreshed from
    /// mind.sfx_volume.
    /// </summary>
    private float sampleVolume = 1f;
    private int posy;
    private int posx;
    private float maxWeight;
    /// <summary>
    /// Limits the money-shortfall sound to one play per notice; only that notice's OK button clears
    /// it.
    /// </summary>
    private bool faultsound;
    private GameObject father;
    /// <summary>
    /// Set when the sold-loot clip first plays and not reset here, so the clip is heard once per
    /// component lifetime.
    /// </summary>
    private bool soldlootplay;
    private bool lessMoney = false;
    private bool haveIt = false;
    private bool noRoom = false;
    public float nativeVerticalResolution = 1000f;
    public AudioClip money;
    public AudioClip button_click_sound;
    public AudioClip cant1_sound;
    public AudioClip cant2_sound;
    public Texture2D tooltipBackground;
    public Texture2D okButton;
    public Texture2D yesButton;
    public Texture2D noButton;
    public GUISkin MapTooltipSkin;

    public void Start()
    {
        // Cached once; the buy check uses it to build the PlayerPrefs slot keys.
        _PlayerName = mind.playerNumber;
        // Receiver of the ABORT, SELL and BUY messages sent by the dialog buttons.
        father = GameObject.Find("MapCamera");
        maxWeight = (mind.playerStrenght + 35f);
        sampleVolume = mind.sfx_volume;
        audio.volume = sampleVolume;
    }

    public void Update()
    {
        // Picks up volume changes made elsewhere while this component is active.
        if (mind.change_audio)
        {
            sampleVolume = mind.sfx_volume;
            audio.volume = sampleVolume;
        }
    }

    public void OnGUI()
    {
        // Scales all GUI drawing so that layout coordinates assume a screen
        // nativeVerticalResolution units high, whatever the real height.
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(Screen.height / nativeVerticalResolution, Screen.height / nativeVerticalResolution, 1)); 
        // Virtual width at that scale, e.g. 1000 / 1080 * 1920 ≈ 1777.8 on a 1920x1080 screen,
        // which centres the sold-loot box at posx 888.
        float nativeHorizontalResolution = nativeVerticalResolution / Screen.height * Screen.width;
        Event currentEvent = Event.current;
        mind.mousePosition = currentEvent.mousePosition;
        GUI.skin = MapTooltipSkin;
        if (mind.soldLoot)
        {
            if (!soldlootplay)
            {
                soldlootplay = true;
                AudioSource.PlayClipAtPoint(money, transform.position);
            }
            posx = (int)(nativeHorizontalResolution / 2);
            posy = (int)(nativeVerticalResolution / 2);
            GUI.Box(new Rect(posx - 150, posy, 300, 200), tooltipBackground);
            GUI.Label(new Rect(posx - 140, posy, 280, 150), "You Have Sold All Your Loot!");
            if (GUI.Button(new Rect(posx - 100, posy + 100, 200, 100), okButton))
            {
                AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                mind.soldLoot = false;
                father.SendMessage("ABORT");
            }
        }
        if (lessMoney)
        {
            if (getit == false)
            {
                // The position is captured only on the first frame, so the box does not follow the
                // cursor afterwards.
                posx = (int)currentEvent.mousePosition.x;
                posy = (int)(currentEvent.mousePosition.y - 100);
                getit = true;
            }
            if (getit == true)
            {
                // Random.Range with int bounds excludes the upper bound, so this yields 1 or 2 and
                // picks one of the two refusal clips; faultsound stops a fresh pick from replaying
                // a clip every frame.
                int randomsound = UnityEngine.Random.Range(1, 3);
                GUI.Box(new Rect(posx, posy, 300, 200), tooltipBackground);
                GUI.Label(new Rect(posx + 10, posy + 10, 280, 100), "You Need More Money!");
                if (randomsound == 1 && faultsound == false)
                {
                    if (audio.isPlaying)
                        audio.Stop();
                    audio.clip = cant1_sound;
                    audio.Play();
                    faultsound = true;
                }
                if (randomsound == 2 && faultsound == false)
                {
                    if (audio.isPlaying)
                        audio.Stop();
                    audio.clip = cant2_sound;
                    audio.Play();
                    faultsound = true;
                }
                if (GUI.Button(new Rect(posx + 50, posy + 100, 200, 100), okButton))
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    getit = false;
                    lessMoney = false;
                    father.SendMessage("ABORT");
                    faultsound = false;
                }
            }
        }    
        if (noRoom)
       {
         if (getit == false)
         {
            // Shifted 125 units left of the cursor, unlike the other notices.
            posx = (int)(currentEvent.mousePosition.x-125);
            posy = (int)(currentEvent.mousePosition.y - 100);
	        getit = true;
	     }
	    if (getit == true)
		{
		    GUI.Box (new Rect(posx,posy,300,200), tooltipBackground);
		    GUI.Label (new Rect(posx+10,posy+10,280,100), "Your Backpack Is Full!");
            if (GUI.Button (new Rect(posx+50,posy+100,200,100), okButton))
            {
                AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                getit = false;
                noRoom = false;
                father.SendMessage("ABORT");

            }
         }	    
        }	
        if(haveIt)
        {
            if(getit == false)
            {
                posx = (int)currentEvent.mousePosition.x;
                posy = (int)(currentEvent.mousePosition.y - 100);
                getit = true;
            }
            if(getit == true)
            {
                GUI.Box(new Rect(posx,posy,300,200), tooltipBackground);
                GUI.Label(new Rect(posx+10,posy+10,280,100), "You Allready Have This Item!");
                if(GUI.Button(new Rect(posx+50,posy+100,200,100), okButton))
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    getit = false;
                    haveIt = false;
                    father.SendMessage("ABORT");
                }
            }
         }
        if (mind.sellclick)
        {
            if (getit == false)
            {
                // Shifted a full box width left, so the 450-wide sell box ends at the cursor.
                posx = (int)(currentEvent.mousePosition.x-450);
                posy = (int)(currentEvent.mousePosition.y - 110);
                getit=true;
            }
            if (getit == true)
            {
                GUI.Box(new Rect(posx, posy, 450, 220), tooltipBackground);
                // buysellType indexes the item tables in mind, both for this text and for the
                // prices in the buy check.
                GUI.Label(new Rect(posx+100,posy,250,150), mind.weapon_Description[mind.buysellType]+"\n\n"+"Sell This Item?");
                if (GUI.Button(new Rect(posx+15, posy+120, 200, 100), yesButton))
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    getit = false;
                    father.SendMessage("SELL");
                }
                if (GUI.Button(new Rect(posx+235, posy+120, 200, 100), noButton))
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position, sampleVolume);
                    getit = false;
                    father.SendMessage("ABORT");
                }
            }
        }
    // Hidden while any buy-result notice is raised, so only that notice is drawn until its OK
    // button clears the flag.
    if (mind.buyclick && !lessMoney && !haveIt && !noRoom)
	{
		if (getit == false)
		{
            posx = (int)currentEvent.mousePosition.x;
            posy = (int)(currentEvent.mousePosition.y - 110);
			getit = true;
		}
		if (getit == true)
		{
            GUI.Box(new Rect(posx,posy,450,220), tooltipBackground);
            GUI.Label(new Rect(posx+100, posy, 250, 150), mind.weapon_Description[mind.buysellType]+"\n\n"+"Buy This Item?");
			if (GUI.Button(new Rect(posx+15,posy+120,200,100), yesButton))
			{
                AudioSource.PlayClipAtPoint(button_click_sound, transform.position,sampleVolume);
                getit = false;
                // A full backpack is checked first, and only for types 400–1199 and 1251–9998;
                // other types go on to the money check even when no slot is empty.
                if (mind.emptySlots < 1
			    && ((mind.buysellType<1200 && mind.buysellType>399)
			    || (mind.buysellType>1250 && mind.buysellType<9999)))
			    {
				    getit = false;
				    noRoom = true;
			    }
				else if (mind.playerGold < mind.weapon_Gold[mind.buysellType]
				|| (mind.playerSilver < mind.weapon_Silver[mind.buysellType] && mind.playerGold <= mind.weapon_Gold[mind.buysellType])
				|| (mind.playerCopper < mind.weapon_Copper[mind.buysellType] && mind.playerSilver <= mind.weapon_Silver[mind.buysellType] && mind.playerGold <= mind.weapon_Gold[mind.buysellType] ))
				{
					// Reached when the purse is below the price, compared gold first, then silver,
					// then copper. For example, 5 gold 3 silver against a 5 gold 4 silver price
					// fails on silver, while 6 gold 0 silver passes because gold already exceeds
					// the price.
					getit = false;
					lessMoney = true;
				}
				else
				{
					// Types 1200–1350 skip the 30 inventory slots; any other type is refused if a
					// slot already holds the same type.
					if(!(mind.buysellType >= 1200 && mind.buysellType <= 1350))
					{
					    for(int i = 0; i < 30; i++)
					    {
						    // The key joins the player number, " InvSlot" and the slot index as
						    // text, e.g. "3 InvSlot7" for player 3, slot 7.
						    if(mind.buysellType == PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition( _PlayerName, " InvSlot"), i), string.Empty)))
						    {
							    haveIt = true;
							    break;
						    }
					    }
					}
					if(mind.buysellType > 1200 || mind.buysellType < 1250)
					{
					    // Scans the 10 MagSlot keys, built the same way, for the same type.
					    for(int i = 0; i < 10; i++)
					    {
						    if(mind.buysellType == PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition( _PlayerName, " MagSlot"), i), string.Empty)))
						    {
							    haveIt = true;
							    break;
						    }
					    }
					}
					// BUY is sent only when no check raised a notice; otherwise that notice
					// appears on the next pass.
					if (haveIt == false)
					    father.SendMessage("BUY");
				 }
			}
                if (GUI.Button(new Rect(posx+235,posy+120,200,100), noButton))
                {
                    AudioSource.PlayClipAtPoint(button_click_sound, transform.position,sampleVolume);
                    getit = false;
                    father.SendMessage("ABORT");
                    
                }
		}
	    }

     }
  
} 
