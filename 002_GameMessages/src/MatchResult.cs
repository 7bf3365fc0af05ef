/*
 * Reports a team's match standing as a protobuf-net message: a RET status, a ulong team id, four
 * int counters and a repeated list of RankingBoard.RankEntry members, at fields 1 to 7. The
 * scalars are required and always written. The member list is read-only and filled in place, so it
 * is empty rather than null when no members were sent.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class MatchResult : global::ProtoBuf.IExtensible {
    private GameProtocol.RET _result;
    private ulong _teamId;
    private int _wins;
    private int _losses;
    private int _draws;
    private int _rating;
    /// <summary>
    /// Assigned once at construction; callers add to Members rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameMessages.RankingBoard.RankEntry> _members = new global::System.Collections.Generic.List<GameMessages.RankingBoard.RankEntry>();
    private global::ProtoBuf.IExtension extensionObject;
    public MatchResult() {
    }
    
    /// <summary>
    /// RET is encoded by its numeric value as a varint under tag 0x08.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Result {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong TeamId {
      get { return _teamId; }
      set { _teamId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Wins {
      get { return _wins; }
      set { _wins = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Losses {
      get { return _losses; }
      set { _losses = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Draws {
      get { return _draws; }
      set { _draws = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rating {
      get { return _rating; }
      set { _rating = value; }
    }
    /// <summary>
    /// Each member is a nested message written length-delimited under tag (7 &lt;&lt; 3) | 2 =
    /// 0x3A; an empty list writes nothing for field 7.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMessages.RankingBoard.RankEntry> Members {
      get { return _members; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
