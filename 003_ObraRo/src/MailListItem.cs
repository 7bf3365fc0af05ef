/*
 * Fills one mail row and turns its buttons into server requests. SetInfo picks the message text
 * and remaining-time label from a MailInfo and shows only the buttons that match its mail type. It
 * keeps the MailInfo for the click handlers. Each handler sends SendGuildMailProcess with the mail
 * id and an accept flag, which is false only for the refuse button. The reward handler first runs
 * TemptationManager resource checks as coroutines and sends only if m_bRet is true. Init runs once
 * and is called from both Awake and SetInfo, so SetInfo works even if it arrives before Awake.
 */
using UnityEngine;
using System.Collections;

public class MailListItem : MonoBehaviour 
{	
	public GameObject m_MessageLblGO;
	public GameObject m_TimeLblGO;
	
	public GameObject m_GuildJoinBtnGO;
	public GameObject m_GuildRefuseBtnGO;
	public GameObject m_GuildPermissionBtnGO;
	public GameObject m_GuildAgreeBtnGO;
	public GameObject m_RewardBtnGO;
	public GameObject m_RewardUIGO;
	
	private UILabel m_typeLbl;
	private UILabel m_messgeLbl;
	private UILabel m_timeLbl;
	private UIEventReward m_evtReward;
	
	private bool m_bInit = false;
	
	private	MailInfo m_MailInfo;
	
	/// <summary>
	/// Reads the stored MailInfo, so it only has a value after SetInfo has received a non-null
	/// mail.
	/// </summary>
	public ulong MailId
	{
		get
		{
			return m_MailInfo.m_mailId;
		}
	}
	
	void Awake()
	{
		Init ();
	}
	
	/// <summary>
	/// Caches the label and reward components once. m_bInit stops later calls from fetching them
	/// again.
	/// </summary>
	void Init()
	{
		if ( m_bInit ) {
			return;
		}
		
		m_messgeLbl = m_MessageLblGO.GetComponent<UILabel>();
		m_timeLbl = m_TimeLblGO.GetComponent<UILabel>();
		m_evtReward = m_RewardUIGO.GetComponent<UIEventReward>();
		
		m_bInit = true;
	}
	
	public void SetInfo( MailInfo mailInfo )
	{
		// A null mail leaves the row exactly as it was, including any earlier MailInfo.
		if ( mailInfo == null ) {
			return;		
		}
		
		Init();
		
		m_MailInfo = mailInfo;
		
		string messagelbl = string.Empty;
		// Localization key choice: for EventReward mails with one of the six listed event types,
		// the key joins mail type and event type with an underscore, e.g.
		// "EventReward_EVT_LEVEL_UP". The four guild types use their localized text as a format
		// string with the guild name in {0}. Every other mail keys on its type alone.
		if( mailInfo.m_mailType == MailTypeEnum.EventReward && (mailInfo.m_evtType == EventTypeEnum.EVT_ATTENDANCE || mailInfo.m_evtType == EventTypeEnum.EVT_ATTENDANCE_COMBO
				 || mailInfo.m_evtType == EventTypeEnum.EVT_LEVEL_UP || mailInfo.m_evtType == EventTypeEnum.EVT_SPECIAL_LEVEL_UP
				 || mailInfo.m_evtType == EventTypeEnum.EVT_BATTLE_ENTER || mailInfo.m_evtType == EventTypeEnum.EVT_BATTLE_WIN ) )
		{	
			messagelbl = Localization.instance.Get(mailInfo.m_mailType.ToString() + "_" + mailInfo.m_evtType.ToString());
		}else if( mailInfo.m_mailType == MailTypeEnum.GuildApproval || mailInfo.m_mailType == MailTypeEnum.GuildKick 
			 || mailInfo.m_mailType == MailTypeEnum.GuildInvite || mailInfo.m_mailType == MailTypeEnum.GuildReject)
		{
			string formatMessageBox = Localization.instance.Get(mailInfo.m_mailType.ToString());
			messagelbl = string.Format(formatMessageBox, mailInfo.GuildName);
		}else{
			messagelbl = Localization.instance.Get(mailInfo.m_mailType.ToString());
		}
		
		m_messgeLbl.text = messagelbl;
		// m_remainTime is in seconds and is divided by 60 for the minute string, e.g. 3600 gives
		// 60.
		m_timeLbl.text = MyUIManager.GetMinuteTimeString ( mailInfo.m_remainTime / 60 ); // Sec -> Min
		
		// Deactivate All Btn
		NGUITools.SetActive ( m_GuildJoinBtnGO, false );
		NGUITools.SetActive ( m_GuildRefuseBtnGO, false );
		NGUITools.SetActive ( m_GuildPermissionBtnGO, false );
		NGUITools.SetActive ( m_GuildAgreeBtnGO, false );
		NGUITools.SetActive ( m_RewardBtnGO, false );
		NGUITools.SetActive ( m_RewardUIGO, false );
		
		// Activate Btn
		switch ( mailInfo.m_mailType ) {
		case MailTypeEnum.GuildInvite:
			NGUITools.SetActive ( m_GuildJoinBtnGO, true );
			NGUITools.SetActive ( m_GuildRefuseBtnGO, true );
			break;
		case MailTypeEnum.GuildApproval:
			NGUITools.SetActive ( m_GuildPermissionBtnGO, true );
			NGUITools.SetActive ( m_GuildRefuseBtnGO, true );
			break;
		case MailTypeEnum.GuildKick:
		case MailTypeEnum.GuildReject:
			NGUITools.SetActive ( m_GuildAgreeBtnGO, true );
			break;
			
		case MailTypeEnum.LeagueReward:
		case MailTypeEnum.GuildRankingReward:
		case MailTypeEnum.FriendSendPresent:
		case MailTypeEnum.EventReward:
		case MailTypeEnum.TutorialReward:
			EventRewardTypeEnum rewardtype = mailInfo.m_evtRewardType;
			// m_count fills both the second and the fourth argument of the reward display.
			m_evtReward.SetInfo ( rewardtype, mailInfo.m_count, mailInfo.m_objType, mailInfo.m_count );
			
			NGUITools.SetActive ( m_RewardUIGO, true );
			NGUITools.SetActive ( m_RewardBtnGO, true );
			break;
		}
	}
	
