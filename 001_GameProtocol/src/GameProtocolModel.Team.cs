public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Builds or fills a TeamInfo from the reader's current message, one field header at a time. A
    /// caller may pass an existing obj to merge into, or null to have one created. Field 1 holds
    /// repeated members, fields 2–4 hold scalars, and any other field number is kept as extension
    /// data.
    /// </summary>
    private static global::GameMessages.TeamInfo ReadSnapshot(global::GameMessages.TeamInfo obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // ReadFieldHeader returns 0 when the current message or sub-item ends, which ends the
        // loop. Each case then uses continue to go back for the next header.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    // Every branch creates the object lazily on the first field it meets.
                    // NoteObject is called before any field is stored so the reader can register
                    // the new instance, for example for reference tracking.
                    if (obj == null) {
                        global::GameMessages.TeamInfo newobj = new global::GameMessages.TeamInfo();
                        ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        obj = newobj;
                    }
                    // New members are appended after any already in obj.Members, so reading into
                    // an existing object adds to its list rather than replacing it.
                    global::System.Collections.Generic.List<global::GameMessages.TeamInfo.TeamMember> states = obj.Members;
                    if (states == null) {
                        states = new global::System.Collections.Generic.List<global::GameMessages.TeamInfo.TeamMember>();
                    }
                    // The field number is saved here so that TryReadFieldHeader below only accepts
                    // further headers with this same number.
                    int num = reader.FieldNumber;
                    bool hasValidFieldHeader;
                    // Repeated entries usually arrive back to back. This loop takes them in one
                    // pass: with headers 1, 1, 2 it reads two members, then TryReadFieldHeader(1)
                    // sees 2 and returns false. Header 2 is left for the outer ReadFieldHeader.
                    do {
                        global::System.Collections.Generic.List<global::GameMessages.TeamInfo.TeamMember> target = states;
                        // Each member is a length-prefixed nested message. StartSubItem and
                        // EndSubItem bound the read so ReadStateMessage stops at the member's end
                        // and not at the team's end.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Null is passed so each entry gets a fresh TeamMember object, which means
                        // no two list items share an instance.
                        global::GameMessages.TeamInfo.TeamMember state = ReadStateMessage(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(state);
                        hasValidFieldHeader = reader.TryReadFieldHeader(num);
                    } while (hasValidFieldHeader);
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        global::GameMessages.TeamInfo newobj2 = new global::GameMessages.TeamInfo();
                        ProtoBuf.ProtoReader.NoteObject(newobj2, reader);
                        obj = newobj2;
                    }
                    // A repeated scalar header overwrites the earlier value, so the last TeamId on
                    // the wire wins. The same holds for CaptainId and IsLocked below.
                    obj.TeamId = reader.ReadInt32();
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        global::GameMessages.TeamInfo newobj3 = new global::GameMessages.TeamInfo();
                        ProtoBuf.ProtoReader.NoteObject(newobj3, reader);
                        obj = newobj3;
                    }
                    obj.CaptainId = reader.ReadInt32();
                    continue;
                }
                case 4: {
                    if (obj == null) {
                        global::GameMessages.TeamInfo newobj4 = new global::GameMessages.TeamInfo();
                        ProtoBuf.ProtoReader.NoteObject(newobj4, reader);
                        obj = newobj4;
                    }
                    obj.IsLocked = reader.ReadBoolean();
                    continue;
                }
                default: {
                    if (obj == null) {
                        global::GameMessages.TeamInfo newobj5 = new global::GameMessages.TeamInfo();
                        ProtoBuf.ProtoReader.NoteObject(newobj5, reader);
                        obj = newobj5;
                    }
                    // Unknown field numbers are stored on obj rather than dropped. This lets a
                    // writer that calls AppendExtensionData emit them again unchanged.
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        // An empty message, with no headers at all, still yields a new, registered TeamInfo, so
        // callers never get null back.
        if (obj == null) {
            global::GameMessages.TeamInfo newobj6 = new global::GameMessages.TeamInfo();
            ProtoBuf.ProtoReader.NoteObject(newobj6, reader);
            obj = newobj6;
        }
        return obj;
    }

