using ProtoBuf;

namespace GameProtocol;

public sealed class Dimensions : IExtensible {
    private IExtension extensionData;

    public int number1 { get; set; }

    public int number2 { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
