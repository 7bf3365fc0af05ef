using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n8553b42f632bfb7fa1f436ce : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
