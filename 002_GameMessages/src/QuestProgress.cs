/*
 * Carries progress on one quest as a protobuf-net message: a RET code, a quest id, step, progress
 * and attempt counts, and a nested Attributes reward. Every member is required, and the scalar
 * ones are written even when zero.
 */
using ProtoBuf;

namespace GameMessages
{
	[ProtoContract]
	public sealed class QuestProgress : IExtensible
	{
		private GameProtocol.RET code;

		private int questId;

		private int step;

		private int progress;

		private int attempts;

		/// <summary>
		/// Unlike the integer fields, this reference starts as null and stays null until a value is
		/// assigned. When set, Reward is written as a length-prefixed sub-message under field 6.
		/// </summary>
		private Attributes reward;

		private IExtension extensionObject;

		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public GameProtocol.RET Code
		{
			get
			{
				return this.code;
			}
			set
			{
				this.code = value;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int QuestId
		{
			get
			{
				return this.questId;
			}
			set
			{
				this.questId = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Step
		{
			get
			{
				return this.step;
			}
			set
			{
				this.step = value;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Progress
		{
			get
			{
				return this.progress;
			}
			set
			{
				this.progress = value;
			}
		}

		[ProtoMember(5, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Attempts
		{
			get
			{
				return this.attempts;
			}
			set
			{
				this.attempts = value;
			}
		}

		[ProtoMember(6, DataFormat = DataFormat.Default, IsRequired = true)]
		public Attributes Reward
		{
			get
			{
				return this.reward;
			}
			set
			{
				this.reward = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
