/*
 * Defines the protobuf-net message contracts that a game protocol exchanges: plain data classes
 * with a getter and setter per field, and no logic of their own. The serializer creates each class
 * through its parameterless constructor, sets properties while reading, and reads them back while
 * writing, using the ProtoMember tag numbers to match fields on the wire. Many replies carry a
 * GameProtocol.RET result at tag 1. Several messages nest others: ItemInfo inside RosterInfo and
 * RosterUpdate, PlayerProfile2 inside DetailReply, and repeated RankingBoard.RankEntry lists in
 * six classes. Every class keeps an extension object so that fields with tags it does not declare
 * survive a decode and re-encode.
 */
namespace GameMessages
{
  /// <summary>
  /// ItemInfo is a flat message of eleven required fields. RosterInfo.Leader and RosterUpdate.Owner
  /// embed it as well, so renumbering or retyping any of its tags also changes the bytes those two
  /// messages produce and accept.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ItemInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each backing field starts at its CLR default (0 or null) because the constructor assigns
    /// nothing. When a decoded message lacks a tag, the matching field keeps that default, so 0 can
    /// mean either "sent as 0" or "not sent".
    /// </summary>
    private int _level;
    private int _serial;
    /// <summary>
    /// Holds null until assigned or decoded. It is the only reference-typed value in ItemInfo.
    /// </summary>
    private string _title;
    private int _score;
    private int _rank;
    private int _points;
    private int _gold;
    private int _energy;
    private int _stamina;
    private int _tier;
    private int _bonus;
    /// <summary>
    /// Receives the raw bytes of any field whose tag this class does not declare, so those bytes
    /// can be written back out unchanged. It stays null until GetExtensionObject is asked to create
    /// it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The serializer builds instances through this parameterless constructor before assigning
    /// decoded members. It sets nothing itself.
    /// </summary>
    public ItemInfo() {}

