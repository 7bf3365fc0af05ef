using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n34a6d9e79e0e668b4d0283fa : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// The first call with createIfMissing true allocates the store into extensionData.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
