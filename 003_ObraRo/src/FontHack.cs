/*
 * Collects the characters the UI needs into three size buckets (small, medium, large) so a Unity
 * Font can be asked to hold them in its texture. FontHack.Init seeds each bucket from a
 * per-language text resource. SyncToFont adds the characters of drawn text and flags a bucket when
 * something new appears. SetFontFromHack passes each bucket's characters to
 * Font.RequestCharactersInTexture. FontHackByKey keeps two dictionaries of keys and font sizes:
 * built-in ones read from a resource, and user ones loaded from and saved to a data file through
 * FontHackByKeyData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class FontHack
{
	/// <summary>
	/// These flags are set by SyncToFont when a bucket gains a new character. Init and
	/// ResetFontHackState clear all three.
	/// </summary>
	[NonSerialized]
	private bool m_bSmallModifed = false;
	[NonSerialized]
	private bool m_bMediumModifed = false;
	[NonSerialized]
	private bool m_bLargeModifed = false;
	
	[NonSerialized]
	private FontHackChars m_SmallChars = null;
	[NonSerialized]
	private FontHackChars m_MediumChars = null;
	[NonSerialized]
	private FontHackChars m_LargeChars = null;
	
	[NonSerialized]
	private static string m_smallName = "smallchars";
	[NonSerialized]
	private static string m_mediumName = "mediumchars";
	[NonSerialized]
	private static string m_largeName = "largechars";
	
	
	/// <summary>
	/// Reads the resource line by line and then also adds the whole text, so every character in it
	/// ends up in fchars. AddChars drops the duplicates.
	/// </summary>
	private void ReadLetters(TextAsset ta, FontHackChars fchars)
	{
		if (fchars == null) {
			return;
		}
		
		ByteReader br = new ByteReader(ta);
		BetterList<string> lines = br.ReadLines();
		if (ta != null) {
			lines.Add(ta.text);
		}
		
		fchars.FillChars(lines);
	}
	
	private string GetResName(string inname)
	{
		bool bTest = true;
		bTest = false;
		
		string resname = "zzHack_" + inname + UIStaticData.m_CurLang;
		if (bTest) {
			resname += ".txt";
		}
		return resname;
	}
	
	/// <summary>
	/// Each bucket is created on first load with a fixed size (18, 24 or 30) and then filled from
	/// its resource. A missing resource leaves that bucket as it was. All modified flags are
	/// cleared once loading is done.
	/// </summary>
	public void Init()
	{
		string resname = GetResName(m_smallName);
		TextAsset ta = GetHackTextResource(resname);
		if (ta != null) {
			if (m_SmallChars == null) {
				m_SmallChars = new FontHackChars();
				m_SmallChars.m_fontsize = 18;
			}
			ReadLetters(ta, m_SmallChars);
		}
		
		resname = GetResName(m_mediumName);
		ta = GetHackTextResource(resname);
		if (ta != null) {
			if (m_MediumChars == null) {
				m_MediumChars = new FontHackChars();
				m_MediumChars.m_fontsize = 24;
			}
			ReadLetters(ta, m_MediumChars);
		}
		
		resname = GetResName(m_largeName);
		ta = GetHackTextResource(resname);
		if (ta != null) {
			if (m_LargeChars == null) {
				m_LargeChars = new FontHackChars();
				m_LargeChars.m_fontsize = 30;
			}
			ReadLetters(ta, m_LargeChars);
		}		
		
		m_bSmallModifed = false;
		m_bMediumModifed = false;
		m_bLargeModifed = false;
	}
	
	/// <summary>
	/// All hack resources, LocalKeys.txt included, come from the uiprefab category of
	/// ABundleLoader. The result is null when the load does not yield a TextAsset.
	/// </summary>
	public static TextAsset GetHackTextResource(string szresname)
	{
		TextAsset ta = null;
		string category = string.Empty;
		category = "uiprefab";
		ta = ABundleLoader.LoadRes(category, szresname, typeof(TextAsset)) as TextAsset;
		
		return ta;
	}
	
	public void ResetFontHackState()
	{
		m_bSmallModifed = false;
		m_bMediumModifed = false;
		m_bLargeModifed = false;
	}
	
	/// <summary>
	/// Picks the bucket by adjusted size: 18 or less is small, 19 to 24 is medium, and above 24 is
	/// large, so an adjusted size of 20 lands in medium. Before the characters are added, the
	/// bucket's size is overwritten with this call's adjusted size and its style with FontStyle's
	/// default value.
	/// </summary>
	public void SyncToFont(string text, int fontsize, FontStyle fontstyle) 
	{
		if (string.IsNullOrEmpty(text)) {
			return;
		}
		
		FontHackChars fchar = null;
		int adjustsize = UIFontManager.AdjustedFontSize(fontsize);
		FontStyle fstyle = new FontStyle();
		if (adjustsize <= 18) {
			if (m_SmallChars == null) {
				m_SmallChars = new FontHackChars();
			}
			fchar = m_SmallChars;
		}
		else if (adjustsize <= 24)
		{
			if (m_MediumChars == null) {
				m_MediumChars = new FontHackChars();
			}
			fchar = m_MediumChars;
		}
		else
		{
			if (m_LargeChars == null) {
				m_LargeChars = new FontHackChars();
			}
			fchar = m_LargeChars;
		}
		
		if (fchar != null) {
			fchar.m_fontsize = adjustsize;
			fchar.m_fontstyle = fstyle;
			bool bChange = fchar.AddChars(text);
			if (bChange) {
				if (adjustsize <= 18) {
					m_bSmallModifed = true;
				}
				else if (adjustsize <= 24) {
					m_bMediumModifed = true;
				}
				else {
					m_bLargeModifed = true;
				}
			}
		}
	}
	
	public void SetFontFromHack(Font font)
	{
		if (font == null) {
			return;
		}
		
		if (m_SmallChars != null) {
			m_SmallChars.SetFontChars(font);
		}
		if (m_MediumChars != null) {
			m_MediumChars.SetFontChars(font);
		}
		if (m_LargeChars != null) {
			m_LargeChars.SetFontChars(font);
		}
	}
		
}

public class FontHackByKey
{
	public static string c_nFileverKey = "FileVersion";
	public static int c_nFVer = 1;
	public static Dictionary<string, int> m_dicLocalKeys = new Dictionary<string, int>();
	public static string c_strLocalKeys = "LocalKeys.txt";
	public static string c_strUserLocalKeys = "UserLocalKeys.txt";
	
	public static Dictionary<string, int> m_dicUserLocalKeys = null;
	public static FontHackByKeyData m_UserData = null;
	public static bool m_bUserKeyChanged = false;
	
	// 기본적인 키는 resouces의 localkey 에서 읽어온다.
	public static bool ReadLocalKeys()
	{
		// Loads only once. A non-empty dictionary, a missing resource or an unparsable file all
		// return false; only a fresh load returns true.
		if (m_dicLocalKeys.Count > 0) {
			return false;
		}
		
		TextAsset ta = FontHack.GetHackTextResource(c_strLocalKeys);
		if (ta == null) {
			return false;
		}
		
		ByteReader br = new ByteReader(ta);
		
		Dictionary<string, string> dicLocalKeys = br.mr_ReadFontKeys();
		if (dicLocalKeys == null) {
			return false;
		}
		
		m_dicLocalKeys.Clear();
		foreach(KeyValuePair<string, string> item in dicLocalKeys) {
			// Sizes arrive as text. "18" and "30" are kept, and any other value becomes the medium
			// size 24. Empty keys are skipped, and a key already present is overwritten with the
			// size read.
			int fontsize = 24;
			if (item.Value == 18.ToString()) {
				fontsize = 18;
			}
			else if (item.Value == 30.ToString()) {
				fontsize = 30;
			}
				
			if (!string.IsNullOrEmpty(item.Key)) {
				if (!m_dicLocalKeys.ContainsKey(item.Key)) {
					m_dicLocalKeys.Add(item.Key, fontsize);
				}
				else {
					m_dicLocalKeys[item.Key] = fontsize;
				}
			}
		}
		
		return true;
}
	public static bool ReadUserLocalKeys()
	{
		// On success this replaces m_dicUserLocalKeys with the loaded dictionary. False means no
		// path, no file or nothing loaded, and the current dictionary is then kept.
		string path = PeldeRixSerializer.GetDataPath(c_strUserLocalKeys);
		if (string.IsNullOrEmpty(path)) {
			return false;
		}
		
		if (!System.IO.File.Exists(path)) {
			return false;
		}
		
		FontHackByKeyData data = (FontHackByKeyData)PeldeRixSerializer.Load(path);
		if (data == null) {
			return false;
		}
		
		m_dicUserLocalKeys = data.m_dicUserLocalKeys;
		
		return true;
	}
	
	private bool SaveUserLocalKeys()
	{
		// Does nothing unless AddKeyToUserLocalKeys recorded a change. m_dicUserLocalKeys must
		// already exist at this point.
		if (!m_bUserKeyChanged) {
			return false;
		}
		
		
		// The file version is written as an ordinary entry under c_nFileverKey, inside the same
		// key-to-size dictionary that gets saved.
		if (m_dicUserLocalKeys.ContainsKey(c_nFileverKey)) {
			m_dicUserLocalKeys[c_nFileverKey] = c_nFVer;
		}
		else {
			m_dicUserLocalKeys.Add(c_nFileverKey, c_nFVer);
		}
		
		string path = PeldeRixSerializer.GetDataPath(c_strUserLocalKeys);
		if (m_UserData == null) {
			m_UserData = new FontHackByKeyData();
		}
		
		m_UserData.m_dicUserLocalKeys = m_dicUserLocalKeys;
		bool ret = PeldeRixSerializer.Save(path, m_UserData);
		return true;
	}
	
	/// <summary>
	/// Adds a key only when it is new, and marks the set as changed for the next save.
	/// An empty m_dicUserLocalKeys is created when none has been loaded yet.
	/// </summary>
	public static bool AddKeyToUserLocalKeys(string strKey, int fontsize)
	{
		if(string.IsNullOrEmpty(strKey)) {
			return false;
		}	
		
		if (m_dicUserLocalKeys == null) {
			m_dicUserLocalKeys = new Dictionary<string, int>();
		}
		Dictionary<string, int> dickeys = m_dicUserLocalKeys;
		
		if (!dickeys.ContainsKey(strKey)) {
			// The stored size is UIFontManager's adjusted size, not the size passed in.
			int adjustsize = UIFontManager.AdjustedFontSize(fontsize);
			dickeys.Add(strKey, adjustsize);
			m_bUserKeyChanged = true;
			return true;
		}
			
		return false;
	}
	
}

[System.Serializable]
public class FontHackByKeyData
{
	public Dictionary<string, int> m_dicUserLocalKeys = new Dictionary<string, int>();
}

[System.Serializable]
public partial class FontHackChars 
{
	// Every character of the given lines.
	public void FillChars(BetterList<string> lines)
	{
		for (int i = 0; i < lines.size; ++i)
			AddChars(lines[i]);
	}

	public List<char> m_Chars = new List<char>();
	public int m_fontsize = 24;
	public FontStyle m_fontstyle = new FontStyle();
	
	/// <summary>
	/// Linear scan over every collected character, so each character AddChars checks costs a pass
	/// over the whole bucket.
	/// </summary>
	public bool HasChar(char ch)
	{
		for (int i = 0; i < m_Chars.Count; ++i)
		{
			if (ch == m_Chars[i]) {
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Adds each character not yet present. For "abca" on an empty bucket it adds a, b and c and
	/// returns true. It returns false when nothing new is found or the text is empty.
	/// </summary>
	public bool AddChars(string chars)
	{
		if (string.IsNullOrEmpty(chars)) {
			return false;
		}
		
		if (m_Chars == null) {
			m_Chars = new List<char>();
		}
		
		bool bChanged = false;
		for (int i = 0; i < chars.Length; ++i)
		{
			if (!HasChar(chars[i])) {
				m_Chars.Add(chars[i]);
				bChanged = true;
			}
		}
		return bChanged;
	}
	
	/// <summary>
	/// Joins all collected characters into one string and requests them at this bucket's size and
	/// style.
	/// </summary>
	public void SetFontChars(Font font)
	{
		if (font == null) {
			return;
		}
		
		if (m_Chars == null) {
			return;
		}
		int nlen = m_Chars.Count;
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		for (int i = 0; i < nlen; ++i) {
			sb.Append(m_Chars[i]);
		}
		
		font.RequestCharactersInTexture(sb.ToString(), m_fontsize, m_fontstyle);
	}
	
	public void SetFontRendererChars(string szres, string txt)
	{
			
	}
	
}
