using ProtoBuf;

namespace GameProtocol;

public sealed class IntPairMessage : IExtensible {
    private IExtension extensionData;

    public int Value { get; set; }

    public ulong Id { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
