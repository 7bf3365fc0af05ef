/*
 * Describes a scene as a protobuf-net message: a RET code, two repeated lists of Attributes items
 * and LevelReward rewards, then scene id, width, height and a spawn count. The lists take field
 * numbers 2 and 3, ahead of the required integers, and each is left out of the output when empty.
 * SpawnCount is its own field and is not derived from either list's length.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace GameMessages
{
	[ProtoContract]
	public sealed class SceneData : IExtensible
	{
		private GameProtocol.RET code;

		private readonly List<Attributes> items = new List<Attributes>();

		/// <summary>
		/// Both list fields are readonly and built with the object, so neither property returns
		/// null and there is no setter to swap a list out. Callers add to the lists in place.
		/// </summary>
		private readonly List<LevelReward> rewards = new List<LevelReward>();

		private int sceneId;

		private int width;

		private int height;

		private int spawnCount;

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

		[ProtoMember(2, DataFormat = DataFormat.Default)]
		public List<Attributes> Items
		{
			get
			{
				return this.items;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.Default)]
		public List<LevelReward> Rewards
		{
			get
			{
				return this.rewards;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int SceneId
		{
			get
			{
				return this.sceneId;
			}
			set
			{
				this.sceneId = value;
			}
		}

		[ProtoMember(5, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Width
		{
			get
			{
				return this.width;
			}
			set
			{
				this.width = value;
			}
		}

		[ProtoMember(6, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int Height
		{
			get
			{
				return this.height;
			}
			set
			{
				this.height = value;
			}
		}

		[ProtoMember(7, DataFormat = DataFormat.TwosComplement, IsRequired = true)]
		public int SpawnCount
		{
			get
			{
				return this.spawnCount;
			}
			set
			{
				this.spawnCount = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
