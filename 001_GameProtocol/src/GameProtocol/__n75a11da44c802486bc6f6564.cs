using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so protobuf-net keeps every incoming field in extensionData.
/// </summary>
[ProtoContract]
public sealed class __n75a11da44c802486bc6f6564 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
