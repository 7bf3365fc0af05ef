using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class CounterTable : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Nesting only scopes the name. CounterTable declares no field of this type.
    /// </summary>
    [ProtoContract]
    public sealed class CounterPair : IExtensible {
        private IExtension extensionData;

        [ProtoMember(1, DataFormat = DataFormat.TwosComplement)]
        public int Id { get; set; }

        [ProtoMember(2, DataFormat = DataFormat.TwosComplement)]
        public int Count { get; set; }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// This type has no members, so it serializes to zero bytes and any incoming fields land in
    /// extension data.
    /// </summary>
    [ProtoContract]
    public sealed class __n1d2e36c0b4cdd850e7b387b3 : IExtensible {
        private IExtension extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    [ProtoContract]
    public sealed class __nca48add3f02da5be26aadd79 : IExtensible {
        private IExtension extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    /// <summary>
    /// The outer table has no members of its own either, so its encoding is empty.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
