namespace ObraRo
{
	/// <summary>
	/// A client connection as the network layer sees it; UnityTcpSession implements it (its
	/// "interface methods" region). The members with a body are other names callers use for the
	/// same work.
	/// </summary>
	public interface IPacketInterface
	{
		PlayerSessionProxy m_PlayerSessionProxy { get; set; }
		RequestResponseCache mRRC { get; set; }
		PacketStream _GetInStream();
		void _OnPlayerStateChanged(PlayerSessionProxyStateEnum e);
		void ErrorOrTimeout(PacketGroup p);
		void Sendint(FPacket r);
		bool Connected();

		RequestResponseCache m_RequestResponseCache
		{
			get { return mRRC; }
			set { mRRC = value; }
		}

		PacketStream _recver_()
		{
			return _GetInStream();
		}

		void AsyncSendPacket(FPacket r)
		{
			Sendint(r);
		}

		void __ne77b9a9ae9e30b0dbdb6f510(FPacket r)
		{
			Sendint(r);
		}

		bool IsConnected()
		{
			return Connected();
		}
	}
}
