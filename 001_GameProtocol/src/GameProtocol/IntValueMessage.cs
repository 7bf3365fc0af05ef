using ProtoBuf;

namespace GameProtocol;

public sealed class IntValueMessage : IExtensible {
    private IExtension extensionData;

    public int Value { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
