/*
 * A four-tab friends popup that shows one content panel at a time and marks the matching tab
 * button as selected. The tabs are friends playing the game, Facebook friends without the game,
 * picture capture, and Hive friends not playing. Each tab click sets m_CurMode and calls
 * UpdateTabWindow, which switches the four panels, calls the shown panel's OnActive and updates
 * the buttons. OpenFriendWindow raises the friend data manager's m_FirstUpdateTime flag before
 * opening the first tab. That makes the first tab start a coroutine that sends the platform friend
 * ids to the server, once until the flag is raised again.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class FriendWindow : BasePopupWindow
{
	// Use this for initialization

	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public GameObject m_FriendWithGameGO;

	public GameObject m_NoPlayFBFriendGO;
	public GameObject m_PictureWinGO;
    public GameObject m_NoPlayHiveFriendsGO;

	public GameObject m_FriendWithGameTabGO;

	public GameObject m_NoPlayFBFriendTabGO;

	public GameObject m_PictureTabGO;

    /// <summary>
    /// Optional: OnceInit looks up this tab's button only when the object is assigned, and every
    /// later use of the button checks it for null.
    /// </summary>
    public GameObject m_NoPlayHiveFriendsTabGO;

	UISelectionButton m_FriendWithGameTabBtn = null;

	UISelectionButton m_NoPlayFBFriendTabBtn = null;
	UISelectionButton m_PictureTabBtn = null;

    UISelectionButton m_NoPlayHiveFriendsTabBtn = null;

	/// <summary>
	/// The current tab; it starts on the friends-playing tab, and every OpenFriendWindow call
	/// resets it to that tab.
	/// </summary>
	[System.NonSerialized]
	FriendWindowMode m_CurMode = FriendWindowMode.FriendWithGame;

	/// <summary>
	/// The first three tab objects must be assigned, because their buttons are fetched here without
	/// a check and UpdateTabWindow sets Selected on them directly.
	/// </summary>
	public override void OnceInit()
	{
		base.OnceInit();

		m_FriendWithGameTabBtn = m_FriendWithGameTabGO.GetComponent<UISelectionButton>();
		m_NoPlayFBFriendTabBtn = m_NoPlayFBFriendTabGO.GetComponent<UISelectionButton>();
		m_PictureTabBtn = m_PictureTabGO.GetComponent<UISelectionButton>();

        if(m_NoPlayHiveFriendsTabGO != null)
        {
            m_NoPlayHiveFriendsTabBtn = m_NoPlayHiveFriendsTabGO.GetComponent<UISelectionButton>();
        }
	}

	public void OpenFriendWindow(BasePopupWindow prev)
	{
		// ActivateAndWaitInit comes first; the flag must be raised before the first tab is chosen,
		// or that tab would not start the server request.
		ActivateAndWaitInit(prev);
		// 처음... 마지막으로 업데이트 시간 초기화

		MyUIManager.instance.m_FriendDataManager.m_FirstUpdateTime = true;

		OnClickFriendWithGameTab();

		StartBodyOpen();
	}

	/// <summary>
	/// 게임하는 친구 정보 서버에 전송하기
	/// </summary>
	/// <returns>The game play friends info.</returns>
	private IEnumerator CallGamePlayFriendsInfo()
	{
		// The loading mark goes up first and is lowered on each path that sends nothing; when the
		// packet is sent it is not lowered here.
		MsgBoxManager.instance.ShowLoadingMark(true);
		
		// Yields two frames, so the check and the request run after the frame in which the tab was
		// opened.
		yield return null;
		yield return null;

		// CheckLastUpdateTime returns true only while the platform is logged in and
		// m_FirstUpdateTime is set, and clears the flag, so repeated tab clicks send at most one
		// request per raising of the flag.
		bool isSend = MyUIManager.instance.m_FriendDataManager.CheckLastUpdateTime();
		if(isSend==false)
		{
			MsgBoxManager.instance.ShowLoadingMark(false);
			yield break;
		}

		List<string> platUid = new List<string>();

		// 모바일 일때만 검사..
		if(Application.platform==RuntimePlatform.Android || Application.platform==RuntimePlatform.IPhonePlayer)
		{
			// Ids, the keys of m_AppFriends, are collected only on Android and iOS; elsewhere, or
			// with no app friends, the list stays empty and the else branch only lowers the
			// loading mark.
			foreach(var item in PlatformManager.instance.m_AppFriends)
			{
				platUid.Add(item.Key);
			}
		}

		if(platUid.Count>0)
		{
			GamePacketSend.instance.SendPacket_RequestAppFriendInfo(platUid);
		}
		else
		{	
			MsgBoxManager.instance.ShowLoadingMark(false);
		}

	}

	/// <summary>
	/// Activates only the current mode's panel and selects only its tab button. The picture panel
	/// gets no OnActive call; the other three call OnActive on their FriendPanelBase when the panel
	/// carries one. A mode outside these four leaves everything unchanged.
	/// </summary>
	void UpdateTabWindow()
	{
        if(m_CurMode == FriendWindowMode.FriendWithGame)
        {
            // 버튼 체크
            if (MyUIManager.instance.m_FriendDataManager.m_FirstUpdateTime)
            {
                // Only this tab starts the server request, and only while the first-update flag is
                // still set.
                StartCoroutine(CallGamePlayFriendsInfo());
            }

            NGUITools.SetActive(m_FriendWithGameGO, true);
            NGUITools.SetActive(m_NoPlayFBFriendGO, false);
            NGUITools.SetActive(m_PictureWinGO, false);
            NGUITools.SetActive(m_NoPlayHiveFriendsGO, false);
            FriendPanelBase fpb = m_FriendWithGameGO.GetComponent<FriendPanelBase>();
            if (fpb)
            {
                fpb.OnActive();
            }

            m_FriendWithGameTabBtn.Selected = true;
            m_NoPlayFBFriendTabBtn.Selected = false;
            m_PictureTabBtn.Selected = false;
            if (m_NoPlayHiveFriendsTabBtn != null)
            {
                m_NoPlayHiveFriendsTabBtn.Selected = false;
            }

        }
		else if(m_CurMode==FriendWindowMode.NoInstalledFBFriends)
		{
			// 버튼 체크
			NGUITools.SetActive(m_FriendWithGameGO, false);
			NGUITools.SetActive(m_NoPlayFBFriendGO, true);
			NGUITools.SetActive(m_PictureWinGO, false);
            NGUITools.SetActive(m_NoPlayHiveFriendsGO, false);
            FriendPanelBase fpb = m_NoPlayFBFriendGO.GetComponent<FriendPanelBase>();
			if(fpb)
			{
				fpb.OnActive();
			}

			m_FriendWithGameTabBtn.Selected = false;
			m_NoPlayFBFriendTabBtn.Selected = true;
			m_PictureTabBtn.Selected = false;
            if (m_NoPlayHiveFriendsTabBtn != null)
            {
                m_NoPlayHiveFriendsTabBtn.Selected = false;
            }
        }
		else if(m_CurMode==FriendWindowMode.PictureCapture)
		{
			NGUITools.SetActive(m_FriendWithGameGO, false);
			NGUITools.SetActive(m_NoPlayFBFriendGO, false);
			NGUITools.SetActive(m_PictureWinGO, true);
            NGUITools.SetActive(m_NoPlayHiveFriendsGO, false);

            m_FriendWithGameTabBtn.Selected = false;
			m_NoPlayFBFriendTabBtn.Selected = false;
			m_PictureTabBtn.Selected = true;
            if (m_NoPlayHiveFriendsTabBtn != null)
            {
                m_NoPlayHiveFriendsTabBtn.Selected = false;
            }
        }
        else if(m_CurMode == FriendWindowMode.NoInstalledHiveFriends)
        {
            NGUITools.SetActive(m_FriendWithGameGO, false);
            NGUITools.SetActive(m_NoPlayFBFriendGO, false);
            NGUITools.SetActive(m_PictureWinGO, false);
            NGUITools.SetActive(m_NoPlayHiveFriendsGO, true);
            FriendPanelBase fpb = m_NoPlayHiveFriendsGO.GetComponent<FriendPanelBase>();
            if (fpb)
            {
                fpb.OnActive();
            }

            m_FriendWithGameTabBtn.Selected = false;
            m_NoPlayFBFriendTabBtn.Selected = false;
            m_PictureTabBtn.Selected = false;
            if (m_NoPlayHiveFriendsTabBtn != null)
            {
                m_NoPlayHiveFriendsTabBtn.Selected = true;
            }
        }
    }

	/// <summary>
	/// Each tab handler only sets the mode and redraws, so clicking the tab already shown refreshes
	/// it and calls its panel's OnActive again.
	/// </summary>
	public void OnClickFriendWithGameTab()
	{
		m_CurMode = FriendWindowMode.FriendWithGame;
		UpdateTabWindow();
	}

	public void OnClickFBFriendNoGameTab()
	{
		m_CurMode = FriendWindowMode.NoInstalledFBFriends;
		UpdateTabWindow();
	}

	public void OnClickPictureTab()
	{
		m_CurMode = FriendWindowMode.PictureCapture;
		UpdateTabWindow();
	}

	public void OnClickTackScreenShot()
	{
		// The screenshot HUD is activated before this window closes.
		MyUIManager.instance.m_CScreenshotHud.Activate(true);
		CloseWindow();
	}

    public void OnClickNoPlayHiveFriendsTab()
    {
        m_CurMode = FriendWindowMode.NoInstalledHiveFriends;
        UpdateTabWindow();
    }
}
