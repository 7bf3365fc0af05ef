using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

public sealed class NestedListMessage : IExtensible {
    private IExtension extensionData;

    public int param1 { get; set; }

    public int param2 { get; set; }

    public List<NestedListMessage.PairEntry> skillParams { get; } = new List<NestedListMessage.PairEntry>();

    public int level { get; set; }

    public sealed class PairEntry : IExtensible {
        private IExtension extensionData;

        public int param1 { get; set; }

        public int param2 { get; set; }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
