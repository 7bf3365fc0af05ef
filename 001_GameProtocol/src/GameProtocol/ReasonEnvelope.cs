using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class ReasonEnvelope : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Enum only, with no member. Values are 1 and 2, and none is zero.
    /// </summary>
    public enum Reason {
        NotEnoughMoney = 1,
        AlreadyExit = 2,
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
