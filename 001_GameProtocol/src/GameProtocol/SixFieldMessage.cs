using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class SixFieldMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// ulong Id on tag 1 with five ints after it, unlike SextetMessage, whose tag 1 is an int.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public ulong Id { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int Field2 { get; set; }

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public int Field3 { get; set; }

    [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
    public int Field4 { get; set; }

    [ProtoMember(5, DataFormat = DataFormat.TwosComplement)]
    public int Field5 { get; set; }

    /// <summary>
    /// Field6 is on tag 6. Tag numbers stay fixed once data has been written.
    /// </summary>
    [ProtoMember(6, DataFormat = DataFormat.TwosComplement)]
    public int Field6 { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
