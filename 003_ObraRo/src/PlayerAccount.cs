using UnityEngine;

/// <summary>
/// The player's account kept on the device (GameClient.m_Account): the stage (HQ level) the player
/// was at when he last left his world, and the time he came back to it. Save writes the stage to
/// PlayerPrefs; a new account reads it back.
/// </summary>
public class PlayerAccount
{
	const string NowStageKey = "NowStage";

	public int NowStage { get; set; }

	// Real time (seconds since start) when the player last came back to his world; -1 until then.
	public float m_fActivatedTime = -1.0f;

	public PlayerAccount()
	{
		NowStage = PlayerPrefs.GetInt(NowStageKey, 1);
	}

	public void ActivateTimer()
	{
		m_fActivatedTime = Time.realtimeSinceStartup;
	}

	public void Save()
	{
		PlayerPrefs.SetInt(NowStageKey, NowStage);
		PlayerPrefs.Save();
	}
}
