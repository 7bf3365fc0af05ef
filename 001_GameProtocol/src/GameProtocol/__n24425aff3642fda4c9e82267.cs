using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n24425aff3642fda4c9e82267 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// With createIfMissing false this returns null until a field has been stored.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
