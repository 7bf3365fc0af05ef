/*
 * Declares a protobuf-net message with no fields of its own, so an instance serializes to zero
 * bytes unless unknown fields were captured while reading.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class EmptyReply4 : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    public EmptyReply4() {}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
