/*
 * Defines protobuf-net message contracts for game replies and requests. Each one is a sealed class
 * whose properties map one-to-one onto numbered protobuf fields. protobuf-net does all the work:
 * to write, it reads each property by its ProtoMember number; to read, it builds an instance
 * through the parameterless constructor and then assigns values or appends list elements. Several
 * messages nest others, such as SyncReply with its inner SyncRecord and the reply lists whose
 * element types live in this namespace. Every class keeps its own extension slot, so unknown
 * fields received from a peer are written back out on re-serialization.
 */
namespace GameMessages
{
  /// <summary>
  /// StatsSnapshot2 is a flat record of six numeric fields numbered 1 to 6. A peer must agree on
  /// these field numbers and types; the property names never reach the wire.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class StatsSnapshot2 : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates each instance through this parameterless constructor before it fills
    /// any fields, so adding required arguments here would stop deserialization from constructing
    /// the type.
    /// </summary>
    public StatsSnapshot2() {}
    
    /// <summary>
    /// The backing field starts at zero. Because the member is required, a zero level is still
    /// written: tag byte 8 followed by value byte 0, two bytes in all.
    /// </summary>
    private int _level = default(int);
    /// <summary>
    /// TwosComplement writes the int as a plain varint. For example, 150 becomes the two bytes 0x96
    /// 0x01, while any negative value such as -1 is sign-extended and always costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _experience = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Experience
    {
      get { return _experience; }
      set { _experience = value; }
    }
    /// <summary>
    /// Gold, Gems and Stamina carry no range checks here; any int, negatives included, is stored
    /// and sent as given.
    /// </summary>
    private int _gold = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private int _gems = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gems
    {
      get { return _gems; }
      set { _gems = value; }
    }
    private int _stamina = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Stamina
    {
      get { return _stamina; }
      set { _stamina = value; }
    }
    /// <summary>
    /// Timestamp is unsigned 64-bit. As a varint, values up to 127 take one byte and the full ulong
    /// range takes up to ten, always behind tag byte 48 for field 6.
    /// </summary>
    private ulong _timestamp = default(ulong);
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    /// <summary>
    /// Holds wire fields whose numbers this class does not declare. It stays null until
    /// protobuf-net first needs it, and what it holds is written back on re-serialization, so
    /// unknown data survives a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, reachable only through IExtensible. With
    /// createIfMissing false it can return null when no unknown field has been seen; with true, the
    /// helper lazily creates the store and writes it back through the ref argument.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// ResultRecord pairs a RET outcome with five ints and a timestamp, numbered 1 to 7 in
  /// declaration order. Reordering the properties in source changes nothing on the wire, but
  /// renumbering them breaks every peer.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultRecord : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same parameterless constructor that protobuf-net relies on when reading.
    /// </summary>
    public ResultRecord() {}
    
