using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class NestedItemsMessage : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Each NestedItem is written with key 0A and a length prefix.
    /// </summary>
    [ProtoMember(1)]
    public List<NestedItem> Items { get; } = new List<NestedItem>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
