/*
 * Popup with a main tab and a reward tab. Opening always resets to the main tab, and each click
 * handler activates one object while hiding the other.
 */
using UnityEngine;
using GameProtocol;

public class GuildLeagueWindow : BasePopupWindow
{
	public GameObject m_MainGO;
	public GameObject m_RewardGO;
	
	protected override void OnOpenWindow ()
	{
		OnClickMainBtn();
		base.OnOpenWindow();
	}
	
	void OnClickMainBtn()
	{
		NGUITools.SetActive(m_MainGO, true);
		NGUITools.SetActive(m_RewardGO, false);
	}
	
	void OnClickRewardBtn()
	{
		NGUITools.SetActive(m_MainGO, false);
		NGUITools.SetActive(m_RewardGO, true);
	}
}