/// <summary>
/// Serialises one TeamMember as fields 1 to 26 in ascending order. Scalars are written every time,
/// even when zero or false. Strings and lists are skipped when null, and an empty list writes
/// nothing. Each list entry is written as its own field header plus a length-prefixed sub-message.
/// </summary>
private static void WriteStateMessage(global::GameMessages.TeamInfo.TeamMember obj, ProtoBuf.ProtoWriter writer) {
    // Only the exact TeamMember type is accepted. A derived runtime type makes
    // ThrowUnexpectedSubtype throw before any bytes are written, so no partial member reaches the
    // writer.
    if (obj.GetType() != typeof(global::GameMessages.TeamInfo.TeamMember))
    {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameMessages.TeamInfo.TeamMember), obj.GetType());
    }
    // The id goes out as an unsigned varint, so every ulong value, including the largest, is
    // written without a sign conversion.
    ulong id = obj.MemberId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteUInt64(id, writer);
    bool isActive = obj.IsReady;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteBoolean(isActive, writer);
    int value = obj.Seat;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    int kind = obj.HeroId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(kind, writer);
    int slot = obj.Level;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(slot, writer);
// Each Dimensions2 in Skills gets its own field-6 header. Repeated entries are not packed into one
// block, which matches how ReadSnapshot reads repeated members one header at a time.
global::System.Collections.Generic.List<global::GameMessages.Dimensions2> items = obj.Skills;
if(items != null) {
global::System.Collections.Generic.List<global::GameMessages.Dimensions2> itemList = items;
using(global::System.Collections.Generic.List<global::GameMessages.Dimensions2>.Enumerator enumerator = itemList.GetEnumerator()) {
    while(enumerator.MoveNext()) {
        global::GameMessages.Dimensions2 item = enumerator.Current;
    // WireType.String marks a length-delimited payload. StartSubItem reserves the length prefix
    // and EndSubItem fills it in once WriteItem has written the body, so the pair must always wrap
    // the call.
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
    ProtoBuf.SubItemToken itemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
    WriteItem(item, writer);
    ProtoBuf.ProtoWriter.EndSubItem(itemToken, writer);
    }
}
}
// Equipments uses the same element type and encoder as Skills. Only the field number (7) tells the
// two lists apart on the wire.
global::System.Collections.Generic.List<global::GameMessages.Dimensions2> extraItems = obj.Equipments;
if(extraItems != null) {
global::System.Collections.Generic.List<global::GameMessages.Dimensions2> extraItemList = extraItems;
using(global::System.Collections.Generic.List<global::GameMessages.Dimensions2>.Enumerator enumerator2 = extraItemList.GetEnumerator()) {
    while(enumerator2.MoveNext()) {
        global::GameMessages.Dimensions2 extraItem = enumerator2.Current;
    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
    ProtoBuf.SubItemToken extraItemToken = ProtoBuf.ProtoWriter.StartSubItem(extraItem, writer);
    WriteItem(extraItem, writer);
    ProtoBuf.ProtoWriter.EndSubItem(extraItemToken, writer);
    }
}
}
    int health = obj.Hp;
    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(health, writer);
    int maxHealth = obj.Mp;
    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(maxHealth, writer);
    int attack = obj.Attack;
    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(attack, writer);
    int num = obj.Defense;
    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(num, writer);
    int speed = obj.Speed;
    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(speed, writer);
    int energy = obj.CritRate;
    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(energy, writer);
    int num2 = obj.DodgeRate;
    ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
    int teamId = obj.Power;
    ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(teamId, writer);
// A null Name writes no field 16 at all. A non-null empty string still writes the header with a
// zero length.
string name = obj.Name;
if(name != null) {
    ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
    ProtoBuf.ProtoWriter.WriteString(name, writer);
}
    int score = obj.AvatarId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(score, writer);
string title = obj.Title;
if(title != null) {
    ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
    ProtoBuf.ProtoWriter.WriteString(title, writer);
}
    int rank = obj.Rank;
    ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
