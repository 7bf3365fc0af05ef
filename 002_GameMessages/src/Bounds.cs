/*
 * Describes a rectangle by four int edges as a protobuf-net message, with Left, Top, Right and
 * Bottom at fields 1 to 4. Nothing here checks that Left is at most Right or that Top is at most
 * Bottom, so any combination round-trips as set.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class Bounds : global::ProtoBuf.IExtensible {
    private int _left;
    private int _top;
    private int _right;
    private int _bottom;
    private global::ProtoBuf.IExtension extensionObject;
    public Bounds() {
    }
    
    /// <summary>
    /// Required, so an edge of 0 is still written; a negative edge such as -1 is varint-encoded in
    /// ten bytes under TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Left {
      get { return _left; }
      set { _left = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Top {
      get { return _top; }
      set { _top = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Right {
      get { return _right; }
      set { _right = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Bottom {
      get { return _bottom; }
      set { _bottom = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
