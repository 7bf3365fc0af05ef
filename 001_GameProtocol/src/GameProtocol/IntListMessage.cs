using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class IntListMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Stored, not computed. Nothing here derives Count or Total from Values.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int Count { get; set; }

    /// <summary>
    /// Deserializing into an existing instance appends to Values instead of replacing it.
    /// </summary>
    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public List<int> Values { get; } = new List<int>();

    [ProtoMember(3, DataFormat = DataFormat.TwosComplement)]
    public int Total { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
