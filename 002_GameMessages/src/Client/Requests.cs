using System.Collections.Generic;

namespace GameProtocol
{
    // The client's requests, written as GamePacketSend fills them (one class per PROTODEF request name).
    // protobuf-net contracts: tags follow the order in which the client first touches each member.
    [global::ProtoBuf.ProtoContract]
    public sealed class BUILDINGWITHDRAW_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Every int marked TwosComplement is written as a plain varint. 300 takes two bytes (AC
        /// 02), but a negative value is sign-extended to 64 bits and always takes ten, so -1 costs
        /// ten bytes. Switching a member to ZigZag changes those bytes, and the reading side must
        /// change with it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        /// <summary>
        /// protobuf-net leaves out a member whose value is zero unless it is marked required. An
        /// ObjType of 0 adds no bytes, and the reader falls back to its own default of 0, so
        /// whether a member was set cannot be told from the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjTotalCount { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjTotalCounter { get; set; }
        /// <summary>
        /// Get-only and created with the object, so callers fill it with Add and can never assign
        /// it. protobuf-net adds each entry it reads to this existing list, so reading into an
        /// instance that already holds entries appends after them. An empty list writes nothing at
        /// all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)] public List<ResourceSilo> MultiResourceSiloList { get; } = new List<ResourceSilo>();
        /// <summary>
        /// Holds fields whose tags this class does not declare. Reading a message that carries
        /// extra tags and writing it again keeps those bytes; the field stays null until something
        /// is stored.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this while reading and writing. With createIfMissing false and
        /// nothing stored it returns null; with true it creates the store on first use and keeps it
        /// in extensionObject.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Tags run from 1 to 7 without gaps, so a new member takes tag 8. No existing tag may be
    /// reused or renumbered, because the reader matches members by number, not by name.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class BUILDING_ENCHANT_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int StartBuildingGachaId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Type { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SubId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SubType { get; set; }
        /// <summary>
        /// VisitorGachaCollectionList sits at tag 5 here, tag 8 in BUILD_BUILDING_cs_REQ and tag 6
        /// in BUILD_CANCELBUILD_cs_REQ. Each contract numbers its own members, so a shared name
        /// never means a shared tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReduceGem { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Gold { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Ten tags, all under 16, so every key fits in one byte. Tag 10 as a varint has the key (10
    /// &lt;&lt; 3) | 0 = 0x50, and the list at tag 8 has (8 &lt;&lt; 3) | 2 = 0x42.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class BUILD_BUILDING_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// ObjId is a ulong here but an int in BUILDINGWITHDRAW_cs_REQ and SELLBUILDING_cs_REQ.
        /// Both travel as varints, so values from 0 to 2147483647 give the same bytes either way.
        /// An id such as 3000000000 has no int form, and an unchecked cast turns it into
        /// -1294967296.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddGachaGem { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddGold { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGem { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseBuildPartsGachaId { get; set; }
        [global::ProtoBuf.ProtoMember(8)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGacha { get; set; }
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGachaCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class BUILD_CANCELBUILD_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReturnResourceValue { get; set; }
        /// <summary>
        /// False is left out like a zero, so the reader sees false both for an explicit false and
        /// for a sender without tag 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)] public bool IsAddToSilo { get; set; }
        [global::ProtoBuf.ProtoMember(6)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class BUILD_REDUCEFINISHTIME_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReduceGem { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public bool IsGemReduce { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class BUILD_UPGRADELEVEL_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UpgradeLevel { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RscType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class BUYCASHSHIELD_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// When Id is 0 nothing is written, and the body is as empty as PING_cs_REQ. Any request
        /// whose members are all zero, false, null or empty ends up the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class BUYGEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Member names never reach the wire, so productId and platformType could be renamed
        /// without changing the bytes. Only the tag number and DataFormat decide the encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int productId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int platformType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Data { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Cash { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class BUYRESOURCE_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Itemid { get; set; }
        /// <summary>
        /// Data is tag 2 here and tag 3 in BUYGEM_cs_REQ, and Cash moves from 3 to 4 the same way.
        /// Copying a member between these classes must keep each class's own tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Data { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Cash { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    // Sell a building (GamePacketSend.SendSellRequest); answered by SSellBuildingResponse (411).
    [global::ProtoBuf.ProtoContract]
    public sealed class SELLBUILDING_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int cost { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseResourceType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class CANCELCONTINENTCASTLECHANGE_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SubId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int cost { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(6)] public List<ResourceSilo> MultiResourceSiloList { get; } = new List<ResourceSilo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class CANCELUPGRADEGACHAITEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Index { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Count { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(6)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// With no members, the body serializes to zero bytes whenever the extension store is empty.
    /// Every member-less request here looks the same on the wire, so the kind of request cannot be
    /// read from the body.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class CHATJOIN_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// In a member-less class this store is the only state. Fields it holds are written back
        /// out, so even this request can carry bytes after a read and rewrite.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class CHATLIST_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class CHATMESSAGE_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RoomKey { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RoomType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MessageType { get; set; }
        /// <summary>
        /// TargetDbKey is an int here, while GUILD_INVITE_cs_REQ and the other guild requests carry
        /// it as a ulong. A key above 2147483647 has no int form in this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TargetDbKey { get; set; }
        /// <summary>
        /// A null Message is left out and reads back as null. A non-null one is written as UTF-8
        /// behind its byte length, so its size on the wire can exceed string.Length: a character
        /// outside ASCII takes two to four bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)] public string Message { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Cost { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GachaId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class CHATMOVE_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RoomKey { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class CHEAT_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The only member. When null, nothing is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public string Cheat { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class COMBATDESTRUCTSUCCESS_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// ObjType holds tag 1 and ObjId tag 2 here, the reverse of the building requests such as
        /// BUILD_BUILDING_cs_REQ. The same pair of names does not imply the same numbering.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong ObjId { get; set; }
        /// <summary>
        /// A negative PosX or PosY is written as ten bytes under TwosComplement, and a coordinate
        /// of 0 is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PosX { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PosY { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public bool IsNeedDestructPreview { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UpdateSiloGold { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UpdateSiloType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// This contract has 27 tags, so members from tag 16 on need a two-byte key. Tag 15 as a varint
    /// encodes its key as 0x78, while tag 16 needs 0x80 0x01. A zero or false member at any tag
    /// still costs nothing.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class COMBATRESULT_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong EnemyDbKeyId { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public bool CombatResultInLogin { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MyRankPoint { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public bool DesCastle { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CurrentHeroToBeKilled { get; set; }
        [global::ProtoBuf.ProtoMember(6)] public bool Victory { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnemyReplayKey { get; set; }
        [global::ProtoBuf.ProtoMember(8)] public bool IsRevenge { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int StructureLevel { get; set; }
        [global::ProtoBuf.ProtoMember(10)] public bool IsGuildHouse { get; set; }
        [global::ProtoBuf.ProtoMember(11)] public List<RESOURCEBUILDINGDATA> ResourceBuildingData { get; } = new List<RESOURCEBUILDINGDATA>();
        /// <summary>
        /// DestructBuildingData and EnvDestroyData share an element type. Only the tag, 12 or 13,
        /// decides which list an entry lands in when read, so swapping the two tags would swap the
        /// lists without any error.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12)] public List<DESTRUCTSUCCESSBUILDINGDATA> DestructBuildingData { get; } = new List<DESTRUCTSUCCESSBUILDINGDATA>();
        [global::ProtoBuf.ProtoMember(13)] public List<DESTRUCTSUCCESSBUILDINGDATA> EnvDestroyData { get; } = new List<DESTRUCTSUCCESSBUILDINGDATA>();
        /// <summary>
        /// An ElapsedTime of 0 adds no bytes. Negative values take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ElapsedTime { get; set; }
        [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MyHeroType { get; set; }
        [global::ProtoBuf.ProtoMember(16, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FriendHeroType { get; set; }
        [global::ProtoBuf.ProtoMember(17, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GoldFromCastle { get; set; }
        [global::ProtoBuf.ProtoMember(18, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int WoodFromCastle { get; set; }
        [global::ProtoBuf.ProtoMember(19)] public List<GACHACOMBATUNIT> AttackUnit { get; } = new List<GACHACOMBATUNIT>();
        [global::ProtoBuf.ProtoMember(20)] public List<GACHADIEDEFUNIT> DieDefUnit { get; } = new List<GACHADIEDEFUNIT>();
        /// <summary>
        /// EnemyBuffs and MyBuffs share an element type. Tag 21 against tag 22 is what separates
        /// them once written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21)] public List<GACHACOMBATBUFF> EnemyBuffs { get; } = new List<GACHACOMBATBUFF>();
        [global::ProtoBuf.ProtoMember(22)] public List<GACHACOMBATBUFF> MyBuffs { get; } = new List<GACHACOMBATBUFF>();
        /// <summary>
        /// EnemyHero, MyHero and FriendHero all hold GACHACOMBATHERO. Tags 23, 24 and 25 are the
        /// only thing that keeps them apart on the wire, so their numbers must stay paired with
        /// these names.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23)] public List<GACHACOMBATHERO> EnemyHero { get; } = new List<GACHACOMBATHERO>();
        [global::ProtoBuf.ProtoMember(24)] public List<GACHACOMBATHERO> MyHero { get; } = new List<GACHACOMBATHERO>();
        [global::ProtoBuf.ProtoMember(25)] public List<GACHACOMBATHERO> FriendHero { get; } = new List<GACHACOMBATHERO>();
        /// <summary>
        /// FriendPlayerKey is a ulong and FriendServerId an int. With no friend taking part, both
        /// stay 0 and neither is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong FriendPlayerKey { get; set; }
        [global::ProtoBuf.ProtoMember(27, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FriendServerId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class CONFIRMREPORT_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong ReportKey { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public bool bConfirm { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class CONSIGNSOLDER_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Id is a ulong here, while the Id of most other requests is an int. The ranges differ
        /// even though the wire type is the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong Id { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class CONTINENTCASTLECHANGE_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SubId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SubCost { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public List<ResourceSilo> MultiResourceSiloList { get; } = new List<ResourceSilo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class DIRECTEVENTLIST_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class DUNGEONENT_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int mainid { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int subid { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class EDITBUILDING_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// With an empty EditBuildingList the body is zero bytes, the same as any member-less
        /// request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public List<EDITBUILDINGRECORDREQ> EditBuildingList { get; } = new List<EDITBUILDINGRECORDREQ>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class ENDBUILDBUILDING_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class ENDCONTINENTCASTLECHANGE_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SubId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class ENDFRIEND_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class ENDHEROSLEEP_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int HeroType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class ENDPVEWAR_RESULT_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PveId { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public bool CombatResultInLogin { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public bool DesPve { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public bool Victory { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ElapsedTime { get; set; }
        /// <summary>
        /// Tags 6 and 7 here carry the same element types as tags 11 and 12 in COMBATRESULT_cs_REQ.
        /// The numbers differ per contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6)] public List<RESOURCEBUILDINGDATA> ResourceBuildingData { get; } = new List<RESOURCEBUILDINGDATA>();
        [global::ProtoBuf.ProtoMember(7)] public List<DESTRUCTSUCCESSBUILDINGDATA> DestructBuildingData { get; } = new List<DESTRUCTSUCCESSBUILDINGDATA>();
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RewardGold { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RewardWood { get; set; }
        [global::ProtoBuf.ProtoMember(10)] public List<GACHACOMBATUNIT> AttackUnit { get; } = new List<GACHACOMBATUNIT>();
        [global::ProtoBuf.ProtoMember(11)] public List<GACHACOMBATHERO> MyHero { get; } = new List<GACHACOMBATHERO>();
        [global::ProtoBuf.ProtoMember(12)] public bool BossAllDie { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class ENDPVEWAR_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class ENDUPGRADEBUILDING_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class ENDUPGRADEGACHAITEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Index { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class ENDWAR_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class ENDWITHDRAW_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class END_EXTEND_UNITS_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FacilityId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FacilityType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReduceGem { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UnitExtendFacilityIndex { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class END_UNIT_BUILD_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FacilityId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FacilityType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class FRIENDGAMEINFO_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each id is written as its own tag 1 field, in list order. The reader rebuilds the list
        /// in that same order, duplicates included.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public List<string> FriendIds { get; } = new List<string>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class FRIENDLIST_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GACHACOLLECTION_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// GachaItemId is a ulong, while gacha ids elsewhere, such as GachaId in
        /// SELLGACHAITEM_cs_REQ, are ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong GachaItemId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GachaCounter { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GachaObjType { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GACHAITEMUPEXP_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public bool IsGemUpLevel { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddGold { get; set; }
        /// <summary>
        /// IsPacked is not set, so every element goes out with its own key: three ids cost three
        /// one-byte keys plus three varints. No DataFormat is given, and protobuf-net's default for
        /// int is the same plain varint as the scalar members. Turning on IsPacked would write one
        /// length-prefixed block instead.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)] public List<int> StartExpGachaIds { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(6)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGold { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseResourceType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GETFRIENDHERO_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each ulong is its own tag 1 varint, not packed. An id of 18446744073709551615 takes ten
        /// bytes, and a small one takes one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public List<ulong> Uids { get; } = new List<ulong>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GETPVECLEAREDMAP_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class DEFENSERESULT_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only one bool, so a false bTutorial produces an empty body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public bool bTutorial { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GETSERVERPVEMAP_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int pveMapId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GRADEUPGACHAITEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 is UseResourceType in this class, not Id as in the other gacha item requests; Id
        /// sits at tag 2. Tags have to be copied from this class itself, not from a sibling.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GoldGradeUp { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILDRANKING_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILDSIMPLE_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILD_DELEGATE_AUTHORITY_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        /// <summary>
        /// TargetDbKey is a ulong at tag 2 here and in the invite, kick and grant requests. GuildId
        /// stays an int at tag 1 in each.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong TargetDbKey { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILD_GRANT_AUTHORITY_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong TargetDbKey { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PositionType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILD_INVITE_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong TargetDbKey { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILD_JOIN_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILD_KICK_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong TargetDbKey { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILD_LEADEVE_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILD_MANAGEMENT_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MethodType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ConditionType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ConditionValue { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int IconType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILD_MEMBER_LIST_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILD_RANDOMLIST_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILD_SEARCH_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null GuildName produces an empty body, since this is the only member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public string GuildName { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILD_SENDTROOP_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnumId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnumType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Open { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Cost { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILD_UNITSENDTROOP_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnumId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnumType { get; set; }
        /// <summary>
        /// GuildDbkey is a ulong at tag 3, while the other guild requests carry GuildId as an int
        /// at tag 1. The two are different fields with different ranges.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong GuildDbkey { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILD_VISIT_PLAYER_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong UserDbKey { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class HEROBUFFCLEAR_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int StartHeroBuffGachaId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int HeroBuffIndex { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public bool IsBuff { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EquipCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class HEROBUFFENCHANT_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int StartHeroBuffGachaId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int HeroBuffGachaId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReduceGem { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Gold { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(6)] public bool IsBuff { get; set; }
        [global::ProtoBuf.ProtoMember(7)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGold { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseWood { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class HEROBUFFEQUIP_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int StartHeroBuffGachaId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int HeroBuffGachaId { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public bool IsBuff { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PrevEquipCount { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EquipCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class HEROSLEEP_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int HeroType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class IMMEDIATELYALLHEROSLEEP_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unpacked like every List&lt;int&gt; here: one key per element. The order is kept and
        /// duplicates are not merged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public List<int> migid { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGem { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UpgradeWaitResrouceCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class IMMEDIATELYCONTINENTCASTLECHANGE_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SubId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int cost { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class IMMEDIATELYHEROSLEEP_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGem { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int HeroType { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UpgradeWaitResrouceCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class IMMEDIATELYUPGRADEGACHAITEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Index { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Cost { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class IMMEDIATELY_UNIT_BUILD_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FacilityId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FacilityType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseResourceType { get; set; }
        /// <summary>
        /// A repeated embedded message. Each entry is written length-prefixed under tag 4, in list
        /// order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)] public List<IMMEDIATELY_UNIT_BUILD_UseUnitList> ImmediateUseUnitList { get; } = new List<IMMEDIATELY_UNIT_BUILD_UseUnitList>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class LOADPLAYER_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class LOADWARINFO_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong Key { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong HeroId { get; set; }
        /// <summary>
        /// An embedded message written under tag 3 with a length prefix. A null value leaves tag 3
        /// out and reads back as null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)] public __nc3cc23dd4a7202e19f344b6a WebManagerWithServerIoData { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class MISSIONLIST_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class MISSIONREWARD_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int missionSeq { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class MOVEMULTIWALL_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// One tag 1 field per MultiMoveWallInfo, in list order. With no entries the body is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public List<MultiMoveWallInfo> MultiMoveWallList { get; } = new List<MultiMoveWallInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class MYGUILDLEAGUE_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LeagueId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class NEXTSTAGE_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class OPENWALL_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TargetObjId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TargetObjType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TargetPosX { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TargetPosY { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class PING_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class PLAYERRANKING_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int iRequestType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class PROCESSGEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ProcessGem { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReduceGemObjId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReduceGemObjType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObtainGold { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObtainWood { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseFreeMachine { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class PURCHASE_CASH_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int productCode { get; set; }
        /// <summary>
        /// Each null string in this request is left out, so a partly filled request still
        /// serializes. All thirteen tags are below 16 and keep one-byte keys.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public string andId { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public string platformAppId { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public string appVersion { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public string country { get; set; }
        [global::ProtoBuf.ProtoMember(6)] public string deviceModel { get; set; }
        [global::ProtoBuf.ProtoMember(7)] public string networkType { get; set; }
        [global::ProtoBuf.ProtoMember(8)] public string macAddress { get; set; }
        [global::ProtoBuf.ProtoMember(9)] public string market { get; set; }
        [global::ProtoBuf.ProtoMember(10)] public string mobile { get; set; }
        [global::ProtoBuf.ProtoMember(11)] public string os { get; set; }
        /// <summary>
        /// Written as UTF-8 behind a varint byte length. A value of up to 127 bytes has a one-byte
        /// length, while 300 bytes of text gets the two-byte length AC 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12)] public string receiptData { get; set; }
        [global::ProtoBuf.ProtoMember(13)] public string uniqueId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class PURCHASE_MEDAL_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Type { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGem { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGold { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class PURCHASE_STAMINA_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Type { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGem { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGold { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class PVEDIEUNITRESULT_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Written as UTF-8 behind its byte length. If it is null, the body is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public string DieUnitResult { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class PVPCHARM_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class READYPVEWAR_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int iPveMapId { get; set; }
        /// <summary>
        /// ClientCheckSum is a string at tag 2 here, and SETCHECKSUMPVEMAP_cs_REQ carries checkSum
        /// at tag 2 as well. Each is null-omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public string ClientCheckSum { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REDUCETIMEMULTIITEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        /// <summary>
        /// One tag 3 field per count, in list order. An empty list writes nothing, and the reader
        /// gets an empty list, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)] public List<int> ReduceCount { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReduceGold { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ResourceType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REDUCETIME_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReduceGold { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReduceWood { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReduceGem { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REGISTERFRIEND_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A ulong key, written as a varint of one to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong UserDbKey { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REMOVEENVOBJECTCOMPLETE_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        /// <summary>
        /// A bool goes out as the varint 1 when true and is left out when false. IsRemoveOk and
        /// UseCash therefore both arrive as false when unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public bool IsRemoveOk { get; set; }
        /// <summary>
        /// UseCash is a bool here but an int in DOWNENCHANT_cs_REQ and ENCHANTITEM_cs_REQ. True
        /// travels as the same byte as the int 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)] public bool UseCash { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REMOVEENVOBJECT_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GemReduceValue { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGold { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseWood { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REPAIR_TRAP_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TrapCount { get; set; }
        /// <summary>
        /// TrapCount at tag 1 is a separate number. Nothing in this class ties it to
        /// RepairTrapList.Count, so the two are filled independently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public List<RepairTrapInfo> RepairTrapList { get; } = new List<RepairTrapInfo>();
        [global::ProtoBuf.ProtoMember(3)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RepairWood { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RepairGold { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REPLAYEND_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REPLAYLIST_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public bool IsPve { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REPORTLIST_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REQENVOBJECTCHECK_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each EnvObject is its own length-prefixed tag 1 field. An empty list gives an empty
        /// body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public List<EnvObject> MaxEnvInfoList { get; } = new List<EnvObject>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REQUEST_CREATE_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// GuildInfo is an embedded message. If it is null, tag 1 is left out and the reader gets
        /// null, not an empty GuildInfo.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public GuildInfo GuildInfo { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ResourceConditionValue { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ConsumeRsType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CostResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REQUEST_FRIEND_INVITE_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same layout as FriendIds: one tag 1 field per entry, in order. An empty list writes
        /// nothing, leaving an empty body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public List<string> InviteIds { get; } = new List<string>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REQUEST_FRIEND_STATUS_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null FbToken is left out and reads back as null. UserDbKey and FriendStatus at 0 are
        /// left out as well.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public string FbToken { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong UserDbKey { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FriendStatus { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class REQUEST_REGISTER_NICKNAME_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The nickname is written as UTF-8 behind its byte length. If it is null, nothing is sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public string NickName { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class RESETPINGPONGTIMER_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An ErrorCode of 0 is not written and leaves an empty body. A negative code costs ten
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ErrorCode { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class RESETTUTORIAL_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class RESPONSE_EVENT_PURCHASE_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EventId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class RUNGACHA_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// bRollUpperLimit and rollBonus are each written only when true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public bool bRollUpperLimit { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int itemId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int cost { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public bool rollBonus { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SAVEWORLD_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Info is a ulong at tag 1, and LastCommitedCookie an int at tag 2. A cookie of 0 is not
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong Info { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LastCommitedCookie { get; set; }
        /// <summary>
        /// Each MapObjectInfo is written as a length-prefixed message under tag 3, in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)] public List<MapObjectInfo> ArmyCampInfo { get; } = new List<MapObjectInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SEARCHENEMY_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public bool IsPve { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong EnemyId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnemyServerId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LeagueLevel { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int DefenceGachaItemId { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int DefenceGachaType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SEARCHFRIEND_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SELLGACHAITEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GachaId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReturnResourceValue { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SETCHECKSUMPVEMAP_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int pveMapId { get; set; }
        /// <summary>
        /// A null checkSum is left out. pveMapId 0 is left out too, so an all-default request has
        /// an empty body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public string checkSum { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SHOPBUYITEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RscType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BuyCount { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public bool IsGachaBuy { get; set; }
        [global::ProtoBuf.ProtoMember(6)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class STARTEDITMODE_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class STARTPVEWAR_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A ulong sequence, so values at or above 2^63 stay positive here, unlike a long.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong cBaseSequence { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class STARTWAR_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int eforcetotal { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class START_TYPE_CHANGE_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// startType is a ulong, so it covers the full 64-bit range. Values under 128 take a single
        /// byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong startType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class START_TYPE_REQUEST_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A false bIsLowerVersion is omitted, so only platformType can make this body non-empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public bool bIsLowerVersion { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int platformType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class TILTMAINSIGHT_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TiltCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class UNITEQUIP_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SubId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SubType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GachaItemId1 { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GachaItemId2 { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SubType2 { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SubId2 { get; set; }
        /// <summary>
        /// MultiResourceSiloList and MultiResourceUnitList have different element types at tags 8
        /// and 9. Each is written only if it holds entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8)] public List<ResourceSilo> MultiResourceSiloList { get; } = new List<ResourceSilo>();
        [global::ProtoBuf.ProtoMember(9)] public List<UnitSetting> MultiResourceUnitList { get; } = new List<UnitSetting>();
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SiloGold { get; set; }
        [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int SiloLumber { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class UNITMOVE_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// TargetId (tag 1, int) and TargetObjectId (tag 6, ulong) are separate fields. Filling one
        /// leaves the other at 0, and so off the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TargetId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PosX { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PosY { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong TargetObjectId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class UNIT_BUILD_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int WaitResourceCount { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BarrackResourceCount { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public List<UnitUseList> UseUnitList { get; } = new List<UnitUseList>();
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FacilityId { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FacilityType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class UNKNOWNERRORCODE_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same encoding as the ErrorCode in RESETPINGPONGTIMER_cs_REQ: 0 is omitted and negatives
        /// take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ErrorCode { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class UPGRADEBUILDING_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Id is a ulong here, but an int in ENDUPGRADEBUILDING_cs_REQ. An id above 2147483647 fits
        /// only this request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int FinalLevel { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RscType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddGachaGem { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddGold { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddWood { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGem { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(10)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class UPGRADEGACHAITEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AddGold { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public bool ReduceAddTime { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReduceGem { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(7)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGachaId1 { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGachaType1 { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class UPGRADEMULTIWALL_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Entries are written one per key at tag 1, in list order, with nothing merged or sorted
        /// on the way out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public List<int> LevelUpList { get; } = new List<int>();
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UpgradeObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGold { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseWood { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class UPGRADE_BUILDING_ENCHANT_ITEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BuildingEnchantItemId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Index { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnchantType { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ReduceGem { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ResourceType { get; set; }
        [global::ProtoBuf.ProtoMember(6)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class USER_LEAGUELIST_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LeagueId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class VISITFRIEND_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong UserDbKey { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnchantItemId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int DetachItemId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SEARCHCHESTITEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemLevel { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class ENDWARREWARD_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// AttackerId and DefenderId are both ulong. Either one left at 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong AttackerId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong DefenderId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class CHECKRESOURCESYNC_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class CHECKPRICESYNC_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class SHOWNICKNAME_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GACHAITEMLIST_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class STARTEMULATEBATTLE_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A ulong key. When it is 0 the body is empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong PlayerDbKey { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class STARTEMULATEPVEREPLAY_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class FORCEDFINISHTUTORIAL_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class ITEMCHESTCOMPLETE_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class DEATHPENALTYACK_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class PURCHASESTART_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Type { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class GUILDJOININFO_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class UNITPRODUCECOUNT_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Count { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class HEROBUFFWITHDRAW_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int HeroType { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong HeroId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Index { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Count { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int BuffType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class DOWNENCHANT_cs_REQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemId { get; set; }
        /// <summary>
        /// UseCash is an int here. A value of 1 gives the same byte as a true bool in
        /// REMOVEENVOBJECTCOMPLETE_cs_REQ.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseCash { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MaterialId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGold { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseWood { get; set; }
        [global::ProtoBuf.ProtoMember(6)] public List<GachaInfo> VisitorGachaCollectionList { get; } = new List<GachaInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class ENCHANTITEM_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// TargetId and both material ids are ulong here, while DOWNENCHANT_cs_REQ carries
        /// MaterialId as an int. An id over 2147483647 fits only this request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong TargetId { get; set; }
        /// <summary>
        /// SecondMaterialId left at 0 is not written, so the reader cannot tell a missing second
        /// material from an id of 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong MaterialId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong SecondMaterialId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseCash { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UseGold { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract]
    public sealed class FRIENDSELECTED_cs_REQ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// FriendId and AppName are null-omitted strings. Platform 0 is left out as well.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)] public string FriendId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Platform { get; set; }
        [global::ProtoBuf.ProtoMember(3)] public string AppName { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Member-less like PING_cs_REQ, so its body is empty unless the extension store holds fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class CHANGETOPVEATTACK_cs_REQ : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
