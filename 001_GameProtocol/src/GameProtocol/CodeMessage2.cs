using ProtoBuf;

namespace GameProtocol;

public sealed class CodeMessage2 : IExtensible {
    private IExtension extensionData;

    public int codeResult { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
