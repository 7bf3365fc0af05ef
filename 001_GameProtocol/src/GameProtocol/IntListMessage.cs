using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

public sealed class IntListMessage : IExtensible {
    private IExtension extensionData;

    public int Count { get; set; }

    public List<int> Values { get; } = new List<int>();

    public int Total { get; set; }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
