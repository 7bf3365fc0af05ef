using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n0d8956e2d0bb1d75564b4539 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// A contract of its own; the outer type has no member of it, so outer fields stay raw in
    /// extensionData.
    /// </summary>
    [ProtoContract]
    public sealed class __nba2aef4e8af127c8f0356848 : IExtensible {
        private IExtension extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
