/*
 * Declares a protobuf-net reply pairing a required RET result with an optional, unpacked list of
 * ulong member ids under field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class MemberListReply : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _result;
    private readonly List<ulong> _memberIds = new List<ulong>();
    private global::ProtoBuf.IExtension extensionObject;
    public MemberListReply() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result
    {
      get { return this._result; }
      set { this._result = value; }
    }
    /// <summary>
    /// Each id is a separate record of key byte 16 plus a varint, so three ids below 128 cost six
    /// bytes and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<ulong> MemberIds
    {
      get { return this._memberIds; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
}
