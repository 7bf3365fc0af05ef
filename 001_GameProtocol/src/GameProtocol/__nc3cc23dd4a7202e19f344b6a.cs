using ProtoBuf;

namespace GameProtocol;

public sealed class __nc3cc23dd4a7202e19f344b6a : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
