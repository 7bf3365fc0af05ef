/*
 * Reports one outcome with a score, a bonus and a penalty: four required fields on tags 1 to 4 of
 * a protobuf-net message. The class only stores the three numbers and does not combine them into a
 * final score.
 */
namespace GameMessages
{
    [global::ProtoBuf.ProtoContract]
    public sealed class ResultDetail : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _outcome;
        private int _score;
        private int _bonus;
        private int _penalty;
        private global::ProtoBuf.IExtension extensionObject;

        public ResultDetail() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Outcome
        {
            get { return this._outcome; }
            set { this._outcome = value; }
        }

        /// <summary>
        /// Scores may be negative; such a value takes ten varint bytes, while 300 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
            get { return this._score; }
            set { this._score = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Bonus
        {
            get { return this._bonus; }
            set { this._bonus = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Penalty
        {
            get { return this._penalty; }
            set { this._penalty = value; }
        }

        /// <summary>
        /// Unknown fields read with this record are kept in extensionObject, so writing the record
        /// again carries them along.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
