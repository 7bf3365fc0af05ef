using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class SquadRoster : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Items is tag 3, between Kind (2) and Level (4). Declaration order has no effect on the wire,
    /// and merging appends.
    /// </summary>
    [ProtoMember(3)]
    public List<GameMessages.RankingBoard.RankEntry> Items { get; } = new List<GameMessages.RankingBoard.RankEntry>();

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int Id { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int Kind { get; set; }

    [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
    public int Level { get; set; }

    [ProtoMember(5, DataFormat = DataFormat.TwosComplement)]
    public int Rank { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
