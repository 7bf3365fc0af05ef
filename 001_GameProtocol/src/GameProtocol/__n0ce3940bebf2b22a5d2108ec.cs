using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// An empty payload deserializes to an instance whose extensionData stays null.
/// </summary>
[ProtoContract]
public sealed class __n0ce3940bebf2b22a5d2108ec : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
