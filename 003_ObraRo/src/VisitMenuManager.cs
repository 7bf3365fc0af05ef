/*
 * Shows a visiting overlay with a friend's name, level, guild and stored gold and lumber, and
 * returns home on request. Awake hides the overlay and caches the five labels, so all five label
 * objects must be assigned. Activate shows the overlay and fills it from a FriendZone.
 * OnClickGoHome shows the loading screen, waits one second, and only then asks for the home layout
 * if the stage is still the friend visit.
 */
using UnityEngine;
using System.Collections;


public class VisitMenuManager : MonoBehaviour
{
	public GameObject m_VisitUIGO;
	public GameObject m_NameLblGO;
	public GameObject m_LevelLblGO;
	public GameObject m_GuildLblGO;
	public GameObject m_GoldLblGO;
	public GameObject m_WoodLblGO;
	private UILabel m_nameLbl;
	private UILabel m_levelLbl;
	private UILabel m_guildLbl;
	private UILabel m_goldLbl;
	private UILabel m_woodLbl;

	private void Awake()
	{
		NGUITools.setActive(m_VisitUIGO, false);
		
		m_nameLbl = m_NameLblGO.GetComponent<UILabel>();
		m_levelLbl = m_LevelLblGO.GetComponent<UILabel>();
		m_guildLbl = m_GuildLblGO.GetComponent<UILabel>();
		m_goldLbl = m_GoldLblGO.GetComponent<UILabel>();
		m_woodLbl = m_WoodLblGO.GetComponent<UILabel>();
	}

	public void Activate(FriendZone zone)
	{
		NGUITools.setActive(m_VisitUIGO, true); 
		
		UpdateInfo(zone);
	}

	public void DeActivate()
	{
		NGUITools.setActive(m_VisitUIGO, false);
	}

	/// <summary>
	/// Only the quantity from each box query is shown; supplyConnectedLevel is overwritten by the
	/// second call and not displayed.
	/// </summary>
	public void UpdateInfo(FriendZone zone)
	{
		GameClient friendClient = zone.m_friendGC;
		int iQuantity = 0;
		int supplyConnectedLevel = 0;

		m_nameLbl.text = friendClient.m_Name;
		m_levelLbl.text = friendClient.m_Level.ToString();
		m_guildLbl.text = friendClient.m_Guild;

		friendClient.GetBoxInfo(ObjectTypeEnum.RSC_SILO_GOLD, out supplyConnectedLevel, out iQuantity);
		m_goldLbl.text = MyUIManager.GetHundredNumberString(iQuantity);

		friendClient.GetBoxInfo(ObjectTypeEnum.RSC_SILO_LUMBER, out supplyConnectedLevel, out iQuantity);
		m_woodLbl.text = MyUIManager.GetHundredNumberString(iQuantity);
	}

	public IEnumerator OnClickGoHome(GameObject sender)
	{
		MyUIManager.instance.m_InGameLoadManager.Activate(true);

        yield return new WaitForSeconds(1.0f);
		
		// The stage is checked after the delay, so the home layout is requested only if the visit
		// is still active at that point.
		if(MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NowFriend))
		{
			GamePacketSend.instance.SendLoadGameAreaLayout();
		}
	}
}
