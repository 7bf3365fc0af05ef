using ProtoBuf;

namespace GameProtocol;

public sealed class __n14c85afd45ee6028313acea4 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
