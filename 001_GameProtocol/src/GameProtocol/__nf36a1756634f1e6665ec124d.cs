using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Written under model key 376. With no declared members, every field read is kept in
/// extensionData.
/// </summary>
[ProtoContract]
public sealed class __nf36a1756634f1e6665ec124d : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
