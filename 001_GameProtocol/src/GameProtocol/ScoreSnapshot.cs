using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Wire fields are Kind=1, PlayerId=2, Score=3 and Rank=4. A negative Rank costs ten bytes as an
/// int32 varint.
/// </summary>
public sealed class ScoreSnapshot : IExtensible {
    private IExtension extensionData;

    public int Kind { get; set; }

    public ulong PlayerId { get; set; }

    public ulong Score { get; set; }

    public int Rank { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
