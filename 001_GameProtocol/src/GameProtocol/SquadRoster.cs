using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

public sealed class SquadRoster : IExtensible {
    private IExtension extensionData;

    public List<GameMessages.RankingBoard.RankEntry> Items { get; } = new List<GameMessages.RankingBoard.RankEntry>();

    public int Id { get; set; }

    public int Kind { get; set; }

    public int Level { get; set; }

    public int Rank { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
