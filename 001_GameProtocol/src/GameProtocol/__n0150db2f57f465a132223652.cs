using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared, so every field read is held in extensionData.
/// </summary>
[ProtoContract]
public sealed class __n0150db2f57f465a132223652 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
