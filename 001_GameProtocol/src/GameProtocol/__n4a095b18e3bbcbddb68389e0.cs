using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n4a095b18e3bbcbddb68389e0 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// With createIfMissing false this returns null until a field has been stored.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
