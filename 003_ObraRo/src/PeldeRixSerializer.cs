/*
 * Persists objects to files with BinaryFormatter, either plain or through the shared SecureStore's
 * crypto streams, in a folder that GetFilePath picks per platform. A combat result is saved
 * encrypted with a password from MyUIManager.m_Serialize, together with PlayerPrefs flags.
 * LoadCombatResult reads it back, puts it on the active player and calls one of two GamePacketSend
 * methods depending on bPve. Push data uses a fixed password. Because one SecureStore is shared,
 * each caller sets its password right before encrypting or decrypting. Save and load errors are
 * swallowed and come back as false or null.
 */
using UnityEngine;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;

public class PeldeRixSerializer 
{
	static int s_Version = 1;
	public static string CombatResultResourcePath = Application.dataPath + "/Resources/ExFile/rcombatret.bytes";
	public static string CombatResultFileName = "rcombatret.bytes";
	
	public static string PushResourcePath = Application.dataPath + "/Resources/ExFile/pushs.bytes";
	public static string PushFileName = "pushs.bytes";
	static string s_PushPassword = "push14o";

	static SecureStore s_SecureStore = new SecureStore();

    public void SaveCombatResult(bool bPve)
    {
        // During the tutorial, neither the file nor the PlayerPrefs flags are written.
        if (MyUIManager.instance.m_NewTutorialMgr.IsRunningTutorrial())
        {
            return;
        }

        CombatResult combatResult = MyGameManager.instance.m_ActivePlayer.czm;
        if (combatResult != null)
        {
            string fileDir = GetFilePath(CombatResultFileName);
            // Loading must set this same value as the password, or decryption fails and
            // LoadEncrypted returns null.
            s_SecureStore.password = MyUIManager.instance.m_Serialize.ToString();
            bool bSaved = SaveEncrypted(fileDir, combatResult);

            PlayerPrefs.SetInt("HaveCombatResult", 1);
            if (bPve)
            {
                // PveCombatResult is 1 for PvE and 0 otherwise; PlayerPrefs.Save flushes both
                // flags at once.
                PlayerPrefs.SetInt("PveCombatResult", 1);
            }
            else
            {
                PlayerPrefs.SetInt("PveCombatResult", 0);
            }
            PlayerPrefs.Save();
        }
    }

    // The names the menus use: the stored war result is saved, and sent again at the next start.
    public void NextSaveWarResult(bool bPve) { SaveCombatResult(bPve); }
    /// <summary>
    /// Despite its name, this loads: it returns LoadCombatResult's result.
    /// </summary>
    public bool SaveGameProgress(bool bPve) { return LoadCombatResult(bPve); }
    public static string GetDataPath(string fileName) { return GetFilePath(fileName); }

	public bool LoadCombatResult(bool bPve) 
    {
		// Returns false without touching the file when the manager, player or file is missing;
		// once the file exists, it returns true even if decryption fails.
		if (MyGameManager.instance == null)
		{
			return false;
		}
		if (MyGameManager.instance.m_ActivePlayer == null)
		{
			return false;
		}

		string fileDir = GetFilePath(CombatResultFileName);
		if (!File.Exists(fileDir))
		{
			return false;
		}

		// The flag is cleared before reading, so it is 0 afterwards whether the decrypt succeeds
		// or not.
		PlayerPrefs.SetInt("HaveCombatResult", 0);

		s_SecureStore.password = MyUIManager.instance.m_Serialize.ToString();
		CombatResult combatResult = (CombatResult) LoadEncrypted(fileDir);
		if (combatResult != null)
		{
			MyGameManager.instance.m_ActivePlayer.czm = combatResult;
            combatResult.m_CombatResultInLogin = true;
			if (bPve)
			{
				GamePacketSend.instance.dwn();
			}
			else
			{
				GamePacketSend.instance.dvv();
			}
		}
		else
		{
			// Reached when decryption or the cast gives null.
			MyUIManager.instance.ReleaseSaveWarResult();
		}
		return true;
	}

	public static bool SavePushData (object data)
	{
        // Without MyUIManager, nothing is written and false is returned.
        if (MyUIManager.instance == null)
        {
            return false;
        }

		string filePath = GetFilePath(PushFileName);
		s_SecureStore.password = s_PushPassword;
		bool bSaved = SaveEncrypted(filePath, data);
		return bSaved;
	}
	
