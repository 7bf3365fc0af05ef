using ProtoBuf;

namespace GameProtocol;

public sealed class ResultCode : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
