using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Written under model key 156. With no declared members, every field read is kept in
/// extensionData.
/// </summary>
[ProtoContract]
public sealed class __nf14d0b72b8bd9edd441c881b : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
