/*
 * Declares no fields, so a fresh instance serializes to zero bytes; any fields a peer sends are
 * kept only in extensionObject.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class EmptyMessage : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    public EmptyMessage() {
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
