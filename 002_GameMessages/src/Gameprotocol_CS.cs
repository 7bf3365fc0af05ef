/*
 * Defines the message contracts that protobuf-net reads and writes in the protocol buffers wire
 * format, covering replies, notices and data records for the game. Each sealed class keeps private
 * fields behind get/set properties. A [ProtoMember] attribute on each property gives its field
 * number, so the tags decide wire compatibility, not the member names or the order in which they
 * are declared. Larger messages carry smaller ones through read-only lists or a message-typed
 * property: ItemListReply5 holds ItemInfo2 records, UnitListReply and UnitGroupReply hold
 * UnitInfo, and TeamReply holds HeroInfo. Each class implements IExtensible through a lazily
 * created extension object, which keeps fields with unknown tags across a read and a later write.
 * The classes share no state and need no call order beyond setting properties before serializing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using GameProtocol;
namespace GameMessages
{
	/// <summary>
	/// One item record, sent in lists by ItemListReply5. All of its data members are marked
	/// IsRequired, so protobuf-net writes each one even when it holds its default. For example, a
	/// Count of 0 still costs two bytes: the key 0x18 (tag 3 &lt;&lt; 3, wire type 0) followed by
	/// the value byte 0x00.
	/// </summary>
	[ProtoContract()]
	public sealed class ItemInfo2 : IExtensible
	{
		private ulong itemId;
		private ulong ownerId;
		private int count;
		private string name;
		private int level;
		private int quality;
		private int star;
		private int slot;
		private bool isLocked;
		private int exp;
		private int rarity;
		/// <summary>
		/// Starts out null and is only assigned through GetExtensionObject. It holds fields whose
		/// tags this contract does not declare, so those fields are kept when the message is read
		/// and then written again.
		/// </summary>
		private IExtension extensionObject;
		public ItemInfo2()
		{
		}
		/// <summary>
		/// With TwosComplement, a ulong is a plain varint that carries 7 bits per byte. An id below
		/// 128 takes one byte, and a value using all 64 bits takes ten. Renaming this property
		/// keeps the wire format, but changing tag 1 makes data written under the old tag
		/// unreadable into this member.
		/// </summary>
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong ItemId
		{
			get
			{
				return itemId;
			}
			set
			{
				itemId = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong OwnerId
		{
			get
			{
				return ownerId;
			}
			set
			{
				ownerId = value;
			}
		}
		/// <summary>
		/// For an int, TwosComplement sign-extends a negative value to 64 bits before varint
		/// encoding. So -1 costs ten bytes, while 300 costs two (0xAC 0x02). Switching the format
		/// to ZigZag would change the bytes that existing readers expect.
		/// </summary>
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Count
		{
			get
			{
				return count;
			}
			set
			{
				count = value;
			}
		}
		/// <summary>
		/// A string with DataFormat.Default is written as UTF-8 with a length prefix. The key is
		/// 0x22 (tag 4 &lt;&lt; 3 = 32, plus wire type 2), then the byte count as a varint, then
		/// the bytes.
		/// </summary>
		[ProtoMember(4 , IsRequired = true , DataFormat= DataFormat.Default)]
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		[ProtoMember(5 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Level
		{
			get
			{
				return level;
			}
			set
			{
				level = value;
			}
		}
		[ProtoMember(6 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Quality
		{
			get
			{
				return quality;
			}
			set
			{
				quality = value;
			}
		}
		[ProtoMember(7 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Star
		{
			get
			{
				return star;
			}
			set
			{
				star = value;
			}
		}
		[ProtoMember(8 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Slot
		{
			get
			{
				return slot;
			}
			set
			{
				slot = value;
			}
		}
		/// <summary>
		/// A bool is written as a single varint byte, 0 or 1, after the key 0x48 (9 &lt;&lt; 3 =
		/// 72). Because the member is required, false is still sent.
		/// </summary>
		[ProtoMember(9 , IsRequired = true , DataFormat= DataFormat.Default)]
		public bool IsLocked
		{
			get
			{
				return isLocked;
			}
			set
			{
				isLocked = value;
			}
		}
		[ProtoMember(10 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Exp
		{
			get
			{
				return exp;
			}
			set
			{
				exp = value;
			}
		}
		/// <summary>
		/// The highest tag in this record. The key is 11 &lt;&lt; 3 = 88 = 0x58, which still fits
		/// in one byte. Keys stay one byte long up to tag 15.
		/// </summary>
		[ProtoMember(11 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Rarity
		{
			get
			{
				return rarity;
			}
			set
			{
				rarity = value;
			}
		}
		/// <summary>
		/// The explicit IExtensible member that protobuf-net calls. When createIfMissing is true,
		/// the first call creates the extension and stores it in extensionObject. When it is false,
		/// the call returns whatever is already stored, which may be null. Passing the field by ref
		/// is what lets the helper assign it.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// A reply that pairs a required result code at tag 1 with a repeated list of ItemInfo2 records
	/// at tag 2.
	/// </summary>
	[ProtoContract()]
	public sealed class ItemListReply5 : IExtensible
	{
		private RET result;
		private IExtension extensionObject;
		/// <summary>
		/// Created along with the object and never replaced, since Items has no setter.
		/// protobuf-net fills this list by adding each decoded entry, so merging data into an
		/// instance that already holds items appends to the list rather than clearing it.
		/// </summary>
		private readonly List<ItemInfo2> items = new List<ItemInfo2>();
		public ItemListReply5()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public RET Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}
		/// <summary>
		/// A repeated message field. Each ItemInfo2 is written as its own length-delimited entry
		/// under key 0x12. The field is not marked IsRequired, so an empty list writes nothing, and
		/// the reply then carries only Result.
		/// </summary>
		[ProtoMember(2 , DataFormat= DataFormat.Default)]
		public List<ItemInfo2> Items
		{
			get
			{
				return items;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// A reply with two required members: a RET status at tag 1 and an int value at tag 2. Both are
	/// written even when they hold their defaults.
	/// </summary>
	[ProtoContract()]
	public sealed class ResultReply6 : IExtensible
	{
		private RET status;
		private int value;
		private IExtension extensionObject;
		public ResultReply6()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public RET Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Value
		{
			get
			{
				// The field has the same name as the setter's implicit value parameter, so both
				// accessors qualify it with this. Without the this. in the setter, the parameter
				// would be assigned to itself and the field would never change.
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Pairs a ulong key with an on/off flag. Both tags are required, so an Enabled of false is
	/// sent explicitly and is not left to the reader's default.
	/// </summary>
	[ProtoContract()]
	public sealed class FlagUpdate : IExtensible
	{
		private ulong key;
		private bool enabled;
		private IExtension extensionObject;
		public FlagUpdate()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong Key
		{
			get
			{
				return key;
			}
			set
			{
				key = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.Default)]
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// A reply carrying a result, a player id, round and damage numbers, and a repeated list of
	/// RankingBoard.RankEntry under tag 5.
	/// </summary>
	[ProtoContract()]
	public sealed class BattleResultReply : IExtensible
	{
		private RET result;
		private ulong playerId;
		private int round;
		private int damage;
		private IExtension extensionObject;
		/// <summary>
		/// Read-only and filled by adding entries, like the other list members here. A reply with
		/// no entries writes nothing for tag 5.
		/// </summary>
		private readonly List<RankingBoard.RankEntry> entries = new List<RankingBoard.RankEntry>();
		public BattleResultReply()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public RET Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong PlayerId
		{
			get
			{
				return playerId;
			}
			set
			{
				playerId = value;
			}
		}
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Round
		{
			get
			{
				return round;
			}
			set
			{
				round = value;
			}
		}
		[ProtoMember(4 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Damage
		{
			get
			{
				return damage;
			}
			set
			{
				damage = value;
			}
		}
		[ProtoMember(5 , DataFormat= DataFormat.Default)]
		public List<RankingBoard.RankEntry> Entries
		{
			get
			{
				return entries;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Carries two ulong values and a pause flag, all required. The properties copy the values
	/// straight to and from the wire, and this class does no unit conversion or arithmetic on them.
	/// </summary>
	[ProtoContract()]
	public sealed class TimeSync4 : IExtensible
	{
		private ulong serverTime;
		private bool paused;
		private ulong duration;
		private IExtension extensionObject;
		public TimeSync4()
		{
		}
		/// <summary>
		/// An unsigned varint, so the size grows with the value. Any value from 2^56 up to the
		/// ulong maximum takes nine or ten bytes.
		/// </summary>
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong ServerTime
		{
			get
			{
				return serverTime;
			}
			set
			{
				serverTime = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.Default)]
		public bool Paused
		{
			get
			{
				return paused;
			}
			set
			{
				paused = value;
			}
		}
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong Duration
		{
			get
			{
				return duration;
			}
			set
			{
				duration = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// A chat record with a result, sender, channel, VIP level and text. The text is the only
	/// length-delimited member, at tag 5, key 0x2A.
	/// </summary>
	[ProtoContract()]
	public sealed class ChatMessage3 : IExtensible
	{
		private RET result;
		private ulong senderId;
		private int channel;
		private int vipLevel;
		private string content;
		private IExtension extensionObject;
		public ChatMessage3()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public RET Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong SenderId
		{
			get
			{
				return senderId;
			}
			set
			{
				senderId = value;
			}
		}
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Channel
		{
			get
			{
				return channel;
			}
			set
			{
				channel = value;
			}
		}
		[ProtoMember(4 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int VipLevel
		{
			get
			{
				return vipLevel;
			}
			set
			{
				vipLevel = value;
			}
		}
		[ProtoMember(5 , IsRequired = true , DataFormat= DataFormat.Default)]
		public string Content
		{
			get
			{
				return content;
			}
			set
			{
				content = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// A notice with a result code, two int identifiers and a text body. Every member is required,
	/// so an empty notice still writes all four keys.
	/// </summary>
	[ProtoContract()]
	public sealed class NoticeMessage : IExtensible
	{
		private RET result;
		private int noticeId;
		private int noticeType;
		private string text;
		private IExtension extensionObject;
		public NoticeMessage()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public RET Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int NoticeId
		{
			get
			{
				return noticeId;
			}
			set
			{
				noticeId = value;
			}
		}
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int NoticeType
		{
			get
			{
				return noticeType;
			}
			set
			{
				noticeType = value;
			}
		}
		[ProtoMember(4 , IsRequired = true , DataFormat= DataFormat.Default)]
		public string Text
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Wraps a single SessionSettlementReply under tag 2. Because that member is a nested contract,
	/// it is written length-delimited with key 0x12, with its own encoded bytes inside.
	/// </summary>
	[ProtoContract()]
	public sealed class GoodsReply : IExtensible
	{
		private RET result;
		private SessionSettlementReply goods;
		private IExtension extensionObject;
		public GoodsReply()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public RET Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.Default)]
		public SessionSettlementReply Goods
		{
			get
			{
				return goods;
			}
			set
			{
				goods = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Mail header data: a result, an id, a type and a title. The title is the only string, at tag
	/// 4.
	/// </summary>
	[ProtoContract()]
	public sealed class MailInfoReply : IExtensible
	{
		private RET result;
		private int mailId;
		private int mailType;
		private string title;
		private IExtension extensionObject;
		public MailInfoReply()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public RET Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int MailId
		{
			get
			{
				return mailId;
			}
			set
			{
				mailId = value;
			}
		}
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int MailType
		{
			get
			{
				return mailType;
			}
			set
			{
				mailType = value;
			}
		}
		[ProtoMember(4 , IsRequired = true , DataFormat= DataFormat.Default)]
		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// A unit record, used in lists by UnitListReply and UnitGroupReply. It has two string members,
	/// at tags 3 and 6, among the varint members. Each member keeps its own tag no matter where it
	/// is declared.
	/// </summary>
	[ProtoContract()]
	public sealed class UnitInfo : IExtensible
	{
		private ulong unitId;
		private int level;
		private string unitName;
		private int hp;
		private int attack;
		private string skillName;
		private int defense;
		private int speed;
		private int cost;
		private IExtension extensionObject;
		public UnitInfo()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong UnitId
		{
			get
			{
				return unitId;
			}
			set
			{
				unitId = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Level
		{
			get
			{
				return level;
			}
			set
			{
				level = value;
			}
		}
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.Default)]
		public string UnitName
		{
			get
			{
				return unitName;
			}
			set
			{
				unitName = value;
			}
		}
		[ProtoMember(4 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Hp
		{
			get
			{
				return hp;
			}
			set
			{
				hp = value;
			}
		}
		[ProtoMember(5 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Attack
		{
			get
			{
				return attack;
			}
			set
			{
				attack = value;
			}
		}
		[ProtoMember(6 , IsRequired = true , DataFormat= DataFormat.Default)]
		public string SkillName
		{
			get
			{
				return skillName;
			}
			set
			{
				skillName = value;
			}
		}
		[ProtoMember(7 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Defense
		{
			get
			{
				return defense;
			}
			set
			{
				defense = value;
			}
		}
		[ProtoMember(8 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Speed
		{
			get
			{
				return speed;
			}
			set
			{
				speed = value;
			}
		}
		[ProtoMember(9 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Cost
		{
			get
			{
				return cost;
			}
			set
			{
				cost = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// A single required int. A Seed of 5 encodes as 0x08 0x05, two bytes in all. A negative seed
	/// takes eleven bytes, one for the key and ten for the sign-extended varint.
	/// </summary>
	[ProtoContract()]
	public sealed class SeedReply : IExtensible
	{
		private int seed;
		private IExtension extensionObject;
		public SeedReply()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Seed
		{
			get
			{
				return seed;
			}
			set
			{
				seed = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Count is a separate tag-2 member with its own setter, so nothing here keeps it equal to
	/// Units.Count. The code that builds the reply sets each one.
	/// </summary>
	[ProtoContract()]
	public sealed class UnitListReply : IExtensible
	{
		private RET result;
		private int count;
		private IExtension extensionObject;
		private readonly List<UnitInfo> units = new List<UnitInfo>();
		public UnitListReply()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public RET Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Count
		{
			get
			{
				return count;
			}
			set
			{
				count = value;
			}
		}
		/// <summary>
		/// Repeated UnitInfo entries, each under key 0x1A (tag 3, wire type 2). The list is
		/// read-only and filled by Add during deserialization.
		/// </summary>
		[ProtoMember(3 , DataFormat= DataFormat.Default)]
		public List<UnitInfo> Units
		{
			get
			{
				return units;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// A lone required ulong. An Id of 0 is still written as 0x08 0x00, so the message is never
	/// empty.
	/// </summary>
	[ProtoContract()]
	public sealed class IdReply : IExtensible
	{
		private ulong id;
		private IExtension extensionObject;
		public IdReply()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// A result, a group id and a repeated UnitInfo list at tag 3. The list works the same way as
	/// the one in UnitListReply.
	/// </summary>
	[ProtoContract()]
	public sealed class UnitGroupReply : IExtensible
	{
		private RET result;
		private ulong groupId;
		private IExtension extensionObject;
		private readonly List<UnitInfo> units = new List<UnitInfo>();
		public UnitGroupReply()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public RET Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong GroupId
		{
			get
			{
				return groupId;
			}
			set
			{
				groupId = value;
			}
		}
		[ProtoMember(3 , DataFormat= DataFormat.Default)]
		public List<UnitInfo> Units
		{
			get
			{
				return units;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Declares no members, so a new instance serializes to zero bytes. Any fields read into it go
	/// to the extension object and are written back out on the next serialize.
	/// </summary>
	[ProtoContract()]
	public sealed class EmptyMessage3 : IExtensible
	{
		private IExtension extensionObject;
		public EmptyMessage3()
		{
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// A team reply with a result, team id, power value and a repeated HeroInfo list at tag 4. An
	/// empty Heroes list writes nothing.
	/// </summary>
	[ProtoContract()]
	public sealed class TeamReply : IExtensible
	{
		private RET result;
		private int teamId;
		private int power;
		private IExtension extensionObject;
		private readonly List<HeroInfo> heroes = new List<HeroInfo>();
		public TeamReply()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public RET Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int TeamId
		{
			get
			{
				return teamId;
			}
			set
			{
				teamId = value;
			}
		}
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Power
		{
			get
			{
				return power;
			}
			set
			{
				power = value;
			}
		}
		[ProtoMember(4 , DataFormat= DataFormat.Default)]
		public List<HeroInfo> Heroes
		{
			get
			{
				return heroes;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Player summary data. Every member is required, so a default instance still writes all five
	/// keys, including an empty nickname entry if the string is set to "".
	/// </summary>
	[ProtoContract()]
	public sealed class PlayerStatus3 : IExtensible
	{
		private ulong playerId;
		private string nickname;
		private int level;
		private int vipLevel;
		private int gold;
		private IExtension extensionObject;
		public PlayerStatus3()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong PlayerId
		{
			get
			{
				return playerId;
			}
			set
			{
				playerId = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.Default)]
		public string Nickname
		{
			get
			{
				return nickname;
			}
			set
			{
				nickname = value;
			}
		}
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Level
		{
			get
			{
				return level;
			}
			set
			{
				level = value;
			}
		}
		[ProtoMember(4 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int VipLevel
		{
			get
			{
				return vipLevel;
			}
			set
			{
				vipLevel = value;
			}
		}
		[ProtoMember(5 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Gold
		{
			get
			{
				return gold;
			}
			set
			{
				gold = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Wave has tag 6 but is declared after the Actions list at tag 5. protobuf-net writes members
	/// in tag order and matches them by tag when reading, so the order in which the properties
	/// appear in the source has no effect on the bytes.
	/// </summary>
	[ProtoContract()]
	public sealed class BattleStart : IExtensible
	{
		private RET result;
		private ulong battleId;
		private int mapId;
		private int turn;
		private int wave;
		private IExtension extensionObject;
		/// <summary>
		/// Holds PlayerProfile4 entries for the repeated tag-5 member Actions. It is read-only and
		/// filled by Add, like the other lists in these messages.
		/// </summary>
		private readonly List<PlayerProfile4> actions = new List<PlayerProfile4>();
		public BattleStart()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public RET Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong BattleId
		{
			get
			{
				return battleId;
			}
			set
			{
				battleId = value;
			}
		}
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int MapId
		{
			get
			{
				return mapId;
			}
			set
			{
				mapId = value;
			}
		}
		[ProtoMember(4 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Turn
		{
			get
			{
				return turn;
			}
			set
			{
				turn = value;
			}
		}
		[ProtoMember(5 , DataFormat= DataFormat.Default)]
		public List<PlayerProfile4> Actions
		{
			get
			{
				return actions;
			}
		}
		[ProtoMember(6 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Wave
		{
			get
			{
				return wave;
			}
			set
			{
				wave = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// A hero record, used in lists by TeamReply. It carries an int HeroId at tag 1 and a separate
	/// ulong Uid at tag 9, both as varints.
	/// </summary>
	[ProtoContract()]
	public sealed class HeroInfo : IExtensible
	{
		private int heroId;
		private int level;
		private string heroName;
		private int hp;
		private int attack;
		private int defense;
		private int speed;
		private string skillName;
		private ulong uid;
		private int star;
		private IExtension extensionObject;
		public HeroInfo()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int HeroId
		{
			get
			{
				return heroId;
			}
			set
			{
				heroId = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Level
		{
			get
			{
				return level;
			}
			set
			{
				level = value;
			}
		}
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.Default)]
		public string HeroName
		{
			get
			{
				return heroName;
			}
			set
			{
				heroName = value;
			}
		}
		[ProtoMember(4 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Hp
		{
			get
			{
				return hp;
			}
			set
			{
				hp = value;
			}
		}
		[ProtoMember(5 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Attack
		{
			get
			{
				return attack;
			}
			set
			{
				attack = value;
			}
		}
		[ProtoMember(6 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Defense
		{
			get
			{
				return defense;
			}
			set
			{
				defense = value;
			}
		}
		[ProtoMember(7 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Speed
		{
			get
			{
				return speed;
			}
			set
			{
				speed = value;
			}
		}
		[ProtoMember(8 , IsRequired = true , DataFormat= DataFormat.Default)]
		public string SkillName
		{
			get
			{
				return skillName;
			}
			set
			{
				skillName = value;
			}
		}
		[ProtoMember(9 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong Uid
		{
			get
			{
				return uid;
			}
			set
			{
				uid = value;
			}
		}
		[ProtoMember(10 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Star
		{
			get
			{
				return star;
			}
			set
			{
				star = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// The only member is a repeated PlayerProfile list at tag 1. An instance with an empty list
	/// and no extension data serializes to zero bytes.
	/// </summary>
	[ProtoContract()]
	public sealed class BagList : IExtensible
	{
		private IExtension extensionObject;
		private readonly List<PlayerProfile> bags = new List<PlayerProfile>();
		public BagList()
		{
		}
		[ProtoMember(1 , DataFormat= DataFormat.Default)]
		public List<PlayerProfile> Bags
		{
			get
			{
				return bags;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Like BattleStart, the list takes tag 5 while Winner and Duration, declared after it, take
	/// tags 6 and 7. The wire order follows the tags.
	/// </summary>
	[ProtoContract()]
	public sealed class BattleRound : IExtensible
	{
		private int side;
		private int turn;
		private int phase;
		private int count;
		private int winner;
		private int duration;
		private IExtension extensionObject;
		private readonly List<RankingBoard.RankEntry> rounds = new List<RankingBoard.RankEntry>();
		public BattleRound()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Side
		{
			get
			{
				return side;
			}
			set
			{
				side = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Turn
		{
			get
			{
				return turn;
			}
			set
			{
				turn = value;
			}
		}
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Phase
		{
			get
			{
				return phase;
			}
			set
			{
				phase = value;
			}
		}
		[ProtoMember(4 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Count
		{
			get
			{
				return count;
			}
			set
			{
				count = value;
			}
		}
		[ProtoMember(5 , DataFormat= DataFormat.Default)]
		public List<RankingBoard.RankEntry> Rounds
		{
			get
			{
				return rounds;
			}
		}
		[ProtoMember(6 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Winner
		{
			get
			{
				return winner;
			}
			set
			{
				winner = value;
			}
		}
		[ProtoMember(7 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Duration
		{
			get
			{
				return duration;
			}
			set
			{
				duration = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Arena standing data. OpponentId is the only ulong, at tag 8 with key 0x40. Every member is
	/// required, so zero wins or a zero streak are sent explicitly.
	/// </summary>
	[ProtoContract()]
	public sealed class ArenaInfo : IExtensible
	{
		private RET result;
		private int rank;
		private int wins;
		private int losses;
		private int score;
		private int streak;
		private int seasonId;
		private ulong opponentId;
		private IExtension extensionObject;
		public ArenaInfo()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public RET Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Rank
		{
			get
			{
				return rank;
			}
			set
			{
				rank = value;
			}
		}
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Wins
		{
			get
			{
				return wins;
			}
			set
			{
				wins = value;
			}
		}
		[ProtoMember(4 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Losses
		{
			get
			{
				return losses;
			}
			set
			{
				losses = value;
			}
		}
		[ProtoMember(5 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Score
		{
			get
			{
				return score;
			}
			set
			{
				score = value;
			}
		}
		[ProtoMember(6 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Streak
		{
			get
			{
				return streak;
			}
			set
			{
				streak = value;
			}
		}
		[ProtoMember(7 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int SeasonId
		{
			get
			{
				return seasonId;
			}
			set
			{
				seasonId = value;
			}
		}
		[ProtoMember(8 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public ulong OpponentId
		{
			get
			{
				return opponentId;
			}
			set
			{
				opponentId = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// A login reply with no RET member. IsNewPlayer is a bool at tag 4 with key 0x20. Flags is an
	/// int at tag 5, so a value with bit 31 set is negative and costs a ten-byte varint.
	/// </summary>
	[ProtoContract()]
	public sealed class LoginReply2 : IExtensible
	{
		private int accountId;
		private int serverId;
		private int sessionId;
		private bool isNewPlayer;
		private int flags;
		private IExtension extensionObject;
		public LoginReply2()
		{
		}
		[ProtoMember(1 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int AccountId
		{
			get
			{
				return accountId;
			}
			set
			{
				accountId = value;
			}
		}
		[ProtoMember(2 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int ServerId
		{
			get
			{
				return serverId;
			}
			set
			{
				serverId = value;
			}
		}
		[ProtoMember(3 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int SessionId
		{
			get
			{
				return sessionId;
			}
			set
			{
				sessionId = value;
			}
		}
		[ProtoMember(4 , IsRequired = true , DataFormat= DataFormat.Default)]
		public bool IsNewPlayer
		{
			get
			{
				return isNewPlayer;
			}
			set
			{
				isNewPlayer = value;
			}
		}
		[ProtoMember(5 , IsRequired = true , DataFormat= DataFormat.TwosComplement)]
		public int Flags
		{
			get
			{
				return flags;
			}
			set
			{
				flags = value;
			}
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
}
