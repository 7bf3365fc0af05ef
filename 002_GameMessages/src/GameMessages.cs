/*
 * Defines the protobuf-net message contracts for the game's network traffic. Each sealed class is
 * a plain data holder. Its public properties map to numbered protobuf fields through ProtoMember
 * attributes, and the serializer reads and writes instances only through those properties. Many
 * replies put a GameProtocol.RET result at tag 1 ahead of their payload. Several messages nest
 * ItemInfo or AccountInfo2 sub-messages, or lists of them. Every class implements IExtensible, so
 * fields with tags it does not declare are kept when a message is read and written back out. The
 * classes have no logic beyond storing fields and that extension hook.
 */
namespace GameMessages {
  /// <summary>
  /// Error reply holding a result code, two ints and a text string. All four members are marked
  /// IsRequired, so protobuf-net writes each one even when it holds its default value. A reply
  /// built with new ErrorReply3() therefore still sends the zero enum value and zeros for the ints.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ErrorReply3 : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Backing field names do not need to match the properties they serve. The wire format depends
    /// only on each property's tag number and DataFormat. Renaming a field changes nothing for
    /// peers, but changing a tag number breaks decoding on the other side.
    /// </summary>
    private GameProtocol.RET _ret;

    private int _src;

    private int _state;

    private string _message;

