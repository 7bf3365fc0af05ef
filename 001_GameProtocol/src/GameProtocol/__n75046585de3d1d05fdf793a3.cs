using ProtoBuf;

namespace GameProtocol;

[ProtoContract]
public sealed class __n75046585de3d1d05fdf793a3 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// Independent contract; no member of the outer type refers to it, so outer bytes stay raw in
    /// extensionData.
    /// </summary>
    [ProtoContract]
    public sealed class __na8b1b4fe0930de4baff9b552 : IExtensible {
        private IExtension extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
