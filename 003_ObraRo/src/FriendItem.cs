/*
 * Displays one friend row and handles its buttons. One SetFriend overload fills only a platform
 * name and photo. The other takes a FriendData, chooses between the visit and invite buttons,
 * fills game details when m_HiveLogin is true, and requests a photo download when none is loaded.
 * m_bSelected holds the row's selection and UpdateSelectedMark passes it to the selected mark. A
 * click toggles it and reports the row to the receiver set through SetEventMsg.
 */
using UnityEngine;
using System.Collections;

public class FriendItem : MonoBehaviour {
	
	public GameObject m_FriendImg = null;
	public GameObject m_LS_FriendNameOfGame = null;
	public GameObject m_LS_FriendNameOfPlatform = null;
	public GameObject m_LabelFriendLevel = null;
	public GameObject m_LS_GuildName = null;
	public GameObject m_LabelHonorPoint = null;
	public GameObject m_LabelRankInFriends = null;
	public GameObject m_SelectedMark = null;
	public GameObject m_BtnVisit = null;
	public GameObject m_BtnInvite = null;
	
	[System.NonSerialized]
	private GameObject m_EventReceiver = null;
	[System.NonSerialized]
	private string m_EventMsg;
	
	[System.NonSerialized]
	public FriendData m_FriendData = null;
	[System.NonSerialized]
	public string m_PlatformID;
	[System.NonSerialized]
    public bool m_bSelected = false;

	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
	
	}

	/// <summary>
	/// Clears m_FriendData, so the visit, message and invite handlers do nothing for a row filled
	/// this way.
	/// </summary>
	public void SetFriend(string platformID, string platformName, Texture photo)
	{
		m_FriendData = null;
		m_PlatformID = platformID;
		m_bSelected = false;
			
		LabelSelector selector = null;
		if (m_LS_FriendNameOfPlatform != null) {
			selector = m_LS_FriendNameOfPlatform.GetComponent<LabelSelector>();
			selector.SetText(platformName);
		}
		
		
		if (m_FriendImg != null) {
			UITexture utex = m_FriendImg.GetComponent<UITexture>();
			if (utex) {
				utex.mainTexture = photo;
			}
		}
		UpdateSelectedMark();
	}
	
	public void SetFriend(FriendData friend)
	{
		m_FriendData = friend;
		m_PlatformID = friend.m_Id;
		m_bSelected = false;		
		
		
		// A code of 0 gets no visit button, and its invite button follows m_HiveLogin. Any other
		// code gets the visit button and no invite button.
		if (friend.m_HiveCode == 0) {
			// platform friend
			if (m_BtnVisit != null) {
				NGUITools.msp(m_BtnVisit, false);
			}
			if (m_BtnInvite != null) {
				if (friend.m_HiveLogin == true) {
					NGUITools.msp(m_BtnInvite, true);
				}
				else {
					NGUITools.msp(m_BtnInvite, false);	
				}
			}
		}
		else {
			if (m_BtnVisit != null) {
				NGUITools.msp(m_BtnVisit, true);
			}
			if (m_BtnInvite != null) {
				NGUITools.msp(m_BtnInvite, false);
			}
		}
		
		UILabel friendName = null;
		LabelSelector ls = null;
		if (m_LS_FriendNameOfGame != null) {
			// Fields guarded by m_HiveLogin are left untouched when it is false, so a reused row
			// keeps its previous text there.
			if (friend.m_HiveLogin == true) {
				ls = m_LS_FriendNameOfGame.GetComponent<LabelSelector>();
				ls.SetText(friend.m_AppName);
			}
		}		
		
		if (m_LS_FriendNameOfPlatform != null) {
			ls = m_LS_FriendNameOfPlatform.GetComponent<LabelSelector>();
			ls.SetText(friend.m_HiveCodeString);
		}
		
		if (m_LabelFriendLevel != null) {
			if (friend.m_HiveLogin == true) {
				friendName = m_LabelFriendLevel.GetComponent<UILabel>();
				friendName.text = friend.m_HeroGrade.ToString();
			}
		}
		if (m_LS_GuildName != null) {
			if (friend.m_HiveLogin == true) {
				ls = m_LS_GuildName.GetComponent<LabelSelector>();
				ls.SetText(friend.m_HeroName);
			}
		}		
		
		if (m_LS_FriendNameOfPlatform != null) {
			ls = m_LS_FriendNameOfPlatform.GetComponent<LabelSelector>();
			ls.SetText(friend.m_HiveCodeString);
		}
		
		if (m_FriendImg != null) {
			UITexture utex = m_FriendImg.GetComponent<UITexture>();
			if (utex) {
				utex.mainTexture = friend.m_HeroTexture;
			}
		}
		UpdateSelectedMark();
		
		// photo
		if ( PlatformManager.instance != null ) {
			if ( !string.IsNullOrEmpty( friend.m_Photo_url ) ) {
				if ( friend.m_HeroTexture == null ) {
					PlatformManager.instance.DownloadPhoto( m_FriendData );
				}
			}
		}
	}
	
	public void OnDowndloadPhoto()
	{
		if (m_FriendImg != null) {
			if (m_FriendData != null) {
				UITexture utex = m_FriendImg.GetComponent<UITexture>();
				if (utex) {
					utex.mainTexture = m_FriendData.m_HeroTexture;
				}
			}
		}
	}
	
    public void SetEventMsg(GameObject eventReceiver, string szEvent)
    {
		m_EventReceiver = eventReceiver;
		m_EventMsg = szEvent;
    }
	
	/// <summary>
	/// Toggles selection and sends m_EventMsg with this row as the argument. SetEventMsg must have
	/// set a message first, and an empty message sends nothing. DontRequireReceiver avoids an error
	/// when the receiver lacks that method.
	/// </summary>
	public void OnClickBtn()
	{
		m_bSelected = !m_bSelected;
		UpdateSelectedMark();
		if (m_EventReceiver != null) {
			if (m_EventMsg.Length > 0) {
            	m_EventReceiver.SendMessage(m_EventMsg, this, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	public void OnVisitBtnClick()
	{
		Debug.Log(" friend OnVisitBtnClick ");
		if (m_FriendData != null) {
			// Only friends with a positive code can be visited. That code, not m_Id, is stored as
			// the visit target before the stage state changes.
			if (m_FriendData.m_HiveCode > 0) {
				MyUIManager.instance.CloseAllPopupWindows();
				MyUIManager.instance.m_InGameLoadManager.m_toVisitFriendID = m_FriendData.m_HiveCode;
				MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToFriend;
			}
		}
	}
	
	public void OnMessageBtnClick()
	{
		Debug.Log(" friend OnMessageBtnClick ");
		if (m_FriendData != null) {
			MyUIManager.instance.OpenInputPlatformMsgWindow(m_FriendData);
		}
	}
	
	public void OnInviteBtnClick()
	{
		Debug.Log(" friend OnInviteBtnClick ");
		if (m_FriendData == null) {
			return;
		}
		// m_HiveLogin is cleared whatever SendMsg returns. That turns off the invite button and
		// blocks a second invite from this row. The success box appears only when SendMsg returned
		// true.
		if (m_FriendData.m_HiveLogin == true) {
			string szMsg = Localization.instance.Get("Invite_Msg_To_Game");
			bool ret = PlatformManager.instance.SendMsg(m_FriendData.m_Facebook, true, m_FriendData.m_Id, szMsg);
			m_FriendData.m_HiveLogin = false;
			UpdateInviteBtnState();
			if (ret) {
				string szMsgSucc = Localization.instance.Get("Success_Invite_FBFriends");
				if (MyUIManager.instance != null)
					MyUIManager.instance.CreateMsgBox( szMsgSucc, false );
			}
		}
	}
	
	private void UpdateInviteBtnState()
	{
		if (m_BtnInvite != null) {
			if (m_FriendData != null) {
	            if (m_FriendData.m_HiveLogin == true) {
					NGUITools.msp(m_BtnInvite, true);
				}
				else {
					NGUITools.msp(m_BtnInvite, false);	
				}
			}
		}
	}	
	
    private IEnumerator TryAttackClick( ) {
		if (m_FriendData == null) {
			yield break;
		}
    }
	
    /// <summary>
    /// Sets selection without sending the event, unlike OnClickBtn.
    /// </summary>
    public void SetSelect(bool bSelect)
    {
		m_bSelected = bSelect;
		UpdateSelectedMark();
    }
	
	private void UpdateSelectedMark()
	{
		if (m_SelectedMark != null) {
			NGUITools.msp(m_SelectedMark, m_bSelected);
		}
	}
}
