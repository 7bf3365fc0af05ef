/*
 * Defines the message contracts the game exchanges as Protocol Buffers data through protobuf-net.
 * Each sealed class maps numbered tags to properties, and the serializer walks those tags in
 * order. Ints and ulongs go out as varints, bools as 0 or 1, strings as length-prefixed UTF-8, and
 * nested or list members as length-delimited sub-messages. Several messages embed others:
 * ProfileList holds PlayerProfile4 rows, ChapterInfo and ListResult hold GridPoint, GroupReply and
 * BattleResult5 hold RectInfo, and ShopCatalog holds its three nested types. No class has logic of
 * its own, and each keeps an extension slot so fields with undeclared tags survive a read and a
 * later re-write.
 */
namespace GameMessages
{
  /// <summary>
  /// SyncBatch holds five required ints and one repeated RankingBoard.RankEntry list at tag 4. The
  /// wire layout is fixed by these tag numbers alone, so renumbering a member breaks every peer
  /// that reads or writes this message.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class SyncBatch : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backs Sequence. Serialization goes by tag 1 on the property, so the backing field's own name
    /// has no effect on the bytes.
    /// </summary>
    private int _FromUserID;
    /// <summary>
    /// TwosComplement writes the int as a plain varint with no zigzag step: 300 takes two bytes (AC
    /// 02), while -1 is sign-extended to 64 bits and takes ten. IsRequired makes the serializer
    /// emit the field even when it holds 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Sequence
    {
      get { return _FromUserID; }
      set { _FromUserID = value; }
    }

    private int _ToUserID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Revision
    {
      get { return _ToUserID; }
      set { _ToUserID = value; }
    }

    private int _ActionType;
    /// <summary>
    /// Timestamp is a 32-bit int, so it holds at most 2,147,483,647; a larger number can't be
    /// stored here without a cast at the caller.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Timestamp
    {
      get { return _ActionType; }
      set { _ActionType = value; }
    }

    /// <summary>
    /// The list is created once and exposed read-only by reference. During deserialization the
    /// serializer adds to this same instance instead of assigning a new list, and callers can
    /// change its contents but never replace it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RankingBoard.RankEntry> _Params = new global::System.Collections.Generic.List<RankingBoard.RankEntry>();
    /// <summary>
    /// Without IsRequired and with DataFormat.Default, each RankEntry is written as its own
    /// length-delimited tag-4 occurrence. An empty list writes nothing, and reading into an object
    /// that already has entries appends to them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankingBoard.RankEntry> Entries
    {
      get { return _Params; }
    }

    private int _C2SMsgTag;
    /// <summary>
    /// Offset and Limit are plain ints with no rule tying them to each other or to Entries.Count.
    /// They hold whatever was set or read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Offset
    {
      get { return _C2SMsgTag; }
      set { _C2SMsgTag = value; }
    }

    private int _CGWMsgTag;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Limit
    {
      get { return _CGWMsgTag; }
      set { _CGWMsgTag = value; }
    }

