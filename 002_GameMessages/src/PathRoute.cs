/*
 * Stores an ordered route of Coordinate points under an int RouteId as a protobuf-net message, at
 * fields 1 and 2.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class PathRoute : global::ProtoBuf.IExtensible {
    private int _routeId;
    /// <summary>
    /// Protobuf keeps repeated fields in order, so points decode in the order they were added; the
    /// list is readonly and never null, and each point is written under tag 0x12.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameMessages.Coordinate> _points = new global::System.Collections.Generic.List<GameMessages.Coordinate>();
    
    public PathRoute() {
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RouteId {
      get { return _routeId; }
      set { _routeId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMessages.Coordinate> Points {
      get { return _points; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
