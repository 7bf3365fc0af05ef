/*
 * Drives the guild creation panel: reading the name, choosing a join method, a minimum rank and a
 * guild mark, then sending the create request. Init runs once, from Awake or UpdateInfo. It caches
 * the NGUI components, hides the mark template, builds one mark item per ID and sets the rank
 * condition to the rank for zero points. Button handlers change the join method and rank index and
 * refresh their labels, and OnClickGuildMarkItem moves the single selection among the marks.
 * OnClickCreateGuild validates the name, waits for the resource check and sends the create packet
 * under the UI manager's net lock.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuildCreatePanel : MonoBehaviour 
{
	public GameObject m_CreateNameInputGO			= null;
	public GameObject m_CreateJoinMethodLblGO	    = null;
	public GameObject m_CreateJoinCondLblGO		    = null;
	public GameObject m_CreateGuildMarkListGO	    = null;
	public GameObject m_CreateGuildMarkListGridGO   = null;
    public GameObject m_CreateGuildMarkListItemGO   = null;

	private UIInput m_createNameInput = null;
	private UILabel m_createJoinMethodLbl = null;
	private UILabel m_createJoinCondLbl = null;
    private UIScrollView m_guildMarkListScrollView = null;
    private UIGrid m_guildMarkGrid = null;

	private GuildJoinMethodEnum m_curJoinMethod;
    /// <summary>
    /// Index into the rank table; the index for zero points stands for no join condition.
    /// </summary>
    private int m_curCondRankIdx = 1;
    /// <summary>
    /// The selected mark. UpdateGuildMarkList sets it to the first ID, and the click and create
    /// handlers read it.
    /// </summary>
    private GuildMarkListItem m_selGuildMark = null;

    private List<GameObject> m_GuildMarkListItems = new List<GameObject>();

    /// <summary>
    /// Guards Init so that Awake and each UpdateInfo build the list only once.
    /// </summary>
    private bool m_bInit = false;
	
	void Awake()
	{
        Init();
	}

    void Init()
    {
        if (!m_bInit)
        {
            m_createNameInput = m_CreateNameInputGO.GetComponent<UIInput>();
            m_createJoinMethodLbl = m_CreateJoinMethodLblGO.GetComponent<UILabel>();
            m_createJoinCondLbl = m_CreateJoinCondLblGO.GetComponent<UILabel>();
            m_guildMarkListScrollView = m_CreateGuildMarkListGO.GetComponent<UIScrollView>();
            m_guildMarkGrid = m_CreateGuildMarkListGridGO.GetComponent<UIGrid>();

            NGUITools.SetActive(m_CreateGuildMarkListItemGO, false);

            UpdateGuildMarkList();

            m_curCondRankIdx = MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(0);

            m_bInit = true;
        }


    }

    void ClearGuildMarkList()
    {
        int nCount = m_GuildMarkListItems.Count;
        for (int i = 0; i < nCount; ++i)
        {
            MyUIManager.instance.DestroyUIObject(m_GuildMarkListItems[i]);
        }

        m_GuildMarkListItems.Clear();
    }

	/// <summary>
	/// Runs as a coroutine and does nothing while the UI manager's net lock is set. The name must
	/// be 2 to 12 characters long and pass StringHelper.IsNameCheck, then must be neither
	/// prohibited nor abusive. Each failure shows its message and ends the coroutine.
	/// </summary>
	public IEnumerator OnClickCreateGuild( GameObject sender ) {
        if (!MyUIManager.instance.m_bNetLock)
        {
            string guildName = m_createNameInput.text;

            if (guildName.Length < 2 || guildName.Length > 12 || StringHelper.IsNameCheck(guildName) == false )
            {
                string ErrMsg = Localization.instance.Get("ERR_INVALID_GUILDNAME"); //invalid guild name
                MyUIManager.instance.CreateMsgBox(ErrMsg, false, false, NoticeMsgType.Information);

                yield break;
            }

            string ErrWord = string.Empty;
            // guildName is passed by ref, so whatever the abuse check leaves in it is the name
            // sent later. The || skips the abuse check when the name is already prohibited.
            if (MyGameManager.instance.m_XmlDb.m_ProhibitedIDXmlDb.IsInProhibitedIDList(guildName)
                || MyGameManager.instance.m_XmlDb.m_AbuseWordXmlDb.IsHaveAbuse(ref guildName, out ErrWord))
            {
                MyUIManager.instance.CreateMsgBox(Localization.instance.Get("ERR_ABUSEWORD"), false, false, NoticeMsgType.Information);
                yield break;
            }
            
            // Waits for TemptationManager to check the guild creation cost, then reads its static
            // result and the cash and gold figures it set.
            yield return StartCoroutine(TemptationManager.CheckRsc(null, 0, (int)MyGameManager.instance.m_XmlDb.m_GoodsCostXmlDb.GetGoodsCost(GoodsCostXml.TypeEnum.GuildCreate), 0));


            if (TemptationManager.m_bRet)
            {
                int iCash = TemptationManager.m_iCash;
                int iGold = TemptationManager.m_iGold;

                GuildJoinConditionEnum condEnum = GuildJoinConditionEnum.GJCE_LevelPoint;
                int reqLvl = m_curCondRankIdx;
                // Picking the zero-point rank means no condition, and the request goes out as
                // GJCE_NoCondition with level 0. Any other index is sent as the required level
                // under GJCE_LevelPoint.
                bool bNoCond = (m_curCondRankIdx == MyGameManager.instance.m_XmlDb.m_RankXmlDb.GetIndexFromPoint(0));

                if (bNoCond)
                {
                    condEnum = GuildJoinConditionEnum.GJCE_NoCondition;
                    reqLvl = 0;
                }

                // The lock is set before sending, so further clicks do nothing while it stays set.
                MyUIManager.instance.m_bNetLock = true;

                GamePacketSend.SEND_GQ_GUILD_CREATE(guildName,
                    m_selGuildMark.GetGuildMarkID(),
                    condEnum,
                    m_curJoinMethod,
                    reqLvl,
                    iCash,
                    iGold,
                    0,
                    MyUIManager.instance.GetAllSilos());

                m_createNameInput.text = string.Empty;
            }
        }
	}

	/// <summary>
	/// Switches the selection only when the sender has a GuildMarkListItem, both items have a
	/// UISelectionButton and the IDs differ, so clicking the current mark changes nothing.
	/// m_selGuildMark must already be set; UpdateGuildMarkList sets it when it makes at least one
	/// item.
	/// </summary>
	void OnClickGuildMarkItem( GameObject sender ) {
        GuildMarkListItem newItem = sender.GetComponent<GuildMarkListItem>();
        // This is a GuildMarkListItem object.
        if (null != newItem)
        {
            UISelectionButton preBtn = m_selGuildMark.gameObject.GetComponent<UISelectionButton>();
            UISelectionButton newBtn = newItem.gameObject.GetComponent<UISelectionButton>();

            if (null != preBtn)
            {
                if (null != newBtn)
                {
                    if (newItem.GetGuildMarkID() != m_selGuildMark.GetGuildMarkID())
                    {
                        preBtn.Selected = false;
                        newBtn.Selected = true;

                        m_selGuildMark = newItem;
                    }
                }
            }
        }
	}

    /// <summary>
    /// Rebuilds the list from scratch with one template clone per ID from c_MinGuildMarkID to
    /// c_MaxGuildMarkID inclusive. Each clone takes the template's local position and scale, and
    /// only the first ID starts selected. A coroutine then repositions the grid and scroll view.
    /// </summary>
    void UpdateGuildMarkList()
    {
        ClearGuildMarkList();

        for (int i = GuildHelper.c_MinGuildMarkID; i <= GuildHelper.c_MaxGuildMarkID; ++i)
        {
            GameObject newItem = MyUIManager.instance.NewUIObject(m_CreateGuildMarkListItemGO);
            newItem.transform.localPosition = m_CreateGuildMarkListItemGO.transform.localPosition;
            newItem.transform.localScale = m_CreateGuildMarkListItemGO.transform.localScale;

            GuildMarkListItem markItem = newItem.GetComponent<GuildMarkListItem>();
            markItem.SetInfo(i);
            NGUITools.SetActive(newItem, true);

            UISelectionButton selButton = newItem.GetComponent<UISelectionButton>();
            if (i == GuildHelper.c_MinGuildMarkID)
            {
                selButton.Selected = true;
                m_selGuildMark = markItem;
            }
            else
            {
                selButton.Selected = false;
            }

            m_GuildMarkListItems.Add(newItem);
        }

        StartCoroutine(MyUIManager.GridDragPanelRepos(m_guildMarkGrid, m_guildMarkListScrollView));

    }

	public void UpdateInfo()
	{
        Init();

        UIPanel selfPanel = m_CreateGuildMarkListGO.GetComponent<UIPanel>();
        UIPanel parPanel = gameObject.transform.parent.gameObject.GetComponent<UIPanel>();
        // Keeps the mark list's panel one depth above its parent panel, so NGUI draws it on top.
        selfPanel.depth = parPanel.depth + 1;

		SetJoinMethodText();
		SetJoinCondText();
	}

	public void SetJoinMethodText()
	{
		m_createJoinMethodLbl.text = GuildHelper.GetJoinMethodText(m_curJoinMethod);
	}

	public void SetJoinCondText()
	{
		m_createJoinCondLbl.text = GuildHelper.GetLimitRankText(m_curCondRankIdx);
	}

	void OnClickChangeJoinMethod(GameObject sender ) {
		UIButtonMessage btnMsg = sender.GetComponent<UIButtonMessage>();

		// The button's m_iUserData is the step through the enum's values.
		m_curJoinMethod = GuildHelper.GetNextEnum<GuildJoinMethodEnum>(m_curJoinMethod, btnMsg.m_iUserData);
		SetJoinMethodText();
	}

	void OnClickChangeJoinCondition(GameObject sender ) {
		UIButtonMessage btnMsg = sender.GetComponent<UIButtonMessage>();

		// The step is the negated m_iUserData, so a button carrying 1 moves the rank index down by
		// one.
		m_curCondRankIdx = GuildHelper.GetNextRankIndex(m_curCondRankIdx, btnMsg.m_iUserData * -1);
		SetJoinCondText();
	}
}
