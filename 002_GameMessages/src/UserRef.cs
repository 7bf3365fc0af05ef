/*
 * Declares a protobuf-net message wrapping one required ulong user id under field 1, always
 * written, even when it is 0.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class UserRef : global::ProtoBuf.IExtensible
  {
    private ulong _userId;
    private global::ProtoBuf.IExtension extensionObject;
    public UserRef() {}
    
    /// <summary>
    /// Encoded as key byte 8 plus a varint of one to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong UserId
    {
      get { return this._userId; }
      set { this._userId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
