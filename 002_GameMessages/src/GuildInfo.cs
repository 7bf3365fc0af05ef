/*
 * Describes a guild as a protobuf-net message: four required integers, a repeated
 * RankingBoard.RankEntry list under field 5, and a required open flag. MemberCount is sent as its
 * own field and is not derived from the length of Members, so the two can hold different numbers.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GameMessages
{
	[ProtoContract]
	public sealed class GuildInfo : IExtensible
	{
		private int guildId;

		private int leaderId;

		private int memberCount;

		private int level;

		/// <summary>
		/// The list is created with the object and never replaced, so Members is never null.
		/// protobuf-net fills it by appending during deserialization.
		/// </summary>
		private readonly List<RankingBoard.RankEntry> members = new List<RankingBoard.RankEntry>();

		private bool isOpen;

		private IExtension extensionObject;

		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int GuildId
		{
			get
			{
				return this.guildId;
			}
			set
			{
				this.guildId = value;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int LeaderId
		{
			get
			{
				return this.leaderId;
			}
			set
			{
				this.leaderId = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int MemberCount
		{
			get
			{
				return this.memberCount;
			}
			set
			{
				this.memberCount = value;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Level
		{
			get
			{
				return this.level;
			}
			set
			{
				this.level = value;
			}
		}

		/// <summary>
		/// This member is repeated, not required. An empty list writes no field 5 at all, and each
		/// entry goes out as its own length-prefixed sub-message.
		/// </summary>
		[ProtoMember(5, DataFormat = DataFormat.Default)]
		public List<RankingBoard.RankEntry> Members
		{
			get
			{
				return this.members;
			}
		}

		[ProtoMember(6, DataFormat = DataFormat.Default, IsRequired = true)]
		public bool IsOpen
		{
			get
			{
				return this.isOpen;
			}
			set
			{
				this.isOpen = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
