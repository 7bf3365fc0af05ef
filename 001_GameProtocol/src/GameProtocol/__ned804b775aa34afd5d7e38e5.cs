using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Written under model key 108. With no declared members, every field read is kept in
/// extensionData.
/// </summary>
[ProtoContract]
public sealed class __ned804b775aa34afd5d7e38e5 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