    /// <summary>
    /// There is no initializer, so Result starts as the zero value of RET. A new instance sends
    /// that value if the caller never assigns it.
    /// </summary>
    private global::GameProtocol.RET _result;
    /// <summary>
    /// The enum is written as its underlying integer in varint form under tag byte 8, so the
    /// numeric values of the RET members are part of the wire contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Slot, Index, Rank, Score and Bonus are stored exactly as assigned; this class performs no
    /// validation on any of them.
    /// </summary>
    private int _slot = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    private int _index = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
    private int _rank = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _score = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
      get { return _score; }
      set { _score = value; }
    }
    private int _bonus = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Bonus
    {
      get { return _bonus; }
      set { _bonus = value; }
    }
    /// <summary>
    /// Timestamp sits at field 7 here, whereas StatsSnapshot2 puts its Timestamp at field 6. Each
    /// contract numbers its fields on its own, so equal names do not imply equal numbers.
    /// </summary>
    private ulong _timestamp = default(ulong);
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    /// <summary>
    /// Same unknown-field store as in every contract in this namespace; it is per instance and
    /// never shared.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// RewardReply numbers its fields like ResultRecord, but puts Kind at field 2 and has no
  /// timestamp. Bytes from one read as the other would put Kind's value into Slot.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class RewardReply : global::ProtoBuf.IExtensible
  {
    public RewardReply() {}
    
    /// <summary>
    /// Every one of the six members is required, so a reply always carries all six fields: at least
    /// twelve bytes when every value is zero, one tag byte plus one value byte each.
    /// </summary>
    private global::GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Kind is a bare int, not an enum; this class does not check which values are meaningful.
    /// </summary>
    private int _kind = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Kind
    {
      get { return _kind; }
      set { _kind = value; }
    }
    private int _index = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _index; }
      set { _index = value; }
    }
    private int _rank = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _score = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// Bonus is the highest-numbered field; a later field would need number 7 or above to avoid
    /// clashing with existing readers.
    /// </summary>
    private int _bonus = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Bonus
    {
      get { return _bonus; }
      set { _bonus = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// EmptyReply3 declares no fields, so a fresh instance serializes to zero bytes. Only unknown
  /// fields captured in extensionObject during an earlier read would make its output non-empty.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class EmptyReply3 : global::ProtoBuf.IExtensible
  {
    public EmptyReply3() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// ItemListReply3 carries an outcome, a repeated item list at field 2 and a separate Total at
  /// field 3.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ItemListReply3 : global::ProtoBuf.IExtensible
  {
    public ItemListReply3() {}
    
    private global::GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// The list is created once and never replaced. protobuf-net appends each incoming element to
    /// it, so deserializing into an instance that already holds items adds to them instead of
    /// replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameMessages.ItemInfo> _items = new global::System.Collections.Generic.List<global::GameMessages.ItemInfo>();
    /// <summary>
    /// Not required and not packed: each element is written as its own field-2 entry, and an empty
    /// list writes nothing at all, so a reader sees an empty list either way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameMessages.ItemInfo> Items
    {
      // The property is get-only: callers fill the list with Add or Clear, and there is no setter
      // to swap in another list.
      get { return _items; }
    }
  
    /// <summary>
    /// Total is stored independently of Items; nothing in this class keeps it equal to Items.Count.
    /// </summary>
    private int _total = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Total
    {
      get { return _total; }
      set { _total = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// TimeReply holds only one required ulong at field 1, so its smallest encoding is two bytes: tag
  /// 8 and a zero varint.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class TimeReply : global::ProtoBuf.IExtensible
  {
    public TimeReply() {}
    
    /// <summary>
    /// Because the value is unsigned there is no sign-extension cost; the largest value,
    /// 18446744073709551615, takes ten bytes.
    /// </summary>
    private ulong _timestamp = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// ItemGrantReply combines an outcome, a PlayerId, a repeated item list at field 3 and a Count at
  /// field 4.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ItemGrantReply : global::ProtoBuf.IExtensible
  {
    public ItemGrantReply() {}
    
    private global::GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// PlayerId is written with tag byte 16 (field 2, varint), and zero is sent as-is because the
    /// member is required.
    /// </summary>
    private ulong _playerId = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong PlayerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    /// <summary>
    /// Reads append here just as in ItemListReply3; reusing one instance for several reads keeps
    /// the earlier items unless Items.Clear() is called between them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameMessages.ItemInfo> _items = new global::System.Collections.Generic.List<global::GameMessages.ItemInfo>();
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameMessages.ItemInfo> Items
    {
      get { return _items; }
    }
  
    /// <summary>
    /// Count follows the list in numbering, but protobuf readers accept fields in any order; its
    /// value is not derived from Items.
    /// </summary>
    private int _count = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// PlayerSummary pairs a ulong PlayerId with an int Level; both are required, so even a default
  /// instance encodes to four bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerSummary : global::ProtoBuf.IExtensible
  {
    public PlayerSummary() {}
    
    private ulong _playerId = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong PlayerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// LevelReply pairs a RET outcome with a Level, both required, so even a default instance writes
  /// two tag-value pairs.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class LevelReply : global::ProtoBuf.IExtensible
  {
    public LevelReply() {}
    
    private global::GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// TimeWindow holds Start and End as independent ulongs plus an Enabled flag. Nothing here checks
  /// that Start is not after End.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class TimeWindow : global::ProtoBuf.IExtensible
  {
    public TimeWindow() {}
    
    private ulong _start = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Start
    {
      get { return _start; }
      set { _start = value; }
    }
    private ulong _end = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong End
    {
      get { return _end; }
      set { _end = value; }
    }
    /// <summary>
    /// A bool in Default format is a varint 0 or 1. Because it is required, false is still written
    /// as tag 24 followed by byte 0.
    /// </summary>
    private bool _enabled = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Enabled
    {
      get { return _enabled; }
      set { _enabled = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// PlayerInfo2 carries an outcome, two ulong identifiers, Level, Count and a Name string at field
  /// 6.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerInfo2 : global::ProtoBuf.IExtensible
  {
    public PlayerInfo2() {}
    
    private global::GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    private ulong _id = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Owner is a separate ulong from Id; the class links them only by sending both.
    /// </summary>
    private ulong _owner = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Owner
    {
      get { return _owner; }
      set { _owner = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _count = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// The string starts as null. Default format writes the text as UTF-8 behind a length prefix,
    /// so "abc" becomes tag 50, length 3, then three bytes.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// EmptyAck, like EmptyReply3, has no declared fields; it serializes to zero bytes unless it
  /// holds retained unknown fields.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class EmptyAck : global::ProtoBuf.IExtensible
  {
    public EmptyAck() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// EntryListReply has no Result field: it starts with a required Flag at field 1, followed by
  /// repeated Attributes elements at field 2.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class EntryListReply : global::ProtoBuf.IExtensible
  {
    public EntryListReply() {}
    
    private bool _flag = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    /// <summary>
    /// The list is readonly and filled in place. Elements are appended in the order they arrive on
    /// the wire, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameMessages.Attributes> _entries = new global::System.Collections.Generic.List<global::GameMessages.Attributes>();
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameMessages.Attributes> Entries
    {
      get { return _entries; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// RangeInfo stores Min and Max as given, with no check that Min is not above Max; a negative
  /// bound costs ten bytes under TwosComplement.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class RangeInfo : global::ProtoBuf.IExtensible
  {
    public RangeInfo() {}
    
    private int _min = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Min
    {
      get { return _min; }
      set { _min = value; }
    }
    private int _max = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Max
    {
      get { return _max; }
      set { _max = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// SyncReply is the largest reply. It carries an outcome, an Id, a Version and three repeated
  /// lists of different element types, the last of which uses the SyncRecord class nested inside
  /// it.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class SyncReply : global::ProtoBuf.IExtensible
  {
    public SyncReply() {}
    
    private global::GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Id is an int here, while several other contracts use ulong for an Id. Widths are fixed per
    /// contract, so a peer must use the same type for this field 2.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Version is a plain required int; this class never compares or increments it.
    /// </summary>
    private int _version = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// The property is named Actors while its elements are PlayerProfile2.AchievementData. Only
    /// field number 4 reaches the wire, so the name can change freely while the number and element
    /// type cannot.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameMessages.PlayerProfile2.AchievementData> _actors = new global::System.Collections.Generic.List<global::GameMessages.PlayerProfile2.AchievementData>();
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameMessages.PlayerProfile2.AchievementData> Actors
    {
      get { return _actors; }
    }
  
    /// <summary>
    /// Events holds PlayerProfile elements at field 5. Like the other lists, it is created once,
    /// and a read appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameMessages.PlayerProfile> _events = new global::System.Collections.Generic.List<global::GameMessages.PlayerProfile>();
    [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameMessages.PlayerProfile> Events
    {
      get { return _events; }
    }
  
    /// <summary>
    /// Records uses the nested SyncRecord type. All three lists start empty and grow in arrival
    /// order while a message is read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameMessages.SyncReply.SyncRecord> _records = new global::System.Collections.Generic.List<global::GameMessages.SyncReply.SyncRecord>();
    [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameMessages.SyncReply.SyncRecord> Records
    {
      get { return _records; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

      /// <summary>
      /// SyncRecord is nested only for naming; it is a full contract of its own, with four required
      /// fields numbered 1 to 4, written inside each Records entry.
      /// </summary>
      [global::ProtoBuf.ProtoContract()]
      public sealed class SyncRecord : global::ProtoBuf.IExtensible
      {
        public SyncRecord() {}
        
        /// <summary>
        /// Key and Value are plain ints; duplicate keys across Records are neither detected nor
        /// merged here.
        /// </summary>
        private int _key = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Key
        {
          get { return _key; }
          set { _key = value; }
        }
        private int _value = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Value
        {
          get { return _value; }
          set { _value = value; }
        }
        /// <summary>
        /// Flags is a uint, a varint of up to five bytes. A value with the top bit set, such as
        /// 0x80000000, takes five bytes rather than the ten a negative int costs.
        /// </summary>
        private uint _flags = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint Flags
        {
          get { return _flags; }
          set { _flags = value; }
        }
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
          get { return _level; }
          set { _level = value; }
        }
        /// <summary>
        /// Nested records keep their own unknown-field store, separate from the enclosing
        /// SyncReply's.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
      
  }
  
  /// <summary>
  /// BareRequest declares no fields, so it serializes to zero bytes apart from any retained unknown
  /// fields.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class BareRequest : global::ProtoBuf.IExtensible
  {
    public BareRequest() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// ResultOnlyReply has a single required RET at field 1; ResultAck and ResultReply4 share exactly
  /// this layout, so their bytes parse as one another.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultOnlyReply : global::ProtoBuf.IExtensible
  {
    public ResultOnlyReply() {}
    
    private global::GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// CountReply2 carries a single required int at field 1; a zero count still costs two bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class CountReply2 : global::ProtoBuf.IExtensible
  {
    public CountReply2() {}
    
    private int _count = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// IdResultReply pairs a RET outcome with an int Id at field 2, unlike IdRequest, whose Id is a
  /// ulong at field 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class IdResultReply : global::ProtoBuf.IExtensible
  {
    public IdResultReply() {}
    
    private global::GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// TimestampTriple holds three required ulongs at fields 1 to 3; nothing here orders them or ties
  /// them together.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class TimestampTriple : global::ProtoBuf.IExtensible
  {
    public TimestampTriple() {}
    
    private ulong _first = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong First
    {
      get { return _first; }
      set { _first = value; }
    }
    private ulong _second = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Second
    {
      get { return _second; }
      set { _second = value; }
    }
    private ulong _third = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Third
    {
      get { return _third; }
      set { _third = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// ResultAck carries only the RET outcome and is wire-identical to ResultOnlyReply.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultAck : global::ProtoBuf.IExtensible
  {
    public ResultAck() {}
    
    private global::GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// IdRequest sends one required ulong at field 1, so even Id 0 costs two bytes, tag 8 and value
  /// 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class IdRequest : global::ProtoBuf.IExtensible
  {
    public IdRequest() {}
    
    private ulong _id = default(ulong);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// ResultReply4 is a third contract with only a required RET at field 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultReply4 : global::ProtoBuf.IExtensible
  {
    public ResultReply4() {}
    
    private global::GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// FlagCountReply writes Flag at field 1 and Count at field 2; both are required, for a minimum
  /// of four bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class FlagCountReply : global::ProtoBuf.IExtensible
  {
    public FlagCountReply() {}
    
    private bool _flag = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Flag
    {
      get { return _flag; }
      set { _flag = value; }
    }
    private int _count = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// EntryBatchReply carries an outcome, a ulong Id and repeated EntryItem elements at field 3,
  /// each written as a nested EntryItem.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class EntryBatchReply : global::ProtoBuf.IExtensible
  {
    public EntryBatchReply() {}
    
    private global::GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    private ulong _id = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The EntryItem list is readonly and appended to on read; reusing an instance keeps earlier
    /// entries unless the list is cleared.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameMessages.EntryItem> _entries = new global::System.Collections.Generic.List<global::GameMessages.EntryItem>();
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameMessages.EntryItem> Entries
    {
      get { return _entries; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// EntryItem holds two required strings around an int Level. Both strings start as null until
  /// assigned or read.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class EntryItem : global::ProtoBuf.IExtensible
  {
    public EntryItem() {}
    
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Tag is written at field 3 with tag byte 26, length-prefixed like Name.
    /// </summary>
    private string _tag;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Tag
    {
      get { return _tag; }
      set { _tag = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// IndexRange stores int Start and End exactly as assigned, with no ordering check between them.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class IndexRange : global::ProtoBuf.IExtensible
  {
    public IndexRange() {}
    
    private int _start = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Start
    {
      get { return _start; }
      set { _start = value; }
    }
    private int _end = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int End
    {
      get { return _end; }
      set { _end = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// SlotReply2 pairs the RET outcome with Slot and Rank, all three required.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class SlotReply2 : global::ProtoBuf.IExtensible
  {
    public SlotReply2() {}
    
    private global::GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _slot = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    private int _rank = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// DetailedRecord mixes an int Id with a ulong Key. Its seven required fields include one string,
  /// Title, at field 6.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class DetailedRecord : global::ProtoBuf.IExtensible
  {
    public DetailedRecord() {}
    
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id
    {
      get { return _id; }
      set { _id = value; }
    }
    private ulong _key = default(ulong);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Key
    {
      get { return _key; }
      set { _key = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _stars = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Stars
    {
      get { return _stars; }
      set { _stars = value; }
    }
    private int _count = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// Title is length-prefixed UTF-8 under tag byte 50; it sits between int fields, and that
    /// placement has no effect on how readers parse it.
    /// </summary>
    private string _title;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Title
    {
      get { return _title; }
      set { _title = value; }
    }
    private int _rank = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// DetailedReply2 carries an outcome plus Level, a ulong Id, Min, Max, Score and a Name string at
  /// field 7.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class DetailedReply2 : global::ProtoBuf.IExtensible
  {
    public DetailedReply2() {}
    
    private global::GameProtocol.RET _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    private ulong _id = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Min and Max are stored independently; this class does not check that Min is not above Max.
    /// </summary>
    private int _min = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Min
    {
      get { return _min; }
      set { _min = value; }
    }
    private int _max = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Max
    {
      get { return _max; }
      set { _max = value; }
    }
    private int _score = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// Name is written under tag byte 58 (field 7, length-delimited) and starts as null.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// ComplexReply combines scalar fields with two repeated fields: a list of ints at field 4 and
  /// RankingBoard.RankEntry elements at field 6.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ComplexReply : global::ProtoBuf.IExtensible
  {
    public ComplexReply() {}
    
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _rank = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private bool _enabled = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool Enabled
    {
      get { return _enabled; }
      set { _enabled = value; }
    }
    /// <summary>
    /// The list of ints uses TwosComplement without IsPacked, so each id is written as its own
    /// tag-32 varint. The three ids 1, 2 and 3 take six bytes; a negative id takes eleven.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _ids = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> Ids
    {
      get { return _ids; }
    }
  
    /// <summary>
    /// Count is kept separately from Ids and Records; nothing in this class ties it to either
    /// list's length.
    /// </summary>
    private int _count = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// Records holds RankingBoard.RankEntry elements at field 6, appended in arrival order on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> _records = new global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry>();
    [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> Records
    {
      get { return _records; }
    }
  
    /// <summary>
    /// Min and Max at fields 7 and 8 follow the lists in numbering; readers match fields by number,
    /// not by position in the stream.
    /// </summary>
    private int _min = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Min
    {
      get { return _min; }
      set { _min = value; }
    }
    private int _max = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Max
    {
      get { return _max; }
      set { _max = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
