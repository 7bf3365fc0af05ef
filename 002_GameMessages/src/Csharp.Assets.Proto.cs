/*
 * Declares protobuf-net message contracts that the ProtoBuf library serializes to and from the
 * protobuf wire format. The central type is a large player profile with nested hero, mission and
 * achievement records, and login, profile, room, seat, heartbeat, error, sync and receipt messages
 * sit alongside it, several of which embed that profile. Each class only holds data: scalar
 * members sit behind get/set properties over private fields, and repeated members are read-only
 * lists created with the object. The wire identity of every member is its ProtoMember tag number,
 * not its name. Every class implements IExtensible through a private extension field, so fields
 * that a reader does not recognise are kept rather than dropped.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GameMessages
{
  /// <summary>
  /// Player profile with 29 tagged members. Eighteen scalars at tags 1–9, 14–19, 22, 27 and 28 are
  /// all marked IsRequired, so protobuf-net writes them even when they hold 0 or false. Eleven list
  /// members at tags 10–13, 20, 21, 23–26 and 29 are written only when they have entries. Three
  /// record types used by some of those lists are nested inside this class.
  /// </summary>
  [ProtoContract()]
  public sealed class PlayerProfile2 : ProtoBuf.IExtensible
  {
    /// <summary>
    /// A ulong with TwosComplement is a plain unsigned varint, so small ids are short: 300 encodes
    /// as 0xAC 0x02. Any value at or above 2^63 needs all ten varint bytes.
    /// </summary>
    private ulong _playerId;
    /// <summary>
    /// IsRequired = true makes protobuf-net emit this field even when it is 0, so a zero id still
    /// appears on the wire as key 0x08 followed by value 0x00.
    /// </summary>
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong PlayerId
    {
      get
      {
        return this._playerId;
      }
      set
      {
        this._playerId = value;
      }
    }

    /// <summary>
    /// Strings use DataFormat.Default and are written as a varint byte-length prefix followed by
    /// UTF-8 bytes. Tag 2 with the length-delimited wire type gives the key (2 &lt;&lt; 3) | 2 =
    /// 0x12.
    /// </summary>
    private string _playerName;
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
    public string PlayerName
    {
      get
      {
        return this._playerName;
      }
      set
      {
        this._playerName = value;
      }
    }

    /// <summary>
    /// TwosComplement on a signed int sign-extends negative values to 64 bits before varint
    /// encoding. As a result, Level = -1 costs ten payload bytes while Level = 1 costs one; the
    /// same holds for every int member in this file.
    /// </summary>
    private int _level;
    [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Level
    {
      get
      {
        return this._level;
      }
      set
      {
        this._level = value;
      }
    }

    private int _exp;
    [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Exp
    {
      get
      {
        return this._exp;
      }
      set
      {
        this._exp = value;
      }
    }

    private int _gold;
    [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Gold
    {
      get
      {
        return this._gold;
      }
      set
      {
        this._gold = value;
      }
    }

    private int _diamond;
    [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Diamond
    {
      get
      {
        return this._diamond;
      }
      set
      {
        this._diamond = value;
      }
    }

    private int _vipLevel;
    [ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int VipLevel
    {
      get
      {
        return this._vipLevel;
      }
      set
      {
        this._vipLevel = value;
      }
    }

    private int _power;
    [ProtoMember(8, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Power
    {
      get
      {
        return this._power;
      }
      set
      {
        this._power = value;
      }
    }

    private int _stamina;
    [ProtoMember(9, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Stamina
    {
      get
      {
        return this._stamina;
      }
      set
      {
        this._stamina = value;
      }
    }

    /// <summary>
    /// Repeated message field. The list is readonly and created with the object, so Heroes is never
    /// null and callers add, remove or clear entries instead of replacing it. protobuf-net fills it
    /// by adding to this existing instance when reading. Each element is written as its own
    /// length-delimited entry under key 0x52 (tag 10, wire type 2), and an empty list writes
    /// nothing.
    /// </summary>
    private readonly List<HeroData> _heroes = new List<HeroData>();
    [ProtoMember(10, DataFormat = DataFormat.Default)]
    public List<HeroData> Heroes
    {
      get
      {
        return this._heroes;
      }
    }

    /// <summary>
    /// Tag 11 list of Attributes, following the same never-null, append-on-read rules as Heroes.
    /// </summary>
    private readonly List<Attributes> _items = new List<Attributes>();
    [ProtoMember(11, DataFormat = DataFormat.Default)]
    public List<Attributes> Items
    {
      get
      {
        return this._items;
      }
    }

    /// <summary>
    /// Hand, Deck and Bench (tags 12, 13 and 21) share the element type PlayerProfile, a different
    /// class from the enclosing PlayerProfile2. Only their tag numbers keep the three lists apart
    /// on the wire.
    /// </summary>
    private readonly List<PlayerProfile> _hand = new List<PlayerProfile>();
    [ProtoMember(12, DataFormat = DataFormat.Default)]
    public List<PlayerProfile> Hand
    {
      get
      {
        return this._hand;
      }
    }

    private readonly List<PlayerProfile> _deck = new List<PlayerProfile>();
    [ProtoMember(13, DataFormat = DataFormat.Default)]
    public List<PlayerProfile> Deck
    {
      get
      {
        return this._deck;
      }
    }

    private int _score;
    [ProtoMember(14, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Score
    {
      get
      {
        return this._score;
      }
      set
      {
        this._score = value;
      }
    }

    /// <summary>
    /// Tag 15 is the last tag whose key fits in one byte: (15 &lt;&lt; 3) | 2 = 122 = 0x7A for this
    /// string.
    /// </summary>
    private string _token;
    [ProtoMember(15, IsRequired = true, DataFormat = DataFormat.Default)]
    public string Token
    {
      get
      {
        return this._token;
      }
      set
      {
        this._token = value;
      }
    }

    /// <summary>
    /// Tag 16 is the first tag in this class whose key needs two bytes. (16 &lt;&lt; 3) | 0 = 128
    /// exceeds the seven bits one varint byte can carry, so the key is 0x80 0x01. Every member from
    /// here to tag 29 pays that extra byte.
    /// </summary>
    private int _rank;
    [ProtoMember(16, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Rank
    {
      get
      {
        return this._rank;
      }
      set
      {
        this._rank = value;
      }
    }

    private int _wins;
    [ProtoMember(17, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Wins
    {
      get
      {
        return this._wins;
      }
      set
      {
        this._wins = value;
      }
    }

    /// <summary>
    /// A bool with DataFormat.Default is the varint 0 or 1. Because the member is required, false
    /// is still written: two key bytes for tag 18 plus one value byte.
    /// </summary>
    private bool _isOnline;
    [ProtoMember(18, IsRequired = true, DataFormat = DataFormat.Default)]
    public bool IsOnline
    {
      get
      {
        return this._isOnline;
      }
      set
      {
        this._isOnline = value;
      }
    }

    /// <summary>
    /// Stored as an int, unlike the ulong time fields in other messages; nothing in this class
    /// fixes its unit.
    /// </summary>
    private int _lastLoginTime;
    [ProtoMember(19, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int LastLoginTime
    {
      get
      {
        return this._lastLoginTime;
      }
      set
      {
        this._lastLoginTime = value;
      }
    }

    /// <summary>
    /// Tag 20 list of StatusRecord, never null and appended to when read.
    /// </summary>
    private readonly List<StatusRecord> _buffs = new List<StatusRecord>();
    [ProtoMember(20, DataFormat = DataFormat.Default)]
    public List<StatusRecord> Buffs
    {
      get
      {
        return this._buffs;
      }
    }

    private readonly List<PlayerProfile> _bench = new List<PlayerProfile>();
    [ProtoMember(21, DataFormat = DataFormat.Default)]
    public List<PlayerProfile> Bench
    {
      get
      {
        return this._bench;
      }
    }

    private bool _isVerified;
    [ProtoMember(22, IsRequired = true, DataFormat = DataFormat.Default)]
    public bool IsVerified
    {
      get
      {
        return this._isVerified;
      }
      set
      {
        this._isVerified = value;
      }
    }

    /// <summary>
    /// Holds the MissionData type declared further down in this class; outside PlayerProfile2 its
    /// full name is PlayerProfile2.MissionData.
    /// </summary>
    private readonly List<MissionData> _missions = new List<MissionData>();
    [ProtoMember(23, DataFormat = DataFormat.Default)]
    public List<MissionData> Missions
    {
      get
      {
        return this._missions;
      }
    }

    /// <summary>
    /// Units, Squads and Reserves (tags 24 to 26) all hold PlayerStats. Moving an entry between
    /// them means removing it from one list and adding it to another, and on the wire they differ
    /// only by tag.
    /// </summary>
    private readonly List<PlayerStats> _units = new List<PlayerStats>();
    [ProtoMember(24, DataFormat = DataFormat.Default)]
    public List<PlayerStats> Units
    {
      get
      {
        return this._units;
      }
    }

    private readonly List<PlayerStats> _squads = new List<PlayerStats>();
    [ProtoMember(25, DataFormat = DataFormat.Default)]
    public List<PlayerStats> Squads
    {
      get
      {
        return this._squads;
      }
    }

    private readonly List<PlayerStats> _reserves = new List<PlayerStats>();
    [ProtoMember(26, DataFormat = DataFormat.Default)]
    public List<PlayerStats> Reserves
    {
      get
      {
        return this._reserves;
      }
    }

    /// <summary>
    /// The setters store any value given, so nothing here keeps Mana at or below MaxMana or stops
    /// either from going negative.
    /// </summary>
    private int _mana;
    [ProtoMember(27, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Mana
    {
      get
      {
        return this._mana;
      }
      set
      {
        this._mana = value;
      }
    }

    private int _maxMana;
    [ProtoMember(28, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int MaxMana
    {
      get
      {
        return this._maxMana;
      }
      set
      {
        this._maxMana = value;
      }
    }

    /// <summary>
    /// Tag 29 is the highest tag in this class, so a new member needs an unused number. Reusing a
    /// number would make readers built against this contract decode the field as the old member's
    /// type.
    /// </summary>
    private readonly List<AchievementData> _achievements = new List<AchievementData>();
    [ProtoMember(29, DataFormat = DataFormat.Default)]
    public List<AchievementData> Achievements
    {
      get
      {
        return this._achievements;
      }
    }

    /// <summary>
    /// Holds fields read from the wire whose tags match no member here, so they are written back
    /// out when this object is serialized again. It stays null until protobuf-net asks for it with
    /// createIfMissing set to true.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, reachable only through an IExtensible reference. Passing
    /// the field by ref lets Extensible.GetExtensionObject allocate the store on first use and save
    /// it into this instance. With createIfMissing false, the call can return null.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Hero record stored in PlayerProfile2.Heroes. Tags restart at 1 because numbering is per
    /// message, so its tag 1 never clashes with the outer PlayerId.
    /// </summary>
    [ProtoContract()]
    public sealed class HeroData : ProtoBuf.IExtensible
    {
      private int _slot;
      [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int Slot
      {
        get
        {
          return this._slot;
        }
        set
        {
          this._slot = value;
        }
      }

      private int _grade;
      [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int Grade
      {
        get
        {
          return this._grade;
        }
        set
        {
          this._grade = value;
        }
      }

      /// <summary>
      /// A uint with TwosComplement is an unsigned varint of at most five bytes; 4294967295 needs
      /// 32 bits and so takes exactly five.
      /// </summary>
      private uint _serial;
      [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public uint Serial
      {
        get
        {
          return this._serial;
        }
        set
        {
          this._serial = value;
        }
      }

      private int _attack;
      [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int Attack
      {
        get
        {
          return this._attack;
        }
        set
        {
          this._attack = value;
        }
      }

      private int _defense;
      [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int Defense
      {
        get
        {
          return this._defense;
        }
        set
        {
          this._defense = value;
        }
      }

      private int _speed;
      [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int Speed
      {
        get
        {
          return this._speed;
        }
        set
        {
          this._speed = value;
        }
      }

      private int _maxHealth;
      [ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int MaxHealth
      {
        get
        {
          return this._maxHealth;
        }
        set
        {
          this._maxHealth = value;
        }
      }

      /// <summary>
      /// CritRate and DodgeRate are plain ints. Nothing here fixes their scale or range, and a
      /// negative value would be written as a ten-byte varint.
      /// </summary>
      private int _critRate;
      [ProtoMember(8, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int CritRate
      {
        get
        {
          return this._critRate;
        }
        set
        {
          this._critRate = value;
        }
      }

      private int _dodgeRate;
      [ProtoMember(9, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int DodgeRate
      {
        get
        {
          return this._dodgeRate;
        }
        set
        {
          this._dodgeRate = value;
        }
      }

      /// <summary>
      /// Each nested type keeps its own unknown-field store, separate from that of the enclosing
      /// profile.
      /// </summary>
      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
    /// <summary>
    /// Two-int record listed in PlayerProfile2.Missions. Both members are required, so even a
    /// record with zero progress writes both keys. That comes to 4 bytes inside its
    /// length-delimited entry when both values are between 0 and 127.
    /// </summary>
    [ProtoContract()]
    public sealed class MissionData : ProtoBuf.IExtensible
    {
      private int _missionId;
      [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int MissionId
      {
        get
        {
          return this._missionId;
        }
        set
        {
          this._missionId = value;
        }
      }

      private int _progress;
      [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int Progress
      {
        get
        {
          return this._progress;
        }
        set
        {
          this._progress = value;
        }
      }

      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
    /// <summary>
    /// Three-int record kept in PlayerProfile2.Achievements at tag 29. Each entry in the parent is
    /// therefore preceded by key bytes 0xEA 0x01 ((29 &lt;&lt; 3) | 2 = 234), then its length.
    /// </summary>
    [ProtoContract()]
    public sealed class AchievementData : ProtoBuf.IExtensible
    {
      private int _achievementId;
      [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int AchievementId
      {
        get
        {
          return this._achievementId;
        }
        set
        {
          this._achievementId = value;
        }
      }

      private int _stage;
      [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int Stage
      {
        get
        {
          return this._stage;
        }
        set
        {
          this._stage = value;
        }
      }

      private int _reward;
      [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int Reward
      {
        get
        {
          return this._reward;
        }
        set
        {
          this._reward = value;
        }
      }

      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
  }
  
  /// <summary>
  /// Result of one battle, with required scalars at tags 1–4, 6 and 7 and a Rewards list at tag 5.
  /// The element type of that list is nested inside RankingBoard.
  /// </summary>
  [ProtoContract()]
  public sealed class BattleResult : ProtoBuf.IExtensible
  {
    private bool _won;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.Default)]
    public bool Won
    {
      get
      {
        return this._won;
      }
      set
      {
        this._won = value;
      }
    }

    /// <summary>
    /// Unsigned varint. Like every required ulong in this file, it costs one byte at zero and up to
    /// ten bytes at its largest.
    /// </summary>
    private ulong _battleId;
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong BattleId
    {
      get
      {
        return this._battleId;
      }
      set
      {
        this._battleId = value;
      }
    }

    private int _damage;
    [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Damage
    {
      get
      {
        return this._damage;
      }
      set
      {
        this._damage = value;
      }
    }

    private int _turns;
    [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Turns
    {
      get
      {
        return this._turns;
      }
      set
      {
        this._turns = value;
      }
    }

    /// <summary>
    /// Never-null reward list. Deserializing into an instance that already holds entries adds to
    /// them rather than replacing them.
    /// </summary>
    private readonly List<RankingBoard.RankEntry> _rewards = new List<RankingBoard.RankEntry>();
    [ProtoMember(5, DataFormat = DataFormat.Default)]
    public List<RankingBoard.RankEntry> Rewards
    {
      get
      {
        return this._rewards;
      }
    }

    /// <summary>
    /// Exp and Gold share names with members of PlayerProfile2 but are independent fields of this
    /// message. Nothing here adds them to a profile.
    /// </summary>
    private int _exp;
    [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Exp
    {
      get
      {
        return this._exp;
      }
      set
      {
        this._exp = value;
      }
    }

    private int _gold;
    [ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Gold
    {
      get
      {
        return this._gold;
      }
      set
      {
        this._gold = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Login answer carrying a RET result, the full PlayerProfile2, a BattleConfig, a timestamp, a
  /// sequence number and a flag. Tags 1 and 2 match LoginReply exactly, so reading these bytes as a
  /// LoginReply yields the same Result and Profile. In that case tags 3 to 6 land in that reader's
  /// extension store.
  /// </summary>
  [ProtoContract()]
  public sealed class LoginResponse : ProtoBuf.IExtensible
  {
    /// <summary>
    /// The enum member is written as its numeric value in a varint under key 0x08.
    /// </summary>
    private GameProtocol.RET _result;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get
      {
        return this._result;
      }
      set
      {
        this._result = value;
      }
    }

    /// <summary>
    /// Starts null, so a new LoginResponse has no profile until one is assigned. When present, the
    /// profile is embedded as a length-delimited nested message under key 0x12.
    /// </summary>
    private PlayerProfile2 _profile = null;
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
    public PlayerProfile2 Profile
    {
      get
      {
        return this._profile;
      }
      set
      {
        this._profile = value;
      }
    }

    /// <summary>
    /// Starts null like Profile. The BattleConfig is written as a nested message under tag 3.
    /// </summary>
    private BattleConfig _position = null;
    [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]
    public BattleConfig Position
    {
      get
      {
        return this._position;
      }
      set
      {
        this._position = value;
      }
    }

    /// <summary>
    /// Required ulong. This class sets no unit or epoch for it, and zero is still written.
    /// </summary>
    private ulong _timestamp;
    [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong Timestamp
    {
      get
      {
        return this._timestamp;
      }
      set
      {
        this._timestamp = value;
      }
    }

    private int _seq;
    [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Seq
    {
      get
      {
        return this._seq;
      }
      set
      {
        this._seq = value;
      }
    }

    private bool _flag;
    [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.Default)]
    public bool Flag
    {
      get
      {
        return this._flag;
      }
      set
      {
        this._flag = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Message with no members. It serializes to zero bytes unless its extension store holds unknown
  /// fields, so the receiver can tell it apart only by which type it decodes the bytes as.
  /// </summary>
  [ProtoContract()]
  public sealed class EmptyResponse : ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// ProfileRequest, ProfileReply, ProfileNotify and ProfileUpdate all have a single member, a
  /// PlayerProfile2 at tag 1. For the same profile their bytes are identical, and any one of them
  /// can decode another's payload.
  /// </summary>
  [ProtoContract()]
  public sealed class ProfileRequest : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null until a caller assigns a profile.
    /// </summary>
    private PlayerProfile2 _profile = null;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.Default)]
    public PlayerProfile2 Profile
    {
      get
      {
        return this._profile;
      }
      set
      {
        this._profile = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Member-less like EmptyResponse; an instance normally encodes as an empty payload.
  /// </summary>
  [ProtoContract()]
  public sealed class PingRequest : ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Same wire shape as ProfileRequest: one embedded PlayerProfile2 at tag 1.
  /// </summary>
  [ProtoContract()]
  public sealed class ProfileReply : ProtoBuf.IExtensible
  {
    private PlayerProfile2 _profile = null;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.Default)]
    public PlayerProfile2 Profile
    {
      get
      {
        return this._profile;
      }
      set
      {
        this._profile = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Member-less; it encodes as an empty payload, like PingRequest.
  /// </summary>
  [ProtoContract()]
  public sealed class PingReply : ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Same single-profile shape at tag 1 as ProfileRequest and ProfileReply.
  /// </summary>
  [ProtoContract()]
  public sealed class ProfileNotify : ProtoBuf.IExtensible
  {
    private PlayerProfile2 _profile = null;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.Default)]
    public PlayerProfile2 Profile
    {
      get
      {
        return this._profile;
      }
      set
      {
        this._profile = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Member-less; only the message type distinguishes it from the other empty messages.
  /// </summary>
  [ProtoContract()]
  public sealed class LogoutRequest : ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Same single-profile shape at tag 1 as the other Profile messages.
  /// </summary>
  [ProtoContract()]
  public sealed class ProfileUpdate : ProtoBuf.IExtensible
  {
    private PlayerProfile2 _profile = null;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.Default)]
    public PlayerProfile2 Profile
    {
      get
      {
        return this._profile;
      }
      set
      {
        this._profile = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Carries one ulong at tag 1. A uid of 0 is still written because the member is required,
  /// producing the two bytes 0x08 0x00.
  /// </summary>
  [ProtoContract()]
  public sealed class UidRequest : ProtoBuf.IExtensible
  {
    private ulong _uid;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong Uid
    {
      get
      {
        return this._uid;
      }
      set
      {
        this._uid = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Result and profile only, at the same tags 1 and 2 that LoginResponse uses, so it reads the
  /// first two members of a LoginResponse unchanged.
  /// </summary>
  [ProtoContract()]
  public sealed class LoginReply : ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get
      {
        return this._result;
      }
      set
      {
        this._result = value;
      }
    }

    private PlayerProfile2 _profile = null;
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.Default)]
    public PlayerProfile2 Profile
    {
      get
      {
        return this._profile;
      }
      set
      {
        this._profile = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Room snapshot: int id, ulong owner, map, start and end times, a BattleConfig at tag 6, round,
  /// turn and a ready flag. Nothing here orders StartTime before EndTime or bounds Round and Turn.
  /// </summary>
  [ProtoContract()]
  public sealed class RoomState : ProtoBuf.IExtensible
  {
    private int _roomId;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int RoomId
    {
      get
      {
        return this._roomId;
      }
      set
      {
        this._roomId = value;
      }
    }

    private ulong _ownerId;
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong OwnerId
    {
      get
      {
        return this._ownerId;
      }
      set
      {
        this._ownerId = value;
      }
    }

    private int _mapId;
    [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int MapId
    {
      get
      {
        return this._mapId;
      }
      set
      {
        this._mapId = value;
      }
    }

    private ulong _startTime;
    [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong StartTime
    {
      get
      {
        return this._startTime;
      }
      set
      {
        this._startTime = value;
      }
    }

    private ulong _endTime;
    [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong EndTime
    {
      get
      {
        return this._endTime;
      }
      set
      {
        this._endTime = value;
      }
    }

    /// <summary>
    /// Starts null; assign a BattleConfig before relying on this nested message being present.
    /// </summary>
    private BattleConfig _position = null;
    [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.Default)]
    public BattleConfig Position
    {
      get
      {
        return this._position;
      }
      set
      {
        this._position = value;
      }
    }

    private int _round;
    [ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Round
    {
      get
      {
        return this._round;
      }
      set
      {
        this._round = value;
      }
    }

    private int _turn;
    [ProtoMember(8, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Turn
    {
      get
      {
        return this._turn;
      }
      set
      {
        this._turn = value;
      }
    }

    private bool _ready;
    [ProtoMember(9, IsRequired = true, DataFormat = DataFormat.Default)]
    public bool Ready
    {
      get
      {
        return this._ready;
      }
      set
      {
        this._ready = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// One seat in a room: index, session id, the occupant's PlayerProfile2, a ulong nonce, a
  /// BattleConfig, team, color and a ready flag. Each SeatInfo embeds a whole profile, so its
  /// encoded size grows with every list in that profile.
  /// </summary>
  [ProtoContract()]
  public sealed class SeatInfo : ProtoBuf.IExtensible
  {
    private int _seatIndex;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int SeatIndex
    {
      get
      {
        return this._seatIndex;
      }
      set
      {
        this._seatIndex = value;
      }
    }

    private ulong _sessionId;
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong SessionId
    {
      get
      {
        return this._sessionId;
      }
      set
      {
        this._sessionId = value;
      }
    }

    /// <summary>
    /// Starts null; the embedded profile is a length-delimited message under key 0x1A ((3 &lt;&lt;
    /// 3) | 2).
    /// </summary>
    private PlayerProfile2 _profile = null;
    [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.Default)]
    public PlayerProfile2 Profile
    {
      get
      {
        return this._profile;
      }
      set
      {
        this._profile = value;
      }
    }

    private ulong _nonce;
    [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong Nonce
    {
      get
      {
        return this._nonce;
      }
      set
      {
        this._nonce = value;
      }
    }

    /// <summary>
    /// Starts null. The BattleConfig is written under tag 5 when set.
    /// </summary>
    private BattleConfig _position = null;
    [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.Default)]
    public BattleConfig Position
    {
      get
      {
        return this._position;
      }
      set
      {
        this._position = value;
      }
    }

    private int _team;
    [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Team
    {
      get
      {
        return this._team;
      }
      set
      {
        this._team = value;
      }
    }

    private int _color;
    [ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Color
    {
      get
      {
        return this._color;
      }
      set
      {
        this._color = value;
      }
    }

    private bool _isReady;
    [ProtoMember(8, IsRequired = true, DataFormat = DataFormat.Default)]
    public bool IsReady
    {
      get
      {
        return this._isReady;
      }
      set
      {
        this._isReady = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Sequence number plus two ulong time values. The code sets no unit or epoch, and because all
  /// three members are required, zero values still go on the wire.
  /// </summary>
  [ProtoContract()]
  public sealed class Heartbeat : ProtoBuf.IExtensible
  {
    private int _sequence;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Sequence
    {
      get
      {
        return this._sequence;
      }
      set
      {
        this._sequence = value;
      }
    }

    private ulong _clientTime;
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong ClientTime
    {
      get
      {
        return this._clientTime;
      }
      set
      {
        this._clientTime = value;
      }
    }

    private ulong _serverTime;
    [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong ServerTime
    {
      get
      {
        return this._serverTime;
      }
      set
      {
        this._serverTime = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Error answer with a RET result plus seven more required members. Every numeric member is
  /// written even at zero.
  /// </summary>
  [ProtoContract()]
  public sealed class ErrorReply : ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get
      {
        return this._result;
      }
      set
      {
        this._result = value;
      }
    }

    private int _code;
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Code
    {
      get
      {
        return this._code;
      }
      set
      {
        this._code = value;
      }
    }

    private ulong _id;
    [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong Id
    {
      get
      {
        return this._id;
      }
      set
      {
        this._id = value;
      }
    }

    private int _count;
    [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Count
    {
      get
      {
        return this._count;
      }
      set
      {
        this._count = value;
      }
    }

    /// <summary>
    /// Amount is a ulong here, while Count is an int. Amount therefore has no negative values, and
    /// Count sign-extends when negative.
    /// </summary>
    private ulong _amount;
    [ProtoMember(5, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong Amount
    {
      get
      {
        return this._amount;
      }
      set
      {
        this._amount = value;
      }
    }

    private int _level;
    [ProtoMember(6, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Level
    {
      get
      {
        return this._level;
      }
      set
      {
        this._level = value;
      }
    }

    private int _kind;
    [ProtoMember(7, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Kind
    {
      get
      {
        return this._kind;
      }
      set
      {
        this._kind = value;
      }
    }

    /// <summary>
    /// A string member in a message whose other members are all numeric or enum.
    /// </summary>
    private string _message;
    [ProtoMember(8, IsRequired = true, DataFormat = DataFormat.Default)]
    public string Message
    {
      get
      {
        return this._message;
      }
      set
      {
        this._message = value;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
  /// <summary>
  /// Batch with an id, an int version and a list of the SyncEntry records nested in this class. The
  /// class does not compare or advance Version itself.
  /// </summary>
  [ProtoContract()]
  public sealed class SyncResponse2 : ProtoBuf.IExtensible
  {
    private ulong _id;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong Id
    {
      get
      {
        return this._id;
      }
      set
      {
        this._id = value;
      }
    }

    private int _version;
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Version
    {
      get
      {
        return this._version;
      }
      set
      {
        this._version = value;
      }
    }

    /// <summary>
    /// Never-null list of nested entries. Decoding into an object that already holds entries adds
    /// to them instead of replacing them.
    /// </summary>
    private readonly List<SyncResponse2.SyncEntry> _entries = new List<SyncResponse2.SyncEntry>();
    [ProtoMember(3, DataFormat = DataFormat.Default)]
    public List<SyncResponse2.SyncEntry> Entries
    {
      get
      {
        return this._entries;
      }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }

    /// <summary>
    /// Entry keyed by a ulong with three int values. A negative Amount, Quantity or Duration costs
    /// ten bytes on the wire.
    /// </summary>
    [ProtoContract()]
    public sealed class SyncEntry : ProtoBuf.IExtensible
    {
      private ulong _key;
      [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public ulong Key
      {
        get
        {
          return this._key;
        }
        set
        {
          this._key = value;
        }
      }

      private int _amount;
      [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int Amount
      {
        get
        {
          return this._amount;
        }
        set
        {
          this._amount = value;
        }
      }

      private int _quantity;
      [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int Quantity
      {
        get
        {
          return this._quantity;
        }
        set
        {
          this._quantity = value;
        }
      }

      private int _duration;
      [ProtoMember(4, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
      public int Duration
      {
        get
        {
          return this._duration;
        }
        set
        {
          this._duration = value;
        }
      }

      private ProtoBuf.IExtension extensionObject;
      ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
      }
    }
  }
  
  /// <summary>
  /// Result code with a ulong id and an int count. All three members are required, so a zero count
  /// is still sent.
  /// </summary>
  [ProtoContract()]
  public sealed class ReceiptReply : ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    [ProtoMember(1, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get
      {
        return this._result;
      }
      set
      {
        this._result = value;
      }
    }

    private ulong _id;
    [ProtoMember(2, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public ulong Id
    {
      get
      {
        return this._id;
      }
      set
      {
        this._id = value;
      }
    }

    private int _count;
    [ProtoMember(3, IsRequired = true, DataFormat = DataFormat.TwosComplement)]
    public int Count
    {
      get
      {
        return this._count;
      }
      set
      {
        this._count = value;
      }
    }

    /// <summary>
    /// Unknown-field store, filled on demand through the IExtensible method below like every other
    /// message in this file.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
