/*
 * Holds a three-axis int point as a protobuf-net message, with X, Y and Z at fields 1 to 3;
 * PathRoute carries lists of these.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class Coordinate : global::ProtoBuf.IExtensible {
    private int _x;
    private int _y;
    private int _z;
    private global::ProtoBuf.IExtension extensionObject;
    public Coordinate() {
    }
    
    /// <summary>
    /// All three axes are required, so the origin still encodes as three entries of two bytes each
    /// (a tag and a zero varint), six bytes in total.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int X {
      get { return _x; }
      set { _x = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Y {
      get { return _y; }
      set { _y = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Z {
      get { return _z; }
      set { _z = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
