using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n1e2eadba7fb98449151906ce : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
