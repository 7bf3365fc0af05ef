using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

public sealed class ScoreListMessage : IExtensible {
    private IExtension extensionData;

    public List<int> Scores { get; } = new List<int>();

    public int Count { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
