using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

public sealed class NestedItemsMessage : IExtensible {
    private IExtension extensionData;

    public List<NestedItem> Items { get; } = new List<NestedItem>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
