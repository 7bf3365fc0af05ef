/*
 * Declares a protobuf-net message with no fields of its own; an instance carries only unknown
 * fields captured during deserialization, if any.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class PlaceholderReply : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    public PlaceholderReply() {}
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
