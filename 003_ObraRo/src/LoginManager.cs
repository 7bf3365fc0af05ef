/*
 * Keeps the login ID and password, an auth key, the chosen server id and a per-account tutorial
 * flag in PlayerPrefs, all reached through one lazily created shared instance.
 */
using UnityEngine;

public class LoginManager
{
	#region singleton
	private static LoginManager m_Instance = null;
	
	public static LoginManager instance
	{
		get
		{
			if( null == m_Instance){
				m_Instance = new LoginManager();
			}
			
			return m_Instance;
		}
	}
	public static LoginManager Instance { get { return instance; } }
	#endregion singleton

	public string GetLoginID()
	{
		string id = PlayerPrefs.GetString("Id");
		return id;
	}

	public string GetLoginPass()
	{
		string pass = PlayerPrefs.GetString("Pass");
		return pass;
	}

	public void SetLoginID(string id)
	{
		PlayerPrefs.SetString("Id", id);
	}

	public void SetLoginPass(string pass)
	{
		PlayerPrefs.SetString("Pass", pass);
	}

	public string GetAuthKey()
	{
		string authkey = PlayerPrefs.GetString("AuthKey");

		// A missing key reads back as empty, so the first call makes a GUID key and stores it, and
		// later calls return that same key.
		if( string.Empty == authkey)
		{
			authkey = MyGuid.GetNextGuid().ToString();
			PlayerPrefs.SetString("AuthKey", authkey);			
		}

		return authkey;
	}

	public int GetSelectedServerId()
	{
		// Returns -1 until a server has been chosen.
		int selectServerID = PlayerPrefs.GetInt("ServerId", -1);
		return selectServerID;
	}

	public void SetSelectedServerId(int selectServerID)
	{
		PlayerPrefs.SetInt("ServerId", selectServerID);
	}

	// Remembers, per account, that its tutorial on the lobby server is done.
	public void SetKatokServerTutorialFinished(int accountId)
	{
		PlayerPrefs.SetInt("KatokServerTutorialFinished_" + accountId, 1);
		// Save writes the flag to disk right away.
		PlayerPrefs.Save();
	}
}
