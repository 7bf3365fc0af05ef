/*
 * Pairs a grid position, Row and Column, with a Width and Height in one protobuf-net message at
 * fields 1 to 4. No range is enforced, so zero or negative sizes are stored and sent as given.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class Dimensions2 : global::ProtoBuf.IExtensible {
    private int _row;
    private int _column;
    private int _width;
    private int _height;
    private global::ProtoBuf.IExtension extensionObject;
    public Dimensions2() {
    }
    
    /// <summary>
    /// Example: Row 2, Column 3, Width 4, Height 1 encodes as 08 02 10 03 18 04 20 01, eight bytes,
    /// because each small value fits in one varint byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Row {
      get { return _row; }
      set { _row = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Column {
      get { return _column; }
      set { _column = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Width {
      get { return _width; }
      set { _width = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Height {
      get { return _height; }
      set { _height = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
