/*
 * Summarizes one battle as a protobuf-net message: an id, round and turn counters, four int
 * tallies, a repeated list of RankingBoard.RankEntry messages and two trailing ints. The scalars
 * use field numbers 1 to 7 and 9 to 10, with the list at field 8 between them. The serializer
 * fills the list in place rather than assigning it.
 */
namespace GameMessages {
  [global::ProtoBuf.ProtoContractAttribute()]
  public sealed class BattleReport2 : global::ProtoBuf.IExtensible {
    private ulong _battleId;
    private int _round;
    private int _turn;
    private int _damage;
    private int _healing;
    private int _kills;
    private int _deaths;
    /// <summary>
    /// Created once and never replaced, so Events is never null; an empty list writes nothing for
    /// field 8 and reads back as empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameMessages.RankingBoard.RankEntry> _events = new global::System.Collections.Generic.List<GameMessages.RankingBoard.RankEntry>();
    private int _rank;
    private int _score;
    private global::ProtoBuf.IExtension extensionObject;
    public BattleReport2() {
    }
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong BattleId {
      get { return _battleId; }
      set { _battleId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Round {
      get { return _round; }
      set { _round = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Turn {
      get { return _turn; }
      set { _turn = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Damage {
      get { return _damage; }
      set { _damage = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Healing {
      get { return _healing; }
      set { _healing = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Kills {
      get { return _kills; }
      set { _kills = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Deaths {
      get { return _deaths; }
      set { _deaths = value; }
    }
    /// <summary>
    /// With no setter, the serializer adds each decoded RankEntry to this list; merging into an
    /// instance that already holds entries appends to them, because protobuf merging concatenates
    /// repeated fields. Each entry goes out as a length-delimited item with tag (8 &lt;&lt; 3) | 2
    /// = 0x42.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameMessages.RankingBoard.RankEntry> Events {
      get { return _events; }
    }
    
    /// <summary>
    /// Rank and Score sit at fields 9 and 10, after the list; field 10's tag is (10 &lt;&lt; 3) | 0
    /// = 0x50, which still fits in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Rank {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Score {
      get { return _score; }
      set { _score = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
