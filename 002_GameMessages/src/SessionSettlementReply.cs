/*
 * Declares a protobuf-net reply with a required RET status, an optional unpacked list of ulong
 * item ids under field 2, a required ulong session id and three required ints.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class SessionSettlementReply : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _status;
    /// <summary>
    /// Readonly list created with the object; callers fill ItemIds in place, and protobuf-net
    /// appends decoded ids to it.
    /// </summary>
    private readonly List<ulong> _itemIds = new List<ulong>();
    private ulong _sessionId;
    private int _slot;
    private int _count;
    private int _index;
    private global::ProtoBuf.IExtension extensionObject;
    public SessionSettlementReply() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Status
    {
      get { return this._status; }
      set { this._status = value; }
    }
    /// <summary>
    /// Each id is written as its own key-16 record, so an empty list contributes no bytes while
    /// Status and the later scalars are always sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<ulong> ItemIds
    {
      get { return this._itemIds; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong SessionId
    {
      get { return this._sessionId; }
      set { this._sessionId = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Slot
    {
      get { return this._slot; }
      set { this._slot = value; }
    }
    /// <summary>
    /// Count and Index are independent of ItemIds.Count; nothing here keeps them consistent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Count
    {
      get { return this._count; }
      set { this._count = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Index
    {
      get { return this._index; }
      set { this._index = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
  
}
