/*
 * Settles a room as a protobuf-net message: a RET status, ulong room and owner ids, an int round
 * and status, and a repeated list of RankingBoard.RankEntry players at fields 1 to 6. Both Result
 * and the int Status are sent, and nothing here links one to the other.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class SettlementResult : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _result;
    private ulong _roomId;
    /// <summary>
    /// OwnerId is independent of the player list; it need not match any entry's PlayerId.
    /// </summary>
    private ulong _ownerId;
    private int _round;
    private int _status;
    private readonly global::System.Collections.Generic.List<GameMessages.RankingBoard.RankEntry> _players = new global::System.Collections.Generic.List<GameMessages.RankingBoard.RankEntry>();
    private global::ProtoBuf.IExtension extensionObject;
    public SettlementResult() {
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong RoomId {
      get { return _roomId; }
      set { _roomId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong OwnerId {
      get { return _ownerId; }
      set { _ownerId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Round {
      get { return _round; }
      set { _round = value; }
    }
    /// <summary>
    /// Status is a raw int rather than an enum, so any value passes through unchecked.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Status {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Readonly and filled by the serializer; each player entry is written length-delimited under
    /// tag (6 &lt;&lt; 3) | 2 = 0x32, and an empty list adds no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMessages.RankingBoard.RankEntry> Players {
      get { return _players; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
