/*
 * Holds the player's mail and a count of mails announced but not yet fetched. MailInfo is a plain
 * record of one mail; MyMailManager keeps each mail both in a list, for display order, and in a
 * dictionary keyed by mail id, for lookup, and its add and delete methods change both together.
 * Each change to the count or to the list by deletion or refresh ends by refreshing the new-mail
 * marks in the game menu, and the community window is redrawn when open.
 */
using UnityEngine;
using System.Collections.Generic;

public class MailInfo
{
	public bool m_newMail;
	public int m_count; // 갯수
	public int m_itemLv; // 아이템 LV
	public ulong m_mailId;
	public MailTypeEnum m_mailType;
	public string m_message;
	public ObjectTypeEnum m_objType;
	public int m_remainTime;
	public ulong m_fromPlayerId;
	public EventTypeEnum m_evtType;
	public EventRewardTypeEnum m_evtRewardType;
	// Guild mails carry the guild's name as their text.
	public string GuildName { get { return m_message; } }
	public MailInfo(bool newMail, int count, int itemLv, ulong mailId, MailTypeEnum mailType, string msg, ObjectTypeEnum objType, int remainTime, ulong fromPlayerId, EventTypeEnum evtType, EventRewardTypeEnum evtRewardType)
	{
		m_newMail = newMail;
		m_count = count;
		m_itemLv = itemLv;
		m_mailId = mailId;
		m_mailType = mailType;
		m_message = msg;
		m_objType = objType;
		m_remainTime = remainTime;
		m_fromPlayerId = fromPlayerId;
		m_evtType = evtType;
		m_evtRewardType = evtRewardType;
	}
}

public class MyMailManager : MonoBehaviour {

	List<MailInfo> m_mailIfos = new List<MailInfo>();
	Dictionary<ulong, MailInfo> m_dicMailIfos = new Dictionary<ulong, MailInfo>();	
	/// <summary>
	/// Mails announced through OnIncreaseNewMail since the last list refresh; reset to 0 by
	/// OnUpdateMailList.
	/// </summary>
	int m_newMailCnt;

	static MyMailManager _instance = null;
	public static MyMailManager Instance {
		get
		{
			if(null == _instance) {
				GameObject go = GameObject.Find("MyCommutityManager");
				if(null != go) {
					_instance = go.GetComponent<MyMailManager>();
				}
			}
			return _instance; 
		}
		set { _instance = value; }
	}
	public List<MailInfo> GetMailInfos()
	{
		return m_mailIfos;
	}
	public int GetTotalMailCount()
	{
		// Stored mails plus announced ones; e.g. 5 in the list and 2 announced give 7.
		return (m_mailIfos.Count + m_newMailCnt);
	}
	public MailInfo GetMailInfo(ulong mailId)
	{
		if (m_dicMailIfos.ContainsKey(mailId))
		{
			return m_dicMailIfos[mailId];
		}
		return null;
	}
	public bool IsNeedGetMailList()
	{
		return (m_newMailCnt > 0);
	}
	public void OnClearMailInfos()
	{
		m_mailIfos.Clear();
		m_dicMailIfos.Clear();
	}
	/// <summary>
	/// Mail ids must be unique, since Dictionary.Add throws on a repeated key.
	/// </summary>
	public void OnAddMailInfo(bool newMail, int count, int itemLv, ulong mailId, MailTypeEnum mailType, string msg, ObjectTypeEnum objType, int remainTime, ulong fromPlayerId, EventTypeEnum evtType, EventRewardTypeEnum evtRewardType)
	{
		MailInfo mailInfo = new MailInfo(newMail, count, itemLv, mailId, mailType, msg, objType, remainTime, fromPlayerId, evtType, evtRewardType);
		m_mailIfos.Add(mailInfo);
		m_dicMailIfos.Add(mailInfo.m_mailId, mailInfo);
	}
	public void OnDelMailInfo(ulong mailId)
	{
		int cnt = m_mailIfos.Count;
		// Removes the first match from both collections; an unknown id changes nothing but still
		// refreshes the window and marks.
		for(int i = 0 ; i < cnt ; i++)
		{
			MailInfo item = m_mailIfos[i];
			if(mailId == item.m_mailId)
			{
				m_dicMailIfos.Remove(item.m_mailId);
				m_mailIfos.RemoveAt(i);
				break;
			}
		}
		if(MyUIManager.instance.CommunityWin.IsActivated())
		{
			MyUIManager.instance.CommunityWin.UpdateMailList();
		}
		OnUpdateMailCountMark();
	}
	public void OnUpdateMailList()
	{
		if(MyUIManager.instance.CommunityWin.IsActivated())
		{
			MyUIManager.instance.CommunityWin.UpdateMailList();
		}
		// The list now holds the fetched mails, so the pending count is cleared and
		// IsNeedGetMailList turns false.
		m_newMailCnt = 0;
		OnUpdateMailCountMark();
	}
	void OnUpdateMailCountMark()
	{
		MyUIManager.instance.m_GameMenuManager.UpdateNewMarks();
	}
	public void OnIncreaseNewMail()
	{
		m_newMailCnt++;
		OnUpdateMailCountMark();
	}
}
