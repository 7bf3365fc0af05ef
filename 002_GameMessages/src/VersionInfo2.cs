/*
 * Holds a three-part version number as required integers in a protobuf-net message, fields 1 to 3.
 * No ordering or comparison is defined here. Each part is simply stored and serialized, zero
 * included.
 */
using ProtoBuf;

namespace GameMessages
{
	[ProtoContract]
	public sealed class VersionInfo2 : IExtensible
	{
		private int major;

		private int minor;

		private int patch;

		private IExtension extensionObject;

		[ProtoMember(1, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Major
		{
			get
			{
				return this.major;
			}
			set
			{
				this.major = value;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Minor
		{
			get
			{
				return this.minor;
			}
			set
			{
				this.minor = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Patch
		{
			get
			{
				return this.patch;
			}
			set
			{
				this.patch = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
