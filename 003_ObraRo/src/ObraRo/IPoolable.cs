using System;

namespace ObraRo
{
	/// <summary>
	/// An object ObjectPool can hand out and take back (FPacket).
	/// </summary>
	public interface IPoolable
	{
		ArraySegment<byte> GetBufFromPacketAndRelease();
		void ReleasePacketInPool();
	}
}
