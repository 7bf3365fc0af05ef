using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class TimedRecord : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int Id { get; set; }

    /// <summary>
    /// Nothing here requires StartTime &lt;= EndTime. Both are independent plain varints.
    /// </summary>
    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public ulong StartTime { get; set; }

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public ulong EndTime { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
