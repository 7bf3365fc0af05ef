using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class NestedListMessage : IExtensible {
    private IExtension extensionData;

    [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
    public int param1 { get; set; }

    [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
    public int param2 { get; set; }

    /// <summary>
    /// Entries go on tag 3, each a length-prefixed PairEntry. Merging appends rather than replaces.
    /// </summary>
    [ProtoMember(3)]
    public List<NestedListMessage.PairEntry> skillParams { get; } = new List<NestedListMessage.PairEntry>();

    [ProtoMember(4, DataFormat = DataFormat.TwosComplement)]
    public int level { get; set; }

    /// <summary>
    /// PairEntry's param1 and param2 are its own tags 1 and 2, separate from the outer message's
    /// fields.
    /// </summary>
    [ProtoContract]
    public sealed class PairEntry : IExtensible {
        private IExtension extensionData;

        [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
        public int param1 { get; set; }

        [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
        public int param2 { get; set; }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
