using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// Element type of NestedItemsMessage.Items. Each instance is written as one length-prefixed entry.
/// </summary>
[ProtoContract]
public sealed class NestedItem : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int userLv { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int weaponLv { get; set; }

    /// <summary>
    /// No relation between the two money fields is enforced here.
    /// </summary>
    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public int lastMoney { get; set; }

    [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
    public int thisMoney { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
