using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so every field read is held in extensionData.
/// </summary>
[ProtoContract]
public sealed class __n0dd2f9ec55554533547ccc61 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
