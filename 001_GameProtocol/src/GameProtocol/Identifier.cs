using ProtoBuf;

namespace GameProtocol;

public sealed class Identifier : IExtensible {
    private IExtension extensionData;

    public ulong id { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