	private void OnClickJoinBtn ( GameObject sender )
	{
		GamePacketSend.instance.SendGuildMailProcess ( MailId, true );
	}
	
	private void OnClickRefuseBtn ( GameObject sender )
	{
		GamePacketSend.instance.SendGuildMailProcess ( MailId, false );
	}
	
	private void OnClickPermission ( GameObject sender ) 
	{
		GamePacketSend.instance.SendGuildMailProcess ( MailId, true );
	}
	
	private void OnClickAgree ( GameObject sender )
	{
		GamePacketSend.instance.SendGuildMailProcess ( MailId, true );
	}
	
	/// <summary>
	/// Gold and lumber rewards are each checked once. GoldLumber checks gold first, stops if that
	/// fails and then checks lumber with the same m_count. Any other reward type sends at once. The
	/// final send depends on TemptationManager.m_bRet as left by the last finished check.
	/// </summary>
	private IEnumerator OnClickRewardBtn ( GameObject sender )
	{
		EventRewardTypeEnum eventReward = m_MailInfo.m_evtRewardType;
		RscTypeEnum rscType = RscTypeEnum.RSC_NONE;
	
		if ( eventReward == EventRewardTypeEnum.Rsc_Gold ) {
			rscType = RscTypeEnum.RSC_GOLD;
			yield return StartCoroutine ( TemptationManager.CheckCanTakeResource ( rscType, m_MailInfo.m_count ) );
		}
		else if ( eventReward == EventRewardTypeEnum.Rsc_Lumber ) {
			rscType = RscTypeEnum.RSC_LUMBER;
			yield return StartCoroutine ( TemptationManager.CheckCanTakeResource ( rscType, m_MailInfo.m_count ) );
		}
		else if ( eventReward == EventRewardTypeEnum.Rsc_GoldLumber ) {
			yield return StartCoroutine ( TemptationManager.CheckCanTakeResource ( RscTypeEnum.RSC_GOLD, m_MailInfo.m_count ) );
			
			if ( !TemptationManager.m_bRet ) {
				yield break;
			}
			yield return StartCoroutine ( TemptationManager.CheckCanTakeResource ( RscTypeEnum.RSC_LUMBER, m_MailInfo.m_count ) );
		}
		else {
			GamePacketSend.instance.SendGuildMailProcess ( MailId, true );
			yield break;
		}

		if ( TemptationManager.m_bRet ) {
			GamePacketSend.instance.SendGuildMailProcess ( MailId, true );		
		}
	}
}
