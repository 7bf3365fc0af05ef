namespace ObraRo
{
	/// <summary>
	/// State of a PlayerSessionProxy (its field edl): eee at start, efd shut down, efb closed, edf
	/// bound and running, efa rebound for a reconnect; UnityTcpSession reads E_RECONNECTING and E_EXIT.
	/// </summary>
	public enum PlayerSessionProxyStateEnum
	{
		eee,
		efd,
		efb,
		edf,
		efa,
		// UnityTcpSession's names for two of the states above: rebound after a close (efa, set by
		// _bind_), and shut down (efd, set by Shutdown).
		E_RECONNECTING = efa,
		E_EXIT = efd,
	}
}
