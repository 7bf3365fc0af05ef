using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Every incoming field lands in extensionData and is written back unchanged on serialize.
/// </summary>
[ProtoContract]
public sealed class __n3c71c1a61228bd976f7a3e0f : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
