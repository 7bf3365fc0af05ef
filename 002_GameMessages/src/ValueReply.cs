/*
 * Wraps one required int Value under tag 1. A Value of 0 still encodes as 0x08 0x00, and a
 * negative value takes eleven bytes including its key.
 */
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract]
    public sealed partial class ValueReply : global::ProtoBuf.IExtensible
    {
        public ValueReply() {}
        
        private int _processid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Value
        {
            get { return _processid; }
            set { _processid = value; }
        }
        private global::ProtoBuf.IExtension _extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref _extensionObject, createIfMissing); }
    }
    
}
