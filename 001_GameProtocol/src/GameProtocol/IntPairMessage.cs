using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class IntPairMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Same tag layout as IdPairMessage, so bytes of one decode as the other.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int Value { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public ulong Id { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
