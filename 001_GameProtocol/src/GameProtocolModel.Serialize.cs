public sealed partial class GameProtocolModel : global::ProtoBuf.Meta.TypeModel {

	/// <summary>
	/// Protobuf-net's TypeModel calls this override with a numeric key that stands for the value's
	/// type. The method turns that key back into a static type by casting value, then passes the
	/// value and the same ProtoWriter to the matching writer. It returns nothing, so its whole
	/// effect is what that writer puts into dest. The cast is evaluated as an argument before the
	/// writer is entered. A value whose runtime type cannot be converted to the key's type
	/// therefore throws InvalidCastException before any byte reaches dest. A null value gets past
	/// the cast only when the target is a reference type, and the called writer then receives null.
	/// </summary>
	protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest) {
		// Dispatch rests on the key alone. The runtime type of value is never tested with is or
		// GetType, so the caller must supply key and value as a matching pair. For example, key 46
		// casts to Coordinates: a value of some other type passed with key 46 fails at that cast
		// unless it converts to Coordinates, rather than being written as its own type. The labels
		// run without gaps from 0 to 647, so every key in that range has exactly one case.
		switch(key) {
			// Any key outside 0 to 647 lands here and returns without writing a byte or throwing,
			// so an unregistered type produces silently empty output. Placing default first does
			// not change which case matches, because a C# switch does not depend on case order.
			default: return;
			// Key 0 shows the form that every case in this switch takes: cast, call, return. The
			// return keeps control from reaching the next label, which C# does not allow, and it
			// ensures that one writer runs per call. Most cases call an overload named Write, and
			// the compiler picks that overload from the type in the cast. Changing a cast
			// therefore changes which overload runs, or stops the build if no overload accepts the
			// new type.
			case 0: Write((GameProtocol.__n4e354948009000152409650b)value, dest); return;
			// ReasonEnvelope sits at key 1, while the Reason type declared inside it sits at key
			// 489. A parent and its nested type are not always next to each other in this table.
			// To find every type that belongs together, search by the enclosing type's name rather
			// than by nearby keys.
			case 1: Write((GameProtocol.ReasonEnvelope)value, dest); return;
			case 2: Write((GameProtocol.__n2f0fd1e89b8de1d57292742e)value, dest); return;
			case 3: Write((GameProtocol.__nd4ea3fc5537ce615543ea44f)value, dest); return;
			case 4: Write((GameProtocol.__n77adfc95029e73b173f60e55)value, dest); return;
			case 5: Write((GameProtocol.__nc555eab45d08845ae9f10d45)value, dest); return;
			case 6: Write((GameProtocol.__naf6e7a8f6997348343d9e0e7)value, dest); return;
			case 7: Write((GameProtocol.__n75046585de3d1d05fdf793a3)value, dest); return;
			// A nested type is a separate type with its own key: key 7 casts to the outer type and
			// key 8 to the type declared inside it. The outer cast cannot stand in for the inner
			// one, so each needs its own case. The same outer-then-inner pairing repeats at keys
			// 15 and 16, 20 and 21, 23 and 24, and 37 and 38.
			case 8: Write((GameProtocol.__n75046585de3d1d05fdf793a3.__na8b1b4fe0930de4baff9b552)value, dest); return;
			case 9: Write((GameProtocol.__n988af319139bfea146ca2abd)value, dest); return;
			case 10: Write((GameProtocol.__nb80d00ff2021d295c1d7ac48)value, dest); return;
			case 11: Write((GameProtocol.__n167fa3bd837a7c1db48f1fdd)value, dest); return;
			case 12: Write((GameProtocol.__n88a570240d07fd1ed883b7b9)value, dest); return;
			case 13: Write((GameProtocol.__n0c5490ca2f6d61c2d410e790)value, dest); return;
			case 14: Write((GameProtocol.__n54468dbf4fa476a33fda4626)value, dest); return;
			case 15: Write((GameProtocol.__nee3747da99ef96634d147b4b)value, dest); return;
			case 16: Write((GameProtocol.__nee3747da99ef96634d147b4b.__n2ecc640698d4b261e06ed01d)value, dest); return;
			case 17: Write((GameProtocol.__n434437dd2e551013d4d24b6c)value, dest); return;
			case 18: Write((GameProtocol.__nd4742fc9b7592275e32b20f7)value, dest); return;
			case 19: Write((GameProtocol.__ncde0a477c1bd5d1169068fae)value, dest); return;
			case 20: Write((GameProtocol.__n7a4f21b2c6b9c69afb76b227)value, dest); return;
			case 21: Write((GameProtocol.__n7a4f21b2c6b9c69afb76b227.__n8d5e7ecfce08e1f05caf21a2)value, dest); return;
			case 22: Write((GameProtocol.__nf700d2c90e33a34b079f7004)value, dest); return;
			case 23: Write((GameProtocol.__ncf13d96a83a46484f881f389)value, dest); return;
			case 24: Write((GameProtocol.__ncf13d96a83a46484f881f389.__n83cc0c779806c41457a9e876)value, dest); return;
			case 25: Write((GameProtocol.__ne049042885f55a69bb497828)value, dest); return;
			case 26: Write((GameProtocol.__n6e708a45221ae89ebdacccf4)value, dest); return;
			case 27: Write((GameProtocol.__n864eaceabbeec03b16ec5ee4)value, dest); return;
			case 28: Write((GameProtocol.__n537587babf76979b6002f99f)value, dest); return;
			case 29: Write((GameProtocol.__n5a76dbaebb3881519a07ef72)value, dest); return;
			case 30: Write((GameProtocol.__n7f5465b4bea12e7c94f8ff2e)value, dest); return;
			case 31: Write((GameProtocol.__nb733dd90414d2265835f29ce)value, dest); return;
			case 32: Write((GameProtocol.__n30f3eb204192f8496e6b3b83)value, dest); return;
			case 33: Write((GameProtocol.__n5ed9f33e4b004682e03bed14)value, dest); return;
			// Key 44 is the first entry that takes a type from the GameMessages namespace, and
			// from here on the table mixes GameMessages and GameProtocol types. The global::
			// prefix makes the compiler resolve a namespace from the root. The unprefixed
			// GameProtocol names rely on ordinary lookup from this class reaching the same
			// namespace. Both spellings appear throughout the switch and name the same namespace
			// only as long as nothing closer in scope is also called GameProtocol.
			case 34: Write((GameProtocol.__nd8f68e8a6cc3911d489ff301)value, dest); return;
			// Keys 45 through 53 each call a writer with its own method name instead of the shared
			// Write overload. Which body runs is fixed by that name together with the cast's type.
			// Several of these names are used again further down with other types, so they are
			// overloads too, and a method name alone does not say which type a writer handles.
			case 35: Write((GameProtocol.__n27e585329a694b76ebd58676)value, dest); return;
			case 36: Write((GameProtocol.__naa891924644baa2b5f8d6179)value, dest); return;
			case 37: Write((GameProtocol.__n0d8956e2d0bb1d75564b4539)value, dest); return;
			// WritePosition is called here with one type and again at key 147 with Position. The
			// same name reaches two method bodies, and the compiler chooses between them from the
			// cast's type. When editing either writer, identify it by its parameter type rather
			// than by its name.
			case 38: Write((GameProtocol.__n0d8956e2d0bb1d75564b4539.__nba2aef4e8af127c8f0356848)value, dest); return;
			// WriteEmptyMessage is called from three keys: 49 with EmptyMessage4, 76 with
			// GameMessages.EmptyMessage and 163 with GameProtocol.EmptyMessage5. Each call binds
			// to the overload whose parameter matches its cast, so each of those three keys
			// depends on a different overload existing.
			case 39: Write((GameProtocol.__n3583fc672f8bba139cdb6f8a)value, dest); return;
			// EmptyRequest2 here and GameMessages.EmptyRequest at key 60 are different types that
			// take different routes. This one goes through the named WriteEmptyRequest, while the
			// other goes through the shared Write overload.
			case 40: Write((GameProtocol.__n9b0d9ea2b13953454052944b)value, dest); return;
			case 41: Write((GameProtocol.__n556fc67dccaa745d4770d698)value, dest); return;
			case 42: Write((GameProtocol.__n66806e6bfd5c3974eb85ebbb)value, dest); return;
			// Here the method name does not repeat the type name: WriteStatus receives FlagReply2.
			// Across this table writer names and type names often differ, so the cast, not the
			// method name, tells what is being written.
			case 43: Write((GameProtocol.__n52b8ce9529783f5de541b487)value, dest); return;
			// Keys 54 to 60 go back to the shared Write overload, and named writers resume at key
			// 61. These changes of style do not mark any boundary in what the keys mean; each case
			// stands on its own.
			case 44: Write((global::GameMessages.WorldSnapshot)value, dest); return;
			case 45: WritePingMessage((global::GameMessages.PingMessage)value, dest); return;
			case 46: WriteCoordinates((global::GameProtocol.Coordinates)value, dest); return;
			case 47: WriteDimensions((global::GameProtocol.Dimensions)value, dest); return;
			case 48: WritePosition((GameProtocol.__n0b2971bb3cda0c3dbef0deb1)value, dest); return;
			case 49: WriteEmptyMessage((global::GameMessages.EmptyMessage4)value, dest); return;
			case 50: WriteEmptyRequest((GameProtocol.EmptyRequest2)value, dest); return;
			case 51: WriteVelocity((GameProtocol.Velocity)value, dest); return;
			case 52: WriteIdentifier((GameProtocol.Identifier)value, dest); return;
			// Keys 63 and 73 both call WriteValueMessage, one with GameMessages.ValueMessage2 and
			// the other with GameProtocol.ValueMessage. GameMessages also has a type named
			// ValueMessage, at key 256, and it goes to WriteCounterMessage instead. Sharing a
			// simple type name does not mean sharing a writer.
			case 53: WriteStatus((global::GameMessages.FlagReply2)value, dest); return;
			// WriteCodeMessage is shared by CodeMessage2 here and CodeMessage at key 75. The
			// numeric suffix is part of a distinct type name, and the cast decides between the two
			// overloads.
			case 54: Write((GameProtocol.__n24425aff3642fda4c9e82267)value, dest); return;
			// WritePlayerState takes MailBatch here and PlayerState2 at key 115. A search for the
			// method name finds both overloads, and only the parameter type ties each one to its
			// key.
			case 55: Write((GameProtocol.__n8f70197b722fb84a9fc81172)value, dest); return;
			case 56: Write((GameProtocol.__nb03d131b284ae9559b9c9434)value, dest); return;
			case 57: Write((GameProtocol.__nce43ee4403938454977cd110)value, dest); return;
			case 58: Write((GameProtocol.__ne8c6c784e5a68b6a25c2d9a6)value, dest); return;
			case 59: Write((GameProtocol.__n51b05cecae8a29507731d305)value, dest); return;
			case 60: Write((global::GameMessages.EmptyRequest)value, dest); return;
			case 61: WriteStringListMessage((GameProtocol.StringListMessage)value, dest); return;
			case 62: WriteIntMessage((global::GameProtocol.IntMessage)value, dest); return;
			case 63: WriteValueMessage((global::GameMessages.ValueMessage2)value, dest); return;
			case 64: WriteCodeMessage((GameProtocol.CodeMessage2)value, dest); return;
			case 65: WritePlayerState((global::GameMessages.MailBatch)value, dest); return;
			case 66: WriteTimestampedValue((GameProtocol.TimestampedValue)value, dest); return;
			case 67: WriteGameState((global::GameMessages.RosterInfo)value, dest); return;
			case 68: WriteSequencedMessage((global::GameProtocol.SequencedMessage)value, dest); return;
			case 69: WriteCountersMessage((GameProtocol.CountersMessage)value, dest); return;
			case 70: WriteIdPairMessage((GameProtocol.IdPairMessage2)value, dest); return;
			case 71: WriteSingleIntMessage((GameProtocol.SingleIntMessage)value, dest); return;
			case 72: WriteCountedIdMessage((GameProtocol.CountedIdMessage)value, dest); return;
			case 73: WriteValueMessage((GameProtocol.ValueMessage)value, dest); return;
			case 74: WriteQuintetMessage((global::GameProtocol.QuintetMessage)value, dest); return;
			case 75: WriteCodeMessage((GameProtocol.CodeMessage)value, dest); return;
			// The type IdList is written by WriteIdListMessage, while IdListMessage at key 175 is
			// written by WriteIdList. The names cross over, so match writers to keys by parameter
			// type.
			case 76: WriteEmptyMessage((global::GameMessages.EmptyMessage)value, dest); return;
			case 77: WriteMarkerMessage((GameProtocol.MarkerMessage)value, dest); return;
			// GameMessages.FlagRecord at key 88 and GameProtocol.FlagRecord at key 112 share a
			// simple name but live in different namespaces. They use different writers,
			// WriteFlagsMessage and WriteFlagRecord, and the namespace written into each cast is
			// what separates them.
			case 78: WriteTextMessage((global::GameMessages.TextMessage)value, dest); return;
			// WriteCounterMessage is reached from key 89 with CounterMessage2 and from key 256
			// with GameMessages.ValueMessage. Both calls resolve by parameter type, so changing
			// either overload's parameter moves or breaks only the key that used it.
			case 79: WriteSextetMessage((GameProtocol.SextetMessage)value, dest); return;
			case 80: WritePlainMessage((global::GameMessages.EmptyMessage3)value, dest); return;
			case 81: WriteStatsMessage((GameProtocol.StatsMessage)value, dest); return;
			// PairEntry, declared inside NestedListMessage, follows its parent at the next key and
			// has its own named writer, WritePairEntry. The parent's case here casts only to
			// NestedListMessage and never reaches this writer.
			case 82: WriteTimestampMessage((global::GameMessages.TimeReply)value, dest); return;
			case 83: WriteScoreMessage((global::GameMessages.CountInfo)value, dest); return;
			case 84: WritePlayerMessage((global::GameMessages.PlayerInfoReply)value, dest); return;
			case 85: WriteResultMessage((global::GameMessages.LoginReply2)value, dest); return;
			case 86: WriteIdListMessage((global::GameMessages.IdList)value, dest); return;
			case 87: WriteMixedListMessage((global::GameProtocol.MixedListMessage)value, dest); return;
			case 88: WriteFlagsMessage((global::GameMessages.FlagRecord)value, dest); return;
			case 89: WriteCounterMessage((GameProtocol.CounterMessage2)value, dest); return;
			case 90: WriteListBearingMessage((GameProtocol.ListBearingMessage)value, dest); return;
			case 91: WriteNestedListMessage((global::GameProtocol.NestedListMessage)value, dest); return;
			case 92: WritePairEntry((global::GameProtocol.NestedListMessage.PairEntry)value, dest); return;
			case 93: WriteSizedIntMessage((global::GameProtocol.SizedIntMessage)value, dest); return;
			case 94: WriteTextListMessage((GameProtocol.TextListMessage)value, dest); return;
			case 95: WriteEmptyMessage2((global::GameMessages.EmptyMessage2)value, dest); return;
			case 96: WriteInt32Message((GameProtocol.Int32Message)value, dest); return;
			case 97: WriteIdTextMessage((global::GameProtocol.IdTextMessage)value, dest); return;
			case 98: WriteEmptyEnvelope((GameProtocol.EmptyEnvelope)value, dest); return;
			case 99: WriteIdFlagMessage((global::GameMessages.FlagUpdate)value, dest); return;
			case 100: WriteEmptyRecord((GameProtocol.EmptyRecord)value, dest); return;
			// CounterRecord is the only type from key 111 to 125 that goes through the shared
			// Write overload; each of its neighbours calls a named writer. Moving it to a named
			// writer, or the reverse, only needs a method that accepts CounterRecord under the new
			// name.
			case 101: WriteIntValueMessage((GameProtocol.IntValueMessage)value, dest); return;
			case 102: WriteSixFieldMessage((GameProtocol.SixFieldMessage)value, dest); return;
			case 103: WriteNestedItemsMessage((GameProtocol.NestedItemsMessage)value, dest); return;
			case 104: WriteWideStatsMessage((global::GameMessages.PlayerProfile3)value, dest); return;
			case 105: Write((GameProtocol.__n34a6225b83a638ed08f01ecd)value, dest); return;
			case 106: Write((GameProtocol.__n75a11da44c802486bc6f6564)value, dest); return;
			case 107: Write((GameProtocol.__nbe1f70063a010055d00f83bb)value, dest); return;
			case 108: Write((GameProtocol.__ned804b775aa34afd5d7e38e5)value, dest); return;
			case 109: Write((GameProtocol.__n907e1e843d8263c0981a226a)value, dest); return;
			case 110: Write((GameProtocol.__n5b99193246c9fab889620a7f)value, dest); return;
			case 111: Write((GameProtocol.CounterRecord)value, dest); return;
			case 112: WriteFlagRecord((GameProtocol.FlagRecord)value, dest); return;
			case 113: WriteStatusRecord((GameProtocol.StatusRecord)value, dest); return;
			case 114: WriteRoomStatus((GameProtocol.RoomStatus)value, dest); return;
			case 115: WritePlayerState((GameProtocol.PlayerState2)value, dest); return;
			case 116: WriteTimeStamp((global::GameProtocol.TimeStamp)value, dest); return;
			case 117: WriteScoreSnapshot((GameProtocol.ScoreSnapshot)value, dest); return;
			case 118: WriteTimedRecord((GameProtocol.TimedRecord)value, dest); return;
			case 119: WriteFlaggedRecord((global::GameMessages.StateSnapshot)value, dest); return;
			case 120: WriteCountedRecord((GameProtocol.CountedRecord)value, dest); return;
			case 121: WritePairRecord((GameProtocol.PairRecord)value, dest); return;
			case 122: WriteStatsRecord((GameProtocol.StatsRecord)value, dest); return;
			case 123: WriteTaggedRecord((GameProtocol.TaggedRecord)value, dest); return;
			case 124: WriteCompositeRecord((global::GameMessages.GuildMessage)value, dest); return;
			case 125: WriteSwappedPairRecord((GameProtocol.SwappedPairRecord)value, dest); return;
			case 126: Write((GameProtocol.__n6d7b54f0ec7443b5090dc85a)value, dest); return;
			case 127: Write((GameProtocol.__n551f346da20d102527507e36)value, dest); return;
			case 128: Write((GameProtocol.__nace2f803026668b66bf08686)value, dest); return;
			// CounterTable and three types declared inside it take the four consecutive keys 139
			// to 142, all through Write. Each inner type is cast by its path through CounterTable,
			// so moving one of them out of CounterTable changes that path and this cast with it.
			case 129: Write((GameProtocol.__n1caf79a37337b53c4f3ae0d0)value, dest); return;
			case 130: Write((GameProtocol.__nad007c5c39db8f02734805c4)value, dest); return;
			case 131: Write((GameProtocol.__n0ce3940bebf2b22a5d2108ec)value, dest); return;
			case 132: Write((GameProtocol.__n6f7ede00fead96f7cefe77e6)value, dest); return;
			case 133: Write((GameProtocol.__nb59853b60c2016ea3ce197b2)value, dest); return;
			// The profile types take three different writers: PlayerProfile3 at key 104 uses
			// WriteWideStatsMessage, PlayerProfile5 here uses WriteProfileRecord, and
			// PlayerProfile2 at key 361 uses WriteChildRecord. Their similar names do not imply a
			// shared writer.
			case 134: Write((GameProtocol.__n1ab08884911f843c3b80db60)value, dest); return;
			case 135: Write((GameProtocol.__n6456cfef01e1298d66c83f01)value, dest); return;
			case 136: Write((GameProtocol.__n4b3ad3a092aaa00fb3f57db4)value, dest); return;
			case 137: Write((GameProtocol.__n2bc88c94aea0ca2beb655111)value, dest); return;
			case 138: Write((GameProtocol.__n91eec9f9e2ad2a65cee124b7)value, dest); return;
			case 139: Write((global::GameProtocol.CounterTable)value, dest); return;
			case 140: Write((global::GameProtocol.CounterTable.__n1d2e36c0b4cdd850e7b387b3)value, dest); return;
			case 141: Write((global::GameProtocol.CounterTable.__nca48add3f02da5be26aadd79)value, dest); return;
			case 142: Write((global::GameProtocol.CounterTable.CounterPair)value, dest); return;
			case 143: WriteMetrics((GameProtocol.Metrics)value, dest); return;
			case 144: WriteProfileRecord((global::GameMessages.PlayerProfile5)value, dest); return;
			case 145: WriteSquadRoster((GameProtocol.SquadRoster)value, dest); return;
			case 146: WriteBounds((global::GameMessages.Bounds)value, dest); return;
			case 147: WritePosition((GameProtocol.Position)value, dest); return;
			// RankingBoard at key 157 is written through Write, while its nested RankEntry uses
			// WriteInventoryItem. A parent and its child can use different writer styles, so check
			// each one separately when changing either type.
			case 148: Write((GameProtocol.__n403b038ed432e940e9c04d2e)value, dest); return;
			case 149: Write((GameProtocol.__nc7b99f1c681eaad2096f54c0)value, dest); return;
			case 150: Write((GameProtocol.__ne888e99ae9652edf96542ce7)value, dest); return;
			case 151: Write((GameProtocol.__n6b6daa8334bbcc8f6b5906b6)value, dest); return;
			case 152: Write((GameProtocol.__n9385514d971afeefb74d9e1a)value, dest); return;
			case 153: Write((GameProtocol.__ndb7e41204b0ea6cb933dfc1c)value, dest); return;
			case 154: Write((GameProtocol.__nb8bb74ad7ace7895f89696e6)value, dest); return;
			case 155: Write((GameProtocol.__n8d1e2e247754cf23af99ac5f)value, dest); return;
			case 156: Write((GameProtocol.__nf14d0b72b8bd9edd441c881b)value, dest); return;
			case 157: Write((global::GameMessages.RankingBoard)value, dest); return;
			case 158: WriteInventoryItem((global::GameMessages.RankingBoard.RankEntry)value, dest); return;
			case 159: Write((GameProtocol.__n8cbe9b40a9caad8751f0d148)value, dest); return;
			// IdPairMessage here goes to WriteIdPair, while IdPairMessage2 at key 70 goes to
			// WriteIdPairMessage. The numeric suffix marks a distinct type, and each has its own
			// writer.
			case 160: Write((GameProtocol.__n330f727f4b59150983aa6292)value, dest); return;
			case 161: Write((GameProtocol.__nfbc5bc32805d29f815000497)value, dest); return;
			case 162: WritePlayerStatus((global::GameMessages.BattleResult)value, dest); return;
			case 163: WriteEmptyMessage((GameProtocol.EmptyMessage5)value, dest); return;
			case 164: WriteScoreRecord2((GameProtocol.ScoreRecord2)value, dest); return;
			case 165: WritePositionUpdate((global::GameProtocol.PositionUpdate)value, dest); return;
			case 166: WriteNamedEntry((global::GameMessages.PlayerInfo3)value, dest); return;
			case 167: WriteEmptyPacket((GameProtocol.EmptyPacket)value, dest); return;
			case 168: WriteProfileData((global::GameMessages.ServerInfoMessage)value, dest); return;
			// Keys 178 to 190 hold three outer types, each followed directly by one nested type:
			// 178 and 179, 183 and 184, 189 and 190. The inner type of each pair needs its own
			// entry because a cast to the outer type cannot reach it.
			case 169: WriteIntPair((GameProtocol.IntPairMessage)value, dest); return;
			case 170: WriteIdPair((GameProtocol.IdPairMessage)value, dest); return;
			case 171: WriteStatusMessage((global::GameMessages.PlayerDataMessage)value, dest); return;
			case 172: WriteNestedMessage((global::GameMessages.ComplexRecord)value, dest); return;
			case 173: WriteIntListMessage((GameProtocol.IntListMessage)value, dest); return;
			case 174: WriteScoreList((GameProtocol.ScoreListMessage)value, dest); return;
			case 175: WriteIdList((GameProtocol.IdListMessage)value, dest); return;
			case 176: WriteNamedMessage((global::GameProtocol.NamedMessage)value, dest); return;
			case 177: Write((GameProtocol.__n453c5964ad7110b8e05e51d3)value, dest); return;
			case 178: Write((GameProtocol.__n5ea6d85d0fbe5fe428c0ac09)value, dest); return;
			case 179: Write((GameProtocol.__n5ea6d85d0fbe5fe428c0ac09.__n9eefa461c6e7babd740914c9)value, dest); return;
			case 180: Write((GameProtocol.__n22bc4de3a478ac1fc40d8817)value, dest); return;
			case 181: Write((GameProtocol.__ncbc2e44043c8b5adad4fc1a9)value, dest); return;
			case 182: Write((GameProtocol.__nab34c342b3b99152861b162b)value, dest); return;
			case 183: Write((GameProtocol.__n6bd92ceb13f2f8646af0b964)value, dest); return;
			case 184: Write((GameProtocol.__n6bd92ceb13f2f8646af0b964.__n1e663005acad0bb6b5e951ce)value, dest); return;
			case 185: Write((GameProtocol.__na8d5dd63fba471ebcb1f3e8f)value, dest); return;
			case 186: Write((GameProtocol.__n48a107005a3501ec9657e995)value, dest); return;
			case 187: Write((GameProtocol.__ne0c06eba2f471b2fd8b6b4c8)value, dest); return;
			case 188: Write((GameProtocol.__n34a6d9e79e0e668b4d0283fa)value, dest); return;
			case 189: Write((GameProtocol.__naa41ac85f24472e7b23a6429)value, dest); return;
			case 190: Write((GameProtocol.__naa41ac85f24472e7b23a6429.__n64e12dc33ecb4e546cc10136)value, dest); return;
			case 191: Write((GameProtocol.__nd888cef627ee1175f77b7e07)value, dest); return;
			case 192: Write((GameProtocol.__n3d12df6b5f3d1d6a649ac02d)value, dest); return;
			case 193: Write((GameProtocol.__n6cd1a1a840a03e7e590161f9)value, dest); return;
			case 194: Write((GameProtocol.__nc42522128b49193de8cd45d8)value, dest); return;
			case 195: Write((GameProtocol.__na278fcf5fb0aa30f8eaff61b)value, dest); return;
			case 196: Write((GameProtocol.__nd41ab920863795a707bd1797)value, dest); return;
			case 197: Write((GameProtocol.__n99f13aa2f47a9490ac8aa878)value, dest); return;
			case 198: Write((GameProtocol.__ne52a17ac92fe77c8d553d5a4)value, dest); return;
			case 199: Write((GameProtocol.__nef6cbd2161eaea7943ce8693)value, dest); return;
			case 200: Write((GameProtocol.__n4d7b3ef7300acf70c892d832)value, dest); return;
			case 201: Write((GameProtocol.__n70e34c863b2cd26829ca7eaf)value, dest); return;
			case 202: Write((GameProtocol.__n76041893ded822cad95e7825)value, dest); return;
			// Key 213 casts to GameMessages.Effect but calls WriteModifier, and key 214 casts to
			// UnitInfo2 but calls WriteEffect. Looking up the writer for Effect by name would open
			// the wrong method, so follow the parameter type instead.
			case 203: Write((GameProtocol.__n7c2f2290b282a9630f38a244)value, dest); return;
			case 204: Write((GameProtocol.__n5c6037e17112ad2502ced33a)value, dest); return;
			case 205: Write((GameProtocol.__nf9535535516e208e35e9c0e7)value, dest); return;
			case 206: Write((GameProtocol.__n58f7b0780592032e4d8602a3)value, dest); return;
			case 207: Write((GameProtocol.__n7060584c3e59f0b2f12f34aa)value, dest); return;
			case 208: Write((GameProtocol.__n7e80fcd9a404d52be6cb6a0e)value, dest); return;
			case 209: Write((GameProtocol.__n2e02f7288d8ba05c1d03e7f5)value, dest); return;
			case 210: Write((GameProtocol.__nd06f5aa956644f69c80b9236)value, dest); return;
			case 211: Write((GameProtocol.__n52ea4c3bb569c1f05997042a)value, dest); return;
			case 212: Write((GameProtocol.__nc04b5bb1a5b2eb3e9cd48054)value, dest); return;
			case 213: WriteModifier((global::GameMessages.Effect)value, dest); return;
			// Keys 221 to 228 follow the same pattern: CharacterStats goes to WriteScoreRecord,
			// ItemInfo to WriteHeader, AccountInfo2 to WriteItemRecord and ItemEntry to
			// WriteGroupRecord. Each writer is tied to its key only through the type in the cast.
			case 214: WriteEffect((global::GameMessages.UnitInfo2)value, dest); return;
			case 215: Write((GameProtocol.__na352b1a99ea9f8e7a2db9014)value, dest); return;
			case 216: Write((GameProtocol.__n951a5261ad98036aba4de65a)value, dest); return;
			case 217: Write((GameProtocol.__nddc33e37775dda87f02e504e)value, dest); return;
			case 218: Write((GameProtocol.__n12817a5c94a1c41ccc6fa011)value, dest); return;
			case 219: Write((GameProtocol.__nad2419214b0cb1ebf71c7a0e)value, dest); return;
			case 220: Write((GameProtocol.__n6f8a0b8c21586537fc32110f)value, dest); return;
			case 221: WriteScoreRecord((global::GameMessages.CharacterStats)value, dest); return;
			case 222: Write((GameProtocol.__nc79b932e1e1da3c0e098e5ad)value, dest); return;
			case 223: WriteHeader((global::GameMessages.ItemInfo)value, dest); return;
			case 224: WriteItemRecord((global::GameMessages.AccountInfo2)value, dest); return;
			case 225: Write((GameProtocol.__n34d9ef9208d1b26bc3c7c614)value, dest); return;
			case 226: Write((GameProtocol.__n4a095b18e3bbcbddb68389e0)value, dest); return;
			case 227: Write((GameProtocol.__n730cf5cef8fe9097fe1f450c)value, dest); return;
			case 228: WriteGroupRecord((global::GameMessages.ItemEntry)value, dest); return;
			case 229: Write((GameProtocol.__n8d7f7d4d96368539325e532f)value, dest); return;
			case 230: Write((GameProtocol.__n1e2eadba7fb98449151906ce)value, dest); return;
			case 231: Write((GameProtocol.__ne7d8059f4dab08d0644e81d8)value, dest); return;
			case 232: Write((GameProtocol.__nbd6e29718aa3b7dd0d1df56c)value, dest); return;
			case 233: Write((GameProtocol.__n62c5e5f8411632eb7f39af42)value, dest); return;
			// ActionCodes here and LoginCodes at key 479 each declare a nested RET type, which sit
			// at keys 492 and 493, far from their parents. Editing either outer type can affect a
			// case that is hundreds of keys away.
			case 234: Write((GameProtocol.__n8553b42f632bfb7fa1f436ce)value, dest); return;
			case 235: Write((GameProtocol.__nee9040f65c341855e070ff43)value, dest); return;
			case 236: Write((GameProtocol.__n3da5c199770b6698291ece54)value, dest); return;
			case 237: Write((GameProtocol.__n14c85afd45ee6028313acea4)value, dest); return;
			case 238: Write((GameProtocol.__nc3cc23dd4a7202e19f344b6a)value, dest); return;
			// Dimensions2 from GameMessages goes to WriteItem, while GameProtocol.Dimensions at
			// key 47 goes to WriteDimensions. These are separate types with separate writers.
			case 239: Write((GameProtocol.__n452ba1ddef80246c48be7690)value, dest); return;
			case 240: Write((GameProtocol.__n9652595f37edd08c51dfa265)value, dest); return;
			case 241: Write((GameProtocol.__ndffc5883aeb580c84ea339b2)value, dest); return;
			case 242: Write((global::GameProtocol.ReasonMessage)value, dest); return;
			case 243: Write((GameProtocol.__n7cb7c4547cf2653590d7a9ac)value, dest); return;
			case 244: Write((GameProtocol.ActionCodes)value, dest); return;
			// TeamMember, declared inside TeamInfo, takes the key after its parent but uses the
			// named WriteStateMessage, while TeamInfo at key 254 uses Write.
			case 245: Write((global::GameProtocol.SEndWarResultResponse)value, dest); return;
			case 246: Write((global::GameProtocol.SNServiceInCityMemberChange)value, dest); return;
			case 247: Write((GameProtocol.__n4a64a107f0cb32536e5bce6c)value, dest); return;
			case 248: Write((global::GameProtocol.SFriendListResponse)value, dest); return;
			case 249: WriteItem((global::GameMessages.Dimensions2)value, dest); return;
			case 250: Write((GameProtocol.__ndf5a59a3fc11519aaa5e9566)value, dest); return;
			case 251: Write((GameProtocol.__ndf5a59a3fc11519aaa5e9566.__n57a811f1ed181bb2fd2786c1)value, dest); return;
			case 252: Write((GameProtocol.__nd2b626dae0c97499d0cc2bdc)value, dest); return;
			case 253: Write((GameProtocol.__n170f7f9197ab92fa15a0a1ab)value, dest); return;
			case 254: Write((global::GameMessages.TeamInfo)value, dest); return;
			case 255: WriteStateMessage((global::GameMessages.TeamInfo.TeamMember)value, dest); return;
			case 256: WriteCounterMessage((global::GameMessages.ValueMessage)value, dest); return;
			case 257: WriteResponseMessage((global::GameMessages.ResultInfo)value, dest); return;
			case 258: Write((global::GameProtocol.SNPacketBuildHeroResponse)value, dest); return;
			case 259: Write((global::GameProtocol.SNBuildingEnchantResponse)value, dest); return;
			case 260: Write((global::GameProtocol.SNBuildingWithdrawResponse)value, dest); return;
			case 261: Write((global::GameProtocol.SNPacketUnitChildObject)value, dest); return;
			case 262: Write((global::GameProtocol.SNPacketRetryBuildResponse)value, dest); return;
			case 263: Write((global::GameProtocol.SNBuyCashShieldResponse)value, dest); return;
			case 264: Write((global::GameProtocol.SNCancelBuildBuildingResponse)value, dest); return;
			case 265: Write((global::GameProtocol.SNCancelChangeAIObjectResponse)value, dest); return;
			case 266: Write((global::GameProtocol.SNCancelUpgradeGachaItemResponse)value, dest); return;
			case 267: Write((global::GameProtocol.SNChangeAIObjectResponse)value, dest); return;
			case 268: Write((global::GameProtocol.SNChangeGuildStateServerSend)value, dest); return;
			case 269: Write((global::GameProtocol.SNChatJoinResponse)value, dest); return;
			case 270: Write((global::GameProtocol.SNChatListResponse)value, dest); return;
			case 271: Write((global::GameProtocol.SNChatMessageServerSend)value, dest); return;
			case 272: Write((global::GameProtocol.SNChatMessageResponse)value, dest); return;
			// SNDirectEventListResponse occupies key 283, and three types declared inside it
			// follow at keys 284 to 286. The outer case casts only to SNDirectEventListResponse,
			// so through this switch each inner type is reachable only by its own key.
			case 273: Write((global::GameProtocol.SNChatMoveResponse)value, dest); return;
			case 274: Write((GameProtocol.__n0150db2f57f465a132223652)value, dest); return;
			case 275: Write((global::GameProtocol.SNPacketCheat)value, dest); return;
			case 276: Write((GameProtocol.__ne492ba2583428d98c712a540)value, dest); return;
			// Names with the PROTOCOL_SN_ prefix, here and at keys 292, 293, 312, 315, 421, 428
			// and 460, follow the same cast-and-Write path as the SN-prefixed names around them.
			// The spelling of a type name has no effect on dispatch.
			case 277: Write((global::GameProtocol.SNGuildUnitSendTroopResponse)value, dest); return;
			case 278: Write((GameProtocol.__n430c0c4e4652189800774c57)value, dest); return;
			case 279: Write((global::GameProtocol.SNDefenseResultResponse)value, dest); return;
			case 280: Write((global::GameProtocol.SNDefenseResultResponse.__nbe6554d953b60391e44550af)value, dest); return;
			case 281: Write((GameProtocol.__n29562390b2d654a415390612)value, dest); return;
			case 282: Write((GameProtocol.__n3c71c1a61228bd976f7a3e0f)value, dest); return;
			case 283: Write((global::GameProtocol.SNDirectEventListResponse)value, dest); return;
			case 284: Write((global::GameProtocol.SNDirectEventListResponse.__nfdd13a0e89ad611dd149566d)value, dest); return;
			case 285: Write((global::GameProtocol.SNDirectEventListResponse.__n6f6fd8e92a9e76e81324d5db)value, dest); return;
			case 286: Write((global::GameProtocol.SNDirectEventListResponse.__n80416d354a8d496f8fa74c5b)value, dest); return;
			case 287: Write((global::GameProtocol.PROTOCOL_SN_EDIT_BUILDING_RES)value, dest); return;
			case 288: Write((global::GameProtocol.SNEndBuildBuildingResponse)value, dest); return;
			case 289: Write((global::GameProtocol.SNEndChangeAIObjectResponse)value, dest); return;
			case 290: Write((global::GameProtocol.SEndFriendResponse)value, dest); return;
			case 291: Write((global::GameProtocol.SNEndHeroSleepResponse)value, dest); return;
			case 292: Write((global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RES)value, dest); return;
			case 293: Write((global::GameProtocol.PROTOCOL_SN_END_PVE_WAR_RESULT_RES)value, dest); return;
			case 294: Write((global::GameProtocol.SEndReplayResponse)value, dest); return;
			case 295: Write((global::GameProtocol.SNUnknownErrorCodeCheckResponse)value, dest); return;
			case 296: Write((global::GameProtocol.SNEndUpgradeBuildingResponse)value, dest); return;
			case 297: Write((global::GameProtocol.SNEndUpgradeBuildingResponse.__nc34a0b4e6f1297c63e046fcd)value, dest); return;
			case 298: Write((global::GameProtocol.SNEndUpgradeGachaItemResponse)value, dest); return;
			case 299: Write((global::GameProtocol.SEndWarResponse)value, dest); return;
			case 300: Write((global::GameProtocol.SNEndWarRewardResponse)value, dest); return;
			case 301: Write((global::GameProtocol.SNEndWithdrawResponse)value, dest); return;
			case 302: Write((global::GameProtocol.SNEnemyStateResponse)value, dest); return;
			case 303: Write((global::GameProtocol.SNEnvObjectCheckResponse)value, dest); return;
			case 304: Write((global::GameProtocol.SNEnvObjectRemoveCompleteResponse)value, dest); return;
			case 305: Write((global::GameProtocol.SNEnvObjectRemoveResponse)value, dest); return;
			case 306: Write((global::GameProtocol.SNResetPingPongTimeResponse)value, dest); return;
			// SNGetFriendsGameInfoResponse at key 316 and SNGetMyGuildLeagueResonse at key 318
			// each have one nested type on the key that follows. The same outer-then-inner layout
			// appears at keys 296 and 297, 353 and 354, 419 and 420, and 445 and 446.
			case 307: Write((global::GameProtocol.SNEventEndServerSend)value, dest); return;
			case 308: Write((GameProtocol.__n48986d85f8c0a0601ef7c44a)value, dest); return;
			case 309: Write((global::GameProtocol.SNEventStartRequest)value, dest); return;
			case 310: Write((global::GameProtocol.SNEventStartServerSend)value, dest); return;
			case 311: Write((global::GameProtocol.SNForceLogoutServerSend)value, dest); return;
			case 312: Write((global::GameProtocol.PROTOCOL_SN_GACHA_ITEM_LIST_SERVER_SEND)value, dest); return;
			case 313: Write((global::GameProtocol.SNGachaItemUpExpResponse)value, dest); return;
			case 314: Write((global::GameProtocol.SNGetChatRoomIdServerSend)value, dest); return;
			case 315: Write((global::GameProtocol.PROTOCOL_SN_GET_CLEAR_PVE_MAP_LIST_RES)value, dest); return;
			case 316: Write((global::GameProtocol.SNGetFriendsGameInfoResponse)value, dest); return;
			case 317: Write((global::GameProtocol.SNGetFriendsGameInfoResponse.__na8cb50bcfab3e40c0b1e5c89)value, dest); return;
			case 318: Write((global::GameProtocol.SNGetMyGuildLeagueResonse)value, dest); return;
			case 319: Write((global::GameProtocol.SNGetMyGuildLeagueResonse.__n6ad5e2ca49baf38ed23255a6)value, dest); return;
			case 320: Write((GameProtocol.__ne46547bc05b1d4fd1cba7bae)value, dest); return;
			case 321: Write((global::GameProtocol.SNGetRemainedCashServerSend)value, dest); return;
			case 322: Write((global::GameProtocol.SNUnitBuildResponse)value, dest); return;
			case 323: Write((global::GameProtocol.SNGradeUpGachaItemResponse)value, dest); return;
			case 324: Write((GameProtocol.__nc1d6126f82e0c9693fa673c4)value, dest); return;
			case 325: Write((global::GameProtocol.SNGuildApprovalServerSend)value, dest); return;
			case 326: Write((global::GameProtocol.SNGuildCreateResponse)value, dest); return;
			case 327: Write((global::GameProtocol.SNGuildDelegateAuthorityResponse)value, dest); return;
			case 328: Write((global::GameProtocol.SNGuildGrantAuthorityResponse)value, dest); return;
			case 329: Write((global::GameProtocol.SNGuildInviteAcceptServerSendResponse)value, dest); return;
			case 330: Write((global::GameProtocol.SNGuildInviteResponse)value, dest); return;
			case 331: Write((global::GameProtocol.SNGuildJoinResponse)value, dest); return;
			case 332: Write((global::GameProtocol.SNGuildKickMemberResponse)value, dest); return;
			case 333: Write((global::GameProtocol.SNGuildLeaveResponse)value, dest); return;
			case 334: Write((global::GameProtocol.SNGuildManagementResponse)value, dest); return;
			case 335: Write((global::GameProtocol.SNGuildMemberListResponse)value, dest); return;
			case 336: Write((global::GameProtocol.SNGuildMessageListServerSend)value, dest); return;
			case 337: Write((global::GameProtocol.SNGuildRandomListResponse)value, dest); return;
			case 338: Write((global::GameProtocol.SNGuildRankingListResponse)value, dest); return;
			case 339: Write((global::GameProtocol.SNGuildReceiveTroopServerSend)value, dest); return;
			case 340: Write((GameProtocol.__n0473cd25797cf73bdd04c61a)value, dest); return;
			case 341: Write((global::GameProtocol.SNGuildSearchListResponse)value, dest); return;
			case 342: Write((global::GameProtocol.SNGuildSendTroopResponse)value, dest); return;
			case 343: Write((global::GameProtocol.SNGuildSendTroopServerSend)value, dest); return;
			case 344: Write((global::GameProtocol.SNGuildSimpleInfoResponse)value, dest); return;
			case 345: Write((global::GameProtocol.SNEndUnitBuildResponse)value, dest); return;
			case 346: Write((global::GameProtocol.SNSNImmediatelyAllHeroSleepResponse)value, dest); return;
			case 347: Write((global::GameProtocol.SNGuildVisitPlayerResponse)value, dest); return;
			case 348: Write((global::GameProtocol.SNHeroBuffSkillClearResponse)value, dest); return;
			case 349: Write((global::GameProtocol.SNHeroBuffSkillEnchantResponse)value, dest); return;
			case 350: Write((global::GameProtocol.SNHeroBuffSkillEquipResponse)value, dest); return;
			// PlayerProfile2 goes through the named WriteChildRecord, while the three types
			// declared inside it, at keys 362 to 364, go through Write. Changing how the parent is
			// written leaves those three cases untouched.
			case 351: Write((global::GameProtocol.SNHeroListResponse)value, dest); return;
			case 352: Write((global::GameProtocol.SNServiceInGameNoticeServerSend)value, dest); return;
			case 353: Write((global::GameProtocol.SNImmediatelyBuildBuildingResponse)value, dest); return;
			case 354: Write((global::GameProtocol.SNImmediatelyBuildBuildingResponse.__n1d862ab0c2c6246bdfa5a7e5)value, dest); return;
			case 355: Write((global::GameProtocol.SNImmediatelyChangeAIObjectResponse)value, dest); return;
			case 356: Write((global::GameProtocol.SNImmediatelyHeroSleepResponse)value, dest); return;
			case 357: Write((global::GameProtocol.SNCpiGiftServerSend)value, dest); return;
			case 358: Write((global::GameProtocol.SNImmediatelyUpgradeGachaItemResponse)value, dest); return;
			case 359: Write((global::GameProtocol.SNInviteFriendResponse)value, dest); return;
			case 360: Write((global::GameProtocol.SNLevelupNoticeServerSend)value, dest); return;
			case 361: WriteChildRecord((global::GameMessages.PlayerProfile2)value, dest); return;
			case 362: Write((global::GameMessages.PlayerProfile2.HeroData)value, dest); return;
			case 363: Write((global::GameMessages.PlayerProfile2.MissionData)value, dest); return;
			// Keys 374 to 409 form an unbroken run of Write calls. Each label is a literal key, so
			// a type cannot be placed between two neighbours here without renumbering every later
			// case by hand.
			case 364: Write((global::GameMessages.PlayerProfile2.AchievementData)value, dest); return;
			case 365: Write((global::GameProtocol.SNPacketLoadReplayResponse)value, dest); return;
			case 366: Write((global::GameProtocol.SNMailBoxListResponse)value, dest); return;
			case 367: Write((global::GameProtocol.SNMailConfirmResponse)value, dest); return;
			case 368: Write((global::GameProtocol.SNMailEventRewardServerSend)value, dest); return;
			case 369: Write((global::GameProtocol.SNMissionCompleteServerSend)value, dest); return;
			case 370: Write((global::GameProtocol.SNMissionListResponse)value, dest); return;
			case 371: Write((global::GameProtocol.SNMissionRewardResponse)value, dest); return;
			case 372: Write((global::GameProtocol.SMoveBuildingResponse)value, dest); return;
			case 373: Write((global::GameProtocol.SNMoveMultiWallResponse)value, dest); return;
			case 374: Write((GameProtocol.__n376c8353f8b69e84c3a7f00e)value, dest); return;
			case 375: Write((GameProtocol.__n22b41171273d13ac2bdb0b96)value, dest); return;
			case 376: Write((GameProtocol.__nf36a1756634f1e6665ec124d)value, dest); return;
			case 377: Write((GameProtocol.__n7eb70257593da06f682a3ddd)value, dest); return;
			case 378: Write((GameProtocol.__n52b0030b43d9ad34047ec088)value, dest); return;
			case 379: Write((GameProtocol.__n616ce4aa8a5d46a317c452af)value, dest); return;
			case 380: Write((GameProtocol.__nce450ce86e9a9f5c0e100236)value, dest); return;
			case 381: Write((GameProtocol.__ncfcd18a4bee40ee5fa17e76f)value, dest); return;
			case 382: Write((GameProtocol.__n82cb0b6c8239aa1dad7532c6)value, dest); return;
			case 383: Write((GameProtocol.__na8bbf6f4735ec9f7f78372df)value, dest); return;
			case 384: Write((GameProtocol.__ne16f1596201850fd4a63680b)value, dest); return;
			case 385: Write((GameProtocol.__n4fa6a745891da8c465f62189)value, dest); return;
			case 386: Write((GameProtocol.__n064b59039fc2d97b04d82933)value, dest); return;
			case 387: Write((GameProtocol.__na768f894220cdae2ac798d95)value, dest); return;
			case 388: Write((GameProtocol.__nac9e61d54eb6967e212c06aa)value, dest); return;
			case 389: Write((GameProtocol.__na55d69c8253f3bee6326d2ea)value, dest); return;
			case 390: Write((GameProtocol.__ne07b7ccc462a059149c33aed)value, dest); return;
			case 391: Write((GameProtocol.__n5b14ff9634f797f01b64af99)value, dest); return;
			case 392: Write((GameProtocol.__n4674d5929bf80d90d5d455d3)value, dest); return;
			case 393: Write((GameProtocol.__n9c9ab1903bd128857c6fee15)value, dest); return;
			case 394: Write((GameProtocol.__nd6eb61185349af5834ca3f40)value, dest); return;
			case 395: Write((GameProtocol.__n73907589101a7e8ab83178e7)value, dest); return;
			case 396: Write((GameProtocol.__n564521f665be2c789b876705)value, dest); return;
			case 397: Write((GameProtocol.__nba3d722a88cacce18f229626)value, dest); return;
			case 398: Write((GameProtocol.__n39f285e3da4228a7b8b4a901)value, dest); return;
			case 399: Write((GameProtocol.__ncb496541ddb528b03ee3e2b5)value, dest); return;
			case 400: Write((GameProtocol.__nb4094beb6bc464fe59fe3204)value, dest); return;
			// SNoEndPveWarResultResponse and SNoEndWarResultResponse each have two nested types,
			// at keys 412 and 413 and at keys 415 and 416. Because the two outer types differ,
			// their nested types are four distinct types, each cast by its full path.
			case 401: Write((GameProtocol.__n0bccb20c1e6954898629a4af)value, dest); return;
			case 402: Write((GameProtocol.__n69987d9dbeb0371cd9e95af4)value, dest); return;
			case 403: Write((GameProtocol.__nb5bb0f8ed101edbd174adea3)value, dest); return;
			case 404: Write((GameProtocol.__nb4cc09a903fa62a167ff8ad0)value, dest); return;
			case 405: Write((GameProtocol.__nd8f7d74ec3a8f99d48818dd8)value, dest); return;
			case 406: Write((GameProtocol.__nab257c49c86dfd9404ee6a01)value, dest); return;
			case 407: Write((GameProtocol.__n8342d2dd00dae69e0a88c4b5)value, dest); return;
			case 408: Write((GameProtocol.__n5dc3fea3890dcf88c183a102)value, dest); return;
			case 409: Write((GameProtocol.__n653b3bb3e18ef84d5b1e8ff9)value, dest); return;
			case 410: Write((global::GameProtocol.SNNewMailNotifyServerSend)value, dest); return;
			case 411: Write((global::GameProtocol.SNoEndPveWarResultResponse)value, dest); return;
			case 412: Write((global::GameProtocol.SNoEndPveWarResultResponse.__nd68f7bf845d67f3870c38017)value, dest); return;
			case 413: Write((global::GameProtocol.SNoEndPveWarResultResponse.__nf54b6bd467e5893e66a69e5e)value, dest); return;
			case 414: Write((global::GameProtocol.SNoEndWarResultResponse)value, dest); return;
			case 415: Write((global::GameProtocol.SNoEndWarResultResponse.__na12871fee210fb8619291eae)value, dest); return;
			case 416: Write((global::GameProtocol.SNoEndWarResultResponse.__n36a9e7f1c95b82ffb99743e0)value, dest); return;
			case 417: Write((global::GameProtocol.SNPing)value, dest); return;
			case 418: Write((global::GameProtocol.SNPlayerRankingListResponse)value, dest); return;
			case 419: Write((global::GameProtocol.SNProcessGachaItemResponse)value, dest); return;
			case 420: Write((global::GameProtocol.SNProcessGachaItemResponse.__ned84881810218c8698a054fd)value, dest); return;
			case 421: Write((global::GameProtocol.PROTOCOL_SN_PROCESS_GEM_RES)value, dest); return;
			case 422: Write((global::GameProtocol.SNPurchaseCashResponse)value, dest); return;
			case 423: Write((global::GameProtocol.SNPurchaseCashSuccessServerSend)value, dest); return;
			case 424: Write((global::GameProtocol.SNPurchaseMedalResponse)value, dest); return;
			case 425: Write((global::GameProtocol.SNPurchaseResourceResponse)value, dest); return;
			case 426: Write((global::GameProtocol.SNPurchaseGem)value, dest); return;
			case 427: Write((global::GameProtocol.SNPurchaseStaminaResponse)value, dest); return;
			case 428: Write((global::GameProtocol.PROTOCOL_SN_READY_PVE_WAR_RES)value, dest); return;
			case 429: Write((global::GameProtocol.SNEquipBuildingEnchantGachaItemResponse)value, dest); return;
			case 430: Write((global::GameProtocol.SNReduceTimeMultiItemResponse)value, dest); return;
			case 431: Write((global::GameProtocol.SNReduceTimeResponse)value, dest); return;
			case 432: Write((global::GameProtocol.SNRegisterNicknameResponse)value, dest); return;
			case 433: Write((global::GameProtocol.SNRepairTrapResponse)value, dest); return;
			case 434: Write((global::GameProtocol.SNSetCheckSumPveMapResponse)value, dest); return;
			case 435: Write((global::GameProtocol.SNResetTurorialResponse)value, dest); return;
			case 436: Write((global::GameProtocol.SResourceCollectResponse)value, dest); return;
			case 437: Write((global::GameProtocol.SNRewardMedalServerSend)value, dest); return;
			case 438: Write((global::GameProtocol.SNRunGachaResponse)value, dest); return;
			case 439: Write((global::GameProtocol.SNSearchChestItemResponse)value, dest); return;
			case 440: Write((global::GameProtocol.SSearchEnemyResponse)value, dest); return;
			case 441: Write((global::GameProtocol.SSearchFriendResponse)value, dest); return;
			case 442: Write((global::GameProtocol.SSellBuildingResponse)value, dest); return;
			case 443: Write((global::GameProtocol.SNSellGachaItemResponse)value, dest); return;
			case 444: Write((global::GameProtocol.SNSendPresentResponse)value, dest); return;
			case 445: Write((GameProtocol.__nfa12f2b318e5a114804cac98)value, dest); return;
			case 446: Write((GameProtocol.__nfa12f2b318e5a114804cac98.__n8ee1a3c3b090eb0882d86423)value, dest); return;
			case 447: Write((GameProtocol.__n0dd2f9ec55554533547ccc61)value, dest); return;
			case 448: Write((GameProtocol.__n67216a72e1f1b6dcb822c550)value, dest); return;
			case 449: Write((GameProtocol.__n58691fae609bc279e385057c)value, dest); return;
			case 450: Write((GameProtocol.__nae965099cdcae8a879067353)value, dest); return;
			case 451: Write((GameProtocol.__n7ee0b50516caede857d357cd)value, dest); return;
			case 452: Write((GameProtocol.__n4904e5e3c557c792b04784b8)value, dest); return;
			case 453: Write((GameProtocol.__n97203c850a13dee500082b8a)value, dest); return;
			case 454: Write((GameProtocol.__n500b528834a565cfc128e199)value, dest); return;
			case 455: Write((global::GameProtocol.SNImmediatelyUnitBuildResponse)value, dest); return;
			case 456: Write((global::GameProtocol.SNSetUnitServerSend)value, dest); return;
			case 457: Write((global::GameProtocol.SNShopBuyItemResponse)value, dest); return;
			case 458: Write((global::GameProtocol.SSavePveWorldResponse)value, dest); return;
			case 459: Write((global::GameProtocol.SNStartEditModeResponse)value, dest); return;
			case 460: Write((global::GameProtocol.PROTOCOL_SN_START_PVE_WAR_RES)value, dest); return;
			case 461: Write((global::GameProtocol.SStartWarResponse)value, dest); return;
			case 462: Write((GameProtocol.__n34edfdfc2088c063a0424caf)value, dest); return;
			case 463: Write((GameProtocol.__n0d95dedc99951bc847fe9999)value, dest); return;
			case 464: Write((GameProtocol.__n421dd6c30feb9149b349ae67)value, dest); return;
			case 465: Write((GameProtocol.__n1b47e3acf9cd496936430df4)value, dest); return;
			case 466: Write((global::GameProtocol.SNTutorialGetTypeResponse)value, dest); return;
			case 467: Write((global::GameProtocol.SNTutorialMaterialServerSend)value, dest); return;
			case 468: Write((global::GameProtocol.SNTutorialStartTypeResponse)value, dest); return;
			case 469: Write((global::GameProtocol.SNRecvCpiGiftResponse)value, dest); return;
			case 470: Write((global::GameProtocol.SNGetServerPveMapResponse)value, dest); return;
			case 471: Write((global::GameProtocol.SNUpgradeBuidingEnchantItemResponse)value, dest); return;
			case 472: Write((global::GameProtocol.SNPacketUpgradeBuildingResponse)value, dest); return;
			case 473: Write((global::GameProtocol.SNUpgradeGachaItemResponse)value, dest); return;
			case 474: Write((global::GameProtocol.SNUpgradeMultiWallResponse)value, dest); return;
			case 475: Write((global::GameProtocol.SNUpgradeUnitResponse)value, dest); return;
			case 476: Write((global::GameProtocol.SNUserLeagueListResponse)value, dest); return;
			case 477: Write((global::GameProtocol.SVisitFriendResponse)value, dest); return;
			case 478: Write((GameProtocol.__n9d1e0e2d9459d06523ad13e2)value, dest); return;
			// Two different Reason types, one nested in ReasonEnvelope and one in ReasonMessage at
			// key 491, both go to WriteBattleReason. Only the enclosing type in each cast tells
			// them apart and picks the overload.
			case 479: Write((GameProtocol.LoginCodes)value, dest); return;
			// Three RET types share WriteActionResult: the one declared directly in GameProtocol
			// here, ActionCodes.RET at key 492 and LoginCodes.RET at key 493. A cast written as
			// GameProtocol.RET means the top-level type, so the nested casts must keep their
			// enclosing type name.
			case 480: Write((GameProtocol.__n7a53cc5deb60512f3dacacc7)value, dest); return;
			case 481: Write((GameProtocol.__nd26b715881de3752c4e857a1)value, dest); return;
			case 482: Write((GameProtocol.__nf94d7226f46fe9ddfec9f135)value, dest); return;
			case 483: Write((GameProtocol.__necabcf9456f655b8133caeb0)value, dest); return;
			case 484: Write((global::GameMessages.EntryList)value, dest); return;
			case 485: WriteResponseEntry((global::GameMessages.EntryList.Entry)value, dest); return;
			case 486: WriteHashMessage((GameProtocol.HashMessage)value, dest); return;
			case 487: WriteTicksMessage((GameProtocol.TicksMessage)value, dest); return;
			case 488: WriteRectBounds((GameProtocol.NestedItem)value, dest); return;
			case 489: WriteBattleReason((GameProtocol.ReasonEnvelope.Reason)value, dest); return;
			case 490: WriteActionResult((GameProtocol.RET)value, dest); return;
			case 491: WriteBattleReason((global::GameProtocol.ReasonMessage.Reason)value, dest); return;
			case 492: WriteActionResult((GameProtocol.ActionCodes.RET)value, dest); return;
			// This is the last model key; the client's requests follow. A type given a higher key needs its own case
			// added here, or the default branch drops it without notice.
			case 493: WriteActionResult((GameProtocol.LoginCodes.RET)value, dest); return;
			// Keys from 494 on are the client's messages no earlier key covers: its requests and replies it registers.
			case 494: Write((global::GameProtocol.BUILDINGWITHDRAW_cs_REQ)value, dest); return;
			// From key 494 onward every case, the _cs_REQ types included, calls the shared Write
			// overload. Each of these types therefore needs a Write overload that accepts it.
			case 495: Write((global::GameProtocol.BUILDING_ENCHANT_cs_REQ)value, dest); return;
			case 496: Write((global::GameProtocol.BUILD_BUILDING_cs_REQ)value, dest); return;
			// Many requests here have a reply type elsewhere in the table: CHEAT_cs_REQ here and
			// SNPacketCheat at key 275, for example. The two are never interchangeable, because
			// each case casts to exactly one of them.
			case 497: Write((global::GameProtocol.BUILD_CANCELBUILD_cs_REQ)value, dest); return;
			case 498: Write((global::GameProtocol.BUILD_REDUCEFINISHTIME_cs_REQ)value, dest); return;
			case 499: Write((global::GameProtocol.BUILD_UPGRADELEVEL_cs_REQ)value, dest); return;
			case 500: Write((global::GameProtocol.BUYCASHSHIELD_cs_REQ)value, dest); return;
			case 501: Write((global::GameProtocol.BUYGEM_cs_REQ)value, dest); return;
			case 502: Write((global::GameProtocol.BUYRESOURCE_cs_REQ)value, dest); return;
			case 503: Write((global::GameProtocol.SELLBUILDING_cs_REQ)value, dest); return;
			case 504: Write((global::GameProtocol.CANCELCONTINENTCASTLECHANGE_cs_REQ)value, dest); return;
			case 505: Write((global::GameProtocol.CANCELUPGRADEGACHAITEM_cs_REQ)value, dest); return;
			case 506: Write((global::GameProtocol.CHATJOIN_cs_REQ)value, dest); return;
			case 507: Write((global::GameProtocol.CHATLIST_cs_REQ)value, dest); return;
			case 508: Write((global::GameProtocol.CHATMESSAGE_cs_REQ)value, dest); return;
			case 509: Write((global::GameProtocol.CHATMOVE_cs_REQ)value, dest); return;
			case 510: Write((global::GameProtocol.CHEAT_cs_REQ)value, dest); return;
			case 511: Write((global::GameProtocol.COMBATDESTRUCTSUCCESS_cs_REQ)value, dest); return;
			case 512: Write((global::GameProtocol.COMBATRESULT_cs_REQ)value, dest); return;
			case 513: Write((global::GameProtocol.CONFIRMREPORT_cs_REQ)value, dest); return;
			case 514: Write((global::GameProtocol.CONSIGNSOLDER_cs_REQ)value, dest); return;
			case 515: Write((global::GameProtocol.CONTINENTCASTLECHANGE_cs_REQ)value, dest); return;
			case 516: Write((global::GameProtocol.DIRECTEVENTLIST_cs_REQ)value, dest); return;
			case 517: Write((global::GameProtocol.DUNGEONENT_cs_REQ)value, dest); return;
			case 518: Write((global::GameProtocol.EDITBUILDING_cs_REQ)value, dest); return;
			case 519: Write((global::GameProtocol.ENDBUILDBUILDING_cs_REQ)value, dest); return;
			case 520: Write((global::GameProtocol.ENDCONTINENTCASTLECHANGE_cs_REQ)value, dest); return;
			case 521: Write((global::GameProtocol.ENDFRIEND_cs_REQ)value, dest); return;
			case 522: Write((global::GameProtocol.ENDHEROSLEEP_cs_REQ)value, dest); return;
			case 523: Write((global::GameProtocol.ENDPVEWAR_RESULT_cs_REQ)value, dest); return;
			case 524: Write((global::GameProtocol.ENDPVEWAR_cs_REQ)value, dest); return;
			case 525: Write((global::GameProtocol.ENDUPGRADEBUILDING_cs_REQ)value, dest); return;
			case 526: Write((global::GameProtocol.ENDUPGRADEGACHAITEM_cs_REQ)value, dest); return;
			case 527: Write((global::GameProtocol.ENDWAR_cs_REQ)value, dest); return;
			case 528: Write((global::GameProtocol.ENDWITHDRAW_cs_REQ)value, dest); return;
			case 529: Write((global::GameProtocol.END_EXTEND_UNITS_cs_REQ)value, dest); return;
			case 530: Write((global::GameProtocol.END_UNIT_BUILD_cs_REQ)value, dest); return;
			case 531: Write((global::GameProtocol.FRIENDGAMEINFO_cs_REQ)value, dest); return;
			case 532: Write((global::GameProtocol.FRIENDLIST_cs_REQ)value, dest); return;
			case 533: Write((global::GameProtocol.GACHACOLLECTION_cs_REQ)value, dest); return;
			case 534: Write((global::GameProtocol.GACHAITEMUPEXP_cs_REQ)value, dest); return;
			case 535: Write((global::GameProtocol.GETFRIENDHERO_cs_REQ)value, dest); return;
			case 536: Write((global::GameProtocol.GETPVECLEAREDMAP_cs_REQ)value, dest); return;
			case 537: Write((global::GameProtocol.DEFENSERESULT_cs_REQ)value, dest); return;
			case 538: Write((global::GameProtocol.GETSERVERPVEMAP_cs_REQ)value, dest); return;
			case 539: Write((global::GameProtocol.GRADEUPGACHAITEM_cs_REQ)value, dest); return;
			case 540: Write((global::GameProtocol.GUILDRANKING_cs_REQ)value, dest); return;
			case 541: Write((global::GameProtocol.GUILDSIMPLE_cs_REQ)value, dest); return;
			case 542: Write((global::GameProtocol.GUILD_DELEGATE_AUTHORITY_cs_REQ)value, dest); return;
			case 543: Write((global::GameProtocol.GUILD_GRANT_AUTHORITY_cs_REQ)value, dest); return;
			case 544: Write((global::GameProtocol.GUILD_INVITE_cs_REQ)value, dest); return;
			case 545: Write((global::GameProtocol.GUILD_JOIN_cs_REQ)value, dest); return;
			case 546: Write((global::GameProtocol.GUILD_KICK_cs_REQ)value, dest); return;
			case 547: Write((global::GameProtocol.GUILD_LEADEVE_cs_REQ)value, dest); return;
			case 548: Write((global::GameProtocol.GUILD_MANAGEMENT_cs_REQ)value, dest); return;
			case 549: Write((global::GameProtocol.GUILD_MEMBER_LIST_cs_REQ)value, dest); return;
			case 550: Write((global::GameProtocol.GUILD_RANDOMLIST_cs_REQ)value, dest); return;
			case 551: Write((global::GameProtocol.GUILD_SEARCH_cs_REQ)value, dest); return;
			case 552: Write((global::GameProtocol.GUILD_SENDTROOP_cs_REQ)value, dest); return;
			case 553: Write((global::GameProtocol.GUILD_UNITSENDTROOP_cs_REQ)value, dest); return;
			case 554: Write((global::GameProtocol.GUILD_VISIT_PLAYER_cs_REQ)value, dest); return;
			case 555: Write((global::GameProtocol.HEROBUFFCLEAR_cs_REQ)value, dest); return;
			case 556: Write((global::GameProtocol.HEROBUFFENCHANT_cs_REQ)value, dest); return;
			case 557: Write((global::GameProtocol.HEROBUFFEQUIP_cs_REQ)value, dest); return;
			case 558: Write((global::GameProtocol.HEROSLEEP_cs_REQ)value, dest); return;
			// PING_cs_REQ here, PingMessage at key 45 and SNPing at key 417 are three distinct
			// types. A value is written by whichever of the three cases its key selects, and that
			// cast fails for a value that does not convert to its type.
			case 559: Write((global::GameProtocol.IMMEDIATELYALLHEROSLEEP_cs_REQ)value, dest); return;
			case 560: Write((global::GameProtocol.IMMEDIATELYCONTINENTCASTLECHANGE_cs_REQ)value, dest); return;
			case 561: Write((global::GameProtocol.IMMEDIATELYHEROSLEEP_cs_REQ)value, dest); return;
			case 562: Write((global::GameProtocol.IMMEDIATELYUPGRADEGACHAITEM_cs_REQ)value, dest); return;
			case 563: Write((global::GameProtocol.IMMEDIATELY_UNIT_BUILD_cs_REQ)value, dest); return;
			case 564: Write((global::GameProtocol.LOADPLAYER_cs_REQ)value, dest); return;
			case 565: Write((global::GameProtocol.LOADWARINFO_cs_REQ)value, dest); return;
			case 566: Write((global::GameProtocol.MISSIONLIST_cs_REQ)value, dest); return;
			case 567: Write((global::GameProtocol.MISSIONREWARD_cs_REQ)value, dest); return;
			case 568: Write((global::GameProtocol.MOVEMULTIWALL_cs_REQ)value, dest); return;
			case 569: Write((global::GameProtocol.MYGUILDLEAGUE_cs_REQ)value, dest); return;
			case 570: Write((global::GameProtocol.NEXTSTAGE_cs_REQ)value, dest); return;
			case 571: Write((global::GameProtocol.OPENWALL_cs_REQ)value, dest); return;
			case 572: Write((global::GameProtocol.PING_cs_REQ)value, dest); return;
			case 573: Write((global::GameProtocol.PLAYERRANKING_cs_REQ)value, dest); return;
			case 574: Write((global::GameProtocol.PROCESSGEM_cs_REQ)value, dest); return;
			case 575: Write((global::GameProtocol.PURCHASE_CASH_cs_REQ)value, dest); return;
			case 576: Write((global::GameProtocol.PURCHASE_MEDAL_cs_REQ)value, dest); return;
			case 577: Write((global::GameProtocol.PURCHASE_STAMINA_cs_REQ)value, dest); return;
			case 578: Write((global::GameProtocol.PVEDIEUNITRESULT_cs_REQ)value, dest); return;
			case 579: Write((global::GameProtocol.PVPCHARM_cs_REQ)value, dest); return;
			case 580: Write((global::GameProtocol.READYPVEWAR_cs_REQ)value, dest); return;
			case 581: Write((global::GameProtocol.REDUCETIMEMULTIITEM_cs_REQ)value, dest); return;
			// RESETPINGPONGTIMER_cs_REQ here and SNResetPingPongTimeResponse at key 306 are
			// separate types with separate keys. Writing one never passes through the other's
			// case.
			case 582: Write((global::GameProtocol.REDUCETIME_cs_REQ)value, dest); return;
			case 583: Write((global::GameProtocol.REGISTERFRIEND_cs_REQ)value, dest); return;
			case 584: Write((global::GameProtocol.REMOVEENVOBJECTCOMPLETE_cs_REQ)value, dest); return;
			case 585: Write((global::GameProtocol.REMOVEENVOBJECT_cs_REQ)value, dest); return;
			case 586: Write((global::GameProtocol.REPAIR_TRAP_cs_REQ)value, dest); return;
			case 587: Write((global::GameProtocol.REPLAYEND_cs_REQ)value, dest); return;
			case 588: Write((global::GameProtocol.REPLAYLIST_cs_REQ)value, dest); return;
			case 589: Write((global::GameProtocol.REPORTLIST_cs_REQ)value, dest); return;
			case 590: Write((global::GameProtocol.REQENVOBJECTCHECK_cs_REQ)value, dest); return;
			case 591: Write((global::GameProtocol.REQUEST_CREATE_cs_REQ)value, dest); return;
			case 592: Write((global::GameProtocol.REQUEST_FRIEND_INVITE_cs_REQ)value, dest); return;
			case 593: Write((global::GameProtocol.REQUEST_FRIEND_STATUS_cs_REQ)value, dest); return;
			case 594: Write((global::GameProtocol.REQUEST_REGISTER_NICKNAME_cs_REQ)value, dest); return;
			case 595: Write((global::GameProtocol.RESETPINGPONGTIMER_cs_REQ)value, dest); return;
			case 596: Write((global::GameProtocol.RESETTUTORIAL_cs_REQ)value, dest); return;
			case 597: Write((global::GameProtocol.RESPONSE_EVENT_PURCHASE_cs_REQ)value, dest); return;
			case 598: Write((global::GameProtocol.RUNGACHA_cs_REQ)value, dest); return;
			case 599: Write((global::GameProtocol.SAVEWORLD_cs_REQ)value, dest); return;
			case 600: Write((global::GameProtocol.SEARCHENEMY_cs_REQ)value, dest); return;
			case 601: Write((global::GameProtocol.SEARCHFRIEND_cs_REQ)value, dest); return;
			case 602: Write((global::GameProtocol.SELLGACHAITEM_cs_REQ)value, dest); return;
			case 603: Write((global::GameProtocol.SETCHECKSUMPVEMAP_cs_REQ)value, dest); return;
			case 604: Write((global::GameProtocol.SHOPBUYITEM_cs_REQ)value, dest); return;
			case 605: Write((global::GameProtocol.STARTEDITMODE_cs_REQ)value, dest); return;
			case 606: Write((global::GameProtocol.STARTPVEWAR_cs_REQ)value, dest); return;
			case 607: Write((global::GameProtocol.STARTWAR_cs_REQ)value, dest); return;
			case 608: Write((global::GameProtocol.START_TYPE_CHANGE_cs_REQ)value, dest); return;
			case 609: Write((global::GameProtocol.START_TYPE_REQUEST_cs_REQ)value, dest); return;
			case 610: Write((global::GameProtocol.TILTMAINSIGHT_cs_REQ)value, dest); return;
			case 611: Write((global::GameProtocol.UNITEQUIP_cs_REQ)value, dest); return;
			case 612: Write((global::GameProtocol.UNITMOVE_cs_REQ)value, dest); return;
			case 613: Write((global::GameProtocol.UNIT_BUILD_cs_REQ)value, dest); return;
			case 614: Write((global::GameProtocol.UNKNOWNERRORCODE_cs_REQ)value, dest); return;
			case 615: Write((global::GameProtocol.UPGRADEBUILDING_cs_REQ)value, dest); return;
			case 616: Write((global::GameProtocol.UPGRADEGACHAITEM_cs_REQ)value, dest); return;
			case 617: Write((global::GameProtocol.UPGRADEMULTIWALL_cs_REQ)value, dest); return;
			case 618: Write((global::GameProtocol.UPGRADE_BUILDING_ENCHANT_ITEM_cs_REQ)value, dest); return;
			case 619: Write((global::GameProtocol.USER_LEAGUELIST_cs_REQ)value, dest); return;
			case 620: Write((global::GameProtocol.VISITFRIEND_cs_REQ)value, dest); return;
			case 621: Write((global::GameProtocol.EQUIPBUILDINGENCHANTGACHAITEM_cs_REQ)value, dest); return;
			case 622: Write((global::GameProtocol.SEARCHCHESTITEM_cs_REQ)value, dest); return;
			case 623: Write((global::GameProtocol.ENDWARREWARD_cs_REQ)value, dest); return;
			case 624: Write((global::GameProtocol.CHECKRESOURCESYNC_cs_REQ)value, dest); return;
			case 625: Write((global::GameProtocol.CHECKPRICESYNC_cs_REQ)value, dest); return;
			case 626: Write((global::GameProtocol.SHOWNICKNAME_cs_REQ)value, dest); return;
			case 627: Write((global::GameProtocol.GACHAITEMLIST_cs_REQ)value, dest); return;
			// Keys 641 to 647 return to SN-prefixed names such as SNBattleListResponse and
			// SNPlayer after the long run of _cs_REQ types. A key's position does not tell whether
			// its type is a request or a reply; only the cast does.
			case 628: Write((global::GameProtocol.STARTEMULATEBATTLE_cs_REQ)value, dest); return;
			case 629: Write((global::GameProtocol.STARTEMULATEPVEREPLAY_cs_REQ)value, dest); return;
			case 630: Write((global::GameProtocol.FORCEDFINISHTUTORIAL_cs_REQ)value, dest); return;
			case 631: Write((global::GameProtocol.ITEMCHESTCOMPLETE_cs_REQ)value, dest); return;
			case 632: Write((global::GameProtocol.DEATHPENALTYACK_cs_REQ)value, dest); return;
			case 633: Write((global::GameProtocol.PURCHASESTART_cs_REQ)value, dest); return;
			case 634: Write((global::GameProtocol.GUILDJOININFO_cs_REQ)value, dest); return;
			case 635: Write((global::GameProtocol.UNITPRODUCECOUNT_cs_REQ)value, dest); return;
			case 636: Write((global::GameProtocol.HEROBUFFWITHDRAW_cs_REQ)value, dest); return;
			case 637: Write((global::GameProtocol.DOWNENCHANT_cs_REQ)value, dest); return;
			case 638: Write((global::GameProtocol.ENCHANTITEM_cs_REQ)value, dest); return;
			case 639: Write((global::GameProtocol.FRIENDSELECTED_cs_REQ)value, dest); return;
			case 640: Write((global::GameProtocol.CHANGETOPVEATTACK_cs_REQ)value, dest); return;
			case 641: Write((global::GameProtocol.SNBattleListResponse)value, dest); return;
			case 642: Write((global::GameProtocol.SNPacketBuildBuildingResponse)value, dest); return;
			case 643: Write((global::GameProtocol.SNPacketBuildEnd)value, dest); return;
			case 644: Write((global::GameProtocol.SNPacketUpgradeEnd)value, dest); return;
			case 645: Write((global::GameProtocol.SNPacketUpgradeUnitResponse)value, dest); return;
			case 646: Write((global::GameProtocol.SNPlayer)value, dest); return;
			// Key 647 is the highest label. The pairing of a key with a type exists here only as a
			// literal in a case label, so renumbering a case without changing whatever supplies
			// the key sends values to a different cast.
			case 647: Write((global::GameProtocol.SRegisterFriendResponse)value, dest); return;
		}
	}
}
