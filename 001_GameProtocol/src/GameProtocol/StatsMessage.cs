using ProtoBuf;

namespace GameProtocol;

public sealed class StatsMessage : IExtensible {
    private IExtension extensionData;

    public int Id { get; set; }

    public int Value { get; set; }

    public ulong Total { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
