using ProtoBuf;

namespace GameProtocol;

public sealed class __nf94d7226f46fe9ddfec9f135 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
