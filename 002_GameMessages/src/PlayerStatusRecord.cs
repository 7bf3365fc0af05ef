/*
 * Reports one player's status: an unsigned 64-bit PlayerId, Experience, Stamina, a Name, Rank and
 * Score under tags 1 to 6. Every member is required. The five numbers read as 0 when unset, while
 * Name reads as null.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class PlayerStatusRecord : global::ProtoBuf.IExtensible
    {
        private ulong? _PlayerId;
        /// <summary>
        /// The 64-bit id comes first on the wire and is encoded as a varint of one to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong PlayerId
        {
            get { return _PlayerId ?? default(ulong); }
            set { _PlayerId = value; }
        }

        private int? _Experience;
        /// <summary>
        /// Experience, Stamina, Rank and Score are signed ints with no range check here. A negative
        /// value is accepted and costs ten bytes, for example Stamina = -1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Experience
        {
            get { return _Experience ?? default(int); }
            set { _Experience = value; }
        }

        private int? _Stamina;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stamina
        {
            get { return _Stamina ?? default(int); }
            set { _Stamina = value; }
        }

        private string _Name;
        /// <summary>
        /// Name is a length-delimited UTF-8 string. An unset Name has no fallback and reads as
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private int? _Rank;
        /// <summary>
        /// Rank and Score are separate fields, and nothing here derives one from the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _Rank ?? default(int); }
            set { _Rank = value; }
        }

        private int? _Score;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
            get { return _Score ?? default(int); }
            set { _Score = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
