/*
 * Holds a guild-style board as a protobuf-net message: two ulong ids, a level, a member count and
 * a repeated list of ranked entries at fields 1 to 5. It also declares the nested RankEntry
 * message, which BattleReport2, MatchResult and SettlementResult carry as well. MemberCount is a
 * separate field; nothing keeps it equal to Ranks.Count.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class RankingBoard : global::ProtoBuf.IExtensible {
    private ulong _guildId;
    private ulong _leaderId;
    private int _level;
    private int _memberCount;
    private readonly global::System.Collections.Generic.List<GameMessages.RankingBoard.RankEntry> _ranks = new global::System.Collections.Generic.List<GameMessages.RankingBoard.RankEntry>();
    private global::ProtoBuf.IExtension extensionObject;
    public RankingBoard() {
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong GuildId {
      get { return _guildId; }
      set { _guildId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong LeaderId {
      get { return _leaderId; }
      set { _leaderId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Level {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MemberCount {
      get { return _memberCount; }
      set { _memberCount = value; }
    }
    /// <summary>
    /// Filled in place by the serializer; each entry goes out length-delimited under tag (5
    /// &lt;&lt; 3) | 2 = 0x2A, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMessages.RankingBoard.RankEntry> Ranks {
      get { return _ranks; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
    /// <summary>
    /// Describes one ranked player: a ulong id and an int rank and score at fields 1 to 3, all
    /// required. As a nested type its full name is RankingBoard.RankEntry, and it has its own
    /// extensionObject, so unknown fields survive inside each entry.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute()]
    public sealed class RankEntry : global::ProtoBuf.IExtensible {
      private ulong _playerId;
      private int _rank;
      private int _score;
      private global::ProtoBuf.IExtension extensionObject;
      public RankEntry() {
      }
      
      /// <summary>
      /// Example: PlayerId 5, Rank 1, Score 300 encodes as 08 05 10 01 18 AC 02, seven bytes; the
      /// parent message prefixes that with its own tag and a length byte of 7.
      /// </summary>
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public ulong PlayerId {
        get { return _playerId; }
        set { _playerId = value; }
      }
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Rank {
        get { return _rank; }
        set { _rank = value; }
      }
      [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int Score {
        get { return _score; }
        set { _score = value; }
      }
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
  }
  
}
