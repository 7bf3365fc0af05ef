/*
 * Wraps a repeated list of BoundsRecord entries under tag 1 and has no other fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class BoundsListResponse : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<BoundsRecord> _Bounds = new global::System.Collections.Generic.List<BoundsRecord>();
        /// <summary>
        /// Each entry goes out as its own length-delimited sub-message with tag 1, and an empty
        /// list writes nothing at all. The list is readonly and is built with the object, so it is
        /// never null, and merging into an existing instance adds to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BoundsRecord> Bounds
        {
            get { return _Bounds; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
