/*
 * Announces a reward as a protobuf-net message: a RET code, an Attributes payload, a channel id, a
 * timestamp and a claimed flag, all marked required. Integer and bool fields are written even when
 * zero or false. The extension object keeps any fields this class does not declare.
 */
using ProtoBuf;

namespace GameMessages
{
	[ProtoContract]
	public sealed class RewardNotice : IExtensible
	{
		private GameProtocol.RET code;

		/// <summary>
		/// Reward starts as null. Once set, it is serialized as a nested, length-prefixed message
		/// under field 2.
		/// </summary>
		private Attributes reward;

		private int channelId;

		private int timestamp;

		private bool isClaimed;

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

		[ProtoMember(2, DataFormat = DataFormat.Default, IsRequired = true)]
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

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int ChannelId
		{
			get
			{
				return this.channelId;
			}
			set
			{
				this.channelId = value;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Timestamp
		{
			get
			{
				return this.timestamp;
			}
			set
			{
				this.timestamp = value;
			}
		}

		[ProtoMember(5, DataFormat = DataFormat.Default, IsRequired = true)]
		public bool IsClaimed
		{
			get
			{
				return this.isClaimed;
			}
			set
			{
				this.isClaimed = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
