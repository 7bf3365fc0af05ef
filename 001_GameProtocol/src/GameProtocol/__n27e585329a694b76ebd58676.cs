using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Every incoming field lands in extensionData and is written back unchanged on serialize.
/// </summary>
[ProtoContract]
public sealed class __n27e585329a694b76ebd58676 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
