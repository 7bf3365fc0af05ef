using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Wire fields are Kind=1, Start=2 and End=3. All are varints and are written even when zero.
/// </summary>
public sealed class TimeStamp : IExtensible {
    private IExtension extensionData;

    public int Kind { get; set; }

    public ulong Start { get; set; }

    public ulong End { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
