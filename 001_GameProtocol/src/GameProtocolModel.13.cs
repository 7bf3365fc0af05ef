using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;
using GameProtocol;


#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class GameProtocolModel : TypeModel {
    
    /// <summary>
    /// Fields are read in whatever order they arrive, and each one is applied as soon as it is
    /// read. The instance is created only when the first field needs it, so a caller-supplied
    /// instance is filled in place rather than replaced.
    /// </summary>
    private static Snapshot.StateMessage ReadStateMessage(Snapshot.StateMessage instance, ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message, which ends the loop.
        while (((num = source.ReadFieldHeader()) > 0)) {
            switch (num) {
                case 1:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        // The new object is registered with the reader before any field value is
                        // stored in it.
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Scalar fields are plain assignments: if a field number appears twice, the
                    // last value wins.
                    instance.Id = source.ReadUInt64();
                    continue;
                case 2:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.Flag2 = source.ReadBoolean();
                    continue;
                case 3:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue3 = source.ReadInt32();
                    continue;
                case 4:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue4 = source.ReadInt32();
                    continue;
                case 5:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue5 = source.ReadInt32();
                    continue;
                case 6:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // The existing list on the instance is reused when present, so entries read
                    // here are added after any it already holds.
                    List<Item> items = instance.Items;
                    if ((items == null)) {
                        items = new List<Item>();
                    }
                    // The field number is saved so the loop keeps consuming only back-to-back
                    // entries with this same number. For example, three consecutive field 6
                    // entries run the body three times. A field 7 in between hands control back to
                    // the outer switch, and a later field 6 starts this loop again.
                    int num2 = source.FieldNumber;
                    bool flag;
                    do  {
                        // Each entry is a length-prefixed sub-message. StartSubItem confines
                        // reading to that length, and EndSubItem checks that the reader stopped
                        // exactly at its end, so every token must be closed before the next header
                        // is tried.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        items.Add(jf(null, source));
                        ProtoReader.EndSubItem(token, source);
                        flag = source.TryReadFieldHeader(num2);
                    }
                    while (flag);
                    continue;
                case 7:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<Item> extraItems = instance.ExtraItems;
                    if ((extraItems == null)) {
                        extraItems = new List<Item>();
                    }
                    int num3 = source.FieldNumber;
                    bool flag2;
                    do  {
                        SubItemToken token2 = ProtoReader.StartSubItem(source);
                        extraItems.Add(jf(null, source));
                        ProtoReader.EndSubItem(token2, source);
                        flag2 = source.TryReadFieldHeader(num3);
                    }
                    while (flag2);
                    continue;
                case 8:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue8 = source.ReadInt32();
                    continue;
                case 9:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue9 = source.ReadInt32();
                    continue;
                case 10:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue10 = source.ReadInt32();
                    continue;
                case 11:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue11 = source.ReadInt32();
                    continue;
                case 12:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue12 = source.ReadInt32();
                    continue;
                case 13:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue13 = source.ReadInt32();
                    continue;
                case 14:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue14 = source.ReadInt32();
                    continue;
                case 15:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue15 = source.ReadInt32();
                    continue;
                case 16:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    Snapshot.StateMessage nameTarget = instance;
                    string name = source.ReadString();
                    // Only a non-null string is assigned, so otherwise the existing Name is left
                    // as it was. An empty string is still assigned.
                    if ((name != null)) {
                        nameTarget.Name = name;
                    }
                    continue;
                case 17:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue17 = source.ReadInt32();
                    continue;
                case 18:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    Snapshot.StateMessage textTarget = instance;
                    string text = source.ReadString();
                    // Same rule as Name: a null result leaves the existing Text in place.
                    if ((text != null)) {
                        textTarget.Text = text;
                    }
                    continue;
                case 19:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue19 = source.ReadInt32();
                    continue;
                case 20:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<Effect> effects = instance.Effects;
                    if ((effects == null)) {
                        effects = new List<Effect>();
                    }
                    // Same consecutive-entry rule as field 6, keyed on field 20.
                    int num4 = source.FieldNumber;
                    bool flag3;
                    do  {
                        SubItemToken token3 = ProtoReader.StartSubItem(source);
                        effects.Add(ht(null, source));
                        ProtoReader.EndSubItem(token3, source);
                        flag3 = source.TryReadFieldHeader(num4);
                    }
                    while (flag3);
                    continue;
                case 21:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<Modifier> modifiers = instance.Modifiers;
                    if ((modifiers == null)) {
                        modifiers = new List<Modifier>();
                    }
                    int num5 = source.FieldNumber;
                    bool flag4;
                    do  {
                        SubItemToken token4 = ProtoReader.StartSubItem(source);
                        modifiers.Add(hs(null, source));
                        ProtoReader.EndSubItem(token4, source);
                        flag4 = source.TryReadFieldHeader(num5);
                    }
                    while (flag4);
                    continue;
                case 22:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<Effect> extraEffects = instance.ExtraEffects;
                    if ((extraEffects == null)) {
                        extraEffects = new List<Effect>();
                    }
                    int num6 = source.FieldNumber;
                    bool flag5;
                    do  {
                        SubItemToken token5 = ProtoReader.StartSubItem(source);
                        extraEffects.Add(ht(null, source));
                        ProtoReader.EndSubItem(token5, source);
                        flag5 = source.TryReadFieldHeader(num6);
                    }
                    while (flag5);
                    continue;
                case 23:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    List<Modifier> extraModifiers = instance.ExtraModifiers;
                    if ((extraModifiers == null)) {
                        extraModifiers = new List<Modifier>();
                    }
                    int num7 = source.FieldNumber;
                    bool flag6;
                    do  {
                        SubItemToken token6 = ProtoReader.StartSubItem(source);
                        extraModifiers.Add(hs(null, source));
                        ProtoReader.EndSubItem(token6, source);
                        flag6 = source.TryReadFieldHeader(num7);
                    }
                    while (flag6);
                    continue;
                case 24:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.Flag24 = source.ReadBoolean();
                    continue;
                case 25:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.IntValue25 = source.ReadInt32();
                    continue;
                case 26:
                    if ((instance == null)) {
                        instance = new Snapshot.StateMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    instance.Flag26 = source.ReadBoolean();
                    continue;
                default:
                    break;
            }
            // Field numbers without a case land here and are stored as extension data instead of
            // being dropped, so fields from a newer peer survive a read-then-write round trip. The
            // instance must exist first because the data is attached to it.
            if ((instance == null)) {
                instance = new Snapshot.StateMessage();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        // Covers input with no fields at all: the caller gets a fresh, registered object, never
        // null.
        if ((instance == null)) {
            instance = new Snapshot.StateMessage();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    
    private static void WriteCounterMessage(CounterMessage instance, ProtoWriter dest) {
        // The type check is exact: an instance of a derived type throws here instead of being
        // written with only the base fields.
        if ((instance.GetType() != typeof(CounterMessage))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(CounterMessage), instance.GetType());
        }
        // Field 1 is always written, even when Value is 0. For example, 300 goes out as header 08
        // followed by AC 02, and 0 goes out as 08 00.
        ulong value = instance.Value;
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
        ProtoWriter.WriteUInt64(value, dest);
        // Unknown fields captured when the message was read are written back after the known ones.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Mirrors WriteCounterMessage: field 1 fills Value, and any other field number is kept as
    /// extension data.
    /// </summary>
    private static CounterMessage ReadCounterMessage(CounterMessage instance, ProtoReader source) {
        int num;
        while (((num = source.ReadFieldHeader()) > 0)) {
            switch (num) {
                case 1:
                    if ((instance == null)) {
                        instance = new CounterMessage();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // A repeated field 1 overwrites Value, so the last occurrence wins.
                    instance.Value = source.ReadUInt64();
                    continue;
                default:
                    break;
            }
            if ((instance == null)) {
                instance = new CounterMessage();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        // With no fields present, a new CounterMessage is returned with Value left at its default.
        if ((instance == null)) {
            instance = new CounterMessage();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    
    /// <summary>
    /// Each RET member is mapped to its wire number through this table, not through the enum's own
    /// numeric value. Reordering RET members in C# leaves the wire format unchanged, but editing a
    /// number here changes what the peer receives.
    /// </summary>
    private static void WriteResponseMessage(ResponseMessage instance, ProtoWriter dest) {
        if ((instance.GetType() != typeof(ResponseMessage))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(ResponseMessage), instance.GetType());
        }
        GameProtocol.RET result = instance.Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
        // Wire values run from -36 to -1 for errors, 1 for RET_OK and 2 for InitFailedPleaseRetry;
        // 0 is never written. A negative int32 is sign-extended to 64 bits as a varint. After the
        // header, -1 therefore takes 10 bytes, while RET_OK takes 1 byte.
        switch (result) {
            case GameProtocol.RET.RET_E_ERROR:
                ProtoWriter.WriteInt32(-36, dest);
                break;
            case GameProtocol.RET.RET_E_FAIL:
                ProtoWriter.WriteInt32(-35, dest);
                break;
            case GameProtocol.RET.RET_E_NAME_INEXISTENT:
                ProtoWriter.WriteInt32(-34, dest);
                break;
            case GameProtocol.RET.RET_E_NOT_ENOUGH_GOLD:
                ProtoWriter.WriteInt32(-33, dest);
                break;
            case GameProtocol.RET.RET_E_BAG_NOT_ENOUGH_SPACE:
                ProtoWriter.WriteInt32(-32, dest);
                break;
            case GameProtocol.RET.RET_E_ACTIVEID_DECODE_ERROR:
                ProtoWriter.WriteInt32(-31, dest);
                break;
            case GameProtocol.RET.RET_E_QUEST_NOT_FOUND:
                ProtoWriter.WriteInt32(-30, dest);
                break;
            case GameProtocol.RET.RET_E_RECIPE_NOT_FOUND:
                ProtoWriter.WriteInt32(-29, dest);
                break;
            case GameProtocol.RET.RET_E_BAG_NOT_ENOUGH_ITEM:
                ProtoWriter.WriteInt32(-28, dest);
                break;
            case GameProtocol.RET.RET_E_BAG_ITEM_TYPE_ERROR:
                ProtoWriter.WriteInt32(-27, dest);
                break;
            case GameProtocol.RET.RET_E_ITEM_NOT_FOUND:
                ProtoWriter.WriteInt32(-26, dest);
                break;
            case GameProtocol.RET.RET_E_WAREHOUSE_OPERATION_NO_APPLY:
                ProtoWriter.WriteInt32(-25, dest);
                break;
            case GameProtocol.RET.RET_E_WAREHOUSE_NOT_ENOUGH_DIAMOND:
                ProtoWriter.WriteInt32(-24, dest);
                break;
            case GameProtocol.RET.RET_E_USER_ID_EXIST:
                ProtoWriter.WriteInt32(-23, dest);
                break;
            case GameProtocol.RET.RET_E_TASK_COMM:
                ProtoWriter.WriteInt32(-22, dest);
                break;
            case GameProtocol.RET.RET_E_DROP_COMM:
                ProtoWriter.WriteInt32(-21, dest);
                break;
            case GameProtocol.RET.RET_E_TAVERN_LEVEL:
                ProtoWriter.WriteInt32(-20, dest);
                break;
            case GameProtocol.RET.RET_E_TAVERN_RECRUIT_NOT_FOUND:
                ProtoWriter.WriteInt32(-19, dest);
                break;
            case GameProtocol.RET.RET_E_TAVERN_RECRUIT_EXPIRED:
                ProtoWriter.WriteInt32(-18, dest);
                break;
            case GameProtocol.RET.RET_E_TAVERN_RECRUIT_POS:
                ProtoWriter.WriteInt32(-17, dest);
                break;
            case GameProtocol.RET.RET_E_NOT_ENOUGH_ADVANCED_COIN:
                ProtoWriter.WriteInt32(-16, dest);
                break;
            case GameProtocol.RET.RET_E_TAVERN_TASK_NOT_FOUND:
                ProtoWriter.WriteInt32(-15, dest);
                break;
            case GameProtocol.RET.RET_E_HERO_ALREADY_IN_TEAM:
                ProtoWriter.WriteInt32(-14, dest);
                break;
            case GameProtocol.RET.RET_E_COUNT_EXCEEDED:
                ProtoWriter.WriteInt32(-13, dest);
                break;
            case GameProtocol.RET.RET_E_ALREADY_START:
                ProtoWriter.WriteInt32(-12, dest);
                break;
            case GameProtocol.RET.RET_E_ALREADY_INITED:
                ProtoWriter.WriteInt32(-11, dest);
                break;
            case GameProtocol.RET.RET_E_DUEL_NOT_FOUND:
                ProtoWriter.WriteInt32(-10, dest);
                break;
            case GameProtocol.RET.RET_E_PILLAGE_NOT_GO:
                ProtoWriter.WriteInt32(-9, dest);
                break;
            case GameProtocol.RET.RET_E_NO_TARGET:
                ProtoWriter.WriteInt32(-8, dest);
                break;
            case GameProtocol.RET.RET_E_NOT_WHOLE:
                ProtoWriter.WriteInt32(-7, dest);
                break;
            case GameProtocol.RET.RET_E_NOT_ENOUGH_SP:
                ProtoWriter.WriteInt32(-6, dest);
                break;
            case GameProtocol.RET.RET_E_NOT_ENOUGH_REP:
                ProtoWriter.WriteInt32(-5, dest);
                break;
            case GameProtocol.RET.RET_E_NAME_EXIST:
                ProtoWriter.WriteInt32(-4, dest);
                break;
            case GameProtocol.RET.RET_E_ALREADY_OPENED:
                ProtoWriter.WriteInt32(-3, dest);
                break;
            case GameProtocol.RET.RET_E_ALREADY_ACTIVED:
                ProtoWriter.WriteInt32(-2, dest);
                break;
            case GameProtocol.RET.RET_E_ERROR_UPDATE_IN_PROGRESS:
                ProtoWriter.WriteInt32(-1, dest);
                break;
            case GameProtocol.RET.RET_OK:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case GameProtocol.RET.InitFailedPleaseRetry:
                ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                // Any RET value without a case here throws instead of being written, including a
                // member added later. A new member needs its own case with the number the peer
                // expects.
                ProtoWriter.ThrowEnumException(dest, result);
                break;
        }
        // The remaining fields are written unconditionally, zero included, in ascending
        // field-number order, which is the order a reader of this layout sees them.
        ulong uIntValue2 = instance.UIntValue2;
        ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
        ProtoWriter.WriteUInt64(uIntValue2, dest);
        ulong uIntValue3 = instance.UIntValue3;
        ProtoWriter.WriteFieldHeader(3, WireType.Varint, dest);
        ProtoWriter.WriteUInt64(uIntValue3, dest);
        // IntValue4 is written as a plain int32 varint, so a negative value costs 10 bytes after
        // the header, the same as the result codes.
        int intValue4 = instance.IntValue4;
        ProtoWriter.WriteFieldHeader(4, WireType.Varint, dest);
        ProtoWriter.WriteInt32(intValue4, dest);
        int intValue5 = instance.IntValue5;
        ProtoWriter.WriteFieldHeader(5, WireType.Varint, dest);
        ProtoWriter.WriteInt32(intValue5, dest);
        ulong uIntValue6 = instance.UIntValue6;
        ProtoWriter.WriteFieldHeader(6, WireType.Varint, dest);
        ProtoWriter.WriteUInt64(uIntValue6, dest);
        int intValue7 = instance.IntValue7;
        ProtoWriter.WriteFieldHeader(7, WireType.Varint, dest);
        ProtoWriter.WriteInt32(intValue7, dest);
        ProtoWriter.AppendExtensionData(instance, dest);
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
