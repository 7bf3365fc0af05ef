using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

public sealed class ListBearingMessage : IExtensible {
    private IExtension extensionData;

    public int param4 { get; set; }

    public int param1 { get; set; }

    public int param2 { get; set; }

    public int param3 { get; set; }

    public List<GameMessages.RankingBoard.RankEntry> items { get; } = new List<GameMessages.RankingBoard.RankEntry>();

    public int param5 { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
