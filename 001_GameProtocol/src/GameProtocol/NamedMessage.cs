using ProtoBuf;

namespace GameProtocol;

public sealed class NamedMessage : IExtensible {
    private IExtension extensionData;

    public int Value { get; set; }

    public string Name { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
