using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// An empty payload deserializes to an instance whose extensionData stays null.
/// </summary>
[ProtoContract]
public sealed class __n1b47e3acf9cd496936430df4 : IExtensible {
    private IExtension extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
