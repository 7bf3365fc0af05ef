using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class ValueMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Plain varint: a negative Id such as -1 encodes as ten bytes.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int Id { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
