/*
 * Holds one set of client settings: a version string, link and store strings, banner and support
 * strings, bundle names, two test switches, a gacha level for cash and popup texts.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

public class ServerSetXml
{
	public string m_Version;
	public string m_DocURL;
	public string m_GameURL;
	public string m_InDateUrl;
	public string m_PrivacyTermsUrl;
	public string m_ForumUrl;
	public string m_AndroidMarketUrl;
	public string m_GooglePlayUrl;
	public string m_AppStoreUrl;
	public string m_AppleID;
	public string m_BannerZaurus;
	public string m_BannerM1;
	public string m_BannerAdmob;
	public string m_CsGoogle;
	public string m_CsApple;
	public string m_Bundle;
	public string m_AssetBundle;
	public bool m_bAdmobTest;
	public bool m_bDamegeTest;
	public int m_GachaLevelForCash;
	/// <summary>
	/// Starts empty, so indexing a key that was never loaded throws.
	/// </summary>
	public Dictionary<int, string> m_Popup_OK = new Dictionary<int, string>();
}
