/*
 * Describes an update with a RET Result, a 64-bit PlayerId, a Count and a BattleConfig named
 * Position under tags 1 to 4.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class ItemUpdateRecord : global::ProtoBuf.IExtensible
    {
        private global::GameProtocol.RET? _Result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::GameProtocol.RET Result
        {
            get { return _Result ?? default(global::GameProtocol.RET); }
            set { _Result = value; }
        }

        private ulong? _PlayerId;
        /// <summary>
        /// Like every scalar here, it is required and falls back to 0 through the nullable backing
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong PlayerId
        {
            get { return _PlayerId ?? default(ulong); }
            set { _PlayerId = value; }
        }

        private int? _Count;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return _Count ?? default(int); }
            set { _Count = value; }
        }

        private BattleConfig _Position;
        /// <summary>
        /// Position is a nested length-delimited BattleConfig message, marked required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleConfig Position
        {
            // default of a reference type is null, so the fallback adds nothing: an unset Position
            // reads as null rather than as an empty BattleConfig.
            get { return _Position ?? default(BattleConfig); }
            set { _Position = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
