using System.Collections.Generic;

namespace GameProtocol
{
    // The client's replies and server pushes, as GamePacketRecvDef registers and reads them.
    // protobuf-net contracts: tags follow the order in which the client first touches each member.
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_EDIT_BUILDING_RES : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET m_enCode { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_END_PVE_WAR_RES : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET m_enCode { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public __PVE_PLAYER_DATA__ m_stGetResource { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_END_PVE_WAR_RESULT_RES : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET m_enCode { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> m_stListPveAdviceItemData { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(3)] public List<int> m_stListAcquiredBuildingType { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(4)] public List<int> m_stListEndPveWarHero { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_stGetChestItemInfo { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iGetWishGachaToken { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iKingdomLevel { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<int> m_stListGachaItem { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET m_enCode { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<__CLEAR_PVE_ATTACK_MAP_DATA__> m_stListClearMapInfo { get; } = new List<__CLEAR_PVE_ATTACK_MAP_DATA__>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class PROTOCOL_SN_READY_PVE_WAR_RES : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET m_enCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iMapID { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public __PVE_PLAYER_DATA__ m_stPvePlayerInfo { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iMapValue { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Work { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SEndReplayResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Work { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SEndWarResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Work { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SEndWarResultResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Ret { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> ConsumedHero { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(3)] public List<int> Buildings { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddGachaToken { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddResource { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddPower { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SFriendListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<int> Friends { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SMoveBuildingResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PlayerId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public RET Ret { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNBattleListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int isAttacker { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int unreadBattle { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<int> battleInfo { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNBuildingEnchantResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int resource { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_uid { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_server_id { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int gacha_item_uid { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int enchant_count { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int update_server_id { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int update_object_type { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNBuyCashShieldResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int shield_time { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_item_serial { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int continent { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int item_id { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int isFinish { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int next_item_id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNChangeAIObjectResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET RetCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BaseItemObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BaseItemObjectType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int NewUsingItemObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int NewUsingItemObjectType { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReplaceItemObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(7)] public List<int> RewardItems { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNChatMessageServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n084fed08b978af4d7d196a74 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n2b4c342f5433ebe591a1da77 { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne77b9a9ae9e30b0dbdb6f510 { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne52d9c508c502347344d8c07 { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __nca358758f6d27e6cf4527293 { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n67586e98fad27da0b9968bc0 { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __nbeead77994cf573341ec17b5 { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n01ba4719c80b6fe911b091a7 { get; set; }
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __nef6cbd2161eaea7943ce8693 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNChatMoveResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNCpiGiftServerSend : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNDefenseResultResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<int> listDefenceResult { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNDirectEventListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> EventList { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEndUpgradeBuildingResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BuildingFullID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BuildingTid { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public List<int> ArmyCampFullID { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(5)] public List<int> InvenItemFullId { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(6)] public List<int> ProducingReq { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEndUpgradeGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_item_serial { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int continent { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int item_id { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int isFinish { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int next_item_id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEndWithdrawResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eUnitID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eContinent { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public List<int> eGachaItemInfo { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eTargetBuildingID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEventEndServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EventId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEventStartRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNEventStartServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EventId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNForceLogoutServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UserOut { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGetChatRoomIdServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<int> RoomId { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGetFriendsGameInfoResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> List { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGetMyGuildLeagueResonse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TotalLeageGuildCnt { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RemainLeagueTime { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MyLeagueState { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public List<int> List { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGetRemainedCashServerSend : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGetServerPveMapResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MapID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MapData { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGradeUpGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RetCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectGroup { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildApprovalServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n084fed08b978af4d7d196a74 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildCreateResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CurrMembers { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildName { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RemainGold { get; set; }
        [global::ProtoBuf.ProtoMember(6)] public List<int> GuildMembers { get; } = new List<int>();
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
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n084fed08b978af4d7d196a74 { get; set; }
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
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildName { get; set; }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildManagementResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n67586e98fad27da0b9968bc0 { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n084fed08b978af4d7d196a74 { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne52d9c508c502347344d8c07 { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne77b9a9ae9e30b0dbdb6f510 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildMemberListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildInfo { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<int> GuildMembers { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildMessageListServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Ret { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> List { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildRandomListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> Guilds { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildRankingListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<int> __ndbc1b4c900ffe48d575b5da5 { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildReceiveTroopServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ndbc1b4c900ffe48d575b5da5 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildSearchListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> Guilds { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildSendTroopResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne52d9c508c502347344d8c07 { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne77b9a9ae9e30b0dbdb6f510 { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n67586e98fad27da0b9968bc0 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildSendTroopServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne77b9a9ae9e30b0dbdb6f510 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNGuildSimpleInfoResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n084fed08b978af4d7d196a74 { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne52d9c508c502347344d8c07 { get; set; }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNHeroBuffSkillClearResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int hero_gacha_item_uid { get; set; }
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
        [global::ProtoBuf.ProtoMember(4)] public bool is_new_eat_item { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eat_gacha_item_uid { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int food_gacha_item_uid { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int after_gacha_item_uid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNHeroBuffSkillEquipResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int hero_gacha_item_uid { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int recent_buff_skill_uid { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int buff_skill_uid { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int new_buff_skill_uid { get; set; }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNImmediatelyBuildBuildingResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int buildingID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int worldID { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int isBuilt { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public List<int> respawnCampList { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(6)] public List<int> temporaryIAPItemList { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(7)] public List<int> updateUnitCount { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNImmediatelyUnitBuildResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Cash { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNImmediatelyUpgradeGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_item_serial { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int continent { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int item_id { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int isCompletelyUpgradeFinish { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int next_item_id { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int itemChangedBuildingID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNInviteFriendResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int InviteCnt { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNMailBoxListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<int> __ndbc1b4c900ffe48d575b5da5 { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNMailConfirmResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET __ndbc1b4c900ffe48d575b5da5 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNMailEventRewardServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MailType { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EventId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SenderId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AbilityUp { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Point { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjectId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNMissionCompleteServerSend : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNMissionListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> List { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNMissionRewardResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Mission { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RewardType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Point { get; set; }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketBuildBuildingResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int objectId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int errorCode { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ownerAccountId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int level { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int robotStorageUniqueId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketBuildEnd : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int objectUniqueId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketBuildHeroResponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketCheat : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET errorCode { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketLoadReplayResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET errorCode { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public bool isAttack { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketRetryBuildResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int dbId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int uniqueId { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public RET errorCode { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketUnitChildObject : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int unitObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int unitObjectUniqueId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int childDbId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int childObjectUniqueId { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int level { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketUpgradeBuildingResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int buildingUniqueId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ownerId { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public RET errorCode { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int beforeType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int aftertype { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPacketUpgradeEnd : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int objectUniqueId { get; set; }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPing : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPlayer : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int pveModeCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nick { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<int> shopCoolTimes { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPlayerRankingListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<int> __ndbc1b4c900ffe48d575b5da5 { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNProcessGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eRes { get; set; }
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
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPurchaseCashResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPurchaseCashSuccessServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int KeyUseCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNPurchaseResourceResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET errorCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int cash { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int gemType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNReduceTimeMultiItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ret { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> item_uid { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int resource_type { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int used_resource_amount { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_uid { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int building_server_id { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int reduce_remained_millisec { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNReduceTimeResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eRes { get; set; }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNRegisterNicknameResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNRepairTrapResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> List { get; } = new List<int>();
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNRewardMedalServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int IsoObjID { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int objectType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Medal { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Gacha { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNRunGachaResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> listGachaResult { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int nMyGachaToken { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNSearchChestItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int childBuilding { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNSellGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eSellItemIDCount { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eGachaItemID { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eObjGroup { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eMineral_GN { get; set; }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNServiceInGameNoticeServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Channel { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Notice { get; set; }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNSetUnitServerSend : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<int> item { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNShopBuyItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET RetCode { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int NewItem { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int IsNewObject { get; set; }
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SNTutorialGetTypeResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
        [global::ProtoBuf.ProtoMember(2)] public List<int> Item { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Channel { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNUpgradeGachaItemResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eRes { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int offset_item_id { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int continent { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int src_item_id { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public bool isImmediately { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int target_item_id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNUpgradeMultiWallResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public List<int> wallIds { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int wallType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int tokens { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNUpgradeUnitResponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNUserLeagueListResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Result { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RemainLeagueTime { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<int> List { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SNoEndPveWarResultResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int acquireGacha { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<int> objectCounters { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(4)] public List<int> heroHps { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(5)] public List<int> killCounts { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(6)] public List<int> usedHeros { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int idSeq { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int rankScore { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int score { get; set; }
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int battleTicket { get; set; }
        [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int acquiredToken { get; set; }
        [global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int protectedTime { get; set; }
        [global::ProtoBuf.ProtoMember(13)] public List<int> armyCamps { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(14)] public List<int> heroCounts { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(15)] public List<int> produceUnits { get; } = new List<int>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SRegisterFriendResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Ret { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SResourceCollectResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public RET Ret { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PlayerId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int IsoObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public List<int> Resource { get; } = new List<int>();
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
    [global::ProtoBuf.ProtoContract]
    public sealed class SSearchEnemyResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Work { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public RET Ret { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SSearchFriendResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Work { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SSellBuildingResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PlayerId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int IsoObjectId { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public RET Ret { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddResource { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddPower { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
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
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Work { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
