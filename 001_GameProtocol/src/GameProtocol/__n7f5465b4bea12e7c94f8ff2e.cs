using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so round-tripping preserves fields only through extensionData.
/// </summary>
[ProtoContract]
public sealed class __n7f5465b4bea12e7c94f8ff2e : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
