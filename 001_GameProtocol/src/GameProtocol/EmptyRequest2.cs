using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members. Serializing a fresh instance produces an empty payload.
/// </summary>
[ProtoContract]
public sealed class EmptyRequest2 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
