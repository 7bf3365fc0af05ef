using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Written under model key 199. With no declared members, every field read is kept in
/// extensionData.
/// </summary>
[ProtoContract]
public sealed class __nef6cbd2161eaea7943ce8693 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
