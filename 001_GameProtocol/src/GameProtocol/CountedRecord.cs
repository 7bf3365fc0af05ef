using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class CountedRecord : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int Id { get; set; }

    /// <summary>
    /// Count and Total are separate fields. Nothing here keeps Count at or below Total.
    /// </summary>
    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public ulong Count { get; set; }

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public ulong Total { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
