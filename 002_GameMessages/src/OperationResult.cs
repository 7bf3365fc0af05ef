/*
 * Holds a minimal outcome as a protobuf-net message: a RET status, a ulong player id and an int
 * reward at fields 1 to 3, all required. Fields that are not declared here are kept in
 * extensionObject.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class OperationResult : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _result;
    private ulong _playerId;
    private int _reward;
    private global::ProtoBuf.IExtension extensionObject;
    public OperationResult() {
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong PlayerId {
      get { return _playerId; }
      set { _playerId = value; }
    }
    /// <summary>
    /// Reward is a signed varint: 0 still encodes as 18 00, and -1 grows to eleven bytes counting
    /// its tag.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Reward {
      get { return _reward; }
      set { _reward = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
