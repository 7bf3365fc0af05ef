using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class ActionCodes : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Declares codes only. RET has no zero member, so default(RET) matches no name.
    /// </summary>
    public enum RET {
        Succeed = 1,
        Toomanypeople = 2,
        Unknow = 3,
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
