using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Written under model key 482. With no declared members, every field read is kept in
/// extensionData.
/// </summary>
[ProtoContract]
public sealed class __nf94d7226f46fe9ddfec9f135 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
