using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Incoming fields land in extensionData and are written back when serialized again.
/// </summary>
[ProtoContract]
public sealed class __n76041893ded822cad95e7825 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
