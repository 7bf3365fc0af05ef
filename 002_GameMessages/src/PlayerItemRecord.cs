/*
 * Describes one item with an unsigned 64-bit Id, an int Level and a BattleConfig Position under
 * tags 1 to 3.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class PlayerItemRecord : global::ProtoBuf.IExtensible
    {
        private ulong? _Id;
        /// <summary>
        /// Id and Level use nullable backing fields, so each reads as 0 until set and is written
        /// even then.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Id
        {
            get { return _Id ?? default(ulong); }
            set { _Id = value; }
        }

        private int? _Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _Level ?? default(int); }
            set { _Level = value; }
        }

        private BattleConfig _Position;
        /// <summary>
        /// Position is a nested BattleConfig message. Its getter returns null when nothing was
        /// assigned, because default(BattleConfig) is null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public BattleConfig Position
        {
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
