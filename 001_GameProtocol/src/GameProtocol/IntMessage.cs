using ProtoBuf;

namespace GameProtocol;

public sealed class IntMessage : IExtensible {
    private IExtension extensionData;

    public int clothCoordinateType { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
