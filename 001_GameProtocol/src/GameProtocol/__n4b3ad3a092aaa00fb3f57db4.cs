using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n4b3ad3a092aaa00fb3f57db4 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// The first call with createIfMissing true allocates the store into extensionData.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
