using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class IntValueMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// A negative Value takes ten bytes, since TwosComplement skips zigzag encoding.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int Value { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
