/// <summary>
/// Loads the stat blocks of five zombie kinds from XML text assets under Resources "XML_Monster/"
/// once, in Start, and then, through one copy method per kind, publishes a chosen kind's stats into
/// the static mind.monster_* fields. Loading happens only when mind.playerActiveQuest is none of
/// four named quests. The fields _FileName and _Type are shared state between Start, LoadXML and
/// DeserializeObject: Start sets both, LoadXML fills _data from _FileName, and DeserializeObject
/// picks its serializer from _Type. The object survives scene loads and destroys itself once
/// mind.ALLDIE is set.
/// </summary>
[System.Serializable]
public class Zombies_xml_script : UnityEngine.MonoBehaviour
{
    private DustyZombie dusty_Zombie;
    private EvilZombie evil_Zombie;
    private NormalZombie normal_Zombie;
    private ZombieZombie zombie_Zombie;
    private ZombieKing zombie_King;
    /// <summary>
    /// _data holds the raw XML text from the latest LoadXML call, or null when the asset was
    /// missing or held no XML node; Start reads it right after each LoadXML, before the next kind
    /// overwrites it.
    /// </summary>
    private string _data;
    /// <summary>
    /// _FileName is the asset name under XML_Monster/ that LoadXML loads, and _Type is the key
    /// DeserializeObject uses to choose a serializer; Start always gives both the same value.
    /// </summary>
    private string _FileLocation;
    private string _FileName;
    private string _Type;

    public Zombies_xml_script()
    {
    }

    /// <summary>
    /// DontDestroyOnLoad keeps this GameObject and its loaded stats alive across scene changes, so
    /// Start's one-time load is not repeated when a new scene opens.
    /// </summary>
    public virtual void Awake()
    {
        UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
    }

    public virtual void Start()
    {
        // Start runs once per component lifetime, so the quest active at that moment decides
        // whether any data is loaded; under the four listed quests all five fields stay null.
        if (((mind.playerActiveQuest != "FamilyCrypt") && (mind.playerActiveQuest != "Goblins")) && (mind.playerActiveQuest != "Rat_Problem")
        && (mind.playerActiveQuest != "Town"))
        {
            // Each block below follows the same order: set _FileName and _Type, create a default
            // instance, load, then replace the default with the parsed object only if text was
            // found. For example, if "EvilZombie" is missing from Resources, _data is null and
            // evil_Zombie keeps the fields of a freshly constructed EvilZombie.
            this._FileName = "DustyZombie";
            this._Type = "DustyZombie";
            this.dusty_Zombie = new DustyZombie();
            this.LoadXML();
            if (!string.IsNullOrEmpty(this._data))
            {
                this.dusty_Zombie = (DustyZombie)this.DeserializeObject(this._data);
            }

            this._FileName = "EvilZombie";
            this._Type = "EvilZombie";
            this.evil_Zombie = new EvilZombie();
            this.LoadXML();
            if (!string.IsNullOrEmpty(this._data))
            {
                this.evil_Zombie = (EvilZombie)this.DeserializeObject(this._data);
            }

            this._FileName = "NormalZombie";
            this._Type = "NormalZombie";
            this.normal_Zombie = new NormalZombie();
            this.LoadXML();
            if (!string.IsNullOrEmpty(this._data))
            {
                this.normal_Zombie = (NormalZombie)this.DeserializeObject(this._data);
            }

            this._FileName = "ZombieZombie";
            this._Type = "ZombieZombie";
            this.zombie_Zombie = new ZombieZombie();
            this.LoadXML();
            if (!string.IsNullOrEmpty(this._data))
            {
                this.zombie_Zombie = (ZombieZombie)this.DeserializeObject(this._data);
            }

            this._FileName = "ZombieKing";
            this._Type = "ZombieKing";
            this.zombie_King = new ZombieKing();
            this.LoadXML();
            if (!string.IsNullOrEmpty(this._data))
            {
                this.zombie_King = (ZombieKing)this.DeserializeObject(this._data);
            }
        }
    }

