/*
 * Records one attack's result as a protobuf-net message: a RET status, attacker and defender ulong
 * ids, an int damage, critical-hit count and combo, and a ulong timestamp, at fields 1 to 7. All
 * are required, so each is written even at zero.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ResultInfo : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _result;
    /// <summary>
    /// AttackerId and DefenderId are separate fields, with no check that they differ.
    /// </summary>
    private ulong _attackerId;
    private ulong _defenderId;
    private int _damage;
    private int _criticalHits;
    private ulong _timestamp;
    private int _combo;
    private global::ProtoBuf.IExtension extensionObject;
    public ResultInfo() {
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong AttackerId {
      get { return _attackerId; }
      set { _attackerId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong DefenderId {
      get { return _defenderId; }
      set { _defenderId = value; }
    }
    /// <summary>
    /// A negative Damage is legal on the wire, but as a TwosComplement varint it costs ten bytes,
    /// against one byte for values 0 to 127.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Damage {
      get { return _damage; }
      set { _damage = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int CriticalHits {
      get { return _criticalHits; }
      set { _criticalHits = value; }
    }
    /// <summary>
    /// The timestamp's unit is not fixed here; it is a plain varint, so larger values simply take
    /// more bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    /// <summary>
    /// Combo follows Timestamp at field 7, with tag 0x38.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Combo {
      get { return _combo; }
      set { _combo = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
