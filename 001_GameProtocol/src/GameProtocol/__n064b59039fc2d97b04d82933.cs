using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n064b59039fc2d97b04d82933 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// With createIfMissing false this returns null until a field has been stored.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
