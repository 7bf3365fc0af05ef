/*
 * A popup that sends a gift to one friend. Opening it shows the friend in an embedded FriendItem.
 * SendPresent sends a platform message and a server request, then clears m_bPossibleToGift so a
 * second gift to that friend shows the error box.
 */
using UnityEngine;

public class FriendPresentGift : BasePopupWindow
{
	public GameObject m_FriendItem;
	
	[System.NonSerialized]
	private FriendData m_FriendData = null;
	
	void Start()
	{
	}
	
	void Update()
	{
	}
	
	public void OpenPresentSendWin(BasePopupWindow prev, FriendData friend)
	{
		ActivateAndWaitInit(prev);
		m_FriendData = friend;
		
		FriendItem fitem = m_FriendItem.GetComponent<FriendItem>();
		if (fitem)
		{
			fitem.SetFriend(friend);
		}
		
		StartBodyOpen();
	}
	
	public void SendPresent()
	{
		if (null != m_FriendData)
		{
			// A friend with an empty id is skipped without any message. In every case the popup
			// then returns to the previous window.
			if (m_FriendData.m_bPossibleToGift)
			{
				if (!string.IsNullOrEmpty(m_FriendData.m_Id))
				{
					System.Collections.Generic.List<string> arrhiveid = new System.Collections.Generic.List<string>();
					
					arrhiveid.Add(m_FriendData.m_Id);
					
					PlatformManager.instance.RequestSendMessage("Join to this.", "friend list", arrhiveid.ToArray(), false, false, true);
					
					GamePacketSend.instance.ReqFriendSelected(m_FriendData.m_Id , m_FriendData.PlatformID, m_FriendData.m_AppName);
					m_FriendData.m_bPossibleToGift = false;
				}
			}
			else
			{
				MyUIManager.instance.CreateMsgBox(Localization.instance.Get("ERR_Gift_FriendCannotRecv"), false, false, NoticeMsgType.OkOnly);
			}
		}
		
		MoveToPrevWindow(null);
	}
}
