/*
 * Wraps a single required boolean under tag 1. Because it is required, false is still sent, and
 * the message is always two bytes: 0x08 followed by 0x00 or 0x01.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class FlagReply : global::ProtoBuf.IExtensible
    {
        public FlagReply() {}
        
        private bool _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Flag
        {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension _extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
