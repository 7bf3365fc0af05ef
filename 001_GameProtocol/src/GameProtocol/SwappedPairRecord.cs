using ProtoBuf;

namespace GameProtocol;

public sealed class SwappedPairRecord : IExtensible {
    private IExtension extensionData;

    public ulong Value { get; set; }

    public int Id { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
