using ProtoBuf;

namespace GameProtocol;

public sealed class MarkerMessage : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
