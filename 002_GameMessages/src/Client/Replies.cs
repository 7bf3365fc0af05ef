using System.Collections.Generic;

namespace GameProtocol
{
    // The client's replies and server pushes, as GamePacketRecvDef registers and reads them.
    // protobuf-net contracts: tags follow the order in which the client first touches each member.
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_EDIT_BUILDING_RES : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only the tag number travels on the wire, so a property can be renamed freely, but a
        /// changed number makes this class read a different field. Most replies here put the result
        /// code at tag 1. SNMoveBuildingResponse, SSellBuildingResponse, SNPacketRetryBuildResponse
        /// and SNPacketUpgradeBuildingResponse put it at tag 3, and SSearchEnemyResponse at tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public RET m_enCode { get; set; }
        /// <summary>
        /// Stays null until protobuf-net meets a tag this class does not declare, or until a caller
        /// asks for the extension with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Every contract in this file routes unknown tags through this method into
        /// extensionObject. A field the sender adds later therefore survives a read and is written
        /// back unchanged if the object is serialized again. Without the IExtensible implementation
        /// such fields would be dropped silently. Storage is created only when createIfMissing is
        /// true, so a message carrying only declared tags never allocates it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries a __PVE_PLAYER_DATA__ at tag 2. PROTOCOL_SN_READY_PVE_WAR_RES carries the same type
    /// at tag 3, so the tag, not the type, identifies the field.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_END_PVE_WAR_RES : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// If a scalar tag arrives more than once, the later value overwrites the earlier.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public RET m_enCode { get; set; }
        /// <summary>
        /// A message-typed member stays null when its tag is absent, so check it before use. If the
        /// tag arrives twice, the second occurrence is merged into the existing object instead of
        /// replacing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public __PVE_PLAYER_DATA__ m_stGetResource { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// End-of-PvE result. The lists at tags 2 to 4 read as empty when none are sent,
    /// m_stGetChestItemInfo at tag 5 is null in that case, and the two ints default to 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_END_PVE_WAR_RESULT_RES : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET m_enCode { get; set; }
        /// <summary>
        /// Get-only list, so protobuf-net fills this instance in place. It is never null and reads
        /// as empty when the server sends no items. Deserializing into an object that already holds
        /// items appends to them rather than replacing them, so merge only into a fresh instance
        /// unless appending is wanted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public List<PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListPveAdviceItemDataRecord> m_stListPveAdviceItemData { get; } = new List<PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListPveAdviceItemDataRecord>();
        [global::ProtoBuf.ProtoMember(3)] public List<PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListAcquiredBuildingTypeRecord> m_stListAcquiredBuildingType { get; } = new List<PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListAcquiredBuildingTypeRecord>();
        [global::ProtoBuf.ProtoMember(4)] public List<PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListEndPveWarHeroRecord> m_stListEndPveWarHero { get; } = new List<PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stListEndPveWarHeroRecord>();
        [global::ProtoBuf.ProtoMember(5)] public PROTOCOL_SN_END_PVE_WAR_RESULT_RES.m_stGetChestItemInfoRecord m_stGetChestItemInfo { get; set; }
        /// <summary>
        /// TwosComplement is a plain varint. Values 0 to 127 take one byte, but any negative int is
        /// sign-extended to ten bytes: -1 costs ten bytes here where ZigZag would cost one. The
        /// DataFormat is part of the wire contract and must match the sender's encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iGetWishGachaToken { get; set; }
        /// <summary>
        /// Zero is the default and protobuf-net does not write it. A reply carrying 0 and a reply
        /// without the field therefore read the same, and 0 cannot mark "sent but empty".
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iKingdomLevel { get; set; }
        /// <summary>
        /// Nested record tags start again at 1 and are independent of the outer message's tags.
        /// Only the outer tag says which list an element belongs to.
        /// </summary>
        [global::ProtoBuf.ProtoContract]
        public sealed class m_stListPveAdviceItemDataRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iItemSerialID { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iTargetObjectID { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class m_stListAcquiredBuildingTypeRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// m_enAcquiredBuildingTypeId is a plain int on the wire. Whatever number the server
            /// sends is kept as is; nothing here limits it to a declared set of values.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_enAcquiredBuildingTypeId { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iAcquiredBuildingTypeCnt { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class m_stListEndPveWarHeroRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iGachaItemID { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iLevel { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iExp { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// This record and PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND.m_stListGachaItemRecord share
        /// member names but not tags. Here m_enKind is tag 1 and m_enGroup tag 3. There m_bIsBonus
        /// is tag 1, m_enGroup tag 3, m_enKind tag 4, and level and object id shift up by one.
        /// Copying between the two has to go by name, not by tag.
        /// </summary>
        [global::ProtoBuf.ProtoContract]
        public sealed class m_stGetChestItemInfoRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_enKind { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iSerialID { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_enGroup { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iLevel { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iObjid { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Push whose only member is a list. An empty list serializes to zero bytes, so a push with no
    /// items cannot be told apart from an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND.m_stListGachaItemRecord> m_stListGachaItem { get; } = new List<PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND.m_stListGachaItemRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class m_stListGachaItemRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A bool is a one-byte varint; false is the default and not written, so absent reads
            /// as false.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1)] public bool m_bIsBonus { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iSerialID { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_enGroup { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_enKind { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iLevel { get; set; }
            [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iObjid { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Reply with a result code and a list of an outside type; the list reads as empty when the
    /// server sends none.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET m_enCode { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<__CLEAR_PVE_ATTACK_MAP_DATA__> m_stListClearMapInfo { get; } = new List<__CLEAR_PVE_ATTACK_MAP_DATA__>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Nine scalar ints follow the code. Any id the server leaves at 0 is not on the wire, so an id
    /// of 0 and an absent id read the same.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_PROCESS_GEM_RES : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET m_enCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iTargetObjectID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iTargetObjectSerialID { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iGetGemReqAddRoundID { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iGetGemReqAddRoundNum { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iTargetObjectTypeID { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iGetReqAddRoundID { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iReqTargetObjectID { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iTargetItemID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Both m_iMapValue and m_iEvtLootUpRate are plain ints; a negative rate would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_READY_PVE_WAR_RES : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET m_enCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iMapID { get; set; }
        /// <summary>
        /// Null when absent. It is the same type as m_stGetResource in PROTOCOL_SN_END_PVE_WAR_RES,
        /// but at a different tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)] public __PVE_PLAYER_DATA__ m_stPvePlayerInfo { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iMapValue { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iEvtLootUpRate { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Gold and lumber caps and a serial follow the result code; each reads 0 when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_START_PVE_WAR_RES : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET m_enCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iMaxChoiceGold { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iMaxChoiceLumber { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iSerialID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SEndFriendResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// SNPlayer travels at tag 1 in SEndFriendResponse, SEndReplayResponse, SEndWarResponse,
        /// SSearchFriendResponse, SVisitFriendResponse and SSearchEnemyResponse, so a change to
        /// SNPlayer changes all six payloads. It is null when the server omits it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public SNPlayer Work { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SEndReplayResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public SNPlayer Work { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SEndWarResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public SNPlayer Work { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// ConsumedHero and Buildings at tags 2 and 3 are filled in place. The three Add* ints after
    /// them read 0 when the server omits them.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SEndWarResultResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Ret { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<SEndWarResultResponse.ConsumedHeroRecord> ConsumedHero { get; } = new List<SEndWarResultResponse.ConsumedHeroRecord>();
        [global::ProtoBuf.ProtoMember(3)] public List<SEndWarResultResponse.BuildingsRecord> Buildings { get; } = new List<SEndWarResultResponse.BuildingsRecord>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddGachaToken { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddResource { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddPower { get; set; }
        [global::ProtoBuf.ProtoContract]
        public sealed class ConsumedHeroRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GachaitemId { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int HpPoint { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Exp { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class BuildingsRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Objtype { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LocInfoCnt { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Only member is the friends list, so an empty list and an empty message are the same bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SFriendListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<SFriendListResponse.FriendsRecord> Friends { get; } = new List<SFriendListResponse.FriendsRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class FriendsRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// A ulong varint takes one byte up to 127 and up to ten bytes for the full 64-bit
            /// range.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong Userdbkey { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Result code at tag 3, after the ids; readers that expect the code at tag 1 would instead
    /// find the ulong PlayerId there.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SMoveBuildingResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// PlayerId is a ulong here and in SSellBuildingResponse but an int in
        /// SResourceCollectResponse. Ids larger than int.MaxValue fit only in the ulong fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong PlayerId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public RET Ret { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Battle list: a flag, a count, and per-battle records of twenty-one tags. Only tags 1 to 15
    /// get one-byte keys.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNBattleListResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// false is not written, so a reply without this tag reads as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public bool isAttacker { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int unreadBattle { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<SNBattleListResponse.battleInfoRecord> battleInfo { get; } = new List<SNBattleListResponse.battleInfoRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class battleInfoRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int index { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int dateCreated { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int dueTime { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int userID { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int battleSeed { get; set; }
            [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int goldLooted { get; set; }
            [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int wanLooted { get; set; }
            [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int honorPoint { get; set; }
            [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int dissectCampNum { get; set; }
            [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int addedGold { get; set; }
            [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int addedWood { get; set; }
            [global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int USERHP { get; set; }
            [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int maxLevel { get; set; }
            [global::ProtoBuf.ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int userLevel { get; set; }
            [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int worldID { get; set; }
            /// <summary>
            /// From tag 16 on, the field key needs two bytes. The key is tag &lt;&lt; 3 | wire
            /// type, so tag 15 with a varint gives 120, which fits in one byte, while tag 16 gives
            /// 128, which needs two. Each of tags 16 to 21 costs one extra byte per occurrence.
            /// </summary>
            [global::ProtoBuf.ProtoMember(16, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int objTypeID { get; set; }
            [global::ProtoBuf.ProtoMember(17, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int secondTypeID { get; set; }
            /// <summary>
            /// usedUnits and remainUnits share unitRecord and differ only by tag, 18 versus 19.
            /// Swapping the numbers would swap the two lists silently.
            /// </summary>
            [global::ProtoBuf.ProtoMember(18)] public List<SNBattleListResponse.battleInfoRecord.unitRecord> usedUnits { get; } = new List<SNBattleListResponse.battleInfoRecord.unitRecord>();
            [global::ProtoBuf.ProtoMember(19)] public List<SNBattleListResponse.battleInfoRecord.unitRecord> remainUnits { get; } = new List<SNBattleListResponse.battleInfoRecord.unitRecord>();
            [global::ProtoBuf.ProtoMember(20, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int multaJjongUsed { get; set; }
            /// <summary>
            /// A string stays null when the tag is absent; an empty string sent on purpose reads as
            /// "".
            /// </summary>
            [global::ProtoBuf.ProtoMember(21)] public string playerName { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            [global::ProtoBuf.ProtoContract]
            public sealed class unitRecord : global::ProtoBuf.IExtensible
            {
                [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int level { get; set; }
                [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int unitTypeID { get; set; }
                [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int num { get; set; }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// All eight fields are numbers; the code at tag 1 is an int, not RET.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNBuildingEnchantResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This result code is a plain int rather than RET, read as a signed varint; a negative
        /// code costs ten bytes. The same holds for ret in SNBuyCashShieldResponse,
        /// SNChatListResponse, SNEndHeroSleepResponse, the three SNEnvObject replies, the three
        /// SNHeroBuffSkill replies, SNImmediatelyHeroSleepResponse and
        /// SNReduceTimeMultiItemResponse. Code comparing it with RET values needs a conversion.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int resource { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_uid { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_server_id { get; set; }
        /// <summary>
        /// gacha_item_uid is a ulong here but an int in SNSetUnitServerSend.SetItem; values above
        /// int.MaxValue fit only here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong gacha_item_uid { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int enchant_count { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int update_server_id { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int update_object_type { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Withdraw reply: RET code plus a list that reads as empty when no new items come back.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNBuildingWithdrawResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<SNBuildingWithdrawResponse.listNewInventoryItemRecord> listNewInventoryItem { get; } = new List<SNBuildingWithdrawResponse.listNewInventoryItemRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class listNewInventoryItemRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// nGachaUID is an int here but a ulong in SNoEndWarResultResponse's destroy and
            /// town-hall records.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nGachaUID { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nKind { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nType { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nLevel { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nX { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Two ints: an int code and shield_time, which reads 0 when the server omits it.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNBuyCashShieldResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int shield_time { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// RET code then four int ids; each id reads 0 if not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNCancelBuildBuildingResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int destObjectTypeID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int objectTypeID { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int itemSN { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int objectID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The four change-AI-object replies share RetCode at tag 1 but place BaseItemObjectId at
    /// different tags: 2 here and in SNChangeAIObjectResponse, 5 in SNEndChangeAIObjectResponse and
    /// 6 in SNImmediatelyChangeAIObjectResponse. Code handling them together must read by property.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNCancelChangeAIObjectResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET RetCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BaseItemObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BaseItemObjectType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CancelUsingItemObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BackupItemObjectId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNCancelUpgradeGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_item_serial { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int continent { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int item_id { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public bool isFinish { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int next_item_id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Besides the ids, RewardItems at tag 7 is filled in place and reads as empty when there are
    /// no rewards.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNChangeAIObjectResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET RetCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BaseItemObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BaseItemObjectType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int NewUsingItemObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int NewUsingItemObjectType { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReplaceItemObjectId { get; set; }
        /// <summary>
        /// RewardItemsRecord matches the four tags of the NewItemRecord types in
        /// SNShopBuyItemResponse and SNGradeUpGachaItemResponse, and adds ItemCount at tag 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7)] public List<SNChangeAIObjectResponse.RewardItemsRecord> RewardItems { get; } = new List<SNChangeAIObjectResponse.RewardItemsRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class RewardItemsRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemObjectId { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemObjectGroup { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemObjectType { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemObjectTypeVariable { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemCount { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Result here is a plain int, not RET, so it is compared as a number.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNChangeGuildStateServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Position { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int State { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// One RET at tag 1; any further field the server sends is kept in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNChatJoinResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNChatListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNChatMessageResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Thirteen tags: ints, two strings at 4 and 13, a float at 9 and a ulong at 12. Each uses the
    /// encoding its type and DataFormat give it.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNChatMessageServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n084fed08b978af4d7d196a74 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n2b4c342f5433ebe591a1da77 { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne77b9a9ae9e30b0dbdb6f510 { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public string __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne52d9c508c502347344d8c07 { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __nca358758f6d27e6cf4527293 { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n67586e98fad27da0b9968bc0 { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __nbeead77994cf573341ec17b5 { get; set; }
        /// <summary>
        /// A float without DataFormat is written as fixed32: always four bytes whatever the value,
        /// and read back bit for bit, NaN included.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9)] public float __n01ba4719c80b6fe911b091a7 { get; set; }
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __nef6cbd2161eaea7943ce8693 { get; set; }
        [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int iRoomID { get; set; }
        /// <summary>
        /// italker is a ulong varint, while talker at tag 13 is a string that stays null when
        /// absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong italker { get; set; }
        [global::ProtoBuf.ProtoMember(13)] public string talker { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNChatMoveResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        /// <summary>
        /// ichannel reads 0 when not sent, so channel 0 and an omitted channel are the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ichannel { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Declares no members. It serializes to zero bytes, and any field the server sends is kept
    /// only in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNCpiGiftServerSend : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Single list of SNDefenceResult; an empty list and an empty message are the same bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNDefenseResultResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<SNDefenseResultResponse.SNDefenceResult> listDefenceResult { get; } = new List<SNDefenseResultResponse.SNDefenceResult>();
        [global::ProtoBuf.ProtoContract]
        public sealed class __nbe6554d953b60391e44550af : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class SNDefenceResult : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tag 1 is a string and tag 2 an int. The declared types, not the names, fix how each
            /// is read, and a type change on either side breaks decoding of that field.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1)] public string nAttackerId { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nAttackerName { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nBuildingType { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nHonor { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nDurabilityAtack { get; set; }
            [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nTime { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Three independent lists after the code, each filled in place and empty when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNDirectEventListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<SNDirectEventListResponse.Event> EventList { get; } = new List<SNDirectEventListResponse.Event>();
        [global::ProtoBuf.ProtoMember(3)] public List<SNDirectEventListResponse.LoginComboReward> LoginComboRewardList { get; } = new List<SNDirectEventListResponse.LoginComboReward>();
        [global::ProtoBuf.ProtoMember(4)] public List<SNDirectEventListResponse.ShopDc> ShopDcList { get; } = new List<SNDirectEventListResponse.ShopDc>();
        [global::ProtoBuf.ProtoContract]
        public sealed class __n6f6fd8e92a9e76e81324d5db : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class __n80416d354a8d496f8fa74c5b : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class __nfdd13a0e89ad611dd149566d : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class Event : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EventId { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int StartTime { get; set; }
            /// <summary>
            /// Reward_1 is a string and stays null when absent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3)] public string Reward_1 { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class LoginComboReward : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RewardType { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Point { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Category { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ResourceName { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectType { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class ShopDc : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectType { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Tags 1 to 3 match SNEndUpgradeBuildingResponse. The upgrade reply adds three lists after
    /// them.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEndBuildBuildingResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BuildingFullID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BuildingTid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEndChangeAIObjectResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET RetCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int NewUsingItemObjectType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BaseItemObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int NewObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int NewObjectType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Same three int tags as SNImmediatelyHeroSleepResponse and SNEnvObjectRemoveResponse: ret,
    /// building_uid, building_server_id.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEndHeroSleepResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_uid { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_server_id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEndUnitBuildResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The three lists at tags 4 to 6 are filled in place; each element's tags restart at 1 inside
    /// its record.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEndUpgradeBuildingResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BuildingFullID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BuildingTid { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public List<SNEndUpgradeBuildingResponse.ArmyCampFullIDRecord> ArmyCampFullID { get; } = new List<SNEndUpgradeBuildingResponse.ArmyCampFullIDRecord>();
        [global::ProtoBuf.ProtoMember(5)] public List<SNEndUpgradeBuildingResponse.InvenItemFullIdRecord> InvenItemFullId { get; } = new List<SNEndUpgradeBuildingResponse.InvenItemFullIdRecord>();
        [global::ProtoBuf.ProtoMember(6)] public List<SNEndUpgradeBuildingResponse.ProducingReqRecord> ProducingReq { get; } = new List<SNEndUpgradeBuildingResponse.ProducingReqRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class __nc34a0b4e6f1297c63e046fcd : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class ArmyCampFullIDRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ArmyCampFullID { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ArmyCampTid { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RemainedTime { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ArmyCampState { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class InvenItemFullIdRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int InvenItemFullId { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int InvenItemExp { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class ProducingReqRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TroopFullID { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TroopID { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ProductionTime { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Same six tags and types as SNCancelUpgradeGachaItemResponse.
    /// SNImmediatelyUpgradeGachaItemResponse shares tags 1 to 4 and 6, names its tag 5 bool
    /// isCompletelyUpgradeFinish, and adds itemChangedBuildingID at tag 7.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEndUpgradeGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_item_serial { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int continent { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int item_id { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public bool isFinish { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int next_item_id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// No declared members: zero bytes on the wire, and any received field lives only in the
    /// extension object.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEndWarRewardResponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEndWithdrawResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eUnitID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eContinent { get; set; }
        /// <summary>
        /// The list sits at tag 4 between scalars 3 and 5. Declaration order does not matter on the
        /// wire, and readers accept the tags in any order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)] public List<SNEndWithdrawResponse.eGachaItemInfoRecord> eGachaItemInfo { get; } = new List<SNEndWithdrawResponse.eGachaItemInfoRecord>();
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eTargetBuildingID { get; set; }
        [global::ProtoBuf.ProtoContract]
        public sealed class eGachaItemInfoRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemAssetID { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemGroup { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemType { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PileSerial { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int No { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Seven int limits and rates after the code; each reads 0 when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEnemyStateResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int maxSize { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int unitTypeCount { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int maxGold { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int maxWood { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int maxGoldCastle { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int maxWoodCastle { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int lootUpRate { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEnvObjectCheckResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// building_uid sits at tag 3 here but at tag 2 in SNEnvObjectRemoveResponse, because
    /// shield_time takes tag 2 in this reply. It shares that position with SNBuyCashShieldResponse.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEnvObjectRemoveCompleteResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int shield_time { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_uid { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_server_id { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int resource_type { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int reward_amount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEnvObjectRemoveResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_uid { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_server_id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Nine fields, all ints after the code; IsoID here is an int, while SNRewardMedalServerSend
    /// carries IsoObjID as a ulong.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEquipBuildingEnchantGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LocationID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Item { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int IsoID { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectGroup { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Channel { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SameSlotItemID { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int IsoOwner { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// This message and SNEventStartServerSend each carry one int EventId at tag 1, so their bytes
    /// are identical for the same id. The type to read must be decided before decoding.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEventEndServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EventId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// No declared members: it serializes to zero bytes, and anything received is held in the
    /// extension object.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEventStartRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// One int EventId at tag 1; the bytes match SNEventEndServerSend for the same id.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEventStartServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EventId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Single int at tag 1, read as 0 when the server omits it.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNForceLogoutServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UserOut { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// FullID, OldObjType and NewObjType are ints; equal old and new types read exactly as sent,
    /// including both 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGachaItemUpExpResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FullID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int OldObjType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int NewObjType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Only member is an int list, so an empty list is an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGetChatRoomIdServerSend : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A List&lt;int&gt; without IsPacked is written with its own key per element, so three ids
        /// cost three key bytes plus their varints. A negative id takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public List<int> RoomId { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// List holds plain ints at tag 2 written one key per element.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGetFriendsGameInfoResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> List { get; } = new List<int>();
        [global::ProtoBuf.ProtoContract]
        public sealed class __na8cb50bcfab3e40c0b1e5c89 : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Each list element carries nested Guild and Boss records that can be null independently.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGetMyGuildLeagueResonse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TotalLeageGuildCnt { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RemainLeagueTime { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MyLeagueState { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public List<SNGetMyGuildLeagueResonse.ListRecord> List { get; } = new List<SNGetMyGuildLeagueResonse.ListRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class __n6ad5e2ca49baf38ed23255a6 : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class ListRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Guild and Boss are message-typed and each stays null when its tag is absent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1)] public SNGetMyGuildLeagueResonse.ListRecord.GuildRecord Guild { get; set; }
            [global::ProtoBuf.ProtoMember(2)] public SNGetMyGuildLeagueResonse.ListRecord.BossRecord Boss { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MemberCnt { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Ranking { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ChangeRanking { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            [global::ProtoBuf.ProtoContract]
            public sealed class GuildRecord : global::ProtoBuf.IExtensible
            {
                [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
                [global::ProtoBuf.ProtoMember(2)] public string GuildName { get; set; }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
            [global::ProtoBuf.ProtoContract]
            public sealed class BossRecord : global::ProtoBuf.IExtensible
            {
                [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
                /// <summary>
                /// UserId is a ulong varint of up to ten bytes.
                /// </summary>
                [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong UserId { get; set; }
                [global::ProtoBuf.ProtoMember(3)] public string Nickname { get; set; }
                [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Emblem { get; set; }
                [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CharacterType { get; set; }
                [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SkinType { get; set; }
                private global::ProtoBuf.IExtension extensionObject;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Declares no members: zero bytes on the wire; any field sent lands in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGetRemainedCashServerSend : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// MapID is an int and MapData raw bytes; only MapData can be null.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGetServerPveMapResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MapID { get; set; }
        /// <summary>
        /// The byte array is length-delimited and stays null when the tag is absent. Both null and
        /// a zero-length array have to be handled before the map data is parsed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)] public byte[] MapData { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// NewItem at tag 6 sits between scalars and stays null when absent; Sid follows at tag 7.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGradeUpGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET RetCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectGroup { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int NeedConsumeItemSid { get; set; }
        /// <summary>
        /// Null when absent, so check it before reading its ids.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)] public SNGradeUpGachaItemResponse.NewItemRecord NewItem { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Sid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoContract]
        public sealed class NewItemRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemObjectId { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemObjectGroup { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemObjectType { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemObjectTypeVariable { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    /// <summary>
    /// Same four tags and types as SNGuildInviteAcceptServerSendResponse: RET, int, int, string.
    /// SNGuildSimpleInfoResponse repeats them and adds an int at tag 5. Their bytes can be
    /// identical, so which class to read into has to come from outside the payload.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildApprovalServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nGuildUniqueKey { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n084fed08b978af4d7d196a74 { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public string sGuildName { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Tags 1 to 4 match SNGuildJoinResponse exactly. RemainGold at 5 and the member list at 6 are
    /// extra, and a join reader would keep them only in its extension object.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildCreateResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CurrMembers { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public string GuildName { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RemainGold { get; set; }
        [global::ProtoBuf.ProtoMember(6)] public List<SNGuildCreateResponse.GuildMembersRecord> GuildMembers { get; } = new List<SNGuildCreateResponse.GuildMembersRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class GuildMembersRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// FullID is a ulong varint, while ObjType and BuildingCnt are ints.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong FullID { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BuildingCnt { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildDelegateAuthorityResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildGrantAuthorityResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildInviteAcceptServerSendResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nGuildUniqueKey { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n084fed08b978af4d7d196a74 { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public string sGuildName { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildInviteResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildJoinResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CurrMembers { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public string GuildName { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildKickMemberResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildLeaveResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// RET code, guildId and four more ints at tags 3 to 6; each reads 0 when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildManagementResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int guildId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n67586e98fad27da0b9968bc0 { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n084fed08b978af4d7d196a74 { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne52d9c508c502347344d8c07 { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne77b9a9ae9e30b0dbdb6f510 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// GuildInfo is a message that may be null; the member list is never null.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildMemberListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        /// <summary>
        /// Null when the server omits it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public GuildInfo GuildInfo { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<SNGuildMemberListResponse.Member> GuildMembers { get; } = new List<SNGuildMemberListResponse.Member>();
        [global::ProtoBuf.ProtoContract]
        public sealed class Member : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// MemberName is read as an int, MemberDBKey as a string and MemberPos as a ulong. The
            /// declared types decide decoding, so code using these must follow them rather than the
            /// names.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MemberName { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MemberID { get; set; }
            [global::ProtoBuf.ProtoMember(3)] public string MemberDBKey { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong MemberPos { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BuildingCnt { get; set; }
            [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TotalPower { get; set; }
            [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MemberState { get; set; }
            [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AvgBuildLevels { get; set; }
            [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int DailyDonateCredit { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Ret here is a plain int rather than RET.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildMessageListServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Ret { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<SNGuildMessageListServerSend.SNGuildMessage> List { get; } = new List<SNGuildMessageListServerSend.SNGuildMessage>();
        [global::ProtoBuf.ProtoContract]
        public sealed class SNGuildMessage : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MsgType { get; set; }
            /// <summary>
            /// Text and Nickname are strings that stay null when absent.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3)] public string Text { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Time { get; set; }
            [global::ProtoBuf.ProtoMember(5)] public string Nickname { get; set; }
            [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Category { get; set; }
            [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Title { get; set; }
            [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Grade { get; set; }
            [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectId { get; set; }
            [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectType { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildRandomListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        /// <summary>
        /// Declared with the same twelve tags and types as SNGuildSearchListResponse.GuildsRecord,
        /// but as a separate CLR type. A change to one is not picked up by the other, and instances
        /// do not convert between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public List<SNGuildRandomListResponse.GuildsRecord> Guilds { get; } = new List<SNGuildRandomListResponse.GuildsRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class GuildsRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1)] public string GuildName { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildID { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LeaderID { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int JoinMethod { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int JoinCond { get; set; }
            [global::ProtoBuf.ProtoMember(6)] public string LeaderName { get; set; }
            [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CurrMembers { get; set; }
            [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MaxMembers { get; set; }
            [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TotalPower { get; set; }
            [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AvgBuildLevels { get; set; }
            [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LeagueType { get; set; }
            /// <summary>
            /// Tag 15 follows tag 11. If tags 12 to 14 arrive, they land in the extension object
            /// rather than in a property, and a property added for one of them must use that exact
            /// number. The same gap exists in SNGuildSearchListResponse.GuildsRecord.
            /// </summary>
            [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildInconType { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Rank entries are an outside type; the list reads as empty when none are sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildRankingListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int remainTime { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<__n662bb6846ad57116d123d130> guildRankInfos { get; } = new List<__n662bb6846ad57116d123d130>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The single member is message-typed and null when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildReceiveTroopServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public __nee9040f65c341855e070ff43 __ndbc1b4c900ffe48d575b5da5 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Same twelve-tag record layout as SNGuildRandomListResponse, declared separately.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildSearchListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<SNGuildSearchListResponse.GuildsRecord> Guilds { get; } = new List<SNGuildSearchListResponse.GuildsRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class GuildsRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1)] public string GuildName { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildID { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LeaderID { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int JoinMethod { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int JoinCond { get; set; }
            [global::ProtoBuf.ProtoMember(6)] public string LeaderName { get; set; }
            [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CurrMembers { get; set; }
            [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MaxMembers { get; set; }
            [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TotalPower { get; set; }
            [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AvgBuildLevels { get; set; }
            [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LeagueType { get; set; }
            [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildInconType { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// RET code, three ints and the silos list at tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildSendTroopResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne52d9c508c502347344d8c07 { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne77b9a9ae9e30b0dbdb6f510 { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n67586e98fad27da0b9968bc0 { get; set; }
        /// <summary>
        /// SilosCheck.SilosInfo lists appear in several replies under different tags. The tag is 5
        /// here and in SNMailConfirmResponse, SNPurchaseResourceResponse and
        /// SResourceCollectResponse, 6 in SNSellGachaItemResponse and 7 in SSellBuildingResponse.
        /// The element type is shared but the tag is not, so a shared reader has to be given the
        /// property, not a tag number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)] public List<SilosCheck.SilosInfo> silos { get; } = new List<SilosCheck.SilosInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildSendTroopServerSend : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 is a plain int here, while SNGuildSendTroopResponse declares a property of the
        /// same name at tag 1 as RET. The two cannot share a reader by name alone.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne77b9a9ae9e30b0dbdb6f510 { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong nSender { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Tags 1 to 4 match SNGuildApprovalServerSend; the extra int at tag 5 is kept in the extension
    /// object by a reader of that class.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildSimpleInfoResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nGuildUniqueKey { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n084fed08b978af4d7d196a74 { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public string sGuildName { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne52d9c508c502347344d8c07 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildUnitSendTroopResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemPosID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int HabitatUnitType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildVisitPlayerResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// hero_gacha_item_uid is a ulong, as in SNHeroBuffSkillEquipResponse, while
    /// SNHeroBuffSkillEnchantResponse carries its uids as ints.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNHeroBuffSkillClearResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong hero_gacha_item_uid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNHeroBuffSkillEnchantResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int resource { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eat_item_uid { get; set; }
        /// <summary>
        /// false is not written, so absent reads as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)] public bool is_new_eat_item { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eat_gacha_item_uid { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int food_gacha_item_uid { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int after_gacha_item_uid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Three ulong uids and a bool at tag 5; the bool reads false when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNHeroBuffSkillEquipResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong hero_gacha_item_uid { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong recent_buff_skill_uid { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong buff_skill_uid { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public bool new_buff_skill_uid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNHeroListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Three lists of outside types at tags 5 to 7, each filled in place and empty when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNImmediatelyBuildBuildingResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong buildingID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int worldID { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public bool isBuilt { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public List<ObjectRespawnAction> respawnCampList { get; } = new List<ObjectRespawnAction>();
        [global::ProtoBuf.ProtoMember(6)] public List<UseTimeItemData> temporaryIAPItemList { get; } = new List<UseTimeItemData>();
        [global::ProtoBuf.ProtoMember(7)] public List<ObjProductItemData> updateUnitCount { get; } = new List<ObjProductItemData>();
        [global::ProtoBuf.ProtoContract]
        public sealed class __n1d862ab0c2c6246bdfa5a7e5 : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// MyDiamond at tag 2 is an int and reads 0 if not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNImmediatelyChangeAIObjectResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET RetCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MyDiamond { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UsingItemSid { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectType { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BaseItemObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int NewObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int NewObjectType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNImmediatelyHeroSleepResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_uid { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_server_id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Cash reads 0 when the server omits it.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNImmediatelyUnitBuildResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Cash { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Seven tags; see SNEndUpgradeGachaItemResponse for how it lines up with the other upgrade
    /// replies.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNImmediatelyUpgradeGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_item_serial { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int continent { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int item_id { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public bool isCompletelyUpgradeFinish { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int next_item_id { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int itemChangedBuildingID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// InviteCnt reads 0 when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNInviteFriendResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int InviteCnt { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Five ints, each 0 when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNLevelupNoticeServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TableID { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MailType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EventType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EventRewardType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MailID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Mail entries are an outside type; the list reads as empty when none are sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNMailBoxListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<__n1e2eadba7fb98449151906ce> mailInfos { get; } = new List<__n1e2eadba7fb98449151906ce>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNMailConfirmResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        /// <summary>
        /// mailId is a ulong varint, cash and the tag 4 value are ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong mailId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int cash { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n084fed08b978af4d7d196a74 { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public List<SilosCheck.SilosInfo> silos { get; } = new List<SilosCheck.SilosInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// ObjectId at tag 6 is a ulong; the five ints before it read 0 when omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNMailEventRewardServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MailType { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EventId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SenderId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AbilityUp { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Point { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong ObjectId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// No declared members: zero bytes on the wire, and any received field is held in the extension
    /// object.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNMissionCompleteServerSend : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The mission list reads as empty when none are sent; each Mission has five int tags.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNMissionListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<SNMissionListResponse.Mission> List { get; } = new List<SNMissionListResponse.Mission>();
        [global::ProtoBuf.ProtoContract]
        public sealed class Mission : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MissionType { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int StepGroup { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Step { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Completed { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int State { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNMissionRewardResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        /// <summary>
        /// MissionRecord repeats the five tags of SNMissionListResponse.Mission and adds
        /// CompleteKind at tag 6. A Mission read from a MissionRecord payload keeps tag 6 in its
        /// extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public SNMissionRewardResponse.MissionRecord Mission { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RewardType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Point { get; set; }
        [global::ProtoBuf.ProtoContract]
        public sealed class MissionRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MissionType { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int StepGroup { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Step { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Completed { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int State { get; set; }
            [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CompleteKind { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNMoveMultiWallResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNNewMailNotifyServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// errorCode here is an int at tag 2, not RET at tag 1; objectId and ownerAccountId are ulong.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketBuildBuildingResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong objectId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int errorCode { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong ownerAccountId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int level { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int robotStorageUniqueId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Same shape as SNPacketUpgradeEnd, a single ulong at tag 1. The payload alone does not say
    /// which of the two it is.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketBuildEnd : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong objectUniqueId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// No declared members: zero bytes on the wire, with anything received held in the extension
    /// object.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketBuildHeroResponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Single RET at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketCheat : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET errorCode { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The replay payload at tag 3 is message-typed and null when absent; isAttack reads false in
    /// that case too.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketLoadReplayResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET errorCode { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public bool isAttack { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public __nc3cc23dd4a7202e19f344b6a m_ReplayData { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// errorCode at tag 3, after dbId and uniqueId.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketRetryBuildResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong dbId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int uniqueId { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public RET errorCode { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Ulong db ids alternate with int unique ids; their widths differ, so they cannot be swapped.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketUnitChildObject : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong unitObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int unitObjectUniqueId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong childDbId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int childObjectUniqueId { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int level { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// errorCode at tag 3; beforeType and aftertype are ints that read 0 when omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketUpgradeBuildingResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong buildingUniqueId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ownerId { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public RET errorCode { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int beforeType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int aftertype { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Same single-ulong shape as SNPacketBuildEnd.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketUpgradeEnd : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong objectUniqueId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketUpgradeUnitResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET errorCode { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// No declared members: zero bytes on the wire, and any received field is held in the extension
    /// object.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPing : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Player payload reused by several replies. info and query are message-typed and null when
    /// absent, while shopCoolTimes is never null.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPlayer : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int pveModeCode { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public string nick { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<SNPlayer.shopCoolTimesRecord> shopCoolTimes { get; } = new List<SNPlayer.shopCoolTimesRecord>();
        /// <summary>
        /// Null when the server omits it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)] public ZoneInfoAck info { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public SNPlayer.QueryRecord query { get; set; }
        [global::ProtoBuf.ProtoContract]
        public sealed class shopCoolTimesRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int itemType { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Expiredtime { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoContract]
        public sealed class QueryRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// playerDbKey is a ulong varint of up to ten bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong playerDbKey { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    /// <summary>
    /// Rank entries are an outside type; the list reads as empty when none are sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPlayerRankingListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<__n8553b42f632bfb7fa1f436ce> playerRankInfos { get; } = new List<__n8553b42f632bfb7fa1f436ce>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Eleven int tags after the code; each reads 0 when omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNProcessGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_item_serial { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int continent { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int target_unit_id { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int offset_sub_item_id { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int offset_item_id { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int offset_cap { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int target_item_id { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int cap { get; set; }
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int target_sub_item_id { get; set; }
        [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int dinos_index { get; set; }
        [global::ProtoBuf.ProtoContract]
        public sealed class __ned84881810218c8698a054fd : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Single RET at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPurchaseCashResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// KeyUseCount and Cash read 0 when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPurchaseCashSuccessServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int KeyUseCount { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Cash { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// errorCode is RET at tag 1; the five ints after it read 0 when omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPurchaseGem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET errorCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int objectType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int itemUniqueId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int gem { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int buyType { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int cash { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Cash and Gacha read 0 when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPurchaseMedalResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Cash { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Gacha { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The silos list at tag 5 is filled in place.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPurchaseResourceResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET errorCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int cash { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int gemType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int count { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public List<SilosCheck.SilosInfo> silos { get; } = new List<SilosCheck.SilosInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Stamina and Cash read 0 when omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPurchaseStaminaResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Stamina { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Cash { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNRecvCpiGiftResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// item_uid is an int list written one key per element; the scalars read 0 when omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNReduceTimeMultiItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> item_uid { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int resource_type { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int used_resource_amount { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_uid { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_server_id { get; set; }
        /// <summary>
        /// As with other int millisecond fields, the ceiling is about 24.9 days (2,147,483,647 ms).
        /// A negative reduction would be sent as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int reduce_remained_millisec { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Six ints after the code, each 0 when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNReduceTimeResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int exp_item_id { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int target_item_id { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int target_item_count { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int targetUnitAssetID { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int continent { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int remainedTime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Nickname stays null when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNRegisterNicknameResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public string Nickname { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The list reads as empty when nothing was repaired.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNRepairTrapResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<SNRepairTrapResponse.ListRecord> List { get; } = new List<SNRepairTrapResponse.ListRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class ListRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectIndex { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RepairCount { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNResetPingPongTimeResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNResetTurorialResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// IsoObjID is a ulong, unlike the int IsoID fields elsewhere in this file.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNRewardMedalServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong IsoObjID { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int objectType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Medal { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Gacha { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The gacha results list is filled in place; nMyGachaToken reads 0 when omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNRunGachaResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<SNRunGachaResponse.SNGachaResult> listGachaResult { get; } = new List<SNRunGachaResponse.SNGachaResult>();
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nMyGachaToken { get; set; }
        [global::ProtoBuf.ProtoContract]
        public sealed class SNGachaResult : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// SNGachaResult and SNBuildingWithdrawResponse.listNewInventoryItemRecord carry the
            /// same five fields with tags 1 and 2 swapped. Here nKind is 1 and nUID 2; there
            /// nGachaUID is 1 and nKind 2.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nKind { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nUID { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nType { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nLevel { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nX { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// IsoID is an int list written one key per element.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNSNImmediatelyAllHeroSleepResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Cash { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<int> IsoID { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Single int at tag 1, read as 0 when omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNSearchChestItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int childBuilding { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The silos list at tag 6 is filled in place; the four ints read 0 when omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNSellGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eSellItemIDCount { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eGachaItemID { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eObjGroup { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eMineral_GN { get; set; }
        [global::ProtoBuf.ProtoMember(6)] public List<SilosCheck.SilosInfo> silos { get; } = new List<SilosCheck.SilosInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNSendPresentResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Five ints after the code; an id of 0 and an absent id read the same.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNServiceInCityMemberChange : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LeaveID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnterID { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnterGuildID { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnterGP { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnterGMS { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Notice stays null when absent; Channel reads 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNServiceInGameNoticeServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Channel { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public string Notice { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNSetCheckSumPveMapResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Only member is the item list, so an empty list is an empty message.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNSetUnitServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<SNSetUnitServerSend.SetItem> item { get; } = new List<SNSetUnitServerSend.SetItem>();
        [global::ProtoBuf.ProtoContract]
        public sealed class SetItem : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int object_uid { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int object_server_id { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int item_state { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int gacha_item_uid { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int unit_vehicle_type { get; set; }
            [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int object_type { get; set; }
            [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int speed { get; set; }
            [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int specific_type { get; set; }
            [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int use_count { get; set; }
            [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int sale_count { get; set; }
            /// <summary>
            /// An int of milliseconds tops out at 2,147,483,647, which is 2,147,483,647 /
            /// 86,400,000 or just under 24.9 days. A longer cooldown cannot be represented in this
            /// field.
            /// </summary>
            [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int cooldown_remained_millisec { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// NewItem is null when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNShopBuyItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET RetCode { get; set; }
        /// <summary>
        /// This NewItemRecord and SNGradeUpGachaItemResponse.NewItemRecord have identical tags 1 to
        /// 4 but are separate types. It stays null when absent, and IsNewObject reads false in that
        /// case as well as when false is sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public SNShopBuyItemResponse.NewItemRecord NewItem { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public bool IsNewObject { get; set; }
        [global::ProtoBuf.ProtoContract]
        public sealed class NewItemRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemObjectId { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemObjectGroup { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemObjectType { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemObjectTypeVariable { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNStartEditModeResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// CompleteTutorials is a ulong varint taking up to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNTutorialGetTypeResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong CompleteTutorials { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// No declared members: zero bytes on the wire, and any received field is held in the extension
    /// object.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNTutorialMaterialServerSend : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNTutorialStartTypeResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNUnitBuildResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNUnknownErrorCodeCheckResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNUpgradeBuidingEnchantItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<SNUpgradeBuidingEnchantItemResponse.ItemRecord> Item { get; } = new List<SNUpgradeBuidingEnchantItemResponse.ItemRecord>();
        [global::ProtoBuf.ProtoMember(3)] public SNUpgradeBuidingEnchantItemResponse.ChannelRecord Channel { get; set; }
        [global::ProtoBuf.ProtoContract]
        public sealed class ItemRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Item { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Group { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class ChannelRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Item { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Group { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Key { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// isImmediately at tag 5 reads false when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNUpgradeGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int offset_item_id { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int continent { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int src_item_id { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public bool isImmediately { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int target_item_id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// wallIds is an int list and tokens a list of an outside type; both are never null.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNUpgradeMultiWallResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> wallIds { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int wallType { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public List<AcquireToken> tokens { get; } = new List<AcquireToken>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// No declared members: zero bytes on the wire, with anything received held in the extension
    /// object.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNUpgradeUnitResponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Each ListRecord has nine tags; Nickname stays null when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNUserLeagueListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RemainLeagueTime { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<SNUserLeagueListResponse.ListRecord> List { get; } = new List<SNUserLeagueListResponse.ListRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class ListRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CharacterType { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SkinType { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SocialUid { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Ranking { get; set; }
            [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RankingChange { get; set; }
            [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Win { get; set; }
            [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int WinGap { get; set; }
            [global::ProtoBuf.ProtoMember(9)] public string Nickname { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Fifteen tags, the most of any reply here. acquireGacha at tag 2 may be null, while its seven
    /// lists are never null.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNoEndPveWarResultResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        /// <summary>
        /// Null when the server omits it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public SNoEndPveWarResultResponse.acquireGachaRecord acquireGacha { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<SNoEndPveWarResultResponse.objectCountersRecord> objectCounters { get; } = new List<SNoEndPveWarResultResponse.objectCountersRecord>();
        [global::ProtoBuf.ProtoMember(4)] public List<SNoEndPveWarResultResponse.heroHpsRecord> heroHps { get; } = new List<SNoEndPveWarResultResponse.heroHpsRecord>();
        [global::ProtoBuf.ProtoMember(5)] public List<SNoEndPveWarResultResponse.killCountsRecord> killCounts { get; } = new List<SNoEndPveWarResultResponse.killCountsRecord>();
        [global::ProtoBuf.ProtoMember(6)] public List<SNoEndPveWarResultResponse.usedHerosRecord> usedHeros { get; } = new List<SNoEndPveWarResultResponse.usedHerosRecord>();
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int idSeq { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int rankScore { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int score { get; set; }
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int battleTicket { get; set; }
        [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int acquiredToken { get; set; }
        [global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int protectedTime { get; set; }
        [global::ProtoBuf.ProtoMember(13)] public List<SNoEndPveWarResultResponse.armyCampsRecord> armyCamps { get; } = new List<SNoEndPveWarResultResponse.armyCampsRecord>();
        [global::ProtoBuf.ProtoMember(14)] public List<SNoEndPveWarResultResponse.heroCountsRecord> heroCounts { get; } = new List<SNoEndPveWarResultResponse.heroCountsRecord>();
        [global::ProtoBuf.ProtoMember(15)] public List<SNoEndPveWarResultResponse.produceUnitsRecord> produceUnits { get; } = new List<SNoEndPveWarResultResponse.produceUnitsRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class __nd68f7bf845d67f3870c38017 : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class __nf54b6bd467e5893e66a69e5e : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class acquireGachaRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int type { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int uid { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int group { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int level { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int exp { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class objectCountersRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// uid is a ulong here but an int in heroHpsRecord, usedHerosRecord and
            /// heroCountsRecord. A value above int.MaxValue read here has no counterpart in those
            /// records.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong uid { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int type { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int counter { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class heroHpsRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int uid { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int hp { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class killCountsRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int type { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int count { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class usedHerosRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int uid { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int level { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int exp { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int sleepTime { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class armyCampsRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int campId { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int type { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int remainedTime { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int state { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class heroCountsRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int uid { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int count { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class produceUnitsRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int campId { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int unitUid { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int count { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Fourteen tags; the seven lists are filled in place and read as empty when not sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SNoEndWarResultResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<SNoEndWarResultResponse.listBuildingHitRecord> listBuildingHit { get; } = new List<SNoEndWarResultResponse.listBuildingHitRecord>();
        [global::ProtoBuf.ProtoMember(3)] public List<SNoEndWarResultResponse.listDestroyGachaItemRecord> listDestroyGachaItem { get; } = new List<SNoEndWarResultResponse.listDestroyGachaItemRecord>();
        [global::ProtoBuf.ProtoMember(4)] public List<SNoEndWarResultResponse.listResHitRecord> listResHit { get; } = new List<SNoEndWarResultResponse.listResHitRecord>();
        [global::ProtoBuf.ProtoMember(5)] public List<SNoEndWarResultResponse.listUsedHeroRecord> listUsedHero { get; } = new List<SNoEndWarResultResponse.listUsedHeroRecord>();
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nCastleIndex { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nMyGold { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nMyHonorPoint { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nWinAttack { get; set; }
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nExpGain { get; set; }
        [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nGachaToken { get; set; }
        [global::ProtoBuf.ProtoMember(12)] public List<SNoEndWarResultResponse.listNotReachUnitRecord> listNotReachUnit { get; } = new List<SNoEndWarResultResponse.listNotReachUnitRecord>();
        [global::ProtoBuf.ProtoMember(13)] public List<SNoEndWarResultResponse.listTownHallHitRecord> listTownHallHit { get; } = new List<SNoEndWarResultResponse.listTownHallHitRecord>();
        [global::ProtoBuf.ProtoMember(14)] public List<SNoEndWarResultResponse.listProducingUnitRecord> listProducingUnit { get; } = new List<SNoEndWarResultResponse.listProducingUnitRecord>();
        [global::ProtoBuf.ProtoContract]
        public sealed class __n36a9e7f1c95b82ffb99743e0 : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class __na12871fee210fb8619291eae : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class listBuildingHitRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// nBuildingUID is a ulong in this record but an int in listNotReachUnitRecord and
            /// listProducingUnitRecord. Matching buildings across these lists needs a widening or
            /// range-checked conversion.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong nBuildingUID { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nBuildingType { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nCounter { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class listDestroyGachaItemRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// This record and listTownHallHitRecord have the same two tags and types; only the
            /// outer tags, 3 and 13, tell them apart.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong nGachaUID { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nDurabilityMax { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class listResHitRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nBuildingType { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nDelta { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nCounter { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class listUsedHeroRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nGachaUID { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nExp { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nLevel { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nRemainedTime { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class listNotReachUnitRecord : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// nBuildingUID is an int here, unlike the ulong in listBuildingHitRecord.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nBuildingUID { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nBuildingType { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nRemainTime { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nState { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class listTownHallHitRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong nGachaUID { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nDurabilityMax { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        [global::ProtoBuf.ProtoContract]
        public sealed class listProducingUnitRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nBuildingUID { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nUnitUID { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nKind { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SRegisterFriendResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Ret { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// PlayerId here is an int, unlike the ulong in SMoveBuildingResponse and
    /// SSellBuildingResponse.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SResourceCollectResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PlayerId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int IsoObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public List<SResourceCollectResponse.ResourceRecord> Resource { get; } = new List<SResourceCollectResponse.ResourceRecord>();
        [global::ProtoBuf.ProtoMember(5)] public List<SilosCheck.SilosInfo> silos { get; } = new List<SilosCheck.SilosInfo>();
        [global::ProtoBuf.ProtoContract]
        public sealed class ResourceRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RscAmount { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SSavePveWorldResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Ret { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Ret is at tag 2 after the SNPlayer payload; ReplayData at tag 5 is null when absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SSearchEnemyResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public SNPlayer Work { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public RET Ret { get; set; }
        /// <summary>
        /// FriendGachaItemId is a ulong while FriendUserDbKey is an int. Elsewhere, player db keys
        /// (SFriendListResponse.FriendsRecord.Userdbkey, SNPlayer.QueryRecord.playerDbKey) are
        /// ulong.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong FriendGachaItemId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FriendUserDbKey { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public SSearchEnemyResponse.ReplayDataRecord ReplayData { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        [global::ProtoBuf.ProtoContract]
        public sealed class ReplayDataRecord : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SSearchFriendResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public SNPlayer Work { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Ret sits at tag 3; the silos list at tag 7 is filled in place.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SSellBuildingResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong PlayerId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int IsoObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public RET Ret { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddResource { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddPower { get; set; }
        [global::ProtoBuf.ProtoMember(7)] public List<SilosCheck.SilosInfo> silos { get; } = new List<SilosCheck.SilosInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// WarSerialize, TotalResource and TotalPower read 0 when omitted.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class SStartWarResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int WarSerialize { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TotalResource { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TotalPower { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SVisitFriendResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public SNPlayer Work { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
