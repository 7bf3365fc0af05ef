/*
 * Describes one progress entry with six members under tags 1 to 6: Sequence, a list of int Ids,
 * Kind, a list of RankingBoard.RankEntry items named Chapters, Stage and Mode. The two lists are
 * readonly and exist from construction. The four scalars use nullable backing fields that read as
 * 0 when unset. Because lists and scalars alternate in tag order, a reader sees them in the order
 * Sequence, Ids, Kind, Chapters, Stage, Mode.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace GameMessages
{

    [global::ProtoBuf.ProtoContract()]
    public sealed class ChapterProgressRecord : global::ProtoBuf.IExtensible
    {
        private int? _Sequence;
        /// <summary>
        /// Sequence is required, so it is sent even when left unset, because the getter then yields
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Sequence
        {
            get { return _Sequence ?? default(int); }
            set { _Sequence = value; }
        }

        private readonly global::System.Collections.Generic.List<int> _Ids = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// The Ids are not packed, so each id gets its own tag and varint. For example, Ids {5, 7,
        /// 9} becomes three one-byte tags each followed by a one-byte value, six bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Ids
        {
            get { return _Ids; }
        }

        private int? _Kind;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Kind
        {
            get { return _Kind ?? default(int); }
            set { _Kind = value; }
        }

        private readonly global::System.Collections.Generic.List<RankingBoard.RankEntry> _Chapters = new global::System.Collections.Generic.List<RankingBoard.RankEntry>();
        /// <summary>
        /// Each RankEntry is written as a nested length-delimited message, and its layout comes
        /// from RankingBoard.RankEntry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankingBoard.RankEntry> Chapters
        {
            get { return _Chapters; }
        }

        private int? _Stage;
        /// <summary>
        /// Stage and Mode follow the same rule as Sequence and Kind: they are required and fall
        /// back to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stage
        {
            get { return _Stage ?? default(int); }
            set { _Stage = value; }
        }

        private int? _Mode;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Mode
        {
            get { return _Mode ?? default(int); }
            set { _Mode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
