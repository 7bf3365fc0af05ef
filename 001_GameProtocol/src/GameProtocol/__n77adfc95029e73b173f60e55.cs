using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so round-tripping preserves fields only through extensionData.
/// </summary>
[ProtoContract]
public sealed class __n77adfc95029e73b173f60e55 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
