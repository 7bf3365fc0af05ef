using ProtoBuf;

namespace GameProtocol;

public sealed class NestedItem : IExtensible {
    private IExtension extensionData;

    public int userLv { get; set; }

    public int weaponLv { get; set; }

    public int lastMoney { get; set; }

    public int thisMoney { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
