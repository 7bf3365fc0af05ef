using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class ScoreListMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Unpacked on tag 1. Count on tag 2 is not derived from Scores.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public List<int> Scores { get; } = new List<int>();

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int Count { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
