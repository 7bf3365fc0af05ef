using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class SextetMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Tags 1-5 match QuintetMessage. A Sextet read as a Quintet keeps tag 6 in extension data
    /// rather than dropping it.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int Id { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int Param2 { get; set; }

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public int Param3 { get; set; }

    [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
    public int Param4 { get; set; }

    [ProtoMember(5, DataFormat = DataFormat.TwosComplement)]
    public int Param5 { get; set; }

    [ProtoMember(6, DataFormat = DataFormat.TwosComplement)]
    public int Param6 { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