    /// <summary>
    /// Holds fields whose tags this class doesn't declare. It is created lazily and written back
    /// out when the object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Being an explicit interface implementation keeps this method off the public surface. With
    /// createIfMissing false it returns the current slot, which stays null until an unknown field
    /// has been stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// ResultReply8 is a reply with a GameProtocol.RET at tag 1 followed by three ints. All four are
  /// required, so a reply left at its defaults still writes Result, Version, Cost and Duration.
  /// </summary>
  [global::ProtoBuf.ProtoContract()]
  public sealed class ResultReply8 : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Result sits at tag 1 here, just as in TaskStatusReply, RewardResult, ListResult, GroupReply,
    /// BattleResult5 and ShopCatalog.
    /// </summary>
    private global::GameProtocol.RET _Ret;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _Ret; }
      set { _Ret = value; }
    }

    /// <summary>
    /// _C2SMsgTag backs Version here. Other classes declare a field of the same name behind
    /// unrelated properties, and each class keeps its own copy.
    /// </summary>
    private int _C2SMsgTag;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _C2SMsgTag; }
      set { _C2SMsgTag = value; }
    }

    private int _CGWMsgTag;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Cost
    {
      get { return _CGWMsgTag; }
      set { _CGWMsgTag = value; }
    }

    private int _FromUserID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Duration
    {
      get { return _FromUserID; }
      set { _FromUserID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// FlagReply2 has two bool flags after an int identifier. Bools with DataFormat.Default go out as
  /// a one-byte varint, 0 or 1, after the tag byte.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class FlagReply2 : global::ProtoBuf.IExtensible
  {
    private int _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Identifier
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// IsActive reads and writes _IsStartMatch. Only the property and its tag 2 matter to callers
    /// and to the bytes.
    /// </summary>
    private bool _IsStartMatch;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsActive
    {
      get { return _IsStartMatch; }
      set { _IsStartMatch = value; }
    }

    /// <summary>
    /// IsEnabled at tag 3 is independent of IsActive, since nothing here relates the two, so any
    /// combination of values is stored and sent.
    /// </summary>
    private bool _IsCancel;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsEnabled
    {
      get { return _IsCancel; }
      set { _IsCancel = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// TaskStatusReply has seven required fields: a RET result and six ints at tags 2 to 7. Each
  /// field's cost is its tag byte plus its varint, so a Progress of 5 takes two bytes and a Goal of
  /// 200 takes three (10 C8 01 for tag 2, 18 C8 01 for tag 3).
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class TaskStatusReply : global::ProtoBuf.IExtensible
  {
    private global::GameProtocol.RET _Ret;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _Ret; }
      set { _Ret = value; }
    }

    private int _GameAppid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Progress
    {
      get { return _GameAppid; }
      set { _GameAppid = value; }
    }

    private int _UserID;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Goal
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private int _GWIP;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Current
    {
      get { return _GWIP; }
      set { _GWIP = value; }
    }

    private int _GWPort;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Bonus
    {
      get { return _GWPort; }
      set { _GWPort = value; }
    }

    private int _GWServerID;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Penalty
    {
      get { return _GWServerID; }
      set { _GWServerID = value; }
    }

    /// <summary>
    /// Rank is the last field, tag 7. A Rank of 1 encodes as 38 01, because the tag byte is 7
    /// shifted left three bits with wire type 0.
    /// </summary>
    private int _TimeStamp;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _TimeStamp; }
      set { _TimeStamp = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// ScoreRecord mixes int and ulong members. Level and Streak are ints, while Experience and
  /// TotalScore are ulongs, all written as plain varints.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ScoreRecord : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Level is tag 1 here but tag 2 in PlayerProfile4. The same property name carries different
    /// numbers in different messages, so bytes from one can't be read as the other.
    /// </summary>
    private int _Appid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Appid; }
      set { _Appid = value; }
    }

    /// <summary>
    /// A ulong with TwosComplement is an unsigned 64-bit varint: 127 fits in one byte, 128 needs
    /// two (80 01), and the largest value needs ten. Values above Int64.MaxValue still round-trip.
    /// </summary>
    private ulong _Addr;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Experience
    {
      get { return _Addr; }
      set { _Addr = value; }
    }

    private int _ModID;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Streak
    {
      get { return _ModID; }
      set { _ModID = value; }
    }

    private ulong _InstID;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong TotalScore
    {
      get { return _InstID; }
      set { _InstID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// TimedEntry holds an int slot, a ulong deadline and a nested PlayerProfile2 in Kind. The nested
  /// object is written as a length-delimited block that contains its own encoding.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class TimedEntry : global::ProtoBuf.IExtensible
  {
    private int _AppID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return _AppID; }
      set { _AppID = value; }
    }

    /// <summary>
    /// Deadline is an unsigned 64-bit varint. No unit is fixed in this class; it is the number as
    /// set or read.
    /// </summary>
    private ulong _Srcid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Deadline
    {
      get { return _Srcid; }
      set { _Srcid = value; }
    }

    /// <summary>
    /// Kind starts out null, and nothing in this class creates it. Code that builds a TimedEntry
    /// assigns it, and reading a message that contains tag 3 supplies an instance.
    /// </summary>
    private PlayerProfile2 _MyUserInfo;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerProfile2 Kind
    {
      get { return _MyUserInfo; }
      set { _MyUserInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// PlayerProfile4 has the most fields of these messages: thirteen required ones mixing ints, two
  /// strings, a ulong and a bool. Its tags run from 1 to 13 without gaps.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class PlayerProfile4 : global::ProtoBuf.IExtensible
  {
    private int _AppID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PlayerId
    {
      get { return _AppID; }
      set { _AppID = value; }
    }

    private int _FromApp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _FromApp; }
      set { _FromApp = value; }
    }

    private int _FromMod;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank
    {
      get { return _FromMod; }
      set { _FromMod = value; }
    }

    /// <summary>
    /// Nickname holds null until it is set or read. A value such as "abc" goes out as the tag byte
    /// 22, the length 03, and then the three UTF-8 bytes.
    /// </summary>
    private string _FromIP;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Nickname
    {
      get { return _FromIP; }
      set { _FromIP = value; }
    }

    private int _FromPort;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold
    {
      get { return _FromPort; }
      set { _FromPort = value; }
    }

    private int _ToApp;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gems
    {
      get { return _ToApp; }
      set { _ToApp = value; }
    }

    private int _ToMod;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Stamina
    {
      get { return _ToMod; }
      set { _ToMod = value; }
    }

    private int _ToInstID;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Power
    {
      get { return _ToInstID; }
      set { _ToInstID = value; }
    }

    /// <summary>
    /// LastLogin is a ulong varint at tag 9, unlike the int fields around it, so it can hold values
    /// beyond the Int32 range.
    /// </summary>
    private ulong _LastSrcID;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong LastLogin
    {
      get { return _LastSrcID; }
      set { _LastSrcID = value; }
    }

    /// <summary>
    /// Guild is the second string field, at tag 10. It is encoded like Nickname, with a length
    /// prefix counting UTF-8 bytes rather than characters.
    /// </summary>
    private string _Msg;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Guild
    {
      get { return _Msg; }
      set { _Msg = value; }
    }

    private int _MsgID;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Avatar
    {
      get { return _MsgID; }
      set { _MsgID = value; }
    }

    private int _Seq;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Frame
    {
      get { return _Seq; }
      set { _Seq = value; }
    }

    /// <summary>
    /// IsBanned reads and writes _IsNeedAck. Serialization uses only tag 13.
    /// </summary>
    private bool _IsNeedAck;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool IsBanned
    {
      get { return _IsNeedAck; }
      set { _IsNeedAck = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// ProfileList wraps a repeated PlayerProfile4 list at tag 1 and a required int Total at tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ProfileList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Three profiles produce three separate tag-1 blocks, each a length prefix followed by one
    /// PlayerProfile4 encoding, and the Total field comes after them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerProfile4> _Packets = new global::System.Collections.Generic.List<PlayerProfile4>();
    [global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerProfile4> Profiles
    {
      get { return _Packets; }
    }

    /// <summary>
    /// Total is stored on its own and never derived from Profiles.Count. It holds whatever was
    /// assigned or read, even if that differs from the list size.
    /// </summary>
    private int _CmdID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Total
    {
      get { return _CmdID; }
      set { _CmdID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// CountReply3 has a single required int Count at tag 1. Because IsRequired forces the write, a
  /// count of 0 still produces the two bytes 08 00 instead of an empty message.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class CountReply3 : global::ProtoBuf.IExtensible
  {
    private int _MatchID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _MatchID; }
      set { _MatchID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// ItemRecord2 is an item row with an int ItemId, a ulong Uid, a string Tag and an int Amount at
  /// tags 1 to 4.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ItemRecord2 : global::ProtoBuf.IExtensible
  {
    private int _GameAppid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ItemId
    {
      get { return _GameAppid; }
      set { _GameAppid = value; }
    }

    private ulong _UserID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Uid
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    /// <summary>
    /// The Tag property is the string at field 3. It stays null until it is set or read.
    /// </summary>
    private string _Msg;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Tag
    {
      get { return _Msg; }
      set { _Msg = value; }
    }

    private int _C2SMsgTag;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Amount
    {
      get { return _C2SMsgTag; }
      set { _C2SMsgTag = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// RewardResult carries an index, a ulong token, a count and a bonus after the RET at tag 1.
  /// Token is the one member that can take up to ten bytes for a non-negative value; the ints need
  /// at most five.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class RewardResult : global::ProtoBuf.IExtensible
  {
    private global::GameProtocol.RET _Ret;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _Ret; }
      set { _Ret = value; }
    }

    private int _GameAppid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return _GameAppid; }
      set { _GameAppid = value; }
    }

    private ulong _UserID;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Token
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private int _FromGSID;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return _FromGSID; }
      set { _FromGSID = value; }
    }

    private int _S2CMsgTag;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Bonus
    {
      get { return _S2CMsgTag; }
      set { _S2CMsgTag = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// MailEntry2 is a mail header with a ulong MailId at tag 1, two ints, a string Subject at tag 4
  /// and an int Flags at tag 5. Nothing in it refers to MailAttachment or to any other message.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class MailEntry2 : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// MailId sits at tag 1, ahead of Sender, and is the only 64-bit field in this message.
    /// </summary>
    private ulong _UserID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong MailId
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private int _GameAppid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Sender
    {
      get { return _GameAppid; }
      set { _GameAppid = value; }
    }

    private int _FromGSID;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Kind
    {
      get { return _FromGSID; }
      set { _FromGSID = value; }
    }

    private string _Msg;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Subject
    {
      get { return _Msg; }
      set { _Msg = value; }
    }

    private int _S2CMsgTag;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Flags
    {
      get { return _S2CMsgTag; }
      set { _S2CMsgTag = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// GridPoint has three required int coordinates at tags 1 to 3. A negative coordinate costs ten
  /// varint bytes, so (-1, 0, 0) encodes to 15 bytes while (1, 0, 0) takes 6.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class GridPoint : global::ProtoBuf.IExtensible
  {
    private int _FromUserID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int X
    {
      get { return _FromUserID; }
      set { _FromUserID = value; }
    }

    private int _ToUserID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Y
    {
      get { return _ToUserID; }
      set { _ToUserID = value; }
    }

    private int _ActionType;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Z
    {
      get { return _ActionType; }
      set { _ActionType = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// ChapterInfo combines two repeated lists, GridPoint Nodes at tag 1 and RankingBoard.RankEntry
  /// Rewards at tag 3, with three ints. Lists and scalars are laid out on the wire by tag order.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ChapterInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This read-only list is reused during deserialization: each incoming tag-1 block becomes a
    /// new GridPoint appended here.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GridPoint> _ToUsers = new global::System.Collections.Generic.List<GridPoint>();
    [global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GridPoint> Nodes
    {
      get { return _ToUsers; }
    }

    private int _ActionType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ChapterId
    {
      get { return _ActionType; }
      set { _ActionType = value; }
    }

    /// <summary>
    /// Rewards uses the same RankingBoard.RankEntry element type as SyncBatch.Entries, but each
    /// list holds its own entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RankingBoard.RankEntry> _Params = new global::System.Collections.Generic.List<RankingBoard.RankEntry>();
    [global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankingBoard.RankEntry> Rewards
    {
      get { return _Params; }
    }

    private int _C2SMsgTag;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Stage
    {
      get { return _C2SMsgTag; }
      set { _C2SMsgTag = value; }
    }

    private int _CGWMsgTag;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Difficulty
    {
      get { return _CGWMsgTag; }
      set { _CGWMsgTag = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// ListResult is a reply with a RET and a repeated GridPoint list. An empty Points list writes
  /// nothing for tag 2, so such a reply encodes as the Result field alone.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ListResult : global::ProtoBuf.IExtensible
  {
    private global::GameProtocol.RET _Ret;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _Ret; }
      set { _Ret = value; }
    }

    private readonly global::System.Collections.Generic.List<GridPoint> _ToUsers = new global::System.Collections.Generic.List<GridPoint>();
    [global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GridPoint> Points
    {
      get { return _ToUsers; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// RectInfo has four int edges at tags 1 to 4. Nothing here orders them, so Left greater than
  /// Right or Top greater than Bottom is stored and sent as given.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class RectInfo : global::ProtoBuf.IExtensible
  {
    private int _Zoneid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Left
    {
      get { return _Zoneid; }
      set { _Zoneid = value; }
    }

    private int _UserID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Top
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private int _Pos;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Right
    {
      get { return _Pos; }
      set { _Pos = value; }
    }

    private int _StartTime;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Bottom
    {
      get { return _StartTime; }
      set { _StartTime = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// EmptyMessage4 declares no fields. A fresh instance serializes to zero bytes, and any fields
  /// read into it are kept only in the extension slot.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class EmptyMessage4 : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// GroupReply holds a RET and a repeated RectInfo list named Members at tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class GroupReply : global::ProtoBuf.IExtensible
  {
    private global::GameProtocol.RET _Ret;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _Ret; }
      set { _Ret = value; }
    }

    /// <summary>
    /// Each RectInfo added here becomes its own tag-2 block. Members keeps the order in which
    /// elements were added or read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RectInfo> _Cells = new global::System.Collections.Generic.List<RectInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RectInfo> Members
    {
      get { return _Cells; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// LevelRequest has one required int Level at tag 1, written even when it is 0. A Level of 150
  /// encodes as 08 96 01.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class LevelRequest : global::ProtoBuf.IExtensible
  {
    private int _CellX;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level
    {
      get { return _CellX; }
      set { _CellX = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// CodeRequest has the same shape as LevelRequest, CountReply3, TickReply and CounterReply: one
  /// required int at tag 1. Their bytes are interchangeable, and only the type the receiver expects
  /// tells them apart.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class CodeRequest : global::ProtoBuf.IExtensible
  {
    private int _GameAppid;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Code
    {
      get { return _GameAppid; }
      set { _GameAppid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// BattleResult5 is a reply with a RET, three ints and a nested RectInfo at tag 5.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class BattleResult5 : global::ProtoBuf.IExtensible
  {
    private global::GameProtocol.RET _Ret;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _Ret; }
      set { _Ret = value; }
    }

    private int _UserID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Round
    {
      get { return _UserID; }
      set { _UserID = value; }
    }

    private int _GameAppID;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score
    {
      get { return _GameAppID; }
      set { _GameAppID = value; }
    }

    private int _StartTime;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Turns
    {
      get { return _StartTime; }
      set { _StartTime = value; }
    }

    /// <summary>
    /// Area stays null until it is assigned or read. When it is present, its four edges are written
    /// inside one length-delimited block after Turns.
    /// </summary>
    private RectInfo _PlayerCell;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RectInfo Area
    {
      get { return _PlayerCell; }
      set { _PlayerCell = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// EmptyAck2 is another message with no fields; a fresh instance serializes to zero bytes.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class EmptyAck2 : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// ShopCatalog is a reply with a RET at tag 1, three repeated lists of its nested ShopItem,
  /// ShopDiscount and ShopSlot types at tags 2 to 4, and a required int Version at tag 5. Nesting
  /// only scopes the type names, so each nested type is encoded like a top-level contract. Nothing
  /// links entries of the three lists by index.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ShopCatalog : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The blank line between this attribute and the class doesn't detach it; ShopItem is still a
    /// contract.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]

    public sealed class ShopItem : global::ProtoBuf.IExtensible
    {
      private int _ZoneID;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int ItemId
      {
        get { return _ZoneID; }
        set { _ZoneID = value; }
      }

      /// <summary>
      /// Quantity is tag 2, a plain int with no lower bound here, so 0 or a negative count is
      /// stored as given.
      /// </summary>
      private int _TreasureID;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Quantity
      {
        get { return _TreasureID; }
        set { _TreasureID = value; }
      }

      /// <summary>
      /// Label is a required string at tag 3 and stays null until it is set or read.
      /// </summary>
      private string _AssetName;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string Label
      {
        get { return _AssetName; }
        set { _AssetName = value; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// ShopDiscount has four required ints. Percent, Start, Duration and Floor are stored with no
    /// range check, so a Percent outside 0 to 100 or a negative Duration is accepted and sent.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]

    public sealed class ShopDiscount : global::ProtoBuf.IExtensible
    {
      private int _X;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Percent
      {
        get { return _X; }
        set { _X = value; }
      }

      private int _Y;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Start
      {
        get { return _Y; }
        set { _Y = value; }
      }

      private int _MySteps;
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Duration
      {
        get { return _MySteps; }
        set { _MySteps = value; }
      }

      private int _OnlineNum;
      [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Floor
      {
        get { return _OnlineNum; }
        set { _OnlineNum = value; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// ShopSlot holds only Position at tag 1. As an element of Slots, a Position of 3 becomes 22 02
    /// 08 03: the tag-4 byte, a length of 2, and then the inner field.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]

    public sealed class ShopSlot : global::ProtoBuf.IExtensible
    {
      private int _Seq;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Position
      {
        get { return _Seq; }
        set { _Seq = value; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private global::GameProtocol.RET _Ret;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::GameProtocol.RET Result
    {
      get { return _Ret; }
      set { _Ret = value; }
    }

    /// <summary>
    /// Items keeps the order of the wire, because elements are appended as they are met; index 0 is
    /// the first tag-2 block.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShopItem> _cell = new global::System.Collections.Generic.List<ShopItem>();
    [global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShopItem> Items
    {
      get { return _cell; }
    }

    /// <summary>
    /// Discounts is tag 3. Each ShopDiscount is written as one length-delimited block of its four
    /// int fields.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ShopDiscount> _Positions = new global::System.Collections.Generic.List<ShopDiscount>();
    [global::ProtoBuf.ProtoMemberAttribute(3, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShopDiscount> Discounts
    {
      get { return _Positions; }
    }

    private readonly global::System.Collections.Generic.List<ShopSlot> _Seqs = new global::System.Collections.Generic.List<ShopSlot>();
    [global::ProtoBuf.ProtoMemberAttribute(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ShopSlot> Slots
    {
      get { return _Seqs; }
    }

    /// <summary>
    /// Version is required, so it is written even at 0, and it comes last, after the three lists.
    /// </summary>
    private int _Version;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _Version; }
      set { _Version = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// MailAttachment has two ints, a nested ItemInfo2 at tag 3 and a string Note at tag 4. Item and
  /// Note start out null.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class MailAttachment : global::ProtoBuf.IExtensible
  {
    private int _ZoneID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Kind
    {
      get { return _ZoneID; }
      set { _ZoneID = value; }
    }

    private int _TreasureID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Amount
    {
      get { return _TreasureID; }
      set { _TreasureID = value; }
    }

    /// <summary>
    /// Item is written as a length-delimited sub-message holding the ItemInfo2 encoding. Reading
    /// tag 3 supplies the instance.
    /// </summary>
    private ItemInfo2 _Pos;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ItemInfo2 Item
    {
      get { return _Pos; }
      set { _Pos = value; }
    }

    private string _AssetName;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Note
    {
      get { return _AssetName; }
      set { _AssetName = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// TickReply has a single required int Tick at tag 1, so a Tick of 0 is still sent as 08 00.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class TickReply : global::ProtoBuf.IExtensible
  {
    private int _ZoneID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Tick
    {
      get { return _ZoneID; }
      set { _ZoneID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// CounterReply has one required int Counter at tag 1, encoded the same way as TickReply.Tick.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class CounterReply : global::ProtoBuf.IExtensible
  {
    private int _TreasureID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Counter
    {
      get { return _TreasureID; }
      set { _TreasureID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// TagList has a repeated string field at tag 1. Each string is its own length-delimited
  /// occurrence, so the list "a", "bc" encodes as 0A 01 61 0A 02 62 63, and an empty list encodes
  /// as nothing.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class TagList : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<string> _AssetName = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> Tags
    {
      get { return _AssetName; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
