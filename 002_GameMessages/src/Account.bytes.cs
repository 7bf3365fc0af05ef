/*
 * Defines protobuf-net message contracts that are serialized to and from the protobuf wire format.
 * Each sealed class is one message, and its public properties map to numbered fields through
 * ProtoMember attributes. The classes hold no logic: every scalar is a plain get/set over a
 * private backing field, and every repeated field is a getter-only list created with the object,
 * so deserialization fills it in place. Several messages nest their own element types, while
 * others reuse RankingBoard.RankEntry or Attributes from elsewhere in the namespace. Each class,
 * nested ones included, implements IExtensible, so fields with tags it does not know are kept and
 * can be written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace GameMessages {
  /// <summary>
  /// Message with six required scalar fields and a repeated RankingBoard.RankEntry field at tag 5.
  /// The tag numbers, not the property names or the declaration order, identify each field on the
  /// wire. Renaming a property leaves the encoding unchanged, but changing a tag or a DataFormat
  /// breaks compatibility with whatever encodes or decodes the other side.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ItemSyncResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Backing field for IsActive; protobuf-net reads the attributes on the properties, so only the
    /// property and its tag define the contract.
    /// </summary>
    private bool _hasBeatPoint;
    /// <summary>
    /// A bool with DataFormat.Default travels as a varint 0 or 1. With IsRequired = true,
    /// protobuf-net writes it even when false, so false at tag 1 costs two bytes, 0x08 0x00, rather
    /// than being omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsActive {
      get { return _hasBeatPoint; }
      set { _hasBeatPoint = value; }
    }
    private int _beatPointLastTime;
    /// <summary>
    /// TwosComplement means a plain varint of the int. Worked example: ItemId = 300 at tag 2 gives
    /// key (2 &lt;&lt; 3) | 0 = 0x10, then 300 split into 7-bit groups as 0xAC 0x02, three bytes in
    /// all. A negative value is sign-extended to 64 bits and always takes ten varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemId {
      get { return _beatPointLastTime; }
      set { _beatPointLastTime = value; }
    }
    private int _capacity;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Quantity {
      get { return _capacity; }
      set { _capacity = value; }
    }
    private bool _HasExceptOccupied;
    /// <summary>
    /// IsLocked at tag 4 is independent of IsActive at tag 1, and both are written on every
    /// serialization because both are required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsLocked {
      get { return _HasExceptOccupied; }
      set { _HasExceptOccupied = value; }
    }
    /// <summary>
    /// Created once and readonly, so Items is never null, and an empty list writes no tag-5
    /// entries. Because there is no setter, protobuf-net appends decoded elements to this existing
    /// instance, and callers add or clear entries through the list itself.
    /// </summary>
    private readonly List<RankingBoard.RankEntry> _exceptOccupied = new List<RankingBoard.RankEntry>();
    /// <summary>
    /// Each element is written as its own length-delimited record with key (5 &lt;&lt; 3) | 2 =
    /// 0x2A, followed by the byte length and the nested message. Elements are read back in wire
    /// order, so list order survives a round trip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RankingBoard.RankEntry> Items {
      get { return _exceptOccupied; }
    }
		
    private int _todayAlreadyBuyCapacity;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot {
      get { return _todayAlreadyBuyCapacity; }
      set { _todayAlreadyBuyCapacity = value; }
    }
    private int _needVipLv;
    /// <summary>
    /// Tags 6 and 7 follow the repeated tag 5. Decoders match fields by tag number rather than by
    /// position, so a new field only needs a tag number not yet used in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version {
      get { return _needVipLv; }
      set { _needVipLv = value; }
    }
    /// <summary>
    /// Holds unknown fields seen during deserialization; it stays null until protobuf-net asks for
    /// it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation that delegates to Extensible.GetExtensionObject. That
    /// call creates the store on the ref field when createIfMissing is true and otherwise returns
    /// whatever is there, possibly null. Passing the field by ref is what lets a newly created
    /// store persist on this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
	
  /// <summary>
  /// Result message pairing a GameProtocol.RET code with a bool, an int and a repeated Attributes
  /// list at tag 4. The three scalars are independent fields, and nothing in the class keeps
  /// IsSuccess, ErrorCode and Result consistent with one another.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ActionResponse : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;
    /// <summary>
    /// An enum with TwosComplement is carried as a varint of its numeric value, so the RET members'
    /// numbers, not their names, must agree between both ends.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get { return _ret; }
      set { _ret = value; }
    }
    private bool _hasBeatPoint;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsSuccess {
      get { return _hasBeatPoint; }
      set { _hasBeatPoint = value; }
    }
    private int _beatPointLastTime;
    /// <summary>
    /// As a plain varint, an ErrorCode of -1 costs eleven bytes with its key, while 1 costs two.
    /// DataFormat.ZigZag encodes the same numbers differently, so both ends must agree on
    /// TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode {
      get { return _beatPointLastTime; }
      set { _beatPointLastTime = value; }
    }
    /// <summary>
    /// Readonly and initialized inline, so Rewards is never null. An empty list emits nothing and
    /// decodes back to an empty list rather than null.
    /// </summary>
    private readonly List<Attributes> _rewards = new List<Attributes>();
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Attributes> Rewards {
      get { return _rewards; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
	
  /// <summary>
  /// Message with int fields at tags 1, 2, 4 and 5 and a repeated nested MapCell at tag 3. No code
  /// here relates Cells.Count to Width, Height or Depth; the message carries whatever list and
  /// numbers are set.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class MapInfoResponse : global::ProtoBuf.IExtensible {
    private int _luck;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MapId {
      get { return _luck; }
      set { _luck = value; }
    }
    private int _counter;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Width {
      get { return _counter; }
      set { _counter = value; }
    }
    /// <summary>
    /// Backing list for Cells, declared ahead of the MapCell type it holds. C# allows this order,
    /// and the tag is on the Cells property further down.
    /// </summary>
    private readonly List<MapCell> _characters = new List<MapCell>();
    /// <summary>
    /// Nested message for one list element, with three required int fields. It is encoded inside
    /// the parent's length-delimited tag-3 record, so its own tags 1 to 3 do not clash with the
    /// parent's.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class MapCell : global::ProtoBuf.IExtensible {
      private int _infoId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int X {
        get { return _infoId; }
        set { _infoId = value; }
      }
      private int _level;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Y {
        get { return _level; }
        set { _level = value; }
      }
      private int _exp;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int TileType {
        get { return _exp; }
        set { _exp = value; }
      }
      /// <summary>
      /// Each MapCell keeps its own unknown-field store, separate from the one on MapInfoResponse.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
		
    /// <summary>
    /// The key for each cell record is (3 &lt;&lt; 3) | 2 = 0x1A, so a map of 100 cells emits 100
    /// such records, each with its own length prefix.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<MapCell> Cells {
      get { return _characters; }
    }
    private int _robotCounter;
    /// <summary>
    /// Height sits at tag 4 even though it is declared after the nested type, because only the
    /// number matters for encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Height {
      get { return _robotCounter; }
      set { _robotCounter = value; }
    }
    private int _robotNameIndex;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Depth {
      get { return _robotNameIndex; }
      set { _robotNameIndex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
	
  /// <summary>
  /// Task result message: a RET code, two ints and a repeated Attributes list at tag 4. Tags 1, 3
  /// and 4 have the same wire types as in ActionResponse, and tag 2 is a varint in both. Bytes of
  /// one therefore decode into the other without error, so the receiving code must know which type
  /// to expect.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class TaskResponse : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get { return _ret; }
      set { _ret = value; }
    }
    private int _cost;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TaskId {
      get { return _cost; }
      set { _cost = value; }
    }
    private int _levelBefore;
    /// <summary>
    /// Progress is stored as given; nothing in the class bounds it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Progress {
      get { return _levelBefore; }
      set { _levelBefore = value; }
    }
    private readonly List<Attributes> _rewards = new List<Attributes>();
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Attributes> Rewards {
      get { return _rewards; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
	
  /// <summary>
  /// Three-int message. Offset is a separate field that is set and read as given. The class does
  /// not compute it from ServerTime and ClientTime, so whoever fills the message must keep the
  /// three in step.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class TimeSync2 : global::ProtoBuf.IExtensible {
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ServerTime {
      get { return _id; }
      set { _id = value; }
    }
    private int _preId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ClientTime {
      get { return _preId; }
      set { _preId = value; }
    }
    private int _value;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Offset {
      get { return _value; }
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
	
  /// <summary>
  /// Battle result: a RET code, three ints and a repeated Attributes list at tag 4, exposed as
  /// Actions. Winner at tag 5 is a plain int, and the class sets no rule tying it to the contents
  /// of Actions.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class BattleResponse : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get { return _ret; }
      set { _ret = value; }
    }
    private int _cost;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int BattleId {
      get { return _cost; }
      set { _cost = value; }
    }
    private int _levelBefore;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Round {
      get { return _levelBefore; }
      set { _levelBefore = value; }
    }
    /// <summary>
    /// Backs Actions. The readonly list is never null and is filled in place during
    /// deserialization, with element order preserved.
    /// </summary>
    private readonly List<Attributes> _rewards = new List<Attributes>();
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Attributes> Actions {
      get { return _rewards; }
    }
    private int _costBever;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Winner {
      get { return _costBever; }
      set { _costBever = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
	
  /// <summary>
  /// The largest message here: seven required ints at tags 1 to 7, three repeated nested lists at
  /// tags 8, 9 and 12, and two more ints at tags 10 and 11. The nested CharacterAttribute,
  /// BuffEntry and SkillEntry types hold only ints. Each list entry is encoded as a separate
  /// length-delimited record under its parent tag.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlayerSnapshot2 : global::ProtoBuf.IExtensible {
    private int _vip;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PlayerId {
      get { return _vip; }
      set { _vip = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level {
      // Every scalar here is required, so a snapshot whose nine ints are all zero still emits each
      // key with a 0x00 value: nine two-byte fields, 18 bytes before any list content.
      get { return _level; }
      set { _level = value; }
    }
    private int _beatPointBenifit;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Experience {
      get { return _beatPointBenifit; }
      set { _beatPointBenifit = value; }
    }
    private int _packageCapacity;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold {
      get { return _packageCapacity; }
      set { _packageCapacity = value; }
    }
    private int _todayHasBought;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gems {
      get { return _todayHasBought; }
      set { _todayHasBought = value; }
    }
    private int _todayChangeNameHasBought;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Stamina {
      get { return _todayChangeNameHasBought; }
      set { _todayChangeNameHasBought = value; }
    }
    private int _todayDblExpMinuteHasBought;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Vip {
      get { return _todayDblExpMinuteHasBought; }
      set { _todayDblExpMinuteHasBought = value; }
    }
    /// <summary>
    /// Backing list for the Attributes property; as a readonly instance, the property is never
    /// null.
    /// </summary>
    private readonly List<CharacterAttribute> _votes = new List<CharacterAttribute>();
    /// <summary>
    /// Nested element of Attributes: an id and value pair of ints. Nothing prevents two entries
    /// with the same AttributeId; duplicates are kept as separate list elements in order.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class CharacterAttribute : global::ProtoBuf.IExtensible {
      private int _id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int AttributeId {
        get { return _id; }
        set { _id = value; }
      }
      private int _todayHasVoted;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int AttributeValue {
        get { return _todayHasVoted; }
        set { _todayHasVoted = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
		
    /// <summary>
    /// The key for each entry is (8 &lt;&lt; 3) | 2 = 0x42.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<CharacterAttribute> Attributes {
      get { return _votes; }
    }
    private readonly List<BuffEntry> _benifits = new List<BuffEntry>();
    /// <summary>
    /// Nested element of Buffs with three required ints; Duration and Stacks are stored as given,
    /// with no bounds applied.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class BuffEntry : global::ProtoBuf.IExtensible {
      private int _level;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int BuffId {
        get { return _level; }
        set { _level = value; }
      }
      private int _dblCounter;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Duration {
        get { return _dblCounter; }
        set { _dblCounter = value; }
      }
      private int _extraCounter;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Stacks {
        get { return _extraCounter; }
        set { _extraCounter = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
		
    /// <summary>
    /// The tag-9 key is 0x4A per entry, and an empty Buffs list adds no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<BuffEntry> Buffs {
      get { return _benifits; }
    }
    private int _todayClimbTowerLeftBuyCounter;
    /// <summary>
    /// Tags 10 and 11 are declared after two of the lists but are plain varint fields. A tag-10 key
    /// is (10 &lt;&lt; 3) | 0 = 0x50, still one byte, since every tag in this file is below 16.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Hp {
      get { return _todayClimbTowerLeftBuyCounter; }
      set { _todayClimbTowerLeftBuyCounter = value; }
    }
    private int _todayCTCLeftConvertGoldCounter;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Mp {
      get { return _todayCTCLeftConvertGoldCounter; }
      set { _todayCTCLeftConvertGoldCounter = value; }
    }
    private readonly List<SkillEntry> _buyRecords = new List<SkillEntry>();
    /// <summary>
    /// Nested element of Skills holding three ints; like the other nested types, it has its own
    /// IExtensible store.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class SkillEntry : global::ProtoBuf.IExtensible {
      private int _mallId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int SkillId {
        get { return _mallId; }
        set { _mallId = value; }
      }
      private int _actualIndex;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int SkillLevel {
        get { return _actualIndex; }
        set { _actualIndex = value; }
      }
      private int _number;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Cooldown {
        get { return _number; }
        set { _number = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
		
    /// <summary>
    /// The key for each skill record is (12 &lt;&lt; 3) | 2 = 0x62.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SkillEntry> Skills {
      get { return _buyRecords; }
    }
    /// <summary>
    /// Unknown fields at the snapshot level land here, while unknown fields inside a nested entry
    /// land in that entry's own store.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
	
  /// <summary>
  /// Room state message: a RET code, eleven required ints at tags 2 to 12 and a repeated SeatInfo
  /// list at tag 13. The class applies no rules between fields. CurrentPlayers is not checked
  /// against MaxPlayers or Seats.Count, and StartTime is not checked against EndTime.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class RoomState2 : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get { return _ret; }
      set { _ret = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomId {
      get { return _level; }
      set { _level = value; }
    }
    private int _nextLevelExp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxPlayers {
      get { return _nextLevelExp; }
      set { _nextLevelExp = value; }
    }
    private int _rank;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CurrentPlayers {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _todayAlreadyChangeNameCursor;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Status {
      get { return _todayAlreadyChangeNameCursor; }
      set { _todayAlreadyChangeNameCursor = value; }
    }
    private int _recharged;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MapId {
      get { return _recharged; }
      set { _recharged = value; }
    }
    private int _historyMaxTowerId;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Mode {
      get { return _historyMaxTowerId; }
      set { _historyMaxTowerId = value; }
    }
    private int _climbTowerTimes;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Round {
      get { return _climbTowerTimes; }
      set { _climbTowerTimes = value; }
    }
    private int _climbTowerTimesAccelaration;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int StartTime {
      get { return _climbTowerTimesAccelaration; }
      set { _climbTowerTimesAccelaration = value; }
    }
    private int _climbTowerNextResetTime;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EndTime {
      get { return _climbTowerNextResetTime; }
      set { _climbTowerNextResetTime = value; }
    }
    private int _ctcLeftConvertGoldCounter;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score {
      get { return _ctcLeftConvertGoldCounter; }
      set { _ctcLeftConvertGoldCounter = value; }
    }
    private int _ctcNextResetTime;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Ping {
      get { return _ctcNextResetTime; }
      set { _ctcNextResetTime = value; }
    }
    private readonly List<SeatInfo> _ctcResource = new List<SeatInfo>();
    /// <summary>
    /// Nested seat record of two ints. Nothing stops two seats from sharing a SeatIndex or a
    /// PlayerId, and both would be kept in order.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class SeatInfo : global::ProtoBuf.IExtensible {
      private int _id;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int SeatIndex {
        get { return _id; }
        set { _id = value; }
      }
      private int _number;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int PlayerId {
        get { return _number; }
        set { _number = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
        return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
    }
		
    /// <summary>
    /// The tag-13 key for each seat is (13 &lt;&lt; 3) | 2 = 0x6A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SeatInfo> Seats {
      get { return _ctcResource; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
	
  /// <summary>
  /// Message of four required ints. Total is its own field, not computed from Score and Bonus:
  /// setting Score to 120 and Bonus to 30 leaves Total at 0 until it is assigned.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ScoreUpdate : global::ProtoBuf.IExtensible {
    private int _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank {
      get { return _type; }
      set { _type = value; }
    }
    private int _mallId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score {
      get { return _mallId; }
      set { _mallId = value; }
    }
    private int _actualIndex;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Bonus {
      get { return _actualIndex; }
      set { _actualIndex = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Total {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
	
  /// <summary>
  /// Purchase result: a RET code followed by seven required ints. Balance is not derived from
  /// Price, Count or Discount; with Price 50 and Count 3, the class still reports whatever Balance
  /// was assigned, 0 by default.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ShopPurchaseResponse : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get { return _ret; }
      set { _ret = value; }
    }
    private int _vipLv;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ShopId {
      get { return _vipLv; }
      set { _vipLv = value; }
    }
    private int _cost;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemId {
      get { return _cost; }
      set { _cost = value; }
    }
    private int _packageCapacity;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Price {
      get { return _packageCapacity; }
      set { _packageCapacity = value; }
    }
    private int _beatPointBenifit;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count {
      get { return _beatPointBenifit; }
      set { _beatPointBenifit = value; }
    }
    private int _todayHasBought;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Discount {
      get { return _todayHasBought; }
      set { _todayHasBought = value; }
    }
    private int _todayChangeNameHasBought;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Currency {
      get { return _todayChangeNameHasBought; }
      set { _todayChangeNameHasBought = value; }
    }
    private int _todayDblExpHasBought;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Balance {
      get { return _todayDblExpHasBought; }
      set { _todayDblExpHasBought = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
	
  /// <summary>
  /// Flat row of four required ints. The order of rows is set by whichever list holds them, since
  /// nothing here sorts by RankNo or Points.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class RankingEntry : global::ProtoBuf.IExtensible {
    private int _mallId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RankNo {
      get { return _mallId; }
      set { _mallId = value; }
    }
    private int _actualIndex;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PlayerId {
      get { return _actualIndex; }
      set { _actualIndex = value; }
    }
    private int _number;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Points {
      get { return _number; }
      set { _number = value; }
    }
    private int _consume;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Wins {
      get { return _consume; }
      set { _consume = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
	
  /// <summary>
  /// Claim result: a RET code, four ints and a repeated RankingBoard.RankEntry list at tag 6, the
  /// same element type that ItemSyncResponse carries at tag 5.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class RewardClaim : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get { return _ret; }
      set { _ret = value; }
    }
    private int _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ChestId {
      get { return _type; }
      set { _type = value; }
    }
    private int _cost;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Tier {
      get { return _cost; }
      set { _cost = value; }
    }
    private int _mallId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level {
      get { return _mallId; }
      set { _mallId = value; }
    }
    private int _actualIndex;
    /// <summary>
    /// Claimed is an int, so it carries any int value, not only 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Claimed {
      get { return _actualIndex; }
      set { _actualIndex = value; }
    }
    /// <summary>
    /// Readonly list, never null. On decode, each tag-6 record (key (6 &lt;&lt; 3) | 2 = 0x32)
    /// becomes one appended element.
    /// </summary>
    private readonly List<RankingBoard.RankEntry> _objects = new List<RankingBoard.RankEntry>();
    [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RankingBoard.RankEntry> Items {
      get { return _objects; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
	
  /// <summary>
  /// Six required ints. MinLevel and MaxLevel are independent fields, nothing enforces MinLevel
  /// &lt;= MaxLevel, and Capacity is not derived from Width and Height.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResourceBalance : global::ProtoBuf.IExtensible {
    private int _restGold;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MinLevel {
      get { return _restGold; }
      set { _restGold = value; }
    }
    private int _restExp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxLevel {
      get { return _restExp; }
      set { _restExp = value; }
    }
    private int _restCoupon;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Width {
      get { return _restCoupon; }
      set { _restCoupon = value; }
    }
    private int _todayHasConvertedGold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Height {
      get { return _todayHasConvertedGold; }
      set { _todayHasConvertedGold = value; }
    }
    private int _todayHasConvertedExp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Capacity {
      get { return _todayHasConvertedExp; }
      set { _todayHasConvertedExp = value; }
    }
    private int _todayHasConvertedCoupon;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Reserved {
      get { return _todayHasConvertedCoupon; }
      set { _todayHasConvertedCoupon = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
	
  /// <summary>
  /// Equipment change result: a RET code and six required ints at tags 2 to 7, with no repeated
  /// fields. Enhance, Durability, Socket and Quality are stored as given, with no range applied.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class EquipmentChange : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get { return _ret; }
      set { _ret = value; }
    }
    private int _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SlotId {
      get { return _type; }
      set { _type = value; }
    }
    private int _cost;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemId {
      get { return _cost; }
      set { _cost = value; }
    }
    private int _restGold;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Enhance {
      get { return _restGold; }
      set { _restGold = value; }
    }
    private int _restExp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Durability {
      get { return _restExp; }
      set { _restExp = value; }
    }
    private int _restCoupon;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Socket {
      get { return _restCoupon; }
      set { _restCoupon = value; }
    }
    private int _todayHasConverted;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Quality {
      get { return _todayHasConverted; }
      set { _todayHasConverted = value; }
    }
    /// <summary>
    /// As in every class here, this store keeps unrecognised fields, so a message that is decoded
    /// and re-encoded does not lose them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
