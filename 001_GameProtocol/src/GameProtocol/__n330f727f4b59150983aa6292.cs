using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n330f727f4b59150983aa6292 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// With createIfMissing false this returns null until a field has been stored.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