    /// <summary>
    /// Under TwosComplement an int travels as a plain varint. Tag 1 gives the key byte 0x08
    /// (1&lt;&lt;3 with wire type 0), so Level = 5 encodes as 08 05. A negative value such as -1 is
    /// sign-extended to 64 bits and takes ten bytes after the key. IsRequired makes the value go
    /// out even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Only the tag number identifies a field on the wire; the property name is never sent.
    /// Renaming Serial keeps the format intact, but giving it a tag other than 2 breaks every peer
    /// that reads tag 2 as this value.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Serial
    {
      get { return _serial; }
      set { _serial = value; }
    }
    /// <summary>
    /// A string with DataFormat.Default is length-delimited UTF-8: the key (3&lt;&lt;3 with wire
    /// type 2, which is 0x1A), then a varint byte count, then the bytes. Title = "ab" therefore
    /// writes 1A 02 61 62, and a non-ASCII character adds more than one byte to the count.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Title
    {
      get { return _title; }
      set { _title = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// Rank is also declared in StatusUpdate, ScoreBoard and DetailedReply, each at a different tag
    /// (7, 6 and 9). Values never move between these messages automatically; code that copies one
    /// into another must map each field by hand.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Points
    {
      get { return _points; }
      set { _points = value; }
    }
    /// <summary>
    /// Tag 7 varint key is 0x38. Gold = 1000 encodes as 38 E8 07, because 1000 needs two 7-bit
    /// groups.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Energy
    {
      get { return _energy; }
      set { _energy = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Stamina
    {
      get { return _stamina; }
      set { _stamina = value; }
    }
    /// <summary>
    /// Tier reuses the same int encoding. Tier = 0 is still written as 50 00, because the member is
    /// required.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Tier
    {
      get { return _tier; }
      set { _tier = value; }
    }
    /// <summary>
    /// Tag 11 gives key byte 0x58. Tags up to 15 fit the key in one byte; adding a member numbered
    /// 16 or above would make that key two bytes long.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Bonus
    {
      get { return _bonus; }
      set { _bonus = value; }
    }
    /// <summary>
    /// This explicit IExtensible member hands the field to Extensible.GetExtensionObject by ref.
    /// With createIfMissing true, that call creates and stores an extension when the field is null;
    /// otherwise it returns whatever is stored, which may be null. Because the implementation is
    /// explicit, it can be reached only through an IExtensible reference.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// AccountInfo2 is a nine-field required message that begins with a 64-bit unsigned account id. A
  /// string Name sits at tag 3, and the remaining integers follow in tag order.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class AccountInfo2 : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Declared as ulong, so no sign extension takes place. The value is encoded as an unsigned
    /// varint.
    /// </summary>
    private ulong _accountId;
    private int _serial;
    private string _name;
    private int _region;
    private int _rating;
    private int _wins;
    private int _losses;
    private int _draws;
    private int _streak;
    private global::ProtoBuf.IExtension extensionObject;
    public AccountInfo2() {}

    /// <summary>
    /// A ulong under TwosComplement is an unsigned varint: AccountId = 300 encodes as 08 AC 02. Ids
    /// of 2^63 or more use the full ten varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong AccountId
    {
      get { return _accountId; }
      set { _accountId = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Serial
    {
      get { return _serial; }
      set { _serial = value; }
    }
    /// <summary>
    /// Name is a length-prefixed UTF-8 string at tag 3, key 0x1A, encoded the same way as
    /// ItemInfo.Title.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Region
    {
      get { return _region; }
      set { _region = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rating
    {
      get { return _rating; }
      set { _rating = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Wins
    {
      get { return _wins; }
      set { _wins = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Losses
    {
      get { return _losses; }
      set { _losses = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Draws
    {
      get { return _draws; }
      set { _draws = value; }
    }
    /// <summary>
    /// Streak is the last tag, 9, key 0x48. A new member needs an unused tag number so that older
    /// readers skip it or place it in their extension data instead of misreading it.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Streak
    {
      get { return _streak; }
      set { _streak = value; }
    }
    /// <summary>
    /// This has the same lazy-creation contract as the other IExtensible members in this namespace.
    /// Calling it with false never allocates.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// EmptyReply2 declares no members. With nothing stored in its extension it encodes to an empty
  /// byte sequence, and decoding any input only fills that extension with whatever tags arrive.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class EmptyReply2 : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    public EmptyReply2() {}
    /// <summary>
    /// This is the only member EmptyReply2 has, so any data carried in this message is reachable
    /// only through the extension object it returns.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ResultReply3 pairs a RET result at tag 1 with two counters, a text message and an int
  /// timestamp, all of them required.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultReply3 : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Defaults to the enum's zero value until it is assigned or decoded.
    /// </summary>
    private GameProtocol.RET _result;
    private int _code;
    private int _count;
    private string _message;
    private int _timestamp;
    private global::ProtoBuf.IExtension extensionObject;
    public ResultReply3() {}

    /// <summary>
    /// Under TwosComplement an enum goes out as the varint of its underlying integer. The key is
    /// 0x08, so a result whose numeric value is 2 writes 08 02. Reordering or renumbering the
    /// enum's members therefore changes what a peer reads.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Code
    {
      get { return _code; }
      set { _code = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// Message defaults to null, unlike the int fields around it, so code that reads it after
    /// decoding a message that lacked tag 4 must handle null.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Message
    {
      get { return _message; }
      set { _message = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// FlagNotice carries a 64-bit key, a quantity and an on/off flag.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class FlagNotice : global::ProtoBuf.IExtensible
  {
    private ulong _key;
    private int _quantity;
    private bool _enabled;
    private global::ProtoBuf.IExtension extensionObject;
    public FlagNotice() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Key
    {
      get { return _key; }
      set { _key = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }
    /// <summary>
    /// A bool with DataFormat.Default is a varint 0 or 1. Enabled = true at tag 3 writes 18 01, and
    /// because the member is required, false is still written, as 18 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Enabled
    {
      get { return _enabled; }
      set { _enabled = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// StatusUpdate combines a RET result, a 64-bit account id, four ints, a string label and a bool,
  /// tagged 1 through 8 in declaration order.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class StatusUpdate : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    private ulong _accountId;
    private int _slot;
    private int _cost;
    private string _label;
    private int _level;
    private int _rank;
    private bool _active;
    private global::ProtoBuf.IExtension extensionObject;
    public StatusUpdate() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Tag 2 varint, key 0x10. The type is ulong here, matching AccountId in AccountInfo2 and the
    /// other messages that carry one.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong AccountId
    {
      get { return _accountId; }
      set { _accountId = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Cost
    {
      get { return _cost; }
      set { _cost = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Label
    {
      get { return _label; }
      set { _label = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// Active is the last tag, 8, key 0x40. True writes 40 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Active
    {
      get { return _active; }
      set { _active = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// ShortReply holds a RET result followed by index/total and page/pages pairs plus a description
  /// string. The code sets no relation between these numbers; whoever builds the message chooses
  /// them.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ShortReply : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    private int _index;
    private int _total;
    private string _description;
    private int _page;
    private int _pages;
    private global::ProtoBuf.IExtension extensionObject;
    public ShortReply() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Total
    {
      get { return _total; }
      set { _total = value; }
    }
    /// <summary>
    /// Description is a length-prefixed string at tag 4 (key 0x22) that stays null unless set.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Description
    {
      get { return _description; }
      set { _description = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Page
    {
      get { return _page; }
      set { _page = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pages
    {
      get { return _pages; }
      set { _pages = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// RosterInfo nests a whole ItemInfo and a repeated list of RankingBoard.RankEntry. The list
  /// field is declared second but carries tag 7: wire identity comes from the tag, not from where a
  /// field or property is declared.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class RosterInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null until assigned. When written, tag 1 becomes key 0x0A, a varint length, and then
    /// ItemInfo's own encoded bytes, so the prefix grows with the leader's string and numbers.
    /// </summary>
    private ItemInfo _leader;
    /// <summary>
    /// The list is created with the instance and the field is readonly, so Members is never null.
    /// The serializer adds decoded entries into this same list instance, so merging data into an
    /// existing RosterInfo appends to what it already holds rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RankingBoard.RankEntry> _members = new global::System.Collections.Generic.List<RankingBoard.RankEntry>();
    private int _size;
    private int _capacity;
    private int _seed;
    private int _round;
    private int _slot;
    private int _flags;
    private int _version;
    private global::ProtoBuf.IExtension extensionObject;
    public RosterInfo() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ItemInfo Leader
    {
      get { return _leader; }
      set { _leader = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Size
    {
      get { return _size; }
      set { _size = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Capacity
    {
      get { return _capacity; }
      set { _capacity = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Seed
    {
      get { return _seed; }
      set { _seed = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Round
    {
      get { return _round; }
      set { _round = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    /// <summary>
    /// This is a repeated field without IsPacked. Each entry is written as its own key 0x3A
    /// (7&lt;&lt;3 with wire type 2), a length and the entry's bytes, so three entries repeat that
    /// key three times. An empty list writes nothing, and decoding a message without tag 7 leaves
    /// the list empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 7, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankingBoard.RankEntry> Members
    {
      // Get-only: callers change the contents with Add or Clear but cannot swap in a different
      // list.
      get { return _members; }
    }
  
    [global::ProtoBuf.ProtoMember((int) 8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Flags
    {
      get { return _flags; }
      set { _flags = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _version; }
      set { _version = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// RosterUpdate carries a 64-bit zone id, an embedded ItemInfo owner and a repeated RankEntry
  /// list at tag 7, along with several int fields.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class RosterUpdate : global::ProtoBuf.IExtensible
  {
    private ulong _zoneId;
    /// <summary>
    /// Readonly and never null, like RosterInfo's list. Decoding appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RankingBoard.RankEntry> _entries = new global::System.Collections.Generic.List<RankingBoard.RankEntry>();
    private int _index;
    private int _version;
    private ItemInfo _owner;
    private int _status;
    private int _mode;
    private int _priority;
    private int _revision;
    private global::ProtoBuf.IExtension extensionObject;
    public RosterUpdate() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ZoneId
    {
      get { return _zoneId; }
      set { _zoneId = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// The nested ItemInfo at tag 4 is written as key 0x22, a length prefix and the ItemInfo bytes.
    /// It holds null until assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ItemInfo Owner
    {
      get { return _owner; }
      set { _owner = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Status
    {
      get { return _status; }
      set { _status = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Mode
    {
      get { return _mode; }
      set { _mode = value; }
    }
    /// <summary>
    /// Tag 7 repeated entries use key 0x3A, the same layout as RosterInfo.Members, each entry
    /// framed separately.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 7, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankingBoard.RankEntry> Entries
    {
      get { return _entries; }
    }
  
    [global::ProtoBuf.ProtoMember((int) 8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Priority
    {
      get { return _priority; }
      set { _priority = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Revision
    {
      get { return _revision; }
      set { _revision = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// ListReply returns a RET result, paging ints, a note string, a level and a repeated RankEntry
  /// list at tag 6.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ListReply : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    private readonly global::System.Collections.Generic.List<RankingBoard.RankEntry> _items = new global::System.Collections.Generic.List<RankingBoard.RankEntry>();
    private int _index;
    private int _count;
    private string _note;
    private int _level;
    private global::ProtoBuf.IExtension extensionObject;
    public ListReply() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Note
    {
      get { return _note; }
      set { _note = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Tag 6 with wire type 2 gives key 0x32 before each entry. Entries are decoded in the order
    /// they appear, which preserves the sender's list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 6, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankingBoard.RankEntry> Items
    {
      get { return _items; }
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// RewardList holds a RET result, an account id, slot, tier, cost and stock ints, and a repeated
  /// RankEntry list. The list's tag 6 lies between Tier (5) and Cost (7), even though the list
  /// field is declared right after the result.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class RewardList : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    /// <summary>
    /// Created once with the instance. Reusing one RewardList across several decodes accumulates
    /// entries unless the caller clears the list first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RankingBoard.RankEntry> _rewards = new global::System.Collections.Generic.List<RankingBoard.RankEntry>();
    private int _index;
    private ulong _accountId;
    private int _slot;
    private int _tier;
    private int _cost;
    private int _stock;
    private global::ProtoBuf.IExtension extensionObject;
    public RewardList() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong AccountId
    {
      get { return _accountId; }
      set { _accountId = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Tier
    {
      get { return _tier; }
      set { _tier = value; }
    }
    /// <summary>
    /// Each reward entry is framed with key 0x32 and its own length, so a large list costs a few
    /// framing bytes per element.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 6, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankingBoard.RankEntry> Rewards
    {
      get { return _rewards; }
    }
  
    [global::ProtoBuf.ProtoMember((int) 7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Cost
    {
      get { return _cost; }
      set { _cost = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Stock
    {
      get { return _stock; }
      set { _stock = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// ScoreBoard carries an account id and a repeated RankEntry list at tag 4, plus index, count,
  /// level, rank and points ints. Count is a separate required field and is not derived from the
  /// list length by this class.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ScoreBoard : global::ProtoBuf.IExtensible
  {
    private ulong _accountId;
    private readonly global::System.Collections.Generic.List<RankingBoard.RankEntry> _options = new global::System.Collections.Generic.List<RankingBoard.RankEntry>();
    private int _index;
    private int _count;
    private int _level;
    private int _rank;
    private int _points;
    private global::ProtoBuf.IExtension extensionObject;
    public ScoreBoard() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong AccountId
    {
      get { return _accountId; }
      set { _accountId = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// Tag 4 repeated entries use key 0x22 each. An empty list adds no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 4, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankingBoard.RankEntry> Options
    {
      get { return _options; }
    }
  
    [global::ProtoBuf.ProtoMember((int) 5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Points
    {
      get { return _points; }
      set { _points = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// DetailedReply is the widest reply in this namespace: a RET result, an account id, four ints, a
  /// title string and a repeated RankEntry list at tag 7, spread over ten tags.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class DetailedReply : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    /// <summary>
    /// Readonly and appended to on decode, like the other RankEntry lists here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RankingBoard.RankEntry> _rows = new global::System.Collections.Generic.List<RankingBoard.RankEntry>();
    private ulong _accountId;
    private int _index;
    private int _slot;
    private int _count;
    private string _title;
    private int _score;
    private int _rank;
    private int _bonus;
    private global::ProtoBuf.IExtension extensionObject;
    public DetailedReply() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong AccountId
    {
      get { return _accountId; }
      set { _accountId = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// Title at tag 6 is length-prefixed UTF-8 with key 0x32.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Title
    {
      get { return _title; }
      set { _title = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 7, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankingBoard.RankEntry> Rows
    {
      get { return _rows; }
    }
  
    [global::ProtoBuf.ProtoMember((int) 8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
      get { return _score; }
      set { _score = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// Bonus, at tag 10, takes key byte 0x50.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Bonus
    {
      get { return _bonus; }
      set { _bonus = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// IdOnly wraps a single required ulong. AccountId = 0 still encodes as 08 00, because IsRequired
  /// forces the default value out.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class IdOnly : global::ProtoBuf.IExtensible
  {
    private ulong _accountId;
    private global::ProtoBuf.IExtension extensionObject;
    public IdOnly() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong AccountId
    {
      get { return _accountId; }
      set { _accountId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// DetailReply pairs a RET result with one nested PlayerProfile2 at tag 2, which is written as
  /// key 0x12, a length and the profile's bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class DetailReply : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    /// <summary>
    /// Null until assigned or decoded.
    /// </summary>
    private PlayerProfile2 _detail;
    private global::ProtoBuf.IExtension extensionObject;
    public DetailReply() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerProfile2 Detail
    {
      get { return _detail; }
      set { _detail = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// IndexOnly and SlotOnly have the same layout (one required int at tag 1), so bytes written by
  /// either decode as the other.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class IndexOnly : global::ProtoBuf.IExtensible
  {
    private int _index;
    private global::ProtoBuf.IExtension extensionObject;
    public IndexOnly() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// IndexAccount carries an int at tag 1 and a ulong at tag 2. Index = 3 with AccountId = 7
  /// encodes as 08 03 10 07.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class IndexAccount : global::ProtoBuf.IExtensible
  {
    private int _index;
    private ulong _accountId;
    private global::ProtoBuf.IExtension extensionObject;
    public IndexAccount() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong AccountId
    {
      get { return _accountId; }
      set { _accountId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// ItemListReply returns a RET result, an index, an account id, count and total ints, and a
  /// repeated list of 64-bit ids.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ItemListReply : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    /// <summary>
    /// Never null. Decoded ids are appended in arrival order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ulong> _ids = new global::System.Collections.Generic.List<ulong>();
    private int _index;
    private ulong _accountId;
    private int _count;
    private int _total;
    private global::ProtoBuf.IExtension extensionObject;
    public ItemListReply() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong AccountId
    {
      get { return _accountId; }
      set { _accountId = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// This is a repeated ulong without IsPacked, so each id is written as key 0x28 (5&lt;&lt;3
    /// with wire type 0) followed by its varint. Ids [1, 2] produce 28 01 28 02, and an empty list
    /// writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember((int) 5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<ulong> Ids
    {
      get { return _ids; }
    }
  
    [global::ProtoBuf.ProtoMember((int) 6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Total
    {
      get { return _total; }
      set { _total = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// ResultIndex pairs a RET result at tag 1 with an int index at tag 2. Both are required, so even
  /// a zero result and a zero index are written, giving 08 00 10 00.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultIndex : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    private int _index;
    private global::ProtoBuf.IExtension extensionObject;
    public ResultIndex() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember((int) 2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// SlotOnly shares IndexOnly's wire shape, one required int named Index at tag 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class SlotOnly : global::ProtoBuf.IExtensible
  {
    private int _index;
    private global::ProtoBuf.IExtension extensionObject;
    public SlotOnly() {}

    [global::ProtoBuf.ProtoMember((int) 1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
    /// <summary>
    /// This is the last IExtensible implementation here, and it behaves like the others: the
    /// extension is created only on request, so instances that never see unknown tags allocate
    /// none.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