    public virtual void Update()
    {
        // Polled every frame; once mind.ALLDIE is true the persistent object is destroyed, and its
        // stats are gone until a new instance runs Start again.
        if (mind.ALLDIE)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Converts the UTF8 byte array to string.
    /// </summary>
    public virtual string UTF8ByteArrayToString(System.Byte[] characters)
    {
        // Decodes the bytes as UTF-8 with a new encoder each call; invalid sequences are replaced
        // rather than thrown, which is the default for UTF8Encoding.
        System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
        return encoding.GetString(characters);
    }

    /// <summary>
    /// Converts the string to UTF8 byte array and is used in De serialization
    /// </summary>
    public virtual byte[] StringToUTF8ByteArray(System.String pXmlString)
    {
        // Produces the UTF-8 bytes that DeserializeObject wraps in a MemoryStream.
        System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
        System.Byte[] byteArray = encoding.GetBytes(pXmlString);
        return byteArray;
    }

    /// <summary>
    /// Deserialize an object from an XML string   
    /// </summary>
    [Boo.Lang.DuckTyped()]
    public virtual System.Object DeserializeObject(string pXmlizedString)
    {
        // The serializer type is chosen from _Type, not from the XML itself, so _Type must name
        // the class that the text in pXmlizedString describes; the caller casts the result to that
        // same class.
        System.Xml.Serialization.XmlSerializer xs = null;
        if (this._Type == "DustyZombie")
        {
            xs = new System.Xml.Serialization.XmlSerializer(typeof(DustyZombie));
        }

        if (this._Type == "EvilZombie")
        {
            xs = new System.Xml.Serialization.XmlSerializer(typeof(EvilZombie));
        }

        if (this._Type == "NormalZombie")
        {
            xs = new System.Xml.Serialization.XmlSerializer(typeof(NormalZombie));
        }

        if (this._Type == "ZombieZombie")
        {
            xs = new System.Xml.Serialization.XmlSerializer(typeof(ZombieZombie));
        }

        if (this._Type == "ZombieKing")
        {
            xs = new System.Xml.Serialization.XmlSerializer(typeof(ZombieKing));
        }

        // The string is re-encoded to UTF-8 bytes so XmlSerializer can read it as a stream; a
        // document whose root or content does not match the chosen type makes Deserialize throw
        // InvalidOperationException.
        System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(this.StringToUTF8ByteArray(pXmlizedString));
        System.Xml.XmlTextWriter xmlTextWriter = new System.Xml.XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
        return xs.Deserialize(memoryStream);
    }

    public virtual void LoadXML()
    {
        // Resources.Load returns null when no asset exists at the path, so a missing file leaves
        // _Result null rather than throwing.
        UnityEngine.TextAsset textAsset = ((UnityEngine.TextAsset)(UnityEngine.Resources.Load("XML_Monster/" + this._FileName)));
        System.Xml.XmlTextReader reader = null;
        string _Result = null;
        if ((textAsset != null))
        {
            // Setting XmlResolver to null stops the reader from fetching external entities or DTDs
            // named in the asset text.
            reader = new System.Xml.XmlTextReader(new System.IO.StringReader(textAsset.text));
            reader.XmlResolver = null;
            // The loop reads the whole document only to check that it parses: each node read
            // stores the full asset text, so _Result is the complete text after at least one node,
            // stays null for text with no nodes, and malformed XML throws XmlException out of
            // LoadXML and Start.
            while ((reader.Read()))
            {
                _Result = textAsset.text;
            }
        }

        // _data is assigned on every call, including null, so an earlier kind's text never carries
        // over to a kind whose asset is missing.
        this._data = _Result;
    }

    /// <summary>
    /// Copies all 22 stat, range and coin fields of the loaded DustyZombie into the shared
    /// mind.monster_* slots, overwriting whatever kind was copied there before. dusty_Zombie is
    /// only assigned in Start outside the four listed quests; otherwise it is null when this runs.
    /// </summary>
    public virtual void Dustyzombie()
    {
        mind.monster_Description = this.dusty_Zombie.Description;
        mind.monster_STR = this.dusty_Zombie.STR;
        mind.monster_DEX = this.dusty_Zombie.DEX;
        mind.monster_CON = this.dusty_Zombie.CON;
        mind.monster_INT = this.dusty_Zombie.INT;
        mind.monster_AGI = this.dusty_Zombie.AGI;
        mind.monster_LUC = this.dusty_Zombie.LUC;
        mind.monster_UNITS = this.dusty_Zombie.UNITS;
        mind.monster_BLOCK = this.dusty_Zombie.BLOCK;
        mind.monster_HP = this.dusty_Zombie.HP;
        mind.monster_AP = this.dusty_Zombie.AP;
        mind.monster_WeaponBonus = this.dusty_Zombie.WeaponBonus;
        mind.monster_EXPVAL = this.dusty_Zombie.EXPVAL;
        mind.monster_MINDAMAGE = this.dusty_Zombie.MINDAMAGE;
        mind.monster_MAXDAMAGE = this.dusty_Zombie.MAXDAMAGE;
        mind.monster_AggroRange = this.dusty_Zombie.AggroRange;
        mind.monster_MeleeRange = this.dusty_Zombie.MeleeRange;
        mind.monster_MagicRange = this.dusty_Zombie.MagicRange;
        mind.monster_ProjectileRange = this.dusty_Zombie.ProjectileRange;
        mind.monster_Gold = this.dusty_Zombie.Gold;
        mind.monster_Silver = this.dusty_Zombie.Silver;
        mind.monster_Copper = this.dusty_Zombie.Copper;
    }

    /// <summary>
    /// Same copy as Dustyzombie but from evil_Zombie; the last of the five copy methods to run
    /// decides which kind's values mind.monster_* holds.
    /// </summary>
    public virtual void Evilzombie()
    {
        mind.monster_Description = this.evil_Zombie.Description;
        mind.monster_STR = this.evil_Zombie.STR;
        mind.monster_DEX = this.evil_Zombie.DEX;
        mind.monster_CON = this.evil_Zombie.CON;
        mind.monster_INT = this.evil_Zombie.INT;
        mind.monster_AGI = this.evil_Zombie.AGI;
        mind.monster_LUC = this.evil_Zombie.LUC;
        mind.monster_UNITS = this.evil_Zombie.UNITS;
        mind.monster_BLOCK = this.evil_Zombie.BLOCK;
        mind.monster_HP = this.evil_Zombie.HP;
        mind.monster_AP = this.evil_Zombie.AP;
        mind.monster_WeaponBonus = this.evil_Zombie.WeaponBonus;
        mind.monster_EXPVAL = this.evil_Zombie.EXPVAL;
        mind.monster_MINDAMAGE = this.evil_Zombie.MINDAMAGE;
        mind.monster_MAXDAMAGE = this.evil_Zombie.MAXDAMAGE;
        mind.monster_AggroRange = this.evil_Zombie.AggroRange;
        mind.monster_MeleeRange = this.evil_Zombie.MeleeRange;
        mind.monster_MagicRange = this.evil_Zombie.MagicRange;
        mind.monster_ProjectileRange = this.evil_Zombie.ProjectileRange;
        mind.monster_Gold = this.evil_Zombie.Gold;
        mind.monster_Silver = this.evil_Zombie.Silver;
        mind.monster_Copper = this.evil_Zombie.Copper;
    }

    /// <summary>
    /// Same copy from normal_Zombie; values reflect the XML asset if it loaded, or a
    /// default-constructed NormalZombie if it did not.
    /// </summary>
    public virtual void Normalzombie()
    {
        mind.monster_Description = this.normal_Zombie.Description;
        mind.monster_STR = this.normal_Zombie.STR;
        mind.monster_DEX = this.normal_Zombie.DEX;
        mind.monster_CON = this.normal_Zombie.CON;
        mind.monster_INT = this.normal_Zombie.INT;
        mind.monster_AGI = this.normal_Zombie.AGI;
        mind.monster_LUC = this.normal_Zombie.LUC;
        mind.monster_UNITS = this.normal_Zombie.UNITS;
        mind.monster_BLOCK = this.normal_Zombie.BLOCK;
        mind.monster_HP = this.normal_Zombie.HP;
        mind.monster_AP = this.normal_Zombie.AP;
        mind.monster_WeaponBonus = this.normal_Zombie.WeaponBonus;
        mind.monster_EXPVAL = this.normal_Zombie.EXPVAL;
        mind.monster_MINDAMAGE = this.normal_Zombie.MINDAMAGE;
        mind.monster_MAXDAMAGE = this.normal_Zombie.MAXDAMAGE;
        mind.monster_AggroRange = this.normal_Zombie.AggroRange;
        mind.monster_MeleeRange = this.normal_Zombie.MeleeRange;
        mind.monster_MagicRange = this.normal_Zombie.MagicRange;
        mind.monster_ProjectileRange = this.normal_Zombie.ProjectileRange;
        mind.monster_Gold = this.normal_Zombie.Gold;
        mind.monster_Silver = this.normal_Zombie.Silver;
        mind.monster_Copper = this.normal_Zombie.Copper;
    }

    /// <summary>
    /// Same copy from zombie_Zombie into the mind.monster_* fields, replacing every one of the 22
    /// values.
    /// </summary>
    public virtual void Zombiezombie()
    {
        mind.monster_Description = this.zombie_Zombie.Description;
        mind.monster_STR = this.zombie_Zombie.STR;
        mind.monster_DEX = this.zombie_Zombie.DEX;
        mind.monster_CON = this.zombie_Zombie.CON;
        mind.monster_INT = this.zombie_Zombie.INT;
        mind.monster_AGI = this.zombie_Zombie.AGI;
        mind.monster_LUC = this.zombie_Zombie.LUC;
        mind.monster_UNITS = this.zombie_Zombie.UNITS;
        mind.monster_BLOCK = this.zombie_Zombie.BLOCK;
        mind.monster_HP = this.zombie_Zombie.HP;
        mind.monster_AP = this.zombie_Zombie.AP;
        mind.monster_WeaponBonus = this.zombie_Zombie.WeaponBonus;
        mind.monster_EXPVAL = this.zombie_Zombie.EXPVAL;
        mind.monster_MINDAMAGE = this.zombie_Zombie.MINDAMAGE;
        mind.monster_MAXDAMAGE = this.zombie_Zombie.MAXDAMAGE;
        mind.monster_AggroRange = this.zombie_Zombie.AggroRange;
        mind.monster_MeleeRange = this.zombie_Zombie.MeleeRange;
        mind.monster_MagicRange = this.zombie_Zombie.MagicRange;
        mind.monster_ProjectileRange = this.zombie_Zombie.ProjectileRange;
        mind.monster_Gold = this.zombie_Zombie.Gold;
        mind.monster_Silver = this.zombie_Zombie.Silver;
        mind.monster_Copper = this.zombie_Zombie.Copper;
    }

    /// <summary>
    /// Same copy from zombie_King; like the others it reads the object parsed in Start, so edits to
    /// the XML asset take effect only after a new instance loads.
    /// </summary>
    public virtual void Zombieking()
    {
        mind.monster_Description = this.zombie_King.Description;
        mind.monster_STR = this.zombie_King.STR;
        mind.monster_DEX = this.zombie_King.DEX;
        mind.monster_CON = this.zombie_King.CON;
        mind.monster_INT = this.zombie_King.INT;
        mind.monster_AGI = this.zombie_King.AGI;
        mind.monster_LUC = this.zombie_King.LUC;
        mind.monster_UNITS = this.zombie_King.UNITS;
        mind.monster_BLOCK = this.zombie_King.BLOCK;
        mind.monster_HP = this.zombie_King.HP;
        mind.monster_AP = this.zombie_King.AP;
        mind.monster_WeaponBonus = this.zombie_King.WeaponBonus;
        mind.monster_EXPVAL = this.zombie_King.EXPVAL;
        mind.monster_MINDAMAGE = this.zombie_King.MINDAMAGE;
        mind.monster_MAXDAMAGE = this.zombie_King.MAXDAMAGE;
        mind.monster_AggroRange = this.zombie_King.AggroRange;
        mind.monster_MeleeRange = this.zombie_King.MeleeRange;
        mind.monster_MagicRange = this.zombie_King.MagicRange;
        mind.monster_ProjectileRange = this.zombie_King.ProjectileRange;
        mind.monster_Gold = this.zombie_King.Gold;
        mind.monster_Silver = this.zombie_King.Silver;
        mind.monster_Copper = this.zombie_King.Copper;
    }

    public virtual void Main()
    {
    }
}
