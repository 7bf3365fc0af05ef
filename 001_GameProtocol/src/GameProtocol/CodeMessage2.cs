using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class CodeMessage2 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// TwosComplement is a plain varint, so any negative codeResult takes ten bytes.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int codeResult { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
