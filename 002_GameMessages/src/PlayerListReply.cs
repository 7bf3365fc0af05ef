/*
 * Returns one page of players as a protobuf-net message: page, total and a more-pages flag, then
 * room, level, score, rank and region integers, with the player list under field 7. The eight
 * scalar members are required and always serialized. The list is repeated and writes nothing when
 * empty. HasMore is stored as sent and is not computed from Page, Total or the list length.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GameMessages
{
	[ProtoContract]
	public sealed class PlayerListReply : IExtensible
	{
		private int page;

		private int total;

		private bool hasMore;

		private int roomId;

		private int level;

		private int score;

		/// <summary>
		/// The list is set at construction and has no setter, so callers add entries with
		/// Players.Add. protobuf-net appends into the same list when reading.
		/// </summary>
		private readonly List<RankingBoard.RankEntry> players = new List<RankingBoard.RankEntry>();

		private int rank;

		private int region;

		private IExtension extensionObject;

		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Page
		{
			get
			{
				return this.page;
			}
			set
			{
				this.page = value;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Total
		{
			get
			{
				return this.total;
			}
			set
			{
				this.total = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.Default, IsRequired = true)]
		public bool HasMore
		{
			get
			{
				return this.hasMore;
			}
			set
			{
				this.hasMore = value;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int RoomId
		{
			get
			{
				return this.roomId;
			}
			set
			{
				this.roomId = value;
			}
		}

		[ProtoMember(5, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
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

		[ProtoMember(6, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Score
		{
			get
			{
				return this.score;
			}
			set
			{
				this.score = value;
			}
		}

		/// <summary>
		/// Members are identified on the wire by field number, not property order. Changing 7 here
		/// would make old and new peers misread this list.
		/// </summary>
		[ProtoMember(7, DataFormat = DataFormat.Default)]
		public List<RankingBoard.RankEntry> Players
		{
			get
			{
				return this.players;
			}
		}

		[ProtoMember(8, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Rank
		{
			get
			{
				return this.rank;
			}
			set
			{
				this.rank = value;
			}
		}

		[ProtoMember(9, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Region
		{
			get
			{
				return this.region;
			}
			set
			{
				this.region = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
