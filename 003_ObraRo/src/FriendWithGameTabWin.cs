/*
 * A friend list panel that reacts to two named UI events, and only while its object is active. The
 * app friends reply rebuilds the list from the manager's in-app friends, and a downloaded photo
 * refreshes the matching item.
 */
using UnityEngine;

public class FriendWithGameTabWin : FriendPanelBase
{
	// Use this for initialization
	void Start ()
	{
		// The receivers are registered in Start, so events raised before Start runs do not reach
		// this panel.
		bool bRUI = RUIEventMgr.instance.AddReceiver("OnRecv_AppFriendsInfo", this.gameObject);
		bool bRUI2 = RUIEventMgr.instance.AddReceiver("OnRecv_FriendPhoto", this.gameObject);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void OnRUIEvent(RUIEvent eventobj)
	{
		if(NGUITools.GetActive(this.gameObject)==false)
			return;

		if(eventobj.m_szEventName=="OnRecv_AppFriendsInfo")
		{
			InitFriendsList(MyUIManager.instance.m_FriendDataManager.m_FriendsInSameApp);
		}
		else if(eventobj.m_szEventName=="OnRecv_FriendPhoto")
		{
			FriendData fd = (FriendData)eventobj.m_objArg;
			for(int i = 0; i < m_FriendItems.Count; ++i)
			{
				// Items are matched by reference to the event's FriendData; the loop stops at the
				// first match even when the id check below fails.
				if(fd!=null && fd==m_FriendItems[i].m_FriendData)
				{
					if(fd.m_Id== m_FriendItems[i].m_FriendData.m_Id)
					{
						m_FriendItems[i].OnDowndloadPhoto();						
					}
					break;
				}
			}
		}
	}
}
