using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Every incoming field lands in extensionData and is written back unchanged on serialize.
/// </summary>
[ProtoContract]
public sealed class __n34a6225b83a638ed08f01ecd : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