    /// <summary>
    /// Store for unknown-tag data captured while deserializing. It stays null until
    /// GetExtensionObject is asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Under TwosComplement the enum is written as its underlying integer in varint form. Small
    /// non-negative codes take one byte after the tag, and a negative code takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    /// <summary>
    /// The peer identifies this value by tag 2, not by the property name or its position in the
    /// class. For example, PlayerId = 300 is sent as tag byte 0x10 followed by varint bytes 0xAC
    /// 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PlayerId {
      get {
        return _src;
      }
      set {
        _src = value;
      }
    }

    /// <summary>
    /// A plain int varint, unlike the ulong time values in several other messages here, so it only
    /// covers int range.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Timestamp {
      get {
        return _state;
      }
      set {
        _state = value;
      }
    }

    /// <summary>
    /// With DataFormat.Default a string becomes a length-prefixed UTF-8 field. Text = "ok" is sent
    /// as tag byte 0x22, length byte 0x02, then the two characters. A new instance leaves this
    /// null.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Text {
      get {
        return _message;
      }
      set {
        _message = value;
      }
    }

    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net calls to stash unknown fields on read
    /// and replay them on write. Extensible.GetExtensionObject allocates the store into
    /// extensionObject only when createIfMissing is true. Messages read without extra fields never
    /// get a store.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Snapshot of four required values: two ints at tags 1 and 2, a ulong at tag 3 and a bool at tag
  /// 4.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class StateSnapshot : global::ProtoBuf.IExtensible {
    private int _store_id;

    private int _goods_id;

    private ulong _experc;

    private bool _is_new_record;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot {
      get {
        return _store_id;
      }
      set {
        _store_id = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level {
      get {
        return _goods_id;
      }
      set {
        _goods_id = value;
      }
    }

    /// <summary>
    /// A ulong under TwosComplement is an unsigned varint, so the full range from 0 to
    /// ulong.MaxValue round-trips. Large ids take up to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Id {
      get {
        return _experc;
      }
      set {
        _experc = value;
      }
    }

    /// <summary>
    /// A bool with DataFormat.Default is a varint 0 or 1. Because it is required, false is still
    /// written and costs two bytes, tag plus value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsActive {
      get {
        return _is_new_record;
      }
      set {
        _is_new_record = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply with a result code followed by one item's count, id, quantity, name and flags, six
  /// required tags in all.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ItemListReply2 : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private int _store_id;

    private ulong _experc;

    private int _goods_id;

    private string _goods_name;

    private int _goods_num;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count {
      get {
        return _store_id;
      }
      set {
        _store_id = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ItemId {
      get {
        return _experc;
      }
      set {
        _experc = value;
      }
    }

    /// <summary>
    /// Quantity is stored in _goods_id, while Count uses _store_id and Flags uses _goods_num. Code
    /// that touches the fields directly instead of the properties must follow this pairing.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Quantity {
      get {
        return _goods_id;
      }
      set {
        _goods_id = value;
      }
    }

    /// <summary>
    /// Required length-prefixed string at tag 5. It stays null until assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get {
        return _goods_name;
      }
      set {
        _goods_name = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Flags {
      get {
        return _goods_num;
      }
      set {
        _goods_num = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Minimal pair of an int index and a ulong value. Both use varint encoding, so values under 128
  /// cost one byte each after their tag byte.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class RewardEntry : global::ProtoBuf.IExtensible {
    private int _store_id;

    private ulong _experc;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index {
      get {
        return _store_id;
      }
      set {
        _store_id = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Value {
      get {
        return _experc;
      }
      set {
        _experc = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A kind plus a StartTime/EndTime pair of ulongs. Nothing in this class checks that EndTime is
  /// not earlier than StartTime, so any ordering rule has to be enforced where the message is
  /// filled.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class SessionInfo : global::ProtoBuf.IExtensible {
    private int _store_id;

    private ulong _experc;

    private ulong _increment;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Kind {
      get {
        return _store_id;
      }
      set {
        _store_id = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong StartTime {
      get {
        return _experc;
      }
      set {
        _experc = value;
      }
    }

    /// <summary>
    /// Tag 3 is backed by _increment. Its wire type is the same varint as StartTime, so swapping
    /// the two tag numbers would silently swap the values on the receiving side.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong EndTime {
      get {
        return _increment;
      }
      set {
        _increment = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Result message whose RET member is named Outcome rather than Result. It also carries an int
  /// code and two ulong ids at tags 3 and 4.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ActionResult5 : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private int _store_id;

    private ulong _experc_cur;

    private ulong _experc_max;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Outcome {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Code {
      get {
        return _store_id;
      }
      set {
        _store_id = value;
      }
    }

    /// <summary>
    /// ActorId and TargetId are backed by _experc_cur and _experc_max. Only the tags 3 and 4 decide
    /// which is which on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ActorId {
      get {
        return _experc_cur;
      }
      set {
        _experc_cur = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong TargetId {
      get {
        return _experc_max;
      }
      set {
        _experc_max = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply with a RET result, an int count at tag 2 and a ulong item id at tag 3. The layout is
  /// identical to UseItemReply, so bytes of either type decode as the other.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class PurchaseReply : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private int _store_id;

    private ulong _state;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    /// <summary>
    /// Count is a signed varint. A negative count would take ten bytes rather than one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count {
      get {
        return _store_id;
      }
      set {
        _store_id = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ItemId {
      get {
        return _state;
      }
      set {
        _state = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Level and experience pair, with an int at tag 1 and a ulong at tag 2, both required and
  /// written even when zero.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class PlayerStatus2 : global::ProtoBuf.IExtensible {
    private int _store_id;

    private ulong _state;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level {
      get {
        return _store_id;
      }
      set {
        _store_id = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Experience {
      get {
        return _state;
      }
      set {
        _state = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Shares PurchaseReply's tag layout: RET, int, ulong. Only the property names differ.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class UseItemReply : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private int _store_id;

    private ulong _state;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot {
      get {
        return _store_id;
      }
      set {
        _store_id = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ItemId {
      get {
        return _state;
      }
      set {
        _state = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Mode plus two ulong values, RoomId and CreatedAt, at tags 2 and 3, all required.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class MatchInfo : global::ProtoBuf.IExtensible {
    private int _store_id;

    private ulong _state;

    private ulong _coin;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Mode {
      get {
        return _store_id;
      }
      set {
        _store_id = value;
      }
    }
    /// <summary>
    /// RoomId here is a ulong, whereas RoomJoinReply's RoomId is an int. A value above int.MaxValue
    /// from this message cannot be carried in that one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong RoomId {
      get {
        return _state;
      }
      set {
        _state = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong CreatedAt {
      get {
        return _coin;
      }
      set {
        _coin = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Battle outcome with a RET result, an int round and two ulong ids for winner and loser at tags
  /// 3 and 4.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class BattleResult4 : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private int _store_id;

    private ulong _state;

    private ulong _coin;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Round {
      get {
        return _store_id;
      }
      set {
        _store_id = value;
      }
    }

    /// <summary>
    /// WinnerId and LoserId share the same wire type. Swapping tag numbers between them would
    /// exchange winner and loser without any decoding error.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong WinnerId {
      get {
        return _state;
      }
      set {
        _state = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong LoserId {
      get {
        return _coin;
      }
      set {
        _coin = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Declares no members of its own, so it serializes to an empty payload. The only exception is
  /// unknown fields captured earlier into the extension store, which are written back out. Its
  /// presence alone is the signal.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class AckMessage3 : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Time sync reply carrying a ulong ServerTime at tag 1 and an int Offset at tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class TimeSyncReply : global::ProtoBuf.IExtensible {
    private ulong _scale;

    private int _reward_id;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong ServerTime {
      get {
        return _scale;
      }
      set {
        _scale = value;
      }
    }
    /// <summary>
    /// Offset is signed under TwosComplement, so negative offsets cost ten bytes. For example, -1
    /// is sent as nine 0xFF bytes and a final 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Offset {
      get {
        return _reward_id;
      }
      set {
        _reward_id = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply with a RET result and a repeated ItemInfo list at tag 2. The list is not required, so
  /// only the result is always present on the wire.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class InventoryReply : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Created together with the instance and never reassigned, so Items is never null. Because the
    /// property has no setter, protobuf-net adds decoded items to this existing list. Deserializing
    /// into an instance that already holds items appends to them instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemInfo> _goods_list = new global::System.Collections.Generic.List<ItemInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    /// <summary>
    /// Repeated field: each ItemInfo is written as its own length-prefixed sub-message under tag 2.
    /// An empty list writes nothing and reads back as an empty list. Three items produce three
    /// separate tag-2 entries.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo> Items {
      get {
        return _goods_list;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Like InventoryReply, but with a required ulong Total at tag 2 and the ItemInfo list moved to
  /// tag 3. The two types are therefore not interchangeable on the wire, even though both carry
  /// item lists.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class PagedInventoryReply : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private ulong _surplus_points;

    private global::ProtoBuf.IExtension extensionObject;

    private readonly global::System.Collections.Generic.List<ItemInfo> _goods_list = new global::System.Collections.Generic.List<ItemInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    /// <summary>
    /// Total is sent even when zero because it is required. A receiver cannot tell a zero total
    /// from one that was never set.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Total {
      get {
        return _surplus_points;
      }
      set {
        _surplus_points = value;
      }
    }
    /// <summary>
    /// Repeated ItemInfo entries under tag 3. The same append-on-read behaviour as the list in
    /// InventoryReply applies, since this list is also readonly and getter-only.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo> Items {
      get {
        return _goods_list;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Single required string at tag 1, backed by _user_seed. A new instance has it null.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class NameNotice : global::ProtoBuf.IExtensible {
    private string _user_seed;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name {
      get {
        return _user_seed;
      }
      set {
        _user_seed = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A ulong sender id at tag 1 and a required string content at tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ChatMessage2 : global::ProtoBuf.IExtensible {
    private ulong _ltime;

    private string _data;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong SenderId {
      get {
        return _ltime;
      }
      set {
        _ltime = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Content {
      get {
        return _data;
      }
      set {
        _data = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Same wire layout as InventoryReply, a RET at tag 1 and an ItemInfo list at tag 2. Bytes from
  /// one decode cleanly as the other; only the list property is named Entries here.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class BagReply : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The list is readonly and initialized here, so callers fill it with Add rather than by
    /// assigning a new list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemInfo> _goods_list = new global::System.Collections.Generic.List<ItemInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo> Entries {
      get {
        return _goods_list;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Same wire layout as PagedInventoryReply: RET, then a required ulong at tag 2, then the
  /// ItemInfo list at tag 3. The ulong is exposed here as Version rather than Total.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ExtendedInventoryReply : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private ulong _surplus_points;

    private global::ProtoBuf.IExtension extensionObject;

    private readonly global::System.Collections.Generic.List<ItemInfo> _goods_list = new global::System.Collections.Generic.List<ItemInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Version {
      get {
        return _surplus_points;
      }
      set {
        _surplus_points = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo> Items {
      get {
        return _goods_list;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Carries one required int at tag 1. A count of 0 is still written, so the payload is two bytes:
  /// tag 0x08 and value 0x00.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class CountReply : global::ProtoBuf.IExtensible {
    private int _lucky_draw_id;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count {
      get {
        return _lucky_draw_id;
      }
      set {
        _lucky_draw_id = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// An int at tag 1 and a ulong at tag 2. The wire shape is the same as RewardEntry and
  /// CooldownNotice, so the receiver must know from context which message it expects.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class PairNotice : global::ProtoBuf.IExtensible {
    private int _lucky_draw_id;

    private ulong _surplus_points;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Kind {
      get {
        return _lucky_draw_id;
      }
      set {
        _lucky_draw_id = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Value {
      get {
        return _surplus_points;
      }
      set {
        _surplus_points = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Mixes scalar fields with a nested ItemInfo at tag 4 and a repeated AccountInfo2 list at tag 5.
  /// The scalars come first: RET, int slot, ulong sequence.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class TradeRequest : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private int _lucky_draw_id;

    private ulong _income_rank;

    private ItemInfo _goods;

    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// AccountInfo2 entries are appended during deserialization into this readonly list. Reusing an
    /// instance for a second read accumulates options from both messages.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AccountInfo2> _income_rank_list = new global::System.Collections.Generic.List<AccountInfo2>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot {
      get {
        return _lucky_draw_id;
      }
      set {
        _lucky_draw_id = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Sequence {
      get {
        return _income_rank;
      }
      set {
        _income_rank = value;
      }
    }
    /// <summary>
    /// Required nested message: ItemInfo is written as a length-prefixed sub-message under tag 4.
    /// It stays null on a new instance until assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ItemInfo Item {
      get {
        return _goods;
      }
      set {
        _goods = value;
      }
    }

    /// <summary>
    /// Repeated field, optional on the wire. With no options, tag 5 is simply absent.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AccountInfo2> Options {
      get {
        return _income_rank_list;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply form of the trade data. It has a RET result, a required ItemInfo at tag 2 and the
  /// AccountInfo2 list at tag 3, with no slot or sequence fields. Its tags do not line up with
  /// TradeRequest's.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class TradeReply : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private ItemInfo _goods;

    private global::ProtoBuf.IExtension extensionObject;

    private readonly global::System.Collections.Generic.List<AccountInfo2> _income_rank_list = new global::System.Collections.Generic.List<AccountInfo2>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    /// <summary>
    /// The nested ItemInfo sits at tag 2 here, not tag 4 as in TradeRequest. Code copying between
    /// the two must go through the properties.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ItemInfo Item {
      get {
        return _goods;
      }
      set {
        _goods = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AccountInfo2> Options {
      get {
        return _income_rank_list;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// An int index and a ulong remaining value, both required. Remaining is unsigned, so it cannot
  /// carry a negative amount.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class CooldownNotice : global::ProtoBuf.IExtensible {
    private int _lucky_draw_id;

    private ulong _surplus_points;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index {
      get {
        return _lucky_draw_id;
      }
      set {
        _lucky_draw_id = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Remaining {
      get {
        return _surplus_points;
      }
      set {
        _surplus_points = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Reply with a RET result, two ints for skill id and level, and a ulong timestamp at tag 4.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class SkillUseReply : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private int _lucky_draw_id;

    private int _free_draw_num;

    private ulong _surplus_points;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int SkillId {
      get {
        return _lucky_draw_id;
      }
      set {
        _lucky_draw_id = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level {
      get {
        return _free_draw_num;
      }
      set {
        _free_draw_num = value;
      }
    }

    /// <summary>
    /// This Timestamp is a ulong, whereas ErrorReply3's Timestamp is an int. Values read here may
    /// exceed what that message can hold.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Timestamp {
      get {
        return _surplus_points;
      }
      set {
        _surplus_points = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Zone id plus a ulong start/end pair. This class does not check whether the window is valid or
  /// ordered.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ZoneInfo : global::ProtoBuf.IExtensible {
    private int _lucky_draw_id;

    private ulong _ltime;

    private ulong _points;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ZoneId {
      get {
        return _lucky_draw_id;
      }
      set {
        _lucky_draw_id = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong StartTime {
      get {
        return _ltime;
      }
      set {
        _ltime = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong EndTime {
      get {
        return _points;
      }
      set {
        _points = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Quest reply with a RET result, int quest id, ulong Progress and Target at tags 3 and 4, and an
  /// int Reward at tag 5.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class QuestReply : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private int _lucky_draw_id;

    private ulong _balance_time;

    private ulong _surplus_points;

    private int _free_draw_num;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int QuestId {
      get {
        return _lucky_draw_id;
      }
      set {
        _lucky_draw_id = value;
      }
    }

    /// <summary>
    /// Progress and Target are independent ulongs. Nothing here keeps Progress at or below Target,
    /// so a reader computing a ratio such as 3 of 10 must check Target for zero itself.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Progress {
      get {
        return _balance_time;
      }
      set {
        _balance_time = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Target {
      get {
        return _surplus_points;
      }
      set {
        _surplus_points = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Reward {
      get {
        return _free_draw_num;
      }
      set {
        _free_draw_num = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// A kind, a ulong duration and an int flags value, each at its own tag from 1 to 3 and all
  /// required.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class MoveNotice : global::ProtoBuf.IExtensible {
    private int _lucky_draw_id;

    private ulong _points;

    private int _free_gets;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Kind {
      get {
        return _lucky_draw_id;
      }
      set {
        _lucky_draw_id = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Duration {
      get {
        return _points;
      }
      set {
        _points = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Flags {
      get {
        return _free_gets;
      }
      set {
        _free_gets = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Join reply with a RET result, int room id and seat at tags 2 and 3, and a ulong token at tag
  /// 4.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class RoomJoinReply : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private int _lucky_draw_id;

    private int _free_draw_num;

    private ulong _surplus_points;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RoomId {
      get {
        return _lucky_draw_id;
      }
      set {
        _lucky_draw_id = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Seat {
      get {
        return _free_draw_num;
      }
      set {
        _free_draw_num = value;
      }
    }

    /// <summary>
    /// The token is backed by _surplus_points and is sent even when zero, because it is required.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Token {
      get {
        return _surplus_points;
      }
      set {
        _surplus_points = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Update holding an int id, two ulongs (Tick and Seed) at tags 2 and 3, and an int mode at tag
  /// 4.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class PositionUpdate : global::ProtoBuf.IExtensible {
    private int _lucky_draw_id;

    private ulong _balance_time;

    private ulong _surplus_points;

    private int _free_draw_num;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Id {
      get {
        return _lucky_draw_id;
      }
      set {
        _lucky_draw_id = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Tick {
      get {
        return _balance_time;
      }
      set {
        _balance_time = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Seed {
      get {
        return _surplus_points;
      }
      set {
        _surplus_points = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Mode {
      get {
        return _free_draw_num;
      }
      set {
        _free_draw_num = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Match result with a RET result, int rank, ulong score and bonus at tags 3 and 4, and int
  /// rounds at tag 5.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class MatchResultReply : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _ret;

    private int _lucky_draw_id;

    private ulong _points;

    private ulong _balance_time;

    private int _goods_id;

    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get {
        return _ret;
      }
      set {
        _ret = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank {
      get {
        return _lucky_draw_id;
      }
      set {
        _lucky_draw_id = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Score {
      get {
        return _points;
      }
      set {
        _points = value;
      }
    }

    /// <summary>
    /// Bonus is backed by _balance_time and Rounds by _goods_id. Only the tag numbers decide which
    /// value lands where on the receiving side.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Bonus {
      get {
        return _balance_time;
      }
      set {
        _balance_time = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rounds {
      get {
        return _goods_id;
      }
      set {
        _goods_id = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Five required int stats at tags 1 to 5. Their tag bytes are 0x08, 0x10, 0x18, 0x20 and 0x28,
  /// each one byte. With every stat between 0 and 127, the whole block takes exactly ten bytes. A
  /// negative stat adds nine more bytes for that field.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class StatsBlock : global::ProtoBuf.IExtensible {
    private int _height;

    private int _width;

    private int _shadowWidth;

    private int _shadowHeight;

    private int _radius;

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Strength is backed by _height, and each stat uses a backing field with an unrelated name.
    /// Always read the stats through the properties to get the values that map to tags 1 to 5.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Strength {
      get {
        return _height;
      }
      set {
        _height = value;
      }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Agility {
      get {
        return _width;
      }
      set {
        _width = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Intellect {
      get {
        return _shadowWidth;
      }
      set {
        _shadowWidth = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Stamina {
      get {
        return _shadowHeight;
      }
      set {
        _shadowHeight = value;
      }
    }

    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Luck {
      get {
        return _radius;
      }
      set {
        _radius = value;
      }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
