/*
 * Popup that wraps a GuildInfoPanel. Opening it clears the panel, hides the disconnect notice and
 * requests the guild's DB info for m_guildId. UpdateGuildInfo fills the panel, refreshes any
 * league state drawer under it and repositions the member table. OnRecvDisconnectGServer clears
 * the panel and shows the notice.
 */
using UnityEngine;

public class GuildInfoWindow : BasePopupWindow
{
	public GameObject m_GuildInfoGO;
	public GameObject m_DisconGuildServerGO;
	[HideInInspector]
	public int m_guildId;
	private GuildInfoPanel m_guildInfoPanel;
	void Awake()
	{
		if(m_GuildInfoGO)
		{
			m_guildInfoPanel = m_GuildInfoGO.GetComponent<GuildInfoPanel>();
		}
	}

	protected override void OnOpenWindow()
	{
		if(m_GuildInfoGO)
		{
			NGUITools.SetActive(m_GuildInfoGO, true);
		}
		GamePacketSend.instance.SendGuildDBInfo(m_guildId);
		if(m_guildInfoPanel)
		{
			m_guildInfoPanel.ClearAll();
		}
		if(m_DisconGuildServerGO)
		{
			NGUITools.SetActive(m_DisconGuildServerGO, false);
		}
		base.OnOpenWindow();
	}

	public override void CloseWindow(GameObject sender)
	{
		// Closes the member menu before the base close.
		m_guildInfoPanel.CloseMenu();
		base.CloseWindow(sender);
	}

	public void UpdateGuildInfo()
	{
		m_guildInfoPanel.SetGuildInfo(m_guildId);
		UIGuildLeagueStateDraw leagueState = m_guildInfoPanel.gameObject.GetComponentInChildren<UIGuildLeagueStateDraw>();
		if(leagueState)
		{
			leagueState.UpdateInfo(m_guildId);
		}
		StartCoroutine(MyUIManager.TablePanelRepos(m_guildInfoPanel.m_memberTable, m_guildInfoPanel.m_memberDraggableCam));
	}

	public void OnRecvDisconnectGServer()
	{
		m_guildInfoPanel.OnRecvDisconGuildServer();
		if(m_DisconGuildServerGO)
		{
			NGUITools.SetActive(m_DisconGuildServerGO, true);
		}
	}
}
