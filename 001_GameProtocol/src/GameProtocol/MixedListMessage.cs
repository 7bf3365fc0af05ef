using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class MixedListMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// displayInfo is tag 3 and roles is tag 1. Declaration order does not affect the wire.
    /// </summary>
    [ProtoMember(3)]
    public List<GameMessages.RankingBoard.RankEntry> displayInfo { get; } = new List<GameMessages.RankingBoard.RankEntry>();

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int curRole { get; set; }

    [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
    public int nextUpdateTime { get; set; }

    [ProtoMember(5, DataFormat = DataFormat.TwosComplement)]
    public int nextSkillUp { get; set; }

    /// <summary>
    /// Unpacked repeated int, so roles [5] writes 08 05. Merging appends.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public List<int> roles { get; } = new List<int>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
