using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n39f285e3da4228a7b8b4a901 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// With createIfMissing false this returns null until a field has been stored.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
