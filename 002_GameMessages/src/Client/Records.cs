using System.Collections.Generic;

namespace GameProtocol
{
    // Records nested in the client's requests and replies.
    // protobuf-net contracts: tags follow the order in which the client first touches each member.
    [global::ProtoBuf.ProtoContract]
    public sealed class DESTRUCTSUCCESSBUILDINGDATA : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Id is a ulong and the other eight members are ints. With TwosComplement each is a plain
        /// varint, so a negative int is sign-extended and always takes 10 bytes: -1 costs 10 bytes,
        /// while 300 costs 2. Switching any member to ZigZag would change how every existing value
        /// is read. Tag numbers, not property names, bind the wire. GACHACOMBATUNIT shares most of
        /// these names, but EnumId is tag 3 here and tag 1 there, so one type's bytes do not parse
        /// as the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Type { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnumId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnumType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Deploy { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int KilledCount { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CampId { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CampType { get; set; }
        /// <summary>
        /// This holds fields whose tags are not declared in this contract, so a message that is
        /// read and written back still carries them. It stays null until such a field arrives or a
        /// caller asks with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Id is an int here, unlike the ulong Id of the building records. A negative LocX or LocY is
    /// written as a 10-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class EDITBUILDINGRECORDREQ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LocX { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LocY { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// This looks like ZoneInfoAck.ZoneObject, but the tags diverge from 2 on. Here IsPlaced is 2
    /// and X is 3, while there X is 2. Status is an int here and a uint there.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class EnvObject : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Type { get; set; }
        /// <summary>
        /// A bool is a varint of 0 or 1. protobuf-net skips members left at their default, so false
        /// is never written and an absent field reads back as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public bool IsPlaced { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int X { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Y { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RemainTime { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TargetId { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Status { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// This type appears only as the element type of GACHACOMBATHERO.Buff.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class GACHACOMBATBUFF : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnumType { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// GachaItemId is the only ulong here. Died, like the other bools, is left out of the message
    /// when false.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class GACHACOMBATHERO : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnumType { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong GachaItemId { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public bool Died { get; set; }
        /// <summary>
        /// The list is get-only because protobuf-net adds decoded entries to the existing list
        /// instead of replacing it. It is never null, and an absent field leaves it empty.
        /// Deserializing into an instance that already holds entries appends to them. Each entry is
        /// its own length-delimited record under tag 5, since message lists cannot be packed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)] public List<GACHACOMBATBUFF> Buff { get; } = new List<GACHACOMBATBUFF>();
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Id and GuildId sit at tags 8 and 9, after the members shared with
    /// DESTRUCTSUCCESSBUILDINGDATA. Adding a member means taking tag 10 or higher, never reusing
    /// one of these.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class GACHACOMBATUNIT : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnumId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnumType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Deploy { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int KilledCount { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CampId { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CampType { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// This shares Id and GuildId with GACHACOMBATUNIT, but here they are tags 1 and 2. The
    /// remaining members start at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class GACHADIEDEFUNIT : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnumId { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int EnumType { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int KilledCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Id is a ulong. Any value of 2^63 or more needs the full 10-byte varint, because each byte
    /// carries only 7 bits.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class GachaInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Counter { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The member names match UsingItemInfo, but the tags do not. ItemId through RemainTime are 1
    /// to 6 here and 4 to 10 there, with Slot at 9 sitting between Count and RemainTime.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class GachaItemInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Group { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Type { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Count { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RemainTime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// JoinMethod (4) and JoinCond (5) are separate fields from JoinMethodType (14) and
    /// JoinConditionType (13), and each is read on its own. The later pair is numbered in the
    /// reverse order of the earlier pair.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class GuildInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildID { get; set; }
        /// <summary>
        /// A string is written as length-prefixed UTF-8. A null string is not written at all, and
        /// an absent field leaves the property null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)] public string GuildName { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LeaderID { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int JoinMethod { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int JoinCond { get; set; }
        [global::ProtoBuf.ProtoMember(6)] public string LeaderName { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CurrMembers { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int MaxMembers { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TotalPower { get; set; }
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int AvgBuildLevels { get; set; }
        [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LeagueType { get; set; }
        [global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildLevel { get; set; }
        [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int JoinConditionType { get; set; }
        [global::ProtoBuf.ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int JoinMethodType { get; set; }
        [global::ProtoBuf.ProtoMember(15, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildInconType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// RollBonus at 0 is not written, so a reader cannot tell a zero bonus from one that was never
    /// sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class IMMEDIATELY_UNIT_BUILD_UseUnitList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UnitId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RollBonus { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Loc_t is the element type of three ZoneInfoAck lists: Fences, OuterFences and WaterCanals.
    /// Any tag change here changes all three.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class Loc_t : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int X { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Y { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Lv { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Obj_id is a ulong, while the similar ids in MultiMoveWallInfo, ResourceSilo and UnitSetting
    /// are ints.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class MapObjectInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong Obj_id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Counter { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// PosX and PosY are plain int varints, so a negative coordinate costs 10 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class MultiMoveWallInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PosX { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PosY { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// These members keep their lowercase names. Renaming them is harmless, but tags 1 to 3 must
    /// stay.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class ObjProductItemData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int targetAIObjectID { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int produceUnitInfo { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int extraUnitCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// action is tag 4, after spawnLeftSec. Reordering the properties in source does not change the
    /// wire, but renumbering does.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class ObjectRespawnAction : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int objectID { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int worldID { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int spawnLeftSec { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int action { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// This has the same layout as GachaInfo for tags 1 and 2 (ulong Id, int Counter). Tag 3 is
    /// named Type here and ObjType there.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class RESOURCEBUILDINGDATA : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Counter { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Type { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Level is tag 3, and 0 is not written.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class RepairTrapInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The order is ObjId 1, ObjType 2, ObjCounter 3. UnitSetting swaps the last two (ObjCounter 2,
    /// ObjType 3), so the two types are not interchangeable even though their names match.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class ResourceSilo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjCounter { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// ObjCounter is tag 2 and ObjType is tag 3, the reverse of ResourceSilo and UnitUseList.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class UnitSetting : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjCounter { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Tags 1 to 3 follow ResourceSilo's order, and Cost is added at 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class UnitUseList : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ObjCounter { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Cost { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Both members are ints, so any value past int.MaxValue cannot be carried here.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class UseTimeItemData : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int itemTimeIDX { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int expireTime { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// This is the element type of CampItems, BuildingItems and StoredItems in ZoneInfoAck. Tag
    /// changes here affect all three lists.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class UsingItemInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TargetId { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TargetType { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int State { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ItemId { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Group { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Type { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Count { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Slot { get; set; }
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RemainTime { get; set; }
        /// <summary>
        /// IsEquipped is the only bool here and is not written when false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11)] public bool IsEquipped { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// This reply mixes scalar fields 1 to 16 with repeated fields 17 to 26. Lists that share an
    /// element type are told apart only by their tag numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class ZoneInfoAck : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong PlayerDbKey { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public string PlayerName { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int PlayerLevel { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ZoneNo { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Exp { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Gold { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Elixir { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GachaToken { get; set; }
        [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Gem { get; set; }
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Trophy { get; set; }
        [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int GuildId { get; set; }
        [global::ProtoBuf.ProtoMember(12, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int ShieldTime { get; set; }
        [global::ProtoBuf.ProtoMember(13, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int WinCount { get; set; }
        [global::ProtoBuf.ProtoMember(14, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int LoseCount { get; set; }
        [global::ProtoBuf.ProtoMember(15)] public string GuildName { get; set; }
        [global::ProtoBuf.ProtoMember(16)] public bool IsTutorialDone { get; set; }
        /// <summary>
        /// Fences, OuterFences and WaterCanals all carry Loc_t. Moving an entry from one list to
        /// another on the wire only means writing it under tag 17, 18 or 19.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17)] public List<Loc_t> Fences { get; } = new List<Loc_t>();
        [global::ProtoBuf.ProtoMember(18)] public List<Loc_t> OuterFences { get; } = new List<Loc_t>();
        [global::ProtoBuf.ProtoMember(19)] public List<Loc_t> WaterCanals { get; } = new List<Loc_t>();
        /// <summary>
        /// The element type is the nested ZoneObject, not EnvObject. EnvObjects has its own tag,
        /// 21.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20)] public List<ZoneInfoAck.ZoneObject> Objects { get; } = new List<ZoneInfoAck.ZoneObject>();
        [global::ProtoBuf.ProtoMember(21)] public List<EnvObject> EnvObjects { get; } = new List<EnvObject>();
        [global::ProtoBuf.ProtoMember(22)] public List<GachaItemInfo> GachaItems { get; } = new List<GachaItemInfo>();
        /// <summary>
        /// CampItems, BuildingItems and StoredItems share UsingItemInfo and differ only by tags 23,
        /// 24 and 25.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23)] public List<UsingItemInfo> CampItems { get; } = new List<UsingItemInfo>();
        [global::ProtoBuf.ProtoMember(24)] public List<UsingItemInfo> BuildingItems { get; } = new List<UsingItemInfo>();
        [global::ProtoBuf.ProtoMember(25)] public List<UsingItemInfo> StoredItems { get; } = new List<UsingItemInfo>();
        [global::ProtoBuf.ProtoMember(26)] public List<ZoneInfoAck.ProduceQueueItem> ProduceQueue { get; } = new List<ZoneInfoAck.ProduceQueueItem>();
        /// <summary>
        /// This is nested only for naming. Its tags 1 to 3 are independent of the enclosing type's
        /// tags.
        /// </summary>
        [global::ProtoBuf.ProtoContract]
        public sealed class ProduceQueueItem : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int CampId { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int UnitId { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Count { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        /// <summary>
        /// Counter (8) and Status (9) come after TargetId. EnvObject has no Counter and puts Status
        /// at 8.
        /// </summary>
        [global::ProtoBuf.ProtoContract]
        public sealed class ZoneObject : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Type { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int X { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Y { get; set; }
            [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Id { get; set; }
            [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Level { get; set; }
            [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int RemainTime { get; set; }
            [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int TargetId { get; set; }
            [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int Counter { get; set; }
            /// <summary>
            /// Status is a uint, so values above int.MaxValue stay positive. 4294967295 costs 5
            /// bytes here, but as an int it would be -1 and cost 10.
            /// </summary>
            [global::ProtoBuf.ProtoMember(9, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public uint Status { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// All four members are int varints, and any of them at 0 is left out of the message.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class __CLEAR_PVE_ATTACK_MAP_DATA__ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iMaxGetGoldRate { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iMaxStarsMine { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iMaxStarsLumberMill { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iMapId { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// This has a single member. An instance whose m_iBuildingInfoID is 0 is written as an empty
    /// record, but it still takes a slot in whichever list holds it.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class __PVE_BUILDING_DATA__ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iBuildingInfoID { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The two lists share __PVE_BUILDING_DATA__ and are kept apart only by tags 1 and 2. Swapping
    /// those tags would silently swap their contents.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public sealed class __PVE_PLAYER_DATA__ : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1)] public List<__PVE_BUILDING_DATA__> m_stListBuildingInfo { get; } = new List<__PVE_BUILDING_DATA__>();
        [global::ProtoBuf.ProtoMember(2)] public List<__PVE_BUILDING_DATA__> m_stListPveObjectInfo { get; } = new List<__PVE_BUILDING_DATA__>();
        /// <summary>
        /// m_iOwnerPID is a ulong, while the owner level and the value at tag 6 are ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong m_iOwnerPID { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iOwnerPlayerLevel { get; set; }
        [global::ProtoBuf.ProtoMember(5)] public string m_strOwnerPlayerName { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int m_iOwnerPlayerRP { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    // An entry of SNGuildRankingListResponse.guildRankInfos, read by GamePacketRecvDef.GuildChatMail
    // (MyRankManager.OnSetMyGuildRankInfo / OnAddGuildRank argument order).
    [global::ProtoBuf.ProtoContract]
    public sealed class __n662bb6846ad57116d123d130 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only the tag numbers bind these members to the wire, so the property names can change
        /// freely. Tags 1 to 8, 10 and 11 are int varints, and tag 9 is the only string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n01ba4719c80b6fe911b091a7 { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ndbc1b4c900ffe48d575b5da5 { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne52d9c508c502347344d8c07 { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n67586e98fad27da0b9968bc0 { get; set; }
        [global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __nca358758f6d27e6cf4527293 { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __nbeead77994cf573341ec17b5 { get; set; }
        [global::ProtoBuf.ProtoMember(7, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n084fed08b978af4d7d196a74 { get; set; }
        [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne77b9a9ae9e30b0dbdb6f510 { get; set; }
        [global::ProtoBuf.ProtoMember(9)] public string name { get; set; }
        [global::ProtoBuf.ProtoMember(10, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __n2b4c342f5433ebe591a1da77 { get; set; }
        [global::ProtoBuf.ProtoMember(11, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int __ne7cf46a078fed4fafd0b5e3a { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    // The server's silo list that replies carry for MyUIManager.CheckSilosWithServer.
    public sealed class SilosCheck
    {
        /// <summary>
        /// The outer class has no contract attribute and no members, so it is never serialized
        /// itself. Only the nested SilosInfo is, and moving it out would change its type name but
        /// not its bytes.
        /// </summary>
        [global::ProtoBuf.ProtoContract]
        public sealed class SilosInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// objectid, objectype and counter sit at tags 1 to 3, the same numbers AcquireToken
            /// uses. A SilosInfo parsed as an AcquireToken would land counter in totalCount and
            /// leave acquireCount at 0.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong objectid { get; set; }
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int objectype { get; set; }
            [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int counter { get; set; }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }
    // A token entry of a reply's tokens list (MyUIManager.CreateTokenAcquireEffectCoroutine).
    [global::ProtoBuf.ProtoContract]
    public sealed class AcquireToken : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// totalCount and acquireCount are separate fields. Nothing here ties one to the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong objectid { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int objectype { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int totalCount { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int acquireCount { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    // A recorded hero command (HealerHero: op, caster, target, caster tile).
    [global::ProtoBuf.ProtoContract]
    public sealed class __CS_OP_SIM_OBJECT_START : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All four members are uint varints. A value below 128 fits in one byte, one below 2^14 in
        /// two, and a value of 2^28 or more takes five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public uint __op { get; set; }
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public uint __who { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public uint __targetid { get; set; }
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public uint __pos { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    // A friend who logs in to the same app (FriendsDataManager.AddFriendsInSameApp).
    [global::ProtoBuf.ProtoContract]
    public sealed class LoginUser : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// pidx is a ulong, and the two strings are left null when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public ulong pidx { get; set; }
        [global::ProtoBuf.ProtoMember(2)] public string nickname { get; set; }
        [global::ProtoBuf.ProtoMember(3, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int dcnt { get; set; }
        [global::ProtoBuf.ProtoMember(4)] public string cnm { get; set; }
        /// <summary>
        /// A float is written as a fixed 32-bit value, so it takes 4 bytes plus the tag no matter
        /// its size. 0 is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)] public float dps { get; set; }
        [global::ProtoBuf.ProtoMember(6, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)] public int cgr { get; set; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
