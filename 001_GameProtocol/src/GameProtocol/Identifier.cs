using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class Identifier : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// An id of 300 serializes as 08 AC 02: the key, then a two-byte varint.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public ulong id { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
