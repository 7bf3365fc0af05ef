public sealed partial class GameProtocolModel : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Builds a Snapshot from the fields in the reader. Any instance passed in is filled in place;
    /// with null, a fresh one is made on the first field, so the result is never null.
    /// </summary>
    private static global::GameProtocol.Snapshot ReadSnapshot(global::GameProtocol.Snapshot obj, ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        // A header of 0 or less means the end of this message's data, so the loop stops there.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 1: {
                    // Each branch creates the object before touching it, and NoteObject registers
                    // it with the reader; the same lazy pattern repeats in every case.
                    if (obj == null) {
                        global::GameProtocol.Snapshot newobj = new global::GameProtocol.Snapshot();
                        ProtoBuf.ProtoReader.NoteObject(newobj, reader);
                        obj = newobj;
                    }
                    global::System.Collections.Generic.List<global::GameProtocol.Snapshot.StateMessage> states = obj.States;
                    if (states == null) {
                        states = new global::System.Collections.Generic.List<global::GameProtocol.Snapshot.StateMessage>();
                    }
                    // Remembered so the inner loop keeps reading only while the next header
                    // carries this same field number.
                    int num = reader.FieldNumber;
                    bool hasValidFieldHeader;
                    do {
                        global::System.Collections.Generic.List<global::GameProtocol.Snapshot.StateMessage> target = states;
                        // The start and end calls bound the length-delimited record. Reading past
                        // or short of it leaves the reader misaligned for the fields that follow.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes each record a new StateMessage rather than reusing
                        // one.
                        global::GameProtocol.Snapshot.StateMessage state = ReadStateMessage(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(state);
                        // This consumes the next header only if it matches num. A run of
                        // consecutive field-1 records is read in one pass; any other field drops
                        // back to the outer switch.
                        hasValidFieldHeader = reader.TryReadFieldHeader(num);
                    } while (hasValidFieldHeader);
                    continue;
                }
                case 2: {
                    if (obj == null) {
                        global::GameProtocol.Snapshot newobj2 = new global::GameProtocol.Snapshot();
                        ProtoBuf.ProtoReader.NoteObject(newobj2, reader);
                        obj = newobj2;
                    }
                    obj.Sequence = reader.ReadInt32();
                    continue;
                }
                case 3: {
                    if (obj == null) {
                        global::GameProtocol.Snapshot newobj3 = new global::GameProtocol.Snapshot();
                        ProtoBuf.ProtoReader.NoteObject(newobj3, reader);
                        obj = newobj3;
                    }
                    obj.Index = reader.ReadInt32();
                    continue;
                }
                case 4: {
                    if (obj == null) {
                        global::GameProtocol.Snapshot newobj4 = new global::GameProtocol.Snapshot();
                        ProtoBuf.ProtoReader.NoteObject(newobj4, reader);
                        obj = newobj4;
                    }
                    obj.IsComplete = reader.ReadBoolean();
                    continue;
                }
                default: {
                    if (obj == null) {
                        global::GameProtocol.Snapshot newobj5 = new global::GameProtocol.Snapshot();
                        ProtoBuf.ProtoReader.NoteObject(newobj5, reader);
                        obj = newobj5;
                    }
                    // Unknown field numbers are kept as extension data rather than dropped, so
                    // they can be written back out unchanged.
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        // An empty message never enters the loop, so an empty Snapshot is still returned instead
        // of null.
        if (obj == null) {
            global::GameProtocol.Snapshot newobj6 = new global::GameProtocol.Snapshot();
            ProtoBuf.ProtoReader.NoteObject(newobj6, reader);
            obj = newobj6;
        }
        return obj;
    }

/// <summary>
/// Writes every field of a StateMessage in ascending field-number order. The numbers and wire types
/// are the wire contract and must match what the reading side expects.
/// </summary>
private static void WriteStateMessage(global::GameProtocol.Snapshot.StateMessage obj, ProtoBuf.ProtoWriter writer) {
    // Only the exact type is accepted. A subclass would have fields that this fixed layout cannot
    // represent, so it throws instead.
    if (obj.GetType() != typeof(global::GameProtocol.Snapshot.StateMessage))
    {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::GameProtocol.Snapshot.StateMessage), obj.GetType());
    }
    ulong id = obj.Id;
    // Scalar fields are always written, even when zero or false. Readers therefore see an explicit
    // value every time.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteUInt64(id, writer);
    bool isActive = obj.IsActive;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteBoolean(isActive, writer);
    int value = obj.Value;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    // WriteInt32 encodes negative values as full-width varints. For example, -1 takes ten bytes on
    // the wire, while 1 takes one.
    ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    int kind = obj.Kind;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(kind, writer);
    int slot = obj.Slot;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(slot, writer);
