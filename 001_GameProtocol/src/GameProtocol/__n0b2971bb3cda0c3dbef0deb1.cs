using ProtoBuf;

namespace GameProtocol;

public sealed class __n0b2971bb3cda0c3dbef0deb1 : IExtensible {
    private IExtension extensionData;

    public int number1 { get; set; }

    public int number2 { get; set; }

    public int number3 { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
