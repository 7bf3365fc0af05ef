using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class CountedIdMessage : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int Id { get; set; }

    /// <summary>
    /// Uid is a plain varint, so values of 2^63 and above take ten bytes.
    /// </summary>
    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public ulong Uid { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
