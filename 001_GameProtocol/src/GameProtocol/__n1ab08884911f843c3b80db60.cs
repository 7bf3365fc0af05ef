using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n1ab08884911f843c3b80db60 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// The first call with createIfMissing true allocates the store into extensionData.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
