using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class SizedIntMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Four int fields. A negative value costs ten bytes plus its key, so the worst-case payload is
    /// 4 × 11 = 44 bytes.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int param1 { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int param2 { get; set; }

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public int param3 { get; set; }

    [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
    public int param4 { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
