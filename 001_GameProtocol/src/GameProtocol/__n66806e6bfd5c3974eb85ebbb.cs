using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n66806e6bfd5c3974eb85ebbb : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// With createIfMissing false this returns null until a field has been stored.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
