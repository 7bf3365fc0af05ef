using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so protobuf-net keeps every incoming field in extensionData.
/// </summary>
[ProtoContract]
public sealed class __n8342d2dd00dae69e0a88c4b5 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
