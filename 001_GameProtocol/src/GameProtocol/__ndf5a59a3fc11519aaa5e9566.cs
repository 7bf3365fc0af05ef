using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared; every field read is held in extensionData.
/// </summary>
[ProtoContract]
public sealed class __ndf5a59a3fc11519aaa5e9566 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// This nested type keeps its own extensionData, separate from the outer message's.
    /// </summary>
    [ProtoContract]
    public sealed class __n57a811f1ed181bb2fd2786c1 : IExtensible {
        private IExtension extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
