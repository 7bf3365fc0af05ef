/*
 * Groups a list of Dimensions messages under an int GroupId as a protobuf-net message; GroupId is
 * field 1 and the items are repeated field 2.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class GroupList : global::ProtoBuf.IExtensible {
    private int _groupId;
    /// <summary>
    /// Readonly and created up front, so Items is never null and the serializer appends decoded
    /// entries here; each entry goes out under tag (2 &lt;&lt; 3) | 2 = 0x12.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameMessages.Dimensions> _items = new global::System.Collections.Generic.List<GameMessages.Dimensions>();
    
    public GroupList() {
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int GroupId {
      get { return _groupId; }
      set { _groupId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMessages.Dimensions> Items {
      get { return _items; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
