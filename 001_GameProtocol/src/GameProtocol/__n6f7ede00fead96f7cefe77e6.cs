using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n6f7ede00fead96f7cefe77e6 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// With createIfMissing false this returns null until a field has been stored.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
