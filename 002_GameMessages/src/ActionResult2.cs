/*
 * Carries one action's outcome as a protobuf-net message: a RET status, a ulong target id and
 * three int amounts at field numbers 1 to 5. The serializer reads and writes through the public
 * properties. Fields a peer sends that are not declared here are kept in extensionObject, so they
 * survive a read-then-write round trip.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class ActionResult2 : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _result;
    private ulong _targetId;
    private int _gold;
    private int _experience;
    private int _honor;
    private global::ProtoBuf.IExtension extensionObject;
    public ActionResult2() {
    }
    
    /// <summary>
    /// IsRequired makes the serializer write this field even when it holds the default value, so
    /// the receiver always sees an explicit status; the tag byte is (1 &lt;&lt; 3) | 0 = 0x08.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong TargetId {
      get { return _targetId; }
      set { _targetId = value; }
    }
    /// <summary>
    /// TwosComplement is a plain varint: 250 costs two bytes, but a negative amount such as -5 is
    /// sign-extended and costs ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Gold {
      get { return _gold; }
      set { _gold = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Experience {
      get { return _experience; }
      set { _experience = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Honor {
      get { return _honor; }
      set { _honor = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
