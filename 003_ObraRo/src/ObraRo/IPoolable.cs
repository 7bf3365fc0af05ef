using System;

namespace ObraRo
{
	/// <summary>
	/// An object ObjectPool can hand out and take back (FPacket).
	/// </summary>
	public interface IPoolable
	{
		void CreatePacketInPool();
		void SetBufByByteAndSize(byte[] buf, int offset, int length);
		ArraySegment<byte> GetBufFromPacketAndRelease();
		void ReleasePacketInPool();
	}
}
