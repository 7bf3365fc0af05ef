/*
 * A GameClient that makes its item and scroll managers when constructed and has its mode set from
 * outside.
 */
using UnityEngine;

public class CopiedPlayer : GameClient
{
	private bool m_bInitialized;

	public CopiedPlayer()
	{
		m_bInitialized = false;
		InitNetwork();
	}

	public void SetPlayerMode(PlayerMode mode_)
	{
		m_PlayerMode = mode_;
	}
}
