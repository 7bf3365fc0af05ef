using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so round-tripping preserves fields only through extensionData.
/// </summary>
[ProtoContract]
public sealed class __n8f70197b722fb84a9fc81172 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
