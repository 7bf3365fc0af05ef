/*
 * Stacks notice boxes cloned from a hidden template. Each new box goes at y 0 after the existing
 * ones are shifted downward by m_fInterval, and only the newest keeps its background. Update
 * removes at most one box per frame, and only the oldest once it reports isDead, so a later box
 * that dies first waits behind it. m_iCurIndexReverse counts down from 999 to name each clone.
 */
using UnityEngine;
using System.Collections.Generic;

public class NoticeMsgMgr : MonoBehaviour
{
	public GameObject m_MsgTemplate;
	public float m_fInterval = 66.0f;
	[System.NonSerialized]
	int m_iCurIndexReverse = 999;
	
	[System.NonSerialized]
	List<UIMsgBox> m_listMsgs = new List<UIMsgBox>();
	
	// Use this for initialization
	void Start ()
	{
		NGUITools.SetActive(m_MsgTemplate, false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(m_listMsgs.Count > 0)
		{
			if(m_listMsgs[0].isDead())
			{
				GameObject goTmp = m_listMsgs[0].gameObject;
				m_listMsgs.RemoveAt(0);
				// The counter goes back to 999 only once it has fallen below 111 and the list is
				// empty; otherwise it keeps counting down.
				if(m_iCurIndexReverse < 111)
				{
					if(m_listMsgs.Count < 1)
					{
						m_iCurIndexReverse = 999;
					}
				}
				
				MyUIManager.instance.DestroyNoticeMsg(goTmp);				
			}
		}
	}
	
	
	bool IsHaveTypeMsg(NoticeMsgType msgtype)
	{
		for(int i=0; i<m_listMsgs.Count; ++i)
		{
			if(m_listMsgs[i].m_MsgType == msgtype)
			{
				return true;
			}
		}
		
		return false;
	}
	
	void RePosMsgItems()
	{
		// With two boxes and the default interval of 66, the oldest moves to -132 and the next to
		// -66, leaving 0 for the new box.
		float lPos = (m_listMsgs.Count * m_fInterval) * -1.0f;
		for(int i=0; i<m_listMsgs.Count; ++i)
		{
			Vector3 vecpos = m_listMsgs[i].transform.localPosition;
			vecpos.y = lPos;
			m_listMsgs[i].transform.localPosition = vecpos;			
			lPos += m_fInterval;
		}		
	}
	
	public void CreateNoticeMsg(string sz, NoticeMsgType noticeType = NoticeMsgType.NMT_Default) 
	{
		// A LimitMessage is dropped while another box of that type is still listed; other types
		// may repeat freely.
		if(noticeType == NoticeMsgType.NMT_LimitMessage)
		{
			if(IsHaveTypeMsg(noticeType) == true)
			{
				return;
			}
		}
		
		RePosMsgItems();
		
		m_iCurIndexReverse--;
		NGUITools.SetActive(m_MsgTemplate, true);
		GameObject newMsgObj = MyUIManager.instance.NewUIObject(m_MsgTemplate);		
		Vector3 vecpos = m_MsgTemplate.transform.localPosition;
		vecpos.y = 0;
		newMsgObj.transform.localPosition = vecpos;
		newMsgObj.transform.localRotation = m_MsgTemplate.transform.localRotation;
		newMsgObj.transform.localScale = m_MsgTemplate.transform.localScale;
		
		UIMsgBox msgBox = newMsgObj.GetComponent<UIMsgBox>();
		if(msgBox)
		{
			// The format pads to three digits, so 998 names the clone "NoticeMsg_998".
			string szReverseNum = string.Format("{0:000}", m_iCurIndexReverse);
			newMsgObj.name = "NoticeMsg_" + szReverseNum;
			
			// Only clones with a UIMsgBox are listed, and so only they are removed later by
			// Update.
			m_listMsgs.Add(msgBox);
			
			msgBox.ShowNoticeMsg(sz, noticeType);
		}
		NGUITools.SetActive(m_MsgTemplate, false);

		// If Msg is more than one, others have to be hided.
		for(int i=0; i<m_listMsgs.Count-1; ++i)
		{
			m_listMsgs[i].HideBG();
		}
	}
}
