/*
 * Declares the protobuf-net message contracts for result and status replies, encoded as Protocol
 * Buffers. Each class is a mutable holder with a private backing field per property. A ProtoMember
 * tag on each property fixes that field's number on the wire, so encoding matches fields by tag,
 * never by property name. Each class with a Result property carries a GameProtocol.RET value at
 * tag 1, ahead of its ints, bools and ulongs. Repeated members are pre-built lists that
 * protobuf-net fills through the getter. Every class keeps an extension holder, so fields with
 * unknown tags survive a decode and re-encode.
 */
namespace GameMessages
{
    #region Messages
    /// <summary>
    /// Eight required members sit at tags 1 to 8, with Result first. Every tag is below 16, so each
    /// field key fits in one byte. The key is (tag &lt;&lt; 3) | wiretype, so Gold at tag 5 as a
    /// varint gets (5 &lt;&lt; 3) | 0 = 0x28, and a Gold of 150 is written 28 96 01.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class ResultReply7 : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        /// <summary>
        /// On the wire RET is the key 0x08 followed by a varint of the enum's numeric value.
        /// Renumbering this tag, or the enum's values, changes how payloads that are already
        /// encoded decode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _id;
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when it holds its default, so Id = 0
        /// still goes out as 10 00 instead of being omitted. The same holds for every required
        /// scalar in these contracts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        /// <summary>
        /// TwosComplement is the plain varint form with no zigzag step. Small non-negative Exp
        /// values take one or two bytes, but a negative value is sign-extended to 64 bits and takes
        /// ten bytes after the key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _gold;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private bool _isOnline;
        /// <summary>
        /// A bool is a one-byte varint, 0 or 1, and at tag 6 its key is 0x30. So IsOnline = true
        /// encodes as 30 01, and false as 30 00; the false value is kept because the member is
        /// required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsOnline
        {
            get { return _isOnline; }
            set { _isOnline = value; }
        }
        private int _score;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
            get { return _score; }
            set { _score = value; }
        }
        private int _rank;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// Starts null and stays null until the library asks for it. While decoding, protobuf-net
        /// stores here any field whose tag matches no ProtoMember, so re-serializing the instance
        /// writes those fields back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member. With createIfMissing false a reader can check without
        /// allocating; with true, Extensible.GetExtensionObject creates the holder and stores it
        /// into extensionObject through the ref parameter.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// No result code here: Id, Count, IsActive and Index, all required, at tags 1 to 4. A Count of
    /// 300 encodes as key 0x10 followed by the varint AC 02. The low seven bits of 300 give 0x2C,
    /// which becomes 0xAC with the continuation bit set, and the remaining 2 becomes the second
    /// byte.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class CountInfo : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _count;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
        private bool _isActive;
        /// <summary>
        /// IsActive is at tag 3, between the two counters, so its key is 0x18. A reader matches it
        /// by that tag, not by where the property is declared.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
        private int _index;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        /// <summary>
        /// Per-instance unknown-field holder, so two CountInfo objects never share retained fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result, Id, Level and Exp sit at tags 1 to 4, then IsVip at 5 and Gold at 6. In ResultReply7
    /// and ResultPlayerReply, tag 5 is Gold and tag 6 is IsOnline, so their bytes must not be
    /// decoded as this type: a Gold varint at tag 5 would be read into IsVip.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class ResultStatusReply : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private bool _isVip;
        /// <summary>
        /// IsVip at tag 5 has key 0x28, the same key Gold uses in ResultReply7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsVip
        {
            get { return _isVip; }
            set { _isVip = value; }
        }
        private int _gold;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// No result code: Id, Level, Exp, Gold, IsOnline and Score at tags 1 to 6, a repeated
    /// RankEntry list at tag 7, then Rank and Stamina at 8 and 9. The first three tags match
    /// LevelInfo. A LevelInfo decoder reading these bytes would therefore keep Id, Level and Exp
    /// and send the remaining tags to its extension holder.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class PlayerInfoReply : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _gold;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private bool _isOnline;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsOnline
        {
            get { return _isOnline; }
            set { _isOnline = value; }
        }
        private int _score;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// Readonly and created with the instance, so Items is never null and has no setter.
        /// protobuf-net decodes each tag-7 record and adds it through the getter, so decoding into
        /// an instance that already holds entries appends to them. Every entry is its own
        /// length-delimited record with key (7 &lt;&lt; 3) | 2 = 0x3A, and an empty list writes no
        /// bytes at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> _items = new global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry>();
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> Items
        {
            get { return _items; }
        }

        private int _rank;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private int _stamina;
        /// <summary>
        /// Stamina at tag 9 has key 0x48 and is written after the list, because protobuf-net emits
        /// members in ascending tag order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same tags, types and required flags as ResultReply7, Result through Rank at 1 to 8. An
    /// encoded instance of either type therefore decodes into the other with every value intact;
    /// only the CLR type tells them apart.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class ResultPlayerReply : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _gold;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private bool _isOnline;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsOnline
        {
            get { return _isOnline; }
            set { _isOnline = value; }
        }
        private int _score;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
            get { return _score; }
            set { _score = value; }
        }
        private int _rank;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Id, Level and Exp at tags 1 to 3, the common prefix of PlayerInfoReply, ItemListReply6 and
    /// StatusRecord. All three are required, so a fresh instance encodes to the six bytes 08 00 10
    /// 00 18 00 rather than to an empty payload.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class LevelInfo : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Id, Level and Exp at tags 1 to 3, a repeated RankEntry list at tag 4, then Gold and Score at
    /// 5 and 6. It shares the RankEntry element type with PlayerInfoReply, but at a different tag.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class ItemListReply6 : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        /// <summary>
        /// Never null, and filled through the getter during decoding. Each entry goes out as key (4
        /// &lt;&lt; 3) | 2 = 0x22, then a length varint, then the entry's own encoded fields.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> _items = new global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.RankingBoard.RankEntry> Items
        {
            get { return _items; }
        }

        private int _gold;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _score;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
            get { return _score; }
            set { _score = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result, Id, Level and Exp at tags 1 to 4, the same as ResultReply7's first four tags.
    /// Decoding a ResultReply7 payload as this type keeps those four values and sends tags 5 to 8
    /// to the extension holder.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class ResultLevelReply : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Just Id at tag 1 and Level at tag 2, both required. Id 3 with Level 0 encodes as 08 03 10
    /// 00.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class IdLevelInfo : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result, Id and Level at tags 1 to 3: IdLevelInfo with the RET result placed in front. That
    /// shifts Id and Level to tags 2 and 3, so the two types read each other's bytes differently.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class ResultLevelStatus : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single required Id at tag 1. Id 150 encodes as 08 96 01. Id -1 becomes 08 followed by nine
    /// FF bytes and a final 01, ten bytes of varint, because TwosComplement sign-extends the value
    /// instead of zigzagging it.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class IdRequest2 : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result at tag 1 and Id at tag 2, both required; the smallest of the replies that carry a
    /// result.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class ResultIdReply : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The widest contract here, with eighteen tags. It mixes required scalars, a ulong at tag 3,
    /// and five repeated lists of nested contracts at tags 6, 7, 8, 13 and 14. Lists and scalars
    /// interleave by tag, and protobuf-net writes them in ascending tag order. Tags 16 to 18 need
    /// two-byte keys, because a key above 127 spills into a second varint byte.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class PlayerSyncReply : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private bool _isOnline;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsOnline
        {
            get { return _isOnline; }
            set { _isOnline = value; }
        }
        /// <summary>
        /// Seed is an unsigned 64-bit varint. A Seed of 300 encodes as 18 AC 02 after the tag-3
        /// key, while any value of 2^63 or more needs the full ten bytes.
        /// </summary>
        private ulong _seed;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Seed
        {
            get { return _seed; }
            set { _seed = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        /// <summary>
        /// Members uses the MemberRecord type nested in this class. Each member is a
        /// length-delimited record with key (6 &lt;&lt; 3) | 2 = 0x32.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.PlayerSyncReply.MemberRecord> _members = new global::System.Collections.Generic.List<global::GameMessages.PlayerSyncReply.MemberRecord>();
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.PlayerSyncReply.MemberRecord> Members
        {
            get { return _members; }
        }

        /// <summary>
        /// Holds ServerTimeSync records at tag 7, key 0x3A. The field is readonly, so the list
        /// object is created once and never replaced.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.ServerTimeSync> _rewards = new global::System.Collections.Generic.List<global::GameMessages.ServerTimeSync>();
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.ServerTimeSync> Rewards
        {
            get { return _rewards; }
        }

        /// <summary>
        /// ExtraStats records at tag 8, written with key (8 &lt;&lt; 3) | 2 = 0x42.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.ExtraStats> _records = new global::System.Collections.Generic.List<global::GameMessages.ExtraStats>();
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.ExtraStats> Records
        {
            get { return _records; }
        }

        private int _gold;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private bool _isVip;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsVip
        {
            get { return _isVip; }
            set { _isVip = value; }
        }
        private int _score;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
            get { return _score; }
            set { _score = value; }
        }
        private int _rank;
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// ItemEntry records at tag 13. With wire type 2 the key is (13 &lt;&lt; 3) | 2 = 106,
        /// which still fits in the single byte 0x6A.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.ItemEntry> _queue = new global::System.Collections.Generic.List<global::GameMessages.ItemEntry>();
        [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.ItemEntry> Queue
        {
            get { return _queue; }
        }

        /// <summary>
        /// UnitInfo2 records at tag 14, key (14 &lt;&lt; 3) | 2 = 0x72.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.UnitInfo2> _tasks = new global::System.Collections.Generic.List<global::GameMessages.UnitInfo2>();
        [global::ProtoBuf.ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.UnitInfo2> Tasks
        {
            get { return _tasks; }
        }

        private int _stamina;
        /// <summary>
        /// Stamina at tag 15 has key (15 &lt;&lt; 3) | 0 = 120, the largest single-byte key in this
        /// contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        private int _energy;
        /// <summary>
        /// Energy at tag 16 gets key (16 &lt;&lt; 3) | 0 = 128, which no longer fits in seven bits
        /// and is written as the two bytes 80 01. Honor and Prestige, at tags 17 and 18, likewise
        /// take 88 01 and 90 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Energy
        {
            get { return _energy; }
            set { _energy = value; }
        }
        private int _honor;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Honor
        {
            get { return _honor; }
            set { _honor = value; }
        }
        private int _prestige;
        [global::ProtoBuf.ProtoMember(18, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Prestige
        {
            get { return _prestige; }
            set { _prestige = value; }
        }

        /// <summary>
        /// Element type of the Members list, with its own tag space starting again at 1. Name is a
        /// required string at tag 1, written as key 0x0A, a length varint, then the UTF-8 bytes, so
        /// a three-character ASCII name costs five bytes. Seven ints follow at tags 2 to 8.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public sealed class MemberRecord : global::ProtoBuf.IExtensible
        {
            private string _name;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
            private int _id;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Id
            {
                get { return _id; }
                set { _id = value; }
            }
            private int _level;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _exp;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Exp
            {
                get { return _exp; }
                set { _exp = value; }
            }
            private int _gold;
            [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Gold
            {
                get { return _gold; }
                set { _gold = value; }
            }
            private int _score;
            [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Score
            {
                get { return _score; }
                set { _score = value; }
            }
            private int _rank;
            [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Rank
            {
                get { return _rank; }
                set { _rank = value; }
            }
            private int _stamina;
            [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int Stamina
            {
                get { return _stamina; }
                set { _stamina = value; }
            }
            /// <summary>
            /// Each MemberRecord keeps its own holder. Unknown fields found inside a member
            /// therefore stay with that member, not with the enclosing reply.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Part of the outer PlayerSyncReply even though it is declared after the nested type. Its
        /// position in the source has no effect on the wire, which follows tags only.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result and Id at tags 1 and 2, then a required ulong Timestamp at tag 3, encoded as a plain
    /// unsigned varint whose length grows with the value, up to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class ResultTimestampReply : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private ulong _timestamp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Id and Level at tags 1 and 2, a repeated int list at tag 3, then Exp and Gold at tags 4 and
    /// 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class IdListReply : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// The member has no IsPacked, so the list is written unpacked and every element repeats
        /// the key: Ids [5, 7] encode as 18 05 18 07. An empty list emits nothing, and decoding
        /// appends each value to this never-null list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _ids = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Ids
        {
            get { return _ids; }
        }

        private int _exp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _gold;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same members as IdListReply, with Result inserted at tag 1, which moves each of them up one
    /// tag, plus Rank at tag 7. The two types therefore do not decode each other's bytes field for
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class ResultIdListReply : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// Unpacked as in IdListReply, but at tag 4, so Ids [5, 7] encode as 20 05 20 07.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _ids = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Ids
        {
            get { return _ids; }
        }

        private int _exp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _gold;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _rank;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Eight required scalars, Id through Stamina at tags 1 to 8, with IsVip as the only bool, at
    /// tag 6. It is the element type of both StatusListReply and ResultStatusListReply.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class StatusRecord : global::ProtoBuf.IExtensible
    {
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _gold;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _score;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Score
        {
            get { return _score; }
            set { _score = value; }
        }
        /// <summary>
        /// IsVip at tag 6 has key 0x30, the same key IsOnline uses in ResultReply7.
        /// </summary>
        private bool _isVip;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool IsVip
        {
            get { return _isVip; }
            set { _isVip = value; }
        }
        private int _rank;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private int _stamina;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Stamina
        {
            get { return _stamina; }
            set { _stamina = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only a list of StatusRecord at tag 1. With no required member, an instance with an empty
    /// list encodes to zero bytes, and decoding an empty payload gives an empty list, not null.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class StatusListReply : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each record is written as 0A, then a length varint, then that record's eight fields.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.StatusRecord> _items = new global::System.Collections.Generic.List<global::GameMessages.StatusRecord>();
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.StatusRecord> Items
        {
            get { return _items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The same list moved to tag 2, behind a required Result at tag 1. Even an empty list
    /// therefore produces a payload that starts with key 0x08.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public sealed class ResultStatusListReply : global::ProtoBuf.IExtensible
    {
        private GameProtocol.RET _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public GameProtocol.RET Result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Records here use key (2 &lt;&lt; 3) | 2 = 0x12, so the tag-1 list bytes of
        /// StatusListReply do not line up with this member.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GameMessages.StatusRecord> _items = new global::System.Collections.Generic.List<global::GameMessages.StatusRecord>();
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GameMessages.StatusRecord> Items
        {
            get { return _items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
