using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members. Any received fields survive a round trip through extension data.
/// </summary>
[ProtoContract]
public sealed class EmptyEnvelope : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