	public static bool LoadPushData () 
    {
		string filePath = GetFilePath(PushFileName);
		if (string.IsNullOrEmpty(filePath))
		{
			return false;
		}
		if (!File.Exists(filePath))
		{
			return false;
		}
		s_SecureStore.password = s_PushPassword;
		PushSerializeData pushSerializeData = (PushSerializeData) LoadEncrypted(filePath);

		if (pushSerializeData != null)
		{
			if (MyUIManager.instance != null)
			{
				PushMsgManager pushMsgManager = MyUIManager.instance.gameObject.GetComponent<PushMsgManager>();
				if (pushMsgManager)
				{
					// True only when the data reaches the PushMsgManager on MyUIManager's object.
					pushMsgManager.m_Data = pushSerializeData;
					return true;
				}
			}
		}
		return false;
	}

	public static bool SaveToPath (string fileName, object obj, string dir) 
    {
		// The parts are joined with no separator, so dir must end in '/': "a/" plus "b.bytes"
		// gives "a/b.bytes".
		string path = dir + fileName;
		bool bSaved = Save(path, obj);
		return bSaved;
	}

	public static object LoadFromPath (string fileName, string dir) 
    {
		string path = dir + fileName;
		// Empty only when both dir and fileName are empty.
		if (path == "")
		{
			return null;
		}
		if (!File.Exists(path))
		{
			return null;
		}

		object obj = Load(path);
		return obj;
	}

	public static bool Save (string path, object obj) 
    {
		try
		{
			Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
			// FileMode.Create truncates any existing file at path.
			Stream file = new FileStream(path, FileMode.Create, FileAccess.Write);
			BinaryFormatter bf = new BinaryFormatter();
			bf.Serialize(file, obj);
			file.Close();
			return true;
		}
		catch(Exception) 
        {
		}
		return false;
	}

	public static object Load (string path) 
    {
		try
		{
			Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
			if (!File.Exists(path))
			{
				return null;
			}
			Stream file = File.Open(path, FileMode.Open, FileAccess.Read);
			BinaryFormatter bf = new BinaryFormatter();
			object res = bf.Deserialize(file);
			file.Close();
			return res;
		}
		catch(Exception) 
        {
		}

		return null;
	}

	public static bool SaveEncrypted (string path, object obj) 
    {
		try
		{
			Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
			Stream file = new FileStream(path, FileMode.Create, FileAccess.Write);
			BinaryFormatter bf = new BinaryFormatter();

			CryptoStream ms = s_SecureStore.encryptStream(file);
			bf.Serialize(ms, obj);
			// The CryptoStream is closed before the file, so its final block is flushed into the
			// file.
			ms.Close();
			file.Close();
			return true;
		}
		catch(Exception) 
        {
		}
		return false;
	}

	public static object LoadEncrypted (string path) 
    {
		try
		{
			Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
			Stream file = File.Open(path, FileMode.Open, FileAccess.Read);
			BinaryFormatter bf = new BinaryFormatter();
			CryptoStream ms = s_SecureStore.decryptStream(file);
			object res = bf.Deserialize(ms);
			file.Close();
			ms.Close();
			return res;
		}
		catch(Exception) 
        {
		}
		return null;
	}

	public static string GetFilePath (string fileName) 
    {
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// The last five characters of dataPath are removed, then everything from the last '/',
			// and Documents is appended: "/v/x/App.app/Data" becomes "/v/x/Documents/name".
			string text = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
			text = text.Substring(0, text.LastIndexOf('/'));

			return System.IO.Path.Combine(System.IO.Path.Combine(text, "Documents"), fileName);
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			// Android uses the parent of persistentDataPath: "/a/b/files" gives "/a/b/name".
			string text = Application.persistentDataPath;
			text = text.Substring(0, text.LastIndexOf('/'));
			return System.IO.Path.Combine(text, fileName);
		}
		string text2 = Application.dataPath;
		// Other platforms use the parent of dataPath: "C:/Proj/Assets" gives "C:/Proj/name".
		text2 = text2.Substring(0, text2.LastIndexOf('/'));
		return System.IO.Path.Combine(text2, fileName);
	}
}
