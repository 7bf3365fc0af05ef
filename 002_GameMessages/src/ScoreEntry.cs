/*
 * Holds a per-user score row as a protobuf-net message: a ulong user id and an int level, vip and
 * score at fields 1 to 4, all required.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ScoreEntry : global::ProtoBuf.IExtensible {
    private ulong _userId;
    private int _level;
    private int _vip;
    private int _score;
    private global::ProtoBuf.IExtension extensionObject;
    public ScoreEntry() {
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong UserId {
      get { return _userId; }
      set { _userId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Vip is an int, not a bool as PlayerProfile.IsVip is, so it carries any int value; it is
    /// written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Vip {
      get { return _vip; }
      set { _vip = value; }
    }
    /// <summary>
    /// A Score of 0 still costs two bytes, 20 00.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score {
      get { return _score; }
      set { _score = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
