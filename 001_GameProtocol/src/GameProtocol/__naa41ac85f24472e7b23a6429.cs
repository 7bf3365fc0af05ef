using ProtoBuf;

namespace GameProtocol;

/// <summary>
/// No members are declared; every field read is held in extensionData.
/// </summary>
[ProtoContract]
public sealed class __naa41ac85f24472e7b23a6429 : IExtensible {
    private IExtension extensionData;

    /// <summary>
    /// This nested type keeps its own extensionData, separate from the outer message's.
    /// </summary>
    [ProtoContract]
    public sealed class __n64e12dc33ecb4e546cc10136 : IExtensible {
        private IExtension extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
        return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
    }
}