// Buffs (field 20) and Passives (field 22) share WriteEffect, and Debuffs (21) and Auras (23)
// share WriteModifier. Each list keeps its own field number so a reader can route entries back to
// the right list.
global::System.Collections.Generic.List<global::GameMessages.UnitInfo2> effects = obj.Buffs;
if(effects != null) {
global::System.Collections.Generic.List<global::GameMessages.UnitInfo2> effectList = effects;
using(global::System.Collections.Generic.List<global::GameMessages.UnitInfo2>.Enumerator enumerator3 = effectList.GetEnumerator()) {
    while(enumerator3.MoveNext()) {
        global::GameMessages.UnitInfo2 effect = enumerator3.Current;
    ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
    ProtoBuf.SubItemToken effectToken = ProtoBuf.ProtoWriter.StartSubItem(effect, writer);
    WriteEffect(effect, writer);
    ProtoBuf.ProtoWriter.EndSubItem(effectToken, writer);
    }
}
}
// The declared element type here is Effect, not UnitInfo2, which is why these entries go through
// WriteModifier rather than WriteEffect.
global::System.Collections.Generic.List<global::GameMessages.Effect> modifiers = obj.Debuffs;
if(modifiers != null) {
global::System.Collections.Generic.List<global::GameMessages.Effect> modifierList = modifiers;
using(global::System.Collections.Generic.List<global::GameMessages.Effect>.Enumerator enumerator4 = modifierList.GetEnumerator()) {
    while(enumerator4.MoveNext()) {
        global::GameMessages.Effect modifier = enumerator4.Current;
    ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
    ProtoBuf.SubItemToken modifierToken = ProtoBuf.ProtoWriter.StartSubItem(modifier, writer);
    WriteModifier(modifier, writer);
    ProtoBuf.ProtoWriter.EndSubItem(modifierToken, writer);
    }
}
}
global::System.Collections.Generic.List<global::GameMessages.UnitInfo2> pendingEffects = obj.Passives;
if(pendingEffects != null) {
global::System.Collections.Generic.List<global::GameMessages.UnitInfo2> pendingEffectList = pendingEffects;
using(global::System.Collections.Generic.List<global::GameMessages.UnitInfo2>.Enumerator enumerator5 = pendingEffectList.GetEnumerator()) {
    while(enumerator5.MoveNext()) {
        global::GameMessages.UnitInfo2 pendingEffect = enumerator5.Current;
    ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
    ProtoBuf.SubItemToken pendingEffectToken = ProtoBuf.ProtoWriter.StartSubItem(pendingEffect, writer);
    WriteEffect(pendingEffect, writer);
    ProtoBuf.ProtoWriter.EndSubItem(pendingEffectToken, writer);
    }
}
}
global::System.Collections.Generic.List<global::GameMessages.Effect> pendingModifiers = obj.Auras;
if(pendingModifiers != null) {
global::System.Collections.Generic.List<global::GameMessages.Effect> pendingModifierList = pendingModifiers;
using(global::System.Collections.Generic.List<global::GameMessages.Effect>.Enumerator enumerator6 = pendingModifierList.GetEnumerator()) {
    while(enumerator6.MoveNext()) {
        global::GameMessages.Effect pendingModifier = enumerator6.Current;
    ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
    ProtoBuf.SubItemToken pendingModifierToken = ProtoBuf.ProtoWriter.StartSubItem(pendingModifier, writer);
    WriteModifier(pendingModifier, writer);
    ProtoBuf.ProtoWriter.EndSubItem(pendingModifierToken, writer);
    }
}
}
    // The local names in this block do not match the properties they read. The value written is
    // the property named on the right, not the local's name.
    bool isDead = obj.IsAlive;
    ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteBoolean(isDead, writer);
    int status = obj.LastActiveTime;
    ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(status, writer);
    bool isReady = obj.IsMvp;
    ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteBoolean(isReady, writer);
    // Extension data held on obj from an earlier read is written last, after all known fields.
    // Unknown fields therefore survive a read-then-write round trip.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
}
