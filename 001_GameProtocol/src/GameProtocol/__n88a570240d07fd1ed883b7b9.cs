using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so round-tripping preserves fields only through extensionData.
/// </summary>
[ProtoContract]
public sealed class __n88a570240d07fd1ed883b7b9 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
