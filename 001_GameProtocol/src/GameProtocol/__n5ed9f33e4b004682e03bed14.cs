using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// The first call with createIfMissing true allocates the store into extensionData.
/// </summary>
[ProtoContract]
public sealed class __n5ed9f33e4b004682e03bed14 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
