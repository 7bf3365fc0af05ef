using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n167fa3bd837a7c1db48f1fdd : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// With createIfMissing false this returns null until a field has been stored.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
