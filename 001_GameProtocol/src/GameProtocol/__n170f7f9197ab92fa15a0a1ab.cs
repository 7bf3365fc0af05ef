using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Every incoming field lands in extensionData and is written back unchanged on serialize.
/// </summary>
[ProtoContract]
public sealed class __n170f7f9197ab92fa15a0a1ab : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
