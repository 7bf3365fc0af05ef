using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Wire layout matches Velocity field for field; renumbering either one breaks that equivalence.
/// </summary>
[ProtoContract]
public sealed class __n0b2971bb3cda0c3dbef0deb1 : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int number1 { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int number2 { get; set; }

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public int number3 { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
