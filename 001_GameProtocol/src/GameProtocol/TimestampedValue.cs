using ProtoBuf;

namespace GameProtocol;

public sealed class TimestampedValue : IExtensible {
    private IExtension extensionData;

    public ulong Length { get; set; }

    public int Position { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
