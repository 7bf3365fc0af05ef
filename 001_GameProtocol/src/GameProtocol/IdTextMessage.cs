using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class IdTextMessage : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public ulong Id { get; set; }

    /// <summary>
    /// A null Text is not written and reads back as null. "" is written with length zero.
    /// </summary>
    [ProtoMember(2)]
    public string Text { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
