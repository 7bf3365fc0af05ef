using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Written under model key 22. With no declared members, every field read is kept in extensionData.
/// </summary>
[ProtoContract]
public sealed class __nf700d2c90e33a34b079f7004 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
