using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class Position : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Negative coordinates cost ten bytes each under TwosComplement. The origin (0,0,0) writes no
    /// bytes at all.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int X { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int Y { get; set; }

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public int Z { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
