using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so round-tripping preserves fields only through extensionData.
/// </summary>
[ProtoContract]
public sealed class __n7cb7c4547cf2653590d7a9ac : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
