using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __nee9040f65c341855e070ff43 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