global::System.Collections.Generic.List<global::GameProtocol.Item> items = obj.Items;
// A null list writes nothing at all. An empty list also emits no bytes, so a reader cannot tell
// the two apart.
if(items != null) {
global::System.Collections.Generic.List<global::GameProtocol.Item> itemList = items;
using(global::System.Collections.Generic.List<global::GameProtocol.Item>.Enumerator enumerator = itemList.GetEnumerator()) {
    while(enumerator.MoveNext()) {
        global::GameProtocol.Item item = enumerator.Current;
    // Elements are not packed: each item gets its own field-6 header with a length-delimited body.
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
    // The token from StartSubItem must be passed to EndSubItem after the body is written so the
    // length prefix is correct.
    ProtoBuf.SubItemToken itemToken = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
    WriteItem(item, writer);
    ProtoBuf.ProtoWriter.EndSubItem(itemToken, writer);
    }
}
}
global::System.Collections.Generic.List<global::GameProtocol.Item> extraItems = obj.ExtraItems;
if(extraItems != null) {
global::System.Collections.Generic.List<global::GameProtocol.Item> extraItemList = extraItems;
using(global::System.Collections.Generic.List<global::GameProtocol.Item>.Enumerator enumerator2 = extraItemList.GetEnumerator()) {
    while(enumerator2.MoveNext()) {
        global::GameProtocol.Item extraItem = enumerator2.Current;
    // This uses the same Item layout as field 6. The two lists differ on the wire only by field
    // number.
    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
    ProtoBuf.SubItemToken extraItemToken = ProtoBuf.ProtoWriter.StartSubItem(extraItem, writer);
    WriteItem(extraItem, writer);
    ProtoBuf.ProtoWriter.EndSubItem(extraItemToken, writer);
    }
}
}
    int health = obj.Health;
    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(health, writer);
    int maxHealth = obj.MaxHealth;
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
    int energy = obj.Energy;
    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(energy, writer);
    int num2 = obj.MaxEnergy;
    ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
    int teamId = obj.TeamId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(teamId, writer);
string name = obj.Name;
// A null string is omitted. An empty string is still written as a zero-length field.
if(name != null) {
    ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
    ProtoBuf.ProtoWriter.WriteString(name, writer);
}
    int score = obj.Score;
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
global::System.Collections.Generic.List<global::GameProtocol.Effect> effects = obj.Effects;
if(effects != null) {
global::System.Collections.Generic.List<global::GameProtocol.Effect> effectList = effects;
using(global::System.Collections.Generic.List<global::GameProtocol.Effect>.Enumerator enumerator3 = effectList.GetEnumerator()) {
    while(enumerator3.MoveNext()) {
        global::GameProtocol.Effect effect = enumerator3.Current;
    ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
    ProtoBuf.SubItemToken effectToken = ProtoBuf.ProtoWriter.StartSubItem(effect, writer);
    WriteEffect(effect, writer);
    ProtoBuf.ProtoWriter.EndSubItem(effectToken, writer);
    }
}
}
global::System.Collections.Generic.List<global::GameProtocol.Modifier> modifiers = obj.Modifiers;
if(modifiers != null) {
global::System.Collections.Generic.List<global::GameProtocol.Modifier> modifierList = modifiers;
using(global::System.Collections.Generic.List<global::GameProtocol.Modifier>.Enumerator enumerator4 = modifierList.GetEnumerator()) {
    while(enumerator4.MoveNext()) {
        global::GameProtocol.Modifier modifier = enumerator4.Current;
    ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
    ProtoBuf.SubItemToken modifierToken = ProtoBuf.ProtoWriter.StartSubItem(modifier, writer);
    WriteModifier(modifier, writer);
    ProtoBuf.ProtoWriter.EndSubItem(modifierToken, writer);
    }
}
}
global::System.Collections.Generic.List<global::GameProtocol.Effect> pendingEffects = obj.PendingEffects;
if(pendingEffects != null) {
global::System.Collections.Generic.List<global::GameProtocol.Effect> pendingEffectList = pendingEffects;
using(global::System.Collections.Generic.List<global::GameProtocol.Effect>.Enumerator enumerator5 = pendingEffectList.GetEnumerator()) {
    while(enumerator5.MoveNext()) {
        global::GameProtocol.Effect pendingEffect = enumerator5.Current;
    // This uses the same Effect layout as field 20, and only the field number separates the two
    // lists.
    ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
    ProtoBuf.SubItemToken pendingEffectToken = ProtoBuf.ProtoWriter.StartSubItem(pendingEffect, writer);
    WriteEffect(pendingEffect, writer);
    ProtoBuf.ProtoWriter.EndSubItem(pendingEffectToken, writer);
    }
}
}
global::System.Collections.Generic.List<global::GameProtocol.Modifier> pendingModifiers = obj.PendingModifiers;
if(pendingModifiers != null) {
global::System.Collections.Generic.List<global::GameProtocol.Modifier> pendingModifierList = pendingModifiers;
using(global::System.Collections.Generic.List<global::GameProtocol.Modifier>.Enumerator enumerator6 = pendingModifierList.GetEnumerator()) {
    while(enumerator6.MoveNext()) {
        global::GameProtocol.Modifier pendingModifier = enumerator6.Current;
    // This uses the same Modifier layout as field 21, and only the field number separates the two
    // lists.
    ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
    ProtoBuf.SubItemToken pendingModifierToken = ProtoBuf.ProtoWriter.StartSubItem(pendingModifier, writer);
    WriteModifier(pendingModifier, writer);
    ProtoBuf.ProtoWriter.EndSubItem(pendingModifierToken, writer);
    }
}
}
    bool isDead = obj.IsDead;
    ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteBoolean(isDead, writer);
    int status = obj.Status;
    ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(status, writer);
    bool isReady = obj.IsReady;
    ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteBoolean(isReady, writer);
    // Unknown fields kept while reading are written back last, after all known fields, so they
    // survive a round trip.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
}
