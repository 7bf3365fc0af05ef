/*
 * Wraps a single required Level integer as a protobuf-net message. SceneData holds a repeated list
 * of these under its field 3.
 */
using ProtoBuf;

namespace GameMessages
{
	[ProtoContract]
	public sealed class LevelReward : IExtensible
	{
		private int level;

		private IExtension extensionObject;

		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
