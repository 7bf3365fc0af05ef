using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

public sealed class MixedListMessage : IExtensible {
    private IExtension extensionData;

    public List<GameMessages.RankingBoard.RankEntry> displayInfo { get; } = new List<GameMessages.RankingBoard.RankEntry>();

    public int curRole { get; set; }

    public int nextUpdateTime { get; set; }

    public int nextSkillUp { get; set; }

    public List<int> roles { get; } = new List<int>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
