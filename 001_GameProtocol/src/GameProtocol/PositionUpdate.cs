using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class PositionUpdate : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Four plain ints on tags 1-4. Renumbering a tag stops older payloads from decoding into the
    /// same property.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int Value { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int Value2 { get; set; }

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public int Value3 { get; set; }

    [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
    public int Value4 { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
