/*
 * Declares a protobuf-net reply of two required fields: a RET status under field 1 and an int
 * error code under field 2.
 */
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class StatusCodeReply : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _status;
    private int _errorCode;
    private global::ProtoBuf.IExtension extensionObject;
    public StatusCodeReply() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Status
    {
      get { return this._status; }
      set { this._status = value; }
    }
    /// <summary>
    /// ErrorCode, key byte 16, is sent even at 0; a negative code is sign-extended to ten varint
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrorCode
    {
      get { return this._errorCode; }
      set { this._errorCode = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
