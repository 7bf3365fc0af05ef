/*
 * Reads and writes three protobuf message types by hand against protobuf-net's ProtoReader and
 * ProtoWriter: TeamMember is read, ValueMessage is read and written, and ResultInfo is written.
 * Each reader loops on field headers until the reader reports 0, switches on the field number, and
 * creates the target object the first time it is needed. Unknown fields are handed to
 * AppendExtensionData. Repeated nested elements are decoded by the model's ReadItem, ReadEffect
 * and ReadModifier routines, each call wrapped in a StartSubItem/EndSubItem pair. Each writer
 * rejects subclasses, writes its fields unconditionally in field-number order, and ends by
 * appending the instance's extension data.
 */
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;
using GameProtocol;


#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class GameProtocolModel : TypeModel {
    
    /// <summary>
    /// Decodes one TeamMember from the reader's current message or sub-message. It fills the
    /// supplied instance when one is given and otherwise creates one the first time it is needed.
    /// Each pass of the outer loop consumes one field. Scalar fields overwrite the property, so a
    /// field sent twice keeps its last value, while repeated fields append to their lists. The
    /// method never returns null; input with no fields still yields a new TeamMember.
    /// </summary>
    private static global::GameMessages.TeamInfo.TeamMember ReadStateMessage(global::GameMessages.TeamInfo.TeamMember instance, ProtoReader source) {
        int num;
        // ReadFieldHeader returns the next field number, or 0 once the message or the current
        // sub-item limit is exhausted, which ends the loop. It also records the wire type that the
        // following Read call decodes against.
        while (((num = source.ReadFieldHeader()) > 0)) {
            switch (num) {
                case 1:
                    // Every case repeats this lazy creation, so an object exists before its first
                    // property is set, whichever field arrives first. NoteObject registers the new
                    // object with the reader as soon as it exists, before any nested element is
                    // read.
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Field 1 is an unsigned 64-bit varint that carries 7 bits per byte; for
                    // example, the value 300 takes 2 bytes after its header.
                    instance.MemberId = source.ReadUInt64();
                    continue;
                case 2:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Fields 2, 24 and 26 are varints decoded by ReadBoolean; the other scalar
                    // cases differ only in the property set and the Read call used.
                    instance.IsReady = source.ReadBoolean();
                    continue;
                case 3:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Fields 3 to 5, 8 to 15, 17, 19 and 25 are int32 varints. A negative value is
                    // sign-extended before encoding, so even -1 arrives as 10 bytes, while small
                    // positive values take 1 byte.
                    instance.Seat = source.ReadInt32();
                    continue;
                case 4:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.HeroId = source.ReadInt32();
                    continue;
                case 5:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.Level = source.ReadInt32();
                    continue;
                case 6:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Repeated field 6 adds its elements to the list that Skills returns, so when
                    // the caller passes an instance whose list already has entries, the decoded
                    // elements come after them.
                    List<global::GameMessages.Dimensions2> items = instance.Skills;
                    if ((items == null)) {
                        items = new List<global::GameMessages.Dimensions2>();
                    }
                    // FieldNumber still holds 6 from the header that selected this case. It is
                    // captured so the inner loop can keep consuming consecutive occurrences of the
                    // same field without going back to the switch.
                    int num2 = source.FieldNumber;
                    bool flag;
                    do  {
                        // Each element is a length-delimited sub-message. StartSubItem limits the
                        // reader to that element's bytes, so the element reader's own header loop
                        // stops at 0 at the element's end. EndSubItem then checks that the element
                        // was fully consumed and restores the outer limit from the token, so the
                        // two calls must stay paired. ReadItem receives null, so every element is
                        // a new object.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        items.Add(ReadItem(null, source));
                        ProtoReader.EndSubItem(token, source);
                        // TryReadFieldHeader advances only when the next header carries the same
                        // field number; otherwise it leaves the header for the outer
                        // ReadFieldHeader. For three Skills elements in a row, the body runs three
                        // times and then control returns to the switch.
                        flag = source.TryReadFieldHeader(num2);
                    }
                    while (flag);
                    continue;
                case 7:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Field 7 follows the same pattern into Equipments, with ReadItem decoding
                    // each element. If field 7 appears again after other fields, this case runs
                    // again and keeps appending.
                    List<global::GameMessages.Dimensions2> extraItems = instance.Equipments;
                    if ((extraItems == null)) {
                        extraItems = new List<global::GameMessages.Dimensions2>();
                    }
                    int num3 = source.FieldNumber;
                    bool flag2;
                    do  {
                        SubItemToken token2 = ProtoReader.StartSubItem(source);
                        extraItems.Add(ReadItem(null, source));
                        ProtoReader.EndSubItem(token2, source);
                        flag2 = source.TryReadFieldHeader(num3);
                    }
                    while (flag2);
                    continue;
                case 8:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.Hp = source.ReadInt32();
                    continue;
                case 9:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.Mp = source.ReadInt32();
                    continue;
                case 10:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.Attack = source.ReadInt32();
                    continue;
                case 11:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.Defense = source.ReadInt32();
                    continue;
                case 12:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.Speed = source.ReadInt32();
                    continue;
                case 13:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.CritRate = source.ReadInt32();
                    continue;
                case 14:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.DodgeRate = source.ReadInt32();
                    continue;
                case 15:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.Power = source.ReadInt32();
                    continue;
                case 16:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // The string fields 16 and 18 are assigned only when ReadString gives a
                    // non-null result; otherwise Name, or Title for field 18, keeps whatever value
                    // the instance already held.
                    global::GameMessages.TeamInfo.TeamMember nameTarget = instance;
                    string name = source.ReadString();
                    if ((name != null)) {
                        nameTarget.Name = name;
                    }
                    continue;
                case 17:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.AvatarId = source.ReadInt32();
                    continue;
                case 18:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::GameMessages.TeamInfo.TeamMember textTarget = instance;
                    string text = source.ReadString();
                    if ((text != null)) {
                        textTarget.Title = text;
                    }
                    continue;
                case 19:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.Rank = source.ReadInt32();
                    continue;
                case 20:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Field 20 collects UnitInfo2 elements decoded by ReadEffect into Buffs; field
                    // 22 uses the same element type and reader for Passives.
                    List<global::GameMessages.UnitInfo2> effects = instance.Buffs;
                    if ((effects == null)) {
                        effects = new List<global::GameMessages.UnitInfo2>();
                    }
                    int num4 = source.FieldNumber;
                    bool flag3;
                    do  {
                        SubItemToken token3 = ProtoReader.StartSubItem(source);
                        // ReadEffect is given null, so each element is newly created rather than
                        // merged into an existing one.
                        effects.Add(ReadEffect(null, source));
                        ProtoReader.EndSubItem(token3, source);
                        flag3 = source.TryReadFieldHeader(num4);
                    }
                    while (flag3);
                    continue;
                case 21:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Fields 21 and 23 carry Effect elements decoded by ReadModifier, into Debuffs
                    // and Auras respectively. As with the other repeated fields, a run of the same
                    // field number is consumed in one pass of the inner do-while.
                    List<global::GameMessages.Effect> modifiers = instance.Debuffs;
                    if ((modifiers == null)) {
                        modifiers = new List<global::GameMessages.Effect>();
                    }
                    int num5 = source.FieldNumber;
                    bool flag4;
                    do  {
                        SubItemToken token4 = ProtoReader.StartSubItem(source);
                        modifiers.Add(ReadModifier(null, source));
                        ProtoReader.EndSubItem(token4, source);
                        flag4 = source.TryReadFieldHeader(num5);
                    }
                    while (flag4);
                    continue;
                case 22:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<global::GameMessages.UnitInfo2> extraEffects = instance.Passives;
                    if ((extraEffects == null)) {
                        extraEffects = new List<global::GameMessages.UnitInfo2>();
                    }
                    int num6 = source.FieldNumber;
                    bool flag5;
                    do  {
                        SubItemToken token5 = ProtoReader.StartSubItem(source);
                        extraEffects.Add(ReadEffect(null, source));
                        ProtoReader.EndSubItem(token5, source);
                        flag5 = source.TryReadFieldHeader(num6);
                    }
                    while (flag5);
                    continue;
                case 23:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<global::GameMessages.Effect> extraModifiers = instance.Auras;
                    if ((extraModifiers == null)) {
                        extraModifiers = new List<global::GameMessages.Effect>();
                    }
                    int num7 = source.FieldNumber;
                    bool flag6;
                    do  {
                        SubItemToken token6 = ProtoReader.StartSubItem(source);
                        extraModifiers.Add(ReadModifier(null, source));
                        ProtoReader.EndSubItem(token6, source);
                        flag6 = source.TryReadFieldHeader(num7);
                    }
                    while (flag6);
                    continue;
                case 24:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Field 24 is decoded like fields 2 and 26; fields 25 and 26 end the set of
                    // field numbers this reader recognises.
                    instance.IsAlive = source.ReadBoolean();
                    continue;
                case 25:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.LastActiveTime = source.ReadInt32();
                    continue;
                case 26:
                    if ((instance == null)) {
                        instance = new global::GameMessages.TeamInfo.TeamMember();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IsMvp = source.ReadBoolean();
                    continue;
                // Any field number outside 1 to 26 leaves the switch instead of continuing, so it
                // falls through to the extension-data step below.
                default:
                    break;
            }
            // An unknown field can arrive before any known one, so the object is created here to
            // give the extension data a target.
            if ((instance == null)) {
                instance = new global::GameMessages.TeamInfo.TeamMember();
                ProtoReader.NoteObject(instance, source);
            }
            // AppendExtensionData consumes the unknown field's value and hands it to the
            // instance's extension data, so the next ReadFieldHeader starts at the following field
            // instead of inside this one.
            source.AppendExtensionData(instance);
        }
        // Instance is still null here only when the caller passed null and no field was read at
        // all, so zero-length input still produces an object.
        if ((instance == null)) {
            instance = new global::GameMessages.TeamInfo.TeamMember();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    
    /// <summary>
    /// Encodes a ValueMessage as field 1, a varint, followed by the instance's extension data.
    /// Field 1 is written even when Value is 0, which takes two bytes: header 0x08, that is (1
    /// &lt;&lt; 3) | 0, followed by value 0x00.
    /// </summary>
    private static void WriteCounterMessage(global::GameMessages.ValueMessage instance, ProtoWriter dest) {
        // Only the exact ValueMessage type is accepted. A derived object is rejected through
        // ThrowUnexpectedSubtype rather than written as its base, and nothing has been written to
        // dest when that happens.
        if ((instance.GetType() != typeof(global::GameMessages.ValueMessage))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.ValueMessage), instance.GetType());
        }
        ulong value = instance.Value;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt64(value, dest);
        // Extension data is written after the known field. The readers in this model accept fields
        // in any order and send unknown ones to extension data.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Counterpart of WriteCounterMessage: field 1 sets Value, and any other field goes to
    /// extension data. When the caller passes null, a new object is returned even for empty input.
    /// </summary>
    private static global::GameMessages.ValueMessage ReadCounterMessage(global::GameMessages.ValueMessage instance, ProtoReader source) {
        int num;
        while (((num = source.ReadFieldHeader()) > 0)) {
            switch (num) {
                case 1:
                    if ((instance == null)) {
                        instance = new global::GameMessages.ValueMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Value is overwritten on each occurrence, so if field 1 is repeated, the last
                    // one wins.
                    instance.Value = source.ReadUInt64();
                    continue;
                // Unrecognised field numbers break out of the switch to the extension-data step,
                // exactly as in ReadStateMessage.
                default:
                    break;
            }
            if ((instance == null)) {
                instance = new global::GameMessages.ValueMessage();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        // This is reached with instance still null only when no field was read and no instance was
        // supplied.
        if ((instance == null)) {
            instance = new global::GameMessages.ValueMessage();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    
    /// <summary>
    /// Encodes a ResultInfo. Field 1 is the Result enum translated to its wire number, then fields
    /// 2 to 7 follow in order, each written even when zero, then extension data. An unmapped Result
    /// throws after the field 1 header has already been written to dest, so the output is left
    /// partial.
    /// </summary>
    private static void WriteResponseMessage(global::GameMessages.ResultInfo instance, ProtoWriter dest) {
        // Same exact-type guard as WriteCounterMessage; it runs before anything is written.
        if ((instance.GetType() != typeof(global::GameMessages.ResultInfo))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.ResultInfo), instance.GetType());
        }
        // The wire number comes from the literal in each case rather than from casting the enum,
        // so this switch alone fixes the encoding, whatever the enum's underlying values are. Case
        // order has no effect; for example, ERR_INVEN_FULL is written as -58 and RET_SUCCESS as 1.
        GameProtocol.RET result = instance.Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Wire values run from -65 to -1 for errors, 1 for RET_OK and 2 for InitFailedPleaseRetry;
        // 0 is never written. A negative int32 is sign-extended to 64 bits as a varint. After the
        // header, -1 therefore takes 10 bytes, while RET_OK takes 1 byte.
        switch (result) {
            case GameProtocol.RET.ERR_FORCE_APPQUIT:
                ProtoWriter.WriteInt32(-36, dest);
                break;
            case GameProtocol.RET.ERR_LENGTH_NICKNAME:
                ProtoWriter.WriteInt32(-35, dest);
                break;
            case GameProtocol.RET.ERR_No_GuildInfo:
                ProtoWriter.WriteInt32(-34, dest);
                break;
            case GameProtocol.RET.ERR_NOT_EXIST_GUILDMEMBER:
                ProtoWriter.WriteInt32(-33, dest);
                break;
            case GameProtocol.RET.ERR_COMBAT_REVENGE_GUILDMEMBER:
                ProtoWriter.WriteInt32(-32, dest);
                break;
            case GameProtocol.RET.ERR_INAPP_VERIPICATIONERR:
                ProtoWriter.WriteInt32(-31, dest);
                break;
            case GameProtocol.RET.Error_CHAT_Chat_NumberOver:
                ProtoWriter.WriteInt32(-30, dest);
                break;
            case GameProtocol.RET.ERR_AUTH_FORCELOGOUT:
                ProtoWriter.WriteInt32(-29, dest);
                break;
            case GameProtocol.RET.ERR_INAPP_UNKNOWNERR:
                ProtoWriter.WriteInt32(-28, dest);
                break;
            case GameProtocol.RET.ERR_INAPP_WRONGITEM:
                ProtoWriter.WriteInt32(-27, dest);
                break;
            case GameProtocol.RET.ERR_INAPP_ALREADYREG:
                ProtoWriter.WriteInt32(-26, dest);
                break;
            case GameProtocol.RET.ERR_INAPP_CHECKSERVERERR:
                ProtoWriter.WriteInt32(-25, dest);
                break;
            case GameProtocol.RET.ERR_OVER_MAXSILOVALUE:
                ProtoWriter.WriteInt32(-24, dest);
                break;
            case GameProtocol.RET.ERR_EXIST_NICKNAME:
                ProtoWriter.WriteInt32(-23, dest);
                break;
            case GameProtocol.RET.ERR_CASTLE_LV_NOTENOUGH:
                ProtoWriter.WriteInt32(-22, dest);
                break;
            case GameProtocol.RET.ERR_LIMIT_KICKMAIL:
                ProtoWriter.WriteInt32(-21, dest);
                break;
            case GameProtocol.RET.ERR_GuildServerNotConnected:
                ProtoWriter.WriteInt32(-20, dest);
                break;
            case GameProtocol.RET.ENV_STATUS_NOT_REMOVED:
                ProtoWriter.WriteInt32(-19, dest);
                break;
            case GameProtocol.RET.ERR_Already_Remove_Env:
                ProtoWriter.WriteInt32(-18, dest);
                break;
            case GameProtocol.RET.FAIL_REG_TIMER:
                ProtoWriter.WriteInt32(-17, dest);
                break;
            case GameProtocol.RET.ERR_XML_DATA:
                ProtoWriter.WriteInt32(-16, dest);
                break;
            case GameProtocol.RET.NOT_EXIST_ENVOBJECT:
                ProtoWriter.WriteInt32(-15, dest);
                break;
            case GameProtocol.RET.ERR_Packet_NotEnough_Rsc:
                ProtoWriter.WriteInt32(-14, dest);
                break;
            case GameProtocol.RET.ERR_Packet_NoExist_GuildHouse:
                ProtoWriter.WriteInt32(-13, dest);
                break;
            case GameProtocol.RET.ERR_Packet_Fail_SearchEnemy:
                ProtoWriter.WriteInt32(-12, dest);
                break;
            case GameProtocol.RET.ERR_Packet_NoExist_EnemyPlayerInfo:
                ProtoWriter.WriteInt32(-11, dest);
                break;
            case GameProtocol.RET.ERR_Packet_NotEnough_Stamina:
                ProtoWriter.WriteInt32(-10, dest);
                break;
            case GameProtocol.RET.CALCULATE_UNIT_ERROR:
                ProtoWriter.WriteInt32(-9, dest);
                break;
            case GameProtocol.RET.NOEXIST_COMBATRESULT:
                ProtoWriter.WriteInt32(-8, dest);
                break;
            case GameProtocol.RET.ERR_Packet_NoExist_PveMap:
                ProtoWriter.WriteInt32(-7, dest);
                break;
            case GameProtocol.RET.ERR_Packet_NotMatch_Grade:
                ProtoWriter.WriteInt32(-6, dest);
                break;
            case GameProtocol.RET.NOT_ENOUGH_WAREHOUSE:
                ProtoWriter.WriteInt32(-5, dest);
                break;
            case GameProtocol.RET.CREATE_BUILDING_WRONGPOS:
                ProtoWriter.WriteInt32(-4, dest);
                break;
            case GameProtocol.RET.CREATE_BUILDING_BUSYHUT:
                ProtoWriter.WriteInt32(-3, dest);
                break;
            case GameProtocol.RET.ERR_Packet_Duplicate_GuildName:
                ProtoWriter.WriteInt32(-2, dest);
                break;
            case GameProtocol.RET.ERR_Packet_Fail_Create_Guild:
                ProtoWriter.WriteInt32(-1, dest);
                break;
            case GameProtocol.RET.RET_SUCCESS:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case GameProtocol.RET.FAILED:
                ProtoWriter.WriteInt32(2, dest);
                break;
            case GameProtocol.RET.ERR_Already_Join_GuildMember:
                ProtoWriter.WriteInt32(-37, dest);
                break;
            case GameProtocol.RET.ERR_Guild_Not_Auth:
                ProtoWriter.WriteInt32(-38, dest);
                break;
            case GameProtocol.RET.ERR_Not_Choose_Task:
                ProtoWriter.WriteInt32(-39, dest);
                break;
            case GameProtocol.RET.ERR_Guild_Donation_Failed:
                ProtoWriter.WriteInt32(-40, dest);
                break;
            case GameProtocol.RET.ERR_Already_TaskState:
                ProtoWriter.WriteInt32(-41, dest);
                break;
            case GameProtocol.RET.ERR_Not_Set_Condition:
                ProtoWriter.WriteInt32(-42, dest);
                break;
            case GameProtocol.RET.ERR_Packet_NotEnough_ItemGold:
                ProtoWriter.WriteInt32(-43, dest);
                break;
            case GameProtocol.RET.ERR_Packet_NoExist_BasicItem:
                ProtoWriter.WriteInt32(-44, dest);
                break;
            case GameProtocol.RET.ERR_Already_Join_Guild:
                ProtoWriter.WriteInt32(-45, dest);
                break;
            case GameProtocol.RET.ERR_AlreadyRecvGetAll:
                ProtoWriter.WriteInt32(-46, dest);
                break;
            case GameProtocol.RET.ERR_GuildHouse_BuildingRemainsChunk:
                ProtoWriter.WriteInt32(-47, dest);
                break;
            case GameProtocol.RET.ERR_VIP_TaskRemainsCount:
                ProtoWriter.WriteInt32(-48, dest);
                break;
            case GameProtocol.RET.ERR_AlreadyRecvVIPTaskGetAll:
                ProtoWriter.WriteInt32(-49, dest);
                break;
            case GameProtocol.RET.ERR_InGuild:
                ProtoWriter.WriteInt32(-50, dest);
                break;
            case GameProtocol.RET.ERR_ReceivedRequestGuildList:
                ProtoWriter.WriteInt32(-51, dest);
                break;
            case GameProtocol.RET.ERR_Fail_Execution_SelectGuildCommand:
                ProtoWriter.WriteInt32(-52, dest);
                break;
            case GameProtocol.RET.ERR_AlreadyRecvContinuousCheck:
                ProtoWriter.WriteInt32(-53, dest);
                break;
            case GameProtocol.RET.ERR_AlreadyRecvMail:
                ProtoWriter.WriteInt32(-54, dest);
                break;
            case GameProtocol.RET.ERR_AlreadyRecvVIPTask:
                ProtoWriter.WriteInt32(-55, dest);
                break;
            case GameProtocol.RET.ERR_Packet_WarResult_Error:
                ProtoWriter.WriteInt32(-56, dest);
                break;
            case GameProtocol.RET.ERR_Packet_WarResult_Error_Cheat:
                ProtoWriter.WriteInt32(-57, dest);
                break;
            case GameProtocol.RET.ERR_INVEN_FULL:
                ProtoWriter.WriteInt32(-58, dest);
                break;
            case GameProtocol.RET.ERR_Build_DisableArea:
                ProtoWriter.WriteInt32(-59, dest);
                break;
            case GameProtocol.RET.ERR_WorkerIsBusy:
                ProtoWriter.WriteInt32(-60, dest);
                break;
            case GameProtocol.RET.ERR_Already_Get_Mail:
                ProtoWriter.WriteInt32(-61, dest);
                break;
            case GameProtocol.RET.ERR_After_VipTask_Camp:
                ProtoWriter.WriteInt32(-62, dest);
                break;
            case GameProtocol.RET.ERR_ALREADY_HANDLED_GIFTLIST:
                ProtoWriter.WriteInt32(-63, dest);
                break;
            case GameProtocol.RET.ERR_PURCHASE_GET_RECEIPT:
                ProtoWriter.WriteInt32(-64, dest);
                break;
            case GameProtocol.RET.ERR_PURCHASE_EMPTY_RECEIPT:
                ProtoWriter.WriteInt32(-65, dest);
                break;
            // Any Result value that no case names, such as an integer cast to RET that matches
            // none of the listed members, reaches ThrowEnumException, and none of fields 2 to 7
            // are written.
            default:
                ProtoWriter.ThrowEnumException(dest, result);
                break;
        }
        // AttackerId, DefenderId and Timestamp are unsigned 64-bit varints; a value such as
        // 1,000,000 needs 20 bits and so takes 3 bytes after its 1-byte header.
        ulong uIntValue2 = instance.AttackerId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt64(uIntValue2, dest);
        ulong uIntValue3 = instance.DefenderId;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteUInt64(uIntValue3, dest);
        // Damage and CriticalHits, like Combo, are int32 varints: a negative value costs 10 bytes,
        // while 0 still costs 1 byte, because no field is skipped at its default.
        int intValue4 = instance.Damage;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(intValue4, dest);
        int intValue5 = instance.CriticalHits;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(intValue5, dest);
        ulong uIntValue6 = instance.Timestamp;
        // The field 6 header is (6 << 3) | 0 = 48. Every header in this method fits in one byte,
        // since field numbers 1 to 15 with the varint wire type encode below 128.
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteUInt64(uIntValue6, dest);
        int intValue7 = instance.Combo;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt32(intValue7, dest);
        // The instance's extension data is written after field 7, so any unknown fields follow the
        // known ones in the output.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
