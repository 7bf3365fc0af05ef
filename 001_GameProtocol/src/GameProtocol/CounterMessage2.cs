using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class CounterMessage2 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Four ints on tags 1-4. Renumbering any tag breaks reading data written before the change.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int userId { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int curRoleId { get; set; }

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public int bianshenRoleId { get; set; }

    [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
    public int nextRoleId { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
