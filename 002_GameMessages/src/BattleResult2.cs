/*
 * Holds the outcome of a battle as a protobuf-net message: a RET status, a round number, winner
 * and loser ids, a draw flag and two gain amounts. All seven members are required, so every field
 * is written on each serialize. A draw still carries whatever winner and loser ids were set, which
 * are zero by default. Unknown wire fields are held in the extension object, so they survive being
 * read and then written again.
 */
using ProtoBuf;

namespace GameMessages
{
	[ProtoContract]
	public sealed class BattleResult2 : IExtensible
	{
		private GameProtocol.RET outcome;

		private int round;

		private int winnerId;

		private int loserId;

		private bool isDraw;

		private int expGained;

		private int goldGained;

		private IExtension extensionObject;

		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public GameProtocol.RET Outcome
		{
			get
			{
				return this.outcome;
			}
			set
			{
				this.outcome = value;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Round
		{
			get
			{
				return this.round;
			}
			set
			{
				this.round = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int WinnerId
		{
			get
			{
				return this.winnerId;
			}
			set
			{
				this.winnerId = value;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int LoserId
		{
			get
			{
				return this.loserId;
			}
			set
			{
				this.loserId = value;
			}
		}

		/// <summary>
		/// IsDraw goes out as a varint 0 or 1 under field 5. The class does not tie it to WinnerId
		/// or LoserId.
		/// </summary>
		[ProtoMember(5, DataFormat = DataFormat.Default, IsRequired = true)]
		public bool IsDraw
		{
			get
			{
				return this.isDraw;
			}
			set
			{
				this.isDraw = value;
			}
		}

		[ProtoMember(6, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int ExpGained
		{
			get
			{
				return this.expGained;
			}
			set
			{
				this.expGained = value;
			}
		}

		[ProtoMember(7, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int GoldGained
		{
			get
			{
				return this.goldGained;
			}
			set
			{
				this.goldGained = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
