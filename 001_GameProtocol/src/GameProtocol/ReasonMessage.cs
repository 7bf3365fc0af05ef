using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class ReasonMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Shares value 1's name with ReasonEnvelope.Reason but names value 2 differently.
    /// </summary>
    public enum Reason {
        NotEnoughMoney = 1,
        NotEnoughLevel = 2,
        Unknow = 3,
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
