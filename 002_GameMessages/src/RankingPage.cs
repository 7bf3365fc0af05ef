/*
 * Represents one page of a ranking as a protobuf-net message: page index and size, a total rank
 * count, the reader's own rank, an update time, and a repeated RankEntry list. The five integers
 * are required. The list is written only when it has items. PageSize is sent separately and is not
 * checked against Entries.Count.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GameMessages
{
	[ProtoContract]
	public sealed class RankingPage : IExtensible
	{
		private int pageIndex;

		private int pageSize;

		private int totalRanks;

		private int myRank;

		private int updatedAt;

		/// <summary>
		/// The list is created with the object and never reassigned, so Entries is empty rather
		/// than null when a page holds no ranks.
		/// </summary>
		private readonly List<RankingBoard.RankEntry> entries = new List<RankingBoard.RankEntry>();

		private IExtension extensionObject;

		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int PageIndex
		{
			get
			{
				return this.pageIndex;
			}
			set
			{
				this.pageIndex = value;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int PageSize
		{
			get
			{
				return this.pageSize;
			}
			set
			{
				this.pageSize = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int TotalRanks
		{
			get
			{
				return this.totalRanks;
			}
			set
			{
				this.totalRanks = value;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int MyRank
		{
			get
			{
				return this.myRank;
			}
			set
			{
				this.myRank = value;
			}
		}

		[ProtoMember(5, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int UpdatedAt
		{
			get
			{
				return this.updatedAt;
			}
			set
			{
				this.updatedAt = value;
			}
		}

		[ProtoMember(6, DataFormat = DataFormat.Default)]
		public List<RankingBoard.RankEntry> Entries
		{
			get
			{
				return this.entries;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
